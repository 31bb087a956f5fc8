/*
 * Asks for one page of the user's pedidos, filtered by a list of accepted status codes.
 */
using System.Collections.Generic;
namespace br.com.lanraro.fretefacil.model
{
    public class ListarMeusPedidosOperationRequest : OperationRequest
    {
        public ListarMeusPedidosOperationRequest(string token) : base(token)
        {
			// Starts empty rather than null so callers can just add codes.
			StatusAceito = new List<int>();
        }

        public int IndicePagina { get; set; }

		public IList<int> StatusAceito { get; set; }
    }
}
