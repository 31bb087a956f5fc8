/*
 * Extends Interesse with a price and currency, details, payment form, a deadline in hours and a
 * ranking.
 */
namespace br.com.lanraro.fretefacil.model
{
	public class InteresseEmPedido : Interesse
    {
        public InteresseEmPedido() : base()
        {
        }

        public double Preco { get; set; }

        public TipoMoeda MoedaPreco { get; set; }

        public string Detalhe { get; set; }

        public int PrazoHoras { get; set; }

        public string MotivoCancelamento { get; set; }
        
        public string FormaDePagamento { get; set; }

        /// <summary>
        /// Truncates: 30 hours gives 1.
        /// </summary>
        public int PrazoDias => PrazoHoras / 24;

        public int Ranking { get; set; }

        /// <summary>
        /// Rounds any leftover hours up instead, so 30 hours gives "2 dias", 48 gives "2 dias" and
        /// 0 gives "0 dias".
        /// </summary>
        public string FormatarDias()
        {
            int dias = PrazoHoras / 24;
            int horas = PrazoHoras % 24;
            if (horas > 0)
            {
                dias ++;
            }
            return dias + " dias";
        }
    }
}
