/*
 * Numbers three TipoResponsavel values from 1; Transportador implicitly gets 2.
 */
namespace br.com.lanraro.fretefacil.model
{
	public enum TipoResponsavel
	{
		Embarcador = 1,
		Transportador,
        Negociar = 3
    }
}
