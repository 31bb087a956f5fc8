/*
 * Runs setup once: instantiateDaos first, then creates dataPath if missing, opens name.db3 through
 * SQLiteHelper, then createTables. Later calls do nothing because hasInitialized is set first.
 */
using System;
using System.IO;

namespace br.com.lanraro.commons.dao
{
	public static class DaoServiceWrapper
	{
		static bool hasInitialized;

		public static void Initialize (string dataPath, string name, Action instantiateDaos, Action createTables)
		{
			if (!hasInitialized) {
				hasInitialized = true;
				instantiateDaos ();
				if (!Directory.Exists (dataPath)) {
					Directory.CreateDirectory (dataPath);
				}
				string path = Path.Combine (dataPath, name + ".db3");
				SQLiteHelper.Initialize (path);
				createTables ();
			}
		}
	}
}
