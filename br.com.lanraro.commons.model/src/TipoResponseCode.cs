namespace br.com.lanraro.commons.model
{
    /// <summary>
    /// Codes the services define; the numbers must match theirs.
    /// </summary>
    public enum TipoResponseCode
    {
        TokenInvalido = 33,
        ContaExpirada = 34,
        DESLOGADO = 35,
        SessaoExpirada = 36
    }
}
