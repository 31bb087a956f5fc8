/*
 * Pairs a Transportador with a photo held as an int array, carrying no token.
 */
namespace br.com.lanraro.fretefacil.model
{
    public class CadastrarTransRequest 
    {
        public CadastrarTransRequest ()
        {
        }

		public Transportador Usuario { get; set; }

		public int[] Foto { get; set; }
    }
}
