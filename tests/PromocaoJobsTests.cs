// The promotion and voucher jobs (J24 promotion side, J25..J31), each run from the device's start against the test server.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using br.com.lanraro.fretefacil.model;
using br.com.lanraro.fretefacil.process;
using Xunit;

namespace FreteFacil.Tests
{
    /// <summary>
    /// Tests in an xUnit collection never run in parallel with each other. This matters because
    /// ServidorTests.Entrar switches one logged-in user that every later ProcessServices call in
    /// the run uses.
    /// </summary>
    [Collection("android-host")]
    public class PromocaoJobsTests : IClassFixture<AppData>
    {
        /// <summary>
        /// The AppData fixture is accepted but not kept; no test here reads it.
        /// </summary>
        public PromocaoJobsTests(AppData app)
        {
            // Reading Instancia forces the Lazy in ServidorDeTeste to start the server before the
            // first test body runs. This way, device runs and process-layer calls both find it up.
            Assert.NotNull(ServidorDeTeste.Instancia);
        }

        /// <summary>A word of 8 letters no other test uses (the search caches are kept per string).</summary>
        static string Marca() => new string(Guid.NewGuid().ToString("N").Substring(0, 8).Select(c => (char)('k' + Convert.ToInt32(c.ToString(), 16))).ToArray());

        static string Dia(int dias) => DateTime.Now.AddDays(dias).ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);

        /// <summary>As AbrirPromocaoAct does, for the carrier logged in on the process layer.</summary>
        internal static Promocao CriarPromocao(string titulo)
        {
            // The dates keep expiry (+1 day) before departure (+3) before arrival (+5), all after
            // now. The same offsets drive Formulario through Dia, so the API-made and screen-made
            // promotions match.
            var hoje = DateTime.Now;
            var p = new Promocao
            {
                Titulo = titulo, Altura = 2.6, Largura = 2.4, Profundidade = 7, PesoCarga = 8000, ValorCarga = 20000, MoedaValorCarga = TipoMoeda.Real,
                Preco = 1800, MoedaPreco = TipoMoeda.Real, UfOrigem = "SP", CidadeDeOrigem = "São Paulo", UfDestino = "BA", CidadeDeDestino = "Salvador",
                DataExpiracao = hoje.AddDays(1), DataDeSaida = hoje.AddDays(3), DataDeChegada = hoje.AddDays(5), TipoDeFrete = TipoFrete.Truck
            };
            // Validation is asserted first, so a broken fixture fails here with a clear cause
            // rather than inside CadastrarPromocao.
            Assert.True(ProcessServices.Promocao.ValidarPromocao(p).Success);
            var resp = ProcessServices.Promocao.CadastrarPromocao(p);
            Assert.True(resp.Success, resp.Message);
            // Callers read p.IdOferta afterwards, so they rely on CadastrarPromocao filling the id
            // into this same object.
            return p;
        }

        /// <summary>
        /// Builds the device script that fills the promotion form, one command per line. Price and
        /// destination city are parameters so J25 can submit an empty price and an unknown city.
        /// The expiry time is 18:00 on Dia(1).
        /// </summary>
        static string Formulario(string preco, string cidadeDestino) =>
            "click imgboardpromocoespropria\nscreen\ntype TxtTituloOferta Bau livre para Salvador\ntype TxtValorPreco " + preco + "\n" +
            "type TxtUfOrigem SP\ntype TxtCidadeOrigem São Paulo\ntype TxtUfDestino BA\ntype TxtCidadeDestino " + cidadeDestino + "\n" +
            "type TxtDataSaida " + Dia(3) + "\ntype TxtDataChegada " + Dia(5) + "\ntype TxtDataExpiracao " + Dia(1) + "\n" +
            "type TxtHoraExpiracao 18\ntype TxtMinutoExpiracao 00\ntype TxtValorCarga 20000\ntype TxtPesoCarga 8000\n" +
            "type TxtComprimento 7\ntype TxtLargura 2.4\ntype TxtAltura 2.6\n";

        [Fact]
        public void J25_ACarrierPublishesAPromotionWithItsCitiesGeocoded()
        {
            // Registering also leaves the process layer logged in as this carrier, as asserted in
            // ACarriersTrialStartsAtSignUpAndOnlyARealPurchaseExtendsIt.
            var transportador = ServidorTests.CadastrarTransportador();

            // Aparelho.Rodar returns the transcript of the run. It holds the commands echoed with
            // "> ", plus "screen:" and "toast:" lines and view dumps, which the assertions below
            // search.
            var saida = Aparelho.Rodar(Aparelho.Entrar(transportador) + Formulario("1800", "Salvador") +
                                       "click BtnAbrirOferta\nwait 300\nclick imgBtnConfirmar\nwait 1500\nquit\n");

            // The dates the validation needs are on the screen.
            Assert.Contains("    ContainerDatas (LinearLayout)\n", saida);
            Assert.Contains("    ContainerExpiracao (LinearLayout)\n", saida);
            // Choosing the freight type is a screen of its own between the form and the confirm
            // button.
            Assert.Contains("screen: EscolherTipoFreteAct", saida);
            // The optional "> wait N" line lets the regex pass whether the transcript logs the
            // screen change before or after echoing the wait command.
            Assert.Matches(@"toast: Sucesso! \| Promoção cadastrado com sucesso\.\n(> wait \d+\n)?screen: DetalhePromocaoAct", saida);
            // The device login does not switch the process layer's session, so the test logs in
            // again before reading the server's copy.
            ServidorTests.Entrar(transportador);
            var minhas = ProcessServices.Promocao.ListarMinhasPromocoes(1, new List<Status> { Status.Ativo });
            // Single on both levels asserts the fresh carrier has exactly one page with exactly
            // one active promotion.
            var promocao = ProcessServices.Promocao.ObterDetalhesTransportador(minhas.Data.Single().Promocoes.Single().IdOferta).Data;
            Assert.Equal("Bau livre para Salvador", promocao.Titulo);
            Assert.Equal(1800, promocao.Preco);
            // The third argument is a precision: the coordinates are compared rounded to four
            // decimals.
            Assert.Equal(-23.5505, promocao.LatitudeOrigem, 4);
            Assert.Equal(-12.9777, promocao.LatitudeDestino, 4);
            Assert.Equal(-38.5016, promocao.LongitudeDestino, 4);
        }

        [Fact]
        public void J25_APromotionWithoutAPriceOrWithAnUnknownCityIsRefusedWithTheAppsMessage()
        {
            var transportador = ServidorTests.CadastrarTransportador();

            // The first submit has an empty price and the city "Atlantida". The price is then
            // typed and the form resubmitted with the same city, so the second attempt fails only
            // on geocoding.
            var saida = Aparelho.Rodar(Aparelho.Entrar(transportador) + Formulario("", "Atlantida") +
                                       "click BtnAbrirOferta\nwait 1500\ntype TxtValorPreco 1800\nclick BtnAbrirOferta\nwait 300\nclick imgBtnConfirmar\nwait 1500\nquit\n");

            Assert.Contains("toast: Preço precisa ser maior do que 0.", saida);
            Assert.Contains("toast: Geolocalização do endereço destino não foi encontrado. Verifique se o endereço é válido.", saida);
            // Neither attempt may reach the details screen.
            Assert.DoesNotContain("DetalhePromocaoAct", saida);
            ServidorTests.Entrar(transportador);
            // The server-side listing the test asks for comes back empty, so no partial promotion
            // was stored.
            Assert.Empty(ProcessServices.Promocao.ListarMinhasPromocoes(1, new List<Status>()).Data);
        }

        [Fact]
        public void J26_EachSideListsItsPromotionsByTab()
        {
            // Marca maps each of eight hex digits 0..f to the letters k..z. The mark is letters
            // only and unique per call, so list rows from other tests' promotions can be told
            // apart.
            var marca = Marca();
            var transportador = ServidorTests.CadastrarTransportador();
            var embarcador = ServidorTests.CadastrarEmbarcador();
            ServidorTests.Entrar(transportador);
            CriarPromocao("Livre " + marca);
            // The three promotions end up in three states: no interest, an interest, and closed
            // and delivered.
            var comInteresse = CriarPromocao("Procurada " + marca);
            var entregue = CriarPromocao("Entregue " + marca);
            ServidorTests.Entrar(embarcador);
            Assert.True(ProcessServices.Promocao.DarInteresseEmPromocao(comInteresse.IdOferta).Success);
            // A promotion closed with the shipper and delivered.
            Assert.True(ProcessServices.Promocao.DarInteresseEmPromocao(entregue.IdOferta).Success);
            // The chosen interest is read from the shipper's view and set on the local object,
            // which FecharPromocao then sends as the carrier.
            entregue.InteresseEscolhido = ProcessServices.Promocao.ObterDetalhesEmbarcador(entregue.IdOferta).Data.Interesses[0];
            ServidorTests.Entrar(transportador);
            Assert.True(ProcessServices.Promocao.FecharPromocao(entregue).Success);
            var fechada = ProcessServices.Promocao.ObterDetalhesTransportador(entregue.IdOferta).Data;
            // The voucher is validated with its password before the delivery receipt is sent. The
            // receipt call follows it, and the promotion reaches the closed tabs only after both.
            Assert.True(ProcessServices.Trajeto.ValidarVoucher(fechada.VoucherLocalizacao, fechada.SenhaVoucherLocalizacao).Success);
            Assert.True(ProcessServices.Trajeto.EnviarReciboEntrega(TrajetoJobsTests.Foto).Success);

            // Each "screen" dumps the current list, so the transcript holds one dump per tab in
            // command order.
            var t = Aparelho.Rodar(Aparelho.Entrar(transportador) + "click imgboardpromocoes\nwait 800\nscreen\nclick btnTransportadorInteresse\nwait 1000\nscreen\nquit\n");
            var e = Aparelho.Rodar(Aparelho.Entrar(embarcador) + "click imgboardpromocoesembarcador\nwait 800\nscreen\nclick btnEmbarcadorEncerradas\nwait 1000\nscreen\n" +
                                   "click btnEmbarcadorRascunhos\nwait 1000\nscreen\nquit\n");

            // The transcript is split at the echoed command. If the echo were missing, IndexOf
            // returns -1 and Substring throws instead of passing silently.
            var tMinhas = t.Substring(0, t.IndexOf("> click btnTransportadorInteresse"));
            var tInteresse = t.Substring(t.IndexOf("> click btnTransportadorInteresse"));
            // Rows read "] title | price | ...". The price 1800 is shown as "R$ 1.800,00", and the
            // carrier's own tab adds the expiry.
            Assert.Contains("] Livre " + marca + " | R$ 1.800,00 | Expira", tMinhas);
            Assert.DoesNotContain("Procurada " + marca, tMinhas);
            Assert.Contains("] Procurada " + marca + " | R$ 1.800,00", tInteresse);
            Assert.DoesNotContain("Livre " + marca, tInteresse);
            var eNovas = e.Substring(0, e.IndexOf("> click btnEmbarcadorEncerradas"));
            // Substring takes a length, so the section from one echo to the next is end index
            // minus start index.
            var eEncerradas = e.Substring(e.IndexOf("> click btnEmbarcadorEncerradas"), e.IndexOf("> click btnEmbarcadorRascunhos") - e.IndexOf("> click btnEmbarcadorEncerradas"));
            var eRascunhos = e.Substring(e.IndexOf("> click btnEmbarcadorRascunhos"));
            // The shipper's rows carry the carrier's fantasy name, "Ana Cargas", which Dados gives
            // every account.
            Assert.Contains("] Livre " + marca + " | Ana Cargas | R$ 1.800,00", eNovas);
            Assert.DoesNotContain("Procurada " + marca, eNovas);
            // The promotion the shipper showed interest in appears under the drafts tab and not
            // under new.
            Assert.Contains("] Procurada " + marca + " | Ana Cargas | R$ 1.800,00", eRascunhos);
            Assert.DoesNotContain("Livre " + marca, eRascunhos);
            // Only the closed and delivered one is listed under closed.
            Assert.Contains("] Entregue " + marca + " | Ana Cargas", eEncerradas);
            Assert.DoesNotContain("Entregue " + marca, eRascunhos);
        }

        [Fact]
        public void J27_ACarrierFindsAPromotionByNameAndAnotherByVoucher()
        {
            var marca = Marca();
            var transportador = ServidorTests.CadastrarTransportador();
            ServidorTests.Entrar(transportador);
            CriarPromocao("Bau " + marca);
            // "Sider para Salvador" is not unique across tests, so it is found through its
            // voucher, which is.
            var sider = CriarPromocao("Sider para Salvador");
            var voucher = ProcessServices.Promocao.ObterDetalhesTransportador(sider.IdOferta).Data.VoucherLocalizacao;

            // The voucher is typed in lower case, so finding it checks that voucher search does
            // not depend on letter case. The wait of 2200 gives each search time before the dump.
            var saida = Aparelho.Rodar(Aparelho.Entrar(transportador) + "click imgboardpromocoes\nwait 800\ntype txtBuscar " + marca + "\nwait 2200\nscreen\n" +
                                       "click btnCancelarBusca\nwait 800\ntype txtBuscar " + voucher.ToLower() + "\nwait 2200\nscreen\nquit\n");

            // The name section runs from the first search echo up to the cancel echo; the voucher
            // section runs to the end.
            var porNome = saida.Substring(saida.IndexOf("> type txtBuscar " + marca), saida.IndexOf("> click btnCancelarBusca") - saida.IndexOf("> type txtBuscar " + marca));
            var porVoucher = saida.Substring(saida.IndexOf("> type txtBuscar " + voucher.ToLower()));
            Assert.Contains("] Bau " + marca + " | R$ 1.800,00", porNome);
            Assert.DoesNotContain("Sider para Salvador", porNome);
            Assert.Contains("] Sider para Salvador | R$ 1.800,00", porVoucher);
            Assert.DoesNotContain("Bau " + marca, porVoucher);
        }

        [Fact]
        public void J28_AShipperSeesAPromotionsDetailsAndItsCarrier()
        {
            var marca = Marca();
            var transportador = ServidorTests.CadastrarTransportador();
            var embarcador = ServidorTests.CadastrarEmbarcador();
            ServidorTests.Entrar(transportador);
            CriarPromocao("Bau " + marca);

            // "item listarPromocoes 1" opens the list entry at position 1 after the search has
            // narrowed the list to this carrier's promotion.
            var saida = Aparelho.Rodar(Aparelho.Entrar(embarcador) + "click imgboardpromocoesembarcador\nwait 800\ntype txtBuscar " + marca + "\nwait 2200\n" +
                                       "item listarPromocoes 1\nwait 1000\nscreen\nquit\n");

            var detalhe = saida.Substring(saida.IndexOf("> item listarPromocoes 1"));
            Assert.Contains("screen: DetalhePromocaoAct", detalhe);
            // Each assertion matches a view dump line: the view id, its type in brackets, and its
            // text in quotes.
            Assert.Contains("detalheOferta_titulo (TextView) \"Bau " + marca + "\"", detalhe);
            Assert.Contains("detalheOferta_empresa_nome (TextView) \"Ana Cargas\"", detalhe);
            Assert.Contains("detalhe_promocao_tv_valor (TextView) \"R$ 1.800,00\"", detalhe);
            Assert.Contains("detalheOferta_paginaPromocao_CidadeOrigem (TextView) \"São Paulo\"", detalhe);
            Assert.Contains("detalheOferta_paginaPromocao_CidadeDestino (TextView) \"Salvador\"", detalhe);
            // Before any interest, the shipper sees the "Tenho interesse" button.
            Assert.Contains("detalhe_promocao_ofertar (Button) \"Tenho interesse\"\n", detalhe);
            // The voucher is only for the parties of a deal.
            Assert.Contains("detalheOferta_voucherLocalizacao (TextView) \"\"", detalhe);
        }

        [Fact]
        public void J29_AShipperShowsInterestInAPromotion()
        {
            var marca = Marca();
            var transportador = ServidorTests.CadastrarTransportador();
            var embarcador = ServidorTests.CadastrarEmbarcador();
            ServidorTests.Entrar(transportador);
            var promocao = CriarPromocao("Bau " + marca);

            // The same button id, detalhe_promocao_ofertar, is clicked to send the interest.
            var saida = Aparelho.Rodar(Aparelho.Entrar(embarcador) + "click imgboardpromocoesembarcador\nwait 800\ntype txtBuscar " + marca + "\nwait 2200\n" +
                                       "item listarPromocoes 1\nwait 800\nclick detalhe_promocao_ofertar\nwait 1500\nscreen\nquit\n");

            Assert.Contains("toast: Sucesso! | Seu interesse foi enviado", saida);
            var depois = saida.Substring(saida.IndexOf("> click detalhe_promocao_ofertar"));
            // After the interest, a Mensagens button shows and the demonstrate-interest button is
            // dumped as gone.
            Assert.Contains("detalhe_promocao_msgs (Button) \"Mensagens\"\n", depois);
            Assert.Contains("detalhe_promocao_demonstrar (Button) \"Demonstrar interesse\" [gone]", depois);
            ServidorTests.Entrar(transportador);
            var interesses = ProcessServices.Promocao.ObterDetalhesTransportador(promocao.IdOferta).Data.Interesses;
            // Dados names every account "Ana", so this checks only that exactly one interest
            // arrived and that it came from a registered user.
            Assert.Equal("Ana", interesses.Single().Autor.PrimeiroNome);
        }

        [Fact]
        public void J24_TheCarrierChatsOnAPromotionInterestAndClosesTheDeal()
        {
            var transportador = ServidorTests.CadastrarTransportador();
            var embarcador = ServidorTests.CadastrarEmbarcador();
            ServidorTests.Entrar(transportador);
            var promocao = CriarPromocao("Bau para Salvador");
            ServidorTests.Entrar(embarcador);
            // The interest is given and the first message sent through the process layer, so the
            // device run starts with a chat already open.
            Assert.True(ProcessServices.Promocao.DarInteresseEmPromocao(promocao.IdOferta).Success);
            var idInteresse = ProcessServices.Promocao.ObterDetalhesEmbarcador(promocao.IdOferta).Data.Interesses[0].IdInteresse;
            // EhParaDonoDaOferta true marks the message as going to the promotion's owner, the
            // carrier.
            Assert.True(ProcessServices.Mensagem.EnviarMensagem(idInteresse, new Mensagem { EhParaDonoDaOferta = true, Texto = "Cabem 30 paletes?" }).Success);

            // The carrier opens the interest tab, the promotion, and its first interest. It
            // replies, then closes the deal and answers yes to the confirmation dialog.
            var saida = Aparelho.Rodar(Aparelho.Entrar(transportador) + "click imgboardpromocoes\nwait 800\nclick btnTransportadorInteresse\nwait 800\n" +
                                       "item listarPromocoes 1\nwait 800\nitem detalheOferta_interesses_list 0\nwait 800\n" +
                                       "type mensagem Cabem sim, ate 32.\nclick btnEnviaMensagem\nwait 1600\nscreen\nclick btnFecharNegocio\ndialog yes\nwait 1500\nscreen\nquit\n");

            var chat = saida.Substring(saida.IndexOf("> click btnEnviaMensagem"));
            // The chat header shows the other party's full name from Dados.
            Assert.Contains("nomeUsuario2 (TextView) \"Ana Souza\"", chat);
            // Messages are listed oldest first, indexed from 0, each with the day label "Hoje".
            Assert.Contains("[0] Cabem 30 paletes? | Hoje", chat);
            Assert.Contains("[1] Cabem sim, ate 32. | Hoje", chat);
            ServidorTests.Entrar(embarcador);
            // The voucher is read after the run because the deal is closed on the device. The
            // success toast must quote that same voucher.
            var visto = ProcessServices.Promocao.ObterDetalhesEmbarcador(promocao.IdOferta).Data;
            Assert.Contains("toast: Sucesso | Serviço contratado com sucesso.\nVoucher " + visto.VoucherLocalizacao, saida);
            // Only the part after the dialog is searched, so the close button must be gone after
            // closing, not before.
            Assert.Contains("btnFecharNegocio (RelativeLayout) [gone]", saida.Substring(saida.IndexOf("> dialog yes")));
            Assert.Equal(Status.Concluido, visto.Status);
            Assert.Equal(idInteresse, visto.InteresseEscolhido.IdInteresse);
        }

        [Fact]
        public void J30_TheCarrierCancelsAPromotionGivingAReason()
        {
            var transportador = ServidorTests.CadastrarTransportador();
            ServidorTests.Entrar(transportador);
            var promocao = CriarPromocao("Bau para Salvador");

            // The cancel button is clicked once with no reason typed, then again after typing one.
            var saida = Aparelho.Rodar(Aparelho.Entrar(transportador) + "click imgboardpromocoes\nwait 800\nitem listarPromocoes 1\nwait 800\n" +
                                       "click detalheOferta_confirmarEntregaLay\nclick detalhe_promocao3_btn\nwait 300\n" +
                                       "type detalhe_promocao3_motivocancelado Caminhao em manutencao\nclick detalhe_promocao3_btn\nwait 1500\nscreen\nquit\n");

            // The first, empty attempt must be refused with this toast.
            Assert.Contains("toast: Motivo do cancelamento inválido.", saida);
            Assert.Matches(@"toast: Sucesso! \| Sua promoção foi removida\n(> wait \d+\n)?screen: ListarPromocoesAct", saida);
            // The last dump is the list screen, which shows only the empty placeholder since the
            // carrier's single promotion is gone.
            Assert.Contains("lnlPromocoesNenhuma (View)\n", saida.Substring(saida.LastIndexOf("> screen")));
            ServidorTests.Entrar(transportador);
            var meu = ProcessServices.Promocao.ObterDetalhesTransportador(promocao.IdOferta).Data;
            // The promotion is kept with the owner-cancelled status and the typed reason, not
            // deleted.
            Assert.Equal(Status.CanceladoDono, meu.Status);
            Assert.Equal("Caminhao em manutencao", meu.MotivoCancelamento);
        }

        [Fact]
        public void J31_TheCarrierIssuesAVoucherForACompanyPickedByName()
        {
            var marca = Marca();
            // The email and company name both carry the mark, so the autocomplete has exactly one
            // match and the account is new.
            var email = "v" + marca + "@vidros.com.br";
            var cliente = new Usuario
            {
                PrimeiroNome = "Rui", UltimoNome = "Dias", Email = email, DDD = "81", Telefone = "99876-5432", Senha = ServidorTests.Senha,
                Empresa = new Empresa { NomeFantasia = "Vidros " + marca, RazaoSocial = "Vidros " + marca + " Ltda", CNPJ = "11.222.333/0001-81", DDD = "81", Telefone = "3444-5555" }
            };
            // The client is registered with ServidorTests.Senha so that
            // ServidorTests.Entrar(email), which only tries that password, can log in as it.
            var cadastro = ProcessServices.Perfil.CadastrarEmbarcador(cliente, ServidorTests.Senha, new byte[] { 0xFF, 0xD8, 0xFF, 0xD9 });
            Assert.True(cadastro.Success, cadastro.Message);
            var transportador = ServidorTests.CadastrarTransportador();

            // The company name is first only typed, not picked, then picked from the suggestions
            // at index 0 and the voucher generated again. The state is typed in lower case.
            var saida = Aparelho.Rodar(Aparelho.Entrar(transportador) + "click imgboardvoucher\ntype textoRazaoSocialEmpresa Vidros " + marca + "\n" +
                                       "type textoEstadoOrigem ba\ntype textoCidadeOrigem Salvador\ntype textoEstadoDestino PE\ntype textoCidadeDestino Recife\n" +
                                       "type textoPrecoVoucher 950\nclick btnGerarVoucher\nwait 1500\nscreen\n" +
                                       "item textoRazaoSocialEmpresa 0\nclick btnGerarVoucher\nwait 1200\nscreen\nquit\n");

            // A typed name that was not picked from the suggestions is refused.
            Assert.Contains("toast: Empresa selecionada inválida", saida);
            // The field keeps the typed fantasy name while its suggestion list shows the company's
            // registered name.
            Assert.Contains("textoRazaoSocialEmpresa (AutoCompleteTextView) \"Vidros " + marca + "\"\n      [0] Vidros " + marca + " Ltda\n", saida);
            var detalhe = saida.Substring(saida.LastIndexOf("> screen"));
            // A voucher issued this way opens directly as a closed deal with freight type "OS",
            // the typed price, and the client as the interest's author.
            Assert.Contains("detalheOferta_status (TextView) \"fechado\"", detalhe);
            Assert.Contains("detalheOferta_TipoFrete (TextView) \"OS\"", detalhe);
            Assert.Contains("detalhe_promocao_tv_valor (TextView) \"R$ 950,00\"", detalhe);
            Assert.Contains("listaInteressePerfilview_nome (TextView) \"Rui\"", detalhe);
            ServidorTests.Entrar(email);
            // On the client's side the voucher is listed under the Suspenso status.
            var minhas = ProcessServices.Promocao.ListarPromocoesEmbarcadorPorStatus(1, new List<Status> { Status.Suspenso });
            var voucher = minhas.Data.Single().Promocoes.Single();
            // The title is built from the origin and destination cities.
            Assert.Equal("Salvador - Recife", voucher.Titulo);
            Assert.Contains("detalheOferta_voucherLocalizacao (TextView) \"" + voucher.VoucherLocalizacao + "\"", detalhe);
        }
    }
}
