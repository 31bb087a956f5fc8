/*
 * Names, by IdOferta, the promotion to register interest in, with token.
 */
namespace br.com.lanraro.fretefacil.model
{
	public class DarInteressePromocaoRequest : OperationRequest
	{
		public DarInteressePromocaoRequest(string token) : base(token)
		{
		}

		public long IdOferta { get; set; }
	}
}
