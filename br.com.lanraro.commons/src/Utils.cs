/*
 * Small string, response and date helpers; two of them are extension methods.
 */
using System;
using br.com.lanraro.commons.model;

namespace br.com.lanraro.commons
{
    public static class Utils
    {
           public static string Enconde(string sValue)
        {
            return System.Net.WebUtility.HtmlEncode(sValue);
        }

        public static string ReplaceFirst(this string text, string search, string replace)
        {
            // Uses the culture-aware string IndexOf and replaces only the first match, so "a-b-c"
            // with "-" replaced by "+" gives "a+b-c".
            int pos = text.IndexOf(search);
            if (pos < 0)
            {
                return text;
            }
            return text.Substring(0, pos) + replace + text.Substring(pos + search.Length);
        }

        public static bool SessaoExpirado<T>(this OpResponse<T> response)
        {
            // Returns true only when Code has a value equal to DESLOGADO. A null Code counts as
            // not expired.
            if (response.Code != null)
                if (response.Code.Value == TipoResponseCode.DESLOGADO)
                    return true;
            
            return false;
        }

        public static string FormatarDataHojeOntem(DateTime data)
        {
            string dataString = null;

            if (data.DayOfYear == DateTime.Now.DayOfYear)
            {
                if(data.Year == DateTime.Now.Year)
                    dataString = "Hoje, às ";
            }
            else if(data.DayOfYear == DateTime.Now.DayOfYear - 1)
            {
                // Ontem needs the same year and a day number one lower. On the first day of the
                // year, the previous day falls through to the short date format.
                if (data.Year == DateTime.Now.Year)
                    dataString = "Ontem, às ";
            }
            if (dataString == null)
                dataString = data.ToShortDateString() + ", às ";
            
            return dataString + data.ToShortTimeString();
        }
    }
}
