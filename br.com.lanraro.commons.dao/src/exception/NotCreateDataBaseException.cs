/*
 * Exception whose Message returns one fixed text about being unable to create the database.
 */
using System;

namespace br.com.lanraro.commons.exception
{
	public class NotCreateDataBaseException : Exception
	{
		private static string DEFAULT_S_MESSAGE
		{
			get
			{
				return "Não foi possível criar o banco corretamente";
			}
		}

		public NotCreateDataBaseException ()
		{
		}

		public override string Message {
			get {
				return DEFAULT_S_MESSAGE;
			}
		}
	}
}
