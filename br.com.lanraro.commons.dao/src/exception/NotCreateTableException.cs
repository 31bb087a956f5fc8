/*
 * Exception for a table that could not be created; Message puts the stored table name into the {0}
 * slot.
 */
using System;

namespace br.com.lanraro.commons.exception
{
	public class NotCreateTableException : Exception
	{
		private static string DEFAULT_S_MESSAGE
		{
			get
			{
				return "Não foi possível criar a tabela {0}";
			}
		}

		private string _sNomeTabela;

		public NotCreateTableException (string sNomeTabela)
		{
			_sNomeTabela = sNomeTabela;
		}

		public override string Message {
			get {
				return string.Format (DEFAULT_S_MESSAGE, _sNomeTabela);
			}
		}
	}
}
