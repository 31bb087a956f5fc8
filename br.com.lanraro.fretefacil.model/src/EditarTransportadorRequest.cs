/*
 * Sends an edited Transportador and a photo as an int array, along with the session token.
 */
namespace br.com.lanraro.fretefacil.model
{
    public class EditarTransportadorRequest : OperationRequest
    {
        public EditarTransportadorRequest(string token) : base(token)
        {           
        }

		public Transportador Transportador { get; set; }

		public int[] Foto { get; set; }
    }
}
