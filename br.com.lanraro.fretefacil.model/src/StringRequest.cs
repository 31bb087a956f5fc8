/*
 * Wraps a single string value as a request body without a token.
 */
namespace br.com.lanraro.fretefacil.model
{
    public class StringRequest
    {
        public StringRequest()
        {
        }

		public string Valor { get; set; }
    }
}
