// Part of the stand-in for the app's backend: points the app's outside addresses at this server.
using System;
using System.Net;

namespace br.com.lanraro.fretefacil.servidor
{
    /// <summary>
    /// O app guarda os seus endereços (URL.cs, MLUrl.cs); aqui cada host de fora é registrado em
    /// WebRequest.RegisterPrefix e reescrito sobre a base do servidor, mantendo caminho e consulta:
    /// https://www.cargo-server.example/Login vai a {base}Login,
    /// https://maps.googleapis.com/maps/api/geocode/json?x vai a {base}google/maps/api/geocode/json?x.
    /// </summary>
    public static class Redirecionador
    {
        public const string Padrao = "http://127.0.0.1:8085/";

        static readonly string[,] Hosts =
        {
            { "https://www.cargo-server.example/", "" },
            { "https://maps.googleapis.com/", "google/" },
            { "https://maps.google.com/", "google/" },
            { "https://viacep.com.br/", "viacep/" },
            { "http://203.0.113.10:8080/", "erro/" },
        };

        static string _base;
        static bool _registrado;

        /// <summary>
        /// Pode ser chamado de novo: os prefixos ficam registrados e passam a ir à nova base.
        /// </summary>
        public static void Apontar(string baseUrl)
        {
            lock (Hosts)
            {
                _base = baseUrl.EndsWith("/") ? baseUrl : baseUrl + "/";
                if (_registrado)
                    return;
                for (int i = 0; i < Hosts.GetLength(0); i++)
                    WebRequest.RegisterPrefix(Hosts[i, 0], new Criador(Hosts[i, 1]));
                _registrado = true;
            }
        }

        /// <summary>
        /// A base da variável SERVIDOR_URL, ou http://127.0.0.1:8085/.
        /// </summary>
        public static void ApontarDoAmbiente()
        {
            var url = Environment.GetEnvironmentVariable("SERVIDOR_URL");
            Apontar(string.IsNullOrWhiteSpace(url) ? Padrao : url);
        }

        class Criador : IWebRequestCreate
        {
            readonly string _pasta;

            public Criador(string pasta)
            {
                _pasta = pasta;
            }

            public WebRequest Create(Uri uri)
            {
                var novo = new Uri(_base + _pasta + uri.PathAndQuery.TrimStart('/'));
                var req = WebRequest.CreateHttp(novo);
                req.Proxy = null;
                return req;
            }
        }
    }
}
