/*
 * Carries only an e-mail address, with no session token attached.
 */
namespace br.com.lanraro.fretefacil.model
{
    public class EsqueciSenhaOperationRequest
    {
        public EsqueciSenhaOperationRequest()
        {
        }
		
		public string Email { get; set; }
    }
}
