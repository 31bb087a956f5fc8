/*
 * Pairs an Oferta with a Transportador in one object, both references starting null.
 */
namespace br.com.lanraro.fretefacil.model
{
    public class OfertaETransportador
    {
        public OfertaETransportador()
        {

        }

        public Oferta Oferta { get; set; }

        public Transportador Transportador { get; set; }
    }
}
