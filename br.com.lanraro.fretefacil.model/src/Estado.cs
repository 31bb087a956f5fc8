/*
 * Describes a state by numeric id, full name and abbreviation; Rota uses it for both ends.
 */
namespace br.com.lanraro.fretefacil.model
{
    public class Estado
    {
        public Estado()
        {
        }

        public long IdEstado { get; set; }

        public string NomeEstado { get; set; }

        public string SiglaEstado { get; set; }
    }
}
