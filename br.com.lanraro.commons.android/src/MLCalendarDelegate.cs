/*
 * Declares hooks for supplying marker views for each date in a range and hearing date changes.
 */
using System;
using System.Collections.Generic;
using Android.Views;

namespace br.com.lanraro.commons.android
{

	public interface MLCalendarDelegate
	{
		IDictionary<DateTime, IList<View>> markersOfMonth (DateTime from, DateTime till);
		void onChange (DateTime date);
	}

}
