/*
 * Describes a company by id, logo URL, CNPJ, legal and trade names, and phone.
 */
namespace br.com.lanraro.fretefacil.model
{
    public class Empresa
    {
        public Empresa ()
        {
        }
        public long IdEmpresa { get; set; }

        public string URLLogoTipo { get; set; }

        public string CNPJ { get; set; }

        public string RazaoSocial { get; set; }

        public string NomeFantasia { get; set; }

        public string DDD { get; set; }

        public string Telefone { get; set; }

        /// <summary>
        /// Shows RazaoSocial, so anything that calls ToString displays the legal name; a null
        /// RazaoSocial returns null.
        /// </summary>
        public override string ToString ()
        {
            return RazaoSocial;
        }
    }
}
