/*
 * Describes one day cell of a month calendar. It holds the date and the number shown, and flags
 * for whether the day falls in the current month, is today, can be selected and is selected. It
 * also holds the day's place in a selected range and any mark views to show in the cell. It
 * extends Java.Lang.Object so a cell view can hold it as a tag, which MLCalendarRowView reads back
 * when the cell is tapped. Only the selection and range state can change after construction.
 */
using System;
using System.Collections.Generic;
using Android.Views;
using Object = Java.Lang.Object;

namespace br.com.lanraro.commons.android
{
    public class MLMonthCellDescriptor : Object
    {
        private DateTime date;
        private int value;
        private bool isCurrentMonth;
        private bool isSelected;
        private bool isToday;
        private bool isSelectable;
        private MLMonthCellDescriptorRangeState rangeState;
        /// <summary>
        /// Holds the list that was passed in, and ToString leaves it out.
        /// </summary>
        private IList<View> marks;

        public MLMonthCellDescriptor(DateTime date, bool currentMonth, bool selectable, bool selected,
            bool today, int value, MLMonthCellDescriptorRangeState rangeState, IList<View> marks)
        {
            this.date = date;
            isCurrentMonth = currentMonth;
            isSelectable = selectable;
            isSelected = selected;
            isToday = today;
            this.value = value;
            this.rangeState = rangeState;
            this.marks = marks;
        }

        public DateTime getDate()
        {
            return date;
        }

        public bool IsCurrentMonth()
        {
            return isCurrentMonth;
        }

        public bool IsSelectable()
        {
            return isSelectable;
        }

        public bool IsSelected()
        {
            return isSelected;
        }

        public void setSelected(bool selected)
        {
            isSelected = selected;
        }

        public bool IsToday()
        {
            return isToday;
        }

        public MLMonthCellDescriptorRangeState getRangeState()
        {
            return rangeState;
        }

        public void setRangeState(MLMonthCellDescriptorRangeState rangeState)
        {
            this.rangeState = rangeState;
        }

        public int getValue()
        {
            return value;
        }

        public IList<View> getMarks()
        {
            return marks;
        }

        public override string ToString()
        {
            return "MonthCellDescriptor{" +
                   "date=" + date +
                   ", value=" + value +
                   ", isCurrentMonth=" + isCurrentMonth +
                   ", isSelected=" + isSelected +
                   ", isToday=" + isToday +
                   ", isSelectable=" + isSelectable +
                   ", rangeState=" + rangeState +
                   '}';
        }
    }
}
