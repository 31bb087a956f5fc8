/*
 * Groups promotions under a date; DiasAtras is fixed when built and does not change after midnight
 * passes.
 */
using System;
using System.Collections.Generic;

namespace br.com.lanraro.fretefacil.model
{
    public class SecaoPromocao
    {
        public SecaoPromocao(DateTime data)
        {
            Data = data;
            var hoje = DateTime.Now;
            var meiaNoite = new DateTime(hoje.Year, hoje.Month, hoje.Day, 0, 0, 0);
            // Data earlier today gives 0 and yesterday at 00:00 gives 1; negatives mean a date
            // from tomorrow on.
            TimeSpan diasAtras = meiaNoite.Subtract(Data);            
            DiasAtras = (int)diasAtras.TotalDays;
            Promocoes = new List<Promocao>();
        }

        public DateTime Data { get; private set; }

        public int DiasAtras { get; private set; }

        public IList<Promocao> Promocoes { get; set; }
    }
}
