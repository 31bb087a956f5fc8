/*
 * Sends a new Mensagem on the conversation of the interest given by IdInteresse, with token.
 */
namespace br.com.lanraro.fretefacil.model
{
    public class EnviarMensagemRequest : OperationRequest
    {
        public EnviarMensagemRequest(string token) : base(token)
        {
        }

		public Mensagem NovaMensagem { get; set; }

		public long IdInteresse{ get; set;}
	}
}
