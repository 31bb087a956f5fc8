#pragma warning disable 1591

namespace br.com.lanraro.commons.android {
	
	
	/// <summary>
	///  Design-time value holder
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public class Resource {
		
		static Resource() {
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}
		
		public Resource() {
		}
		
		public class Attribute {
			
			// aapt resource value: 0x7f010003
			public static int axisColor = 2130771971;
			
			// aapt resource value: 0x7f010004
			public static int axisLeftMargin = 2130771972;
			
			// aapt resource value: 0x7f010007
			public static int barsFill = 2130771975;
			
			// aapt resource value: 0x7f010008
			public static int barsMargin = 2130771976;
			
			// aapt resource value: 0x7f010018
			public static int char_representation = 2130771992;
			
			// aapt resource value: 0x7f010000
			public static int collapsedLength = 2130771968;
			
			// aapt resource value: 0x7f01001b
			public static int fontPath = 2130771995;
			
			// aapt resource value: 0x7f01000b
			public static int gradientsBottomColor = 2130771979;
			
			// aapt resource value: 0x7f01000a
			public static int gradientsTopColor = 2130771978;
			
			// aapt resource value: 0x7f010013
			public static int imageHeight = 2130771987;
			
			// aapt resource value: 0x7f010016
			public static int imageReflectionRatio = 2130771990;
			
			// aapt resource value: 0x7f010012
			public static int imageWidth = 2130771986;
			
			// aapt resource value: 0x7f010001
			public static int labelsColor = 2130771969;
			
			// aapt resource value: 0x7f010002
			public static int labelsSize = 2130771970;
			
			// aapt resource value: 0x7f010009
			public static int linesColor = 2130771977;
			
			// aapt resource value: 0x7f010017
			public static int mask = 2130771991;
			
			// aapt resource value: 0x7f010019
			public static int mask_fill = 2130771993;
			
			// aapt resource value: 0x7f010015
			public static int reflectionGap = 2130771989;
			
			// aapt resource value: 0x7f010006
			public static int sidewayText = 2130771974;
			
			// aapt resource value: 0x7f01000d
			public static int state_current_month = 2130771981;
			
			// aapt resource value: 0x7f01000f
			public static int state_range_first = 2130771983;
			
			// aapt resource value: 0x7f010011
			public static int state_range_last = 2130771985;
			
			// aapt resource value: 0x7f010010
			public static int state_range_middle = 2130771984;
			
			// aapt resource value: 0x7f01000c
			public static int state_selectable = 2130771980;
			
			// aapt resource value: 0x7f01000e
			public static int state_today = 2130771982;
			
			// aapt resource value: 0x7f01001a
			public static int typeface = 2130771994;
			
			// aapt resource value: 0x7f010005
			public static int valueLabelsAmount = 2130771973;
			
			// aapt resource value: 0x7f010014
			public static int withReflection = 2130771988;
			
			static Attribute() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Attribute() {
			}
		}
		
		public class Color {
			
			// aapt resource value: 0x7f040000
			public static int calendar_active_month_bg = 2130968576;
			
			// aapt resource value: 0x7f040001
			public static int calendar_bg = 2130968577;
			
			// aapt resource value: 0x7f040002
			public static int calendar_divider = 2130968578;
			
			// aapt resource value: 0x7f040003
			public static int calendar_inactive_month_bg = 2130968579;
			
			// aapt resource value: 0x7f040004
			public static int calendar_selected_day_bg = 2130968580;
			
			// aapt resource value: 0x7f040005
			public static int calendar_selected_range_bg = 2130968581;
			
			// aapt resource value: 0x7f040007
			public static int calendar_text_active = 2130968583;
			
			// aapt resource value: 0x7f040006
			public static int calendar_text_inactive = 2130968582;
			
			// aapt resource value: 0x7f040008
			public static int calendar_text_selected = 2130968584;
			
			// aapt resource value: 0x7f04000b
			public static int calendar_text_selector = 2130968587;
			
			// aapt resource value: 0x7f040009
			public static int calendar_text_unselectable = 2130968585;
			
			// aapt resource value: 0x7f04000a
			public static int gray = 2130968586;
			
			static Color() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Color() {
			}
		}
		
		public class Dimension {
			
			// aapt resource value: 0x7f050000
			public static int calendar_day_headers_paddingbottom = 2131034112;
			
			// aapt resource value: 0x7f050002
			public static int calendar_month_title_bottommargin = 2131034114;
			
			// aapt resource value: 0x7f050001
			public static int calendar_month_topmargin = 2131034113;
			
			// aapt resource value: 0x7f050003
			public static int calendar_text_medium = 2131034115;
			
			// aapt resource value: 0x7f050004
			public static int calendar_text_small = 2131034116;
			
			static Dimension() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Dimension() {
			}
		}
		
		public class Drawable {
			
			// aapt resource value: 0x7f020000
			public static int calendar_bg_selector = 2130837504;
			
			// aapt resource value: 0x7f020001
			public static int scrubber_control_normal_holo = 2130837505;
			
			// aapt resource value: 0x7f020002
			public static int scrubber_control_pressed_holo = 2130837506;
			
			static Drawable() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable() {
			}
		}
		
		public class Id {
			
			// aapt resource value: 0x7f080003
			public static int btnDialogNao = 2131230723;
			
			// aapt resource value: 0x7f080002
			public static int btnDialogSim = 2131230722;
			
			// aapt resource value: 0x7f080005
			public static int calendar_grid = 2131230725;
			
			// aapt resource value: 0x7f080006
			public static int opt_camera = 2131230726;
			
			// aapt resource value: 0x7f080007
			public static int opt_galeria = 2131230727;
			
			// aapt resource value: 0x7f080001
			public static int textDialogMessage = 2131230721;
			
			// aapt resource value: 0x7f080000
			public static int textOfCell = 2131230720;
			
			// aapt resource value: 0x7f08000a
			public static int textToastSubtitulo = 2131230730;
			
			// aapt resource value: 0x7f080009
			public static int textToastTitulo = 2131230729;
			
			// aapt resource value: 0x7f080004
			public static int title = 2131230724;
			
			// aapt resource value: 0x7f080008
			public static int toast_root = 2131230728;
			
			static Id() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id() {
			}
		}
		
		public class Layout {
			
			// aapt resource value: 0x7f030000
			public static int cell = 2130903040;
			
			// aapt resource value: 0x7f030001
			public static int dialog = 2130903041;
			
			// aapt resource value: 0x7f030002
			public static int month = 2130903042;
			
			// aapt resource value: 0x7f030003
			public static int photo_grabber_menu = 2130903043;
			
			// aapt resource value: 0x7f030004
			public static int Toast_Error = 2130903044;
			
			// aapt resource value: 0x7f030005
			public static int Toast_Success = 2130903045;
			
			// aapt resource value: 0x7f030006
			public static int week = 2130903046;
			
			static Layout() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout() {
			}
		}
		
		public class String {
			
			// aapt resource value: 0x7f060004
			public static int calendarrowviewtag = 2131099652;
			
			// aapt resource value: 0x7f060009
			public static int camera = 2131099657;
			
			// aapt resource value: 0x7f060001
			public static int day_name_format = 2131099649;
			
			// aapt resource value: 0x7f060007
			public static int dialogConfirmationNao = 2131099655;
			
			// aapt resource value: 0x7f060006
			public static int dialogConfirmationSim = 2131099654;
			
			// aapt resource value: 0x7f060008
			public static int galeria = 2131099656;
			
			// aapt resource value: 0x7f060002
			public static int invalid_date = 2131099650;
			
			// aapt resource value: 0x7f060000
			public static int library_name = 2131099648;
			
			// aapt resource value: 0x7f060005
			public static int lorenIpsum = 2131099653;
			
			// aapt resource value: 0x7f060003
			public static int month_name_format = 2131099651;
			
			static String() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String() {
			}
		}
		
		public class Style {
			
			// aapt resource value: 0x7f070001
			public static int CalendarCell = 2131165185;
			
			// aapt resource value: 0x7f070003
			public static int CalendarCell_CalendarDate = 2131165187;
			
			// aapt resource value: 0x7f070002
			public static int CalendarCell_DayHeader = 2131165186;
			
			// aapt resource value: 0x7f070000
			public static int CalendarTitle = 2131165184;
			
			static Style() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Style() {
			}
		}
		
		public class Styleable {
			
			// aapt resource value: [2130771980,2130771981,2130771982,2130771983,2130771984,2130771985]
			public static int[] Calendar_cell = new int[] {
					2130771980,
					2130771981,
					2130771982,
					2130771983,
					2130771984,
					2130771985};
			
			// aapt resource value: 1
			public static int Calendar_cell_state_current_month = 1;
			
			// aapt resource value: 3
			public static int Calendar_cell_state_range_first = 3;
			
			// aapt resource value: 5
			public static int Calendar_cell_state_range_last = 5;
			
			// aapt resource value: 4
			public static int Calendar_cell_state_range_middle = 4;
			
			// aapt resource value: 0
			public static int Calendar_cell_state_selectable = 0;
			
			// aapt resource value: 2
			public static int Calendar_cell_state_today = 2;
			
			// aapt resource value: [2130771986,2130771987,2130771988,2130771989,2130771990]
			public static int[] CoverFlow = new int[] {
					2130771986,
					2130771987,
					2130771988,
					2130771989,
					2130771990};
			
			// aapt resource value: 1
			public static int CoverFlow_imageHeight = 1;
			
			// aapt resource value: 4
			public static int CoverFlow_imageReflectionRatio = 4;
			
			// aapt resource value: 0
			public static int CoverFlow_imageWidth = 0;
			
			// aapt resource value: 3
			public static int CoverFlow_reflectionGap = 3;
			
			// aapt resource value: 2
			public static int CoverFlow_withReflection = 2;
			
			// aapt resource value: [2130771975,2130771976]
			public static int[] MLChartBarsView = new int[] {
					2130771975,
					2130771976};
			
			// aapt resource value: 0
			public static int MLChartBarsView_barsFill = 0;
			
			// aapt resource value: 1
			public static int MLChartBarsView_barsMargin = 1;
			
			// aapt resource value: [2130771977,2130771978,2130771979]
			public static int[] MLChartLinesView = new int[] {
					2130771977,
					2130771978,
					2130771979};
			
			// aapt resource value: 2
			public static int MLChartLinesView_gradientsBottomColor = 2;
			
			// aapt resource value: 1
			public static int MLChartLinesView_gradientsTopColor = 1;
			
			// aapt resource value: 0
			public static int MLChartLinesView_linesColor = 0;
			
			// aapt resource value: [2130771969,2130771970,2130771971,2130771972,2130771973,2130771974]
			public static int[] MLChartView = new int[] {
					2130771969,
					2130771970,
					2130771971,
					2130771972,
					2130771973,
					2130771974};
			
			// aapt resource value: 2
			public static int MLChartView_axisColor = 2;
			
			// aapt resource value: 3
			public static int MLChartView_axisLeftMargin = 3;
			
			// aapt resource value: 0
			public static int MLChartView_labelsColor = 0;
			
			// aapt resource value: 1
			public static int MLChartView_labelsSize = 1;
			
			// aapt resource value: 5
			public static int MLChartView_sidewayText = 5;
			
			// aapt resource value: 4
			public static int MLChartView_valueLabelsAmount = 4;
			
			// aapt resource value: [2130771968]
			public static int[] MLCollapsedText = new int[] {
					2130771968};
			
			// aapt resource value: 0
			public static int MLCollapsedText_collapsedLength = 0;
			
			// aapt resource value: [16843028,16843029]
			public static int[] MLInlineLayout = new int[] {
					16843028,
					16843029};
			
			// aapt resource value: 0
			public static int MLInlineLayout_android_horizontalSpacing = 0;
			
			// aapt resource value: 1
			public static int MLInlineLayout_android_verticalSpacing = 1;
			
			// aapt resource value: [2130771994]
			public static int[] LanraRo = new int[] {
					2130771994};
			
			// aapt resource value: 0
			public static int LanraRo_typeface = 0;
			
			// aapt resource value: [2130771991,2130771992,2130771993]
			public static int[] MaskedEditText = new int[] {
					2130771991,
					2130771992,
					2130771993};
			
			// aapt resource value: 1
			public static int MaskedEditText_char_representation = 1;
			
			// aapt resource value: 0
			public static int MaskedEditText_mask = 0;
			
			// aapt resource value: 2
			public static int MaskedEditText_mask_fill = 2;
			
			static Styleable() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Styleable() {
			}
		}
	}
}
#pragma warning restore 1591
