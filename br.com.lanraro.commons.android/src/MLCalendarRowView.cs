/*
 * Lays out a calendar row as seven equal cells side by side and turns taps on its cells into calls
 * on a month listener. Each child added here gets the row as its click listener. OnClick reads the
 * cell descriptor that the child carries under DescriptorTagKey and passes it to the listener, if
 * one is set. OnMeasure fixes the cell size that OnLayout uses, so the header flag must be set
 * before the row is measured.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Object = Java.Lang.Object;

namespace br.com.lanraro.commons.android
{
    public class MLCalendarRowView : ViewGroup, View.IOnClickListener
    {
        /// <summary>
        /// Tag key under which each cell view is expected to carry its MLMonthCellDescriptor.
        /// </summary>
        public static int DescriptorTagKey = Resource.String.calendarrowviewtag;

        private bool isHeaderRow;
        private MLMonthListener listener;

        private int cellSize;

        public MLCalendarRowView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public override void AddView(View child, int index, LayoutParams layoutParams)
        {
            child.SetOnClickListener(this);
            base.AddView(child, index, layoutParams);
        }

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            int width = MeasureSpec.GetSize(widthMeasureSpec);
            // Integer division drops the remainder, so a 703 px row gives 100 px cells and leaves
            // 3 px unused at the right.
            cellSize = width / 7;

            int childWidthSpec = MeasureSpec.MakeMeasureSpec(cellSize,
                MeasureSpecMode.Exactly);
            // Header cells may be shorter than they are wide, up to the cell size. Day cells are
            // measured exactly square.
            int childHeightSpec = isHeaderRow
                ? MeasureSpec.MakeMeasureSpec(cellSize, MeasureSpecMode.AtMost)
                : childWidthSpec;

            int rowHeight = 0;
            for (int i = 0, count = ChildCount; i < count; i++)
            {
                var child = GetChildAt(i);
                child.Measure(childWidthSpec, childHeightSpec);
                if (child.MeasuredHeight > rowHeight)
                {
                    rowHeight = child.MeasuredHeight;
                }
            }

            int measuredWidth = width + PaddingLeft + PaddingRight;
            int measuredHeight = rowHeight + PaddingTop + PaddingBottom;
            SetMeasuredDimension(measuredWidth, measuredHeight);
        }

        protected override void OnLayout(bool changed, int left, int top, int right, int bottom)
        {
            int height = bottom - top;
            for (int i = 0, count = ChildCount; i < count; i++)
            {
                View child = GetChildAt(i);
                // Uses cellSize from the last OnMeasure. Cells start at x 0 and take the full row
                // height.
                child.Layout(i*cellSize, 0, (i + 1)*cellSize, height);
            }
        }

        public void setIsHeaderRow(bool isHeaderRow)
        {
            this.isHeaderRow = isHeaderRow;
        }

        public void OnClick(View v)
        {
            if (listener != null)
            {
                listener.handleClick((MLMonthCellDescriptor) v.GetTag(DescriptorTagKey));
            }
        }

        public void setListener(MLMonthListener listener)
        {
            this.listener = listener;
        }
    }
}
