/*
 * Names an interest by IdInteresse to get its ResumoOfertaComInteresse, alongside the session
 * token.
 */
namespace br.com.lanraro.fretefacil.model
{
    public class ObterResumoOfertaComInteresseRequest : OperationRequest
    {
        public ObterResumoOfertaComInteresseRequest(string token) : base(token)
        {

        }

        public long IdInteresse { get; set; }
    }
}
