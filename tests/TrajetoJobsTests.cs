/*
 * Runs the driver's side of a closed deal from start to end. Helpers build a quote, a bid and a
 * closed deal through the server-side services. Scripts then run on the emulated device through
 * Aparelho.Rodar, and the tests search its printed output for toasts, screens, intents, markers
 * and list items. Service calls act as whichever side last logged in, so each step that needs one
 * side is preceded by ServidorTests.Entrar or ValidarVoucher. Two tests swap the server address at
 * a marker line of the script and restore it in finally, so later tests reach the real server even
 * if a script throws.
 */
using System;
using System.IO;
using System.Linq;
using br.com.lanraro.fretefacil.dao;
using br.com.lanraro.fretefacil.model;
using br.com.lanraro.fretefacil.process;
using br.com.lanraro.fretefacil.servidor;
using Xunit;

namespace FreteFacil.Tests
{
    /// <summary>The driver's trip (voucher login, GPS, receipt) and the trips seen by each side, from the device's start.</summary>
    [Collection("android-host")]
    public class TrajetoJobsTests : IClassFixture<AppData>
    {
        /// <summary>
        /// Bytes written to disk as the photo the camera returns, and in J34 sent as the receipt
        /// and compared byte for byte with the copy the app saves.
        /// </summary>
        internal static readonly byte[] Foto = { 0xFF, 0xD8, 0xFF, 0xC0, 0x00, 0x11, 0x08, 0x01, 0x00, 0x02, 0x00, 0x03, 1, 0x22, 0, 2, 0x11, 1, 3, 0x11, 1, 0xFF, 0xD9 };

        public TrajetoJobsTests(AppData app)
        {
            // Fails each test at once if the shared test server instance does not exist.
            Assert.NotNull(ServidorDeTeste.Instancia);
        }

        /// <summary>
        /// A shipper's quote, a carrier's bid and the deal closed; the carrier stays logged in. Returns the carrier's view of
        /// the quote, with its voucher (the driver's password reaches the carrier by the server's e-mail).
        /// </summary>
        static (string embarcador, string transportador, Pedido pedido) Fechar()
        {
            var (embarcador, transportador, pedido, idInteresse) = ServidorTests.Lance();
            ServidorTests.Fechar(embarcador, pedido, idInteresse);
            // Switches the session to the carrier, because ObterDetalhesPedidoTransportador reads
            // the carrier's view, which holds the voucher and its password.
            ServidorTests.Entrar(transportador);
            return (embarcador, transportador, ProcessServices.Cotacao.ObterDetalhesPedidoTransportador(pedido.IdOferta).Data);
        }

        /// <summary>A closed deal whose trip the carrier let the shipper see, with the driver's positions recorded.</summary>
        static (string embarcador, string transportador) EmTrajeto()
        {
            var (embarcador, transportador, pedido) = Fechar();
            // RegistrarTrajeto takes no voucher, so it relies on the driver session that
            // ValidarVoucher opens just before.
            Assert.True(ProcessServices.Trajeto.LiberarTrajeto(pedido.IdOferta).Success);
            Assert.True(ProcessServices.Trajeto.ValidarVoucher(pedido.VoucherLocalizacao, pedido.SenhaVoucherLocalizacao).Success);
            // In J33 the first and last points become the Origem and Destino markers, and the two
            // middle ones become the drawn line.
            foreach (var (lat, lng) in new[] { (-23.56, -46.65), (-23.2, -45.9), (-22.9, -44.5), (-22.9, -43.2) })
                Assert.True(ProcessServices.Trajeto.RegistrarTrajeto(new PosicaoMapa(lat, lng)).Success);
            return (embarcador, transportador);
        }

        /// <summary>
        /// Script prefix shared by the device tests: it waits for the start screen, then opens the
        /// driver login.
        /// </summary>
        const string Motorista = "wait 4500\nclick logincomomotorista\n";

        /// <summary>The mail the server sent when the deal was closed, with the driver's password in it.</summary>
        static string Email(Pedido pedido) =>
            Servidor.EmailsEnviados(ServidorDeTeste.Instancia).Last(e => e.Contains("| Voucher: " + pedido.VoucherLocalizacao + " |"));

        /// <summary>
        /// Without senha, the password is cut from the mailed text after its label, so the login
        /// also checks that the mail carries the right one; the trailing wait gives the validation
        /// time to answer.
        /// </summary>
        static string Validar(Pedido pedido, string senha = null) =>
            "type TxtMotoristaVoucherCod " + pedido.VoucherLocalizacao + "\ntype TxtMotoristaVoucherSenha " + (senha ?? Email(pedido).Split("Senha do motorista: ")[1]) +
            "\nclick BtnMotoristaValidarVoucher\nwait 1500\n";

        /// <summary>
        /// Reads the carrier's view of the quote after a device run, logging in first so the call
        /// runs as the carrier.
        /// </summary>
        static Pedido Visto(string transportador, long idOferta)
        {
            ServidorTests.Entrar(transportador);
            return ProcessServices.Cotacao.ObterDetalhesPedidoTransportador(idOferta).Data;
        }

        [Fact]
        public void J45_TheDriverLogsInWithTheVoucherAndThePasswordMailedToTheCarrierAndAWrongOneIsRefused()
        {
            var (_, transportador, pedido) = Fechar();

            // The mail goes to the carrier's address, with the default quote title in the subject
            // part.
            Assert.StartsWith("Para: " + transportador + " | Negócio fechado no iFrete: " + ServidorTests.TituloPadrao + " |", Email(pedido));
            // Three tries: empty fields, a wrong password of zeros, then the mailed password;
            // screen then dumps the page reached after the last try.
            var saida = Aparelho.Rodar(Motorista + "click BtnMotoristaValidarVoucher\nwait 1500\n" + Validar(pedido, "000000") + Validar(pedido) + "screen\nback\nquit\n");

            Assert.Contains("toast: Voucher inválido.\n", saida);
            Assert.Contains("toast: Voucher ou senha inválidos.\n", saida);
            Assert.Contains("screen: RegistrarTrajetoAct", saida);
            Assert.Contains("TxtVoucher (TextView) \"" + pedido.VoucherLocalizacao + "\"", saida);
        }

        [Fact]
        public void J45_WithGpsOffTheDriverIsAskedToTurnItOnAndNothingIsSent()
        {
            // Made-up voucher data is enough, because the test expects the GPS check to stop the
            // flow before anything is sent; gps on restores the emulated device afterwards.
            var saida = Aparelho.Rodar(Motorista + "gps off\ntype TxtMotoristaVoucherCod ABC12\ntype TxtMotoristaVoucherSenha 123456\nclick BtnMotoristaValidarVoucher\nwait 300\ngps on\nquit\n");

            Assert.Contains("toast: Ative o seu GPS | Para registrarmos o trajeto é necessário o uso do GPS\n", saida);
            Assert.DoesNotContain("Enviando", saida);
        }

        [Fact]
        public void J46_GpsFixesAreSentAndAFailedSendIsKeptForTheNextTry()
        {
            var (_, transportador, pedido) = Fechar();
            // SERVIDOR_URL holds the live server address, and appending fora/ points the app at a
            // path where the send fails.
            var servidor = Environment.GetEnvironmentVariable("SERVIDOR_URL");
            // Stays -1 if the # volta line never runs, so the Equal(1) check fails instead of
            // passing on a default value.
            int pendentes = -1;
            string saida;
            try
            {
                saida = Aparelho.Rodar(
                    Motorista + Validar(pedido) + "gps -23.56 -46.65\nwait 500\n# fora\ngps -23.2 -45.9\nwait 500\n# volta\ngps -22.9 -43.2\nwait 1500\nback\nquit\n", aCadaLinha:
                    linha =>
                    {
                        // The second fix is sent while the address is bad, so the test expects it
                        // to be kept in the local store.
                        if (linha == "# fora") Redirecionador.Apontar(servidor + "fora/");
                        if (linha == "# volta")
                        {
                            Redirecionador.Apontar(servidor);
                            // Counted after restoring the address but before the third fix. The
                            // failed position should be the only one stored locally under the
                            // voucher and the SHA-1 of its password.
                            pendentes = DaoServices.Trajeto.Carregar(pedido.VoucherLocalizacao, pedido.SenhaVoucherLocalizacao.ToSHA1()).Count;
                        }
                    });
            }
            finally { Redirecionador.Apontar(servidor); }

            // Only the output before the first fix is searched, which proves the driver reached
            // the recording screen before any GPS fix arrived.
            Assert.Contains("screen: RegistrarTrajetoAct\n", saida.Substring(0, saida.IndexOf("> gps -23.56 -46.65")));
            Assert.Equal(1, pendentes);
            // After the third send the local store is empty, so the kept fix went out with it. The
            // carrier then sees all three longitudes in the order they were sent.
            Assert.Empty(DaoServices.Trajeto.Carregar(pedido.VoucherLocalizacao, pedido.SenhaVoucherLocalizacao.ToSHA1()));
            var posicoes = Visto(transportador, pedido.IdOferta).Trajeto.Posicoes;
            Assert.Equal(new[] { -46.65, -45.9, -43.2 }, posicoes.Select(p => p.Longitude));
        }

        [Fact]
        public void J47_AReceiptPhotoFinishesTheTripAndTheQuoteIsDelivered()
        {
            var (_, transportador, pedido) = Fechar();
            // A unique path from NovaPasta with .jpg appended holds the photo file that the photo
            // step returns.
            var arquivo = Aparelho.NovaPasta() + ".jpg";
            File.WriteAllBytes(arquivo, Foto);

            var saida = Aparelho.Rodar(Motorista + Validar(pedido) + "click BtnEnviarComprovante\nclick BtnFinalizarViagemCamera\nphoto " + arquivo + "\nwait 2500\nquit\n");

            // The capture button on the finish screen must launch the system camera intent.
            Assert.Contains("screen: FinalizarRegistroTrajetoAct\n> click BtnFinalizarViagemCamera\nintent: Intent{action=android.media.action.IMAGE_CAPTURE", saida);
            // The optional wait line lets the script's own echo fall between the toast and the
            // return to the driver login.
            Assert.Matches(@"toast: Sucesso! \| Trajeto finalizado\n(> wait \d+\n)?screen: MotoristaLoginAct", saida);
            var entregue = Visto(transportador, pedido.IdOferta);
            Assert.Equal(Status.Entregue, entregue.Status);
            Assert.False(string.IsNullOrEmpty(entregue.Comprovante.URLComprovanteEntrega));
        }

        [Fact]
        public void J32_EachSideListsTheTripInProgress()
        {
            var (embarcador, transportador) = EmTrajeto();

            var servidor = Environment.GetEnvironmentVariable("SERVIDOR_URL");
            string doTransportador;
            // The cancelled trips do not load, so the list shows none rather than the trips in progress.
            try
            {
                // Only the cancelled-tab click runs after # fora, so the first screen dump shows
                // the trips in progress loaded from the live server.
                doTransportador = Aparelho.Rodar(Aparelho.Entrar(transportador) + "click imgboardtrajeto\nwait 1000\nscreen\n# fora\nclick Screen_ListarTrajetos_TextButtonCancelado\nwait 1000\nscreen\nquit\n",
                    aCadaLinha: linha => { if (linha == "# fora") Redirecionador.Apontar(servidor + "fora/"); });
            }
            finally { Redirecionador.Apontar(servidor); }
            var doEmbarcador = Aparelho.Rodar(Aparelho.Entrar(embarcador) + "click imgboardtrajetoembarcador\nwait 1000\nscreen\nquit\n");

            foreach (var saida in new[] { doTransportador, doEmbarcador })
                Assert.Contains("> screen\nscreen: ListarTrajetosAct", saida);
            Assert.Contains("list (ListView)\n      [0] Caixas para o Rio | Último registro: ", doTransportador);
            Assert.Contains("list (ListView)\n      [0] Caixas para o Rio | Último registro: ", doEmbarcador);
            // The last screen dump, taken after the cancelled tab, must list no item at all.
            Assert.DoesNotContain("[0]", doTransportador.Substring(doTransportador.LastIndexOf("> screen")));
        }

        [Fact]
        public void J33_TheMapHoldsTheRecordedPositionsAsItsMarkersAndLineAndAnOfferMarkerOpensItsDetail()
        {
            var (embarcador, transportador) = EmTrajeto();
            ServidorTests.Entrar(transportador);
            // CriarPromocao runs as the carrier, which gives the shipper's map an offer marker to
            // tap.
            PromocaoJobsTests.CriarPromocao("Retorno de São Paulo");

            // item list 0 opens the single trip built by EmTrajeto.
            var saida = Aparelho.Rodar(Aparelho.Entrar(embarcador) + "click imgboardtrajetoembarcador\nwait 500\nitem list 0\nwait 500\nscreen\nmarker Oferta\nwait 1000\nquit\n");

            Assert.Contains("screen: MapaTrajetoAct", saida);
            Assert.Contains(" Origem (-23.56,-46.65)\n", saida);
            Assert.Contains(" Destino (-22.9,-43.2)\n", saida);
            Assert.Contains("line: (-23.2,-45.9) (-22.9,-44.5)\n", saida);
            Assert.Contains("> marker Oferta\nscreen: DetalhePromocaoAct\n", saida);
        }

        [Fact]
        public void J34_TheDeliveryReceiptIsShownAndSaved()
        {
            var (embarcador, _, pedido) = Fechar();
            // The receipt is sent through the services under the driver session from
            // ValidarVoucher; then the shipper rates the carrier before the device run.
            Assert.True(ProcessServices.Trajeto.ValidarVoucher(pedido.VoucherLocalizacao, pedido.SenhaVoucherLocalizacao).Success);
            Assert.True(ProcessServices.Trajeto.EnviarReciboEntrega(Foto).Success);
            ServidorTests.Entrar(embarcador);
            Assert.True(ProcessServices.Perfil.AvaliarTransportador(new Review { Nota = 5, Texto = "Entregue inteiro" }, pedido.IdOferta).Success);
            var pasta = Aparelho.NovaPasta();

            // The first click on the receipt button is expected to fail until cotacao_showHideBtn
            // reveals it. pasta is the device's storage root, so the saved picture lands under its
            // sdcard folder.
            var saida = Aparelho.Rodar(Aparelho.Entrar(embarcador) + "click imgboardcotacoesembarcador\nwait 500\nclick cotacoes_finalizadasBtn\nwait 500\n" +
                "click cotacao_comprovanteBtn\nclick cotacao_showHideBtn\nclick cotacao_comprovanteBtn\nwait 500\nclick cardAbrirTamanhoIntegralBaixo\nwait 300\nquit\n", pasta);

            Assert.Contains("error: cotacao_comprovanteBtn is not shown", saida);
            Assert.Contains("screen: ComprovanteDeEntregaAct", saida);
            // Exactly one file must be saved. The VIEW intent must open it by its path, and it
            // must hold the same bytes as Foto.
            var salvo = Assert.Single(Directory.GetFiles(Path.Combine(pasta, "sdcard", "Pictures", "iFrete")));
            Assert.Contains("intent: Intent{action=android.intent.action.VIEW data=file://" + salvo + " type=image/*}", saida);
            Assert.Equal(Foto, File.ReadAllBytes(salvo));
        }
    }
}
