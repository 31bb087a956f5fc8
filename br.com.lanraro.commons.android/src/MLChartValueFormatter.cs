/*
 * Turns a numeric chart value into the text shown for it.
 */
using System;

namespace br.com.lanraro.commons.android
{
	public interface MLChartValueFormatter
	{
		String Format (Double value);
	}
}
