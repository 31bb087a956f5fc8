/*
 * Carries a single voucher code together with the session token.
 */
namespace br.com.lanraro.fretefacil.model
{
    public class VoucherRequest : OperationRequest
    {
        public VoucherRequest(string token) : base(token)
        {
        }

        public string Voucher { get; set; }
    }
}
