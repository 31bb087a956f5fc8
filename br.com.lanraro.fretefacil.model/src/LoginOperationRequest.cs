/*
 * Carries e-mail and password for login, with no token yet.
 */
namespace br.com.lanraro.fretefacil.model
{
	public class LoginOperationRequest
	{
		public LoginOperationRequest()
		{
		}
		
		public string Email{ get; set; }

		public string Senha { get; set; }
	}
}
