using System;

namespace br.com.lanraro.commons
{
    public static class MapaUtils
    {
        /// <summary>
        /// Retorna a distância relativa de dois pontos na superfície, em quilômetros
        /// </summary>
        public static double CalcularDistancia(double latitudeA, double longitudeA, double latitudeB, double longitudeB)
        {
            // Mean Earth radius. Results are in km because of this value.
            int raioTerraKm = 6371;
            double dLat = DegreeToRadian(latitudeB - latitudeA);
            double dLon = DegreeToRadian(longitudeB - longitudeA);
            double a = Math.Sin(dLat / 2) * Math.Sin(dLat / 2) + Math.Cos(DegreeToRadian(latitudeA)) * Math.Cos(DegreeToRadian(latitudeB)) * Math.Sin(dLon / 2) * Math.Sin(dLon / 2);
            // c is the central angle in radians, so d = radius × angle.
            double c = 2 * Math.Atan2(Math.Sqrt(a), Math.Sqrt(1 - a));
            double d = raioTerraKm * c;
            return d;
        }

        public static double DegreeToRadian(double degree)
        {
            //Graus para radianos
            return degree * (Math.PI / 180);
        }

        /// <summary>
        /// For example, 69 miles / 3960 × 57.2958 ≈ 1.0 degree.
        /// </summary>
        public static double MilesToLatitudeDegrees(double miles)
        {
            //Retorna o número de graus de latitude correspondente a uma distancia em milhas
            double earthRadius = 3960.0; // in miles
            double radiansToDegreesRatio = (180 / Math.PI);
            return miles / earthRadius * radiansToDegreesRatio;
        }

        /// <summary>
        /// A degree of longitude shrinks with cos(latitude). At 60° it is half as long, so the
        /// result doubles. Near the poles cos approaches 0 and the result grows without bound.
        /// </summary>
        public static double MilesToLongitudeDegrees(double miles, double atLatitude)
        {
            // Retorna o número de graus de longitude correspondente a uma distancia em milhas
            double earthRadius = 3960.0; // in miles
            double degreesToRadiansRatio = Math.PI / 180;
            double radiansToDegreesRatio = 180 / Math.PI;

            var radiusAtLatitude = earthRadius * Math.Cos(atLatitude * degreesToRadiansRatio);
            return miles / radiusAtLatitude * radiansToDegreesRatio; //retorna o numero de graus
        }
    }
}
