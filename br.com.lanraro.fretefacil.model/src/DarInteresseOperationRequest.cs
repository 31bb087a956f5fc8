/*
 * Names a pedido by IdPedido and carries the InteresseEmPedido offered for it, with the token.
 */
namespace br.com.lanraro.fretefacil.model
{
	public class DarInteresseOperationRequest : OperationRequest
	{
		public DarInteresseOperationRequest(string token) : base(token){
		}

		public long IdPedido { get; set; }

		public InteresseEmPedido InteresseEmPedido { get; set; }
	}
}
