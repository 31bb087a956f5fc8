namespace br.com.lanraro.fretefacil.model
{
    /// <summary>
    /// Numeric values may be stored or sent, so keep them stable.
    /// </summary>
    public enum Status
    {
        Aberto = 1,
        CanceladaPreInicio = 2,
        CanceladaPosInicio = 3,
        Entregue = 4,
        Expirou = 5,
        EmTrajeto = 6,
        NegocioFechado = 7
    }
}
