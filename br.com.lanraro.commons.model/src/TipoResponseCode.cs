namespace br.com.lanraro.commons.model
{
    /// <summary>
    /// Only value the services define here; the number must match theirs.
    /// </summary>
    public enum TipoResponseCode
    {
        TokenInvalido = 33,
        ContaExpirada = 34,
        DESLOGADO = 35,
        SessaoExpirada = 36
    }
}
