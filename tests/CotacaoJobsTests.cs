/*
 * Runs quotes end to end on the scripted device: shippers create, list and cancel them, while
 * carriers find, bid on and withdraw from them. Both sides chat, export the quote, release the
 * route and close the deal. Most tests set up their start on the server through
 * ServidorTests.Lance, which returns the shipper, the bidding carrier, the quote and the bid id,
 * then run one device script per side. Titles get a random suffix, so each test finds its own
 * quote among others on the shared server. Telas splits the output into the text each screen
 * command printed, in order.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using br.com.lanraro.fretefacil.model;
using br.com.lanraro.fretefacil.process;
using Newtonsoft.Json;
using Xunit;

namespace FreteFacil.Tests
{
    /// <summary>Quote jobs (J12-J24) from the device's start: a shipper and a carrier, each on its own device run.</summary>
    [Collection("android-host")]
    public class CotacaoJobsTests : IClassFixture<AppData>
    {
        /// <summary>
        /// Fails each test of the class at construction when no test server instance exists; the
        /// fixture is not used otherwise.
        /// </summary>
        public CotacaoJobsTests(AppData app)
        {
            Assert.NotNull(ServidorDeTeste.Instancia);
        }

        /// <summary>
        /// Six random hex characters after the name tell this test's quote apart in shared lists
        /// and searches.
        /// </summary>
        static string Titulo(string nome) => nome + " " + Guid.NewGuid().ToString("N").Substring(0, 6);

        /// <summary>The text printed by each `screen` command, in order.</summary>
        static string[] Telas(string saida) => saida.Split("> screen\n").Skip(1).ToArray();

        const string ListaEmbarcador = "click imgboardcotacoesembarcador\nwait 1000\n";
        const string ListaTransportador = "click imgboardcotacoes\nwait 1000\n";
        /// <summary>
        /// Row numbering in these lists starts at 1, as the [1] prefixes in the dumps show; this
        /// opens the first result and waits for the detail screen.
        /// </summary>
        const string PrimeiraLinha = "item cotacoes_busca_resultadosLv 1\nwait 1200\n";

        /// <summary>
        /// Eight digits with no separators, day then month then four-digit year, counted from
        /// today.
        /// </summary>
        static string Data(int dias) => DateTime.Today.AddDays(dias).ToString("ddMMyyyy");

        [Fact]
        public void J13_TheShipperCreatesAnAirQuoteWhoseCepFillsTheAddressAndAnUnknownCepIsRefused()
        {
            var embarcador = ServidorTests.CadastrarEmbarcador();
            var titulo = Titulo("Geladeiras");

            // The unknown origin CEP is submitted first and refused. The real CEP then fills the
            // address, and the second submit opens the freight picker, where rows 2, 0 and 4 are
            // chosen and confirmed.
            var saida = Aparelho.Rodar(Aparelho.Entrar(embarcador) +
                "click imgboardcotacao\ntype TxtTituloOferta " + titulo + "\ntype TxtDataSaida " + Data(5) + "\ntype TxtDataChegada " + Data(7) +
                "\ntype TxtDataExpiracao " + Data(1) + "\ntype TxtHoraExpiracao 00\ntype TxtMinutoExpiracao 00\ntype TxtAltura 2\ntype TxtLargura 1,5" +
                "\ntype TxtComprimento 3\ntype TxtValorCarga 12000\ntype TxtPesoCarga 800\nclick BtnAereo\ntype textViewCEPOrigem 99999999" +
                "\ntype textViewNumOrigem 1500\ntype textViewCEPDestino 20010000\ntype textViewNumDestino 20\ncheck radioOfertaResponsavelDesembarqueTransportador" +
                "\ntype textViewTipoCarga Eletrodomésticos\nwait 800\nclick btnCadastrar\nwait 500\n" +
                "type textViewCEPOrigem 01310100\nwait 800\nscreen\nclick btnCadastrar\nscreen\n" +
                "item listViewFretes 2\nitem listViewFretes 0\nitem listViewFretes 4\nclick imgBtnConfirmar\nwait 1500\nscreen\nquit\n");

            // The refusal must come before the origin CEP is retyped, so it belongs to the first
            // submit.
            Assert.Contains("toast: Endereço de origem inválido.\n", saida.Substring(0, saida.IndexOf("> type textViewCEPOrigem 01310100")));
            Assert.Contains("textViewEnderecoOrigem (TextView) \"Avenida Paulista, São Paulo - SP\"", Telas(saida)[0]);
            Assert.Contains("textViewEnderecoDestino (TextView) \"Rua Primeiro de Março, Rio de Janeiro - RJ\"", Telas(saida)[0]);
            Assert.Contains("[0] Aérea 1\n", Telas(saida)[1]);
            // A wait echo may fall between the toast and the new screen, because the save prints
            // in the background.
            Assert.Matches(@"toast: Sucesso! \| Pedido cadastrado com sucesso\.\n(> wait \d+\n)?screen: DetalheCotacaoAct", saida);
            // The three picker rows produce this path, stored as TipoFrete.Aerea3Nacional5.
            Assert.Contains("detalheOferta_TipoFrete (TextView) \"Todos > Fracionado > Aéreo > Aérea 3 > Nacional > 5\"", Telas(saida)[2]);
            // It expires at midnight, less than a day ahead but tomorrow.
            Assert.Contains("detalheOferta_tempoRestante (TextView) \"Amanhã\"", Telas(saida)[2]);
            // A fresh shipper has only this quote, so page 1 of its open quotes holds exactly one.
            var pedido = Assert.Single(ProcessServices.Cotacao.ListarMeusPedidos(1, new[] { Status.Aberto }).Data.SelectMany(s => s.Pedidos));
            Assert.Equal(titulo, pedido.Titulo);
            Assert.Equal(TipoFrete.Aerea3Nacional5, pedido.TipoDeFrete);
            Assert.Equal(1500, pedido.EnderecoOrigem.Numero);
            Assert.Equal(TipoResponsavel.Transportador, pedido.ResponsavelDesembarque);
            Assert.NotEqual(0, pedido.EnderecoDestino.Latitude);
            // The distance comes from the geocoded points of both CEPs and is checked within a
            // range, not as an exact value.
            Assert.InRange(pedido.DistanciaAproximadaEmKm, 355, 370);
        }

        [Fact]
        public void J14_TheShipperSeesAnOpenQuoteAndAClosedOneUnderTheirTabs()
        {
            var fechada = Titulo("Fechada");
            // Lance and Fechar produce a closed quote; a second, open quote by the same shipper
            // follows.
            var (embarcador, _, pedido, idInteresse) = ServidorTests.Lance(fechada);
            ServidorTests.Fechar(embarcador, pedido, idInteresse);
            var aberta = Titulo("Aberta");
            ServidorTests.CriarCotacao(aberta);

            // Dumps the default tab, then the awaiting-acceptance tab, then the scheduled tab.
            var saida = Aparelho.Rodar(Aparelho.Entrar(embarcador) + ListaEmbarcador + "screen\nclick cotacoes_aguardandoAceiteBtn\nwait 1000\nscreen\n" +
                                       "click cotacoes_agendadasBtn\nwait 1000\nscreen\nquit\n");

            var telas = Telas(saida);
            Assert.Contains("[1] " + aberta + " | SP | RJ | ", telas[0]);
            Assert.DoesNotContain(fechada, telas[0]);
            Assert.Contains("[1] " + fechada + " | SP | RJ | ", telas[1]);
            // Closed quotes are listed without a validity text.
            Assert.DoesNotContain("Validade", telas[1]);
            Assert.DoesNotContain(aberta, telas[1]);
            // The scheduled tab is empty and shows its empty-state view.
            Assert.Contains("cotacoes_vazio (View)\n", telas[2]);
        }

        [Fact]
        public void J15_TheCarrierSeesNewFavouriteAndOwnQuotesAndThePendingBadge()
        {
            var comLance = Titulo("Com lance");
            // The carrier has bid on the first quote; the second one is created afterwards by the
            // same shipper.
            var (embarcador, transportador, _, _) = ServidorTests.Lance(comLance);
            ServidorTests.Entrar(embarcador);
            var nova = Titulo("Nova");
            ServidorTests.CriarCotacao(nova);

            // Dumps the new-quotes tab, favourite routes, the carrier's current quotes, then its
            // future or in-progress ones.
            var saida = Aparelho.Rodar(Aparelho.Entrar(transportador) + ListaTransportador + "screen\nclick cotacoes_rotasFavoritasBtn\nwait 1000\nscreen\n" +
                                       "click cotacoes_minhasVigenteBtn\nwait 1000\nscreen\nclick cotacoes_minhasFutProcBtn\nwait 1000\nscreen\nquit\n");

            var telas = Telas(saida);
            // Only the closing bracket is matched because the new quote's row number in the list
            // is not fixed.
            Assert.Contains("] " + nova + " | Ana Cargas | SP | RJ | ", telas[0]);
            Assert.DoesNotContain(comLance, telas[0]);
            var pendentes = ProcessServices.Cotacao.ObterQtdePendentesTransportador();
            Assert.True(pendentes.Data > 0);
            // The badge must show exactly the count the server returns, and that count must be
            // positive.
            Assert.Contains("cotacao_pendenteTxt (TextView) \"" + pendentes.Data + "\"\n", telas[0]);
            Assert.Contains(nova, telas[1]);
            Assert.Contains(comLance, telas[1]);
            Assert.Contains("[1] " + comLance + " | Ana Cargas | SP | RJ | ", telas[2]);
            // Only the quote with the bid is among the carrier's current ones.
            Assert.DoesNotContain("[2]", telas[2]);
            // With no closed deal, the future tab is empty.
            Assert.Contains("cotacoes_vazio (View)\n", telas[3]);
        }

        [Fact]
        public void J16_TheCarrierFindsAQuoteByVoucherAndByName()
        {
            var titulo = Titulo("Pianos");
            var (_, transportador, pedido, _) = ServidorTests.Lance(titulo);

            // Searches by voucher, cancels the search, then searches by the title in lower case.
            var saida = Aparelho.Rodar(Aparelho.Entrar(transportador) + ListaTransportador + "type cotacoes_pesquisar " + pedido.VoucherLocalizacao +
                                       "\nwait 1000\nscreen\nclick cotacoes_busca_cancelarBtn\nwait 1000\ntype cotacoes_pesquisar " + titulo.ToLower() +
                                       "\nwait 1000\nscreen\nquit\n");

            var telas = Telas(saida);
            // While results are shown, the tabs are hidden and the cancel button is visible.
            Assert.Contains("cotacoes_transportador_abasLl (LinearLayout) [gone]", telas[0]);
            Assert.Contains("cotacoes_busca_cancelarBtn (View)\n", telas[0]);
            Assert.Contains("[1] " + titulo + " | Ana Cargas", telas[0]);
            Assert.DoesNotContain("[2]", telas[0]);
            // The lower-case title still finds the quote.
            Assert.Contains("[1] " + titulo + " | Ana Cargas", telas[1]);
        }

        [Fact]
        public void J17_EachSideSeesItsOwnViewOfTheQuote()
        {
            var titulo = Titulo("Motores");
            var (embarcador, transportador, pedido, _) = ServidorTests.Lance(titulo);

            // The shipper opens its first quote directly; the carrier first switches to its
            // current-quotes tab.
            var doEmbarcador = Aparelho.Rodar(Aparelho.Entrar(embarcador) + ListaEmbarcador + PrimeiraLinha + "screen\nquit\n");
            var doTransportador = Aparelho.Rodar(Aparelho.Entrar(transportador) + ListaTransportador + "click cotacoes_minhasVigenteBtn\nwait 1000\n" +
                                                 PrimeiraLinha + "screen\nquit\n");

            var autor = Telas(doEmbarcador)[0];
            Assert.Contains("detalheOferta_titulo (TextView) \"" + titulo + "\"", autor);
            Assert.Contains("detalheOferta_voucherLocalizacao (TextView) \"" + pedido.VoucherLocalizacao + "\"", autor);
            Assert.Contains("listaInteressePerfilview_nome (TextView) \"Ana\"", autor);
            Assert.Contains("listaInteressePerfilview_rank (TextView) \"1º\"", autor);
            Assert.Contains("textViewOrigem (TextView) \"Avenida Paulista 1000, São Paulo - SP\"", autor);
            // The shipper sees the voucher, the bidder's name and rank and the full origin
            // address, but no bidding area.
            Assert.Contains("layoutDarLance (View) [gone]", autor);
            var convidado = Telas(doTransportador)[0];
            Assert.Contains("detalheOferta_empresa_nome (TextView) \"Ana Cargas\"", convidado);
            // Before a deal, the carrier's view shows an empty voucher.
            Assert.Contains("detalheOferta_voucherLocalizacao (TextView) \"\"", convidado);
            Assert.Contains("textViewDiasLance (TextView) \"2 dias\"", convidado);
            Assert.Contains("textViewRankingLance (TextView) \"1º\"", convidado);
            Assert.Contains("textViewObservacaoLance (TextView) \"Caminhão baú\"", convidado);
            // Having bid already, the carrier sees its own bid's days, rank and note, and no
            // button to bid again.
            Assert.Contains("btnDarLance (View) [gone]", convidado);
            Assert.Contains("layoutInfoLance (View) [gone]", convidado);
        }

        [Fact]
        public void J18_TheQuoteIsExportedAsCsvAndSharedOut()
        {
            var titulo = Titulo("Pneus");
            var (embarcador, _, _, _) = ServidorTests.Lance(titulo);
            // A fresh folder, so the CSV path under it is known in advance and belongs to this
            // run.
            var pasta = Aparelho.NovaPasta();

            var saida = Aparelho.Rodar(Aparelho.Entrar(embarcador) + ListaEmbarcador + PrimeiraLinha + "click imgBtnExportar\nwait 500\nquit\n", pasta);

            var arquivo = Path.Combine(pasta, "sdcard", "ContentFile", "cotacao_ifrete.csv");
            Assert.Contains("intent: Intent{action=android.intent.action.CHOOSER android.intent.extra.INTENT=Intent{action=android.intent.action.SEND type=text/csv", saida);
            // The shared stream points at the file written inside the device folder.
            Assert.Contains("android.intent.extra.STREAM=file://" + arquivo + "}", saida);
            var linhas = File.ReadAllLines(arquivo);
            // The second line starts with the title and carries the open status; the last line is
            // the bid row.
            Assert.StartsWith(titulo + ";", linhas[1]);
            Assert.Contains(";Aberto;", linhas[1]);
            Assert.StartsWith("Ana Cargas;Ana Souza;", linhas.Last());
            Assert.Contains(";Boleto;2;", linhas.Last());
        }

        [Fact]
        public void J19_TheShipperCancelsAQuoteWithAReasonAndABlankOneIsRefused()
        {
            var embarcador = ServidorTests.CadastrarEmbarcador();
            ServidorTests.Entrar(embarcador);
            var pedido = ServidorTests.CriarCotacao(Titulo("Cancelada"));

            // Cancel is pressed first with no reason and refused, then again with a reason.
            var saida = Aparelho.Rodar(Aparelho.Entrar(embarcador) + ListaEmbarcador + PrimeiraLinha + "click detalheOferta_confirmarEntregaLay\n" +
                                       "click btnCancelarCotacao\nwait 1500\ntype textViewMotivo Cliente desistiu\nclick btnCancelarCotacao\nwait 1000\nquit\n");

            Assert.Contains("toast: Motivo do cancelamento inválido.\n", saida);
            Assert.Contains("toast: Sucesso! | Sua cotação foi removida\n", saida);
            var visto = ProcessServices.Cotacao.ObterDetalhesPedidoEmbarcador(pedido.IdOferta).Data;
            // The server keeps the quote with the owner-cancelled status and the reason as typed.
            Assert.Equal(Status.CanceladoDono, visto.Status);
            Assert.Equal("Cliente desistiu", visto.MotivoCancelamento);
        }

        [Fact]
        public void J20_TheCarrierBidsFromTheQuoteAndATooLongDetailIsRefused()
        {
            var embarcador = ServidorTests.CadastrarEmbarcador();
            ServidorTests.Entrar(embarcador);
            var pedido = ServidorTests.CriarCotacao(Titulo("Lance"));
            var voucher = ProcessServices.Cotacao.ObterDetalhesPedidoEmbarcador(pedido.IdOferta).Data.VoucherLocalizacao;
            var transportador = ServidorTests.CadastrarTransportador();

            // Bids twice: first with a 71-character detail, one over the limit in the toast, then
            // with a short detail.
            var saida = Aparelho.Rodar(Aparelho.Entrar(transportador) + ListaTransportador + "type cotacoes_pesquisar " + voucher + "\nwait 1000\n" +
                                       PrimeiraLinha + "click btnDarLance\ntype tPreco 1800\ntype tPreco3 150,50\ntype tPrazo 3\ntype tPagamento Pix\n" +
                                       "type tDetalhes " + new string('x', 71) + "\nclick btnEnviarOutraOferta\nwait 1500\n" +
                                       "type tDetalhes Carreta com rastreador\nclick btnEnviarOutraOferta\nwait 1500\nscreen\nquit\n");

            Assert.Contains("toast: Detalhe pode ter no máximo 70 caracteres.\n", saida);
            Assert.Matches(@"toast: Sucesso! \| Interesse enviado\n(> wait \d+\n)?screen: DetalheCotacaoAct", saida);
            Assert.Contains("layoutInfoMeuInteresse (LinearLayout)\n", Telas(saida)[0]);
            ServidorTests.Entrar(embarcador);
            var lance = Assert.Single(ProcessServices.Cotacao.ObterDetalhesPedidoEmbarcador(pedido.IdOferta).Data.Interesses);
            // 1800 plus 150,50 gives 1950.5, so the stored price is the sum of both price fields.
            Assert.Equal(1950.5, lance.Preco);
            // The 3 typed into tPrazo is stored as 72 hours, so that field counts days.
            Assert.Equal(72, lance.PrazoHoras);
            Assert.Equal("Carreta com rastreador", lance.Detalhe);
        }

        [Fact]
        public void J21_TheCarrierWithdrawsItsBidWithAReason()
        {
            var (_, transportador, pedido, _) = ServidorTests.Lance(Titulo("Retirada"));

            // Opens the remove area, types the reason and confirms through hintRemover.
            var saida = Aparelho.Rodar(Aparelho.Entrar(transportador) + ListaTransportador + "click cotacoes_minhasVigenteBtn\nwait 1000\n" + PrimeiraLinha +
                                       "click imgViewBtnRemover\ntype editOfertaMeuInteresseMotivoCancelamento Sem caminhão livre\nclick hintRemover\nwait 1500\nscreen\nquit\n");

            Assert.Contains("toast: Sucesso! | Sua proposta foi removida\n", saida);
            var tela = Telas(saida)[0];
            Assert.Contains("layoutInfoMeuInteresse (LinearLayout) [gone]", tela);
            Assert.Contains("layoutRemoverInteresse (LinearLayout) [gone]", tela);
            Assert.Contains("btnDarLance (View)\n", tela);
            // After withdrawal, the server lists no bids on the quote and the bid button is back.
            Assert.Empty(ProcessServices.Cotacao.ObterDetalhesPedidoTransportador(pedido.IdOferta).Data.Interesses);
        }

        [Fact]
        public void J22_TheChosenCarrierReleasesTheTripToTheShipper()
        {
            var (embarcador, transportador, pedido, idInteresse) = ServidorTests.Lance(Titulo("Trajeto"));
            // With the deal closed, the carrier validates the voucher with its password and
            // records one position before the device run.
            ServidorTests.Fechar(embarcador, pedido, idInteresse);
            ServidorTests.Entrar(transportador);
            var senha = ProcessServices.Cotacao.ObterDetalhesPedidoTransportador(pedido.IdOferta).Data.SenhaVoucherLocalizacao;
            Assert.True(ProcessServices.Trajeto.ValidarVoucher(pedido.VoucherLocalizacao, senha).Success);
            Assert.True(ProcessServices.Trajeto.RegistrarTrajeto(new PosicaoMapa(-23.56, -46.65)).Success);

            // Dumps the detail before and after pressing the release button.
            var saida = Aparelho.Rodar(Aparelho.Entrar(transportador) + ListaTransportador + "click cotacoes_minhasFutProcBtn\nwait 1000\n" + PrimeiraLinha +
                                       "screen\nclick btnLiberarTrajeto\nwait 1000\nscreen\nquit\n");

            var telas = Telas(saida);
            Assert.Contains("btnLiberarTrajeto (View)\n", telas[0]);
            Assert.Contains("toast: Sucesso | Trajeto Liberado\n", saida);
            Assert.Contains("btnLiberarTrajeto (View) [gone]", telas[1]);
            // The server marks the route as released.
            Assert.True(ProcessServices.Cotacao.ObterDetalhesPedidoTransportador(pedido.IdOferta).Data.TrajetoLiberado);
        }

        [Fact]
        public void J12_TheCarrierOpensAQuoteByItsVoucherFromTheHomeScreen()
        {
            var embarcador = ServidorTests.CadastrarEmbarcador();
            ServidorTests.Entrar(embarcador);
            var titulo = Titulo("Voucher");
            var pedido = ServidorTests.CriarCotacao(titulo);
            var voucher = ProcessServices.Cotacao.ObterDetalhesPedidoEmbarcador(pedido.IdOferta).Data.VoucherLocalizacao;

            // Typing the voucher on the home screen opens the quote detail directly, without the
            // quotes list.
            var saida = Aparelho.Rodar(Aparelho.Entrar(ServidorTests.CadastrarTransportador()) + "type springboardnumerovoucher " + voucher +
                                       "\nclick listabuscarcotacao\nwait 1500\nscreen\nquit\n");

            Assert.Contains("screen: DetalheCotacaoAct", saida);
            Assert.Contains("detalheOferta_titulo (TextView) \"" + titulo + "\"", Telas(saida)[0]);
            // A carrier that has not bid sees the bid button.
            Assert.Contains("btnDarLance (View)\n", Telas(saida)[0]);
        }

        [Fact]
        public void J23_MessagesGoBothWaysAndANewOneArrivesWhileTheChatIsOpen()
        {
            var (embarcador, transportador, pedido, idInteresse) = ServidorTests.Lance(Titulo("Conversa"));
            // Captures ProcessServices.Token right after Lance; the script hook writes the reply
            // with it as the carrier.
            var tokenTransportador = ProcessServices.Token;
            // At '# resposta' the carrier's reply is written on the server while the chat is open.
            // An injected push then signals it, and the wait gives the chat time to show it.
            var saida = Aparelho.Rodar(
                Aparelho.Entrar(embarcador) + ListaEmbarcador + PrimeiraLinha + "item detalheOferta_interesses_list 0\nwait 1500\n" +
                "type mensagem O preço inclui o seguro?\nclick btnEnviaMensagem\nwait 1500\n# resposta\npush message=Nova mensagem de Ana\nwait 4000\nscreen\nquit\n",
                aCadaLinha: linha =>
                {
                    if (linha == "# resposta") NotificacaoJobsTests.Escrever(tokenTransportador, idInteresse, "Sim, seguro incluso.");
                });
            var doTransportador = Aparelho.Rodar(Aparelho.Entrar(transportador) + ListaTransportador + "click cotacoes_minhasVigenteBtn\nwait 1000\n" +
                                                 PrimeiraLinha + "click btnBubbleMensagens\nwait 1500\ntype mensagem Coleta na quinta.\nclick btnEnviaMensagem\nwait 1500\nscreen\nquit\n");

            var chat = Telas(saida)[0];
            Assert.Contains("nomeUsuario (TextView) \"Ana Souza\"", chat);
            Assert.Contains("[0] O preço inclui o seguro? | Hoje, às ", chat);
            Assert.Contains("[1] Sim, seguro incluso. | Hoje, às ", chat);
            // The carrier's run shows the earlier two messages plus its new one as row 2.
            Assert.Contains("[2] Coleta na quinta. | Hoje, às ", Telas(doTransportador)[0]);
            var mensagens = ProcessServices.Mensagem.ObterMensagensAntigas(idInteresse, DateTime.Now.AddMinutes(1)).Data;
            // Messages before one minute from now, in order: the shipper's question is not for the
            // quote owner, while both carrier messages are.
            Assert.Equal(new[] { false, true, true }, mensagens.Select(m => m.EhParaDonoDaOferta));
        }

        [Fact]
        public void J24_TheShipperClosesTheDealAndBothSidesSeeIt()
        {
            var (embarcador, transportador, pedido, _) = ServidorTests.Lance(Titulo("Negócio"));

            // Opens the bid, closes the deal, confirms the dialog, dumps the detail, goes back,
            // reopens the first row and dumps again.
            var doEmbarcador = Aparelho.Rodar(Aparelho.Entrar(embarcador) + ListaEmbarcador + PrimeiraLinha + "item detalheOferta_interesses_list 0\nwait 1500\n" +
                                              "click btnFecharNegocio\ndialog yes\nwait 1500\nscreen\nback\nwait 1200\nscreen\nquit\n");
            var doTransportador = Aparelho.Rodar(Aparelho.Entrar(transportador) + ListaTransportador + "click cotacoes_minhasVigenteBtn\nwait 1000\n" +
                                                 PrimeiraLinha + "screen\nquit\n");

            // The success toast carries the voucher on its second line.
            Assert.Contains("toast: Sucesso | Serviço contratado com sucesso.\nVoucher " + pedido.VoucherLocalizacao + "\n", doEmbarcador);
            var telas = Telas(doEmbarcador);
            Assert.Contains("btnFecharNegocio (RelativeLayout) [gone]", telas[0]);
            Assert.Contains("layoutRastreio (LinearLayout)\n", telas[1]);
            // Once the deal is closed, the reopened quote shows tracking and the cancel option.
            Assert.Contains("layoutCancelarPedido (View)\n", telas[1]);
            var convidado = Telas(doTransportador)[0];
            Assert.Contains("detalheOferta_voucherLocalizacao (TextView) \"" + pedido.VoucherLocalizacao + "\"", convidado);
            // The carrier now sees the voucher, and its remove-bid button is invisible while chat
            // and tracking stay available.
            Assert.Contains("imgViewBtnRemover (ImageView) [invisible]", convidado);
            Assert.Contains("btnBubbleMensagens (View)\n", convidado);
            Assert.Contains("layoutRastreio (LinearLayout)\n", convidado);
        }
    }
}
