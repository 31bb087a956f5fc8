/*
 * Builds the days of a month calendar laid out in Sunday-to-Saturday weeks. ObterDiasDoCalendario
 * joins three pieces: the previous month's days back to the Sunday, every day of the base month,
 * and the next month's days up to the Saturday. Each piece starts either from the first day of the
 * month at midnight or from the month's last instant.
 */
using System;
using System.Collections.Generic;

namespace br.com.lanraro.commons
{
	public class CalendarUtils
	{
		public CalendarUtils ()
		{
		}

		public static DateTime ObterPrimeiroDiaDoMes(DateTime diaBase)
		{
			var data = diaBase.AddDays(-diaBase.Day + 1);
			
			data = ZerarHorasMinutosESegundos(data);
			
			return data;
		}

		public static DateTime ObterUltimoDiaDoMes(DateTime diaBase)
		{
			var data = ObterPrimeiroDiaDoMes (diaBase);

			data = data.AddMonths (1);
			data = ZerarHorasMinutosESegundos(data);
			// Steps back one millisecond from the next month's first midnight, so the result is
			// the last day at 23:59:59.999.
			data = data.AddMilliseconds (-1);

			return data;
		}

		public static DateTime ZerarHorasMinutosESegundos (DateTime data)
		{
			return new DateTime (data.Year, data.Month, data.Day);
		}

		public static List<DateTime> ObterDiasFimDoMesPassado(DateTime diaBase)
		{		
			var lstDia = new List<DateTime>();

			var dataPrimeiroDiaDoMes = ObterPrimeiroDiaDoMes(diaBase);

			// DayOfWeek counts Sunday as 0. A month starting on Wednesday (3) adds the three
			// preceding days, oldest first, and a Sunday start adds none.
			for (var i = (int) dataPrimeiroDiaDoMes.DayOfWeek; i > 0 ; i--)
			{
				var dataAux = dataPrimeiroDiaDoMes.AddDays(-i);

				lstDia.Add (dataAux);
			}

			return lstDia;
		}

		public static IList<DateTime> ObterDiasDesteMes(DateTime diaBase)
		{		
			var lstDia = new List<DateTime>();

			var dataPrimeiroDiaDoMes = ObterPrimeiroDiaDoMes (diaBase);

			lstDia.Add (dataPrimeiroDiaDoMes);

			do
			{
				dataPrimeiroDiaDoMes = dataPrimeiroDiaDoMes.AddDays(1);

				if(dataPrimeiroDiaDoMes.Month != diaBase.Month)
					break;

				lstDia.Add (dataPrimeiroDiaDoMes);

			}while(true);

			return lstDia;
		}

		public static IList<DateTime> ObterDiasDoInicioDoMesQueVem(DateTime diaBase)
		{		
			var lstDia = new List<DateTime>();
			
			var dataUltimiDiaDoMes = ObterUltimoDiaDoMes (diaBase);
			
			var dataUltimoDiaMesAux = dataUltimiDiaDoMes;
			
			// The tested value never changes, so the loop ends through the break at the next
			// Sunday. When the month ends on a Saturday, nothing is added. The added days keep the
			// 23:59:59.999 time of the last day.
			while(dataUltimiDiaDoMes.DayOfWeek != DayOfWeek.Saturday)
			{
				dataUltimoDiaMesAux = dataUltimoDiaMesAux.AddDays(1);

				if(dataUltimoDiaMesAux.DayOfWeek <= DayOfWeek.Saturday && dataUltimoDiaMesAux.DayOfWeek != DayOfWeek.Sunday)
				{
					lstDia.Add (dataUltimoDiaMesAux);
				}else
				{
					break;
				}
			}

			return lstDia;
		}

		public static IList<DateTime> ObterDiasDoCalendario(DateTime diaBase)
		{		
			var lstDia = ObterDiasFimDoMesPassado (diaBase);

			lstDia.AddRange (ObterDiasDesteMes (diaBase));

			lstDia.AddRange (ObterDiasDoInicioDoMesQueVem (diaBase));

			return lstDia;
		}
	}
}
