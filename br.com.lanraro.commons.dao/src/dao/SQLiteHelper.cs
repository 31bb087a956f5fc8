using System;
using System.Data;
using System.IO;
using Mono.Data.Sqlite;

namespace br.com.lanraro.commons.dao
{
	/// <summary>
	/// Every member uses the database set by Initialize; calling any before Initialize throws a
	/// NullReferenceException.
	/// </summary>
	public static class SQLiteHelper
	{
		private static MLSQLite _defaultDatabase;

		/// <summary>
		/// Tentar evitar a sua utilização
		/// </summary>
		public static MLDAO Logger {
			get;
			private set;
		}

		public static void Initialize (string sPath)
		{
			string sDir = Path.GetDirectoryName (sPath);
			if (!Directory.Exists (sDir)) {
				Directory.CreateDirectory (sDir);
			}
			// The log database always sits beside the main file as "mle.db3", so two main
			// databases in one folder share one log.
			sDir = Path.Combine (sDir, "mle.db3");
			_defaultDatabase = new MLSQLite (sPath);
			// Logger is replaced on each call, so a second Initialize switches logging to the new
			// folder.
			Logger = new MLDAO (sDir);
		}

		/// <summary>
		/// Fecha conexão e deleta database.
		/// Antes de começar, tome cuidado
		/// </summary>
		public static void ApagarBase ()
		{
			_defaultDatabase.ApagarBase ();
		}

		/// <summary>
		/// Fecha conexão e recria database.
		/// Antes de começar, tome cuidado
		/// </summary>
		public static void RecriarBase ()
		{
			_defaultDatabase.RecriarBase ();
		}

		/// <summary>
		/// Cria a transacao. <see cref="FinalizarTransacao"/> deve ser chamada para finalizar a transacao
		/// </summary>
		public static SqliteTransaction CriarTransacao (ref SqliteConnection connection)
		{
			// The connection is created and opened here and handed back through ref; the caller
			// must pass both to FinalizarTransacao, which closes it.
			return _defaultDatabase.CriarTransacao (ref connection);
		}

		/// <summary>
		/// Finalizar transacao.
		/// </summary>
		/// <returns>true caso a transacao tenha sido finalizada corretamente</returns>
		public static bool FinalizarTransacao (SqliteConnection connection, SqliteTransaction transacao)
		{
			return _defaultDatabase.FinalizarTransacao (connection, transacao);
		}

		/// <summary>
		/// ExecuteNonQuery. Usado para no-select-queries como delete/insert.
		/// </summary>
		public static bool ExecuteNonQuery (string sQuery)
		{
			// True only when at least one row changed; DDL statements report zero rows and so
			// return false.
			return _defaultDatabase.Update (sQuery) > 0;
		}

		/// <summary>
		/// ExecuteNonQuery. Usado para no-select-queries como delete/insert.
		/// </summary>
		public static bool ExecuteNonQuery (SqliteConnection connection, string sQuery)
		{
			// A null connection falls back to opening a fresh one.
			return _defaultDatabase.Update (connection, sQuery) > 0;
		}

		/// <summary>
		/// Insert the specified con, strStatement and objStatement.
		/// </summary>
		/// <param name="con">Con.</param>
		/// <param name="strStatement">String statement.</param>
		/// <param name="objStatement">Object statement.</param>
		public static long Insert (SqliteConnection con, string strStatement, params object[] objStatement)
		{
			// Returns the new row id, or 0 when the statement is blank; a null connection runs
			// outside any transaction.
			return _defaultDatabase.Insert (con, strStatement, objStatement);
		}

		/// <summary>
		/// Insert the specified strStatement and objStatement.
		/// </summary>
		/// <param name="strStatement">String statement.</param>
		/// <param name="objStatement">Object statement.</param>
		public static long Insert (string strStatement, params object[] objStatement)
		{
			return _defaultDatabase.Insert (strStatement, objStatement);
		}

		/// <summary>
		/// Update the specified con, strStatement and objStatement.
		/// </summary>
		/// <param name="con">Con.</param>
		/// <param name="strStatement">String statement.</param>
		/// <param name="objStatement">Object statement.</param>
		public static int Update (SqliteConnection con, string strStatement, params object[] objStatement)
		{
			return _defaultDatabase.Update (con, strStatement, objStatement);
		}

		/// <summary>
		/// Update the specified strStatement and objStatement.
		/// </summary>
		/// <param name="strStatement">String statement.</param>
		/// <param name="objStatement">Object statement.</param>
		public static int Update (string strStatement, params object[] objStatement)
		{
			return _defaultDatabase.Update (strStatement, objStatement);
		}

		/// <summary>
		/// Select the specified sQuery, evtOnReader and objStatement.
		/// </summary>
		/// <param name="sQuery">S query.</param>
		/// <param name="evtOnReader">Evt on reader.</param>
		/// <param name="objStatement">Object statement.</param>
		public static void Select (string sQuery, DataRead evtOnReader, params object[] objStatement)
		{
			_defaultDatabase.Select (sQuery, evtOnReader, objStatement);
		}

		/// <summary>
		/// Exist the specified sQuery and objStatement.
		/// </summary>
		/// <param name="sQuery">S query.</param>
		/// <param name="objStatement">Object statement.</param>
		public static bool Exist (string sQuery, params object[] objStatement)
		{
			// True when the query returns at least one row.
			return _defaultDatabase.Exist (sQuery, objStatement);
		}

		/// <summary>
		/// ExecuteReader. Usado para executar querys de leitura
		/// </summary>
		public static void ExecuteReader (string sQuery, DataRead evtOnReader)
		{
			_defaultDatabase.Select (sQuery, evtOnReader);
		}

		/// <summary>
		/// Execute and get ID.
		/// </summary>
		/// <param name="sQuery">S query.</param>
		public static long ExecuteAndGetID (string sQuery)
		{
			// Appends last_insert_rowid to the statement, so it must be an insert for the id to
			// mean anything.
			return _defaultDatabase.Insert (sQuery);
		}

		/// <summary>
		/// ExecuteReader. Usado para executar querys de leitura
		/// </summary>
		public static void ExecuteReader (SqliteConnection connection, string sQuery, DataRead evtOnReader)
		{
			_defaultDatabase.Select (connection, sQuery, evtOnReader);
		}
	}
}
