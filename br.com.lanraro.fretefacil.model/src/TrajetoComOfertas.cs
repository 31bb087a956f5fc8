/*
 * A Trajeto plus the Oferta list tied to it; Ofertas starts null.
 */
using System.Collections.Generic;

namespace br.com.lanraro.fretefacil.model
{
    public class TrajetoComOfertas : Trajeto
    {
        public TrajetoComOfertas()
        {

        }

        public IList<Oferta> Ofertas { get; set; }
    }
}
