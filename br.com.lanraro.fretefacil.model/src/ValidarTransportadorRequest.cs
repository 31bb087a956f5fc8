/*
 * Sends a Transportador for validation along with the session token.
 */
namespace br.com.lanraro.fretefacil.model
{
	public class ValidarTransportadorRequest : OperationRequest
	{
		public ValidarTransportadorRequest(string token) : base(token)
		{
		}

		public Transportador Transportador{ get; set; }
	}
}
