/*
 * Carries a search string for vouchers together with the session token.
 */
namespace br.com.lanraro.fretefacil.model
{
    public class VoucherNomeRequest : OperationRequest
    {
        public VoucherNomeRequest (string token) : base(token)
        {
        }

        public string StringBusca { get; set; }
    }
}
