/*
 * Asks a server for a file's size by opening a URL connection and parsing its content-length
 * header, returning -1 when that fails.
 */
using System;
using Java.Net;

namespace br.com.lanraro.commons.android
{
    public class MLInspectWebFile
    {
        public MLInspectWebFile()
        {
        }

        /// <summary>
        /// Retorna o tamanho da url informada.
        /// </summary>
        /// <returns>The size.</returns>
        /// <param name="url">URL.</param>
        public static float Size(string url)
        {
            // The URL is built outside the try, so a malformed address throws instead of returning
            // -1; a missing header makes float.Parse throw, which returns -1.
            var remoteFileUrl = new URL(url);
            try
            {
                URLConnection urlConnection = remoteFileUrl.OpenConnection();
                urlConnection.Connect();
                string strContentLength = urlConnection.GetHeaderField("content-length");
                return float.Parse(strContentLength);
            }
            catch (Exception)
            {
                return -1;
            }
        }
    }
}
