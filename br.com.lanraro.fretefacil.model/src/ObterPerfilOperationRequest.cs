/*
 * Names the user whose profile is requested by IdUsuario, alongside the session token.
 */
namespace br.com.lanraro.fretefacil.model
{
    public class ObterPerfilOperationRequest : OperationRequest
    {
        public ObterPerfilOperationRequest (string token) : base (token)
        {
        }

        public long IdUsuario { get; set; }
    }
}
