/*
 * Trajeto status codes with explicit, non-consecutive numeric values.
 */
namespace br.com.lanraro.fretefacil.model
{
    public enum StatusTrajeto
    {
        EmTrajeto = 6,
        Entregue = 4,
        Cancelado = 33,
        EmAndamento = 34
    }
}
