// Stand-in for the Android host: java.net.URL and URLConnection. The connection asks for the
// headers only (HEAD) through System.Net, so WebRequest.RegisterPrefix redirections apply.
using System;
using System.Net;

namespace Java.Net
{
    public class URL : Java.Lang.Object
    {
        /// <summary>A malformed address throws (UriFormatException), as java.net.URL does.</summary>
        public URL(string spec) { Uri = new Uri(spec); }
        internal Uri Uri { get; }
        public URLConnection OpenConnection() => new URLConnection(this);
        public override string ToString() => Uri.ToString();
    }

    public class URLConnection : Java.Lang.Object
    {
        readonly URL _url;
        WebHeaderCollection _cabecalhos;

        internal URLConnection(URL url) { _url = url; }

        public void Connect()
        {
            if (_cabecalhos != null) return;
            var pedido = WebRequest.Create(_url.Uri);
            pedido.Method = "HEAD";
            using (var resposta = pedido.GetResponse())
                _cabecalhos = resposta.Headers;
        }

        public string GetHeaderField(string name)
        {
            Connect();
            return _cabecalhos[name];
        }
    }
}
