/*
 * Defines payment kinds numbered 1 to 4, with no member for the default 0.
 */
namespace br.com.lanraro.fretefacil.model
{
	public enum TipoPagamento
	{
		Apple = 1,
		/// <summary>
		/// Google and PayPal implicitly get 2 and 3.
		/// </summary>
		Google,
		PayPal,
        Android = 4
    }
}
