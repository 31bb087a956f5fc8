// Part of the tests of the stand-in for the app's backend: the process layer, as the screens call it, against stubs/servidor.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using br.com.lanraro.fretefacil.model;
using br.com.lanraro.fretefacil.process;
using br.com.lanraro.fretefacil.servidor;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace FreteFacil.Tests
{
    /// <summary>
    /// One server per test run on a free port; SERVIDOR_URL names it and the app's addresses point at it.
    /// </summary>
    public static class ServidorDeTeste
    {
        /// <summary>
        /// The Lazy runs this body once per test run; Lazy's default mode also makes concurrent
        /// first reads wait for that one run.
        /// </summary>
        static readonly Lazy<HttpListener> _servidor = new Lazy<HttpListener>(() =>
        {
            // Port 0 lets the system pick a free loopback port. The listener is stopped only to
            // release it, so Servidor.Iniciar can bind the same number.
            var tcp = new TcpListener(IPAddress.Loopback, 0);
            tcp.Start();
            int porta = ((IPEndPoint)tcp.LocalEndpoint).Port;
            tcp.Stop();
            var servidor = Servidor.Iniciar(porta);
            // The URL is set before ApontarDoAmbiente is called, and that order is needed for the
            // app's addresses to end up pointing at the port just opened.
            Environment.SetEnvironmentVariable("SERVIDOR_URL", Servidor.BaseUrl(porta));
            Redirecionador.ApontarDoAmbiente();
            return servidor;
        });

        /// <summary>
        /// Every test class touches this in its constructor, so whichever runs first starts the
        /// server.
        /// </summary>
        public static HttpListener Instancia { get { return _servidor.Value; } }
    }

    [Collection("app")]
    public class ServidorTests
    {
        /// <summary>
        /// Fixed bytes uploaded as each account's logo.
        /// AShipperSignsUpAndLogsInAndTheLogoIsServedBack compares the served logo with them byte
        /// for byte.
        /// </summary>
        static readonly byte[] Logo = { 0xFF, 0xD8, 0xFF, 0xE0, 0x00, 0x10, 0x4A, 0x46, 0xFF, 0xD9 };
        /// <summary>
        /// Every account made by these helpers uses this password, and Entrar tries no other.
        /// </summary>
        internal const string Senha = "segredo1";

        public ServidorTests(AppData app)
        {
            Assert.NotNull(ServidorDeTeste.Instancia);
        }

        /// <summary>
        /// Only the email varies: 12 random hex characters make each call a new account. Every user
        /// is therefore "Ana Souza" of "Ana Cargas", and other tests match on those names.
        /// </summary>
        static Usuario Dados(Usuario u)
        {
            u.PrimeiroNome = "Ana";
            u.UltimoNome = "Souza";
            u.Email = "u" + Guid.NewGuid().ToString("N").Substring(0, 12) + "@cargas.com.br";
            u.DDD = "11";
            u.Telefone = "98765-4321";
            u.Senha = Senha;
            u.Empresa = new Empresa { NomeFantasia = "Ana Cargas", RazaoSocial = "Ana Cargas Ltda", CNPJ = "11.222.333/0001-81", DDD = "11", Telefone = "3333-4444" };
            return u;
        }

        /// <summary>
        /// The email is returned as the account's handle; Entrar needs nothing else.
        /// </summary>
        internal static string CadastrarEmbarcador()
        {
            var u = Dados(new Usuario());
            var resp = ProcessServices.Perfil.CadastrarEmbarcador(u, Senha, Logo);
            Assert.True(resp.Success, resp.Message);
            return u.Email;
        }

        internal static string CadastrarTransportador()
        {
            // The cast is valid because Dados returns the object it was given, here a
            // Transportador.
            var t = (Transportador)Dados(new Transportador());
            t.ANTT = Guid.NewGuid().ToString("N").Substring(0, 8);
            t.HistoriaEmpresa = "Transportamos cargas desde 1990.";
            // The favourite route is built from the server's own state list. First throws if SP or
            // RJ is missing, failing the registration early.
            var estados = ProcessServices.Trajeto.ListarEstados();
            t.RotasFavoritas.Add(new Rota { Origem = estados.First(e => e.SiglaEstado == "SP"), Destino = estados.First(e => e.SiglaEstado == "RJ") });
            var resp = ProcessServices.Perfil.CadastrarTransportador(t, Logo);
            Assert.True(resp.Success, resp.Message);
            return t.Email;
        }

        /// <summary>
        /// The session is shared by all ProcessServices calls, so each Entrar switches who every
        /// following call acts as.
        /// </summary>
        internal static void Entrar(string email)
        {
            var resp = ProcessServices.Perfil.Login(email, Senha);
            Assert.True(resp.Success, resp.Message);
        }

        /// <summary>
        /// As AbrirCotacaoAct does: the addresses come from ViaCEP, then CadastrarPedido geocodes them and asks the distance.
        /// </summary>
        internal static Pedido CriarCotacao(string titulo = TituloPadrao)
        {
            // The lookups are asserted before use, so a changed CEP answer fails here instead of
            // inside validation.
            var origem = ProcessServices.Google.CarregarCep("01310-100");
            var destino = ProcessServices.Google.CarregarCep("20010-000");
            Assert.Equal("São Paulo", origem.Data.localidade);
            Assert.Equal("Avenida Paulista", origem.Data.logradouro);
            Assert.Equal("RJ", destino.Data.uf);
            var hoje = DateTime.Now;
            var pedido = new Pedido
            {
                Titulo = titulo, Altura = 1, Largura = 1.2, Profundidade = 2, PesoCarga = 300, ValorCarga = 5000,
                MoedaValorCarga = TipoMoeda.Real, TipoDeFrete = TipoFrete.Truck, TipoDeCarga = "Caixas",
                DataExpiracao = hoje.AddDays(2), DataDeSaida = hoje.AddDays(3), DataDeChegada = hoje.AddDays(5)
            };
            // Numero is set after SetarEnderecoOrigem, on the address that call leaves in
            // EnderecoOrigem.
            pedido.SetarEnderecoOrigem(origem.Data);
            pedido.EnderecoOrigem.Numero = 1000;
            pedido.SetarEnderecoDestino(destino.Data);
            pedido.EnderecoDestino.Numero = 50;
            Assert.True(ProcessServices.Cotacao.ValidarPedido(pedido).Success);
            // CadastrarPedido fills IdOferta, the coordinates and DistanciaAproximadaEmKm into
            // this object, which the tests read afterwards.
            var resp = ProcessServices.Cotacao.CadastrarPedido(pedido);
            Assert.True(resp.Success, resp.Message);
            return pedido;
        }

        /// <summary>
        /// Haversine formula for the great-circle distance between two coordinates in degrees,
        /// scaled by a radius of 6371 so the result is in kilometres, like DistanciaAproximadaEmKm.
        /// </summary>
        static double Haversine(Endereco a, Endereco b)
        {
            // Converts degrees to radians; for example, 180 becomes π.
            double rad(double g) => g * Math.PI / 180;
            var h = Math.Pow(Math.Sin(rad(b.Latitude - a.Latitude) / 2), 2)
                    + Math.Cos(rad(a.Latitude)) * Math.Cos(rad(b.Latitude)) * Math.Pow(Math.Sin(rad(b.Longitude - a.Longitude) / 2), 2);
            return 6371 * 2 * Math.Atan2(Math.Sqrt(h), Math.Sqrt(1 - h));
        }

        [Fact]
        public async Task AShipperSignsUpAndLogsInAndTheLogoIsServedBack()
        {
            var email = CadastrarEmbarcador();
            // Logging out first proves that Entrar alone, not the session left by registration,
            // produces the logged-in user.
            ProcessServices.Perfil.Logout();

            Entrar(email);

            var usuario = ProcessServices.Perfil.UsuarioLogado;
            Assert.Equal(TipoConta.Embarcador, usuario.TipoConta);
            Assert.Equal(email, usuario.Email);
            // The session's user does not keep the password.
            Assert.Null(usuario.Senha);
            using (var http = new HttpClient())
                Assert.Equal(Logo, await http.GetByteArrayAsync(usuario.Empresa.URLLogoTipo));
        }

        [Fact]
        public void AWrongPasswordIsRefusedWithTheServersMessage()
        {
            var email = CadastrarEmbarcador();

            var resp = ProcessServices.Perfil.Login(email, "outra-senha");

            Assert.False(resp.Success);
            // The message comes from the server and is passed through unchanged.
            Assert.Equal("E-mail ou senha inválidos.", resp.Message);
        }

        [Fact]
        public void AQuoteIsCreatedWithACepLookupAndTheDistanceOfItsCoordinates()
        {
            Entrar(CadastrarEmbarcador());

            var pedido = CriarCotacao();

            // Non-zero and different latitudes show both addresses were geocoded separately.
            Assert.NotEqual(0, pedido.EnderecoOrigem.Latitude);
            Assert.NotEqual(pedido.EnderecoOrigem.Latitude, pedido.EnderecoDestino.Latitude);
            // Precision 2 compares the stored distance with the recomputed one to two decimals.
            Assert.Equal(Haversine(pedido.EnderecoOrigem, pedido.EnderecoDestino), pedido.DistanciaAproximadaEmKm, 2);
            var salvo = ProcessServices.Cotacao.ObterDetalhesPedidoEmbarcador(pedido.IdOferta);
            Assert.True(salvo.Success, salvo.Message);
            Assert.Equal(pedido.DistanciaAproximadaEmKm, salvo.Data.DistanciaAproximadaEmKm);
            Assert.Equal(Status.Aberto, salvo.Data.Status);

            // The same quote is registered again with an ampersand in the street, and the call
            // must still succeed.
            pedido.EnderecoOrigem.Rua = "Avenida Paulista & Alameda Santos";
            var comEComercial = ProcessServices.Cotacao.CadastrarPedido(pedido);
            Assert.True(comEComercial.Success, comEComercial.Message);
        }

        [Fact]
        public void ACarrierBidsOnANewQuoteAndTheShipperIsNotified()
        {
            var embarcador = CadastrarEmbarcador();
            Entrar(embarcador);
            var pedido = CriarCotacao();
            Entrar(CadastrarTransportador());

            var novas = ProcessServices.Cotacao.ListarNovasCotacoesTransportador(1);
            // A brand-new quote must appear in some page of the carrier's new quotes.
            Assert.Contains(novas.Data.SelectMany(s => s.Pedidos), p => p.IdOferta == pedido.IdOferta);
            DarLance(pedido);

            Entrar(embarcador);
            var notificacoes = ProcessServices.Perfil.ListarNotificacoes();
            Assert.True(notificacoes.Success, notificacoes.Message);
            // Assert.Single requires the shipper's one notification to be this bid's; the account
            // is fresh, so nothing else is there.
            var aviso = Assert.Single(notificacoes.Data.SelectMany(s => s.Notificacaoes));
            Assert.Equal(TipoAcao.CotacaoNovoInteresse, aviso.Acao);
            // DataJson holds the quote as JSON, and its id must be this quote's.
            Assert.Equal(pedido.IdOferta, JsonConvert.DeserializeObject<Pedido>(aviso.DataJson).IdOferta);
        }

        /// <summary>The shipper closes the deal with the chosen bid, as MensagensAct does.</summary>
        internal static void Fechar(string embarcador, Pedido pedido, long idInteresse)
        {
            Entrar(embarcador);
            // Only the quote's id and the chosen interest's id are sent; the rest of the Pedido is
            // left empty.
            var fechar = ProcessServices.Cotacao.FecharCotacao(new Pedido { IdOferta = pedido.IdOferta, InteresseEscolhido = new InteresseEmPedido { IdInteresse = idInteresse } });
            Assert.True(fechar.Success, fechar.Message);
        }

        internal static long DarLance(Pedido pedido)
        {
            // A fixed bid; only the returned interest id matters to callers.
            var lance = new InteresseEmPedido { Preco = 1500, MoedaPreco = TipoMoeda.Real, PrazoHoras = 48, FormaDePagamento = "Boleto", Detalhe = "Caminhão baú" };
            var resp = ProcessServices.Cotacao.DarInteresseEmPedido(pedido.IdOferta, lance);
            Assert.True(resp.Success, resp.Message);
            // Interesses[0] is this bid only while it is the quote's first interest. Every quote
            // made through Lance has just this one.
            return ProcessServices.Cotacao.ObterDetalhesPedidoTransportador(pedido.IdOferta).Data.Interesses[0].IdInteresse;
        }

        internal const string TituloPadrao = "Caixas para o Rio";

        /// <summary>A shipper's quote (with its voucher) and a carrier's bid on it; the process layer is left logged in as the carrier.</summary>
        internal static (string embarcador, string transportador, Pedido pedido, long idInteresse) Lance(string titulo = TituloPadrao)
        {
            var embarcador = CadastrarEmbarcador();
            Entrar(embarcador);
            var pedido = CriarCotacao(titulo);
            // The voucher is copied onto the local quote from the shipper's view, since the
            // carrier's view is not read here.
            pedido.VoucherLocalizacao = ProcessServices.Cotacao.ObterDetalhesPedidoEmbarcador(pedido.IdOferta).Data.VoucherLocalizacao;
            var transportador = CadastrarTransportador();
            Entrar(transportador);
            // DarLance runs while the carrier is logged in, and that login is what the caller
            // inherits.
            return (embarcador, transportador, pedido, DarLance(pedido));
        }

        [Fact]
        public void AMessageReachesTheOtherSideWithItsDirectionAndANotification()
        {
            var (embarcador, _, _, idInteresse) = Lance();

            // The carrier sends without setting EhParaDonoDaOferta.
            Assert.True(ProcessServices.Mensagem.EnviarMensagem(idInteresse, new Mensagem { Texto = "Posso buscar amanhã?" }).Success);

            Entrar(embarcador);
            // A bound one second ahead makes the just-sent message count as older and be returned.
            var mensagens = ProcessServices.Mensagem.ObterMensagensAntigas(idInteresse, DateTime.Now.AddSeconds(1));
            var mensagem = Assert.Single(mensagens.Data);
            Assert.Equal("Posso buscar amanhã?", mensagem.Texto);
            // The message comes back flagged as going to the offer's owner, the shipper, although
            // the sender never set the flag.
            Assert.True(mensagem.EhParaDonoDaOferta);
            // Asking for messages newer than this message's own time returns none, so that bound
            // excludes the message itself.
            Assert.Empty(ProcessServices.Mensagem.ObterMensagensNovas(idInteresse, mensagem.Data).Data);
            var aviso = ProcessServices.Perfil.ListarNotificacoes().Data.SelectMany(s => s.Notificacaoes).First(n => n.Acao == TipoAcao.CotacaoNovaMensagem);
            // The new-message notification carries the quote with the interest it belongs to
            // first.
            Assert.Equal(idInteresse, JsonConvert.DeserializeObject<Pedido>(aviso.DataJson).Interesses[0].IdInteresse);
        }

        [Fact]
        public void AClosedDealIsDrivenDeliveredAndRated()
        {
            var (embarcador, transportador, pedido, idInteresse) = Lance();
            // Lance leaves the carrier logged in, so this is the carrier's id.
            var idTransportador = ProcessServices.Perfil.UsuarioLogado.IdUsuario;

            Entrar(embarcador);
            // Before closing, the summary of the interest's offer reports EmAberto.
            Assert.Equal(Status.EmAberto, ProcessServices.Mensagem.ObterResumoOfertaComInteresse(idInteresse).Data.Status);
            Fechar(embarcador, pedido, idInteresse);

            Entrar(transportador);
            var fechado = ProcessServices.Cotacao.ObterDetalhesPedidoTransportador(pedido.IdOferta).Data;
            Assert.Equal(Status.CONFIRMADO, fechado.Status);
            // The voucher opens only with its password; a wrong one is refused.
            Assert.True(ProcessServices.Trajeto.ValidarVoucher(fechado.VoucherLocalizacao, fechado.SenhaVoucherLocalizacao).Success);
            Assert.False(ProcessServices.Trajeto.ValidarVoucher(fechado.VoucherLocalizacao, "000000").Success);
            ProcessServices.Trajeto.ValidarVoucher(fechado.VoucherLocalizacao, fechado.SenhaVoucherLocalizacao);
            // A position is recorded and the delivery receipt sent; the shipper then finds the
            // quote among the three trip statuses.
            Assert.True(ProcessServices.Trajeto.RegistrarTrajeto(new PosicaoMapa(-23.0, -45.0)).Success);
            Assert.True(ProcessServices.Trajeto.EnviarReciboEntrega(Logo).Success);

            Entrar(embarcador);
            var entregues = ProcessServices.Cotacao.ListarMeusPedidos(1, new[] { Status.COLETA, Status.TRANSITO, Status.Entregue });
            Assert.Contains(entregues.Data.SelectMany(s => s.Pedidos), p => p.IdOferta == pedido.IdOferta);
            // Single requires exactly one request to rate the carrier, and its data names the
            // carrier who delivered.
            var avaliar = ProcessServices.Perfil.ListarNotificacoes().Data.SelectMany(s => s.Notificacaoes).Single(n => n.Acao == TipoAcao.AvaliarTransportador);
            Assert.Equal(idTransportador, JsonConvert.DeserializeObject<Pedido>(avaliar.DataJson).InteresseEscolhido.Autor.IdUsuario);
            Assert.True(ProcessServices.Perfil.AvaliarTransportador(new Review { Nota = 4, Texto = "Pontual" }, pedido.IdOferta).Success);
            // A second rating of the same quote is refused.
            Assert.False(ProcessServices.Perfil.AvaliarTransportador(new Review { Nota = 1, Texto = "De novo" }, pedido.IdOferta).Success);
            // After the rating, the quote is listed under NAO_DISPUTADO.
            var finalizadas = ProcessServices.Cotacao.ListarMeusPedidos(1, new[] { Status.NAO_DISPUTADO });
            Assert.Contains(finalizadas.Data.SelectMany(s => s.Pedidos), p => p.IdOferta == pedido.IdOferta);
            // One rating of 4 makes the average 4.
            Assert.Equal(4, ProcessServices.Perfil.ObterPerfilTransportador(idTransportador).Data.AvaliacaoMedia);
        }

        [Fact]
        public void ACarriersTrialStartsAtSignUpAndOnlyARealPurchaseExtendsIt()
        {
            var email = CadastrarTransportador();
            Assert.Equal(email, ProcessServices.Perfil.UsuarioLogado.Email);
            Entrar(email);
            var usuario = ProcessServices.Perfil.UsuarioLogado;
            // A carrier with no purchase has ExpiracaoPremium at DateTime.MinValue, while the
            // trial date is the sign-up moment.
            Assert.Equal(DateTime.MinValue, usuario.ExpiracaoPremium);
            Assert.InRange(usuario.DataAssinaturaTeste, DateTime.Now.AddMinutes(-1), DateTime.Now);

            // A token the server has not been told about is refused.
            var falsa = ProcessServices.Perfil.AtualizarAssinatura("token-inventado", TipoPagamento.Android);
            Assert.False(falsa.Success);
            // The same user object is checked after each call, so the test relies on the session's
            // user being updated in place.
            Assert.Equal(DateTime.MinValue, usuario.ExpiracaoPremium);

            var token = "compra-" + Guid.NewGuid().ToString("N");
            // The token is registered on the running server with a product id, so the next
            // AtualizarAssinatura finds it as a purchase.
            Servidor.RegistrarCompra(ServidorDeTeste.Instancia, token, "ifrete.subscription.assinatura");
            var paga = ProcessServices.Perfil.AtualizarAssinatura(token, TipoPagamento.Android);
            Assert.True(paga.Success, paga.Message);
            // A real purchase moves the expiry more than 27 days ahead of now.
            Assert.True(usuario.ExpiracaoPremium > DateTime.Now.AddDays(27));
        }

        [Fact]
        public void EveryBackendAddressOfTheAppIsAnswered()
        {
            // URL is looked up by name through reflection, and each public static property is read
            // as an address.
            var url = typeof(ProcessServices).Assembly.GetType("br.com.lanraro.fretefacil.process.URL");
            var enderecos = url.GetProperties(BindingFlags.Static | BindingFlags.Public)
                .Select(p => (string)p.GetValue(null)).Where(e => e.StartsWith("https://www.cargo-server.example/")).ToList();
            // The test requires exactly 67 addresses under that prefix.
            Assert.Equal(67, enderecos.Count);

            foreach (var endereco in enderecos)
            {
                // Each address is posted to as written. The redirection set up in ServidorDeTeste
                // has to route it to the local server for any response to come back.
                var req = WebRequest.Create(endereco);
                req.Method = "POST";
                req.ContentType = "application/x-www-form-urlencoded";
                using (var corpo = req.GetRequestStream())
                    corpo.Write(Encoding.UTF8.GetBytes("data=" + WebUtility.UrlEncode("{\"Token\":\"\"}")));
                // GetResponse throws WebException on an error status, so every route must also
                // answer with success.
                using (var resp = req.GetResponse())
                using (var leitor = new StreamReader(resp.GetResponseStream()))
                {
                    var json = JObject.Parse(leitor.ReadToEnd());
                    // Passing the address as the message names the failing route in the output.
                    Assert.False(string.IsNullOrEmpty((string)json["Message"]), endereco);
                    // Any route the server does not know answers "Rota desconhecida", so this
                    // checks that every address has a handler.
                    Assert.DoesNotContain("Rota desconhecida", (string)json["Message"]);
                }
            }
        }
    }
}
