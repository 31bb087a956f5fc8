namespace br.com.lanraro.fretefacil.model
{
	/// <summary>
	/// Request que representa a requisição de criação de promoção
	/// </summary>
	public class CadastrarPromocaoRequest : OperationRequest
	{
		public CadastrarPromocaoRequest(string token) : base(token)
		{
		}

		/// <summary>
		/// The promotion to be created.
		/// </summary>
		public Promocao NovaPromocao { get; set; }
	}
}
