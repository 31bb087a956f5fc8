/*
 * Holds a proof URL and the PosicaoMapa recorded for a delivery.
 */
namespace br.com.lanraro.fretefacil.model
{
    public class ComprovanteEntrega
    {
        public ComprovanteEntrega () {
		}

        public string URLComprovanteEntrega { get; set; }

        public PosicaoMapa PosicaoEntrega { get; set; }

    }
}
