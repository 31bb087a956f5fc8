/*
 * Adds a photo as an int array to the voucher and voucher-password pair.
 */
namespace br.com.lanraro.fretefacil.model
{
    public class EnviarReciboRequest: ValidarVoucherOperationRequest
    {
        public EnviarReciboRequest() : base()
        {
        }
            
        public int[] Foto { get; set; }
    }
}
