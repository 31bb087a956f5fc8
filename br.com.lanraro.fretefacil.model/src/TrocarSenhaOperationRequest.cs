/*
 * Sends the old and new password strings together with the session token for a password change.
 */
namespace br.com.lanraro.fretefacil.model
{
    public class TrocarSenhaOperationRequest : OperationRequest
    {
        public TrocarSenhaOperationRequest(string token) : base(token)
        {
        }

        public string SenhaAntiga { get; set; }

        public string SenhaNova { get; set; }
    }
}
