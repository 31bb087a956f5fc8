/*
 * Runs the account flows on the scripted device: launches with and without a saved token, login,
 * password recovery and change, sign-up of both account types, home tiles, profiles, ratings,
 * profile edits and logout. Tests set up accounts through ServidorTests and the process services,
 * run one or two device scripts, then check both the printed output and the server's state through
 * a host-side login with Perfil. The local Rodar strips wait echoes, so assertions can match lines
 * that background work prints around them. Two runs given the same folder from Aparelho.NovaPasta
 * share what the first one stored.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text.RegularExpressions;
using br.com.lanraro.fretefacil.dao;
using br.com.lanraro.fretefacil.model;
using br.com.lanraro.fretefacil.process;
using br.com.lanraro.fretefacil.servidor;
using Xunit;

namespace FreteFacil.Tests
{
    /// <summary>Account jobs (J1–J7, J11, J35–J39, J44), from the device's start.</summary>
    [Collection("android-host")]
    public class ContaJobsTests : IClassFixture<AppData>
    {
        /// <summary>
        /// The AppData fixture is not used beyond being injected; the check fails every test of the
        /// class early when no test server instance exists.
        /// </summary>
        public ContaJobsTests(AppData app)
        {
            Assert.NotNull(ServidorDeTeste.Instancia);
        }

        /// <summary>A real 8x8 grey baseline JPEG (one block, DC only), written to a file for `photo`.</summary>
        static string Jpeg()
        {
            // Builds the image bytes from fixed segments and zero padding.
            var b = new byte[] { 0xFF, 0xD8, 0xFF, 0xE0, 0, 16, 0x4A, 0x46, 0x49, 0x46, 0, 1, 1, 0, 0, 1, 0, 1, 0, 0, 0xFF, 0xDB, 0, 0x43, 0 }
                .Concat(Enumerable.Repeat((byte)1, 64))
                .Concat(new byte[] { 0xFF, 0xC0, 0, 11, 8, 0, 8, 0, 8, 1, 1, 0x11, 0, 0xFF, 0xC4, 0, 0x14, 0x00, 1 }).Concat(new byte[15])
                .Concat(new byte[] { 0, 0xFF, 0xC4, 0, 0x14, 0x10, 1 }).Concat(new byte[15])
                .Concat(new byte[] { 0, 0xFF, 0xDA, 0, 8, 1, 1, 0, 0, 0x3F, 0, 0x3F, 0xFF, 0xD9 }).ToArray();
            // A fresh GUID in the name keeps repeated calls from overwriting each other's file.
            // The path goes to the script's photo command, and in J5 it is also compared byte for
            // byte with the uploaded logo.
            var arquivo = Path.Combine(Path.GetTempPath(), "logo-" + Guid.NewGuid().ToString("N") + ".jpg");
            File.WriteAllBytes(arquivo, b);
            return arquivo;
        }

        /// <summary>What the device printed, without the echo of the waits (background work may print before or after them).</summary>
        static string Rodar(string script, string pasta = null) => Regex.Replace(Aparelho.Rodar(script, pasta), @"> wait \d+\n", "");

        /// <summary>
        /// Eight random hex characters after the given name keep each sign-up address unique on the
        /// shared server. The company-style domain passes the carrier form, which refuses free-mail
        /// addresses (J6, J38).
        /// </summary>
        static string NovoEmail(string nome) => nome + Guid.NewGuid().ToString("N").Substring(0, 8) + "@transportes-sul.com.br";

        /// <summary>The sign-up form's fields, as a person fills them in.</summary>
        static string Formulario(string email, string logo) =>
            "click cadastroLogo\nscreen\nclick opt_galeria\nphoto " + logo + "\nwait 300\n" +
            "type cadastroPrimeiroNome Marta\ntype cadastroUltimoNome Prado\ntype cadastroEmail " + email + "\n" +
            "type cadastroUsuarioDDD 51\ntype cadastroUsuarioTelefone 99123-4567\ntype cadastroSenha pampa2024\ntype cadastroRepetirSenha pampa2024\n" +
            "type cadastroEmpresaNomeFantasia Prado Fretes\ntype cadastroEmpresaRazaoSocial Prado Fretes Ltda\ntype cadastroEmpresaCNPJ 11.444.777/0001-61\n" +
            "type cadastroEmpresaDDD 51\ntype cadastroEmpresaTelefone 3222-1100\n";

        /// <summary>
        /// Logs in on the host through the process services rather than the device, asserts that it
        /// worked and returns UsuarioLogado, so tests read the server's view of an account the
        /// device has just changed.
        /// </summary>
        static Transportador Perfil(string email, string senha = ServidorTests.Senha)
        {
            Assert.True(ProcessServices.Perfil.Login(email, senha).Success);
            return ProcessServices.Perfil.UsuarioLogado;
        }

        [Fact]
        public void J1_J2_TheSplashLeadsToTheLoginFormAndASavedTokenOpensTheHomeScreenOnTheNextLaunch()
        {
            var email = ServidorTests.CadastrarEmbarcador();
            // Both runs get this folder, so the second launch starts with whatever the first one
            // stored after logging in.
            var pasta = Aparelho.NovaPasta();

            var primeira = Rodar(Aparelho.Entrar(email) + "quit\n", pasta);
            // The second script types nothing; it only waits through the splash, so reaching the
            // home screen proves the saved token is used.
            var segunda = Rodar("wait 4500\nwait 1000\nquit\n", pasta);

            Assert.StartsWith("screen: SplashScreenAct\nscreen: LoginAct\n", primeira);
            Assert.Contains("> click loginbotao\nprogress: Carregando...\nscreen: SpringboardAct", primeira);
            // With a token the login screen still appears, followed directly by the progress and
            // the home screen without any typed command.
            Assert.StartsWith("screen: SplashScreenAct\nscreen: LoginAct\nprogress: Carregando...\nscreen: SpringboardAct\n", segunda);
        }

        [Fact]
        public void J3_AWrongPasswordShowsTheServersMessageAndTheRightOneOpensTheHomeScreen()
        {
            var email = ServidorTests.CadastrarEmbarcador();

            var saida = Rodar("wait 4500\ntype loginemail " + email + "\ntype loginsenha errada123\nclick loginbotao\nwait 800\n" +
                              "type loginsenha " + ServidorTests.Senha + "\nclick loginbotao\nwait 1500\nquit\n");

            // The home screen may appear only after the wrong-password toast. The check errada > 0
            // also rules out a missing toast, which gives -1.
            var errada = saida.IndexOf("toast: E-mail ou senha inválidos.");
            Assert.True(errada > 0);
            Assert.DoesNotContain("SpringboardAct", saida.Substring(0, errada));
            Assert.Contains("screen: SpringboardAct", saida.Substring(errada));
        }

        [Fact]
        public void J44_ACarrierPastItsTrialGoesToTheExpiredAccountScreenByFormAndBySavedToken()
        {
            var email = ServidorTests.CadastrarTransportador();
            // One month and a day back is enough to expire a carrier; Expirado in the settings
            // tests uses two months.
            Servidor.DatarTeste(ServidorDeTeste.Instancia, email, DateTime.Now.AddMonths(-1).AddDays(-1));
            // Shared by both runs, so the second one logs in with the token the first one saved.
            var pasta = Aparelho.NovaPasta();

            var formulario = Rodar(Aparelho.Entrar(email) + "quit\n", pasta);
            var token = Rodar("wait 4500\nwait 1000\nquit\n", pasta);

            // Both ways in must end on the expired-account screen and never show home.
            foreach (var saida in new[] { formulario, token })
            {
                Assert.Contains("screen: ContaExpiradaAct", saida);
                Assert.DoesNotContain("SpringboardAct", saida);
            }
        }

        [Fact]
        public void J4_ForgotPasswordAsksForTheEmailThenSendsTheRecoveryMessage()
        {
            var email = ServidorTests.CadastrarEmbarcador();

            // Three tries in order: an empty field, a random unregistered address and the
            // registered one. Each try expects its own toast.
            var saida = Rodar("wait 4500\nclick esqueciSenha\nclick BtnRecuperarEmail\nwait 1500\n" +
                              "type TxtEsqueciEmail " + NovoEmail("ninguem") + "\nclick BtnRecuperarEmail\nwait 1500\n" +
                              "type TxtEsqueciEmail " + email + "\nclick BtnRecuperarEmail\nwait 1500\nquit\n");

            Assert.Contains("screen: EsqueciSenhaAct\n", saida);
            Assert.Contains("toast: Erro | É necessário preencher o campo e-mail para recuperar a senha.", saida);
            Assert.Contains("toast: E-mail não cadastrado.", saida);
            Assert.Contains("toast: Sucesso | Foi encaminhado para o e-mail o processo de recuperar a senha.", saida);
        }

        [Fact]
        public void J39_ChangingThePasswordRefusesEmptyAndMismatchedFieldsAndTheNewPasswordLogsIn()
        {
            var email = ServidorTests.CadastrarEmbarcador();

            // The first send has every field empty, the second has a confirmation off by one digit
            // (cerrado78 for cerrado77), and the third has matching fields.
            var saida = Rodar(Aparelho.Entrar(email) + "click listaavatar\nwait 800\nclick b_trocar_senha\nclick enviar\nwait 1500\n" +
                              "type senhaAnterior " + ServidorTests.Senha + "\ntype senhaNova cerrado77\ntype confirmarSenha cerrado78\nclick enviar\nwait 1500\n" +
                              "type confirmarSenha cerrado77\nclick enviar\nwait 1000\nback\nquit\n");

            Assert.Contains("screen: TrocarSenhaAct", saida);
            Assert.Contains("toast: Senha inválida.", saida);
            Assert.Contains("toast: Senha de confirmação incorreta.", saida);
            Assert.Contains("toast: Senha alterada com sucesso.\nscreen: PerfilAct", saida);
            // After success the app returns to the profile screen. Back then passes through the
            // profile to home, and nothing prints between that and quit.
            Assert.EndsWith("> back\nscreen: PerfilAct\nscreen: SpringboardAct\n> quit\n", saida);
            // The server must now refuse the old password and accept the new one.
            Assert.False(ProcessServices.Perfil.Login(email, ServidorTests.Senha).Success);
            Assert.True(ProcessServices.Perfil.Login(email, "cerrado77").Success);
        }

        [Fact]
        public async System.Threading.Tasks.Task J5_AShipperSignsUpWithALogoAndLandsOnTheHomeScreen()
        {
            var email = NovoEmail("marta");
            var logo = Jpeg();

            // Formulario also clicks the logo area and dumps the chooser dialog before picking the
            // gallery, which gives the dialog assertion below its text.
            var saida = Rodar("wait 4500\nclick logincadastrar\nclick cadastroEmbarcador\n" + Formulario(email, logo) +
                              "click cadastroBotao\nwait 1500\nquit\n");

            Assert.Contains("toast: Sucesso! | Cadastro realizado com sucesso!\nscreen: SpringboardAct", saida);
            Assert.Contains("  dialog: Câmera | Galeria\n    opt_camera (Button) \"Câmera\"\n    opt_galeria (Button) \"Galeria\"\n", saida);
            var usuario = Perfil(email, "pampa2024");
            Assert.Equal(TipoConta.Embarcador, usuario.TipoConta);
            Assert.Equal("Prado Fretes", usuario.Empresa.NomeFantasia);
            // The logo URL stored for the new account must serve exactly the bytes of the file
            // picked on the device.
            using (var http = new HttpClient())
                Assert.Equal(File.ReadAllBytes(logo), await http.GetByteArrayAsync(usuario.Empresa.URLLogoTipo));
        }

        [Fact]
        public void J6_ACarrierSignsUpInFourStepsAfterTheFormRefusesABadEmailCnpjAndPhone()
        {
            var email = NovoEmail("marta");
            var estados = ProcessServices.Trajeto.ListarEstados().ToList();
            int Posicao(string uf) => estados.FindIndex(e => e.SiglaEstado == uf) + 1;

            // The form starts with a free-mail address. Each rejected submit fixes one field and
            // breaks the next: the real email goes in with a CNPJ whose last digit differs, then
            // the right CNPJ with a two-digit phone, then the right phone, which opens the
            // history, route and vehicle steps.
            var saida = Rodar("wait 4500\nclick logincadastrar\nclick cadastroTransportador\n" + Formulario("marta@gmail.com", Jpeg()) +
                "type cadastroANTT " + Guid.NewGuid().ToString("N").Substring(0, 8) + "\nclick cadastroBotao\nwait 1500\n" +
                "type cadastroEmail " + email + "\ntype cadastroEmpresaCNPJ 11.444.777/0001-62\nclick cadastroBotao\nwait 1500\n" +
                "type cadastroEmpresaCNPJ 11.444.777/0001-61\ntype cadastroUsuarioTelefone 12\nclick cadastroBotao\nwait 1500\n" +
                "type cadastroUsuarioTelefone 99123-4567\nclick cadastroBotao\nwait 800\n" +
                "type TxtHistoriaCadastro Fretes refrigerados entre o Sul e o Sudeste desde 1998.\nclick BtnContinuarCadastro\nwait 300\n" +
                "select SpinRotaOrigem " + Posicao("RS") + "\nselect SpinRotaDestino " + Posicao("SP") + "\nclick BtnContinuarCadastro\nwait 300\n" +
                "click btnAdicionarVeiculo\nitem listViewFretes 1\nitem listViewFretes 0\nitem listViewFretes 0\nitem listViewFretes 0\nitem listViewFretes 1\n" +
                "click imgBtnConfirmar\nwait 300\nclick btnEnviar\nwait 3000\nquit\n");

            Assert.Contains("toast: Você deve usar o e-mail da sua empresa. Em caso de dúvidas, entre em contato.", saida);
            Assert.Contains("toast: CNPJ inválido.", saida);
            Assert.Contains("toast: Telefone inválido.", saida);
            Assert.Contains("screen: CadastroHistoriaAct\n", saida);
            Assert.Contains("screen: CadastroRotasFavoritasAct\n", saida);
            Assert.Contains("screen: CadastroVeiculosAct\n", saida);
            // After sending, the app returns to login and reaches home without any typed command,
            // so sign-up leaves a usable login behind.
            Assert.Contains("toast: Sucesso! | Aguarde a aprovação de seu cadastro\nscreen: LoginAct\nprogress: Carregando...\nscreen: SpringboardAct\n", saida);
            var transportador = Perfil(email, "pampa2024");
            Assert.Equal(TipoConta.Transportador, transportador.TipoConta);
            Assert.Equal("Fretes refrigerados entre o Sul e o Sudeste desde 1998.", transportador.HistoriaEmpresa);
            // The route step saved exactly one route, RS to SP, as selected by spinner position.
            var rota = Assert.Single(transportador.RotasFavoritas);
            Assert.Equal(("RS", "SP"), (rota.Origem.SiglaEstado, rota.Destino.SiglaEstado));
            // Rows 1, 0, 0, 0, 1 in the vehicle tree select Truck.
            Assert.Equal(new[] { TipoFrete.Truck }, transportador.FreteFavoritas);
        }

        static void Tiles(string email, params (string tile, string tela)[] tiles)
        {
            // A tile expected to fire an intent is not followed by Back, so the next tile is
            // clicked from the same screen; every other tile is left with Back before the next
            // click.
            var script = Aparelho.Entrar(email) + string.Concat(tiles.Select(t => "click " + t.tile + "\nwait 500\n" + (t.tela.StartsWith("intent") ? "" : "back\nwait 200\n"))) + "quit\n";
            var saida = Rodar(script);
            // Each click echo must be followed directly by its screen or intent line, so a tile
            // that opens the wrong screen fails here.
            foreach (var (tile, tela) in tiles)
                Assert.Contains("> click " + tile + "\n" + tela, saida);
            Assert.DoesNotContain("crash:", saida);
        }

        [Fact]
        public void J11_EachAccountTypesTilesOpenTheirScreens()
        {
            // The shipper's tiles, each paired with the line its click must print.
            Tiles(ServidorTests.CadastrarEmbarcador(),
                ("imgboardcotacao", "screen: AbrirCotacaoAct"), ("imgboardcotacoesembarcador", "screen: ListarCotacoesAct"),
                ("imgboardpromocoesembarcador", "screen: ListarPromocoesAct"), ("imgboardtrajetoembarcador", "screen: ListarTrajetosAct"),
                ("imgboardconfiguracoesembarcador", "screen: ConfiguracoesAct"), ("imgboardsobre", "screen: SobreAct"),
                ("listaavatar", "screen: PerfilAct"), ("imgboardsuaopiniao", "intent: Intent{action=android.intent.action.VIEW"),
                ("imgboardemailembarcador", "intent: Intent{action=android.intent.action.CHOOSER"));
            // The carrier's tiles differ from the shipper's and include the voucher and drivers
            // tiles.
            Tiles(ServidorTests.CadastrarTransportador(),
                ("imgboardcotacoes", "screen: ListarCotacoesAct"), ("imgboardpromocoespropria", "screen: AbrirPromocaoAct"),
                ("imgboardpromocoes", "screen: ListarPromocoesAct"), ("imgboardtrajeto", "screen: ListarTrajetosAct"),
                ("imgboardconfiguracoes", "screen: ConfiguracoesAct"), ("imgboardvoucher", "screen: AbrirVoucherAct"),
                ("imgboardmotoristas", "screen: EmBreveAct"), ("imgboardsobre", "screen: SobreAct"), ("listaavatar", "screen: PerfilAct"),
                ("imgboardsuaopiniao", "intent: Intent{action=android.intent.action.VIEW"),
                ("imgboardemail", "intent: Intent{action=android.intent.action.CHOOSER"));
        }

        [Fact]
        public void J35_J36_ACarrierSeesItsOwnProfileAndTheShippersProfileFromAQuoteWithoutPhonesAndComesBackHome()
        {
            var embarcador = ServidorTests.CadastrarEmbarcador();
            ServidorTests.Entrar(embarcador);
            var pedido = ServidorTests.CriarCotacao();
            // The voucher is read as the shipper right after creating the quote, before the
            // carrier account exists.
            var voucher = ProcessServices.Cotacao.ObterDetalhesPedidoEmbarcador(pedido.IdOferta).Data.VoucherLocalizacao;
            var transportador = ServidorTests.CadastrarTransportador();

            // Dumps the carrier's own profile, goes home, searches the shipper's voucher, opens
            // the quoting company from the detail screen, dumps that profile and backs out.
            var saida = Rodar(Aparelho.Entrar(transportador) + "click listaavatar\nwait 800\nscreen\nback\n" +
                              "type springboardnumerovoucher " + voucher + "\nclick listabuscarcotacao\nwait 1000\n" +
                              "click detalheOferta_empresa_layout\nwait 1000\nscreen\nback\nwait 1500\nquit\n");

            // Each piece runs up to the next dump, so the first one also holds the detail screen
            // opened after the own profile.
            var telas = saida.Split("> screen\n");
            Assert.Contains("txv_email (TextView) \"" + transportador + "\"", telas[1]);
            Assert.Contains("txv_historia_empresa (TextView) \"Transportamos cargas desde 1990.\"", telas[1]);
            // No [gone] marker here: a carrier's own profile shows the change-password buttons.
            Assert.Contains("lay_botoes_trocarsenha (LinearLayout)\n", telas[1]);
            Assert.Contains("txv_avaliacoesanteriores_notfound (TextView) \"Nenhuma avaliação encontrada\"\n", telas[1]);
            Assert.Contains("screen: DetalheCotacaoAct", telas[1]);
            Assert.Contains("txv_email (TextView) \"" + embarcador + "\"", telas[2]);
            // On someone else's profile the phone, the change-password buttons and the ANTT card
            // are all hidden.
            Assert.Contains("txv_tel_prof (TextView) \"(11)98765-4321\" [gone]", telas[2]);
            Assert.Contains("lay_botoes_trocarsenha (LinearLayout) [gone]", telas[2]);
            Assert.Contains("card_antt (LinearLayout) [gone]", telas[2]);
            // One Back from the shipper's profile returns to the quote detail and then to home.
            Assert.Contains("> back\nscreen: DetalheCotacaoAct\nscreen: SpringboardAct\n", telas[2]);
            Assert.DoesNotContain("crash:", saida);
        }

        [Fact]
        public void J37_TheShipperRatesTheCarrierFromTheRateNotificationAndTheCarriersProfileShowsTheReview()
        {
            // A bid is placed and the deal closed. The carrier then validates the voucher with its
            // password and sends a delivery receipt, which leaves a rating notification for the
            // shipper.
            var (embarcador, transportador, pedido, idInteresse) = ServidorTests.Lance();
            ServidorTests.Fechar(embarcador, pedido, idInteresse);
            ServidorTests.Entrar(transportador);
            var fechado = ProcessServices.Cotacao.ObterDetalhesPedidoTransportador(pedido.IdOferta).Data;
            Assert.True(ProcessServices.Trajeto.ValidarVoucher(fechado.VoucherLocalizacao, fechado.SenhaVoucherLocalizacao).Success);
            Assert.True(ProcessServices.Trajeto.EnviarReciboEntrega(File.ReadAllBytes(Jpeg())).Success);
            ServidorTests.Entrar(embarcador);
            // The list row is the rating notification's index plus one, so index 0 is row 1.
            // Single requires exactly one notification group.
            var linha = 1 + ProcessServices.Perfil.ListarNotificacoes().Data.Single().Notificacaoes.ToList().FindIndex(n => n.Acao == TipoAcao.AvaliarTransportador);

            // The first commit has no star chosen and must be refused. Four stars and a comment
            // are sent next.
            var saida = Rodar(Aparelho.Entrar(embarcador) + "click notificacoes\nwait 800\nitem lista " + linha + "\nwait 800\n" +
                              "click b_avaliacommit\nwait 500\nclick img_estrela4\ntype edt_comentario_review_avaliado Chegou no prazo e bem embalado.\n" +
                              "click b_avaliacommit\nwait 1000\nquit\n");

            Assert.Contains("screen: PerfilAct", saida);
            Assert.Contains("toast: Favor escolher uma nota para avaliação.", saida);
            Assert.Contains("toast: Sucesso | Sua avaliação foi enviada.\nscreen: SpringboardAct", saida);
            var perfil = Rodar(Aparelho.Entrar(transportador) + "click listaavatar\nwait 1000\nscreen\nquit\n");
            Assert.Contains("Chegou no prazo e bem embalado.", perfil);
            Assert.Contains("txv_avaliacoesanteriores_notfound (TextView) \"Nenhuma avaliação encontrada\" [gone]", perfil);
            // With one review of four stars, the average is 4.
            Assert.Equal(4, Perfil(transportador).AvaliacaoMedia);
        }

        [Fact]
        public void J38_ACarrierEditsItsProfileAndLogoAfterAFreeMailAndAShortHistoryAreRefused()
        {
            var email = ServidorTests.CadastrarTransportador();
            // The logo URL is kept so the test can see that the new upload replaces it.
            var antes = Perfil(email).Empresa.URLLogoTipo;

            // Tries a free-mail address, then the company email with a one-word history, then a
            // longer history, a new phone and a new logo, saving after each stage.
            var saida = Rodar(Aparelho.Entrar(email) + "click listaavatar\nwait 800\nclick b_editar_perfil\n" +
                              "type email ana@hotmail.com\nclick btnSalvar\nwait 1500\ntype email " + email + "\n" +
                              "type InputHistoriaEmpresa Fretes.\nclick btnSalvar\nwait 1500\n" +
                              "type InputHistoriaEmpresa Fretes secos e refrigerados no Sudeste.\ntype telefone 97777-1234\n" +
                              "click areaFotoEmpresa\nclick opt_galeria\nphoto " + Jpeg() + "\nwait 300\nclick btnSalvar\nwait 1000\nquit\n");

            Assert.Contains("screen: EditarPerfilAct", saida);
            Assert.Contains("toast: Você deve usar o e-mail da sua empresa. Em caso de dúvidas, entre em contato.", saida);
            Assert.Contains("toast: História de empresa não pode ser vazio.", saida);
            Assert.Contains("toast: Perfil salvo!\nscreen: PerfilAct", saida);
            var depois = Perfil(email);
            Assert.Equal("97777-1234", depois.Telefone);
            Assert.Equal("Fretes secos e refrigerados no Sudeste.", depois.HistoriaEmpresa);
            // Saving the new photo changes the stored logo URL.
            Assert.NotEqual(antes, depois.Empresa.URLLogoTipo);
        }

        [Fact]
        public void J7_LogoutGoesBackToLoginAndTheSavedTokenIsGone()
        {
            var email = ServidorTests.CadastrarEmbarcador();
            var pasta = Aparelho.NovaPasta();

            // Both runs use this folder, so the second one sees what logout left behind.
            var saida = Rodar(Aparelho.Entrar(email) + "click imgboardlogout\nwait 1500\nquit\n", pasta);
            var depois = Rodar("wait 4500\nwait 1000\nquit\n", pasta);

            Assert.Contains("> click imgboardlogout\nscreen: LoginAct", saida);
            // Reading the stored login through DaoServices gives an empty string after logout.
            Assert.Equal("", DaoServices.Login.CarregarLogin());
            // A relaunch in the same folder must stay off the home screen.
            Assert.DoesNotContain("SpringboardAct", depois);
        }
    }
}
