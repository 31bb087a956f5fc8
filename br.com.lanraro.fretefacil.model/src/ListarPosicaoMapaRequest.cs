/*
 * Names, by IdTrajeto, the trajeto whose map positions are wanted, with token.
 */
namespace br.com.lanraro.fretefacil.model
{
    public class ListarPosicaoMapaRequest : OperationRequest
    {
        public ListarPosicaoMapaRequest(string token) : base(token)
        {
        }

		public long IdTrajeto { get; set; }
    }
}
