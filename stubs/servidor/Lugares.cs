// Part of the stand-in for the app's backend: Google geocoding, distance matrix and ViaCEP, answered from lugares.json.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using Newtonsoft.Json;

namespace br.com.lanraro.fretefacil.servidor
{
    internal class Lugar
    {
        public string nome, cep, logradouro, bairro, localidade, uf;
        public double lat, lng;
    }

    /// <summary>
    /// Cidades e CEPs do arquivo. Um endereço cuja rua está entre os CEPs da cidade é achado na rua;
    /// um que só cita a cidade é achado no centro dela, como "APPROXIMATE", como faz o Google.
    /// </summary>
    internal class Lugares
    {
        class Arquivo { public List<Lugar> cidades, ceps; }

        readonly List<Lugar> _cidades, _ceps;

        public Lugares(string arquivo)
        {
            var dados = JsonConvert.DeserializeObject<Arquivo>(File.ReadAllText(arquivo));
            _cidades = dados.cidades;
            _ceps = dados.ceps;
        }

        public object ViaCep(string cep)
        {
            var digitos = new string((cep ?? "").Where(char.IsDigit).ToArray());
            var l = _ceps.FirstOrDefault(c => c.cep.Replace("-", "") == digitos);
            if (l == null)
                return new { erro = true };
            return new { cep = l.cep, logradouro = l.logradouro, complemento = "", bairro = l.bairro, localidade = l.localidade, uf = l.uf };
        }

        public object Geocodificar(string endereco)
        {
            var achado = Achar(endereco, out var precisao);
            if (achado == null)
                return new { results = new object[0], status = "ZERO_RESULTS" };
            var cidade = achado.localidade ?? achado.nome;
            var texto = (achado.logradouro != null ? achado.logradouro + ", " : "") + cidade + " - " + achado.uf + ", Brasil";
            var resultado = new
            {
                address_components = new[] { new { long_name = cidade, short_name = cidade, types = new[] { "locality", "political" } } },
                formatted_address = texto,
                geometry = new { location = new { lat = achado.lat, lng = achado.lng }, location_type = precisao },
                types = new[] { achado.logradouro != null ? "route" : "locality" }
            };
            return new { results = new[] { resultado }, status = "OK" };
        }

        public object Distancias(string origens, string destinos)
        {
            var os = (origens ?? "").Split('|');
            var ds = (destinos ?? "").Split('|');
            var linhas = os.Select(o => new
            {
                elements = ds.Select(d => Elemento(Achar(o, out _), Achar(d, out _))).ToList()
            }).ToList();
            // Google returns the addresses it resolved each origin and destination to; this stub
            // echoes the request strings split on the bar.
            return new { origin_addresses = os, destination_addresses = ds, rows = linhas, status = "OK" };
        }

        static object Elemento(Lugar a, Lugar b)
        {
            if (a == null || b == null)
                return new { status = "NOT_FOUND" };
            // The Google Distance Matrix API measures distance along the road network and also
            // gives a duration for each element; this stub gives the straight-line haversine
            // distance and no duration.
            var km = Km(a.lat, a.lng, b.lat, b.lng);
            var metros = (int)Math.Round(km * 1000);
            return new { distance = new { text = km.ToString("F0", CultureInfo.InvariantCulture) + " km", value = metros }, status = "OK" };
        }

        /// <summary>
        /// Distância pelo grande círculo (haversine), em km, raio da Terra 6371 km.
        /// </summary>
        public static double Km(double lat1, double lng1, double lat2, double lng2)
        {
            double rad(double g) => g * Math.PI / 180;
            var dLat = rad(lat2 - lat1);
            var dLng = rad(lng2 - lng1);
            var a = Math.Sin(dLat / 2) * Math.Sin(dLat / 2) + Math.Cos(rad(lat1)) * Math.Cos(rad(lat2)) * Math.Sin(dLng / 2) * Math.Sin(dLng / 2);
            return 6371 * 2 * Math.Atan2(Math.Sqrt(a), Math.Sqrt(1 - a));
        }

        Lugar Achar(string endereco, out string precisao)
        {
            precisao = null;
            var texto = " " + Normalizar(endereco) + " ";
            var cidade = _cidades
                .Where(c => texto.Contains(" " + Normalizar(c.nome) + " "))
                .OrderByDescending(c => texto.Contains(" " + c.uf.ToLowerInvariant() + " ") ? 1 : 0)
                .ThenByDescending(c => c.nome.Length)
                .FirstOrDefault();
            if (cidade == null)
                return null;
            var rua = _ceps.FirstOrDefault(c => c.uf == cidade.uf && Normalizar(c.localidade) == Normalizar(cidade.nome)
                                                && texto.Contains(" " + Normalizar(c.logradouro) + " "));
            precisao = rua != null ? "RANGE_INTERPOLATED" : "APPROXIMATE";
            return rua ?? cidade;
        }

        /// <summary>
        /// Minúsculas, sem acentos, só letras e dígitos separados por um espaço.
        /// </summary>
        public static string Normalizar(string s)
        {
            var sb = new StringBuilder();
            foreach (var ch in (s ?? "").Normalize(NormalizationForm.FormD))
            {
                if (CharUnicodeInfo.GetUnicodeCategory(ch) == UnicodeCategory.NonSpacingMark)
                    continue;
                sb.Append(char.IsLetterOrDigit(ch) ? char.ToLowerInvariant(ch) : ' ');
            }
            return string.Join(" ", sb.ToString().Split(' ', StringSplitOptions.RemoveEmptyEntries));
        }
    }
}
