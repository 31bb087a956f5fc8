/*
 * Sends only a new photo, as an int array, with the token.
 */
namespace br.com.lanraro.fretefacil.model
{
    public class EditarFotoRequest : OperationRequest
    {
        public EditarFotoRequest(string token) : base(token)
        {
        }

		public int[] Foto{ get; set; }
    }
}
