/*
 * Holds endpoint addresses in static fields: Lanraro is public, the rest are internal to this
 * assembly, and all can be reassigned at run time since none is constant or readonly.
 */
namespace br.com.lanraro.commons
{
    public static class MLUrl
    {
		public static string Lanraro = "http://www.company.example";
        internal static string Erro = "http://203.0.113.10:8080/HomePage-1.0/ErroServlet";
        internal static string EnderecoAutocomplete = "https://maps.googleapis.com/maps/api/place/autocomplete/json";
        internal static string DistanciaEnderecos = "https://maps.googleapis.com/maps/api/distancematrix/json";
        internal static string Geolocalizacao = "https://maps.google.com/maps/api/geocode/json";
    }
}
