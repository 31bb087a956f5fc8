/*
 * Drives the app on a scripted device through the settings screens and the billing paths, then
 * checks what the device printed. Each test first prepares accounts on the test server. It then
 * builds a newline-separated command script, runs it with Aparelho.Rodar and asserts on the echoed
 * commands, screen names, toasts and widget dumps in the returned text. Two tests change shared
 * state around a run: the server address through Redirecionador, and the queued test purchases on
 * the billing connection. Each restores that state in a finally block, so the next test in the
 * collection starts from the usual setup.
 */
using System;
using System.Linq;
using br.com.lanraro.fretefacil.process;
using br.com.lanraro.fretefacil.servidor;
using Xamarin.InAppBilling;
using Xunit;

namespace FreteFacil.Tests
{
    /// <summary>Settings and subscription jobs (J40–J43), from the device's start.</summary>
    [Collection("android-host")]
    public class ConfiguracaoJobsTests : IClassFixture<AppData>
    {
        /// <summary>
        /// J43 registers this product id on the server and in the queued purchase, and J42 expects
        /// it in the billing message, so all three must use this same string.
        /// </summary>
        const string Produto = "ifrete.subscription.assinatura";

        /// <summary>
        /// The AppData fixture is taken but not used here.
        /// </summary>
        public ConfiguracaoJobsTests(AppData app)
        {
            // Fails each test of the class at construction when no test server instance is set,
            // before any device script runs.
            Assert.NotNull(ServidorDeTeste.Instancia);
        }

        /// <summary>What the device printed from the last time this command was given.</summary>
        static string Depois(string saida, string comando) => saida.Substring(saida.LastIndexOf("> " + comando + "\n"));

        /// <summary>
        /// Registers a carrier and backdates it two months on the server, so login lands on the
        /// expired-account screen; J44 shows that a month and a day back is already enough.
        /// </summary>
        static string Expirado()
        {
            var email = ServidorTests.CadastrarTransportador();
            Servidor.DatarTeste(ServidorDeTeste.Instancia, email, DateTime.Now.AddMonths(-2));
            return email;
        }

        [Fact]
        public void J40_AShippersAlertPreferencesAreSavedAndLoadedAgainAsSaved()
        {
            // Only the device changes the settings here, so whatever the reopened screen shows
            // must have come back from the server.
            var email = ServidorTests.CadastrarEmbarcador();

            // Ticks two boxes, saves, leaves the screen and reopens it, so the final dump shows
            // the settings as loaded again rather than as left on screen.
            var saida = Aparelho.Rodar(Aparelho.Entrar(email) +
                "click imgboardconfiguracoesembarcador\nwait 800\ncheck cbx_email_cotacaocanceladapos\ncheck cbx_push_iniciouentrega\n" +
                "click b_salvar_configuracao\nwait 800\nback\nclick imgboardconfiguracoesembarcador\nwait 1000\nscreen\nquit\n");

            Assert.Contains("toast: Sucesso | Configuracoes Salvas", saida);
            var tela = Depois(saida, "screen");
            // The newline right after the label means no [checked] marker follows, so both boxes
            // touched by check come back unticked, while the untouched push box below stays
            // checked.
            Assert.Contains("cbx_email_cotacaocanceladapos (CheckBox) \"Cancelada após negócio fechado (e-mail)\"\n", tela);
            Assert.Contains("cbx_push_iniciouentrega (CheckBox) \"Iniciou a entrega (push)\"\n", tela);
            Assert.Contains("cbx_push_cotacaocanceladapos (CheckBox) \"Cancelada após negócio fechado (push)\" [checked]", tela);
            // A shipper's settings keep the favourite-routes section hidden.
            Assert.Contains("lay_rotas_favoritas (LinearLayout) [gone]", tela);

            // Settings that failed to load are not saved, and the app goes on.
            var servidor = Environment.GetEnvironmentVariable("SERVIDOR_URL");
            // The '# ' lines are hooks for aCadaLinha: at '# fora' requests go to a path under the
            // server URL, so the settings load misses, and at '# volta' the real URL is back
            // before Save is clicked; the finally restores it even if the run throws.
            try
            {
                saida = Aparelho.Rodar(Aparelho.Entrar(email) + "# fora\nclick imgboardconfiguracoesembarcador\nwait 800\n# volta\nclick b_salvar_configuracao\nwait 800\nback\nscreen\nquit\n",
                    aCadaLinha: linha => { if (linha.StartsWith("# ")) Redirecionador.Apontar(linha == "# fora" ? servidor + "fora/" : servidor); });
            }
            finally { Redirecionador.Apontar(servidor); }
            // With nothing loaded, Save must not report success, and Back must still reach the
            // home screen.
            Assert.DoesNotContain("Configuracoes Salvas", saida);
            Assert.Contains("> screen\nscreen: SpringboardAct", saida);
        }

        [Fact]
        public void J41_ACarriersFavouriteRoutesAndVehiclesAreSavedShownAgainAndTheFavouriteRoutesTabFollowsThem()
        {
            // A shipper's quote exists before the carrier is created, so the carrier's
            // favourite-routes tab has something to list before its routes change.
            ServidorTests.Entrar(ServidorTests.CadastrarEmbarcador());
            ServidorTests.CriarCotacao();
            var email = ServidorTests.CadastrarTransportador();
            var estados = ProcessServices.Trajeto.ListarEstados().ToList();
            // Spinner positions are the state's index in the server's list plus one: if RJ is at
            // index 2, the script selects 3. An unknown code gives -1 and so selects 0.
            int Posicao(string uf) => estados.FindIndex(e => e.SiglaEstado == uf) + 1;
            // Opens the carrier's quotes, switches to the favourite-routes tab and dumps it; the
            // script uses this once before the settings change and once after it.
            const string favoritas = "click imgboardcotacoes\nwait 800\nclick cotacoes_rotasFavoritasBtn\nwait 1000\nscreen\nback\n";

            // The SP→RJ route is replaced by RJ→SP and MG→BA is added in the next row; the picker is left once with Back, then the Truck is picked down its tree.
            var saida = Aparelho.Rodar(Aparelho.Entrar(email) + favoritas +
                "click imgboardconfiguracoes\nwait 800\nclick BtnAdicionarRota\n" +
                "select SpinRotaOrigem " + Posicao("RJ") + "\nselect SpinRotaDestino " + Posicao("SP") + "\n" +
                "select SpinRotaOrigem:2 " + Posicao("MG") + "\nselect SpinRotaDestino:2 " + Posicao("BA") + "\n" +
                "click btnAdicionarVeiculo\nback\nclick btnAdicionarVeiculo\nitem listViewFretes 1\nitem listViewFretes 0\nitem listViewFretes 0\nitem listViewFretes 0\nitem listViewFretes 1\n" +
                "click imgBtnConfirmar\nwait 300\nclick b_salvar_configuracao\nwait 1000\nback\n" +
                "click imgboardconfiguracoes\nwait 800\nscreen\nback\n" + favoritas + "quit\n");

            // No command in the long script may fail to find its widget or list row.
            Assert.DoesNotContain("error:", saida);
            Assert.Contains("toast: Sucesso | Configuracoes Salvas", saida);
            // Index 0 is everything before the first dump; 1 is the favourites tab before the
            // change, 2 the reopened settings, and 3 the favourites tab after saving.
            var telas = saida.Split("> screen\n");
            Assert.Contains("Caixas para o Rio", telas[1]);
            Assert.Contains("SpinRotaOrigem (Spinner) \"RJ\"\n        SpinRotaDestino (Spinner) \"SP\"", telas[2]);
            Assert.Contains("SpinRotaOrigem:2 (Spinner) \"MG\"\n        SpinRotaDestino:2 (Spinner) \"BA\"", telas[2]);
            // Rows 1, 0, 0, 0, 1 in the vehicle tree give this path ending in Truck, the same
            // picks J6 stores as TipoFrete.Truck.
            Assert.Contains("labelVeiculo (TextView) \"Todos > Lotação > Seca > Dedicado > Pesado > Truck\"", telas[2]);
            // Once the routes are replaced, the shipper's quote that was listed before no longer
            // matches the carrier's favourites.
            Assert.DoesNotContain("Caixas para o Rio", telas[3]);
        }

        [Fact]
        public void J42_BuyingGoesThroughBillingWhichAnswersUnpaidSoTheAppShowsItsFailureAndTheAccountStaysExpired()
        {
            var email = Expirado();

            // The first Back closes the billing result. Pressing login again then shows whether
            // the failed purchase changed the account.
            var saida = Aparelho.Rodar(Aparelho.Entrar(email) + "wait 300\nclick comprar\nwait 300\nback\n" +
                "click loginbotao\nwait 1500\nquit\n");

            Assert.Contains("screen: ContaExpiradaAct\n", saida);
            Assert.Contains("billing: purchase of " + Produto + " not completed", saida);
            Assert.Contains("toast: Erro na compra", saida);
            // Depois keeps only the output after the last login click, so the expired screen must
            // come from the second login and not from the first.
            Assert.Contains("screen: ContaExpiradaAct\n", Depois(saida, "click loginbotao"));
        }

        [Fact]
        public void J43_RestoreFindsNoPurchaseUntilATestMakesOneWhichTheServerTakesAndLoginLetsIn()
        {
            var email = Expirado();
            // Both runs use this same script, so the only difference between them is the purchase
            // queued in between.
            const string restaurar = "wait 300\nclick recuperarCompra\nwait 1000\nback\nclick loginbotao\nwait 1500\nquit\n";

            var nada = Aparelho.Rodar(Aparelho.Entrar(email) + restaurar);

            // With nothing to restore, the click prints no toast at all.
            Assert.DoesNotContain("toast:", Depois(nada, "click recuperarCompra"));
            Assert.Contains("screen: ContaExpiradaAct\n", Depois(nada, "click loginbotao"));

            // A fresh token per run keeps this purchase apart from any other registered on the
            // shared server.
            var token = "compra-" + Guid.NewGuid().ToString("N");
            Servidor.RegistrarCompra(ServidorDeTeste.Instancia, token, Produto);
            // Queues a purchase with the same product and token the server now knows, so the
            // device's restore finds it; LimparComprasDeTeste in the finally empties the queue
            // whether or not the run succeeds.
            InAppBillingServiceConnection.CompraDeTeste(new Purchase { ProductId = Produto, PurchaseState = 0, PurchaseToken = token, PurchaseTime = 1 });
            string paga;
            try
            {
                paga = Aparelho.Rodar(Aparelho.Entrar(email) + restaurar);
            }
            finally
            {
                InAppBillingServiceConnection.LimparComprasDeTeste();
            }

            Assert.Contains("toast: Sucesso | Sua compra foi registrada. Obrigado.", paga);
            // After the server accepts the restored purchase, the same login that was refused
            // before now reaches the home screen.
            Assert.Contains("screen: SpringboardAct\n", Depois(paga, "click loginbotao"));
        }
    }
}
