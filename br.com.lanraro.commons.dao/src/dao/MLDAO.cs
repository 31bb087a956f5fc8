/*
 * Keeps the library's own bookkeeping in a separate SQLite file: a versao table with the last app
 * version opened, and an erro table used as an error log. The constructor opens the file through
 * MLSQLite and creates both tables if missing, so the other methods can assume they exist. Each
 * public method wraps its database work in a try block that hands the exception to Log. Log
 * discards its own failures, so database errors surface only as empty results or lost log rows.
 */
using br.com.lanraro.commons.model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace br.com.lanraro.commons.dao
{
    public class MLDAO
    {
        /// <summary>
        /// Schema version of this bookkeeping store, written to thisVersion beside the app version
        /// on each InserirVersao.
        /// </summary>
        private static string CURRENT_VERSION = "1.0";

        private MLSQLite _mlDatabase;

        /// <summary>
        /// dataPath is the full file path, which MLSQLite creates empty if absent;
        /// SQLiteHelper.Initialize passes mle.db3 in the main database's directory.
        /// </summary>
        internal MLDAO(string dataPath)
        {
            _mlDatabase = new MLSQLite(dataPath);
            CriarTabelas();
        }

        private void CriarTabelas()
        {
            var sQueryVersao = "CREATE TABLE IF NOT EXISTS versao ( appVersion VARCHAR(63) NOT NULL, thisVersion VARCHAR(63) NOT NULL, id INTEGER PRIMARY KEY AUTOINCREMENT);";
            _mlDatabase.Update(sQueryVersao);

            var sQueryErro = "CREATE TABLE IF NOT EXISTS `erro` ( `message` VARCHAR(2000) NOT NULL, `stacktrace` VARCHAR(2000) NOT NULL, `data` DATETIME NOT NULL, `id` INTEGER PRIMARY KEY AUTOINCREMENT);";
            _mlDatabase.Update(sQueryErro);
        }

        /// <summary>
        /// Insere a ultima versão que foi aberta. Isso serve para verificar o que precisa ser atualizado
        /// </summary>
        /// <param name="versao">Versao do app</param>
        public void InserirVersao(string versao)
        {
            try
            {
                // Clearing the table first keeps at most one row, which matters because VersaoApp
                // returns the last row it reads.
                _mlDatabase.Update("DELETE FROM versao;");
                _mlDatabase.Insert("INSERT INTO `versao` (appVersion, thisVersion) VALUES (@0, @1);", versao, CURRENT_VERSION);
            }
            catch (Exception exception)
            {
                this.Log(exception);
            }
        }

        /// <summary>
        /// Recupera a versão do APP
        /// </summary>
        /// <returns>Versão da aplicação OU <c>String.Empty</c></returns>
        public string VersaoApp()
        {
            var versao = string.Empty;
            try
            {
                // If the table is empty the callback never runs and string.Empty is returned; with
                // several rows the last one wins.
                _mlDatabase.Select("SELECT appVersion FROM versao;", delegate (Mono.Data.Sqlite.SqliteDataReader reader)
                {
                    versao = reader.SafeGetString("appVersion");
                }); ;
            }
            catch (Exception exception)
            {
                this.Log(exception);
            }
            return versao;
        }

        /// <summary>
        /// Salva a exception do app no banco
        /// </summary>
        /// <param name="exception">The exception.</param>
        public void Log(Exception exception)
        {
            Log(exception.Message, exception.StackTrace);
        }

        public void Log(string message, string stacktrace)
        {
            // Failures are discarded here, because reporting them through Log would re-enter this
            // same insert.
            try
            {
                _mlDatabase.Insert("INSERT INTO `erro` (message, stacktrace, data) VALUES (@0, @1, @2);", message, stacktrace, DateTime.Now.ToUniversalTime());
            }
            catch (Exception)
            {
            }
        }

        public IList<MLErro> LoadErrors()
        {
            IList<MLErro> lstErros = new List<MLErro>();
            try
            {
                // At most 15 rows come back per call, so emptying the table takes repeated rounds
                // of LoadErrors and DeleteErrors.
                _mlDatabase.Select("SELECT id, message, stacktrace, data FROM erro LIMIT 15;", delegate (Mono.Data.Sqlite.SqliteDataReader reader)
                {
                    var erro = new MLErro
                    {
                        ID = reader.SafeGetInt64("id", 0L),
                        Message = reader.SafeGetString("message"),
                        StackTrace = reader.SafeGetString("stacktrace"),
                        Data = reader.SafeGetDateTime("data").Value
                    };
                    // SafeGetInt64 yields 0 for a NULL id, so such rows are left out of the list.
                    if (erro.ID != 0)
                    {
                        lstErros.Add(erro);
                    }
                });
            }
            catch (Exception exception)
            {
                this.Log(exception);
            }
            return lstErros;
        }

        public void DeleteErrors(IList<MLErro> lstErros)
        {
            // Returning early on null or empty input also keeps the trailing-comma removal below
            // from running on an empty string.
            if (lstErros == null || lstErros.Count == 0)
            {
                return;
            }

            try
            {
                var query = "DELETE FROM erro WHERE id IN ({0});";

                var stringBuilder = new StringBuilder();
                IList<object> ids = new List<object>();
                for (int iCount = 0; iCount < lstErros.Count; iCount++)
                {
                    MLErro erro = lstErros[iCount];
                    // For three errors this builds "@0,@1,@2,". The last comma is removed below,
                    // giving DELETE FROM erro WHERE id IN (@0,@1,@2);, and Update binds each ID to
                    // its position.
                    stringBuilder.Append(string.Format("@{0},", iCount));
                    ids.Add(erro.ID);
                }

                var idsString = stringBuilder.ToString();
                query = string.Format(query, idsString.Remove(idsString.Length - 1, 1));
                _mlDatabase.Update(query, ids.ToArray());
            }
            catch (Exception exception)
            {
                this.Log(exception);
            }
        }
    }
}
