namespace br.com.lanraro.fretefacil.model
{
    /// <summary>
    /// Tipo da conta.
    /// </summary>
    public enum TipoConta
    {
		/// <summary>
		/// Values 1 and 2 may be stored or sent, so keep them stable.
		/// </summary>
		Embarcador = 1,
		Transportador = 2
    }
}
