/*
 * Groups pedidos under a date and computes DiasAtras from it once, at construction, so it does not
 * change after midnight passes.
 */
using System;
using System.Collections.Generic;

namespace br.com.lanraro.fretefacil.model
{
    public class SecaoPedido
    {
        public SecaoPedido(DateTime data)
        {
            Data = data;
            var hoje = DateTime.Now;
            var meiaNoite = new DateTime(hoje.Year, hoje.Month, hoje.Day, 0, 0, 0);
            // Data two days ago at 10:00 gives 1.58 days, truncated to 1; a future date gives zero
            // or a negative count.
            TimeSpan diasAtras = meiaNoite.Subtract(Data);            
            DiasAtras = (int)diasAtras.TotalDays;
            Pedidos = new List<Pedido>();
        }

        public DateTime Data { get; private set; }

        public int DiasAtras { get; private set; }

        public IList<Pedido> Pedidos { get; set; }
    }
}
