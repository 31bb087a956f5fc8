/*
 * Carries a push identifier string alongside the session token.
 */
namespace br.com.lanraro.fretefacil.model
{
    public class EnviarPushIDRequest : OperationRequest
    {
        public EnviarPushIDRequest (string token) : base(token)
        {
        }

        public string IdPush { get; set; }
    }
}
