/*
 * Submits a numeric score and text for the offer named by IdOferta, with the session token.
 */
namespace br.com.lanraro.fretefacil.model
{
    public class ReviewOperationRequest : OperationRequest
    {
        public ReviewOperationRequest(string token) : base(token)
        {
        }

        public long IdOferta { get; set; }

        public double Nota { get; set; }

        public string Texto { get; set; }
    }
}
