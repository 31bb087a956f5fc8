/*
 * Records one Status change and the time it happened; Oferta keeps a list of these.
 */
using System;

namespace br.com.lanraro.fretefacil.model
{
    public class HistoricoStatus
    {
        public HistoricoStatus()
        {
        }

        public DateTime HoraNovoStatus { get; set; }

        public Status NovoStatus { get; set; }
    }
}
