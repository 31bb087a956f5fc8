/*
 * An origin and destination Estado pair; both start null.
 */
namespace br.com.lanraro.fretefacil.model
{
    public class Rota
    {
        public Rota()
        {
        }

        public Estado Origem { get; set; }

        public Estado Destino { get; set; }
    }
}
