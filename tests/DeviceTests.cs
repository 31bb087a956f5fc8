/*
 * Runs the scripted device from launch and checks three things: it starts on the splash screen,
 * the login form then shows its fields, and the sign-up link opens and closes back to login.
 */
using Xunit;

namespace FreteFacil.Tests
{
    [Collection("android-host")]
    public class DeviceTests
    {
        [Fact]
        public void TheDeviceStartsOnTheSplashThenShowsTheLoginForm()
        {
            var saida = Aparelho.Rodar("screen\nwait 4500\nscreen\nclick logincadastrar\nback\nquit\n");

            Assert.StartsWith("screen: SplashScreenAct", saida);
            // Only the output after the wait is searched, so the ids must come from the login
            // screen dump.
            var login = saida.Substring(saida.IndexOf("> wait"));
            foreach (var id in new[] { "loginemail", "loginsenha", "loginbotao", "logincadastrar", "esqueciSenha", "logincomomotorista" })
                Assert.Contains(id + " (", login);
            Assert.Contains("> click logincadastrar\nscreen: CadastroTipocontaAct\n> back\nscreen: LoginAct", login);
        }
    }
}
