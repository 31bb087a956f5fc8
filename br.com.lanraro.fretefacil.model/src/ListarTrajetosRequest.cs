/*
 * Asks for one page of trajetos with a single Status code, with the session token.
 */
namespace br.com.lanraro.fretefacil.model
{
    public class ListarTrajetosRequest : OperationRequest
    {
        public ListarTrajetosRequest(string token) : base(token)
        {
        }

		public int IndicePagina { get; set; }

        public int Status { get; set; }
    }
}
