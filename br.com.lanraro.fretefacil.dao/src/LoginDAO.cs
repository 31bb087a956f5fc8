/*
 * Stores one login token and per-email comprovante rows in SQLite; DaoServices calls CriarTabela
 * to create both tables when it rebuilds the database. Saving a token replaces the previous one,
 * while comprovantes pile up until ApagarComprovante removes every row for an email. The save,
 * load and delete methods log exceptions and write the message to the console instead of
 * rethrowing, so their callers get an empty string or null rather than an error.
 */
using System;
using System.Linq;
using Mono.Data.Sqlite;
using br.com.lanraro.fretefacil.model;
using br.com.lanraro.commons.dao;

namespace br.com.lanraro.fretefacil.dao
{
	public class LoginDAO
	{
		internal LoginDAO()
		{
		}
		
		internal void CriarTabela()
		{
			string sqlCommand = "CREATE TABLE IF NOT EXISTS `login` ( " +
							    "`idLoginPk` INTEGER PRIMARY KEY AUTOINCREMENT, `token` VARCHAR(511) NOT NULL " +
								");";
			
			SQLiteHelper.ExecuteNonQuery(sqlCommand);

			string sqlCommand2 = "CREATE TABLE IF NOT EXISTS `comprovante_assinatura` ( " +
							     "`idComprovantePk` INTEGER PRIMARY KEY AUTOINCREMENT, `email` VARCHAR(500) NOT NULL, `comprovante` VARCHAR(2500) NOT NULL, `tipoOrigem` INT NOT NULL " +
								 ");";
			
			SQLiteHelper.ExecuteNonQuery(sqlCommand2);
		}
		
		public void SalvarLogin(string token)
		{
			try {
				// Clearing the table first keeps at most one token row, so CarregarLogin reads
				// only the latest saved token.
				SQLiteHelper.Update("DELETE FROM login;" +
								    "INSERT INTO `login` (token) VALUES (@0);", 
								    token);
			} catch (Exception e) {
				SQLiteHelper.Logger.Log(e);
				Console.WriteLine(e.Message);
			}
			
		}
		
		public String CarregarLogin()
		{
			// Returned unchanged when the table is empty or the query throws.
			string token = string.Empty;
			
			try {
				SQLiteHelper.ExecuteReader("SELECT token FROM login;",
									   	   	delegate(SqliteDataReader reader) {
												token = reader.SafeGetString("token");
											}
									);
			} catch (Exception e) {
				SQLiteHelper.Logger.Log(e);
				Console.WriteLine(e.Message);
			}
			
			return token;
		}

		public void SalvarComprovante(string email, string comprovante, TipoPagamento tipoOrigem)
		{
			try {
				// There is no delete first, so saving twice for the same email leaves two rows.
				// CarregarComprovante's callback then overwrites req for each row, and the last
				// row read wins.
				SQLiteHelper.Update("INSERT INTO `comprovante_assinatura` (email, comprovante, tipoOrigem) VALUES (@0, @1, @2);", email, comprovante, tipoOrigem);
			} catch (Exception e) {
				SQLiteHelper.Logger.Log(e);
				Console.WriteLine(e.Message);
			}
			
		}

		public void ApagarComprovante(string email)
		{
			try {
				SQLiteHelper.Update("DELETE FROM comprovante_assinatura WHERE email = @0;", email);
			} catch (Exception e) {
				SQLiteHelper.Logger.Log(e);
				Console.WriteLine(e.Message);
			}
			
		}

		public AtualizarAssinaturaRequest CarregarComprovante(string email)
		{
			// Stays null when no row matches the email.
			AtualizarAssinaturaRequest req = null;
			
			try {
				SQLiteHelper.Select("SELECT email, comprovante, tipoOrigem FROM comprovante_assinatura WHERE email = @0;",
						   	   	  delegate(SqliteDataReader reader) {
									req = new AtualizarAssinaturaRequest();
									req.Comprovante = reader.SafeGetString("comprovante");
									// The stored integer is cast to TipoPagamento. tipoOrigem is
									// declared NOT NULL, so .Value finds a value for rows written
									// by SalvarComprovante.
									req.TipoOrigem = (TipoPagamento)reader.SafeGetInt32("tipoOrigem").Value;
								}, email
				);
			} catch (Exception e) {
				SQLiteHelper.Logger.Log(e);
				Console.WriteLine(e.Message);
			}
			
			return req;
		}
	}
}
