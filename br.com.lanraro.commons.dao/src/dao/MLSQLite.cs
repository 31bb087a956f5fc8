/*
 * Thin SQLite access layer over Mono.Data.Sqlite. Each instance owns one database file path and
 * runs parameterized SQL either on a fresh connection per call or on a connection the caller
 * supplies, such as one opened by CriarTransacao. Positional arguments are bound as @0, @1 and so
 * on, in array order. Insert appends a last_insert_rowid() query and returns the new row id,
 * Update returns the affected row count, and Select invokes a callback once per row. Calls without
 * a connection are serialized through one static lock, and every command runs under a second
 * static lock.
 */
using System;
using System.IO;
using Mono.Data.Sqlite;

namespace br.com.lanraro.commons.dao
{
	public class MLSQLite
	{
		/// <summary>
		/// Static, so one lock covers every MLSQLite instance and file. It is held for the whole
		/// open-run-dispose cycle of per-call connections.
		/// </summary>
		static private object _lockerConnection = new object ();
		/// <summary>
		/// Held around command creation and execution, including calls on caller-supplied
		/// connections, which do not take the connection lock.
		/// </summary>
		static private object _lockerCommand = new object ();

		private string _sPath;
		private string _sConnection;

		public MLSQLite (string sPath)
		{
			_sPath = sPath;
			_sConnection = "Data Source=" + _sPath + ";Version=3;";
			// A missing file is created empty; tables come only from the caller's own CREATE
			// statements.
			if (!File.Exists (_sPath)) {
				SqliteConnection.CreateFile (_sPath);
			}
		}

		/// <summary>
		/// Fecha conexão e deleta database.
		/// Antes de começar, tome cuidado
		/// </summary>
		public void ApagarBase ()
		{
			// Only the file is removed; a blank path does nothing.
			if (!String.IsNullOrWhiteSpace (_sPath)) {
				File.Delete (_sPath);
			}
		}

		/// <summary>
		/// Fecha conexão e recria database.
		/// Antes de começar, tome cuidado
		/// </summary>
		public void RecriarBase ()
		{
			// After deletion the file is recreated empty, so every table has to be created again
			// by the caller.
			ApagarBase ();
			if (!File.Exists (_sPath)) {
				SqliteConnection.CreateFile (_sPath);
			}
		}
		
		/// <summary>
		/// Cria a transacao. <see cref="FinalizarTransacao"/> deve ser chamada para finalizar a transacao
		/// </summary>
		public SqliteTransaction CriarTransacao (ref SqliteConnection connection)
		{
			// The new connection is written back through ref and stays open until
			// FinalizarTransacao closes it. Pass it to the connection overloads so their
			// statements join the transaction.
			connection = new SqliteConnection (_sConnection);
			connection.Open ();
			return connection.BeginTransaction ();
		}

		/// <summary>
		/// Finalizar transacao.
		/// </summary>
		/// <returns>true caso a transacao tenha sido finalizada corretamente</returns>
		public bool FinalizarTransacao (SqliteConnection connection, SqliteTransaction transacao)
		{
			bool isFinished = false;
			// A commit failure triggers a rollback attempt, and both errors go to
			// SQLiteHelper.Logger, which needs SQLiteHelper.Initialize to have run. The connection
			// is closed in every outcome.
			try {
				transacao.Commit ();
				isFinished = true;
			} catch (Exception exception) {
				SQLiteHelper.Logger.Log (exception);

				try {
					transacao.Rollback ();
				} catch (Exception rollbackException) {
					SQLiteHelper.Logger.Log (rollbackException);
				}
			} finally {
				connection.Close ();
			}

			return isFinished;
		}

		#region Insert

		/// <summary>
		/// Insert the specified con, strStatement and objStatement.
		/// </summary>
		/// <param name="con">Con.</param>
		/// <param name="strStatement">String statement.</param>
		/// <param name="objStatement">Object statement.</param>
		public long Insert (SqliteConnection con, string strStatement, params object[] objStatement)
		{
			long lID = 0L;
			// A null connection means no transaction, so the statement runs on its own short-lived
			// connection.
			if (con == null) {
				lID = Insert (strStatement, objStatement);
			} else {
				lID = ConnectionInsert (con, strStatement, objStatement);
			}

			return lID;
		}

		/// <summary>
		/// Insert the specified strStatement and objStatement.
		/// </summary>
		/// <param name="strStatement">String statement.</param>
		/// <param name="objStatement">Object statement.</param>
		public long Insert (string strStatement, params object[] objStatement)
		{
			long lID = 0L;
			// Blank statements are not run and return 0, which also keeps AddScopeIdentity from
			// indexing an empty string.
			if (!string.IsNullOrWhiteSpace (strStatement)) {
				strStatement = AddScopeIdentity (strStatement);
				this.Execute (strStatement, delegate(SqliteCommand command) {
					// Arguments are bound by position: the SQL must use @0 for the first element,
					// @1 for the second, and so on.
					for (int iCount = 0; iCount < objStatement.Length; iCount++) {
						command.Parameters.AddWithValue ("@" + iCount, objStatement [iCount]);
					}                                 
					using (SqliteDataReader reader = command.ExecuteReader ()) {
						// The row read here comes from the appended SELECT last_insert_rowid(); if
						// nothing is read, lID stays 0.
						if (reader.Read ()) {
							lID = reader.GetInt64 (0);
						}
					}
				});
			}

			return lID;
		}

		#endregion

		#region Update

		/// <summary>
		/// Update the specified con, strStatement and objStatement.
		/// </summary>
		/// <param name="con">Con.</param>
		/// <param name="strStatement">String statement.</param>
		/// <param name="objStatement">Object statement.</param>
		public int Update (SqliteConnection con, string strStatement, params object[] objStatement)
		{
			var retorno = 0;
			if (con == null) {
				retorno = Update (strStatement, objStatement);	
			} else {
				retorno = ConnectionUpdate (con, strStatement, objStatement);
			}

			return retorno;
		}

		/// <summary>
		/// Update the specified strStatement and objStatement.
		/// </summary>
		/// <param name="strStatement">String statement.</param>
		/// <param name="objStatement">Object statement.</param>
		public int Update (string strStatement, params object[] objStatement)
		{
			int iAffectedRow = 0;
			if (!string.IsNullOrWhiteSpace (strStatement)) {
				Execute (strStatement, delegate(SqliteCommand command) {
					for (int iCount = 0; iCount < objStatement.Length; iCount++) {
						command.Parameters.AddWithValue ("@" + iCount, objStatement [iCount]);
					}                                 
					// A blank statement skips this call and returns 0 without touching the
					// database.
					iAffectedRow = command.ExecuteNonQuery ();
				});
			}

			return iAffectedRow;
		}

		#endregion

		#region Select

		/// <summary>
		/// Select the specified sQuery, evtOnReader and objStatement.
		/// </summary>
		public void Select (SqliteConnection connection, string sQuery, DataRead evtOnReader, params object[] objStatement)
		{
			if (connection == null) {
				Select (sQuery, evtOnReader, objStatement);
			} else {
				ConnectionSelect (connection, sQuery, evtOnReader, objStatement);
			}
		}

		/// <summary>
		/// Select the specified sQuery, evtOnReader and objStatement.
		/// </summary>
		/// <param name="sQuery">S query.</param>
		/// <param name="evtOnReader">Evt on reader.</param>
		/// <param name="objStatement">Object statement.</param>
		public void Select (string sQuery, DataRead evtOnReader, params object[] objStatement)
		{
			// Unlike Insert and Update, the query is not checked for blank text before it runs.
			Execute (sQuery, delegate(SqliteCommand command) {
				for (int iCount = 0; iCount < objStatement.Length; iCount++) {
					command.Parameters.AddWithValue ("@" + iCount, objStatement [iCount]);
				}                                 
				using (SqliteDataReader reader = command.ExecuteReader ()) {
					while (reader.Read ()) {
						// The callback sees the reader on each row in turn. It must not keep the
						// reader, which is disposed when the loop ends.
						evtOnReader (reader);
					}
				}
			});
		}

		public bool Exist (string sQuery, params object[] objStatement)
		{
			var exist = false;
			// The callback runs once per row, so exist ends true exactly when the query returns at
			// least one row.
			Select (sQuery, (reader) => {
				exist = true;
			}, objStatement);
			return exist;
		}

		#endregion

		#region Private Methods

		private void Execute (string sQuery, CallExecute evtExecute)
		{
			lock (_lockerConnection) {
				// The connection is disposed after evtExecute returns, so commands or readers
				// created in the callback must not outlive it.
				using (SqliteConnection connection = new SqliteConnection (_sConnection)) {
					connection.Open ();
					Execute (connection, sQuery, evtExecute);
				}
			}
		}

		private void Execute (SqliteConnection connection, string sQuery, CallExecute evtExecute)
		{
			// Connection-bound calls skip _lockerConnection and take only this lock.
			lock (_lockerCommand) {
				using (SqliteCommand command = connection.CreateCommand ()) {
					command.CommandText = sQuery;
					command.CommandType = System.Data.CommandType.Text;					 
					evtExecute (command);
				}
			}
		}

		private long ConnectionInsert (SqliteConnection con, string strStatement, params object[] objStatement)
		{
			long lID = 0L;
			if (!string.IsNullOrWhiteSpace (strStatement)) {
				strStatement = AddScopeIdentity (strStatement);
				this.Execute (con, strStatement, delegate(SqliteCommand command) {
					for (int iCount = 0; iCount < objStatement.Length; iCount++) {
						command.Parameters.AddWithValue ("@" + iCount, objStatement [iCount]);
					}                                 
					using (SqliteDataReader reader = command.ExecuteReader ()) {
						if (reader.Read ()) {
							lID = reader.GetInt64 (0);
						}
					}
				});
			}
			return lID;
		}

		private int ConnectionUpdate (SqliteConnection con, string strStatement, params object[] objStatement)
		{
			int iAffectedRow = 0;
			if (!string.IsNullOrWhiteSpace (strStatement)) {
				this.Execute (con, strStatement, delegate(SqliteCommand command) {
					for (int iCount = 0; iCount < objStatement.Length; iCount++) {
						command.Parameters.AddWithValue ("@" + iCount, objStatement [iCount]);
					}                                 
					iAffectedRow = command.ExecuteNonQuery ();
				});
			}
			return iAffectedRow;
		}

		private void ConnectionSelect (SqliteConnection connection, string sQuery, DataRead evtOnReader, params object[] objStatement)
		{
			this.Execute (connection, sQuery, delegate(SqliteCommand command) {
				for (int iCount = 0; iCount < objStatement.Length; iCount++) {
					command.Parameters.AddWithValue ("@" + iCount, objStatement [iCount]);
				}
				using (SqliteDataReader reader = command.ExecuteReader ()) {
					while (reader.Read ()) {
						evtOnReader (reader);
					}
				}
			});
		}

		private string AddScopeIdentity (string sQuery)
		{
			sQuery = sQuery.Trim ();
			// Needs a non-blank sQuery, which both insert paths check first; an empty trimmed
			// string would fail this index.
			if (sQuery [sQuery.Length - 1] != ';') {
				sQuery += "; ";
			}
			return sQuery + " SELECT last_insert_rowid();";
		}

		#endregion
	}
}
