using System;
using System.Collections.Generic;
using System.Globalization;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace br.com.lanraro.commons.android
{
    /// <summary>
    /// The month grid of the calendar (layout month): the month's title, a row of weekday names
    /// and one row (layout week) of seven day cells (layout cell) per week. A tap on a day reaches
    /// the month listener through its row.
    /// </summary>
    public class MLMonthView : LinearLayout
    {
        private TextView title;
        private ViewGroup grid;
        private MLMonthListener listener;

        public MLMonthView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public static MLMonthView create(ViewGroup parent, LayoutInflater inflater, string weekdayNameFormat,
            MLMonthListener listener, DateTime today)
        {
            var view = (MLMonthView) inflater.Inflate(Resource.Layout.month, parent, false);
            view.title = view.FindViewById<TextView>(Resource.Id.title);
            view.grid = view.FindViewById<ViewGroup>(Resource.Id.calendar_grid);
            view.listener = listener;

            // The header names the days from the culture's first day of the week, as the cells
            // are laid out.
            var headerRow = (MLCalendarRowView) inflater.Inflate(Resource.Layout.week, view.grid, false);
            headerRow.setIsHeaderRow(true);
            int firstDayOfWeek = (int) CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek;
            DateTime day = today.Date.AddDays(firstDayOfWeek - (int) today.DayOfWeek);
            for (int i = 0; i < 7; i++)
            {
                var header = new TextView(view.Context) { Text = day.AddDays(i).ToString(weekdayNameFormat) };
                headerRow.AddView(header, i, new ViewGroup.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent));
            }
            view.grid.AddView(headerRow);
            return view;
        }

        /// <summary>
        /// Replaces the weeks shown; must run on the UI thread.
        /// </summary>
        public void init(MLMonthDescriptor month, IList<IList<MLMonthCellDescriptor>> cells, MLCalendarConfig config)
        {
            title.Text = month.getLabel();
            title.Visibility = config.showMonthTitle ? ViewStates.Visible : ViewStates.Gone;

            // The header row stays; the weeks are built again.
            while (grid.ChildCount > 1)
            {
                grid.RemoveViewAt(1);
            }
            LayoutInflater inflater = LayoutInflater.From(Context);
            foreach (IList<MLMonthCellDescriptor> week in cells)
            {
                var weekRow = (MLCalendarRowView) inflater.Inflate(Resource.Layout.week, grid, false);
                weekRow.setListener(listener);
                for (int c = 0; c < week.Count; c++)
                {
                    var cellView = (MLCalendarCellView) inflater.Inflate(Resource.Layout.cell, weekRow, false);
                    // Added with layout params, so the row becomes the cell's click listener.
                    weekRow.AddView(cellView, c, new ViewGroup.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent));
                    cellView.setDescription(week[c]);
                }
                grid.AddView(weekRow);
            }
        }
    }
}
