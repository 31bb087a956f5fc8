/*
 * Pairs a file name with its full name form, both plain strings.
 */
namespace br.com.lanraro.fretefacil.model
{
	public class CsvFileInfo
	{
		public CsvFileInfo()
		{
		}

		public string FullFileName { get; set; }

		public string FileName { get; set; }
	}
}
