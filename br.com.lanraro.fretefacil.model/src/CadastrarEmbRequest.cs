/*
 * Pairs a Usuario with a photo held as an int array, carrying no token.
 */
namespace br.com.lanraro.fretefacil.model
{
    public class CadastrarEmbRequest 
    {
        public CadastrarEmbRequest ()
        {
        }

        public Usuario Usuario { get; set; }
		
		public int[] Foto { get; set; }
    }
}
