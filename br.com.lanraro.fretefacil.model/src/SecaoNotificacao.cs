/*
 * Groups notifications under a date and computes once how many days before today that date is.
 */
using System;
using System.Collections.Generic;

namespace br.com.lanraro.fretefacil.model
{
	public class SecaoNotificacao
	{
		public SecaoNotificacao(DateTime data)
		{
			Data = data;
			var hoje = DateTime.Now;
			var meiaNoite = new DateTime(hoje.Year, hoje.Month, hoje.Day, 0, 0, 0);
			// Today's midnight minus Data: yesterday at 00:00 gives 1, today at 15:00 gives 0
			// after truncation.
			TimeSpan diasAtras = meiaNoite.Subtract(Data);
			DiasAtras = (int)diasAtras.TotalDays;
			Notificacaoes = new List<Notificacao>();
		}

		public DateTime Data { get; private set; }

		public int DiasAtras { get; private set; }

		public IList<Notificacao> Notificacaoes { get; set; }
	}
}
