/*
 * Sends a whole Promocao object together with the session token in one request.
 */
namespace br.com.lanraro.fretefacil.model
{
    public class PromocaoOperationRequest : OperationRequest
    {
        public PromocaoOperationRequest(string token) : base(token)
        {
        }

        public Promocao Promocao { get; set; }
    }
}
