/*
 * Identifies one calendar month by its month and year numbers, a date and a display label. Only
 * the label can change, and only from within the same assembly.
 */
using System;

namespace br.com.lanraro.commons.android
{
    public class MLMonthDescriptor
    {
        private int month;
        private int year;
        private DateTime date;
        private String label;

        public MLMonthDescriptor(int month, int year, DateTime date, String label)
        {
            this.month = month;
            this.year = year;
            this.date = date;
            this.label = label;
        }

        public int getMonth()
        {
            return month;
        }

        public int getYear()
        {
            return year;
        }

        public DateTime getDate()
        {
            return date;
        }

        public String getLabel()
        {
            return label;
        }

        internal void setLabel(String label)
        {
            this.label = label;
        }

        /// <summary>
        /// Debug text with the label, month and year; the date is left out.
        /// </summary>
        public override string ToString()
        {
            return "MonthDescriptor{" +
                   "label='" + label + '\'' +
                   ", month=" + month +
                   ", year=" + year +
                   '}';
        }
    }
}
