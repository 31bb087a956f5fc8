/*
 * Tests the process and data layers directly, with no device: the saved login and token, input
 * validation, CNPJ digits, status texts, both encryption helpers, request failure, and table
 * creation. The AppData fixture provides the data folder and must already have initialized the
 * database.
 */
using System;
using System.IO;
using br.com.lanraro.commons;
using br.com.lanraro.fretefacil.dao;
using br.com.lanraro.fretefacil.model;
using br.com.lanraro.fretefacil.process;
using Xunit;

namespace FreteFacil.Tests
{
    [Collection("app")]
    public class ProcessLayerTests
    {
        readonly AppData _app;
        public ProcessLayerTests(AppData app) { _app = app; }

        [Fact]
        public void InitializeCreatesTheDatabaseAndTheSavedLoginIsReadBack()
        {
            Assert.True(File.Exists(Path.Combine(_app.DataPath, "dbfretefacil.db3")));
            // Saving twice keeps only the latest token.
            DaoServices.Login.SalvarLogin("tok-1");
            DaoServices.Login.SalvarLogin("tok-2");
            Assert.Equal("tok-2", DaoServices.Login.CarregarLogin());
            // Clearing the cached token makes the next read fall back to the saved login.
            ProcessServices.Token = null;
            Assert.Equal("tok-2", ProcessServices.Token);
        }

        [Fact]
        public void ForgotPasswordRefusesABadEmailBeforeAnyRequest()
        {
            // An address with no '@' is rejected with the EmailInvalido message.
            var resp = ProcessServices.Perfil.EsqueciSenha("sem-arroba");
            Assert.False(resp.Success);
            Assert.Equal(MensagemServices.Mensagens[ProcessMessage.EmailInvalido], resp.Message);
        }

        [Fact]
        public void QuoteValidationStopsAtTheFirstMissingField()
        {
            // Dimensions, weight and value are filled but the freight type is not, so validation
            // reports TipoFreteInvalido first.
            var pedido = new Pedido { Titulo = "Carga", Altura = 1, Largura = 1, Profundidade = 1, PesoCarga = 1, ValorCarga = 1 };
            var resp = ProcessServices.Cotacao.ValidarPedido(pedido);
            Assert.False(resp.Success);
            Assert.Equal(MensagemServices.Mensagens[ProcessMessage.TipoFreteInvalido], resp.Message);
        }

        /// <summary>
        /// The cases are: valid with and without punctuation, a wrong last check digit, all digits
        /// equal, and only 13 digits.
        /// </summary>
        [Theory]
        [InlineData("11.222.333/0001-81", true)]
        [InlineData("11222333000181", true)]
        [InlineData("11.222.333/0001-82", false)]
        [InlineData("11111111111111", false)]
        [InlineData("1122233300018", false)]
        public void CnpjIsCheckedByItsDigits(string cnpj, bool valid)
        {
            Assert.Equal(valid, MLValidator.IsCNPJ(cnpj));
        }

        [Fact]
        public void StatusTextsDependOnWhoAsks()
        {
            // The same status reads differently for the side that closed the deal (true) than for
            // another bidder (false).
            Assert.Equal("Em Trajeto", MensagemServices.StatusToString(Status.EmTrajeto, true));
            Assert.Equal("Fechado com outro", MensagemServices.StatusToString(Status.EmTrajeto, false));
            Assert.Equal("Fechada", MensagemServices.StatusToString(Status.Fechada, true));
        }

        [Fact]
        public void TheSameTextEncryptsDifferentlyEachTimeAndDecryptsBack()
        {
            // Both helpers must give different ciphertexts for equal inputs and still decrypt each
            // one back.
            foreach (var (cifrar, decifrar) in new (Func<string, string, string>, Func<string, string, string>)[] {
                (MLSecurity.Encrypt, MLSecurity.Decrypt), (br.com.lanraro.fretefacil.process.Utils.Encrypt, br.com.lanraro.fretefacil.process.Utils.Decrypt) })
            {
                var a = cifrar("carga 42", "chave");
                Assert.NotEqual(a, cifrar("carga 42", "chave"));
                Assert.Equal("carga 42", decifrar(a, "chave"));
            }
        }

        [Fact]
        public void ARequestToAServerThatIsNotThereGivesNoReplyInsteadOfThrowing()
        {
            // Binding to port 0 picks a free port, and stopping the listener leaves it refusing
            // connections.
            var tcp = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            tcp.Start();
            var url = "http://127.0.0.1:" + ((System.Net.IPEndPoint)tcp.LocalEndpoint).Port + "/Login";
            tcp.Stop();
            // A refused connection must produce a null response, not an exception.
            Assert.Null(new MLReq().PostJsonObject<br.com.lanraro.commons.model.OpResponse<object>>(url, new { }));
        }

        [Fact]
        public void TheCommonsWrapperCreatesTheTablesOnItsFirstInitialize()
        {
            var criadas = false;
            // The second callback flags that table creation ran on this Initialize.
            br.com.lanraro.commons.dao.DaoServiceWrapper.Initialize(_app.DataPath, "dbfretefacil", () => { }, () => criadas = true);
            Assert.True(criadas);
        }
    }
}
