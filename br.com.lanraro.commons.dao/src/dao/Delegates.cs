/*
 * Callback signatures for handing prepared commands and reader rows to callers.
 */
using Mono.Data.Sqlite;

namespace br.com.lanraro.commons.dao
{
	public delegate void CallExecute (SqliteCommand command);

	public delegate void DataBaseNotExists ();

	public delegate void DataRead (SqliteDataReader reader);
}
