/*
 * Carries a voucher code and its password, without a session token; two request types extend it.
 */
namespace br.com.lanraro.fretefacil.model
{
    public class ValidarVoucherOperationRequest
    {
        public ValidarVoucherOperationRequest()
        {

        }

        public string Voucher { get; set; }

        public string SenhaVoucher { get; set; }
    }
}
