/*
 * Wraps a single CNPJ string as a request body with no token.
 */
namespace br.com.lanraro.fretefacil.model
{
    public class CNPJRequest
    {
        public CNPJRequest()
        {
        }

        public string CNPJ {get; set;}
    }
}
