/*
 * Base for token-carrying requests; the constructor stores the token as given.
 */
namespace br.com.lanraro.fretefacil.model
{
    public class OperationRequest
    {
        public OperationRequest(string token)
        {
            Token = token;
        }

        public string Token { get; set; }
    }
}
