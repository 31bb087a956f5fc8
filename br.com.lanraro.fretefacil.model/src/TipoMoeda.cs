/*
 * Defines currency values starting at 1, so the default 0 matches no member.
 */
namespace br.com.lanraro.fretefacil.model
{
	public enum TipoMoeda
	{
		Real = 1,
		/// <summary>
		/// Implicitly 2.
		/// </summary>
		Dolar,
        NENHUMA = 3
    }
}
