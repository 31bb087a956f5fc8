/*
 * A timestamped latitude and longitude point.
 */
using System;

namespace br.com.lanraro.fretefacil.model
{
    public class PosicaoMapa
    {
        public PosicaoMapa()
        {
        }

        /// <summary>
        /// Stamps the local current time; the empty constructor leaves HoraDoRegistro at
        /// DateTime.MinValue.
        /// </summary>
        public PosicaoMapa(double lat, double lng)
        {
            HoraDoRegistro = DateTime.Now;
            Latitude = lat;
            Longitude = lng;
        }

        public DateTime HoraDoRegistro { get; set; }

        public double Latitude { get; set; }

        public double Longitude { get; set; }
    }
}
