/*
 * Holds the lowercase fields of a ViaCEP postal-code lookup, which Pedido copies into an Endereco.
 */
namespace br.com.lanraro.fretefacil.model
{
    public class ViaCep
    {
        public ViaCep()
        {
        }

        public string cep{ get; set; }

        public string logradouro{ get; set; }

        public string bairro{ get; set; }

        public string localidade{ get; set; }

        public string uf { get; set; }
    }
}
