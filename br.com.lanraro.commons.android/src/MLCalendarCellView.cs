/*
 * Renders one day cell of the month grid. setDescription copies a cell descriptor's day number,
 * flags and marker views into the view, and each flag setter stores its value and calls
 * RefreshDrawableState. Android then calls OnCreateDrawableState, which merges a custom state
 * attribute for each flag that is set, so state-list drawables or colors in the cell's layout can
 * style selectable, current-month, today and range cells.
 */
namespace br.com.lanraro.commons.android
{
	using System.Collections.Generic;
	using Android.Content;
	using Android.Runtime;
	using Android.Util;
	using Android.Views;
	using Android.Widget;

	public class MLCalendarCellView : RelativeLayout {

		public MLCalendarCellView (System.IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {
		}

		/// <summary>
		/// Single-attribute arrays in the form MergeDrawableStates takes; each is merged only while
		/// its flag holds.
		/// </summary>
		private static int[] STATE_SELECTABLE = new[]{Resource.Attribute.state_selectable};
		private static int[] STATE_CURRENT_MONTH = new[]{Resource.Attribute.state_current_month};
		private static int[] STATE_TODAY = new[]{Resource.Attribute.state_today};
		private static int[] STATE_RANGE_FIRST = new[]{Resource.Attribute.state_range_first};
		private static int[] STATE_RANGE_MIDDLE = new[]{Resource.Attribute.state_range_middle};
		private static int[] STATE_RANGE_LAST = new[]{Resource.Attribute.state_range_last};

		bool isSelectable = false;
		bool isCurrentMonth = false;
		bool isToday = false;
		MLMonthCellDescriptorRangeState rangeState = MLMonthCellDescriptorRangeState.NONE;

		public MLCalendarCellView(Context context) : base(context) {
		}

		public MLCalendarCellView(Context context, IAttributeSet attrs) : base(context, attrs) {
		}

		public MLCalendarCellView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) {
		}

		/// <summary>
		/// The layout must contain a TextView with id textOfCell, or FindViewById returns null.
		/// Cells outside the current month are disabled. The descriptor is stored as a tag under
		/// MLCalendarRowView.DescriptorTagKey for lookup from the view. Marker views are appended
		/// on every call, and none are removed first.
		/// </summary>
		public void setDescription(MLMonthCellDescriptor cell) {
			TextView tv = FindViewById<TextView>(Resource.Id.textOfCell);
			tv.SetText (cell.getValue ().ToString(), TextView.BufferType.Normal);
			Enabled = cell.IsCurrentMonth();

			setSelectable(cell.IsSelectable());
			Selected = cell.IsSelected();

			setCurrentMonth(cell.IsCurrentMonth());
			setToday(cell.IsToday());
			setRangeState(cell.getRangeState());
			SetTag (MLCalendarRowView.DescriptorTagKey, cell);

			IList<View> marks = cell.getMarks();
			if(marks != null && marks.Count > 0) {
				foreach(View mark in marks) {
					AddView(mark);
				}
			}
		}

		public void setText(string text) {
			FindViewById<TextView>(Resource.Id.textOfCell).SetText (text, TextView.BufferType.Normal);
		}

		public void setSelectable(bool isSelectable) {
			this.isSelectable = isSelectable;
			RefreshDrawableState();
		}

		public void setCurrentMonth(bool isCurrentMonth) {
			this.isCurrentMonth = isCurrentMonth;
			RefreshDrawableState();
		}

		public void setToday(bool isToday) {
			this.isToday = isToday;
			RefreshDrawableState();
		}
		public void setRangeState(MLMonthCellDescriptorRangeState rangeState) {
			this.rangeState = rangeState;
			RefreshDrawableState();
		}
		/// <summary>
		/// Four extra slots are reserved because at most four custom states can be merged:
		/// selectable, current month, today and one range state, since the range branches exclude
		/// each other. A selectable cell that is today and in the middle of a range adds three.
		/// </summary>
		protected override int[] OnCreateDrawableState(int extraSpace) {
			int[] drawableState = base.OnCreateDrawableState(extraSpace + 4);
			if (isSelectable) {
				MergeDrawableStates(drawableState, STATE_SELECTABLE);
			}
			if (isCurrentMonth) {
				MergeDrawableStates(drawableState, STATE_CURRENT_MONTH);
			}
			if (isToday) {
				MergeDrawableStates(drawableState, STATE_TODAY);
			}
			if (rangeState == MLMonthCellDescriptorRangeState.FIRST) {
				MergeDrawableStates(drawableState, STATE_RANGE_FIRST);
			} else if (rangeState == MLMonthCellDescriptorRangeState.MIDDLE) {
				MergeDrawableStates(drawableState, STATE_RANGE_MIDDLE);
			} else if (rangeState == MLMonthCellDescriptorRangeState.LAST) {
				MergeDrawableStates(drawableState, STATE_RANGE_LAST);
			}
			return drawableState;
		}
	}
}
