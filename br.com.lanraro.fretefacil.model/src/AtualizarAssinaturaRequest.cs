/*
 * Carries a payment proof string and its TipoPagamento, along with the session token from
 * OperationRequest.
 */
namespace br.com.lanraro.fretefacil.model
{
    public class AtualizarAssinaturaRequest : OperationRequest
    {
        /// <summary>
        /// The parameterless form passes an empty token to the base.
        /// </summary>
        public AtualizarAssinaturaRequest() : base(string.Empty)
        {
			
        }

        public AtualizarAssinaturaRequest(string token): base(token)
        {
        }

        public string Comprovante { get; set; }

        public TipoPagamento TipoOrigem { get; set; }
    }
}
