/*
 * An Oferta with a flag telling whether it is a Pedido.
 */
namespace br.com.lanraro.fretefacil.model
{
    public class OfertaTrajeto : Oferta
    {
        public OfertaTrajeto()
        {
        }

        public bool EhPedido { get; set; }
    }
}
