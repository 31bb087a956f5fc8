using System;
using System.IO;
using System.Linq;
using br.com.lanraro.commons.exception;
using br.com.lanraro.commons.dao;

namespace br.com.lanraro.fretefacil.dao
{
	public static class DaoServices
	{
		// cache single DAO instance when calling the static properties
		private static LoginDAO _login;
		private static TrajetoDAO _trajeto;
		private static ConfigDAO _config;
		
		/// <summary>
		/// Initializes the db helper. This should only be call one time.
		/// </summary>
		/// <param name="sDataPath">Path for the data file.</param>
		public static void Initialize(string sDataPath)
		{
			// Create the database
			CriarBanco(sDataPath);
		}
		
		/// <summary>
		/// Creates the database. If the database already exists this call will not overwrite it.
		/// </summary>
		/// <param name="sDataPath">Path for the data file.</param>
		private static void CriarBanco(string sDataPath)
		{
			// open the DB (create if not exists)
			if (!Directory.Exists(sDataPath)) {
				Directory.CreateDirectory(sDataPath);
			}
			
			// The file name is fixed, so every install opens the same database under sDataPath.
			var fullDbPath = Path.Combine(sDataPath, "dbfretefacil.db3");
			
			// This must run before any DAO call below, which all go through SQLiteHelper.
			SQLiteHelper.Initialize(fullDbPath);

			// Changing this string makes the next start see a version mismatch and rebuild the
			// database, dropping all saved data.
			string versaoApp = "1.0.3";
			
			try {
				string versao = SQLiteHelper.Logger.VersaoApp();
				// if current version is different from last version then let's do a clean install.
				if (!versao.Equals(versaoApp)) {
					// The new version is stored only after the tables exist, so a failed rebuild
					// runs again on the next start.
					SQLiteHelper.RecriarBase();
					Login.CriarTabela();
					Trajeto.CriarTabela();
					Config.CriarTabela();
					SQLiteHelper.Logger.InserirVersao(versaoApp);
					// After a rebuild the notification flag starts as already seen.
					Config.SalvarVisto(true);
				}
			} catch (NotCreateTableException) {
				// A failure to create any table surfaces to the caller as a database creation
				// failure.
				throw new NotCreateDataBaseException();
			}
		}
		
		/// <summary>
		/// Gets the login DAO.
		/// </summary>
		/// <value>The login DAO.</value>
		public static LoginDAO Login
		{
			get
			{
				// Lazy creation; one instance is shared for the app's lifetime.
				if (_login == null)
				{
					_login = new LoginDAO();
				}
				
				return _login;
			}
		}
		
		/// <summary>
		/// Gets the trajeto DAO.
		/// </summary>
		/// <value>The trajeto DAO.</value>
		public static TrajetoDAO Trajeto
		{
			get
			{
				if (_trajeto == null)
				{
					_trajeto = new TrajetoDAO();
				}
				
				return _trajeto;
			}
		}
		
		public static ConfigDAO Config
		{
			get
			{
				if (_config == null)
				{
					_config = new ConfigDAO();
				}
				
				return _config;
			}
		}
	}
}
