namespace br.com.lanraro.fretefacil.model
{
    /// <summary>
    /// Class request para cancelar o interesse no pedido
    /// </summary>
    public class CancelarInteresseOperationRequest : OperationRequest
    {
        public CancelarInteresseOperationRequest(string token) : base(token)
        {
        }

        public long IdOferta { get; set; }

        public string Motivo { get; set; }
    }
}
