namespace br.com.lanraro.fretefacil.model
{
    public class DetalhePedidoRequest : OperationRequest
    {
        /// <summary>
        /// Representa a requisição de detalhamento de pedido
        /// </summary>
        /// <param name="token">Token.</param>
        public DetalhePedidoRequest(string token) : base(token)
        {
        }

        /// <summary>
        /// Identifies the request by its offer id.
        /// </summary>
        public long IdOferta { get; set; }

    }
}
