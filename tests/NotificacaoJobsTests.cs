/*
 * Covers push registration and alerts, the notification inbox, the Intents that leave the app, and
 * the coming-soon screen by running the scripted device against the shared test server.
 * Server-side state is prepared in two ways: through the process layer (Lance, ServidorTests
 * helpers) and through a plain HTTP post (Escrever) that acts as the other party. Rodar runs a
 * callback when the script reaches the line "# agora", so server changes can land while a given
 * screen is open. Assertions cut the device transcript at markers such as "> push" or "> item
 * lista 1" so each check looks only at the part of the run it concerns.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading;
using br.com.lanraro.fretefacil.model;
using br.com.lanraro.fretefacil.process;
using br.com.lanraro.fretefacil.servidor;
using Newtonsoft.Json;
using Xunit;

namespace FreteFacil.Tests
{
    /// <summary>Push registration and alerts, the notification inbox, the Intents leaving the Springboard, placeholders.</summary>
    [Collection("android-host")]
    public class NotificacaoJobsTests : IClassFixture<AppData>
    {
        public NotificacaoJobsTests(AppData app)
        {
            // Fails every test in the class early when the shared test server instance is null.
            Assert.NotNull(ServidorDeTeste.Instancia);
        }

        /// <summary>Runs the device; the script's line "# agora" runs the action when the device reaches it.</summary>
        static string Rodar(string script, Action agora) => Aparelho.Rodar(script, aCadaLinha: l => { if (l == "# agora") agora(); });

        /// <summary>The other side of a chat writes, from its own phone (its own token, not the device's).</summary>
        internal static void Escrever(string token, long idInteresse, string texto)
        {
            // Putting the other party's token in the request makes the server record the message
            // as theirs rather than the logged-in device's.
            var req = new EnviarMensagemRequest(token) { IdInteresse = idInteresse, NovaMensagem = new Mensagem { Texto = texto } };
            using (var http = new HttpClient())
            {
                // The body is one form field, data, holding the URL-encoded JSON of the request.
                // The endpoint name is appended straight to SERVIDOR_URL, so that value must end
                // with a separator.
                var resp = http.PostAsync(Environment.GetEnvironmentVariable("SERVIDOR_URL") + "EnviarMensagem",
                    new StringContent("data=" + WebUtility.UrlEncode(JsonConvert.SerializeObject(req)), System.Text.Encoding.UTF8, "application/x-www-form-urlencoded")).Result;
                // Blocks on Result and checks the raw reply text for a true Success flag instead
                // of deserializing it.
                Assert.Contains("\"Success\":true", resp.Content.ReadAsStringAsync().Result);
            }
        }

        /// <summary>A shipper's quote with a carrier's bid (and a first message); the device is then free to log in.</summary>
        static (string embarcador, string transportador, string tokenTransportador, Pedido pedido, long idInteresse) Lance()
        {
            // The message below goes out through the process layer's current session.
            // ProcessServices.Token is read right after it and returned as the carrier's token.
            var (embarcador, transportador, pedido, idInteresse) = ServidorTests.Lance();
            Assert.True(ProcessServices.Mensagem.EnviarMensagem(idInteresse, new Mensagem { Texto = "Posso buscar amanhã?" }).Success);
            return (embarcador, transportador, ProcessServices.Token, pedido, idInteresse);
        }

        [Fact]
        public void J8TheSpringboardRegistersForPushAndLogoutClearsTheId()
        {
            var email = ServidorTests.CadastrarEmbarcador();
            string registrado = null;

            // The callback fires after login, before the logout click, so the push id is read
            // while the session is still registered.
            var saida = Rodar(Aparelho.Entrar(email) + "# agora\nclick imgboardlogout\nwait 1500\nquit\n", () =>
            {
                // Polls up to 50 times with a 100 ms sleep between tries, giving about 5 seconds
                // for registration to reach the server.
                for (int i = 0; i < 50 && registrado == null; i++, Thread.Sleep(100))
                    registrado = Servidor.PushId(ServidorDeTeste.Instancia, email);
            });

            Assert.Contains("> click imgboardlogout\nscreen: LoginAct", saida);
            // The id the server stored must be the one the simulated GCM host handed out.
            Assert.Equal(Android.Gcm.GcmHost.RegistrationId, registrado);
            // After logout the server must hold no push id for the account.
            Assert.Null(Servidor.PushId(ServidorDeTeste.Instancia, email));
        }

        [Fact]
        public void J9APushShowsTheAlertLightsTheBellItsTapOpensTheInboxAndAnOpenChatFetchesTheNewMessage()
        {
            var (embarcador, _, tokenTransportador, _, idInteresse) = Lance();

            // Opening and leaving the inbox first records the bell's idle icon. After the "#
            // agora" write, the second push arrives with the chat open, and the 4500 ms wait gives
            // the screen time to fetch the new message.
            var saida = Rodar(Aparelho.Entrar(embarcador) + "click notificacoes\nwait 800\nback\nscreen\n"
                + "push message=Novo interesse em Caixas para o Rio\nwait 300\nscreen\n"
                + "notification\nwait 800\nitem lista 1\nwait 1000\n# agora\npush message=Nova mensagem de Ana\nwait 4500\nscreen\nback\nback\nquit\n",
                () => Escrever(tokenTransportador, idInteresse, "Chego às 8h"));

            var antes = saida.Substring(0, saida.IndexOf("> push"));
            var depois = saida.Substring(saida.IndexOf("> push"));
            // Looks only at the last screen dump before the first push, where the bell must still
            // show the plain icon.
            Assert.Contains("notificacoes (ImageView) [notificacao]\n", antes.Substring(antes.LastIndexOf("> screen")));
            Assert.Contains("notification: iFrete | Novo interesse em Caixas para o Rio\n", depois);
            Assert.Contains("notificacoes (ImageView) [notifcacao_nova]\n", depois);
            Assert.Contains("> notification\nscreen: NotificacoesAct\n", depois);
            Assert.EndsWith("screen: NotificacoesAct\n> back\nscreen: SpringboardAct\n> quit\n", saida);
            // Starts at the last push, so only the open-chat part of the run is checked for the
            // new message.
            var chat = saida.Substring(saida.LastIndexOf("> push"));
            Assert.Contains("notification: iFrete | Nova mensagem de Ana\n", chat);
            Assert.Contains("screen: MensagensAct", chat);
            Assert.Contains("Chego às 8h", chat);
        }

        [Fact]
        public void J10TheInboxListsEachNotificationWithItsTextAndOpensItsTarget()
        {
            // Each step below (closing, voucher check, position, delivery receipt) adds one
            // notification for the shipper on top of the interest and the message.
            var (embarcador, transportador, _, pedido, idInteresse) = Lance();
            ServidorTests.Fechar(embarcador, pedido, idInteresse);
            ServidorTests.Entrar(transportador);
            var fechado = ProcessServices.Cotacao.ObterDetalhesPedidoTransportador(pedido.IdOferta).Data;
            Assert.True(ProcessServices.Trajeto.ValidarVoucher(fechado.VoucherLocalizacao, fechado.SenhaVoucherLocalizacao).Success);
            Assert.True(ProcessServices.Trajeto.RegistrarTrajeto(new PosicaoMapa(-23.0, -45.0)).Success);
            Assert.True(ProcessServices.Trajeto.EnviarReciboEntrega(TrajetoJobsTests.Foto).Success);

            var saida = Aparelho.Rodar(Aparelho.Entrar(embarcador) + "click notificacoes\nwait 800\nscreen\nitem lista 1\nwait 1000\nscreen\nquit\n");

            // The inbox lists the newest first, so the evaluation request is item 1 and the
            // original interest is last.
            Assert.Contains("[1] Caixas para o Rio | Avalie Transportador\n"
                + "      [2] Caixas para o Rio | Pedido Entregue\n"
                + "      [3] Caixas para o Rio | Cotação em Trajeto\n"
                + "      [4] Caixas para o Rio | Nova Mensagem\n"
                + "      [5] Caixas para o Rio | Novo Interesse\n", saida);
            // Tapping the evaluation item must open the carrier's profile with the review button.
            var perfil = saida.Substring(saida.IndexOf("> item lista 1"));
            Assert.Contains("screen: PerfilAct", perfil);
            Assert.Contains("txv_email (TextView) \"" + transportador + "\"", perfil);
            Assert.Contains("b_avaliacommit (Button) \"Enviar avaliação\"", perfil);
        }

        [Fact]
        public void EveryNotificationActionHasItsText()
        {
            // Any TipoAcao value added without an entry in TipoAcaoTexto fails here.
            foreach (TipoAcao acao in Enum.GetValues(typeof(TipoAcao)))
                Assert.True(MensagemServices.TipoAcaoTexto.ContainsKey(acao), acao.ToString());
        }

        [Fact]
        public void J48TheSuggestionEmailLeavesTheApp()
        {
            var saida = Aparelho.Rodar(Aparelho.Entrar(ServidorTests.CadastrarEmbarcador()) + "click imgboardemailembarcador\nquit\n");

            // The button wraps a SEND intent with address and subject inside a CHOOSER intent
            // rather than sending it directly.
            Assert.Contains("> click imgboardemailembarcador\nintent: Intent{action=android.intent.action.CHOOSER android.intent.extra.INTENT=Intent{action=android.intent.action.SEND type=text/plain android.intent.extra.EMAIL=faleconosco@app.example android.intent.extra.SUBJECT=Sugestão iFrete}", saida);
        }

        [Fact]
        public void J49TheOpinionFormAndTheAboutScreenOpenTheBrowser()
        {
            var saida = Aparelho.Rodar(Aparelho.Entrar(ServidorTests.CadastrarTransportador())
                + "click imgboardsuaopiniao\nclick imgboardsobre\nclick BtnContatarFacebook\ndialog yes\nquit\n");

            // The opinion button opens the browser directly. The about screen's button asks for
            // confirmation first, and only a "yes" emits the VIEW intent.
            Assert.Contains("> click imgboardsuaopiniao\nintent: Intent{action=android.intent.action.VIEW data=https://forms.example/opiniao-transportador}", saida);
            Assert.Contains("screen: SobreAct\n> click BtnContatarFacebook\ndialog: Deseja abrir o site no navegador?", saida);
            Assert.Contains("> dialog yes\nintent: Intent{action=android.intent.action.VIEW data=http://www.developer.example}", saida);
        }

        [Fact]
        public void J51TheComingSoonScreenAndTheDriverLogToast()
        {
            var (embarcador, transportador, _, pedido, idInteresse) = Lance();
            // Closing the deal gives the carrier an inbox item whose first entry leads to the
            // quote detail screen.
            ServidorTests.Fechar(embarcador, pedido, idInteresse);

            var saida = Aparelho.Rodar(Aparelho.Entrar(transportador) + "click imgboardmotoristas\nscreen\nback\n"
                + "click notificacoes\nwait 800\nitem lista 1\nwait 1000\nclick layoutDiarioMotorista\nquit\n");

            // The drivers button opens the coming-soon screen titled "Veículos" instead of a real
            // list.
            Assert.Contains("> click imgboardmotoristas\nscreen: EmBreveAct\n> screen\nscreen: EmBreveAct\n  Content (FrameLayout)\n    titulo (TextView) \"Veículos\"", saida);
            Assert.Contains("screen: DetalheCotacaoAct", saida);
            Assert.Contains("> click layoutDiarioMotorista\ntoast: Aguarde novidades!", saida);
        }
    }
}
