/*
 * Extension methods on SqliteDataReader that read a column of the current row by name and turn a
 * database NULL into a fallback. Each looks up the ordinal with GetOrdinal, checks IsDBNull, and
 * only then calls the typed getter, so the getter never sees a NULL. For each type except String
 * there are two overloads: one takes a defaultValue and returns the plain type, the other returns
 * the nullable type, with null for a NULL column.
 */
using System;
using Mono.Data.Sqlite;

namespace br.com.lanraro.commons.dao
{
	public static class SqlDataReaderExtensions
	{
		public static Boolean SafeGetBoolean (this SqliteDataReader reader, String columnName, Boolean defaultValue)
		{
			// columnName must match a column in the query's SELECT list, because the lookup is by
			// name, not position.
			var ordinal = reader.GetOrdinal (columnName);
			return (!reader.IsDBNull (ordinal) ? reader.GetBoolean (ordinal) : defaultValue);
		}

		public static Boolean? SafeGetBoolean (this SqliteDataReader reader, String columnName)
		{
			var ordinal = reader.GetOrdinal (columnName);
			// Example: a NULL column yields null here, while the overload above returns the given
			// defaultValue, such as false.
			return (!reader.IsDBNull (ordinal) ? new Boolean? (reader.GetBoolean (ordinal)) : null);
		}

		public static Int32 SafeGetInt32 (this SqliteDataReader reader, String columnName, Int32 defaultValue)
		{
			var ordinal = reader.GetOrdinal (columnName);
			return (!reader.IsDBNull (ordinal) ? reader.GetInt32 (ordinal) : defaultValue);
		}

		public static Int32? SafeGetInt32 (this SqliteDataReader reader, String columnName)
		{
			var ordinal = reader.GetOrdinal (columnName);
			return (!reader.IsDBNull (ordinal) ? new Int32? (reader.GetInt32 (ordinal)) : null);
		}

		public static Int64 SafeGetInt64 (this SqliteDataReader reader, String columnName, Int64 defaultValue)
		{
			var ordinal = reader.GetOrdinal (columnName);
			// LoadErrors calls this with 0L, so a NULL id there reads as 0 and is then filtered
			// out.
			return (!reader.IsDBNull (ordinal) ? reader.GetInt64 (ordinal) : defaultValue);
		}

		public static Int64? SafeGetInt64 (this SqliteDataReader reader, String columnName)
		{
			var ordinal = reader.GetOrdinal (columnName);
			return (!reader.IsDBNull (ordinal) ? new Int64? (reader.GetInt64 (ordinal)) : null);
		}

		public static Single SafeGetFloat (this SqliteDataReader reader, String columnName, Single defaultValue)
		{
			var ordinal = reader.GetOrdinal (columnName);
			return (!reader.IsDBNull (ordinal) ? reader.GetFloat (ordinal) : defaultValue);
		}

		public static Single? SafeGetFloat (this SqliteDataReader reader, String columnName)
		{
			var ordinal = reader.GetOrdinal (columnName);
			return (!reader.IsDBNull (ordinal) ? new Single? (reader.GetFloat (ordinal)) : null);
		}

		public static Double SafeGetDouble (this SqliteDataReader reader, String columnName, Double defaultValue)
		{
			var ordinal = reader.GetOrdinal (columnName);
			return (!reader.IsDBNull (ordinal) ? reader.GetDouble (ordinal) : defaultValue);
		}

		public static Double? SafeGetDouble (this SqliteDataReader reader, String columnName)
		{
			var ordinal = reader.GetOrdinal (columnName);
			return (!reader.IsDBNull (ordinal) ? new Double? (reader.GetDouble (ordinal)) : null);
		}

		/// <summary>
		/// Strings have a single form: a NULL column yields null rather than an empty string, so
		/// callers must handle null.
		/// </summary>
		public static String SafeGetString (this SqliteDataReader reader, String columnName)
		{
			var ordinal = reader.GetOrdinal (columnName);
			return (!reader.IsDBNull (ordinal) ? reader.GetString (ordinal) : null);
		}

		public static DateTime SafeGetDateTime (this SqliteDataReader reader, String columnName, DateTime defaultValue)
		{
			var ordinal = reader.GetOrdinal (columnName);
			// Example: with defaultValue DateTime.MinValue, a NULL column returns
			// DateTime.MinValue without calling GetDateTime.
			return (!reader.IsDBNull (ordinal) ? reader.GetDateTime (ordinal) : defaultValue);
		}

		public static DateTime? SafeGetDateTime (this SqliteDataReader reader, String columnName)
		{
			var ordinal = reader.GetOrdinal (columnName);
			return (!reader.IsDBNull (ordinal) ? new DateTime? (reader.GetDateTime (ordinal)) : null);
		}
	}
}
