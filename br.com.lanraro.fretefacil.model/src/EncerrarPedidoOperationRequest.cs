/*
 * Extends the cancel request, reusing IdOferta and Motivo, and adds the chosen
 * IdInteresseEmPedido.
 */
namespace br.com.lanraro.fretefacil.model
{
    public class EncerrarPedidoOperationRequest : CancelarInteresseOperationRequest
    {
        public EncerrarPedidoOperationRequest(string token) : base(token)
        {

        }

        public long IdInteresseEmPedido { get; set; }
    }
}
