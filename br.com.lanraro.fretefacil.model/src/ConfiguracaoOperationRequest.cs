/*
 * Sends a replacement Configuracao of notification flags along with the session token.
 */
namespace br.com.lanraro.fretefacil.model
{
    public class ConfiguracaoOperationRequest : OperationRequest
    {
        public ConfiguracaoOperationRequest(string token) : base(token)
        {
        }

        public Configuracao NovaConfiguracao { get; set; }
    }
}
