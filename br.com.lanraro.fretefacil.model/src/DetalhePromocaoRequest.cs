namespace br.com.lanraro.fretefacil.model
{
    public class DetalhePromocaoRequest : OperationRequest
    {
        /// <summary>
        /// Representa a requisição de detalhamento de promoção
        /// </summary>
        /// <param name="token">Token.</param>
        public DetalhePromocaoRequest(string token) : base(token)
        {
        }

		/// <summary>
		/// Uses IdPromocao, while the request variant names its field IdOferta.
		/// </summary>
		public long IdPromocao { get; set; }

	}
}
