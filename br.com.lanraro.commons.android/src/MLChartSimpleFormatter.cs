/*
 * Formats values with two fixed decimals in the current culture, for example 12.5 as 12.50.
 */
using Java.Lang;

namespace br.com.lanraro.commons.android
{
    public class MLChartSimpleFormatter : MLChartValueFormatter
    {
        public string Format(double value)
        {
            return value.ToString("F2");
        }
    }
}
