namespace br.com.lanraro.commons
{
    /// <summary>
    /// Constantes comuns da biblioteca.
    /// </summary>
    public static class MLLib
    {
        public const string DEFAULT_S_METHOD_POST = "POST";
        public const string DEFAULT_S_METHOD_GET = "GET";
    }
}
