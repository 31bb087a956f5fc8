/*
 * Persists driver-tracking data in SQLite. The login_motorista table holds one current
 * voucher/senha pair, and the trajeto table holds map positions stored under a voucher/senha pair.
 * SalvarLogin replaces the stored pair and CarregarLogin returns it, while Inserir, Carregar and
 * Remover add, read and clear the positions for a given pair. CriarTabela has to run first, as
 * DaoServices does on a rebuild, so that both tables exist. The other methods log exceptions and
 * print the message instead of rethrowing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mono.Data.Sqlite;
using br.com.lanraro.fretefacil.model;
using br.com.lanraro.commons.dao;

namespace br.com.lanraro.fretefacil.dao
{
	public class TrajetoDAO
	{
		internal TrajetoDAO()
		{
		}
		
		internal void CriarTabela()
		{
			string sqlCommand = "CREATE TABLE IF NOT EXISTS `trajeto` ( " +
							    "`idTrajetoPk` INTEGER PRIMARY KEY AUTOINCREMENT, `voucher` VARCHAR(511) NOT NULL , `senha` VARCHAR(511) NOT NULL , `longitude` DOUBLE NOT NULL , `latitude` DOUBLE NOT NULL , `data` DATETIME NOT NULL " +
								");";
			
			SQLiteHelper.ExecuteNonQuery(sqlCommand);
			
			// The variable is reused. CREATE TABLE IF NOT EXISTS leaves an existing table and its
			// rows untouched.
			sqlCommand = "CREATE TABLE IF NOT EXISTS `login_motorista` ( " +
						 "`idLoginMotoristaPk` INTEGER PRIMARY KEY AUTOINCREMENT, `voucher` VARCHAR(511) NOT NULL, `senha` VARCHAR(511) NOT NULL" +
						 ");";
			
			SQLiteHelper.ExecuteNonQuery(sqlCommand);
		}
		
		/// <summary>
		/// Salvars the login.
		/// </summary>
		/// <param name="voucher"></param>
		/// <param name="senha"></param>
		public void SalvarLogin(string voucher, string senha)
		{
			try {
				// Deleting every row before the insert keeps a single stored voucher/senha pair.
				SQLiteHelper.Update("DELETE FROM login_motorista;" +
								    "INSERT INTO `login_motorista` (voucher, senha) VALUES (@0, @1);", 
								    voucher, senha);
			} catch (Exception e) {
				SQLiteHelper.Logger.Log(e);
				Console.WriteLine(e.Message);
			}
			
		}
		
		/// <summary>
		/// Carregars the login.
		/// </summary>
		/// <param name="voucher">Voucher.</param>
		/// <param name="senha">Senha.</param>
		public void CarregarLogin(out string voucher, out string senha)
		{
			// These are copied to the out parameters after the try, so both parameters are always
			// assigned. They stay empty when no row exists or the query fails.
			string resultVoucher = string.Empty;
			string resultSenha = string.Empty;
			try {
				SQLiteHelper.ExecuteReader("SELECT voucher, senha FROM login_motorista;",
									   	   delegate(SqliteDataReader reader) {
												resultVoucher = reader.SafeGetString("voucher");
												resultSenha = reader.SafeGetString("senha");
											}
									);
			} catch (Exception e) {
				SQLiteHelper.Logger.Log(e);
				Console.WriteLine(e.Message);
			}
			
			voucher = resultVoucher;
			senha = resultSenha;
		}
		
		/// <summary>
		/// Inserir the specified voucher, senha and posicao.
		/// </summary>
		/// <param name="voucher"></param>
		/// <param name="senha"></param>
		/// <param name="posicao"></param>
		public void Inserir(string voucher, string senha, PosicaoMapa posicao)
		{
			try {
				// Parameters bind in argument order: @0 is voucher, @1 is senha, @2 is longitude,
				// @3 is latitude and @4 is HoraDoRegistro, which goes into the data column.
				SQLiteHelper.Insert("INSERT INTO `trajeto` (voucher, senha, longitude, latitude, data) VALUES (@0, @1, @2, @3, @4);", 
								    voucher, senha, posicao.Longitude, posicao.Latitude, posicao.HoraDoRegistro);
			} catch (Exception e) {
				SQLiteHelper.Logger.Log(e);
				Console.WriteLine(e.Message);
			}
		}
		
		/// <summary>
		/// Remover the specified voucher and senha.
		/// </summary>
		/// <param name="voucher"></param>
		/// <param name="senha"></param>
		public void Remover(string voucher, string senha)
		{
			try {
				// Removes every position whose voucher and senha both match; a row that differs in
				// either value is kept.
				SQLiteHelper.Update("DELETE FROM trajeto WHERE voucher = @0 AND senha = @1;", 
									voucher, senha);
			} catch (Exception e) {
				SQLiteHelper.Logger.Log(e);
				Console.WriteLine(e.Message);
			}
		}
		
		/// <summary>
		/// Carregar the specified voucher and senha.
		/// </summary>
		/// <param name="voucher">Voucher.</param>
		/// <param name="senha">Senha.</param>
		public IList<PosicaoMapa> Carregar(string voucher, string senha)
		{
			// The list is created before the query, so a failed or empty query returns an empty
			// list, never null.
			IList<PosicaoMapa> lstTrajetos = new List<PosicaoMapa>();
			
			try {
				SQLiteHelper.Select("SELECT longitude, latitude, data FROM trajeto WHERE voucher = @0 AND senha = @1;",
									   	   delegate(SqliteDataReader reader) {
													// Adds one PosicaoMapa per returned row. The columns
													// are NOT NULL, so the nullable reads hold values
													// for rows written by Inserir.
													lstTrajetos.Add(new PosicaoMapa { 
														Latitude = reader.SafeGetDouble("latitude").Value,
														Longitude = reader.SafeGetDouble("longitude").Value,
														HoraDoRegistro = reader.SafeGetDateTime("data").Value
													});
											}, voucher, senha
									);
			} catch (Exception e) {
				SQLiteHelper.Logger.Log(e);
				Console.WriteLine(e.Message);
			}
			
			return lstTrajetos;
		}
		
	}
}
