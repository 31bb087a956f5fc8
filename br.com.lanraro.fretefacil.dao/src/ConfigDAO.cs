/*
 * Keeps a single notification flag in the notificacao table. DaoServices creates the table during
 * a database rebuild and then stores true through SalvarVisto, and ViuNotificacao reads the flag
 * back.
 */
using System;
using Mono.Data.Sqlite;
using br.com.lanraro.fretefacil.model;
using br.com.lanraro.commons.dao;

namespace br.com.lanraro.fretefacil.dao
{
	public class ConfigDAO
	{
		internal ConfigDAO()
		{
		}
		
		internal void CriarTabela()
		{
			string sqlCommand = "CREATE TABLE IF NOT EXISTS `notificacao` ( " +
							    "`idNotificacaoPk` INTEGER PRIMARY KEY AUTOINCREMENT, `viu` TINYTINT(1) NOT NULL " +
								");";
			
			SQLiteHelper.ExecuteNonQuery(sqlCommand);
		}
		
		public void SalvarVisto(bool viu)
		{
			try {
				// The DELETE runs before the INSERT in the same call, so the table keeps at most
				// one row.
				SQLiteHelper.Update("DELETE FROM notificacao;" +
								    "INSERT INTO `notificacao` (viu) VALUES (@0);", 
									viu);
			} catch (Exception e) {
				SQLiteHelper.Logger.Log(e);
				Console.WriteLine(e.Message);
			}
		}
		
		public bool ViuNotificacao()
		{
			// Defaults to true, so an empty table, a null column or a failed read all report the
			// notification as seen.
			bool viu = true;
			
			try {
				SQLiteHelper.ExecuteReader("SELECT viu FROM notificacao;",
									   	   delegate(SqliteDataReader reader) {
											bool? viuResult = reader.SafeGetBoolean("viu");
											if (viuResult.HasValue) {
												viu = viuResult.Value;
											}
										}
									);
			} catch (Exception e) {
				SQLiteHelper.Logger.Log(e);
				Console.WriteLine(e.Message);
			}
			
			return viu;
		}
	}
}
