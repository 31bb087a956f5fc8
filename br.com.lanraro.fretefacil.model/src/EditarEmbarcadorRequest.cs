/*
 * Sends an edited Usuario as Embarcador, plus a photo as an int array, with the token.
 */
namespace br.com.lanraro.fretefacil.model
{
    public class EditarEmbarcadorRequest : OperationRequest
    {
        public EditarEmbarcadorRequest(string token) : base(token)
        {
        }

        public Usuario Embarcador { get; set; }

		public int[] Foto { get; set; }
    }
}
