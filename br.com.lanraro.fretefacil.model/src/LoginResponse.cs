/*
 * Returns the logged-in user as a Transportador, an activity summary, a session token and an
 * unread-notifications flag.
 */
namespace br.com.lanraro.fretefacil.model 
{
    public class LoginResponse
    {
        public LoginResponse()
        { }

        public Transportador Usuario { get; set; }

        public ResumoAtividades ResumoDeAtividades { get; set; }

        public string Token { get; set; }

        public bool PossuiNotificacoesNaoLidas { get; set; }
    }
}
