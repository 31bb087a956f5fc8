/*
 * Sends a whole Pedido together with the session token.
 */
namespace br.com.lanraro.fretefacil.model
{
    public class PedidoOperationRequest : OperationRequest
    {
        public PedidoOperationRequest(string token) : base(token)
        {
        }

        public Pedido Pedido { get; set; }
    }
}
