/*
 * Plain coordinate pair that holds latitude and longitude as doubles, with no range checks.
 */
namespace br.com.lanraro.commons.model
{
    public class MLGeolocalizacao
    {
        public MLGeolocalizacao ()
        {

        }

        public double Latitude {
            get;
            set;
        }

        public double Longitude {
            get;
            set;
        }
    }
}
