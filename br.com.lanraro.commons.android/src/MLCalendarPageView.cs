/*
 * Shows a swipeable calendar of 24 months in a ViewPager. init stores the config and activity in
 * static fields, builds the pager adapter and a page-change listener, and selects page 12, which
 * is the initial month, or the last selected page. Each page fragment inflates an MLMonthView,
 * fetches its month's marker views from the config's delegate on a thread-pool thread through a
 * shared cache, and builds the cell grid on the UI thread. Selecting a page reports a date in that
 * month to the delegate's onChange.
 */
namespace br.com.lanraro.commons.android
{
	using System;
	using System.Collections.Generic;
	using System.Threading;
	using Android.Content;
	using Android.OS;
	using Android.Support.V4.App;
	using Android.Util;
	using Android.Views;
	using Android.Widget;
	using Android.Support.V4.View;

	public class MLCalendarPageView : ViewPager {
		
		/// <summary>
		/// Static, so every page fragment and the change listener read the config from the last
		/// init call; init must run before any page is created.
		/// </summary>
		public static MLCalendarConfig config;
		private int initialmonth;
		private int initialyear;
		private static FragmentActivity _fragmentActivity;
		/// <summary>
		/// Last selected page, kept across init calls; -1 means none yet.
		/// </summary>
		public static int pageNumber = -1;

		/// <summary>
		/// Keyed by a month's first day and the first day of the next month; recreated empty on
		/// each init.
		/// </summary>
		private static IDictionary<Tuple<DateTime, DateTime>, IDictionary<DateTime, IList<View>>> markersOfMonthCache;

		MLCalendarPageFragment[] months = new MLCalendarPageFragment[24];

		private class MLCalendarPagerAdapter : FragmentStatePagerAdapter {

			int initialmonth;
			int initialyear;

			MLCalendarPageFragment[] months;

			public MLCalendarPagerAdapter(FragmentManager fm, MLCalendarPageFragment[] months, int initialmonth, int initialyear) : base(fm) {
				this.months = months;
				this.initialmonth = initialmonth;
				this.initialyear = initialyear;
			}

			public override Fragment GetItem(int position) {
				MLCalendarPageFragment monthFragment = MLCalendarPageFragment.create(position, initialmonth, initialyear);
				months[position] = monthFragment;
				return monthFragment;
			}

			/// <summary>
			/// PositionNone makes the pager treat every page as gone, so NotifyDataSetChanged in
			/// init rebuilds all pages.
			/// </summary>
			public override int GetItemPosition(Java.Lang.Object @object) {
				return PositionNone;
			}

			public override int Count {
				get { 
					return months.Length; 
				}			
			}

			/// <summary>
			/// Page i is initialmonth + i months counted from initialyear - 1. For initialmonth 3
			/// and page 12, jumpMonth is 15, which the loop turns into month 3 of initialyear. Day
			/// 15 only gives a valid date to format.
			/// </summary>
			public override Java.Lang.ICharSequence GetPageTitleFormatted(int i) {
				int jumpYear = initialyear - 1;
				int jumpMonth = initialmonth + i;
				while(jumpMonth > 12) {
					jumpMonth -= 12;
					jumpYear++;
				}
				string format = _fragmentActivity.Resources.GetString(Resource.String.month_name_format);
				return new Java.Lang.String(new DateTime(jumpYear, jumpMonth,15).ToString(format));
			}
		}

		// Allow external init call for no-xml based instantiation
		public MLCalendarPageView(Context context) : base(context) {}

		// This will be called if inflated from xml
		public MLCalendarPageView(Context context, IAttributeSet attrs) : base(context, attrs) {}

		public void init(FragmentActivity fragmentActivity, MLCalendarConfig config) {
			markersOfMonthCache = new Dictionary<Tuple<DateTime, DateTime>, IDictionary<DateTime, IList<View>>> ();
			MLCalendarPageView.config = config;
			this.initialmonth = config.initialmonth;
			this.initialyear = config.initialyear;
			_fragmentActivity = fragmentActivity;

			// A year of 0 means no initial month was configured, so the current month is used.
			if (initialyear == 0) {
				DateTime now = DateTime.Now;
				initialmonth = now.Month;
				initialyear = now.Year;
		   }

		   // Adapter and listener are created only on the first init; later calls keep the first
		   // adapter's initial month.
		   if (Adapter == null) {
				Adapter = new MLCalendarPagerAdapter (fragmentActivity.SupportFragmentManager, months, initialmonth, initialyear);
				SetOnPageChangeListener (new MLCalendarPagerChangeListener (initialmonth, initialyear));
			}

			if(pageNumber < 0) {
				SetCurrentItem (12, false);
			} else {
				SetCurrentItem (pageNumber, false);
			}

			Adapter.NotifyDataSetChanged();
		}

		public class MLCalendarPageFragment : Fragment {

			private int pageNumber;
			private int initialmonth;
			private int initialyear;
			private string weekdayNameFormat;
			private DateTime today;
			private string monthNameFormat;
			private MLMonthView monthView;

			public MLCalendarPageFragment() {}

			public static MLCalendarPageFragment create(int position, int initialmonth, int initialyear) {
				MLCalendarPageFragment fragment = new MLCalendarPageFragment();
				Bundle args = new Bundle();
				args.PutInt("pageNumber", position);
				args.PutInt("initialmonth", initialmonth);
				args.PutInt("initialyear", initialyear);
				fragment.Arguments = args;
				return fragment;
			}

			public override void OnCreate(Bundle savedInstanceState) {
				base.OnCreate(savedInstanceState);
				pageNumber = this.Arguments.GetInt("pageNumber");
				initialmonth = this.Arguments.GetInt("initialmonth");
				initialyear = this.Arguments.GetInt("initialyear");
				weekdayNameFormat = this.Resources.GetString(Resource.String.day_name_format);
				today = DateTime.Now;
				monthNameFormat = this.Resources.GetString(Resource.String.month_name_format);
			}

			public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) {
				monthView = MLMonthView.create(container, inflater, weekdayNameFormat, MLCalendarPageView.config.cellClickListener, today);

				int jumpYear = initialyear - 1;
				int jumpMonth = initialmonth + pageNumber;
				while(jumpMonth > 12) {
					jumpMonth -= 12;
					jumpYear++;
				}
				var from = new DateTime(jumpYear, jumpMonth,1);
				var till = from.AddMonths(1);
				var key = Tuple.Create(from, till);

				// Marker lookup runs off the UI thread; the grid is built and given to monthView
				// through RunOnUiThread, because views must be touched on the UI thread.
				ThreadPool.QueueUserWorkItem((o) => {
					IDictionary<DateTime, IList<View>> markers;
					// The pager creates several pages at once; their work items share the cache.
					lock(markersOfMonthCache) {
					if(markersOfMonthCache.ContainsKey(key)) {
						markers = markersOfMonthCache[key];
					} else {
						// The range is widened by six days before and five after the month, so
						// grid days from neighbouring months get markers too; the grid can start
						// up to six days early.
						markers = MLCalendarPageView.config.calendarDelegate.markersOfMonth(from.AddDays(-6),till.AddDays(5));
						markersOfMonthCache.Add(key, markers);
					}
					}

					_fragmentActivity.RunOnUiThread(() => {
							var monthDescriptor = new MLMonthDescriptor(from.Month, from.Year, from, from.ToString(monthNameFormat));
							monthView.init(monthDescriptor, getMonthCells(monthDescriptor, from, markers), MLCalendarPageView.config);
					});
				});

				return monthView;
			}

			/// <summary>
			/// Builds rows of seven cell descriptors starting on the culture's first day of week at
			/// or before day 1. Every cell starts selectable, unselected and with no range state;
			/// marks are attached when the dictionary has an entry for that exact DateTime.
			/// </summary>
			IList<IList<MLMonthCellDescriptor>> getMonthCells(MLMonthDescriptor monthDescriptor, DateTime startCal, IDictionary<DateTime, IList<View>> markers) {

				DateTime cal = new DateTime(startCal.Year, startCal.Month, 1);

				IList<IList<MLMonthCellDescriptor>> cells = new List<IList<MLMonthCellDescriptor>>();

				int firstDayOfWeek = (int)System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek;
				// offsetDays ends in -6..0. With Monday first and a month starting on Wednesday, 1
				// - 3 = -2, so the grid starts two days earlier; a month starting on Sunday gives
				// 1, turned into -6.
				int offsetDays = firstDayOfWeek - (int)cal.DayOfWeek;

				if (offsetDays > 0) {
					offsetDays -= 7;
				}

				cal = cal.AddDays(offsetDays);

				// Rows are added while cal is in or before the described month. For January,
				// leading December days pass through the year test; for December, rows stop once
				// cal reaches January of the next year and fails the second check.
				while ((cal.Month < (monthDescriptor.getMonth() + 1) || cal.Year < monthDescriptor.getYear()) && cal.Year <= monthDescriptor.getYear()) {
					IList<MLMonthCellDescriptor> weekCells = new List<MLMonthCellDescriptor>();
					cells.Add(weekCells);
					for (int i = 0; i < 7; i++) {

						DateTime date = cal;
						bool isCurrentMonth = cal.Month == monthDescriptor.getMonth();
						bool isToday = sameDate(cal, today);
						int value = cal.Day;
						MLMonthCellDescriptorRangeState rangeState = MLMonthCellDescriptorRangeState.NONE;
						bool isSelectable = true;
						bool isSelected = false;
						IList<View> marks = null;
						if (markers.ContainsKey(cal)) {
							marks = markers[cal];
						}
						weekCells.Add(new MLMonthCellDescriptor(date, isCurrentMonth, isSelectable, isSelected, isToday, value, rangeState, marks));
						cal = cal.AddDays(1);
					}
				}
				return cells;
			}

			/// <summary>
			/// Compares calendar dates only, since today holds DateTime.Now with its time of day.
			/// </summary>
			static bool sameDate(DateTime cal, DateTime selectedDate) {
				return cal.Month == selectedDate.Month && cal.Year == selectedDate.Year && cal.Day == selectedDate.Day;
			}

			public int getPageNumber() {
				return pageNumber;
			}
		}

		private class MLCalendarPagerChangeListener : Java.Lang.Object, IOnPageChangeListener {

			int initialmonth;
			int initialyear;

			public MLCalendarPagerChangeListener(int initialmonth, int initialyear) {
				this.initialmonth = initialmonth;
				this.initialyear = initialyear;
			}

			/// <summary>
			/// Stored in the static pageNumber so the next init reopens this page.
			/// </summary>
			public void OnPageSelected(int position) {
				pageNumber = position;
				int jumpYear = initialyear - 1;
				int jumpMonth = initialmonth + MLCalendarPageView.pageNumber;
				while(jumpMonth > 12) {
					jumpMonth -= 12;
					jumpYear++;
				}
				// Keeps today's day number but clamps it to the target month's length: on the
				// 31st, a 30-day month gives day 30.
				int day = Math.Min(DateTime.Now.Day, DateTime.DaysInMonth(jumpYear, jumpMonth));
				var date = new DateTime(jumpYear, jumpMonth, day);
				MLCalendarPageView.config.calendarDelegate.onChange(date);
			}

			public void OnPageScrollStateChanged(int state) {
			}

			public void OnPageScrolled(int position, float positionOffset, int positionOffsetPixels) {
				
			}
		}
	}

	/// <summary>
	/// Settings read through the static MLCalendarPageView.config; initialyear 0 selects the
	/// current month.
	/// </summary>
	public class MLCalendarConfig {
		public int initialmonth;
		public int initialyear;
		public MLCalendarDelegate calendarDelegate;
		public MLMonthListener cellClickListener;
		public bool showMonthTitle = true;
	}
}
