// Part of the stand-in for the app's backend: the HTTP host (HttpListener on 127.0.0.1) and its entry point.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;
using br.com.lanraro.commons.model;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("FreteFacil.Tests")]

namespace br.com.lanraro.fretefacil.servidor
{
    /// <summary>
    /// Substituto do backend do app. Atende em http://127.0.0.1:PORTA/ as rotas do backend
    /// (POST "data=" + JSON codificado para URL, resposta {Success, Message, Code, Data} sempre com
    /// HTTP 200), "google/..." (geocodificação e distâncias), "viacep/..." (CEPs), "fotos/N.jpg"
    /// (imagens guardadas) e "erro/..." (log de erros do app).
    /// </summary>
    public static class Servidor
    {
        public const int PortaPadrao = 8085;

        public static void Main(string[] args)
        {
            int porta = args.Length > 0 ? int.Parse(args[0]) : PortaPadrao;
            var fim = new ManualResetEvent(false);
            Console.CancelKeyPress += (s, e) => { e.Cancel = true; fim.Set(); };
            var listener = Iniciar(porta);
            Console.WriteLine("Servidor em " + BaseUrl(porta));
            fim.WaitOne();
            listener.Close();
        }

        public static string BaseUrl(int porta)
        {
            return "http://127.0.0.1:" + porta + "/";
        }

        /// <summary>
        /// Começa a atender na porta, com dados novos e vazios, e volta logo. Close() para parar.
        /// </summary>
        public static HttpListener Iniciar(int porta)
        {
            var dir = Path.GetDirectoryName(typeof(Servidor).Assembly.Location);
            var backend = new Backend(BaseUrl(porta), new Lugares(Path.Combine(dir, "lugares.json")));
            var listener = new HttpListener();
            listener.Prefixes.Add(BaseUrl(porta));
            listener.Start();
            Backends[listener] = backend;
            var t = new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext ctx;
                    try { ctx = listener.GetContext(); }
                    catch (Exception) { break; }
                    ThreadPool.QueueUserWorkItem(_ => Atender(backend, ctx));
                }
            });
            t.IsBackground = true;
            t.Start();
            return listener;
        }

        /// <summary>
        /// A loja (Google Play) do substituto: só um comprovante registrado aqui, o token de uma
        /// compra que o stand-in de cobrança fez, é aceito por AtualizarAssinatura.
        /// </summary>
        public static void RegistrarCompra(HttpListener servidor, string purchaseToken, string productId)
        {
            Backends[servidor].RegistrarCompra(purchaseToken, productId);
        }

        /// <summary>
        /// Para os testes: o id de push (GCM) que a conta do e-mail mandou por último, ou null.
        /// </summary>
        public static string PushId(HttpListener servidor, string email)
        {
            return Backends[servidor].PushId(email);
        }

        /// <summary>
        /// Para os testes: os e-mails que o servidor mandou (também impressos no console), em ordem.
        /// </summary>
        public static string[] EmailsEnviados(HttpListener servidor)
        {
            return Backends[servidor].EmailsEnviados();
        }

        /// <summary>
        /// Só para testes: o teste de um mês do transportador com este e-mail passa a ter começado em inicio.
        /// </summary>
        internal static void DatarTeste(HttpListener servidor, string email, DateTime inicio)
        {
            Backends[servidor].DatarTeste(email, inicio);
        }

        static readonly System.Collections.Concurrent.ConcurrentDictionary<HttpListener, Backend> Backends =
            new System.Collections.Concurrent.ConcurrentDictionary<HttpListener, Backend>();

        static void Atender(Backend backend, HttpListenerContext ctx)
        {
            try
            {
                var caminho = ctx.Request.Url.AbsolutePath.TrimStart('/');
                var partes = caminho.Split('/');
                var consulta = HttpUtility.ParseQueryString(ctx.Request.Url.Query);
                switch (partes[0])
                {
                    case "google":
                        if (caminho.Contains("geocode"))
                            Json(ctx, backend.Lugares.Geocodificar(consulta["address"]));
                        else if (caminho.Contains("distancematrix"))
                            Json(ctx, backend.Lugares.Distancias(consulta["origins"], consulta["destinations"]));
                        else
                            Json(ctx, new { status = "INVALID_REQUEST" });
                        break;
                    case "viacep":
                        Json(ctx, backend.Lugares.ViaCep(partes.Length > 2 ? partes[2] : ""));
                        break;
                    case "fotos":
                        var foto = backend.Foto(Path.GetFileNameWithoutExtension(caminho));
                        if (foto == null)
                        {
                            ctx.Response.StatusCode = 404;
                            ctx.Response.Close();
                        }
                        else
                            Enviar(ctx, "image/jpeg", foto);
                        break;
                    default:
                        var rota = partes[0] == "erro" ? "erro" : caminho;
                        Resposta(ctx, backend.Atender(rota, LerDados(ctx.Request)));
                        break;
                }
            }
            catch (Exception ex)
            {
                try { Resposta(ctx, new OpResponse<object>(false, "Erro no servidor: " + ex.Message)); }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// O app manda "data=" + JSON codificado para URL, como formulário (application/x-www-form-urlencoded);
        /// o campo só é lido de um corpo que se declara formulário.
        /// </summary>
        static string LerDados(HttpListenerRequest req)
        {
            string corpo;
            using (var r = new StreamReader(req.InputStream, Encoding.UTF8))
                corpo = r.ReadToEnd();
            if (corpo.StartsWith("data=") && (req.ContentType ?? "").StartsWith("application/x-www-form-urlencoded"))
                return WebUtility.UrlDecode(corpo.Substring(5));
            return corpo;
        }

        /// <summary>
        /// Data nulo não vai no JSON: o app lê OpResponse&lt;long&gt;, &lt;int&gt;, &lt;DateTime&gt;,
        /// e um "Data": null não vira número nem data.
        /// </summary>
        static void Resposta(HttpListenerContext ctx, OpResponse<object> resp)
        {
            var j = JObject.FromObject(resp);
            if (resp.Data == null)
                j.Remove("Data");
            Enviar(ctx, "application/json; charset=utf-8", Encoding.UTF8.GetBytes(j.ToString(Formatting.None)));
        }

        static void Json(HttpListenerContext ctx, object obj)
        {
            Enviar(ctx, "application/json; charset=utf-8", Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(obj)));
        }

        static void Enviar(HttpListenerContext ctx, string tipo, byte[] corpo)
        {
            ctx.Response.StatusCode = 200;
            ctx.Response.ContentType = tipo;
            ctx.Response.ContentLength64 = corpo.Length;
            ctx.Response.OutputStream.Write(corpo, 0, corpo.Length);
            ctx.Response.Close();
        }
    }
}
