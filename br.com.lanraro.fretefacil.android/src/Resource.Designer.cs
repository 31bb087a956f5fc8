#pragma warning disable 1591

namespace br.com.lanraro.fretefacil.android {
	
	
	/// <summary>
	///  Wrapper for Android resources
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public partial class Resource {
		
		static Resource() {
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}
		
		public static void UpdateIdValues() {
			global::Calligraphy.Resource.Attribute.fontPath = global::br.com.lanraro.fretefacil.android.Resource.Attribute.fontPath;
			global::br.com.lanraro.commons.dao.Resource.String.library_name = global::br.com.lanraro.fretefacil.android.Resource.String.library_name;
			global::br.com.lanraro.commons.Resource.String.library_name = global::br.com.lanraro.fretefacil.android.Resource.String.library_name;
			global::Xamarin.InAppBilling.Resource.String.library_name = global::br.com.lanraro.fretefacil.android.Resource.String.library_name;
			global::br.com.lanraro.commons.android.Resource.Attribute.axisColor = global::br.com.lanraro.fretefacil.android.Resource.Attribute.axisColor;
			global::br.com.lanraro.commons.android.Resource.Attribute.axisLeftMargin = global::br.com.lanraro.fretefacil.android.Resource.Attribute.axisLeftMargin;
			global::br.com.lanraro.commons.android.Resource.Attribute.barsFill = global::br.com.lanraro.fretefacil.android.Resource.Attribute.barsFill;
			global::br.com.lanraro.commons.android.Resource.Attribute.barsMargin = global::br.com.lanraro.fretefacil.android.Resource.Attribute.barsMargin;
			global::br.com.lanraro.commons.android.Resource.Attribute.char_representation = global::br.com.lanraro.fretefacil.android.Resource.Attribute.char_representation;
			global::br.com.lanraro.commons.android.Resource.Attribute.collapsedLength = global::br.com.lanraro.fretefacil.android.Resource.Attribute.collapsedLength;
			global::br.com.lanraro.commons.android.Resource.Attribute.fontPath = global::br.com.lanraro.fretefacil.android.Resource.Attribute.fontPath;
			global::br.com.lanraro.commons.android.Resource.Attribute.gradientsBottomColor = global::br.com.lanraro.fretefacil.android.Resource.Attribute.gradientsBottomColor;
			global::br.com.lanraro.commons.android.Resource.Attribute.gradientsTopColor = global::br.com.lanraro.fretefacil.android.Resource.Attribute.gradientsTopColor;
			global::br.com.lanraro.commons.android.Resource.Attribute.imageHeight = global::br.com.lanraro.fretefacil.android.Resource.Attribute.imageHeight;
			global::br.com.lanraro.commons.android.Resource.Attribute.imageReflectionRatio = global::br.com.lanraro.fretefacil.android.Resource.Attribute.imageReflectionRatio;
			global::br.com.lanraro.commons.android.Resource.Attribute.imageWidth = global::br.com.lanraro.fretefacil.android.Resource.Attribute.imageWidth;
			global::br.com.lanraro.commons.android.Resource.Attribute.labelsColor = global::br.com.lanraro.fretefacil.android.Resource.Attribute.labelsColor;
			global::br.com.lanraro.commons.android.Resource.Attribute.labelsSize = global::br.com.lanraro.fretefacil.android.Resource.Attribute.labelsSize;
			global::br.com.lanraro.commons.android.Resource.Attribute.linesColor = global::br.com.lanraro.fretefacil.android.Resource.Attribute.linesColor;
			global::br.com.lanraro.commons.android.Resource.Attribute.mask = global::br.com.lanraro.fretefacil.android.Resource.Attribute.mask;
			global::br.com.lanraro.commons.android.Resource.Attribute.mask_fill = global::br.com.lanraro.fretefacil.android.Resource.Attribute.mask_fill;
			global::br.com.lanraro.commons.android.Resource.Attribute.reflectionGap = global::br.com.lanraro.fretefacil.android.Resource.Attribute.reflectionGap;
			global::br.com.lanraro.commons.android.Resource.Attribute.sidewayText = global::br.com.lanraro.fretefacil.android.Resource.Attribute.sidewayText;
			global::br.com.lanraro.commons.android.Resource.Attribute.state_current_month = global::br.com.lanraro.fretefacil.android.Resource.Attribute.state_current_month;
			global::br.com.lanraro.commons.android.Resource.Attribute.state_range_first = global::br.com.lanraro.fretefacil.android.Resource.Attribute.state_range_first;
			global::br.com.lanraro.commons.android.Resource.Attribute.state_range_last = global::br.com.lanraro.fretefacil.android.Resource.Attribute.state_range_last;
			global::br.com.lanraro.commons.android.Resource.Attribute.state_range_middle = global::br.com.lanraro.fretefacil.android.Resource.Attribute.state_range_middle;
			global::br.com.lanraro.commons.android.Resource.Attribute.state_selectable = global::br.com.lanraro.fretefacil.android.Resource.Attribute.state_selectable;
			global::br.com.lanraro.commons.android.Resource.Attribute.state_today = global::br.com.lanraro.fretefacil.android.Resource.Attribute.state_today;
			global::br.com.lanraro.commons.android.Resource.Attribute.typeface = global::br.com.lanraro.fretefacil.android.Resource.Attribute.typeface;
			global::br.com.lanraro.commons.android.Resource.Attribute.valueLabelsAmount = global::br.com.lanraro.fretefacil.android.Resource.Attribute.valueLabelsAmount;
			global::br.com.lanraro.commons.android.Resource.Attribute.withReflection = global::br.com.lanraro.fretefacil.android.Resource.Attribute.withReflection;
			global::br.com.lanraro.commons.android.Resource.Color.calendar_active_month_bg = global::br.com.lanraro.fretefacil.android.Resource.Color.calendar_active_month_bg;
			global::br.com.lanraro.commons.android.Resource.Color.calendar_bg = global::br.com.lanraro.fretefacil.android.Resource.Color.calendar_bg;
			global::br.com.lanraro.commons.android.Resource.Color.calendar_divider = global::br.com.lanraro.fretefacil.android.Resource.Color.calendar_divider;
			global::br.com.lanraro.commons.android.Resource.Color.calendar_inactive_month_bg = global::br.com.lanraro.fretefacil.android.Resource.Color.calendar_inactive_month_bg;
			global::br.com.lanraro.commons.android.Resource.Color.calendar_selected_day_bg = global::br.com.lanraro.fretefacil.android.Resource.Color.calendar_selected_day_bg;
			global::br.com.lanraro.commons.android.Resource.Color.calendar_selected_range_bg = global::br.com.lanraro.fretefacil.android.Resource.Color.calendar_selected_range_bg;
			global::br.com.lanraro.commons.android.Resource.Color.calendar_text_active = global::br.com.lanraro.fretefacil.android.Resource.Color.calendar_text_active;
			global::br.com.lanraro.commons.android.Resource.Color.calendar_text_inactive = global::br.com.lanraro.fretefacil.android.Resource.Color.calendar_text_inactive;
			global::br.com.lanraro.commons.android.Resource.Color.calendar_text_selected = global::br.com.lanraro.fretefacil.android.Resource.Color.calendar_text_selected;
			global::br.com.lanraro.commons.android.Resource.Color.calendar_text_selector = global::br.com.lanraro.fretefacil.android.Resource.Color.calendar_text_selector;
			global::br.com.lanraro.commons.android.Resource.Color.calendar_text_unselectable = global::br.com.lanraro.fretefacil.android.Resource.Color.calendar_text_unselectable;
			global::br.com.lanraro.commons.android.Resource.Color.gray = global::br.com.lanraro.fretefacil.android.Resource.Color.gray;
			global::br.com.lanraro.commons.android.Resource.Dimension.calendar_day_headers_paddingbottom = global::br.com.lanraro.fretefacil.android.Resource.Dimension.calendar_day_headers_paddingbottom;
			global::br.com.lanraro.commons.android.Resource.Dimension.calendar_month_title_bottommargin = global::br.com.lanraro.fretefacil.android.Resource.Dimension.calendar_month_title_bottommargin;
			global::br.com.lanraro.commons.android.Resource.Dimension.calendar_month_topmargin = global::br.com.lanraro.fretefacil.android.Resource.Dimension.calendar_month_topmargin;
			global::br.com.lanraro.commons.android.Resource.Dimension.calendar_text_medium = global::br.com.lanraro.fretefacil.android.Resource.Dimension.calendar_text_medium;
			global::br.com.lanraro.commons.android.Resource.Dimension.calendar_text_small = global::br.com.lanraro.fretefacil.android.Resource.Dimension.calendar_text_small;
			global::br.com.lanraro.commons.android.Resource.Drawable.calendar_bg_selector = global::br.com.lanraro.fretefacil.android.Resource.Drawable.calendar_bg_selector;
			global::br.com.lanraro.commons.android.Resource.Drawable.scrubber_control_normal_holo = global::br.com.lanraro.fretefacil.android.Resource.Drawable.scrubber_control_normal_holo;
			global::br.com.lanraro.commons.android.Resource.Drawable.scrubber_control_pressed_holo = global::br.com.lanraro.fretefacil.android.Resource.Drawable.scrubber_control_pressed_holo;
			global::br.com.lanraro.commons.android.Resource.Id.btnDialogNao = global::br.com.lanraro.fretefacil.android.Resource.Id.btnDialogNao;
			global::br.com.lanraro.commons.android.Resource.Id.btnDialogSim = global::br.com.lanraro.fretefacil.android.Resource.Id.btnDialogSim;
			global::br.com.lanraro.commons.android.Resource.Id.calendar_grid = global::br.com.lanraro.fretefacil.android.Resource.Id.calendar_grid;
			global::br.com.lanraro.commons.android.Resource.Id.opt_camera = global::br.com.lanraro.fretefacil.android.Resource.Id.opt_camera;
			global::br.com.lanraro.commons.android.Resource.Id.opt_galeria = global::br.com.lanraro.fretefacil.android.Resource.Id.opt_galeria;
			global::br.com.lanraro.commons.android.Resource.Id.textDialogMessage = global::br.com.lanraro.fretefacil.android.Resource.Id.textDialogMessage;
			global::br.com.lanraro.commons.android.Resource.Id.textOfCell = global::br.com.lanraro.fretefacil.android.Resource.Id.textOfCell;
			global::br.com.lanraro.commons.android.Resource.Id.textToastSubtitulo = global::br.com.lanraro.fretefacil.android.Resource.Id.textToastSubtitulo;
			global::br.com.lanraro.commons.android.Resource.Id.textToastTitulo = global::br.com.lanraro.fretefacil.android.Resource.Id.textToastTitulo;
			global::br.com.lanraro.commons.android.Resource.Id.title = global::br.com.lanraro.fretefacil.android.Resource.Id.title;
			global::br.com.lanraro.commons.android.Resource.Id.toast_root = global::br.com.lanraro.fretefacil.android.Resource.Id.toast_root;
			global::br.com.lanraro.commons.android.Resource.Layout.cell = global::br.com.lanraro.fretefacil.android.Resource.Layout.cell;
			global::br.com.lanraro.commons.android.Resource.Layout.dialog = global::br.com.lanraro.fretefacil.android.Resource.Layout.dialog;
			global::br.com.lanraro.commons.android.Resource.Layout.month = global::br.com.lanraro.fretefacil.android.Resource.Layout.month;
			global::br.com.lanraro.commons.android.Resource.Layout.photo_grabber_menu = global::br.com.lanraro.fretefacil.android.Resource.Layout.photo_grabber_menu;
			global::br.com.lanraro.commons.android.Resource.Layout.Toast_Error = global::br.com.lanraro.fretefacil.android.Resource.Layout.Toast_Error;
			global::br.com.lanraro.commons.android.Resource.Layout.Toast_Success = global::br.com.lanraro.fretefacil.android.Resource.Layout.Toast_Success;
			global::br.com.lanraro.commons.android.Resource.Layout.week = global::br.com.lanraro.fretefacil.android.Resource.Layout.week;
			global::br.com.lanraro.commons.android.Resource.String.calendarrowviewtag = global::br.com.lanraro.fretefacil.android.Resource.String.calendarrowviewtag;
			global::br.com.lanraro.commons.android.Resource.String.camera = global::br.com.lanraro.fretefacil.android.Resource.String.camera;
			global::br.com.lanraro.commons.android.Resource.String.day_name_format = global::br.com.lanraro.fretefacil.android.Resource.String.day_name_format;
			global::br.com.lanraro.commons.android.Resource.String.dialogConfirmationNao = global::br.com.lanraro.fretefacil.android.Resource.String.dialogConfirmationNao;
			global::br.com.lanraro.commons.android.Resource.String.dialogConfirmationSim = global::br.com.lanraro.fretefacil.android.Resource.String.dialogConfirmationSim;
			global::br.com.lanraro.commons.android.Resource.String.galeria = global::br.com.lanraro.fretefacil.android.Resource.String.galeria;
			global::br.com.lanraro.commons.android.Resource.String.invalid_date = global::br.com.lanraro.fretefacil.android.Resource.String.invalid_date;
			global::br.com.lanraro.commons.android.Resource.String.library_name = global::br.com.lanraro.fretefacil.android.Resource.String.library_name;
			global::br.com.lanraro.commons.android.Resource.String.lorenIpsum = global::br.com.lanraro.fretefacil.android.Resource.String.lorenIpsum;
			global::br.com.lanraro.commons.android.Resource.String.month_name_format = global::br.com.lanraro.fretefacil.android.Resource.String.month_name_format;
			global::br.com.lanraro.commons.android.Resource.Style.CalendarCell = global::br.com.lanraro.fretefacil.android.Resource.Style.CalendarCell;
			global::br.com.lanraro.commons.android.Resource.Style.CalendarCell_CalendarDate = global::br.com.lanraro.fretefacil.android.Resource.Style.CalendarCell_CalendarDate;
			global::br.com.lanraro.commons.android.Resource.Style.CalendarCell_DayHeader = global::br.com.lanraro.fretefacil.android.Resource.Style.CalendarCell_DayHeader;
			global::br.com.lanraro.commons.android.Resource.Style.CalendarTitle = global::br.com.lanraro.fretefacil.android.Resource.Style.CalendarTitle;
			global::br.com.lanraro.commons.android.Resource.Styleable.Calendar_cell = global::br.com.lanraro.fretefacil.android.Resource.Styleable.Calendar_cell;
			global::br.com.lanraro.commons.android.Resource.Styleable.Calendar_cell_state_current_month = global::br.com.lanraro.fretefacil.android.Resource.Styleable.Calendar_cell_state_current_month;
			global::br.com.lanraro.commons.android.Resource.Styleable.Calendar_cell_state_range_first = global::br.com.lanraro.fretefacil.android.Resource.Styleable.Calendar_cell_state_range_first;
			global::br.com.lanraro.commons.android.Resource.Styleable.Calendar_cell_state_range_last = global::br.com.lanraro.fretefacil.android.Resource.Styleable.Calendar_cell_state_range_last;
			global::br.com.lanraro.commons.android.Resource.Styleable.Calendar_cell_state_range_middle = global::br.com.lanraro.fretefacil.android.Resource.Styleable.Calendar_cell_state_range_middle;
			global::br.com.lanraro.commons.android.Resource.Styleable.Calendar_cell_state_selectable = global::br.com.lanraro.fretefacil.android.Resource.Styleable.Calendar_cell_state_selectable;
			global::br.com.lanraro.commons.android.Resource.Styleable.Calendar_cell_state_today = global::br.com.lanraro.fretefacil.android.Resource.Styleable.Calendar_cell_state_today;
			global::br.com.lanraro.commons.android.Resource.Styleable.CoverFlow = global::br.com.lanraro.fretefacil.android.Resource.Styleable.CoverFlow;
			global::br.com.lanraro.commons.android.Resource.Styleable.CoverFlow_imageHeight = global::br.com.lanraro.fretefacil.android.Resource.Styleable.CoverFlow_imageHeight;
			global::br.com.lanraro.commons.android.Resource.Styleable.CoverFlow_imageReflectionRatio = global::br.com.lanraro.fretefacil.android.Resource.Styleable.CoverFlow_imageReflectionRatio;
			global::br.com.lanraro.commons.android.Resource.Styleable.CoverFlow_imageWidth = global::br.com.lanraro.fretefacil.android.Resource.Styleable.CoverFlow_imageWidth;
			global::br.com.lanraro.commons.android.Resource.Styleable.CoverFlow_reflectionGap = global::br.com.lanraro.fretefacil.android.Resource.Styleable.CoverFlow_reflectionGap;
			global::br.com.lanraro.commons.android.Resource.Styleable.CoverFlow_withReflection = global::br.com.lanraro.fretefacil.android.Resource.Styleable.CoverFlow_withReflection;
			global::br.com.lanraro.commons.android.Resource.Styleable.MLChartBarsView = global::br.com.lanraro.fretefacil.android.Resource.Styleable.MLChartBarsView;
			global::br.com.lanraro.commons.android.Resource.Styleable.MLChartBarsView_barsFill = global::br.com.lanraro.fretefacil.android.Resource.Styleable.MLChartBarsView_barsFill;
			global::br.com.lanraro.commons.android.Resource.Styleable.MLChartBarsView_barsMargin = global::br.com.lanraro.fretefacil.android.Resource.Styleable.MLChartBarsView_barsMargin;
			global::br.com.lanraro.commons.android.Resource.Styleable.MLChartLinesView = global::br.com.lanraro.fretefacil.android.Resource.Styleable.MLChartLinesView;
			global::br.com.lanraro.commons.android.Resource.Styleable.MLChartLinesView_gradientsBottomColor = global::br.com.lanraro.fretefacil.android.Resource.Styleable.MLChartLinesView_gradientsBottomColor;
			global::br.com.lanraro.commons.android.Resource.Styleable.MLChartLinesView_gradientsTopColor = global::br.com.lanraro.fretefacil.android.Resource.Styleable.MLChartLinesView_gradientsTopColor;
			global::br.com.lanraro.commons.android.Resource.Styleable.MLChartLinesView_linesColor = global::br.com.lanraro.fretefacil.android.Resource.Styleable.MLChartLinesView_linesColor;
			global::br.com.lanraro.commons.android.Resource.Styleable.MLChartView = global::br.com.lanraro.fretefacil.android.Resource.Styleable.MLChartView;
			global::br.com.lanraro.commons.android.Resource.Styleable.MLChartView_axisColor = global::br.com.lanraro.fretefacil.android.Resource.Styleable.MLChartView_axisColor;
			global::br.com.lanraro.commons.android.Resource.Styleable.MLChartView_axisLeftMargin = global::br.com.lanraro.fretefacil.android.Resource.Styleable.MLChartView_axisLeftMargin;
			global::br.com.lanraro.commons.android.Resource.Styleable.MLChartView_labelsColor = global::br.com.lanraro.fretefacil.android.Resource.Styleable.MLChartView_labelsColor;
			global::br.com.lanraro.commons.android.Resource.Styleable.MLChartView_labelsSize = global::br.com.lanraro.fretefacil.android.Resource.Styleable.MLChartView_labelsSize;
			global::br.com.lanraro.commons.android.Resource.Styleable.MLChartView_sidewayText = global::br.com.lanraro.fretefacil.android.Resource.Styleable.MLChartView_sidewayText;
			global::br.com.lanraro.commons.android.Resource.Styleable.MLChartView_valueLabelsAmount = global::br.com.lanraro.fretefacil.android.Resource.Styleable.MLChartView_valueLabelsAmount;
			global::br.com.lanraro.commons.android.Resource.Styleable.MLCollapsedText = global::br.com.lanraro.fretefacil.android.Resource.Styleable.MLCollapsedText;
			global::br.com.lanraro.commons.android.Resource.Styleable.MLCollapsedText_collapsedLength = global::br.com.lanraro.fretefacil.android.Resource.Styleable.MLCollapsedText_collapsedLength;
			global::br.com.lanraro.commons.android.Resource.Styleable.MLInlineLayout = global::br.com.lanraro.fretefacil.android.Resource.Styleable.MLInlineLayout;
			global::br.com.lanraro.commons.android.Resource.Styleable.MLInlineLayout_android_horizontalSpacing = global::br.com.lanraro.fretefacil.android.Resource.Styleable.MLInlineLayout_android_horizontalSpacing;
			global::br.com.lanraro.commons.android.Resource.Styleable.MLInlineLayout_android_verticalSpacing = global::br.com.lanraro.fretefacil.android.Resource.Styleable.MLInlineLayout_android_verticalSpacing;
			global::br.com.lanraro.commons.android.Resource.Styleable.LanraRo = global::br.com.lanraro.fretefacil.android.Resource.Styleable.LanraRo;
			global::br.com.lanraro.commons.android.Resource.Styleable.LanraRo_typeface = global::br.com.lanraro.fretefacil.android.Resource.Styleable.LanraRo_typeface;
			global::br.com.lanraro.commons.android.Resource.Styleable.MaskedEditText = global::br.com.lanraro.fretefacil.android.Resource.Styleable.MaskedEditText;
			global::br.com.lanraro.commons.android.Resource.Styleable.MaskedEditText_char_representation = global::br.com.lanraro.fretefacil.android.Resource.Styleable.MaskedEditText_char_representation;
			global::br.com.lanraro.commons.android.Resource.Styleable.MaskedEditText_mask = global::br.com.lanraro.fretefacil.android.Resource.Styleable.MaskedEditText_mask;
			global::br.com.lanraro.commons.android.Resource.Styleable.MaskedEditText_mask_fill = global::br.com.lanraro.fretefacil.android.Resource.Styleable.MaskedEditText_mask_fill;
			global::br.com.lanraro.fretefacil.process.Resource.String.library_name = global::br.com.lanraro.fretefacil.android.Resource.String.library_name;
		}
		
		public partial class Animation {
			
			// aapt resource value: 0x7f040000
			public const int abc_fade_in = 2130968576;
			
			// aapt resource value: 0x7f040001
			public const int abc_fade_out = 2130968577;
			
			// aapt resource value: 0x7f040002
			public const int abc_slide_in_bottom = 2130968578;
			
			// aapt resource value: 0x7f040003
			public const int abc_slide_in_top = 2130968579;
			
			// aapt resource value: 0x7f040004
			public const int abc_slide_out_bottom = 2130968580;
			
			// aapt resource value: 0x7f040005
			public const int abc_slide_out_top = 2130968581;
			
			// aapt resource value: 0x7f040006
			public const int activity_close_enter = 2130968582;
			
			// aapt resource value: 0x7f040007
			public const int activity_close_exit = 2130968583;
			
			// aapt resource value: 0x7f040008
			public const int activity_open_enter = 2130968584;
			
			// aapt resource value: 0x7f040009
			public const int activity_open_exit = 2130968585;
			
			// aapt resource value: 0x7f04000a
			public const int flip_enter = 2130968586;
			
			// aapt resource value: 0x7f04000b
			public const int flip_exit = 2130968587;
			
			static Animation() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Animation() {
			}
		}
		
		public partial class Attribute {
			
			// aapt resource value: 0x7f010014
			public const int actionBarDivider = 2130771988;
			
			// aapt resource value: 0x7f010015
			public const int actionBarItemBackground = 2130771989;
			
			// aapt resource value: 0x7f010013
			public const int actionBarSize = 2130771987;
			
			// aapt resource value: 0x7f010011
			public const int actionBarSplitStyle = 2130771985;
			
			// aapt resource value: 0x7f010010
			public const int actionBarStyle = 2130771984;
			
			// aapt resource value: 0x7f01000d
			public const int actionBarTabBarStyle = 2130771981;
			
			// aapt resource value: 0x7f01000c
			public const int actionBarTabStyle = 2130771980;
			
			// aapt resource value: 0x7f01000e
			public const int actionBarTabTextStyle = 2130771982;
			
			// aapt resource value: 0x7f010012
			public const int actionBarWidgetTheme = 2130771986;
			
			// aapt resource value: 0x7f01001b
			public const int actionButtonStyle = 2130771995;
			
			// aapt resource value: 0x7f01004c
			public const int actionDropDownStyle = 2130772044;
			
			// aapt resource value: 0x7f010053
			public const int actionLayout = 2130772051;
			
			// aapt resource value: 0x7f010016
			public const int actionMenuTextAppearance = 2130771990;
			
			// aapt resource value: 0x7f010017
			public const int actionMenuTextColor = 2130771991;
			
			// aapt resource value: 0x7f010041
			public const int actionModeBackground = 2130772033;
			
			// aapt resource value: 0x7f010040
			public const int actionModeCloseButtonStyle = 2130772032;
			
			// aapt resource value: 0x7f010043
			public const int actionModeCloseDrawable = 2130772035;
			
			// aapt resource value: 0x7f010045
			public const int actionModeCopyDrawable = 2130772037;
			
			// aapt resource value: 0x7f010044
			public const int actionModeCutDrawable = 2130772036;
			
			// aapt resource value: 0x7f010049
			public const int actionModeFindDrawable = 2130772041;
			
			// aapt resource value: 0x7f010046
			public const int actionModePasteDrawable = 2130772038;
			
			// aapt resource value: 0x7f01004b
			public const int actionModePopupWindowStyle = 2130772043;
			
			// aapt resource value: 0x7f010047
			public const int actionModeSelectAllDrawable = 2130772039;
			
			// aapt resource value: 0x7f010048
			public const int actionModeShareDrawable = 2130772040;
			
			// aapt resource value: 0x7f010042
			public const int actionModeSplitBackground = 2130772034;
			
			// aapt resource value: 0x7f01003f
			public const int actionModeStyle = 2130772031;
			
			// aapt resource value: 0x7f01004a
			public const int actionModeWebSearchDrawable = 2130772042;
			
			// aapt resource value: 0x7f01000f
			public const int actionOverflowButtonStyle = 2130771983;
			
			// aapt resource value: 0x7f010055
			public const int actionProviderClass = 2130772053;
			
			// aapt resource value: 0x7f010054
			public const int actionViewClass = 2130772052;
			
			// aapt resource value: 0x7f010071
			public const int activityChooserViewStyle = 2130772081;
			
			// aapt resource value: 0x7f010073
			public const int adSize = 2130772083;
			
			// aapt resource value: 0x7f010074
			public const int adSizes = 2130772084;
			
			// aapt resource value: 0x7f010075
			public const int adUnitId = 2130772085;
			
			// aapt resource value: 0x7f010087
			public const int axisColor = 2130772103;
			
			// aapt resource value: 0x7f010088
			public const int axisLeftMargin = 2130772104;
			
			// aapt resource value: 0x7f010034
			public const int background = 2130772020;
			
			// aapt resource value: 0x7f010036
			public const int backgroundSplit = 2130772022;
			
			// aapt resource value: 0x7f010035
			public const int backgroundStacked = 2130772021;
			
			// aapt resource value: 0x7f01008b
			public const int barsFill = 2130772107;
			
			// aapt resource value: 0x7f01008c
			public const int barsMargin = 2130772108;
			
			// aapt resource value: 0x7f01001d
			public const int buttonBarButtonStyle = 2130771997;
			
			// aapt resource value: 0x7f01001c
			public const int buttonBarStyle = 2130771996;
			
			// aapt resource value: 0x7f010077
			public const int cameraBearing = 2130772087;
			
			// aapt resource value: 0x7f010078
			public const int cameraTargetLat = 2130772088;
			
			// aapt resource value: 0x7f010079
			public const int cameraTargetLng = 2130772089;
			
			// aapt resource value: 0x7f01007a
			public const int cameraTilt = 2130772090;
			
			// aapt resource value: 0x7f01007b
			public const int cameraZoom = 2130772091;
			
			// aapt resource value: 0x7f01009c
			public const int char_representation = 2130772124;
			
			// aapt resource value: 0x7f010084
			public const int collapsedLength = 2130772100;
			
			// aapt resource value: 0x7f010037
			public const int customNavigationLayout = 2130772023;
			
			// aapt resource value: 0x7f010059
			public const int disableChildrenWhenDisabled = 2130772057;
			
			// aapt resource value: 0x7f01002d
			public const int displayOptions = 2130772013;
			
			// aapt resource value: 0x7f010033
			public const int divider = 2130772019;
			
			// aapt resource value: 0x7f010020
			public const int dividerHorizontal = 2130772000;
			
			// aapt resource value: 0x7f01005b
			public const int dividerPadding = 2130772059;
			
			// aapt resource value: 0x7f01001f
			public const int dividerVertical = 2130771999;
			
			// aapt resource value: 0x7f010026
			public const int dropDownListViewStyle = 2130772006;
			
			// aapt resource value: 0x7f01004d
			public const int dropdownListPreferredItemHeight = 2130772045;
			
			// aapt resource value: 0x7f010070
			public const int expandActivityOverflowButtonDrawable = 2130772080;
			
			// aapt resource value: 0x7f010000
			public const int externalRouteEnabledDrawable = 2130771968;
			
			// aapt resource value: 0x7f01009f
			public const int fontPath = 2130772127;
			
			// aapt resource value: 0x7f01008f
			public const int gradientsBottomColor = 2130772111;
			
			// aapt resource value: 0x7f01008e
			public const int gradientsTopColor = 2130772110;
			
			// aapt resource value: 0x7f01002b
			public const int height = 2130772011;
			
			// aapt resource value: 0x7f010018
			public const int homeAsUpIndicator = 2130771992;
			
			// aapt resource value: 0x7f010038
			public const int homeLayout = 2130772024;
			
			// aapt resource value: 0x7f010031
			public const int icon = 2130772017;
			
			// aapt resource value: 0x7f01005f
			public const int iconifiedByDefault = 2130772063;
			
			// aapt resource value: 0x7f010097
			public const int imageHeight = 2130772119;
			
			// aapt resource value: 0x7f01009a
			public const int imageReflectionRatio = 2130772122;
			
			// aapt resource value: 0x7f010096
			public const int imageWidth = 2130772118;
			
			// aapt resource value: 0x7f01003a
			public const int indeterminateProgressStyle = 2130772026;
			
			// aapt resource value: 0x7f01006f
			public const int initialActivityCount = 2130772079;
			
			// aapt resource value: 0x7f01005e
			public const int isLightTheme = 2130772062;
			
			// aapt resource value: 0x7f01003c
			public const int itemPadding = 2130772028;
			
			// aapt resource value: 0x7f010085
			public const int labelsColor = 2130772101;
			
			// aapt resource value: 0x7f010086
			public const int labelsSize = 2130772102;
			
			// aapt resource value: 0x7f01008d
			public const int linesColor = 2130772109;
			
			// aapt resource value: 0x7f010051
			public const int listChoiceBackgroundIndicator = 2130772049;
			
			// aapt resource value: 0x7f010027
			public const int listPopupWindowStyle = 2130772007;
			
			// aapt resource value: 0x7f010021
			public const int listPreferredItemHeight = 2130772001;
			
			// aapt resource value: 0x7f010023
			public const int listPreferredItemHeightLarge = 2130772003;
			
			// aapt resource value: 0x7f010022
			public const int listPreferredItemHeightSmall = 2130772002;
			
			// aapt resource value: 0x7f010024
			public const int listPreferredItemPaddingLeft = 2130772004;
			
			// aapt resource value: 0x7f010025
			public const int listPreferredItemPaddingRight = 2130772005;
			
			// aapt resource value: 0x7f010032
			public const int logo = 2130772018;
			
			// aapt resource value: 0x7f010076
			public const int mapType = 2130772086;
			
			// aapt resource value: 0x7f01009b
			public const int mask = 2130772123;
			
			// aapt resource value: 0x7f01009d
			public const int mask_fill = 2130772125;
			
			// aapt resource value: 0x7f010001
			public const int mediaRouteButtonStyle = 2130771969;
			
			// aapt resource value: 0x7f010003
			public const int mediaRouteConnectingDrawable = 2130771971;
			
			// aapt resource value: 0x7f010002
			public const int mediaRouteOffDrawable = 2130771970;
			
			// aapt resource value: 0x7f010004
			public const int mediaRouteOnDrawable = 2130771972;
			
			// aapt resource value: 0x7f01002c
			public const int navigationMode = 2130772012;
			
			// aapt resource value: 0x7f01003e
			public const int paddingEnd = 2130772030;
			
			// aapt resource value: 0x7f01003d
			public const int paddingStart = 2130772029;
			
			// aapt resource value: 0x7f010050
			public const int panelMenuListTheme = 2130772048;
			
			// aapt resource value: 0x7f01004f
			public const int panelMenuListWidth = 2130772047;
			
			// aapt resource value: 0x7f01004e
			public const int popupMenuStyle = 2130772046;
			
			// aapt resource value: 0x7f010058
			public const int popupPromptView = 2130772056;
			
			// aapt resource value: 0x7f01003b
			public const int progressBarPadding = 2130772027;
			
			// aapt resource value: 0x7f010039
			public const int progressBarStyle = 2130772025;
			
			// aapt resource value: 0x7f010056
			public const int prompt = 2130772054;
			
			// aapt resource value: 0x7f010060
			public const int queryHint = 2130772064;
			
			// aapt resource value: 0x7f010099
			public const int reflectionGap = 2130772121;
			
			// aapt resource value: 0x7f010061
			public const int searchDropdownBackground = 2130772065;
			
			// aapt resource value: 0x7f01006a
			public const int searchResultListItemHeight = 2130772074;
			
			// aapt resource value: 0x7f01006e
			public const int searchViewAutoCompleteTextView = 2130772078;
			
			// aapt resource value: 0x7f010062
			public const int searchViewCloseIcon = 2130772066;
			
			// aapt resource value: 0x7f010066
			public const int searchViewEditQuery = 2130772070;
			
			// aapt resource value: 0x7f010067
			public const int searchViewEditQueryBackground = 2130772071;
			
			// aapt resource value: 0x7f010063
			public const int searchViewGoIcon = 2130772067;
			
			// aapt resource value: 0x7f010064
			public const int searchViewSearchIcon = 2130772068;
			
			// aapt resource value: 0x7f010068
			public const int searchViewTextField = 2130772072;
			
			// aapt resource value: 0x7f010069
			public const int searchViewTextFieldRight = 2130772073;
			
			// aapt resource value: 0x7f010065
			public const int searchViewVoiceIcon = 2130772069;
			
			// aapt resource value: 0x7f01001e
			public const int selectableItemBackground = 2130771998;
			
			// aapt resource value: 0x7f010052
			public const int showAsAction = 2130772050;
			
			// aapt resource value: 0x7f01005a
			public const int showDividers = 2130772058;
			
			// aapt resource value: 0x7f01008a
			public const int sidewayText = 2130772106;
			
			// aapt resource value: 0x7f01005d
			public const int spinnerDropDownItemStyle = 2130772061;
			
			// aapt resource value: 0x7f010057
			public const int spinnerMode = 2130772055;
			
			// aapt resource value: 0x7f01005c
			public const int spinnerStyle = 2130772060;
			
			// aapt resource value: 0x7f010091
			public const int state_current_month = 2130772113;
			
			// aapt resource value: 0x7f010093
			public const int state_range_first = 2130772115;
			
			// aapt resource value: 0x7f010095
			public const int state_range_last = 2130772117;
			
			// aapt resource value: 0x7f010094
			public const int state_range_middle = 2130772116;
			
			// aapt resource value: 0x7f010090
			public const int state_selectable = 2130772112;
			
			// aapt resource value: 0x7f010092
			public const int state_today = 2130772114;
			
			// aapt resource value: 0x7f01002e
			public const int subtitle = 2130772014;
			
			// aapt resource value: 0x7f010030
			public const int subtitleTextStyle = 2130772016;
			
			// aapt resource value: 0x7f010072
			public const int textAllCaps = 2130772082;
			
			// aapt resource value: 0x7f010019
			public const int textAppearanceLargePopupMenu = 2130771993;
			
			// aapt resource value: 0x7f010028
			public const int textAppearanceListItem = 2130772008;
			
			// aapt resource value: 0x7f010029
			public const int textAppearanceListItemSmall = 2130772009;
			
			// aapt resource value: 0x7f01006c
			public const int textAppearanceSearchResultSubtitle = 2130772076;
			
			// aapt resource value: 0x7f01006b
			public const int textAppearanceSearchResultTitle = 2130772075;
			
			// aapt resource value: 0x7f01001a
			public const int textAppearanceSmallPopupMenu = 2130771994;
			
			// aapt resource value: 0x7f01006d
			public const int textColorSearchUrl = 2130772077;
			
			// aapt resource value: 0x7f01002a
			public const int title = 2130772010;
			
			// aapt resource value: 0x7f01002f
			public const int titleTextStyle = 2130772015;
			
			// aapt resource value: 0x7f01009e
			public const int typeface = 2130772126;
			
			// aapt resource value: 0x7f01007c
			public const int uiCompass = 2130772092;
			
			// aapt resource value: 0x7f01007d
			public const int uiRotateGestures = 2130772093;
			
			// aapt resource value: 0x7f01007e
			public const int uiScrollGestures = 2130772094;
			
			// aapt resource value: 0x7f01007f
			public const int uiTiltGestures = 2130772095;
			
			// aapt resource value: 0x7f010080
			public const int uiZoomControls = 2130772096;
			
			// aapt resource value: 0x7f010081
			public const int uiZoomGestures = 2130772097;
			
			// aapt resource value: 0x7f010082
			public const int useViewLifecycle = 2130772098;
			
			// aapt resource value: 0x7f010089
			public const int valueLabelsAmount = 2130772105;
			
			// aapt resource value: 0x7f010005
			public const int windowActionBar = 2130771973;
			
			// aapt resource value: 0x7f010006
			public const int windowActionBarOverlay = 2130771974;
			
			// aapt resource value: 0x7f01000b
			public const int windowFixedHeightMajor = 2130771979;
			
			// aapt resource value: 0x7f010009
			public const int windowFixedHeightMinor = 2130771977;
			
			// aapt resource value: 0x7f010008
			public const int windowFixedWidthMajor = 2130771976;
			
			// aapt resource value: 0x7f01000a
			public const int windowFixedWidthMinor = 2130771978;
			
			// aapt resource value: 0x7f010007
			public const int windowSplitActionBar = 2130771975;
			
			// aapt resource value: 0x7f010098
			public const int withReflection = 2130772120;
			
			// aapt resource value: 0x7f010083
			public const int zOrderOnTop = 2130772099;
			
			static Attribute() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Attribute() {
			}
		}
		
		public partial class Boolean {
			
			// aapt resource value: 0x7f070000
			public const int abc_action_bar_embed_tabs_pre_jb = 2131165184;
			
			// aapt resource value: 0x7f070001
			public const int abc_action_bar_expanded_action_views_exclusive = 2131165185;
			
			// aapt resource value: 0x7f070005
			public const int abc_config_actionMenuItemAllCaps = 2131165189;
			
			// aapt resource value: 0x7f070004
			public const int abc_config_allowActionMenuItemTextWithIcon = 2131165188;
			
			// aapt resource value: 0x7f070003
			public const int abc_config_showMenuShortcutsWhenKeyboardPresent = 2131165187;
			
			// aapt resource value: 0x7f070002
			public const int abc_split_action_bar_is_narrow = 2131165186;
			
			static Boolean() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Boolean() {
			}
		}
		
		public partial class Color {
			
			// aapt resource value: 0x7f080026
			public const int abc_search_url_text_holo = 2131230758;
			
			// aapt resource value: 0x7f080000
			public const int abc_search_url_text_normal = 2131230720;
			
			// aapt resource value: 0x7f080002
			public const int abc_search_url_text_pressed = 2131230722;
			
			// aapt resource value: 0x7f080001
			public const int abc_search_url_text_selected = 2131230721;
			
			// aapt resource value: 0x7f080023
			public const int amareloclaro = 2131230755;
			
			// aapt resource value: 0x7f08001b
			public const int azul = 2131230747;
			
			// aapt resource value: 0x7f08001c
			public const int azulescuro = 2131230748;
			
			// aapt resource value: 0x7f080019
			public const int branco = 2131230745;
			
			// aapt resource value: 0x7f08000d
			public const int calendar_active_month_bg = 2131230733;
			
			// aapt resource value: 0x7f08000e
			public const int calendar_bg = 2131230734;
			
			// aapt resource value: 0x7f08000f
			public const int calendar_divider = 2131230735;
			
			// aapt resource value: 0x7f080010
			public const int calendar_inactive_month_bg = 2131230736;
			
			// aapt resource value: 0x7f080011
			public const int calendar_selected_day_bg = 2131230737;
			
			// aapt resource value: 0x7f080012
			public const int calendar_selected_range_bg = 2131230738;
			
			// aapt resource value: 0x7f080014
			public const int calendar_text_active = 2131230740;
			
			// aapt resource value: 0x7f080013
			public const int calendar_text_inactive = 2131230739;
			
			// aapt resource value: 0x7f080015
			public const int calendar_text_selected = 2131230741;
			
			// aapt resource value: 0x7f080027
			public const int calendar_text_selector = 2131230759;
			
			// aapt resource value: 0x7f080016
			public const int calendar_text_unselectable = 2131230742;
			
			// aapt resource value: 0x7f08001f
			public const int cinza = 2131230751;
			
			// aapt resource value: 0x7f080020
			public const int cinzaclaro = 2131230752;
			
			// aapt resource value: 0x7f08001e
			public const int cinzaescuro = 2131230750;
			
			// aapt resource value: 0x7f08000c
			public const int common_action_bar_splitter = 2131230732;
			
			// aapt resource value: 0x7f080003
			public const int common_signin_btn_dark_text_default = 2131230723;
			
			// aapt resource value: 0x7f080005
			public const int common_signin_btn_dark_text_disabled = 2131230725;
			
			// aapt resource value: 0x7f080006
			public const int common_signin_btn_dark_text_focused = 2131230726;
			
			// aapt resource value: 0x7f080004
			public const int common_signin_btn_dark_text_pressed = 2131230724;
			
			// aapt resource value: 0x7f08000b
			public const int common_signin_btn_default_background = 2131230731;
			
			// aapt resource value: 0x7f080007
			public const int common_signin_btn_light_text_default = 2131230727;
			
			// aapt resource value: 0x7f080009
			public const int common_signin_btn_light_text_disabled = 2131230729;
			
			// aapt resource value: 0x7f08000a
			public const int common_signin_btn_light_text_focused = 2131230730;
			
			// aapt resource value: 0x7f080008
			public const int common_signin_btn_light_text_pressed = 2131230728;
			
			// aapt resource value: 0x7f080028
			public const int common_signin_btn_text_dark = 2131230760;
			
			// aapt resource value: 0x7f080029
			public const int common_signin_btn_text_light = 2131230761;
			
			// aapt resource value: 0x7f080017
			public const int gray = 2131230743;
			
			// aapt resource value: 0x7f080018
			public const int preto = 2131230744;
			
			// aapt resource value: 0x7f080021
			public const int pretotransparente = 2131230753;
			
			// aapt resource value: 0x7f08001a
			public const int quasebranco = 2131230746;
			
			// aapt resource value: 0x7f08001d
			public const int quasepreto = 2131230749;
			
			// aapt resource value: 0x7f080024
			public const int verde = 2131230756;
			
			// aapt resource value: 0x7f080025
			public const int verdeclaro = 2131230757;
			
			// aapt resource value: 0x7f080022
			public const int vermelho = 2131230754;
			
			static Color() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Color() {
			}
		}
		
		public partial class Dimension {
			
			// aapt resource value: 0x7f090002
			public const int abc_action_bar_default_height = 2131296258;
			
			// aapt resource value: 0x7f090003
			public const int abc_action_bar_icon_vertical_padding = 2131296259;
			
			// aapt resource value: 0x7f09000a
			public const int abc_action_bar_progress_bar_size = 2131296266;
			
			// aapt resource value: 0x7f090009
			public const int abc_action_bar_stacked_max_height = 2131296265;
			
			// aapt resource value: 0x7f090001
			public const int abc_action_bar_stacked_tab_max_width = 2131296257;
			
			// aapt resource value: 0x7f090007
			public const int abc_action_bar_subtitle_bottom_margin = 2131296263;
			
			// aapt resource value: 0x7f090005
			public const int abc_action_bar_subtitle_text_size = 2131296261;
			
			// aapt resource value: 0x7f090006
			public const int abc_action_bar_subtitle_top_margin = 2131296262;
			
			// aapt resource value: 0x7f090004
			public const int abc_action_bar_title_text_size = 2131296260;
			
			// aapt resource value: 0x7f090008
			public const int abc_action_button_min_width = 2131296264;
			
			// aapt resource value: 0x7f090000
			public const int abc_config_prefDialogWidth = 2131296256;
			
			// aapt resource value: 0x7f090010
			public const int abc_dropdownitem_icon_width = 2131296272;
			
			// aapt resource value: 0x7f09000e
			public const int abc_dropdownitem_text_padding_left = 2131296270;
			
			// aapt resource value: 0x7f09000f
			public const int abc_dropdownitem_text_padding_right = 2131296271;
			
			// aapt resource value: 0x7f09000b
			public const int abc_panel_menu_list_width = 2131296267;
			
			// aapt resource value: 0x7f09000d
			public const int abc_search_view_preferred_width = 2131296269;
			
			// aapt resource value: 0x7f09000c
			public const int abc_search_view_text_min_width = 2131296268;
			
			// aapt resource value: 0x7f09002a
			public const int actionbarHeight = 2131296298;
			
			// aapt resource value: 0x7f090021
			public const int bigText = 2131296289;
			
			// aapt resource value: 0x7f090028
			public const int btnHeight = 2131296296;
			
			// aapt resource value: 0x7f090027
			public const int btnText = 2131296295;
			
			// aapt resource value: 0x7f090015
			public const int calendar_day_headers_paddingbottom = 2131296277;
			
			// aapt resource value: 0x7f090017
			public const int calendar_month_title_bottommargin = 2131296279;
			
			// aapt resource value: 0x7f090016
			public const int calendar_month_topmargin = 2131296278;
			
			// aapt resource value: 0x7f090018
			public const int calendar_text_medium = 2131296280;
			
			// aapt resource value: 0x7f090019
			public const int calendar_text_small = 2131296281;
			
			// aapt resource value: 0x7f090013
			public const int dialog_fixed_height_major = 2131296275;
			
			// aapt resource value: 0x7f090014
			public const int dialog_fixed_height_minor = 2131296276;
			
			// aapt resource value: 0x7f090011
			public const int dialog_fixed_width_major = 2131296273;
			
			// aapt resource value: 0x7f090012
			public const int dialog_fixed_width_minor = 2131296274;
			
			// aapt resource value: 0x7f09001f
			public const int hairline = 2131296287;
			
			// aapt resource value: 0x7f090020
			public const int hugeText = 2131296288;
			
			// aapt resource value: 0x7f09001a
			public const int largeMargin = 2131296282;
			
			// aapt resource value: 0x7f090025
			public const int microText = 2131296293;
			
			// aapt resource value: 0x7f090026
			public const int minText = 2131296294;
			
			// aapt resource value: 0x7f09001e
			public const int nanoMargin = 2131296286;
			
			// aapt resource value: 0x7f09001b
			public const int regularMargin = 2131296283;
			
			// aapt resource value: 0x7f090022
			public const int regularText = 2131296290;
			
			// aapt resource value: 0x7f09001c
			public const int smallMargin = 2131296284;
			
			// aapt resource value: 0x7f090023
			public const int smallText = 2131296291;
			
			// aapt resource value: 0x7f090029
			public const int sombraHeight = 2131296297;
			
			// aapt resource value: 0x7f09001d
			public const int tinyMargin = 2131296285;
			
			// aapt resource value: 0x7f090024
			public const int tinyText = 2131296292;
			
			static Dimension() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Dimension() {
			}
		}
		
		public partial class Drawable {
			
			// aapt resource value: 0x7f020000
			public const int abc_ab_bottom_solid_dark_holo = 2130837504;
			
			// aapt resource value: 0x7f020001
			public const int abc_ab_bottom_solid_light_holo = 2130837505;
			
			// aapt resource value: 0x7f020002
			public const int abc_ab_bottom_transparent_dark_holo = 2130837506;
			
			// aapt resource value: 0x7f020003
			public const int abc_ab_bottom_transparent_light_holo = 2130837507;
			
			// aapt resource value: 0x7f020004
			public const int abc_ab_share_pack_holo_dark = 2130837508;
			
			// aapt resource value: 0x7f020005
			public const int abc_ab_share_pack_holo_light = 2130837509;
			
			// aapt resource value: 0x7f020006
			public const int abc_ab_solid_dark_holo = 2130837510;
			
			// aapt resource value: 0x7f020007
			public const int abc_ab_solid_light_holo = 2130837511;
			
			// aapt resource value: 0x7f020008
			public const int abc_ab_stacked_solid_dark_holo = 2130837512;
			
			// aapt resource value: 0x7f020009
			public const int abc_ab_stacked_solid_light_holo = 2130837513;
			
			// aapt resource value: 0x7f02000a
			public const int abc_ab_stacked_transparent_dark_holo = 2130837514;
			
			// aapt resource value: 0x7f02000b
			public const int abc_ab_stacked_transparent_light_holo = 2130837515;
			
			// aapt resource value: 0x7f02000c
			public const int abc_ab_transparent_dark_holo = 2130837516;
			
			// aapt resource value: 0x7f02000d
			public const int abc_ab_transparent_light_holo = 2130837517;
			
			// aapt resource value: 0x7f02000e
			public const int abc_cab_background_bottom_holo_dark = 2130837518;
			
			// aapt resource value: 0x7f02000f
			public const int abc_cab_background_bottom_holo_light = 2130837519;
			
			// aapt resource value: 0x7f020010
			public const int abc_cab_background_top_holo_dark = 2130837520;
			
			// aapt resource value: 0x7f020011
			public const int abc_cab_background_top_holo_light = 2130837521;
			
			// aapt resource value: 0x7f020012
			public const int abc_ic_ab_back_holo_dark = 2130837522;
			
			// aapt resource value: 0x7f020013
			public const int abc_ic_ab_back_holo_light = 2130837523;
			
			// aapt resource value: 0x7f020014
			public const int abc_ic_cab_done_holo_dark = 2130837524;
			
			// aapt resource value: 0x7f020015
			public const int abc_ic_cab_done_holo_light = 2130837525;
			
			// aapt resource value: 0x7f020016
			public const int abc_ic_clear = 2130837526;
			
			// aapt resource value: 0x7f020017
			public const int abc_ic_clear_disabled = 2130837527;
			
			// aapt resource value: 0x7f020018
			public const int abc_ic_clear_holo_light = 2130837528;
			
			// aapt resource value: 0x7f020019
			public const int abc_ic_clear_normal = 2130837529;
			
			// aapt resource value: 0x7f02001a
			public const int abc_ic_clear_search_api_disabled_holo_light = 2130837530;
			
			// aapt resource value: 0x7f02001b
			public const int abc_ic_clear_search_api_holo_light = 2130837531;
			
			// aapt resource value: 0x7f02001c
			public const int abc_ic_commit_search_api_holo_dark = 2130837532;
			
			// aapt resource value: 0x7f02001d
			public const int abc_ic_commit_search_api_holo_light = 2130837533;
			
			// aapt resource value: 0x7f02001e
			public const int abc_ic_go = 2130837534;
			
			// aapt resource value: 0x7f02001f
			public const int abc_ic_go_search_api_holo_light = 2130837535;
			
			// aapt resource value: 0x7f020020
			public const int abc_ic_menu_moreoverflow_normal_holo_dark = 2130837536;
			
			// aapt resource value: 0x7f020021
			public const int abc_ic_menu_moreoverflow_normal_holo_light = 2130837537;
			
			// aapt resource value: 0x7f020022
			public const int abc_ic_menu_share_holo_dark = 2130837538;
			
			// aapt resource value: 0x7f020023
			public const int abc_ic_menu_share_holo_light = 2130837539;
			
			// aapt resource value: 0x7f020024
			public const int abc_ic_search = 2130837540;
			
			// aapt resource value: 0x7f020025
			public const int abc_ic_search_api_holo_light = 2130837541;
			
			// aapt resource value: 0x7f020026
			public const int abc_ic_voice_search = 2130837542;
			
			// aapt resource value: 0x7f020027
			public const int abc_ic_voice_search_api_holo_light = 2130837543;
			
			// aapt resource value: 0x7f020028
			public const int abc_item_background_holo_dark = 2130837544;
			
			// aapt resource value: 0x7f020029
			public const int abc_item_background_holo_light = 2130837545;
			
			// aapt resource value: 0x7f02002a
			public const int abc_list_divider_holo_dark = 2130837546;
			
			// aapt resource value: 0x7f02002b
			public const int abc_list_divider_holo_light = 2130837547;
			
			// aapt resource value: 0x7f02002c
			public const int abc_list_focused_holo = 2130837548;
			
			// aapt resource value: 0x7f02002d
			public const int abc_list_longpressed_holo = 2130837549;
			
			// aapt resource value: 0x7f02002e
			public const int abc_list_pressed_holo_dark = 2130837550;
			
			// aapt resource value: 0x7f02002f
			public const int abc_list_pressed_holo_light = 2130837551;
			
			// aapt resource value: 0x7f020030
			public const int abc_list_selector_background_transition_holo_dark = 2130837552;
			
			// aapt resource value: 0x7f020031
			public const int abc_list_selector_background_transition_holo_light = 2130837553;
			
			// aapt resource value: 0x7f020032
			public const int abc_list_selector_disabled_holo_dark = 2130837554;
			
			// aapt resource value: 0x7f020033
			public const int abc_list_selector_disabled_holo_light = 2130837555;
			
			// aapt resource value: 0x7f020034
			public const int abc_list_selector_holo_dark = 2130837556;
			
			// aapt resource value: 0x7f020035
			public const int abc_list_selector_holo_light = 2130837557;
			
			// aapt resource value: 0x7f020036
			public const int abc_menu_dropdown_panel_holo_dark = 2130837558;
			
			// aapt resource value: 0x7f020037
			public const int abc_menu_dropdown_panel_holo_light = 2130837559;
			
			// aapt resource value: 0x7f020038
			public const int abc_menu_hardkey_panel_holo_dark = 2130837560;
			
			// aapt resource value: 0x7f020039
			public const int abc_menu_hardkey_panel_holo_light = 2130837561;
			
			// aapt resource value: 0x7f02003a
			public const int abc_search_dropdown_dark = 2130837562;
			
			// aapt resource value: 0x7f02003b
			public const int abc_search_dropdown_light = 2130837563;
			
			// aapt resource value: 0x7f02003c
			public const int abc_spinner_ab_default_holo_dark = 2130837564;
			
			// aapt resource value: 0x7f02003d
			public const int abc_spinner_ab_default_holo_light = 2130837565;
			
			// aapt resource value: 0x7f02003e
			public const int abc_spinner_ab_disabled_holo_dark = 2130837566;
			
			// aapt resource value: 0x7f02003f
			public const int abc_spinner_ab_disabled_holo_light = 2130837567;
			
			// aapt resource value: 0x7f020040
			public const int abc_spinner_ab_focused_holo_dark = 2130837568;
			
			// aapt resource value: 0x7f020041
			public const int abc_spinner_ab_focused_holo_light = 2130837569;
			
			// aapt resource value: 0x7f020042
			public const int abc_spinner_ab_holo_dark = 2130837570;
			
			// aapt resource value: 0x7f020043
			public const int abc_spinner_ab_holo_light = 2130837571;
			
			// aapt resource value: 0x7f020044
			public const int abc_spinner_ab_pressed_holo_dark = 2130837572;
			
			// aapt resource value: 0x7f020045
			public const int abc_spinner_ab_pressed_holo_light = 2130837573;
			
			// aapt resource value: 0x7f020046
			public const int abc_tab_indicator_ab_holo = 2130837574;
			
			// aapt resource value: 0x7f020047
			public const int abc_tab_selected_focused_holo = 2130837575;
			
			// aapt resource value: 0x7f020048
			public const int abc_tab_selected_holo = 2130837576;
			
			// aapt resource value: 0x7f020049
			public const int abc_tab_selected_pressed_holo = 2130837577;
			
			// aapt resource value: 0x7f02004a
			public const int abc_tab_unselected_pressed_holo = 2130837578;
			
			// aapt resource value: 0x7f02004b
			public const int abc_textfield_search_default_holo_dark = 2130837579;
			
			// aapt resource value: 0x7f02004c
			public const int abc_textfield_search_default_holo_light = 2130837580;
			
			// aapt resource value: 0x7f02004d
			public const int abc_textfield_search_right_default_holo_dark = 2130837581;
			
			// aapt resource value: 0x7f02004e
			public const int abc_textfield_search_right_default_holo_light = 2130837582;
			
			// aapt resource value: 0x7f02004f
			public const int abc_textfield_search_right_selected_holo_dark = 2130837583;
			
			// aapt resource value: 0x7f020050
			public const int abc_textfield_search_right_selected_holo_light = 2130837584;
			
			// aapt resource value: 0x7f020051
			public const int abc_textfield_search_selected_holo_dark = 2130837585;
			
			// aapt resource value: 0x7f020052
			public const int abc_textfield_search_selected_holo_light = 2130837586;
			
			// aapt resource value: 0x7f020053
			public const int abc_textfield_searchview_holo_dark = 2130837587;
			
			// aapt resource value: 0x7f020054
			public const int abc_textfield_searchview_holo_light = 2130837588;
			
			// aapt resource value: 0x7f020055
			public const int abc_textfield_searchview_right_holo_dark = 2130837589;
			
			// aapt resource value: 0x7f020056
			public const int abc_textfield_searchview_right_holo_light = 2130837590;
			
			// aapt resource value: 0x7f020057
			public const int abrir_imagem = 2130837591;
			
			// aapt resource value: 0x7f020058
			public const int adicionar_trajeto = 2130837592;
			
			// aapt resource value: 0x7f020059
			public const int avaliacoes = 2130837593;
			
			// aapt resource value: 0x7f02005a
			public const int avaliar_branco = 2130837594;
			
			// aapt resource value: 0x7f02005b
			public const int avaliar_cinzaescuro = 2130837595;
			
			// aapt resource value: 0x7f02005c
			public const int bg = 2130837596;
			
			// aapt resource value: 0x7f02005d
			public const int btn = 2130837597;
			
			// aapt resource value: 0x7f02005e
			public const int btn_blue_rounded = 2130837598;
			
			// aapt resource value: 0x7f02005f
			public const int btn_normal = 2130837599;
			
			// aapt resource value: 0x7f020060
			public const int btn_pressed = 2130837600;
			
			// aapt resource value: 0x7f020061
			public const int btn_verde = 2130837601;
			
			// aapt resource value: 0x7f020062
			public const int btngroup_left = 2130837602;
			
			// aapt resource value: 0x7f020063
			public const int btngroup_left_sel = 2130837603;
			
			// aapt resource value: 0x7f020064
			public const int btngroup_right = 2130837604;
			
			// aapt resource value: 0x7f020065
			public const int btngroup_right_sel = 2130837605;
			
			// aapt resource value: 0x7f020066
			public const int buscar = 2130837606;
			
			// aapt resource value: 0x7f020067
			public const int buscar_btn = 2130837607;
			
			// aapt resource value: 0x7f020068
			public const int cadastro = 2130837608;
			
			// aapt resource value: 0x7f020069
			public const int calendar_bg_selector = 2130837609;
			
			// aapt resource value: 0x7f02006a
			public const int cancelar_azul = 2130837610;
			
			// aapt resource value: 0x7f02006b
			public const int cancelar_branco = 2130837611;
			
			// aapt resource value: 0x7f02006c
			public const int check_un = 2130837612;
			
			// aapt resource value: 0x7f02006d
			public const int @checked = 2130837613;
			
			// aapt resource value: 0x7f02006e
			public const int common_signin_btn_icon_dark = 2130837614;
			
			// aapt resource value: 0x7f02006f
			public const int common_signin_btn_icon_disabled_dark = 2130837615;
			
			// aapt resource value: 0x7f020070
			public const int common_signin_btn_icon_disabled_focus_dark = 2130837616;
			
			// aapt resource value: 0x7f020071
			public const int common_signin_btn_icon_disabled_focus_light = 2130837617;
			
			// aapt resource value: 0x7f020072
			public const int common_signin_btn_icon_disabled_light = 2130837618;
			
			// aapt resource value: 0x7f020073
			public const int common_signin_btn_icon_focus_dark = 2130837619;
			
			// aapt resource value: 0x7f020074
			public const int common_signin_btn_icon_focus_light = 2130837620;
			
			// aapt resource value: 0x7f020075
			public const int common_signin_btn_icon_light = 2130837621;
			
			// aapt resource value: 0x7f020076
			public const int common_signin_btn_icon_normal_dark = 2130837622;
			
			// aapt resource value: 0x7f020077
			public const int common_signin_btn_icon_normal_light = 2130837623;
			
			// aapt resource value: 0x7f020078
			public const int common_signin_btn_icon_pressed_dark = 2130837624;
			
			// aapt resource value: 0x7f020079
			public const int common_signin_btn_icon_pressed_light = 2130837625;
			
			// aapt resource value: 0x7f02007a
			public const int common_signin_btn_text_dark = 2130837626;
			
			// aapt resource value: 0x7f02007b
			public const int common_signin_btn_text_disabled_dark = 2130837627;
			
			// aapt resource value: 0x7f02007c
			public const int common_signin_btn_text_disabled_focus_dark = 2130837628;
			
			// aapt resource value: 0x7f02007d
			public const int common_signin_btn_text_disabled_focus_light = 2130837629;
			
			// aapt resource value: 0x7f02007e
			public const int common_signin_btn_text_disabled_light = 2130837630;
			
			// aapt resource value: 0x7f02007f
			public const int common_signin_btn_text_focus_dark = 2130837631;
			
			// aapt resource value: 0x7f020080
			public const int common_signin_btn_text_focus_light = 2130837632;
			
			// aapt resource value: 0x7f020081
			public const int common_signin_btn_text_light = 2130837633;
			
			// aapt resource value: 0x7f020082
			public const int common_signin_btn_text_normal_dark = 2130837634;
			
			// aapt resource value: 0x7f020083
			public const int common_signin_btn_text_normal_light = 2130837635;
			
			// aapt resource value: 0x7f020084
			public const int common_signin_btn_text_pressed_dark = 2130837636;
			
			// aapt resource value: 0x7f020085
			public const int common_signin_btn_text_pressed_light = 2130837637;
			
			// aapt resource value: 0x7f020086
			public const int comprovante = 2130837638;
			
			// aapt resource value: 0x7f020087
			public const int ctx_menu = 2130837639;
			
			// aapt resource value: 0x7f020088
			public const int custom_checkbox = 2130837640;
			
			// aapt resource value: 0x7f020089
			public const int dados_carga = 2130837641;
			
			// aapt resource value: 0x7f02008a
			public const int demonstrei_interesse_gr = 2130837642;
			
			// aapt resource value: 0x7f02008b
			public const int demonstrei_interesse_pq = 2130837643;
			
			// aapt resource value: 0x7f02008c
			public const int diario = 2130837644;
			
			// aapt resource value: 0x7f02008d
			public const int edit = 2130837645;
			
			// aapt resource value: 0x7f02008e
			public const int edit_buscar = 2130837646;
			
			// aapt resource value: 0x7f02008f
			public const int ellipse_azul = 2130837647;
			
			// aapt resource value: 0x7f020090
			public const int ellipse_vermelho = 2130837648;
			
			// aapt resource value: 0x7f020091
			public const int esqueci_senha = 2130837649;
			
			// aapt resource value: 0x7f020092
			public const int exportar = 2130837650;
			
			// aapt resource value: 0x7f020093
			public const int forma_pgto = 2130837651;
			
			// aapt resource value: 0x7f020094
			public const int foto_placeholder = 2130837652;
			
			// aapt resource value: 0x7f020095
			public const int frete_aereo_s = 2130837653;
			
			// aapt resource value: 0x7f020096
			public const int frete_aerio = 2130837654;
			
			// aapt resource value: 0x7f020097
			public const int frete_naval = 2130837655;
			
			// aapt resource value: 0x7f020098
			public const int frete_naval_s = 2130837656;
			
			// aapt resource value: 0x7f020099
			public const int frete_rodoviario = 2130837657;
			
			// aapt resource value: 0x7f02009a
			public const int frete_rodoviario_s = 2130837658;
			
			// aapt resource value: 0x7f02009b
			public const int ic_launcher = 2130837659;
			
			// aapt resource value: 0x7f02009c
			public const int ic_plusone_medium_off_client = 2130837660;
			
			// aapt resource value: 0x7f02009d
			public const int ic_plusone_small_off_client = 2130837661;
			
			// aapt resource value: 0x7f02009e
			public const int ic_plusone_standard_off_client = 2130837662;
			
			// aapt resource value: 0x7f02009f
			public const int ic_plusone_tall_off_client = 2130837663;
			
			// aapt resource value: 0x7f0200a0
			public const int liberar_acesso = 2130837664;
			
			// aapt resource value: 0x7f0200a1
			public const int login = 2130837665;
			
			// aapt resource value: 0x7f0200a2
			public const int logo = 2130837666;
			
			// aapt resource value: 0x7f0200a3
			public const int logo_menor = 2130837667;
			
			// aapt resource value: 0x7f0200a4
			public const int mapa = 2130837668;
			
			// aapt resource value: 0x7f0200a5
			public const int lanraro = 2130837669;
			
			// aapt resource value: 0x7f0200a6
			public const int mensagens = 2130837670;
			
			// aapt resource value: 0x7f0200a7
			public const int minha_proposta = 2130837671;
			
			// aapt resource value: 0x7f0200a8
			public const int mr_ic_audio_vol = 2130837672;
			
			// aapt resource value: 0x7f0200a9
			public const int mr_ic_media_route_connecting_holo_dark = 2130837673;
			
			// aapt resource value: 0x7f0200aa
			public const int mr_ic_media_route_connecting_holo_light = 2130837674;
			
			// aapt resource value: 0x7f0200ab
			public const int mr_ic_media_route_disabled_holo_dark = 2130837675;
			
			// aapt resource value: 0x7f0200ac
			public const int mr_ic_media_route_disabled_holo_light = 2130837676;
			
			// aapt resource value: 0x7f0200ad
			public const int mr_ic_media_route_holo_dark = 2130837677;
			
			// aapt resource value: 0x7f0200ae
			public const int mr_ic_media_route_holo_light = 2130837678;
			
			// aapt resource value: 0x7f0200af
			public const int mr_ic_media_route_off_holo_dark = 2130837679;
			
			// aapt resource value: 0x7f0200b0
			public const int mr_ic_media_route_off_holo_light = 2130837680;
			
			// aapt resource value: 0x7f0200b1
			public const int mr_ic_media_route_on_0_holo_dark = 2130837681;
			
			// aapt resource value: 0x7f0200b2
			public const int mr_ic_media_route_on_0_holo_light = 2130837682;
			
			// aapt resource value: 0x7f0200b3
			public const int mr_ic_media_route_on_1_holo_dark = 2130837683;
			
			// aapt resource value: 0x7f0200b4
			public const int mr_ic_media_route_on_1_holo_light = 2130837684;
			
			// aapt resource value: 0x7f0200b5
			public const int mr_ic_media_route_on_2_holo_dark = 2130837685;
			
			// aapt resource value: 0x7f0200b6
			public const int mr_ic_media_route_on_2_holo_light = 2130837686;
			
			// aapt resource value: 0x7f0200b7
			public const int mr_ic_media_route_on_holo_dark = 2130837687;
			
			// aapt resource value: 0x7f0200b8
			public const int mr_ic_media_route_on_holo_light = 2130837688;
			
			// aapt resource value: 0x7f0200b9
			public const int msg_minha = 2130837689;
			
			// aapt resource value: 0x7f0200ba
			public const int msg_outro = 2130837690;
			
			// aapt resource value: 0x7f0200bb
			public const int navbar = 2130837691;
			
			// aapt resource value: 0x7f0200bc
			public const int notificacao = 2130837692;
			
			// aapt resource value: 0x7f0200bd
			public const int notificacao_ativa = 2130837693;
			
			// aapt resource value: 0x7f0200be
			public const int observacoes = 2130837694;
			
			// aapt resource value: 0x7f0200bf
			public const int placeholder_border = 2130837695;
			
			// aapt resource value: 0x7f0200c0
			public const int radio_check = 2130837696;
			
			// aapt resource value: 0x7f0200c1
			public const int radio_un = 2130837697;
			
			// aapt resource value: 0x7f0200c2
			public const int radiobtn_custom = 2130837698;
			
			// aapt resource value: 0x7f0200c3
			public const int remover_trajeto = 2130837699;
			
			// aapt resource value: 0x7f0200c4
			public const int sb_btnfundo = 2130837700;
			
			// aapt resource value: 0x7f0200c5
			public const int sb_btnfundo_pressed = 2130837701;
			
			// aapt resource value: 0x7f0200c6
			public const int sb_btnfundo_st = 2130837702;
			
			// aapt resource value: 0x7f0200c7
			public const int sb_configuracoes = 2130837703;
			
			// aapt resource value: 0x7f0200c8
			public const int sb_configuracoes_s = 2130837704;
			
			// aapt resource value: 0x7f0200c9
			public const int sb_configuracoes_st = 2130837705;
			
			// aapt resource value: 0x7f0200ca
			public const int sb_contato = 2130837706;
			
			// aapt resource value: 0x7f0200cb
			public const int sb_contato_s = 2130837707;
			
			// aapt resource value: 0x7f0200cc
			public const int sb_cotacoes = 2130837708;
			
			// aapt resource value: 0x7f0200cd
			public const int sb_cotacoes_s = 2130837709;
			
			// aapt resource value: 0x7f0200ce
			public const int sb_cotacoes_st = 2130837710;
			
			// aapt resource value: 0x7f0200cf
			public const int sb_faleconosco_st = 2130837711;
			
			// aapt resource value: 0x7f0200d0
			public const int sb_feedback = 2130837712;
			
			// aapt resource value: 0x7f0200d1
			public const int sb_feedback_s = 2130837713;
			
			// aapt resource value: 0x7f0200d2
			public const int sb_feedback_st = 2130837714;
			
			// aapt resource value: 0x7f0200d3
			public const int sb_lancarpromocao = 2130837715;
			
			// aapt resource value: 0x7f0200d4
			public const int sb_lancarpromocao_s = 2130837716;
			
			// aapt resource value: 0x7f0200d5
			public const int sb_logout = 2130837717;
			
			// aapt resource value: 0x7f0200d6
			public const int sb_logout_s = 2130837718;
			
			// aapt resource value: 0x7f0200d7
			public const int sb_logout_st = 2130837719;
			
			// aapt resource value: 0x7f0200d8
			public const int sb_minhaspromocoes_st = 2130837720;
			
			// aapt resource value: 0x7f0200d9
			public const int sb_motoristas = 2130837721;
			
			// aapt resource value: 0x7f0200da
			public const int sb_motoristas_s = 2130837722;
			
			// aapt resource value: 0x7f0200db
			public const int sb_motoristas_st = 2130837723;
			
			// aapt resource value: 0x7f0200dc
			public const int sb_mural = 2130837724;
			
			// aapt resource value: 0x7f0200dd
			public const int sb_mural_s = 2130837725;
			
			// aapt resource value: 0x7f0200de
			public const int sb_mural_st = 2130837726;
			
			// aapt resource value: 0x7f0200df
			public const int sb_promocoes = 2130837727;
			
			// aapt resource value: 0x7f0200e0
			public const int sb_promocoes_s = 2130837728;
			
			// aapt resource value: 0x7f0200e1
			public const int sb_promocoes_st = 2130837729;
			
			// aapt resource value: 0x7f0200e2
			public const int sb_rastrear = 2130837730;
			
			// aapt resource value: 0x7f0200e3
			public const int sb_rastrear_s = 2130837731;
			
			// aapt resource value: 0x7f0200e4
			public const int sb_rastrear_st = 2130837732;
			
			// aapt resource value: 0x7f0200e5
			public const int sb_sobre = 2130837733;
			
			// aapt resource value: 0x7f0200e6
			public const int sb_sobre_s = 2130837734;
			
			// aapt resource value: 0x7f0200e7
			public const int sb_sobre_st = 2130837735;
			
			// aapt resource value: 0x7f0200e8
			public const int sb_textcolor_st = 2130837736;
			
			// aapt resource value: 0x7f0200e9
			public const int sb_voucher = 2130837737;
			
			// aapt resource value: 0x7f0200ea
			public const int sb_voucher_s = 2130837738;
			
			// aapt resource value: 0x7f0200eb
			public const int sb_voucher_st = 2130837739;
			
			// aapt resource value: 0x7f0200ec
			public const int scrubber_control_normal_holo = 2130837740;
			
			// aapt resource value: 0x7f0200ed
			public const int scrubber_control_pressed_holo = 2130837741;
			
			// aapt resource value: 0x7f0200ee
			public const int seta_direita_azul = 2130837742;
			
			// aapt resource value: 0x7f0200ef
			public const int seta_direita_branca = 2130837743;
			
			// aapt resource value: 0x7f0200f0
			public const int seta_trajeto = 2130837744;
			
			// aapt resource value: 0x7f0200f1
			public const int sombra_baixo = 2130837745;
			
			// aapt resource value: 0x7f0200f2
			public const int sombra_cima = 2130837746;
			
			// aapt resource value: 0x7f0200f3
			public const int souembarcador = 2130837747;
			
			// aapt resource value: 0x7f0200f4
			public const int soumotorista = 2130837748;
			
			// aapt resource value: 0x7f0200f5
			public const int soutransportador = 2130837749;
			
			// aapt resource value: 0x7f0200f6
			public const int spinner = 2130837750;
			
			// aapt resource value: 0x7f0200f7
			public const int spinner_config = 2130837751;
			
			// aapt resource value: 0x7f0200f8
			public const int splashscreen = 2130837752;
			
			// aapt resource value: 0x7f0200f9
			public const int text_border = 2130837753;
			
			// aapt resource value: 0x7f0200fa
			public const int trajeto = 2130837754;
			
			// aapt resource value: 0x7f0200fb
			public const int trajeto_destino = 2130837755;
			
			// aapt resource value: 0x7f0200fc
			public const int trajeto_origem = 2130837756;
			
			// aapt resource value: 0x7f0200fd
			public const int v_3quartos = 2130837757;
			
			// aapt resource value: 0x7f0200fe
			public const int v_bitrem = 2130837758;
			
			// aapt resource value: 0x7f0200ff
			public const int v_carreta25 = 2130837759;
			
			// aapt resource value: 0x7f020100
			public const int v_carreta36 = 2130837760;
			
			// aapt resource value: 0x7f020101
			public const int v_container = 2130837761;
			
			// aapt resource value: 0x7f020102
			public const int v_mudanca = 2130837762;
			
			// aapt resource value: 0x7f020103
			public const int v_toco = 2130837763;
			
			// aapt resource value: 0x7f020104
			public const int v_truck = 2130837764;
			
			// aapt resource value: 0x7f020105
			public const int v_vuc = 2130837765;
			
			static Drawable() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable() {
			}
		}
		
		public partial class Id {
			
			// aapt resource value: 0x7f0b001f
			public const int action_bar = 2131427359;
			
			// aapt resource value: 0x7f0b0001
			public const int action_bar_activity_content = 2131427329;
			
			// aapt resource value: 0x7f0b001e
			public const int action_bar_container = 2131427358;
			
			// aapt resource value: 0x7f0b0022
			public const int action_bar_overlay_layout = 2131427362;
			
			// aapt resource value: 0x7f0b001d
			public const int action_bar_root = 2131427357;
			
			// aapt resource value: 0x7f0b0026
			public const int action_bar_subtitle = 2131427366;
			
			// aapt resource value: 0x7f0b0025
			public const int action_bar_title = 2131427365;
			
			// aapt resource value: 0x7f0b0020
			public const int action_context_bar = 2131427360;
			
			// aapt resource value: 0x7f0b0002
			public const int action_menu_divider = 2131427330;
			
			// aapt resource value: 0x7f0b0003
			public const int action_menu_presenter = 2131427331;
			
			// aapt resource value: 0x7f0b0027
			public const int action_mode_close_button = 2131427367;
			
			// aapt resource value: 0x7f0b0028
			public const int activity_chooser_view_content = 2131427368;
			
			// aapt resource value: 0x7f0b000f
			public const int always = 2131427343;
			
			// aapt resource value: 0x7f0b0016
			public const int beginning = 2131427350;
			
			// aapt resource value: 0x7f0b008e
			public const int btnCadastro = 2131427470;
			
			// aapt resource value: 0x7f0b0093
			public const int btnCadastroEmbarcador = 2131427475;
			
			// aapt resource value: 0x7f0b007e
			public const int btnCadastroFoto = 2131427454;
			
			// aapt resource value: 0x7f0b0090
			public const int btnCadastroHistoria = 2131427472;
			
			// aapt resource value: 0x7f0b0092
			public const int btnCadastroRotasFavoritas = 2131427474;
			
			// aapt resource value: 0x7f0b0094
			public const int btnCadastroTransportador = 2131427476;
			
			// aapt resource value: 0x7f0b0097
			public const int btnCadastroVeiculosFavoritos = 2131427479;
			
			// aapt resource value: 0x7f0b009a
			public const int btnComprovanteEntregaAbrir = 2131427482;
			
			// aapt resource value: 0x7f0b009e
			public const int btnConfiguracoesAssinar = 2131427486;
			
			// aapt resource value: 0x7f0b009f
			public const int btnConfiguracoesRecuperarCompra = 2131427487;
			
			// aapt resource value: 0x7f0b00b2
			public const int btnConfiguracoesSalvar = 2131427506;
			
			// aapt resource value: 0x7f0b00b3
			public const int btnContaExpiradaAssinar = 2131427507;
			
			// aapt resource value: 0x7f0b00b4
			public const int btnContaExpiradaRecuperarCompra = 2131427508;
			
			// aapt resource value: 0x7f0b00fc
			public const int btnDialogNao = 2131427580;
			
			// aapt resource value: 0x7f0b00fb
			public const int btnDialogSim = 2131427579;
			
			// aapt resource value: 0x7f0b010a
			public const int btnEditarPerfilContinuar = 2131427594;
			
			// aapt resource value: 0x7f0b00fd
			public const int btnEditarPerfilFoto = 2131427581;
			
			// aapt resource value: 0x7f0b010d
			public const int btnEscolherTipoFrete = 2131427597;
			
			// aapt resource value: 0x7f0b010f
			public const int btnEsqueciSenhaEnviar = 2131427599;
			
			// aapt resource value: 0x7f0b0181
			public const int btnHeaderFecharNegocio = 2131427713;
			
			// aapt resource value: 0x7f0b00c0
			public const int btnHeaderLogo = 2131427520;
			
			// aapt resource value: 0x7f0b00c4
			public const int btnHeaderNotificacoes = 2131427524;
			
			// aapt resource value: 0x7f0b00b6
			public const int btnInteresseCotacaoDolares = 2131427510;
			
			// aapt resource value: 0x7f0b00bf
			public const int btnInteresseCotacaoEnviarLance = 2131427519;
			
			// aapt resource value: 0x7f0b00b5
			public const int btnInteresseCotacaoReais = 2131427509;
			
			// aapt resource value: 0x7f0b011c
			public const int btnLiCotacaoComprovante = 2131427612;
			
			// aapt resource value: 0x7f0b0118
			public const int btnLiCotacaoContextMenu = 2131427608;
			
			// aapt resource value: 0x7f0b011b
			public const int btnLiCotacaoDiario = 2131427611;
			
			// aapt resource value: 0x7f0b011a
			public const int btnLiCotacaoTrajeto = 2131427610;
			
			// aapt resource value: 0x7f0b013b
			public const int btnLiPromocaoComprovante = 2131427643;
			
			// aapt resource value: 0x7f0b0137
			public const int btnLiPromocaoContextMenu = 2131427639;
			
			// aapt resource value: 0x7f0b013a
			public const int btnLiPromocaoDiario = 2131427642;
			
			// aapt resource value: 0x7f0b0139
			public const int btnLiPromocaoTrajeto = 2131427641;
			
			// aapt resource value: 0x7f0b0145
			public const int btnListarCotacoesBuscarCancelar = 2131427653;
			
			// aapt resource value: 0x7f0b0147
			public const int btnListarCotacoesEmbarcadorAbertas = 2131427655;
			
			// aapt resource value: 0x7f0b0149
			public const int btnListarCotacoesEmbarcadorCanceladas = 2131427657;
			
			// aapt resource value: 0x7f0b014a
			public const int btnListarCotacoesEmbarcadorEntregues = 2131427658;
			
			// aapt resource value: 0x7f0b0148
			public const int btnListarCotacoesEmbarcadorFechadas = 2131427656;
			
			// aapt resource value: 0x7f0b015c
			public const int btnListarCotacoesFazerCotacao = 2131427676;
			
			// aapt resource value: 0x7f0b0154
			public const int btnListarCotacoesTransportadorConcluidas = 2131427668;
			
			// aapt resource value: 0x7f0b0152
			public const int btnListarCotacoesTransportadorPendentes = 2131427666;
			
			// aapt resource value: 0x7f0b0151
			public const int btnListarCotacoesTransportadorRotasFavoritas = 2131427665;
			
			// aapt resource value: 0x7f0b0150
			public const int btnListarCotacoesTransportadorTodas = 2131427664;
			
			// aapt resource value: 0x7f0b015f
			public const int btnListarPromocoesBuscarCancelar = 2131427679;
			
			// aapt resource value: 0x7f0b0163
			public const int btnListarPromocoesEmbarcadorConcluidas = 2131427683;
			
			// aapt resource value: 0x7f0b0162
			public const int btnListarPromocoesEmbarcadorPendentes = 2131427682;
			
			// aapt resource value: 0x7f0b0161
			public const int btnListarPromocoesEmbarcadorTodas = 2131427681;
			
			// aapt resource value: 0x7f0b0171
			public const int btnListarPromocoesFazerPromocao = 2131427697;
			
			// aapt resource value: 0x7f0b0168
			public const int btnListarPromocoesTransportadorAbertas = 2131427688;
			
			// aapt resource value: 0x7f0b016a
			public const int btnListarPromocoesTransportadorCanceladas = 2131427690;
			
			// aapt resource value: 0x7f0b0169
			public const int btnListarPromocoesTransportadorFechadas = 2131427689;
			
			// aapt resource value: 0x7f0b0173
			public const int btnListarTrajetosEmTrajeto = 2131427699;
			
			// aapt resource value: 0x7f0b0174
			public const int btnListarTrajetosEntregues = 2131427700;
			
			// aapt resource value: 0x7f0b0179
			public const int btnLogin = 2131427705;
			
			// aapt resource value: 0x7f0b017a
			public const int btnLoginCadastro = 2131427706;
			
			// aapt resource value: 0x7f0b017c
			public const int btnLoginEsqueciSenha = 2131427708;
			
			// aapt resource value: 0x7f0b017b
			public const int btnLoginSouMotorista = 2131427707;
			
			// aapt resource value: 0x7f0b018d
			public const int btnMensagensEnviar = 2131427725;
			
			// aapt resource value: 0x7f0b0191
			public const int btnMotoristaEnviarPosicaoFinalizar = 2131427729;
			
			// aapt resource value: 0x7f0b0195
			public const int btnMotoristaFinalizarCancelar = 2131427733;
			
			// aapt resource value: 0x7f0b0193
			public const int btnMotoristaFinalizarGaleria = 2131427731;
			
			// aapt resource value: 0x7f0b0194
			public const int btnMotoristaFinalizarTirarfoto = 2131427732;
			
			// aapt resource value: 0x7f0b017f
			public const int btnMotoristaLogin = 2131427711;
			
			// aapt resource value: 0x7f0b0071
			public const int btnOfertaAereo = 2131427441;
			
			// aapt resource value: 0x7f0b00cb
			public const int btnOfertaCancelar = 2131427531;
			
			// aapt resource value: 0x7f0b00ee
			public const int btnOfertaComprovanteEntrega = 2131427566;
			
			// aapt resource value: 0x7f0b00f2
			public const int btnOfertaConfirmarCancelamento = 2131427570;
			
			// aapt resource value: 0x7f0b0073
			public const int btnOfertaContinuar = 2131427443;
			
			// aapt resource value: 0x7f0b0066
			public const int btnOfertaCotacaoCargaDolares = 2131427430;
			
			// aapt resource value: 0x7f0b0065
			public const int btnOfertaCotacaoCargaReais = 2131427429;
			
			// aapt resource value: 0x7f0b0052
			public const int btnOfertaCotacaoDolares = 2131427410;
			
			// aapt resource value: 0x7f0b0051
			public const int btnOfertaCotacaoReais = 2131427409;
			
			// aapt resource value: 0x7f0b00f1
			public const int btnOfertaDesistirCancelamento = 2131427569;
			
			// aapt resource value: 0x7f0b00ed
			public const int btnOfertaDiarioMotorista = 2131427565;
			
			// aapt resource value: 0x7f0b00cc
			public const int btnOfertaExportar = 2131427532;
			
			// aapt resource value: 0x7f0b00ec
			public const int btnOfertaFazerProposta = 2131427564;
			
			// aapt resource value: 0x7f0b00d4
			public const int btnOfertaIrParaMapa = 2131427540;
			
			// aapt resource value: 0x7f0b00d7
			public const int btnOfertaLiberarTrajeto = 2131427543;
			
			// aapt resource value: 0x7f0b00c5
			public const int btnOfertaMensagens = 2131427525;
			
			// aapt resource value: 0x7f0b00f6
			public const int btnOfertaMeuInteresseConfirmarCancelamento = 2131427574;
			
			// aapt resource value: 0x7f0b00f5
			public const int btnOfertaMeuInteresseDesistirCancelamento = 2131427573;
			
			// aapt resource value: 0x7f0b00e4
			public const int btnOfertaMinhaPropostaRemover = 2131427556;
			
			// aapt resource value: 0x7f0b0070
			public const int btnOfertaNaval = 2131427440;
			
			// aapt resource value: 0x7f0b006f
			public const int btnOfertaRodoviario = 2131427439;
			
			// aapt resource value: 0x7f0b01a9
			public const int btnPerfilEditarPerfil = 2131427753;
			
			// aapt resource value: 0x7f0b01a5
			public const int btnPerfilEnviarAvaliacao = 2131427749;
			
			// aapt resource value: 0x7f0b01aa
			public const int btnPerfilTrocarSenha = 2131427754;
			
			// aapt resource value: 0x7f0b013e
			public const int btnRotaFavorita = 2131427646;
			
			// aapt resource value: 0x7f0b01d7
			public const int btnTrocarSenhaAlterar = 2131427799;
			
			// aapt resource value: 0x7f0b0142
			public const int btnVeiculoFavorito = 2131427650;
			
			// aapt resource value: 0x7f0b0096
			public const int btnVeiculosFavoritosAdicionar = 2131427478;
			
			// aapt resource value: 0x7f0b018e
			public const int calendar_grid = 2131427726;
			
			// aapt resource value: 0x7f0b00ae
			public const int checkConfiguracoesEmailInicioTrajeto = 2131427502;
			
			// aapt resource value: 0x7f0b00ac
			public const int checkConfiguracoesEmailNegocioCancelado = 2131427500;
			
			// aapt resource value: 0x7f0b00a2
			public const int checkConfiguracoesEmailNegocioExpirado = 2131427490;
			
			// aapt resource value: 0x7f0b00a4
			public const int checkConfiguracoesEmailNovaMensagem = 2131427492;
			
			// aapt resource value: 0x7f0b00a0
			public const int checkConfiguracoesEmailNovoInteressado = 2131427488;
			
			// aapt resource value: 0x7f0b00a6
			public const int checkConfiguracoesEmailPedidoEntregue = 2131427494;
			
			// aapt resource value: 0x7f0b00a9
			public const int checkConfiguracoesEmailRecebeuAvaliacao = 2131427497;
			
			// aapt resource value: 0x7f0b00af
			public const int checkConfiguracoesPushInicioTrajeto = 2131427503;
			
			// aapt resource value: 0x7f0b00ad
			public const int checkConfiguracoesPushNegocioCancelado = 2131427501;
			
			// aapt resource value: 0x7f0b00a3
			public const int checkConfiguracoesPushNegocioExpirado = 2131427491;
			
			// aapt resource value: 0x7f0b00ab
			public const int checkConfiguracoesPushNegocioFechado = 2131427499;
			
			// aapt resource value: 0x7f0b00a5
			public const int checkConfiguracoesPushNovaMensagem = 2131427493;
			
			// aapt resource value: 0x7f0b00a1
			public const int checkConfiguracoesPushNovoInteressado = 2131427489;
			
			// aapt resource value: 0x7f0b00a7
			public const int checkConfiguracoesPushPedidoEntregue = 2131427495;
			
			// aapt resource value: 0x7f0b00aa
			public const int checkConfiguracoesPushRecebeuAvaliacao = 2131427498;
			
			// aapt resource value: 0x7f0b0030
			public const int checkbox = 2131427376;
			
			// aapt resource value: 0x7f0b0010
			public const int collapseActionView = 2131427344;
			
			// aapt resource value: 0x7f0b002b
			public const int default_activity_button = 2131427371;
			
			// aapt resource value: 0x7f0b0014
			public const int dialog = 2131427348;
			
			// aapt resource value: 0x7f0b0009
			public const int disableHome = 2131427337;
			
			// aapt resource value: 0x7f0b0015
			public const int dropdown = 2131427349;
			
			// aapt resource value: 0x7f0b0084
			public const int editCadastroAntt = 2131427460;
			
			// aapt resource value: 0x7f0b0083
			public const int editCadastroCnpj = 2131427459;
			
			// aapt resource value: 0x7f0b008c
			public const int editCadastroDDD = 2131427468;
			
			// aapt resource value: 0x7f0b0085
			public const int editCadastroDDDComercial = 2131427461;
			
			// aapt resource value: 0x7f0b008b
			public const int editCadastroEmail = 2131427467;
			
			// aapt resource value: 0x7f0b008f
			public const int editCadastroHistoria = 2131427471;
			
			// aapt resource value: 0x7f0b0081
			public const int editCadastroNomeFantasia = 2131427457;
			
			// aapt resource value: 0x7f0b0089
			public const int editCadastroPrimeiroNome = 2131427465;
			
			// aapt resource value: 0x7f0b0082
			public const int editCadastroRazaoSocial = 2131427458;
			
			// aapt resource value: 0x7f0b0088
			public const int editCadastroRepetirSenha = 2131427464;
			
			// aapt resource value: 0x7f0b0087
			public const int editCadastroSenha = 2131427463;
			
			// aapt resource value: 0x7f0b008d
			public const int editCadastroTelefone = 2131427469;
			
			// aapt resource value: 0x7f0b0086
			public const int editCadastroTelefoneComercial = 2131427462;
			
			// aapt resource value: 0x7f0b008a
			public const int editCadastroUltimoNome = 2131427466;
			
			// aapt resource value: 0x7f0b0106
			public const int editEditarPerfilDDD = 2131427590;
			
			// aapt resource value: 0x7f0b0101
			public const int editEditarPerfilDDDComercial = 2131427585;
			
			// aapt resource value: 0x7f0b0105
			public const int editEditarPerfilEmail = 2131427589;
			
			// aapt resource value: 0x7f0b0109
			public const int editEditarPerfilHistoria = 2131427593;
			
			// aapt resource value: 0x7f0b0100
			public const int editEditarPerfilNomeFantasia = 2131427584;
			
			// aapt resource value: 0x7f0b0103
			public const int editEditarPerfilPrimeiroNome = 2131427587;
			
			// aapt resource value: 0x7f0b0107
			public const int editEditarPerfilTelefone = 2131427591;
			
			// aapt resource value: 0x7f0b0102
			public const int editEditarPerfilTelefoneComercial = 2131427586;
			
			// aapt resource value: 0x7f0b0104
			public const int editEditarPerfilUltimoNome = 2131427588;
			
			// aapt resource value: 0x7f0b00ba
			public const int editInteresseCotacaoCarga = 2131427514;
			
			// aapt resource value: 0x7f0b00bb
			public const int editInteresseCotacaoDescarga = 2131427515;
			
			// aapt resource value: 0x7f0b00bd
			public const int editInteresseCotacaoFormaDePagamento = 2131427517;
			
			// aapt resource value: 0x7f0b00be
			public const int editInteresseCotacaoObservacoes = 2131427518;
			
			// aapt resource value: 0x7f0b00b9
			public const int editInteresseCotacaoPedagio = 2131427513;
			
			// aapt resource value: 0x7f0b00bc
			public const int editInteresseCotacaoPrazoEntrega = 2131427516;
			
			// aapt resource value: 0x7f0b00b7
			public const int editInteresseCotacaoPreco = 2131427511;
			
			// aapt resource value: 0x7f0b00b8
			public const int editInteresseCotacaoSeguro = 2131427512;
			
			// aapt resource value: 0x7f0b0143
			public const int editListarCotacoesBuscar = 2131427651;
			
			// aapt resource value: 0x7f0b015d
			public const int editListarPromocoesBuscar = 2131427677;
			
			// aapt resource value: 0x7f0b010e
			public const int editLoginEmail = 2131427598;
			
			// aapt resource value: 0x7f0b0178
			public const int editLoginSenha = 2131427704;
			
			// aapt resource value: 0x7f0b018c
			public const int editMensagens = 2131427724;
			
			// aapt resource value: 0x7f0b017e
			public const int editMotoristaLoginSenha = 2131427710;
			
			// aapt resource value: 0x7f0b017d
			public const int editMotoristaLoginVoucher = 2131427709;
			
			// aapt resource value: 0x7f0b006e
			public const int editOfertaAltura = 2131427438;
			
			// aapt resource value: 0x7f0b0045
			public const int editOfertaCEPEnderecoDestino = 2131427397;
			
			// aapt resource value: 0x7f0b0041
			public const int editOfertaCEPEnderecoOrigem = 2131427393;
			
			// aapt resource value: 0x7f0b004e
			public const int editOfertaCidadeDestino = 2131427406;
			
			// aapt resource value: 0x7f0b004b
			public const int editOfertaCidadeOrigem = 2131427403;
			
			// aapt resource value: 0x7f0b006a
			public const int editOfertaComprimento = 2131427434;
			
			// aapt resource value: 0x7f0b0053
			public const int editOfertaDataSaida = 2131427411;
			
			// aapt resource value: 0x7f0b0046
			public const int editOfertaEnderecoDestino = 2131427398;
			
			// aapt resource value: 0x7f0b0048
			public const int editOfertaEnderecoDestinoComplemento = 2131427400;
			
			// aapt resource value: 0x7f0b0047
			public const int editOfertaEnderecoDestinoNro = 2131427399;
			
			// aapt resource value: 0x7f0b0042
			public const int editOfertaEnderecoOrigem = 2131427394;
			
			// aapt resource value: 0x7f0b0044
			public const int editOfertaEnderecoOrigemComplemento = 2131427396;
			
			// aapt resource value: 0x7f0b0043
			public const int editOfertaEnderecoOrigemNro = 2131427395;
			
			// aapt resource value: 0x7f0b006c
			public const int editOfertaLargura = 2131427436;
			
			// aapt resource value: 0x7f0b00f4
			public const int editOfertaMeuInteresseMotivoCancelamento = 2131427572;
			
			// aapt resource value: 0x7f0b00f0
			public const int editOfertaMotivoCancelamento = 2131427568;
			
			// aapt resource value: 0x7f0b0072
			public const int editOfertaObservacoes = 2131427442;
			
			// aapt resource value: 0x7f0b0068
			public const int editOfertaPeso = 2131427432;
			
			// aapt resource value: 0x7f0b0054
			public const int editOfertaPrazoEntrega = 2131427412;
			
			// aapt resource value: 0x7f0b0050
			public const int editOfertaPreco = 2131427408;
			
			// aapt resource value: 0x7f0b0074
			public const int editOfertaRazaoSocial = 2131427444;
			
			// aapt resource value: 0x7f0b0055
			public const int editOfertaResponderAte = 2131427413;
			
			// aapt resource value: 0x7f0b0056
			public const int editOfertaResponderAteHH = 2131427414;
			
			// aapt resource value: 0x7f0b0057
			public const int editOfertaResponderAteMM = 2131427415;
			
			// aapt resource value: 0x7f0b0062
			public const int editOfertaTipoCarga = 2131427426;
			
			// aapt resource value: 0x7f0b003f
			public const int editOfertaTitulo = 2131427391;
			
			// aapt resource value: 0x7f0b004d
			public const int editOfertaUFCidadeDestino = 2131427405;
			
			// aapt resource value: 0x7f0b004a
			public const int editOfertaUFCidadeOrigem = 2131427402;
			
			// aapt resource value: 0x7f0b0064
			public const int editOfertaValor = 2131427428;
			
			// aapt resource value: 0x7f0b01bb
			public const int editSpringboardBuscar = 2131427771;
			
			// aapt resource value: 0x7f0b01d4
			public const int editTrocarSenhaSenhaAntiga = 2131427796;
			
			// aapt resource value: 0x7f0b01d5
			public const int editTrocarSenhaSenhaNova = 2131427797;
			
			// aapt resource value: 0x7f0b01d6
			public const int editTrocarSenhaSenhaNovaC = 2131427798;
			
			// aapt resource value: 0x7f0b0033
			public const int edit_query = 2131427379;
			
			// aapt resource value: 0x7f0b0017
			public const int end = 2131427351;
			
			// aapt resource value: 0x7f0b0029
			public const int expand_activities_button = 2131427369;
			
			// aapt resource value: 0x7f0b002f
			public const int expanded_menu = 2131427375;
			
			// aapt resource value: 0x7f0b0000
			public const int home = 2131427328;
			
			// aapt resource value: 0x7f0b000a
			public const int homeAsUp = 2131427338;
			
			// aapt resource value: 0x7f0b001a
			public const int hybrid = 2131427354;
			
			// aapt resource value: 0x7f0b002d
			public const int icon = 2131427373;
			
			// aapt resource value: 0x7f0b0011
			public const int ifRoom = 2131427345;
			
			// aapt resource value: 0x7f0b002a
			public const int image = 2131427370;
			
			// aapt resource value: 0x7f0b007f
			public const int imgCadastroFoto = 2131427455;
			
			// aapt resource value: 0x7f0b0099
			public const int imgComprovanteEntrega = 2131427481;
			
			// aapt resource value: 0x7f0b00fe
			public const int imgEditarPerfilFoto = 2131427582;
			
			// aapt resource value: 0x7f0b0079
			public const int imgEstrela1 = 2131427449;
			
			// aapt resource value: 0x7f0b007a
			public const int imgEstrela2 = 2131427450;
			
			// aapt resource value: 0x7f0b007b
			public const int imgEstrela3 = 2131427451;
			
			// aapt resource value: 0x7f0b007c
			public const int imgEstrela4 = 2131427452;
			
			// aapt resource value: 0x7f0b007d
			public const int imgEstrela5 = 2131427453;
			
			// aapt resource value: 0x7f0b011e
			public const int imgLiEscolherTipoFreteTipoFrete = 2131427614;
			
			// aapt resource value: 0x7f0b0120
			public const int imgLiInteressado = 2131427616;
			
			// aapt resource value: 0x7f0b0127
			public const int imgLiMensagem = 2131427623;
			
			// aapt resource value: 0x7f0b00c7
			public const int imgOfertaFotoAutor = 2131427527;
			
			// aapt resource value: 0x7f0b01a7
			public const int imgPerfilEstrelaReview = 2131427751;
			
			// aapt resource value: 0x7f0b019e
			public const int imgPerfilFotoAvaliacao = 2131427742;
			
			// aapt resource value: 0x7f0b01ac
			public const int imgPerfilFotoUsuario = 2131427756;
			
			// aapt resource value: 0x7f0b01b6
			public const int imgSobreLanraRo = 2131427766;
			
			// aapt resource value: 0x7f0b01bc
			public const int imgSpringboardBuscar = 2131427772;
			
			// aapt resource value: 0x7f0b01b8
			public const int imgSpringboardFotoPerfil = 2131427768;
			
			// aapt resource value: 0x7f0b010c
			public const int listEscolherTipoFrete = 2131427596;
			
			// aapt resource value: 0x7f0b015a
			public const int listListarCotacoes = 2131427674;
			
			// aapt resource value: 0x7f0b019c
			public const int listListarNotificacoes = 2131427740;
			
			// aapt resource value: 0x7f0b016f
			public const int listListarPromocoes = 2131427695;
			
			// aapt resource value: 0x7f0b0177
			public const int listListarTrajetos = 2131427703;
			
			// aapt resource value: 0x7f0b018b
			public const int listMensagens = 2131427723;
			
			// aapt resource value: 0x7f0b0006
			public const int listMode = 2131427334;
			
			// aapt resource value: 0x7f0b00ea
			public const int listOfertaComoAutorInteressados = 2131427562;
			
			// aapt resource value: 0x7f0b0091
			public const int listRotasFavoritas = 2131427473;
			
			// aapt resource value: 0x7f0b0095
			public const int listVeiculosFavoritos = 2131427477;
			
			// aapt resource value: 0x7f0b002c
			public const int list_item = 2131427372;
			
			// aapt resource value: 0x7f0b0180
			public const int mapTrajeto = 2131427712;
			
			// aapt resource value: 0x7f0b0199
			public const int media_route_control_frame = 2131427737;
			
			// aapt resource value: 0x7f0b019a
			public const int media_route_disconnect_button = 2131427738;
			
			// aapt resource value: 0x7f0b0196
			public const int media_route_list = 2131427734;
			
			// aapt resource value: 0x7f0b0197
			public const int media_route_volume_layout = 2131427735;
			
			// aapt resource value: 0x7f0b0198
			public const int media_route_volume_slider = 2131427736;
			
			// aapt resource value: 0x7f0b0018
			public const int middle = 2131427352;
			
			// aapt resource value: 0x7f0b0012
			public const int never = 2131427346;
			
			// aapt resource value: 0x7f0b0019
			public const int none = 2131427353;
			
			// aapt resource value: 0x7f0b0007
			public const int normal = 2131427335;
			
			// aapt resource value: 0x7f0b01b4
			public const int opt_camera = 2131427764;
			
			// aapt resource value: 0x7f0b01b5
			public const int opt_galeria = 2131427765;
			
			// aapt resource value: 0x7f0b0144
			public const int progressListarCotacoesBuscar = 2131427652;
			
			// aapt resource value: 0x7f0b015e
			public const int progressListarPromocoesBuscar = 2131427678;
			
			// aapt resource value: 0x7f0b01bd
			public const int progressSpringboardBuscar = 2131427773;
			
			// aapt resource value: 0x7f0b0004
			public const int progress_circular = 2131427332;
			
			// aapt resource value: 0x7f0b0005
			public const int progress_horizontal = 2131427333;
			
			// aapt resource value: 0x7f0b0032
			public const int radio = 2131427378;
			
			// aapt resource value: 0x7f0b005d
			public const int radioOfertaResponsavelDesembarqueEmbarcador = 2131427421;
			
			// aapt resource value: 0x7f0b005e
			public const int radioOfertaResponsavelDesembarqueTransportador = 2131427422;
			
			// aapt resource value: 0x7f0b005a
			public const int radioOfertaResponsavelEmbarqueEmbarcador = 2131427418;
			
			// aapt resource value: 0x7f0b005b
			public const int radioOfertaResponsavelEmbarqueTransportador = 2131427419;
			
			// aapt resource value: 0x7f0b0060
			public const int radioOfertaResponsavelSeguroEmbarcador = 2131427424;
			
			// aapt resource value: 0x7f0b0061
			public const int radioOfertaResponsavelSeguroTransportador = 2131427425;
			
			// aapt resource value: 0x7f0b005c
			public const int radiogroupOfertaResponsavelDesembarque = 2131427420;
			
			// aapt resource value: 0x7f0b0059
			public const int radiogroupOfertaResponsavelEmbarque = 2131427417;
			
			// aapt resource value: 0x7f0b005f
			public const int radiogroupOfertaResponsavelSeguro = 2131427423;
			
			// aapt resource value: 0x7f0b001b
			public const int satellite = 2131427355;
			
			// aapt resource value: 0x7f0b0035
			public const int search_badge = 2131427381;
			
			// aapt resource value: 0x7f0b0034
			public const int search_bar = 2131427380;
			
			// aapt resource value: 0x7f0b0036
			public const int search_button = 2131427382;
			
			// aapt resource value: 0x7f0b003b
			public const int search_close_btn = 2131427387;
			
			// aapt resource value: 0x7f0b0037
			public const int search_edit_frame = 2131427383;
			
			// aapt resource value: 0x7f0b003d
			public const int search_go_btn = 2131427389;
			
			// aapt resource value: 0x7f0b0038
			public const int search_mag_icon = 2131427384;
			
			// aapt resource value: 0x7f0b0039
			public const int search_plate = 2131427385;
			
			// aapt resource value: 0x7f0b003a
			public const int search_src_text = 2131427386;
			
			// aapt resource value: 0x7f0b003e
			public const int search_voice_btn = 2131427390;
			
			// aapt resource value: 0x7f0b0031
			public const int shortcut = 2131427377;
			
			// aapt resource value: 0x7f0b000b
			public const int showCustom = 2131427339;
			
			// aapt resource value: 0x7f0b000c
			public const int showHome = 2131427340;
			
			// aapt resource value: 0x7f0b000d
			public const int showTitle = 2131427341;
			
			// aapt resource value: 0x7f0b013d
			public const int spinnerRotaFavoritaDestino = 2131427645;
			
			// aapt resource value: 0x7f0b013c
			public const int spinnerRotaFavoritaOrigem = 2131427644;
			
			// aapt resource value: 0x7f0b0021
			public const int split_action_bar = 2131427361;
			
			// aapt resource value: 0x7f0b003c
			public const int submit_area = 2131427388;
			
			// aapt resource value: 0x7f0b0008
			public const int tabMode = 2131427336;
			
			// aapt resource value: 0x7f0b001c
			public const int terrain = 2131427356;
			
			// aapt resource value: 0x7f0b009d
			public const int textConfiguracoesContaAtiva = 2131427485;
			
			// aapt resource value: 0x7f0b009c
			public const int textConfiguracoesTeste = 2131427484;
			
			// aapt resource value: 0x7f0b00fa
			public const int textDialogMessage = 2131427578;
			
			// aapt resource value: 0x7f0b00c1
			public const int textHeader = 2131427521;
			
			// aapt resource value: 0x7f0b0117
			public const int textLiCotacaoDemonstreiInteresse = 2131427607;
			
			// aapt resource value: 0x7f0b0114
			public const int textLiCotacaoDistanciaAproximada = 2131427604;
			
			// aapt resource value: 0x7f0b0113
			public const int textLiCotacaoEstadoDestino = 2131427603;
			
			// aapt resource value: 0x7f0b0112
			public const int textLiCotacaoEstadoOrigem = 2131427602;
			
			// aapt resource value: 0x7f0b0115
			public const int textLiCotacaoExpiraEm = 2131427605;
			
			// aapt resource value: 0x7f0b0116
			public const int textLiCotacaoExpiraEmDias = 2131427606;
			
			// aapt resource value: 0x7f0b0111
			public const int textLiCotacaoNomeEmpresa = 2131427601;
			
			// aapt resource value: 0x7f0b0110
			public const int textLiCotacaoTitulo = 2131427600;
			
			// aapt resource value: 0x7f0b011d
			public const int textLiEscolherTipoFreteTipoFrete = 2131427613;
			
			// aapt resource value: 0x7f0b0121
			public const int textLiInteressadoNome = 2131427617;
			
			// aapt resource value: 0x7f0b0122
			public const int textLiInteressadoQtdMsgs = 2131427618;
			
			// aapt resource value: 0x7f0b0124
			public const int textLiInteressadoRanking = 2131427620;
			
			// aapt resource value: 0x7f0b0125
			public const int textLiMensagem = 2131427621;
			
			// aapt resource value: 0x7f0b0126
			public const int textLiMensagemHora = 2131427622;
			
			// aapt resource value: 0x7f0b0129
			public const int textLiNotificacaoDescricao = 2131427625;
			
			// aapt resource value: 0x7f0b012a
			public const int textLiNotificacaoDiaSemana = 2131427626;
			
			// aapt resource value: 0x7f0b012b
			public const int textLiNotificacaoDiasAtras = 2131427627;
			
			// aapt resource value: 0x7f0b0128
			public const int textLiNotificacaoTitulo = 2131427624;
			
			// aapt resource value: 0x7f0b012c
			public const int textLiOfertaDiaSemana = 2131427628;
			
			// aapt resource value: 0x7f0b012d
			public const int textLiOfertaDiasAtras = 2131427629;
			
			// aapt resource value: 0x7f0b0136
			public const int textLiPromocaoDemonstreiInteresse = 2131427638;
			
			// aapt resource value: 0x7f0b0134
			public const int textLiPromocaoExpiraEm = 2131427636;
			
			// aapt resource value: 0x7f0b0135
			public const int textLiPromocaoExpiraEmDias = 2131427637;
			
			// aapt resource value: 0x7f0b0132
			public const int textLiPromocaoNomeEmpresa = 2131427634;
			
			// aapt resource value: 0x7f0b0133
			public const int textLiPromocaoPreco = 2131427635;
			
			// aapt resource value: 0x7f0b0131
			public const int textLiPromocaoTitulo = 2131427633;
			
			// aapt resource value: 0x7f0b0140
			public const int textLiTrajetoData = 2131427648;
			
			// aapt resource value: 0x7f0b013f
			public const int textLiTrajetoTitulo = 2131427647;
			
			// aapt resource value: 0x7f0b0159
			public const int textListarCotacoesVazio = 2131427673;
			
			// aapt resource value: 0x7f0b019b
			public const int textListarNotificacoesVazio = 2131427739;
			
			// aapt resource value: 0x7f0b016e
			public const int textListarPromocoesVazio = 2131427694;
			
			// aapt resource value: 0x7f0b0188
			public const int textMensagensFormaPgto = 2131427720;
			
			// aapt resource value: 0x7f0b0185
			public const int textMensagensNomeOutro = 2131427717;
			
			// aapt resource value: 0x7f0b0183
			public const int textMensagensNomeUsuario = 2131427715;
			
			// aapt resource value: 0x7f0b0186
			public const int textMensagensObservacaoOutro = 2131427718;
			
			// aapt resource value: 0x7f0b018a
			public const int textMensagensPrazoInteresse = 2131427722;
			
			// aapt resource value: 0x7f0b0189
			public const int textMensagensPrecoInteresse = 2131427721;
			
			// aapt resource value: 0x7f0b0190
			public const int textMotoristaEnviarPosicaoVoucher = 2131427728;
			
			// aapt resource value: 0x7f0b0098
			public const int textOfCell = 2131427480;
			
			// aapt resource value: 0x7f0b006d
			public const int textOfertaAltura = 2131427437;
			
			// aapt resource value: 0x7f0b0069
			public const int textOfertaComprimento = 2131427433;
			
			// aapt resource value: 0x7f0b00d6
			public const int textOfertaDestino = 2131427542;
			
			// aapt resource value: 0x7f0b00cf
			public const int textOfertaEnviada = 2131427535;
			
			// aapt resource value: 0x7f0b00d1
			public const int textOfertaExpiracao = 2131427537;
			
			// aapt resource value: 0x7f0b00d0
			public const int textOfertaExpiracaoLabel = 2131427536;
			
			// aapt resource value: 0x7f0b006b
			public const int textOfertaLargura = 2131427435;
			
			// aapt resource value: 0x7f0b00e9
			public const int textOfertaMinhaProposta = 2131427561;
			
			// aapt resource value: 0x7f0b00e8
			public const int textOfertaMinhaPropostaFormaPgto = 2131427560;
			
			// aapt resource value: 0x7f0b00e7
			public const int textOfertaMinhaPropostaPrazo = 2131427559;
			
			// aapt resource value: 0x7f0b00e6
			public const int textOfertaMinhaPropostaPreco = 2131427558;
			
			// aapt resource value: 0x7f0b00ce
			public const int textOfertaMotivoCancelamento = 2131427534;
			
			// aapt resource value: 0x7f0b00c8
			public const int textOfertaNomeAutor = 2131427528;
			
			// aapt resource value: 0x7f0b00e2
			public const int textOfertaObservacoes = 2131427554;
			
			// aapt resource value: 0x7f0b00d5
			public const int textOfertaOrigem = 2131427541;
			
			// aapt resource value: 0x7f0b0067
			public const int textOfertaPeso = 2131427431;
			
			// aapt resource value: 0x7f0b00d3
			public const int textOfertaPrazo = 2131427539;
			
			// aapt resource value: 0x7f0b00f7
			public const int textOfertaPreco = 2131427575;
			
			// aapt resource value: 0x7f0b00e5
			public const int textOfertaRanking = 2131427557;
			
			// aapt resource value: 0x7f0b00da
			public const int textOfertaRespDesembarque = 2131427546;
			
			// aapt resource value: 0x7f0b00d9
			public const int textOfertaRespEmbarque = 2131427545;
			
			// aapt resource value: 0x7f0b00db
			public const int textOfertaRespSeguro = 2131427547;
			
			// aapt resource value: 0x7f0b00d2
			public const int textOfertaSaida = 2131427538;
			
			// aapt resource value: 0x7f0b00c3
			public const int textOfertaStatus = 2131427523;
			
			// aapt resource value: 0x7f0b00e0
			public const int textOfertaTipoCargaEmbarcador = 2131427552;
			
			// aapt resource value: 0x7f0b00dd
			public const int textOfertaTipoCargaTransportador = 2131427549;
			
			// aapt resource value: 0x7f0b00d8
			public const int textOfertaTipoFrete = 2131427544;
			
			// aapt resource value: 0x7f0b0063
			public const int textOfertaValor = 2131427427;
			
			// aapt resource value: 0x7f0b00f8
			public const int textOfertaValorCarga = 2131427576;
			
			// aapt resource value: 0x7f0b00e1
			public const int textOfertaValorCargaEmbarcador = 2131427553;
			
			// aapt resource value: 0x7f0b00de
			public const int textOfertaValorCargaTransportador = 2131427550;
			
			// aapt resource value: 0x7f0b00c2
			public const int textOfertaVoucher = 2131427522;
			
			// aapt resource value: 0x7f0b01a3
			public const int textPerfilAvaliar = 2131427747;
			
			// aapt resource value: 0x7f0b01a4
			public const int textPerfilComentario = 2131427748;
			
			// aapt resource value: 0x7f0b01ae
			public const int textPerfilEmailUsuario = 2131427758;
			
			// aapt resource value: 0x7f0b01a0
			public const int textPerfilHistoriaTransportador = 2131427744;
			
			// aapt resource value: 0x7f0b01ad
			public const int textPerfilNomeEmpresa = 2131427757;
			
			// aapt resource value: 0x7f0b01b2
			public const int textPerfilNomeUsuario = 2131427762;
			
			// aapt resource value: 0x7f0b01b1
			public const int textPerfilNumeroANTT = 2131427761;
			
			// aapt resource value: 0x7f0b0130
			public const int textPerfilReview = 2131427632;
			
			// aapt resource value: 0x7f0b01af
			public const int textPerfilTelEmpresa = 2131427759;
			
			// aapt resource value: 0x7f0b01b3
			public const int textPerfilTelUsuario = 2131427763;
			
			// aapt resource value: 0x7f0b012f
			public const int textPerfilTituloCotacaoReview = 2131427631;
			
			// aapt resource value: 0x7f0b01cb
			public const int textSpringboardAbrirVoucher = 2131427787;
			
			// aapt resource value: 0x7f0b01c7
			public const int textSpringboardConfiguracoes = 2131427783;
			
			// aapt resource value: 0x7f0b01bf
			public const int textSpringboardCotacoes = 2131427775;
			
			// aapt resource value: 0x7f0b01be
			public const int textSpringboardEmbarcadorAbrirCotacao = 2131427774;
			
			// aapt resource value: 0x7f0b01c6
			public const int textSpringboardEmbarcadorConfiguracoes = 2131427782;
			
			// aapt resource value: 0x7f0b01c4
			public const int textSpringboardEmbarcadorCotacoes = 2131427780;
			
			// aapt resource value: 0x7f0b01c8
			public const int textSpringboardEmbarcadorFaleConosco = 2131427784;
			
			// aapt resource value: 0x7f0b01c0
			public const int textSpringboardEmbarcadorPromocao = 2131427776;
			
			// aapt resource value: 0x7f0b01c2
			public const int textSpringboardEmbarcadorRastrear = 2131427778;
			
			// aapt resource value: 0x7f0b01c9
			public const int textSpringboardFaleConosco = 2131427785;
			
			// aapt resource value: 0x7f0b01ce
			public const int textSpringboardFeedback = 2131427790;
			
			// aapt resource value: 0x7f0b01cf
			public const int textSpringboardLogout = 2131427791;
			
			// aapt resource value: 0x7f0b01c5
			public const int textSpringboardMinhasPromocoes = 2131427781;
			
			// aapt resource value: 0x7f0b01cd
			public const int textSpringboardMotoristas = 2131427789;
			
			// aapt resource value: 0x7f0b01b9
			public const int textSpringboardNomeUsuario = 2131427769;
			
			// aapt resource value: 0x7f0b01c1
			public const int textSpringboardPromocao = 2131427777;
			
			// aapt resource value: 0x7f0b01c3
			public const int textSpringboardRastrear = 2131427779;
			
			// aapt resource value: 0x7f0b01d0
			public const int textSpringboardSobre = 2131427792;
			
			// aapt resource value: 0x7f0b01d3
			public const int textToastSubtitulo = 2131427795;
			
			// aapt resource value: 0x7f0b01d2
			public const int textToastTitulo = 2131427794;
			
			// aapt resource value: 0x7f0b0141
			public const int textVeiculoFavorito = 2131427649;
			
			// aapt resource value: 0x7f0b0080
			public const int textView1 = 2131427456;
			
			// aapt resource value: 0x7f0b00ff
			public const int textViewEditarPerfil1 = 2131427583;
			
			// aapt resource value: 0x7f0b002e
			public const int title = 2131427374;
			
			// aapt resource value: 0x7f0b01d1
			public const int toast_root = 2131427793;
			
			// aapt resource value: 0x7f0b0023
			public const int top_action_bar = 2131427363;
			
			// aapt resource value: 0x7f0b0153
			public const int txtListarCotacoesQtdePendentes = 2131427667;
			
			// aapt resource value: 0x7f0b0024
			public const int up = 2131427364;
			
			// aapt resource value: 0x7f0b000e
			public const int useLogo = 2131427342;
			
			// aapt resource value: 0x7f0b0075
			public const int viewAvaliacaoEstrelas = 2131427445;
			
			// aapt resource value: 0x7f0b0076
			public const int viewAvaliacaoEstrelasBottom = 2131427446;
			
			// aapt resource value: 0x7f0b0078
			public const int viewAvaliacaoEstrelasPorc = 2131427448;
			
			// aapt resource value: 0x7f0b0077
			public const int viewAvaliacaoEstrelasTop = 2131427447;
			
			// aapt resource value: 0x7f0b00a8
			public const int viewConficuracoesRecebeuAvaliacao = 2131427496;
			
			// aapt resource value: 0x7f0b009b
			public const int viewConfiguracoesAssinatura = 2131427483;
			
			// aapt resource value: 0x7f0b00b0
			public const int viewConfiguracoesRotasFavoritas = 2131427504;
			
			// aapt resource value: 0x7f0b00b1
			public const int viewConfiguracoesVeiculosFavoritos = 2131427505;
			
			// aapt resource value: 0x7f0b00f9
			public const int viewDetalhePromocaoJaDemonstreiInteresse = 2131427577;
			
			// aapt resource value: 0x7f0b0108
			public const int viewEditarPerfilHistoria = 2131427592;
			
			// aapt resource value: 0x7f0b010b
			public const int viewEscolherTipoFreteNav = 2131427595;
			
			// aapt resource value: 0x7f0b0119
			public const int viewLiCotacaoContextMenu = 2131427609;
			
			// aapt resource value: 0x7f0b011f
			public const int viewLiInteressado = 2131427615;
			
			// aapt resource value: 0x7f0b0123
			public const int viewLiInteressadoRanking = 2131427619;
			
			// aapt resource value: 0x7f0b0138
			public const int viewLiPromocaoContextMenu = 2131427640;
			
			// aapt resource value: 0x7f0b0146
			public const int viewListarCotacoesEmbarcador = 2131427654;
			
			// aapt resource value: 0x7f0b015b
			public const int viewListarCotacoesEmbarcadorBotoes = 2131427675;
			
			// aapt resource value: 0x7f0b014b
			public const int viewListarCotacoesSelecionadoAtivoEmbarcadorAbertas = 2131427659;
			
			// aapt resource value: 0x7f0b014d
			public const int viewListarCotacoesSelecionadoAtivoEmbarcadorCanceladas = 2131427661;
			
			// aapt resource value: 0x7f0b014e
			public const int viewListarCotacoesSelecionadoAtivoEmbarcadorEntregues = 2131427662;
			
			// aapt resource value: 0x7f0b014c
			public const int viewListarCotacoesSelecionadoAtivoEmbarcadorFechadas = 2131427660;
			
			// aapt resource value: 0x7f0b0158
			public const int viewListarCotacoesSelecionadoAtivoTransportadorConcluidas = 2131427672;
			
			// aapt resource value: 0x7f0b0157
			public const int viewListarCotacoesSelecionadoAtivoTransportadorPendentes = 2131427671;
			
			// aapt resource value: 0x7f0b0156
			public const int viewListarCotacoesSelecionadoAtivoTransportadorRotasFavoritas = 2131427670;
			
			// aapt resource value: 0x7f0b0155
			public const int viewListarCotacoesSelecionadoAtivoTransportadorTodas = 2131427669;
			
			// aapt resource value: 0x7f0b014f
			public const int viewListarCotacoesTransportador = 2131427663;
			
			// aapt resource value: 0x7f0b0160
			public const int viewListarPromocoesEmbarcador = 2131427680;
			
			// aapt resource value: 0x7f0b0166
			public const int viewListarPromocoesSelecionadoAtivoEmbarcadorConcluidas = 2131427686;
			
			// aapt resource value: 0x7f0b0165
			public const int viewListarPromocoesSelecionadoAtivoEmbarcadorPendentes = 2131427685;
			
			// aapt resource value: 0x7f0b0164
			public const int viewListarPromocoesSelecionadoAtivoEmbarcadorTodas = 2131427684;
			
			// aapt resource value: 0x7f0b016b
			public const int viewListarPromocoesSelecionadoAtivoTransportadorAbertas = 2131427691;
			
			// aapt resource value: 0x7f0b016d
			public const int viewListarPromocoesSelecionadoAtivoTransportadorCanceladas = 2131427693;
			
			// aapt resource value: 0x7f0b016c
			public const int viewListarPromocoesSelecionadoAtivoTransportadorFechadas = 2131427692;
			
			// aapt resource value: 0x7f0b0167
			public const int viewListarPromocoesTransportador = 2131427687;
			
			// aapt resource value: 0x7f0b0170
			public const int viewListarPromocoesTransportadorBotoes = 2131427696;
			
			// aapt resource value: 0x7f0b0172
			public const int viewListarTrajetos = 2131427698;
			
			// aapt resource value: 0x7f0b0175
			public const int viewListarTrajetosSelecionadoEmTransito = 2131427701;
			
			// aapt resource value: 0x7f0b0176
			public const int viewListarTrajetosSelecionadoEntregues = 2131427702;
			
			// aapt resource value: 0x7f0b0184
			public const int viewMensagensDetalhesInteresse = 2131427716;
			
			// aapt resource value: 0x7f0b0187
			public const int viewMensagensInteressePedido = 2131427719;
			
			// aapt resource value: 0x7f0b0182
			public const int viewMensagensPerfilUsuario = 2131427714;
			
			// aapt resource value: 0x7f0b018f
			public const int viewMotoristaEnviarPosicaoX1 = 2131427727;
			
			// aapt resource value: 0x7f0b0192
			public const int viewMotoristaFinalizarX1 = 2131427730;
			
			// aapt resource value: 0x7f0b00c6
			public const int viewOfertaAutor = 2131427526;
			
			// aapt resource value: 0x7f0b00eb
			public const int viewOfertaBotoesInferior = 2131427563;
			
			// aapt resource value: 0x7f0b00ef
			public const int viewOfertaCancelando = 2131427567;
			
			// aapt resource value: 0x7f0b004c
			public const int viewOfertaCidadeDestino = 2131427404;
			
			// aapt resource value: 0x7f0b0049
			public const int viewOfertaCidadeOrigem = 2131427401;
			
			// aapt resource value: 0x7f0b00ca
			public const int viewOfertaComoAutorAcoes = 2131427530;
			
			// aapt resource value: 0x7f0b00e3
			public const int viewOfertaComoConvidadoMinhaProposta = 2131427555;
			
			// aapt resource value: 0x7f0b00df
			public const int viewOfertaDadosCargaEmbarcador = 2131427551;
			
			// aapt resource value: 0x7f0b00dc
			public const int viewOfertaDadosCargaTransportador = 2131427548;
			
			// aapt resource value: 0x7f0b0040
			public const int viewOfertaEndereco = 2131427392;
			
			// aapt resource value: 0x7f0b00c9
			public const int viewOfertaEstrelas = 2131427529;
			
			// aapt resource value: 0x7f0b00f3
			public const int viewOfertaMeuInteresseCancelando = 2131427571;
			
			// aapt resource value: 0x7f0b00cd
			public const int viewOfertaMotivoCancelamento = 2131427533;
			
			// aapt resource value: 0x7f0b004f
			public const int viewOfertaPreco = 2131427407;
			
			// aapt resource value: 0x7f0b0058
			public const int viewOfertaRespEmbDes = 2131427416;
			
			// aapt resource value: 0x7f0b01b0
			public const int viewPerfilANTT = 2131427760;
			
			// aapt resource value: 0x7f0b01a2
			public const int viewPerfilAvaliacao = 2131427746;
			
			// aapt resource value: 0x7f0b01a8
			public const int viewPerfilBotoesInferior = 2131427752;
			
			// aapt resource value: 0x7f0b01ab
			public const int viewPerfilDados = 2131427755;
			
			// aapt resource value: 0x7f0b019f
			public const int viewPerfilHistoriaTransportador = 2131427743;
			
			// aapt resource value: 0x7f0b01a6
			public const int viewPerfilReviewLabel = 2131427750;
			
			// aapt resource value: 0x7f0b01a1
			public const int viewPerfilSombraHistoriaTransp = 2131427745;
			
			// aapt resource value: 0x7f0b019d
			public const int viewPrincipalPerfil = 2131427741;
			
			// aapt resource value: 0x7f0b012e
			public const int viewReviews = 2131427630;
			
			// aapt resource value: 0x7f0b01ba
			public const int viewSpringboardEstrelasTransp = 2131427770;
			
			// aapt resource value: 0x7f0b01cc
			public const int viewSpringboardMotoristas = 2131427788;
			
			// aapt resource value: 0x7f0b01b7
			public const int viewSpringboardPerfil = 2131427767;
			
			// aapt resource value: 0x7f0b01ca
			public const int viewSpringboardVoucherMotoristas = 2131427786;
			
			// aapt resource value: 0x7f0b0013
			public const int withText = 2131427347;
			
			static Id() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id() {
			}
		}
		
		public partial class Integer {
			
			// aapt resource value: 0x7f0a0000
			public const int abc_max_action_buttons = 2131361792;
			
			// aapt resource value: 0x7f0a0001
			public const int google_play_services_version = 2131361793;
			
			static Integer() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Integer() {
			}
		}
		
		public partial class Layout {
			
			// aapt resource value: 0x7f030000
			public const int abc_action_bar_decor = 2130903040;
			
			// aapt resource value: 0x7f030001
			public const int abc_action_bar_decor_include = 2130903041;
			
			// aapt resource value: 0x7f030002
			public const int abc_action_bar_decor_overlay = 2130903042;
			
			// aapt resource value: 0x7f030003
			public const int abc_action_bar_home = 2130903043;
			
			// aapt resource value: 0x7f030004
			public const int abc_action_bar_tab = 2130903044;
			
			// aapt resource value: 0x7f030005
			public const int abc_action_bar_tabbar = 2130903045;
			
			// aapt resource value: 0x7f030006
			public const int abc_action_bar_title_item = 2130903046;
			
			// aapt resource value: 0x7f030007
			public const int abc_action_bar_view_list_nav_layout = 2130903047;
			
			// aapt resource value: 0x7f030008
			public const int abc_action_menu_item_layout = 2130903048;
			
			// aapt resource value: 0x7f030009
			public const int abc_action_menu_layout = 2130903049;
			
			// aapt resource value: 0x7f03000a
			public const int abc_action_mode_bar = 2130903050;
			
			// aapt resource value: 0x7f03000b
			public const int abc_action_mode_close_item = 2130903051;
			
			// aapt resource value: 0x7f03000c
			public const int abc_activity_chooser_view = 2130903052;
			
			// aapt resource value: 0x7f03000d
			public const int abc_activity_chooser_view_include = 2130903053;
			
			// aapt resource value: 0x7f03000e
			public const int abc_activity_chooser_view_list_item = 2130903054;
			
			// aapt resource value: 0x7f03000f
			public const int abc_expanded_menu_layout = 2130903055;
			
			// aapt resource value: 0x7f030010
			public const int abc_list_menu_item_checkbox = 2130903056;
			
			// aapt resource value: 0x7f030011
			public const int abc_list_menu_item_icon = 2130903057;
			
			// aapt resource value: 0x7f030012
			public const int abc_list_menu_item_layout = 2130903058;
			
			// aapt resource value: 0x7f030013
			public const int abc_list_menu_item_radio = 2130903059;
			
			// aapt resource value: 0x7f030014
			public const int abc_popup_menu_item_layout = 2130903060;
			
			// aapt resource value: 0x7f030015
			public const int abc_search_dropdown_item_icons_2line = 2130903061;
			
			// aapt resource value: 0x7f030016
			public const int abc_search_view = 2130903062;
			
			// aapt resource value: 0x7f030017
			public const int abc_simple_decor = 2130903063;
			
			// aapt resource value: 0x7f030018
			public const int abrir_oferta = 2130903064;
			
			// aapt resource value: 0x7f030019
			public const int abrir_voucher = 2130903065;
			
			// aapt resource value: 0x7f03001a
			public const int avaliacao_estrelas = 2130903066;
			
			// aapt resource value: 0x7f03001b
			public const int avaliando_estrelas = 2130903067;
			
			// aapt resource value: 0x7f03001c
			public const int cadastro_formulario = 2130903068;
			
			// aapt resource value: 0x7f03001d
			public const int cadastro_historia = 2130903069;
			
			// aapt resource value: 0x7f03001e
			public const int cadastro_rotas_favoritas = 2130903070;
			
			// aapt resource value: 0x7f03001f
			public const int cadastro_tipoconta = 2130903071;
			
			// aapt resource value: 0x7f030020
			public const int cadastro_veiculos_favoritos = 2130903072;
			
			// aapt resource value: 0x7f030021
			public const int cell = 2130903073;
			
			// aapt resource value: 0x7f030022
			public const int comprovante_entrega = 2130903074;
			
			// aapt resource value: 0x7f030023
			public const int configuracoes = 2130903075;
			
			// aapt resource value: 0x7f030024
			public const int conta_expirada = 2130903076;
			
			// aapt resource value: 0x7f030025
			public const int dar_lance_cotacao = 2130903077;
			
			// aapt resource value: 0x7f030026
			public const int detalhe_cotacao = 2130903078;
			
			// aapt resource value: 0x7f030027
			public const int detalhe_promocao = 2130903079;
			
			// aapt resource value: 0x7f030028
			public const int dialog = 2130903080;
			
			// aapt resource value: 0x7f030029
			public const int editar_perfil = 2130903081;
			
			// aapt resource value: 0x7f03002a
			public const int embreve = 2130903082;
			
			// aapt resource value: 0x7f03002b
			public const int escolher_tipo_frete = 2130903083;
			
			// aapt resource value: 0x7f03002c
			public const int esqueci_senha = 2130903084;
			
			// aapt resource value: 0x7f03002d
			public const int header = 2130903085;
			
			// aapt resource value: 0x7f03002e
			public const int li_autocomplete = 2130903086;
			
			// aapt resource value: 0x7f03002f
			public const int li_cotacao = 2130903087;
			
			// aapt resource value: 0x7f030030
			public const int li_escolher_tipo_frete = 2130903088;
			
			// aapt resource value: 0x7f030031
			public const int li_interessado = 2130903089;
			
			// aapt resource value: 0x7f030032
			public const int li_mensagem_eu = 2130903090;
			
			// aapt resource value: 0x7f030033
			public const int li_mensagem_outro = 2130903091;
			
			// aapt resource value: 0x7f030034
			public const int li_notificacao = 2130903092;
			
			// aapt resource value: 0x7f030035
			public const int li_notificacao_grupo = 2130903093;
			
			// aapt resource value: 0x7f030036
			public const int li_oferta_grupo = 2130903094;
			
			// aapt resource value: 0x7f030037
			public const int li_perfil_reviews = 2130903095;
			
			// aapt resource value: 0x7f030038
			public const int li_promocao = 2130903096;
			
			// aapt resource value: 0x7f030039
			public const int li_rota_favorita = 2130903097;
			
			// aapt resource value: 0x7f03003a
			public const int li_spinner_item = 2130903098;
			
			// aapt resource value: 0x7f03003b
			public const int li_trajeto = 2130903099;
			
			// aapt resource value: 0x7f03003c
			public const int li_veiculos_favorito = 2130903100;
			
			// aapt resource value: 0x7f03003d
			public const int listar_cotacoes = 2130903101;
			
			// aapt resource value: 0x7f03003e
			public const int listar_promocoes = 2130903102;
			
			// aapt resource value: 0x7f03003f
			public const int listar_trajetos = 2130903103;
			
			// aapt resource value: 0x7f030040
			public const int login = 2130903104;
			
			// aapt resource value: 0x7f030041
			public const int login_motorista = 2130903105;
			
			// aapt resource value: 0x7f030042
			public const int mapa_trajeto = 2130903106;
			
			// aapt resource value: 0x7f030043
			public const int mensagens = 2130903107;
			
			// aapt resource value: 0x7f030044
			public const int month = 2130903108;
			
			// aapt resource value: 0x7f030045
			public const int motorista_enviarposicao = 2130903109;
			
			// aapt resource value: 0x7f030046
			public const int motorista_finalizar = 2130903110;
			
			// aapt resource value: 0x7f030047
			public const int mr_media_route_chooser_dialog = 2130903111;
			
			// aapt resource value: 0x7f030048
			public const int mr_media_route_controller_dialog = 2130903112;
			
			// aapt resource value: 0x7f030049
			public const int mr_media_route_list_item = 2130903113;
			
			// aapt resource value: 0x7f03004a
			public const int notificacoes = 2130903114;
			
			// aapt resource value: 0x7f03004b
			public const int perfil = 2130903115;
			
			// aapt resource value: 0x7f03004c
			public const int perfil_dados = 2130903116;
			
			// aapt resource value: 0x7f03004d
			public const int photo_grabber_menu = 2130903117;
			
			// aapt resource value: 0x7f03004e
			public const int sobre = 2130903118;
			
			// aapt resource value: 0x7f03004f
			public const int splashscreen = 2130903119;
			
			// aapt resource value: 0x7f030050
			public const int springboard = 2130903120;
			
			// aapt resource value: 0x7f030051
			public const int support_simple_spinner_dropdown_item = 2130903121;
			
			// aapt resource value: 0x7f030052
			public const int Toast_Error = 2130903122;
			
			// aapt resource value: 0x7f030053
			public const int Toast_Success = 2130903123;
			
			// aapt resource value: 0x7f030054
			public const int trocar_senha = 2130903124;
			
			// aapt resource value: 0x7f030055
			public const int week = 2130903125;
			
			static Layout() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout() {
			}
		}
		
		public partial class String {
			
			// aapt resource value: 0x7f050007
			public const int abc_action_bar_home_description = 2131034119;
			
			// aapt resource value: 0x7f050008
			public const int abc_action_bar_up_description = 2131034120;
			
			// aapt resource value: 0x7f050009
			public const int abc_action_menu_overflow_description = 2131034121;
			
			// aapt resource value: 0x7f050006
			public const int abc_action_mode_done = 2131034118;
			
			// aapt resource value: 0x7f050010
			public const int abc_activity_chooser_view_see_all = 2131034128;
			
			// aapt resource value: 0x7f05000f
			public const int abc_activitychooserview_choose_application = 2131034127;
			
			// aapt resource value: 0x7f05000c
			public const int abc_searchview_description_clear = 2131034124;
			
			// aapt resource value: 0x7f05000b
			public const int abc_searchview_description_query = 2131034123;
			
			// aapt resource value: 0x7f05000a
			public const int abc_searchview_description_search = 2131034122;
			
			// aapt resource value: 0x7f05000d
			public const int abc_searchview_description_submit = 2131034125;
			
			// aapt resource value: 0x7f05000e
			public const int abc_searchview_description_voice = 2131034126;
			
			// aapt resource value: 0x7f050012
			public const int abc_shareactionprovider_share_with = 2131034130;
			
			// aapt resource value: 0x7f050011
			public const int abc_shareactionprovider_share_with_application = 2131034129;
			
			// aapt resource value: 0x7f05006f
			public const int abrir_cotacao_cep = 2131034223;
			
			// aapt resource value: 0x7f05007a
			public const int abrir_cotacao_dadosdacarga_altura = 2131034234;
			
			// aapt resource value: 0x7f05007c
			public const int abrir_cotacao_dadosdacarga_comprimento = 2131034236;
			
			// aapt resource value: 0x7f050080
			public const int abrir_cotacao_dadosdacarga_kg = 2131034240;
			
			// aapt resource value: 0x7f05007b
			public const int abrir_cotacao_dadosdacarga_largura = 2131034235;
			
			// aapt resource value: 0x7f05007d
			public const int abrir_cotacao_dadosdacarga_metros = 2131034237;
			
			// aapt resource value: 0x7f05007f
			public const int abrir_cotacao_dadosdacarga_peso = 2131034239;
			
			// aapt resource value: 0x7f050079
			public const int abrir_cotacao_dadosdacarga_tipocarga = 2131034233;
			
			// aapt resource value: 0x7f05007e
			public const int abrir_cotacao_dadosdacarga_valor = 2131034238;
			
			// aapt resource value: 0x7f050077
			public const int abrir_cotacao_desembarquedacarga = 2131034231;
			
			// aapt resource value: 0x7f050072
			public const int abrir_cotacao_endereco_complemento = 2131034226;
			
			// aapt resource value: 0x7f050071
			public const int abrir_cotacao_endereco_nro = 2131034225;
			
			// aapt resource value: 0x7f050074
			public const int abrir_cotacao_enderecodestino_endereco = 2131034228;
			
			// aapt resource value: 0x7f050073
			public const int abrir_cotacao_enderecodestino_titulo = 2131034227;
			
			// aapt resource value: 0x7f050070
			public const int abrir_cotacao_enderecoorigem_endereco = 2131034224;
			
			// aapt resource value: 0x7f05006e
			public const int abrir_cotacao_enderecoorigem_titulo = 2131034222;
			
			// aapt resource value: 0x7f050075
			public const int abrir_cotacao_responsavelembarcador = 2131034229;
			
			// aapt resource value: 0x7f050076
			public const int abrir_cotacao_responsaveltransportador = 2131034230;
			
			// aapt resource value: 0x7f050078
			public const int abrir_cotacao_seguro = 2131034232;
			
			// aapt resource value: 0x7f05006d
			public const int abrir_cotacao_titulo = 2131034221;
			
			// aapt resource value: 0x7f05008f
			public const int abrir_oferta_cadastrar = 2131034255;
			
			// aapt resource value: 0x7f05008e
			public const int abrir_oferta_continuar = 2131034254;
			
			// aapt resource value: 0x7f050088
			public const int abrir_oferta_dadosdacarga = 2131034248;
			
			// aapt resource value: 0x7f050083
			public const int abrir_oferta_datadechegada = 2131034243;
			
			// aapt resource value: 0x7f050082
			public const int abrir_oferta_datadesaida = 2131034242;
			
			// aapt resource value: 0x7f050081
			public const int abrir_oferta_diamesano = 2131034241;
			
			// aapt resource value: 0x7f050087
			public const int abrir_oferta_embarquedacarga = 2131034247;
			
			// aapt resource value: 0x7f050085
			public const int abrir_oferta_hh = 2131034245;
			
			// aapt resource value: 0x7f050086
			public const int abrir_oferta_mm = 2131034246;
			
			// aapt resource value: 0x7f05008d
			public const int abrir_oferta_observacoes = 2131034253;
			
			// aapt resource value: 0x7f050084
			public const int abrir_oferta_responderate = 2131034244;
			
			// aapt resource value: 0x7f050089
			public const int abrir_oferta_tipodeveiculo = 2131034249;
			
			// aapt resource value: 0x7f05008c
			public const int abrir_oferta_tipodeveiculo_aereo = 2131034252;
			
			// aapt resource value: 0x7f05008b
			public const int abrir_oferta_tipodeveiculo_naval = 2131034251;
			
			// aapt resource value: 0x7f05008a
			public const int abrir_oferta_tipodeveiculo_rodoviario = 2131034250;
			
			// aapt resource value: 0x7f050097
			public const int abrir_promocao_altura = 2131034263;
			
			// aapt resource value: 0x7f050095
			public const int abrir_promocao_cidadedestino = 2131034261;
			
			// aapt resource value: 0x7f050094
			public const int abrir_promocao_cidadeorigem = 2131034260;
			
			// aapt resource value: 0x7f050099
			public const int abrir_promocao_comprimento = 2131034265;
			
			// aapt resource value: 0x7f050098
			public const int abrir_promocao_largura = 2131034264;
			
			// aapt resource value: 0x7f050096
			public const int abrir_promocao_metros = 2131034262;
			
			// aapt resource value: 0x7f050092
			public const int abrir_promocao_pedagio = 2131034258;
			
			// aapt resource value: 0x7f05009b
			public const int abrir_promocao_peso = 2131034267;
			
			// aapt resource value: 0x7f05009c
			public const int abrir_promocao_pesomax = 2131034268;
			
			// aapt resource value: 0x7f050091
			public const int abrir_promocao_preco = 2131034257;
			
			// aapt resource value: 0x7f05009d
			public const int abrir_promocao_simularcusto = 2131034269;
			
			// aapt resource value: 0x7f050090
			public const int abrir_promocao_titulo = 2131034256;
			
			// aapt resource value: 0x7f050093
			public const int abrir_promocao_uf = 2131034259;
			
			// aapt resource value: 0x7f05009a
			public const int abrir_promocao_valormax = 2131034266;
			
			// aapt resource value: 0x7f05015e
			public const int abrir_voucher_convidar_texto = 2131034462;
			
			// aapt resource value: 0x7f05015d
			public const int abrir_voucher_convidar_titulo = 2131034461;
			
			// aapt resource value: 0x7f05015f
			public const int abrir_voucher_razao_social = 2131034463;
			
			// aapt resource value: 0x7f05015c
			public const int abrir_voucher_titulo = 2131034460;
			
			// aapt resource value: 0x7f05003d
			public const int amanha = 2131034173;
			
			// aapt resource value: 0x7f050038
			public const int app_name = 2131034168;
			
			// aapt resource value: 0x7f050151
			public const int assinatura_japossui_texto = 2131034449;
			
			// aapt resource value: 0x7f050150
			public const int assinatura_japossui_titulo = 2131034448;
			
			// aapt resource value: 0x7f050156
			public const int assinatura_problema = 2131034454;
			
			// aapt resource value: 0x7f050155
			public const int assinatura_sucesso_texto = 2131034453;
			
			// aapt resource value: 0x7f050154
			public const int assinatura_sucesso_titulo = 2131034452;
			
			// aapt resource value: 0x7f050028
			public const int auth_client_needs_enabling_title = 2131034152;
			
			// aapt resource value: 0x7f050029
			public const int auth_client_needs_installation_title = 2131034153;
			
			// aapt resource value: 0x7f05002a
			public const int auth_client_needs_update_title = 2131034154;
			
			// aapt resource value: 0x7f05002b
			public const int auth_client_play_services_err_notification_msg = 2131034155;
			
			// aapt resource value: 0x7f05002c
			public const int auth_client_requested_by_msg = 2131034156;
			
			// aapt resource value: 0x7f050027
			public const int auth_client_using_bad_version_title = 2131034151;
			
			// aapt resource value: 0x7f050058
			public const int cadastro_antt = 2131034200;
			
			// aapt resource value: 0x7f05005b
			public const int cadastro_cadastrar = 2131034203;
			
			// aapt resource value: 0x7f050057
			public const int cadastro_cnpj = 2131034199;
			
			// aapt resource value: 0x7f050065
			public const int cadastro_contatoempresa = 2131034213;
			
			// aapt resource value: 0x7f05005a
			public const int cadastro_continuar = 2131034202;
			
			// aapt resource value: 0x7f05004f
			public const int cadastro_ddd = 2131034191;
			
			// aapt resource value: 0x7f05005e
			public const int cadastro_descrever = 2131034206;
			
			// aapt resource value: 0x7f05005d
			public const int cadastro_editarhistoria = 2131034205;
			
			// aapt resource value: 0x7f05004d
			public const int cadastro_email = 2131034189;
			
			// aapt resource value: 0x7f050053
			public const int cadastro_empresa = 2131034195;
			
			// aapt resource value: 0x7f050054
			public const int cadastro_escolherfotodologo = 2131034196;
			
			// aapt resource value: 0x7f05005c
			public const int cadastro_historia = 2131034204;
			
			// aapt resource value: 0x7f050055
			public const int cadastro_nomefantasia = 2131034197;
			
			// aapt resource value: 0x7f050050
			public const int cadastro_numero = 2131034192;
			
			// aapt resource value: 0x7f05004b
			public const int cadastro_primeironome = 2131034187;
			
			// aapt resource value: 0x7f050056
			public const int cadastro_razaosocial = 2131034198;
			
			// aapt resource value: 0x7f050052
			public const int cadastro_repetirsenha = 2131034194;
			
			// aapt resource value: 0x7f05005f
			public const int cadastro_rotasfavoritas = 2131034207;
			
			// aapt resource value: 0x7f050051
			public const int cadastro_senha = 2131034193;
			
			// aapt resource value: 0x7f050061
			public const int cadastro_souembarcador = 2131034209;
			
			// aapt resource value: 0x7f050062
			public const int cadastro_souembarcador_sub = 2131034210;
			
			// aapt resource value: 0x7f050063
			public const int cadastro_soutransportador = 2131034211;
			
			// aapt resource value: 0x7f050064
			public const int cadastro_soutransportador_sub = 2131034212;
			
			// aapt resource value: 0x7f05004e
			public const int cadastro_telefone = 2131034190;
			
			// aapt resource value: 0x7f050059
			public const int cadastro_telefonecomercial = 2131034201;
			
			// aapt resource value: 0x7f05004a
			public const int cadastro_titulo = 2131034186;
			
			// aapt resource value: 0x7f05004c
			public const int cadastro_ultimonome = 2131034188;
			
			// aapt resource value: 0x7f050060
			public const int cadastro_veiculosfavoritos = 2131034208;
			
			// aapt resource value: 0x7f050066
			public const int cadastrohistoria_descrever = 2131034214;
			
			// aapt resource value: 0x7f050032
			public const int calendarrowviewtag = 2131034162;
			
			// aapt resource value: 0x7f050037
			public const int camera = 2131034167;
			
			// aapt resource value: 0x7f050041
			public const int chooserTitle = 2131034177;
			
			// aapt resource value: 0x7f050019
			public const int common_google_play_services_enable_button = 2131034137;
			
			// aapt resource value: 0x7f050018
			public const int common_google_play_services_enable_text = 2131034136;
			
			// aapt resource value: 0x7f050017
			public const int common_google_play_services_enable_title = 2131034135;
			
			// aapt resource value: 0x7f050016
			public const int common_google_play_services_install_button = 2131034134;
			
			// aapt resource value: 0x7f050014
			public const int common_google_play_services_install_text_phone = 2131034132;
			
			// aapt resource value: 0x7f050015
			public const int common_google_play_services_install_text_tablet = 2131034133;
			
			// aapt resource value: 0x7f050013
			public const int common_google_play_services_install_title = 2131034131;
			
			// aapt resource value: 0x7f05001f
			public const int common_google_play_services_invalid_account_text = 2131034143;
			
			// aapt resource value: 0x7f05001e
			public const int common_google_play_services_invalid_account_title = 2131034142;
			
			// aapt resource value: 0x7f05001d
			public const int common_google_play_services_network_error_text = 2131034141;
			
			// aapt resource value: 0x7f05001c
			public const int common_google_play_services_network_error_title = 2131034140;
			
			// aapt resource value: 0x7f050020
			public const int common_google_play_services_unknown_issue = 2131034144;
			
			// aapt resource value: 0x7f050023
			public const int common_google_play_services_unsupported_date_text = 2131034147;
			
			// aapt resource value: 0x7f050022
			public const int common_google_play_services_unsupported_text = 2131034146;
			
			// aapt resource value: 0x7f050021
			public const int common_google_play_services_unsupported_title = 2131034145;
			
			// aapt resource value: 0x7f050024
			public const int common_google_play_services_update_button = 2131034148;
			
			// aapt resource value: 0x7f05001b
			public const int common_google_play_services_update_text = 2131034139;
			
			// aapt resource value: 0x7f05001a
			public const int common_google_play_services_update_title = 2131034138;
			
			// aapt resource value: 0x7f050025
			public const int common_signin_button_text = 2131034149;
			
			// aapt resource value: 0x7f050026
			public const int common_signin_button_text_long = 2131034150;
			
			// aapt resource value: 0x7f050160
			public const int comprovante_entrega_titulo = 2131034464;
			
			// aapt resource value: 0x7f050134
			public const int configuracoes_assinaja = 2131034420;
			
			// aapt resource value: 0x7f050135
			public const int configuracoes_assinajapreco = 2131034421;
			
			// aapt resource value: 0x7f05013a
			public const int configuracoes_contaativa = 2131034426;
			
			// aapt resource value: 0x7f050128
			public const int configuracoes_email = 2131034408;
			
			// aapt resource value: 0x7f050133
			public const int configuracoes_experimentacao = 2131034419;
			
			// aapt resource value: 0x7f050131
			public const int configuracoes_iniciotrajeto = 2131034417;
			
			// aapt resource value: 0x7f050132
			public const int configuracoes_minhaconta = 2131034418;
			
			// aapt resource value: 0x7f050130
			public const int configuracoes_negociocancelado = 2131034416;
			
			// aapt resource value: 0x7f05012b
			public const int configuracoes_negocioexpirado = 2131034411;
			
			// aapt resource value: 0x7f05012f
			public const int configuracoes_negociofechado = 2131034415;
			
			// aapt resource value: 0x7f050127
			public const int configuracoes_notificacoes = 2131034407;
			
			// aapt resource value: 0x7f05012c
			public const int configuracoes_novamensagem = 2131034412;
			
			// aapt resource value: 0x7f05012a
			public const int configuracoes_novointeressado = 2131034410;
			
			// aapt resource value: 0x7f05012d
			public const int configuracoes_pedidoentregue = 2131034413;
			
			// aapt resource value: 0x7f050129
			public const int configuracoes_push = 2131034409;
			
			// aapt resource value: 0x7f05012e
			public const int configuracoes_recebeuavaliacao = 2131034414;
			
			// aapt resource value: 0x7f050136
			public const int configuracoes_recuperarcompra = 2131034422;
			
			// aapt resource value: 0x7f050137
			public const int configuracoes_rotasfavoritas = 2131034423;
			
			// aapt resource value: 0x7f050139
			public const int configuracoes_salvar = 2131034425;
			
			// aapt resource value: 0x7f050126
			public const int configuracoes_titulo = 2131034406;
			
			// aapt resource value: 0x7f050138
			public const int configuracoes_veiculosfavoritos = 2131034424;
			
			// aapt resource value: 0x7f050158
			public const int contaexpirada_ctapremium = 2131034456;
			
			// aapt resource value: 0x7f050157
			public const int contaexpirada_expirada = 2131034455;
			
			// aapt resource value: 0x7f050159
			public const int contaexpirada_msgexpirou = 2131034457;
			
			// aapt resource value: 0x7f050039
			public const int content_description = 2131034169;
			
			// aapt resource value: 0x7f0500f0
			public const int cotacao_altura = 2131034352;
			
			// aapt resource value: 0x7f0500f6
			public const int cotacao_cancelando = 2131034358;
			
			// aapt resource value: 0x7f0500e6
			public const int cotacao_cancelar = 2131034342;
			
			// aapt resource value: 0x7f0500f2
			public const int cotacao_comprimento = 2131034354;
			
			// aapt resource value: 0x7f0500ec
			public const int cotacao_dados_carga = 2131034348;
			
			// aapt resource value: 0x7f0500e7
			public const int cotacao_exportar = 2131034343;
			
			// aapt resource value: 0x7f0500e5
			public const int cotacao_fazer_proposta = 2131034341;
			
			// aapt resource value: 0x7f0500f4
			public const int cotacao_forma_pgto = 2131034356;
			
			// aapt resource value: 0x7f0500f7
			public const int cotacao_interesse_cancelando = 2131034359;
			
			// aapt resource value: 0x7f0500f1
			public const int cotacao_largura = 2131034353;
			
			// aapt resource value: 0x7f0500e8
			public const int cotacao_liberar_trajeto = 2131034344;
			
			// aapt resource value: 0x7f0500f3
			public const int cotacao_minha_proposta = 2131034355;
			
			// aapt resource value: 0x7f0500f5
			public const int cotacao_observacoes = 2131034357;
			
			// aapt resource value: 0x7f0500ef
			public const int cotacao_peso = 2131034351;
			
			// aapt resource value: 0x7f0500f8
			public const int cotacao_ranking = 2131034360;
			
			// aapt resource value: 0x7f0500ea
			public const int cotacao_resp_desembarque = 2131034346;
			
			// aapt resource value: 0x7f0500e9
			public const int cotacao_resp_embarque = 2131034345;
			
			// aapt resource value: 0x7f0500eb
			public const int cotacao_resp_seguro = 2131034347;
			
			// aapt resource value: 0x7f0500e4
			public const int cotacao_simular_custo = 2131034340;
			
			// aapt resource value: 0x7f0500ed
			public const int cotacao_tipo_carga = 2131034349;
			
			// aapt resource value: 0x7f0500e3
			public const int cotacao_titulo = 2131034339;
			
			// aapt resource value: 0x7f0500ee
			public const int cotacao_valor_carga = 2131034350;
			
			// aapt resource value: 0x7f0500d3
			public const int cotacoes_buscar = 2131034323;
			
			// aapt resource value: 0x7f0500c9
			public const int cotacoes_distancia_aprox = 2131034313;
			
			// aapt resource value: 0x7f0500ca
			public const int cotacoes_embarcador_abertas = 2131034314;
			
			// aapt resource value: 0x7f0500cc
			public const int cotacoes_embarcador_canceladas = 2131034316;
			
			// aapt resource value: 0x7f0500cd
			public const int cotacoes_embarcador_entregues = 2131034317;
			
			// aapt resource value: 0x7f0500ce
			public const int cotacoes_embarcador_fazer_cotacao = 2131034318;
			
			// aapt resource value: 0x7f0500cb
			public const int cotacoes_embarcador_fechadas = 2131034315;
			
			// aapt resource value: 0x7f0500c6
			public const int cotacoes_tituloembarcador = 2131034310;
			
			// aapt resource value: 0x7f0500c7
			public const int cotacoes_titulotransportador = 2131034311;
			
			// aapt resource value: 0x7f0500d2
			public const int cotacoes_transportador_concluidas = 2131034322;
			
			// aapt resource value: 0x7f0500d1
			public const int cotacoes_transportador_pendentes = 2131034321;
			
			// aapt resource value: 0x7f0500d0
			public const int cotacoes_transportador_rotas_favoritas = 2131034320;
			
			// aapt resource value: 0x7f0500cf
			public const int cotacoes_transportador_todas = 2131034319;
			
			// aapt resource value: 0x7f0500c8
			public const int cotacoes_vazio = 2131034312;
			
			// aapt resource value: 0x7f0500a7
			public const int dar_lance_cotacao_carga = 2131034279;
			
			// aapt resource value: 0x7f0500a8
			public const int dar_lance_cotacao_descarga = 2131034280;
			
			// aapt resource value: 0x7f0500ac
			public const int dar_lance_cotacao_diasuteis = 2131034284;
			
			// aapt resource value: 0x7f0500aa
			public const int dar_lance_cotacao_dolares = 2131034282;
			
			// aapt resource value: 0x7f0500af
			public const int dar_lance_cotacao_enviar = 2131034287;
			
			// aapt resource value: 0x7f0500a2
			public const int dar_lance_cotacao_moeda = 2131034274;
			
			// aapt resource value: 0x7f0500ad
			public const int dar_lance_cotacao_pagamento = 2131034285;
			
			// aapt resource value: 0x7f0500a6
			public const int dar_lance_cotacao_pedagio = 2131034278;
			
			// aapt resource value: 0x7f0500ab
			public const int dar_lance_cotacao_prazo = 2131034283;
			
			// aapt resource value: 0x7f0500a4
			public const int dar_lance_cotacao_preco = 2131034276;
			
			// aapt resource value: 0x7f0500a9
			public const int dar_lance_cotacao_reais = 2131034281;
			
			// aapt resource value: 0x7f0500a5
			public const int dar_lance_cotacao_seguro = 2131034277;
			
			// aapt resource value: 0x7f0500a1
			public const int dar_lance_cotacao_subtitulo = 2131034273;
			
			// aapt resource value: 0x7f0500a0
			public const int dar_lance_cotacao_titulo = 2131034272;
			
			// aapt resource value: 0x7f0500a3
			public const int dar_lance_cotacao_valores = 2131034275;
			
			// aapt resource value: 0x7f0500ae
			public const int dar_lance_observacoes = 2131034286;
			
			// aapt resource value: 0x7f05002f
			public const int day_name_format = 2131034159;
			
			// aapt resource value: 0x7f050035
			public const int dialogConfirmationNao = 2131034165;
			
			// aapt resource value: 0x7f050034
			public const int dialogConfirmationSim = 2131034164;
			
			// aapt resource value: 0x7f05003c
			public const int dias = 2131034172;
			
			// aapt resource value: 0x7f05003b
			public const int diasAtras = 2131034171;
			
			// aapt resource value: 0x7f050068
			public const int editarperfil_continuar = 2131034216;
			
			// aapt resource value: 0x7f050069
			public const int editarperfil_salvar = 2131034217;
			
			// aapt resource value: 0x7f050067
			public const int editarperfil_titulo = 2131034215;
			
			// aapt resource value: 0x7f050162
			public const int embreve_texto = 2131034466;
			
			// aapt resource value: 0x7f050161
			public const int embreve_titulo = 2131034465;
			
			// aapt resource value: 0x7f05009f
			public const int escolher_tipo_frete_cadastrar = 2131034271;
			
			// aapt resource value: 0x7f05009e
			public const int escolher_tipo_frete_titulo = 2131034270;
			
			// aapt resource value: 0x7f05006b
			public const int esqueci_senha_email = 2131034219;
			
			// aapt resource value: 0x7f05006c
			public const int esqueci_senha_enviar = 2131034220;
			
			// aapt resource value: 0x7f05006a
			public const int esqueci_senha_titulo = 2131034218;
			
			// aapt resource value: 0x7f050036
			public const int galeria = 2131034166;
			
			// aapt resource value: 0x7f050042
			public const int header_fecharnegocio = 2131034178;
			
			// aapt resource value: 0x7f050040
			public const int header_notificacoes = 2131034176;
			
			// aapt resource value: 0x7f05003a
			public const int hoje = 2131034170;
			
			// aapt resource value: 0x7f050030
			public const int invalid_date = 2131034160;
			
			// aapt resource value: 0x7f05002e
			public const int library_name = 2131034158;
			
			// aapt resource value: 0x7f0500c3
			public const int listartrajetos_emtrajeto = 2131034307;
			
			// aapt resource value: 0x7f0500c4
			public const int listartrajetos_entregues = 2131034308;
			
			// aapt resource value: 0x7f0500c2
			public const int listartrajetos_titulo = 2131034306;
			
			// aapt resource value: 0x7f05002d
			public const int location_client_powered_by_google = 2131034157;
			
			// aapt resource value: 0x7f050048
			public const int login_cadastro = 2131034184;
			
			// aapt resource value: 0x7f050044
			public const int login_email = 2131034180;
			
			// aapt resource value: 0x7f050046
			public const int login_entrar = 2131034182;
			
			// aapt resource value: 0x7f050047
			public const int login_esquecisenha = 2131034183;
			
			// aapt resource value: 0x7f050045
			public const int login_senha = 2131034181;
			
			// aapt resource value: 0x7f050049
			public const int login_soumotorista = 2131034185;
			
			// aapt resource value: 0x7f050043
			public const int login_titulo = 2131034179;
			
			// aapt resource value: 0x7f050033
			public const int lorenIpsum = 2131034163;
			
			// aapt resource value: 0x7f0500c5
			public const int mapatrajeto_titulo = 2131034309;
			
			// aapt resource value: 0x7f05014b
			public const int mensagens_enviar = 2131034443;
			
			// aapt resource value: 0x7f05014d
			public const int mensagens_fecharnegocioalert = 2131034445;
			
			// aapt resource value: 0x7f05014c
			public const int mensagens_fecharnegociosemmsgs = 2131034444;
			
			// aapt resource value: 0x7f05014a
			public const int mensagens_hint = 2131034442;
			
			// aapt resource value: 0x7f05014f
			public const int mensagens_nao = 2131034447;
			
			// aapt resource value: 0x7f05014e
			public const int mensagens_sim = 2131034446;
			
			// aapt resource value: 0x7f050149
			public const int mensagens_titulo = 2131034441;
			
			// aapt resource value: 0x7f050031
			public const int month_name_format = 2131034161;
			
			// aapt resource value: 0x7f050119
			public const int motorista_enviarposicao_finalizar = 2131034393;
			
			// aapt resource value: 0x7f050118
			public const int motorista_enviarposicao_naofeche = 2131034392;
			
			// aapt resource value: 0x7f050117
			public const int motorista_enviarposicao_titulo = 2131034391;
			
			// aapt resource value: 0x7f05011f
			public const int motorista_finalizar_cancelar = 2131034399;
			
			// aapt resource value: 0x7f05011c
			public const int motorista_finalizar_envie = 2131034396;
			
			// aapt resource value: 0x7f05011d
			public const int motorista_finalizar_galeria = 2131034397;
			
			// aapt resource value: 0x7f05011b
			public const int motorista_finalizar_jaentregou = 2131034395;
			
			// aapt resource value: 0x7f05011e
			public const int motorista_finalizar_tirarfoto = 2131034398;
			
			// aapt resource value: 0x7f05011a
			public const int motorista_finalizar_titulo = 2131034394;
			
			// aapt resource value: 0x7f050116
			public const int motorista_login_entrar = 2131034390;
			
			// aapt resource value: 0x7f050115
			public const int motorista_login_senha = 2131034389;
			
			// aapt resource value: 0x7f050113
			public const int motorista_login_titulo = 2131034387;
			
			// aapt resource value: 0x7f050114
			public const int motorista_login_voucher = 2131034388;
			
			// aapt resource value: 0x7f050002
			public const int mr_media_route_button_content_description = 2131034114;
			
			// aapt resource value: 0x7f050004
			public const int mr_media_route_chooser_searching = 2131034116;
			
			// aapt resource value: 0x7f050003
			public const int mr_media_route_chooser_title = 2131034115;
			
			// aapt resource value: 0x7f050005
			public const int mr_media_route_controller_disconnect = 2131034117;
			
			// aapt resource value: 0x7f050000
			public const int mr_system_route_name = 2131034112;
			
			// aapt resource value: 0x7f050001
			public const int mr_user_route_category_name = 2131034113;
			
			// aapt resource value: 0x7f050152
			public const int msg_erro = 2131034450;
			
			// aapt resource value: 0x7f050153
			public const int msg_erro_inesperado = 2131034451;
			
			// aapt resource value: 0x7f05015a
			public const int notificacoes_titulo = 2131034458;
			
			// aapt resource value: 0x7f05015b
			public const int notificacoes_vazio = 2131034459;
			
			// aapt resource value: 0x7f050103
			public const int oferta_cancelando_motivo = 2131034371;
			
			// aapt resource value: 0x7f050105
			public const int oferta_cancelar_interesse = 2131034373;
			
			// aapt resource value: 0x7f050108
			public const int oferta_comprovante = 2131034376;
			
			// aapt resource value: 0x7f050106
			public const int oferta_demonstrei_interesse = 2131034374;
			
			// aapt resource value: 0x7f050104
			public const int oferta_desistir = 2131034372;
			
			// aapt resource value: 0x7f0500fe
			public const int oferta_destino = 2131034366;
			
			// aapt resource value: 0x7f050107
			public const int oferta_diario = 2131034375;
			
			// aapt resource value: 0x7f0500f9
			public const int oferta_enviada = 2131034361;
			
			// aapt resource value: 0x7f0500fa
			public const int oferta_expira_em = 2131034362;
			
			// aapt resource value: 0x7f050101
			public const int oferta_fechar = 2131034369;
			
			// aapt resource value: 0x7f0500ff
			public const int oferta_interessados = 2131034367;
			
			// aapt resource value: 0x7f050102
			public const int oferta_motivo_cancelamento = 2131034370;
			
			// aapt resource value: 0x7f0500fd
			public const int oferta_origem = 2131034365;
			
			// aapt resource value: 0x7f0500fc
			public const int oferta_prazo = 2131034364;
			
			// aapt resource value: 0x7f050100
			public const int oferta_preco = 2131034368;
			
			// aapt resource value: 0x7f0500fb
			public const int oferta_saida = 2131034363;
			
			// aapt resource value: 0x7f0500e2
			public const int ofertas_comprovante = 2131034338;
			
			// aapt resource value: 0x7f0500e1
			public const int ofertas_diario = 2131034337;
			
			// aapt resource value: 0x7f0500df
			public const int ofertas_expira = 2131034335;
			
			// aapt resource value: 0x7f0500e0
			public const int ofertas_trajeto = 2131034336;
			
			// aapt resource value: 0x7f05003e
			public const int ontem = 2131034174;
			
			// aapt resource value: 0x7f05013e
			public const int perfil_avalie_embarcador = 2131034430;
			
			// aapt resource value: 0x7f05013f
			public const int perfil_avalie_transportador = 2131034431;
			
			// aapt resource value: 0x7f050140
			public const int perfil_comentario = 2131034432;
			
			// aapt resource value: 0x7f050141
			public const int perfil_editarperfil = 2131034433;
			
			// aapt resource value: 0x7f050142
			public const int perfil_editarsenha = 2131034434;
			
			// aapt resource value: 0x7f05013c
			public const int perfil_embarcadorReviews = 2131034428;
			
			// aapt resource value: 0x7f050143
			public const int perfil_enviar = 2131034435;
			
			// aapt resource value: 0x7f05013b
			public const int perfil_titulo = 2131034427;
			
			// aapt resource value: 0x7f05013d
			public const int perfil_transportadorANTT = 2131034429;
			
			// aapt resource value: 0x7f05010c
			public const int promocao_altura = 2131034380;
			
			// aapt resource value: 0x7f050110
			public const int promocao_cancelando = 2131034384;
			
			// aapt resource value: 0x7f050111
			public const int promocao_cancelar = 2131034385;
			
			// aapt resource value: 0x7f05010e
			public const int promocao_comprimento = 2131034382;
			
			// aapt resource value: 0x7f05010f
			public const int promocao_demonstrar_interesse = 2131034383;
			
			// aapt resource value: 0x7f050112
			public const int promocao_demonstreiinteresse = 2131034386;
			
			// aapt resource value: 0x7f05010d
			public const int promocao_largura = 2131034381;
			
			// aapt resource value: 0x7f05010b
			public const int promocao_peso = 2131034379;
			
			// aapt resource value: 0x7f050109
			public const int promocao_titulo = 2131034377;
			
			// aapt resource value: 0x7f05010a
			public const int promocao_valor_carga = 2131034378;
			
			// aapt resource value: 0x7f0500de
			public const int promocoes_buscar = 2131034334;
			
			// aapt resource value: 0x7f0500dd
			public const int promocoes_embarcador_concluidas = 2131034333;
			
			// aapt resource value: 0x7f0500dc
			public const int promocoes_embarcador_pendentes = 2131034332;
			
			// aapt resource value: 0x7f0500db
			public const int promocoes_embarcador_todas = 2131034331;
			
			// aapt resource value: 0x7f0500d4
			public const int promocoes_tituloembarcador = 2131034324;
			
			// aapt resource value: 0x7f0500d5
			public const int promocoes_titulotransportador = 2131034325;
			
			// aapt resource value: 0x7f0500d7
			public const int promocoes_transportador_abertas = 2131034327;
			
			// aapt resource value: 0x7f0500d9
			public const int promocoes_transportador_canceladas = 2131034329;
			
			// aapt resource value: 0x7f0500d8
			public const int promocoes_transportador_fechadas = 2131034328;
			
			// aapt resource value: 0x7f0500da
			public const int promocoes_transportador_inserir_promocao = 2131034330;
			
			// aapt resource value: 0x7f0500d6
			public const int promocoes_vazio = 2131034326;
			
			// aapt resource value: 0x7f050122
			public const int sobre_desenvolvidopor = 2131034402;
			
			// aapt resource value: 0x7f050123
			public const int sobre_navegarpagina = 2131034403;
			
			// aapt resource value: 0x7f050125
			public const int sobre_navegarpagina_nao = 2131034405;
			
			// aapt resource value: 0x7f050124
			public const int sobre_navegarpagina_sim = 2131034404;
			
			// aapt resource value: 0x7f050120
			public const int sobre_titulo = 2131034400;
			
			// aapt resource value: 0x7f050121
			public const int sobre_versao = 2131034401;
			
			// aapt resource value: 0x7f0500b2
			public const int springboard_abrircotacao = 2131034290;
			
			// aapt resource value: 0x7f0500c1
			public const int springboard_buscar = 2131034305;
			
			// aapt resource value: 0x7f0500ba
			public const int springboard_configuracoes = 2131034298;
			
			// aapt resource value: 0x7f0500b3
			public const int springboard_cotacoes = 2131034291;
			
			// aapt resource value: 0x7f0500b4
			public const int springboard_cotacoest = 2131034292;
			
			// aapt resource value: 0x7f0500bb
			public const int springboard_faleconosco = 2131034299;
			
			// aapt resource value: 0x7f0500bf
			public const int springboard_feedback = 2131034303;
			
			// aapt resource value: 0x7f0500b9
			public const int springboard_listarpromocoes = 2131034297;
			
			// aapt resource value: 0x7f0500c0
			public const int springboard_logout = 2131034304;
			
			// aapt resource value: 0x7f0500b8
			public const int springboard_minhaspromocoes = 2131034296;
			
			// aapt resource value: 0x7f0500bd
			public const int springboard_motoristas = 2131034301;
			
			// aapt resource value: 0x7f0500b5
			public const int springboard_promocao = 2131034293;
			
			// aapt resource value: 0x7f0500b7
			public const int springboard_rastrear = 2131034295;
			
			// aapt resource value: 0x7f0500be
			public const int springboard_sobre = 2131034302;
			
			// aapt resource value: 0x7f0500b1
			public const int springboard_titulo = 2131034289;
			
			// aapt resource value: 0x7f0500b6
			public const int springboard_trajetos = 2131034294;
			
			// aapt resource value: 0x7f0500bc
			public const int springboard_voucher = 2131034300;
			
			// aapt resource value: 0x7f05003f
			public const int traco = 2131034175;
			
			// aapt resource value: 0x7f050148
			public const int trocarsenha_alterar = 2131034440;
			
			// aapt resource value: 0x7f050147
			public const int trocarsenha_confirmesenha = 2131034439;
			
			// aapt resource value: 0x7f050145
			public const int trocarsenha_senhaantiga = 2131034437;
			
			// aapt resource value: 0x7f050146
			public const int trocarsenha_senhanova = 2131034438;
			
			// aapt resource value: 0x7f050144
			public const int trocarsenha_titulo = 2131034436;
			
			// aapt resource value: 0x7f0500b0
			public const int veiculosfavoritos_adicionar = 2131034288;
			
			static String() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String() {
			}
		}
		
		public partial class Style {
			
			// aapt resource value: 0x7f060094
			public const int AppAnimations = 2131099796;
			
			// aapt resource value: 0x7f060099
			public const int AppButton = 2131099801;
			
			// aapt resource value: 0x7f06009f
			public const int AppEditText = 2131099807;
			
			// aapt resource value: 0x7f060095
			public const int AppTextView = 2131099797;
			
			// aapt resource value: 0x7f060093
			public const int AppTheme = 2131099795;
			
			// aapt resource value: 0x7f060096
			public const int Bold = 2131099798;
			
			// aapt resource value: 0x7f060090
			public const int CalendarCell = 2131099792;
			
			// aapt resource value: 0x7f060092
			public const int CalendarCell_CalendarDate = 2131099794;
			
			// aapt resource value: 0x7f060091
			public const int CalendarCell_DayHeader = 2131099793;
			
			// aapt resource value: 0x7f06008f
			public const int CalendarTitle = 2131099791;
			
			// aapt resource value: 0x7f06009b
			public const int ComSeta = 2131099803;
			
			// aapt resource value: 0x7f060098
			public const int DarkBar = 2131099800;
			
			// aapt resource value: 0x7f0600a0
			public const int FakeEditText = 2131099808;
			
			// aapt resource value: 0x7f060097
			public const int Italic = 2131099799;
			
			// aapt resource value: 0x7f06009e
			public const int Link = 2131099806;
			
			// aapt resource value: 0x7f06009a
			public const int SmallButton = 2131099802;
			
			// aapt resource value: 0x7f0600a1
			public const int SpinnerConfig = 2131099809;
			
			// aapt resource value: 0x7f060067
			public const int TextAppearance_AppCompat_Base_CompactMenu_Dialog = 2131099751;
			
			// aapt resource value: 0x7f060071
			public const int TextAppearance_AppCompat_Base_SearchResult = 2131099761;
			
			// aapt resource value: 0x7f060073
			public const int TextAppearance_AppCompat_Base_SearchResult_Subtitle = 2131099763;
			
			// aapt resource value: 0x7f060072
			public const int TextAppearance_AppCompat_Base_SearchResult_Title = 2131099762;
			
			// aapt resource value: 0x7f06006d
			public const int TextAppearance_AppCompat_Base_Widget_PopupMenu_Large = 2131099757;
			
			// aapt resource value: 0x7f06006e
			public const int TextAppearance_AppCompat_Base_Widget_PopupMenu_Small = 2131099758;
			
			// aapt resource value: 0x7f060074
			public const int TextAppearance_AppCompat_Light_Base_SearchResult = 2131099764;
			
			// aapt resource value: 0x7f060076
			public const int TextAppearance_AppCompat_Light_Base_SearchResult_Subtitle = 2131099766;
			
			// aapt resource value: 0x7f060075
			public const int TextAppearance_AppCompat_Light_Base_SearchResult_Title = 2131099765;
			
			// aapt resource value: 0x7f06006f
			public const int TextAppearance_AppCompat_Light_Base_Widget_PopupMenu_Large = 2131099759;
			
			// aapt resource value: 0x7f060070
			public const int TextAppearance_AppCompat_Light_Base_Widget_PopupMenu_Small = 2131099760;
			
			// aapt resource value: 0x7f060039
			public const int TextAppearance_AppCompat_Light_SearchResult_Subtitle = 2131099705;
			
			// aapt resource value: 0x7f060038
			public const int TextAppearance_AppCompat_Light_SearchResult_Title = 2131099704;
			
			// aapt resource value: 0x7f060034
			public const int TextAppearance_AppCompat_Light_Widget_PopupMenu_Large = 2131099700;
			
			// aapt resource value: 0x7f060035
			public const int TextAppearance_AppCompat_Light_Widget_PopupMenu_Small = 2131099701;
			
			// aapt resource value: 0x7f060037
			public const int TextAppearance_AppCompat_SearchResult_Subtitle = 2131099703;
			
			// aapt resource value: 0x7f060036
			public const int TextAppearance_AppCompat_SearchResult_Title = 2131099702;
			
			// aapt resource value: 0x7f06001e
			public const int TextAppearance_AppCompat_Widget_ActionBar_Menu = 2131099678;
			
			// aapt resource value: 0x7f06000a
			public const int TextAppearance_AppCompat_Widget_ActionBar_Subtitle = 2131099658;
			
			// aapt resource value: 0x7f06000c
			public const int TextAppearance_AppCompat_Widget_ActionBar_Subtitle_Inverse = 2131099660;
			
			// aapt resource value: 0x7f060009
			public const int TextAppearance_AppCompat_Widget_ActionBar_Title = 2131099657;
			
			// aapt resource value: 0x7f06000b
			public const int TextAppearance_AppCompat_Widget_ActionBar_Title_Inverse = 2131099659;
			
			// aapt resource value: 0x7f060022
			public const int TextAppearance_AppCompat_Widget_ActionMode_Subtitle = 2131099682;
			
			// aapt resource value: 0x7f060024
			public const int TextAppearance_AppCompat_Widget_ActionMode_Subtitle_Inverse = 2131099684;
			
			// aapt resource value: 0x7f060021
			public const int TextAppearance_AppCompat_Widget_ActionMode_Title = 2131099681;
			
			// aapt resource value: 0x7f060023
			public const int TextAppearance_AppCompat_Widget_ActionMode_Title_Inverse = 2131099683;
			
			// aapt resource value: 0x7f060058
			public const int TextAppearance_AppCompat_Widget_Base_ActionBar_Menu = 2131099736;
			
			// aapt resource value: 0x7f06005a
			public const int TextAppearance_AppCompat_Widget_Base_ActionBar_Subtitle = 2131099738;
			
			// aapt resource value: 0x7f06005c
			public const int TextAppearance_AppCompat_Widget_Base_ActionBar_Subtitle_Inverse = 2131099740;
			
			// aapt resource value: 0x7f060059
			public const int TextAppearance_AppCompat_Widget_Base_ActionBar_Title = 2131099737;
			
			// aapt resource value: 0x7f06005b
			public const int TextAppearance_AppCompat_Widget_Base_ActionBar_Title_Inverse = 2131099739;
			
			// aapt resource value: 0x7f060055
			public const int TextAppearance_AppCompat_Widget_Base_ActionMode_Subtitle = 2131099733;
			
			// aapt resource value: 0x7f060057
			public const int TextAppearance_AppCompat_Widget_Base_ActionMode_Subtitle_Inverse = 2131099735;
			
			// aapt resource value: 0x7f060054
			public const int TextAppearance_AppCompat_Widget_Base_ActionMode_Title = 2131099732;
			
			// aapt resource value: 0x7f060056
			public const int TextAppearance_AppCompat_Widget_Base_ActionMode_Title_Inverse = 2131099734;
			
			// aapt resource value: 0x7f060065
			public const int TextAppearance_AppCompat_Widget_Base_DropDownItem = 2131099749;
			
			// aapt resource value: 0x7f060025
			public const int TextAppearance_AppCompat_Widget_DropDownItem = 2131099685;
			
			// aapt resource value: 0x7f060032
			public const int TextAppearance_AppCompat_Widget_PopupMenu_Large = 2131099698;
			
			// aapt resource value: 0x7f060033
			public const int TextAppearance_AppCompat_Widget_PopupMenu_Small = 2131099699;
			
			// aapt resource value: 0x7f060066
			public const int TextAppearance_Widget_AppCompat_Base_ExpandedMenu_Item = 2131099750;
			
			// aapt resource value: 0x7f06002c
			public const int TextAppearance_Widget_AppCompat_ExpandedMenu_Item = 2131099692;
			
			// aapt resource value: 0x7f06007b
			public const int Theme_AppCompat = 2131099771;
			
			// aapt resource value: 0x7f060087
			public const int Theme_AppCompat_Base_CompactMenu = 2131099783;
			
			// aapt resource value: 0x7f060088
			public const int Theme_AppCompat_Base_CompactMenu_Dialog = 2131099784;
			
			// aapt resource value: 0x7f060080
			public const int Theme_AppCompat_CompactMenu = 2131099776;
			
			// aapt resource value: 0x7f060081
			public const int Theme_AppCompat_CompactMenu_Dialog = 2131099777;
			
			// aapt resource value: 0x7f06007e
			public const int Theme_AppCompat_DialogWhenLarge = 2131099774;
			
			// aapt resource value: 0x7f06007c
			public const int Theme_AppCompat_Light = 2131099772;
			
			// aapt resource value: 0x7f06007d
			public const int Theme_AppCompat_Light_DarkActionBar = 2131099773;
			
			// aapt resource value: 0x7f06007f
			public const int Theme_AppCompat_Light_DialogWhenLarge = 2131099775;
			
			// aapt resource value: 0x7f060082
			public const int Theme_Base = 2131099778;
			
			// aapt resource value: 0x7f060084
			public const int Theme_Base_AppCompat = 2131099780;
			
			// aapt resource value: 0x7f06008b
			public const int Theme_Base_AppCompat_Dialog_FixedSize = 2131099787;
			
			// aapt resource value: 0x7f06008c
			public const int Theme_Base_AppCompat_Dialog_Light_FixedSize = 2131099788;
			
			// aapt resource value: 0x7f060089
			public const int Theme_Base_AppCompat_DialogWhenLarge = 2131099785;
			
			// aapt resource value: 0x7f06008d
			public const int Theme_Base_AppCompat_DialogWhenLarge_Base = 2131099789;
			
			// aapt resource value: 0x7f060085
			public const int Theme_Base_AppCompat_Light = 2131099781;
			
			// aapt resource value: 0x7f060086
			public const int Theme_Base_AppCompat_Light_DarkActionBar = 2131099782;
			
			// aapt resource value: 0x7f06008a
			public const int Theme_Base_AppCompat_Light_DialogWhenLarge = 2131099786;
			
			// aapt resource value: 0x7f06008e
			public const int Theme_Base_AppCompat_Light_DialogWhenLarge_Base = 2131099790;
			
			// aapt resource value: 0x7f060083
			public const int Theme_Base_Light = 2131099779;
			
			// aapt resource value: 0x7f060002
			public const int Theme_MediaRouter = 2131099650;
			
			// aapt resource value: 0x7f060003
			public const int Theme_MediaRouter_Light = 2131099651;
			
			// aapt resource value: 0x7f060004
			public const int Widget_AppCompat_ActionBar = 2131099652;
			
			// aapt resource value: 0x7f060006
			public const int Widget_AppCompat_ActionBar_Solid = 2131099654;
			
			// aapt resource value: 0x7f060015
			public const int Widget_AppCompat_ActionBar_TabBar = 2131099669;
			
			// aapt resource value: 0x7f06001b
			public const int Widget_AppCompat_ActionBar_TabText = 2131099675;
			
			// aapt resource value: 0x7f060018
			public const int Widget_AppCompat_ActionBar_TabView = 2131099672;
			
			// aapt resource value: 0x7f06000f
			public const int Widget_AppCompat_ActionButton = 2131099663;
			
			// aapt resource value: 0x7f060011
			public const int Widget_AppCompat_ActionButton_CloseMode = 2131099665;
			
			// aapt resource value: 0x7f060013
			public const int Widget_AppCompat_ActionButton_Overflow = 2131099667;
			
			// aapt resource value: 0x7f06001f
			public const int Widget_AppCompat_ActionMode = 2131099679;
			
			// aapt resource value: 0x7f06003c
			public const int Widget_AppCompat_ActivityChooserView = 2131099708;
			
			// aapt resource value: 0x7f06003a
			public const int Widget_AppCompat_AutoCompleteTextView = 2131099706;
			
			// aapt resource value: 0x7f06003e
			public const int Widget_AppCompat_Base_ActionBar = 2131099710;
			
			// aapt resource value: 0x7f060040
			public const int Widget_AppCompat_Base_ActionBar_Solid = 2131099712;
			
			// aapt resource value: 0x7f060049
			public const int Widget_AppCompat_Base_ActionBar_TabBar = 2131099721;
			
			// aapt resource value: 0x7f06004f
			public const int Widget_AppCompat_Base_ActionBar_TabText = 2131099727;
			
			// aapt resource value: 0x7f06004c
			public const int Widget_AppCompat_Base_ActionBar_TabView = 2131099724;
			
			// aapt resource value: 0x7f060043
			public const int Widget_AppCompat_Base_ActionButton = 2131099715;
			
			// aapt resource value: 0x7f060045
			public const int Widget_AppCompat_Base_ActionButton_CloseMode = 2131099717;
			
			// aapt resource value: 0x7f060047
			public const int Widget_AppCompat_Base_ActionButton_Overflow = 2131099719;
			
			// aapt resource value: 0x7f060052
			public const int Widget_AppCompat_Base_ActionMode = 2131099730;
			
			// aapt resource value: 0x7f060079
			public const int Widget_AppCompat_Base_ActivityChooserView = 2131099769;
			
			// aapt resource value: 0x7f060077
			public const int Widget_AppCompat_Base_AutoCompleteTextView = 2131099767;
			
			// aapt resource value: 0x7f060061
			public const int Widget_AppCompat_Base_DropDownItem_Spinner = 2131099745;
			
			// aapt resource value: 0x7f060069
			public const int Widget_AppCompat_Base_ListPopupWindow = 2131099753;
			
			// aapt resource value: 0x7f060063
			public const int Widget_AppCompat_Base_ListView_DropDown = 2131099747;
			
			// aapt resource value: 0x7f060068
			public const int Widget_AppCompat_Base_ListView_Menu = 2131099752;
			
			// aapt resource value: 0x7f06006b
			public const int Widget_AppCompat_Base_PopupMenu = 2131099755;
			
			// aapt resource value: 0x7f06005e
			public const int Widget_AppCompat_Base_ProgressBar = 2131099742;
			
			// aapt resource value: 0x7f06005d
			public const int Widget_AppCompat_Base_ProgressBar_Horizontal = 2131099741;
			
			// aapt resource value: 0x7f06005f
			public const int Widget_AppCompat_Base_Spinner = 2131099743;
			
			// aapt resource value: 0x7f060028
			public const int Widget_AppCompat_DropDownItem_Spinner = 2131099688;
			
			// aapt resource value: 0x7f060005
			public const int Widget_AppCompat_Light_ActionBar = 2131099653;
			
			// aapt resource value: 0x7f060007
			public const int Widget_AppCompat_Light_ActionBar_Solid = 2131099655;
			
			// aapt resource value: 0x7f060008
			public const int Widget_AppCompat_Light_ActionBar_Solid_Inverse = 2131099656;
			
			// aapt resource value: 0x7f060016
			public const int Widget_AppCompat_Light_ActionBar_TabBar = 2131099670;
			
			// aapt resource value: 0x7f060017
			public const int Widget_AppCompat_Light_ActionBar_TabBar_Inverse = 2131099671;
			
			// aapt resource value: 0x7f06001c
			public const int Widget_AppCompat_Light_ActionBar_TabText = 2131099676;
			
			// aapt resource value: 0x7f06001d
			public const int Widget_AppCompat_Light_ActionBar_TabText_Inverse = 2131099677;
			
			// aapt resource value: 0x7f060019
			public const int Widget_AppCompat_Light_ActionBar_TabView = 2131099673;
			
			// aapt resource value: 0x7f06001a
			public const int Widget_AppCompat_Light_ActionBar_TabView_Inverse = 2131099674;
			
			// aapt resource value: 0x7f060010
			public const int Widget_AppCompat_Light_ActionButton = 2131099664;
			
			// aapt resource value: 0x7f060012
			public const int Widget_AppCompat_Light_ActionButton_CloseMode = 2131099666;
			
			// aapt resource value: 0x7f060014
			public const int Widget_AppCompat_Light_ActionButton_Overflow = 2131099668;
			
			// aapt resource value: 0x7f060020
			public const int Widget_AppCompat_Light_ActionMode_Inverse = 2131099680;
			
			// aapt resource value: 0x7f06003d
			public const int Widget_AppCompat_Light_ActivityChooserView = 2131099709;
			
			// aapt resource value: 0x7f06003b
			public const int Widget_AppCompat_Light_AutoCompleteTextView = 2131099707;
			
			// aapt resource value: 0x7f06003f
			public const int Widget_AppCompat_Light_Base_ActionBar = 2131099711;
			
			// aapt resource value: 0x7f060041
			public const int Widget_AppCompat_Light_Base_ActionBar_Solid = 2131099713;
			
			// aapt resource value: 0x7f060042
			public const int Widget_AppCompat_Light_Base_ActionBar_Solid_Inverse = 2131099714;
			
			// aapt resource value: 0x7f06004a
			public const int Widget_AppCompat_Light_Base_ActionBar_TabBar = 2131099722;
			
			// aapt resource value: 0x7f06004b
			public const int Widget_AppCompat_Light_Base_ActionBar_TabBar_Inverse = 2131099723;
			
			// aapt resource value: 0x7f060050
			public const int Widget_AppCompat_Light_Base_ActionBar_TabText = 2131099728;
			
			// aapt resource value: 0x7f060051
			public const int Widget_AppCompat_Light_Base_ActionBar_TabText_Inverse = 2131099729;
			
			// aapt resource value: 0x7f06004d
			public const int Widget_AppCompat_Light_Base_ActionBar_TabView = 2131099725;
			
			// aapt resource value: 0x7f06004e
			public const int Widget_AppCompat_Light_Base_ActionBar_TabView_Inverse = 2131099726;
			
			// aapt resource value: 0x7f060044
			public const int Widget_AppCompat_Light_Base_ActionButton = 2131099716;
			
			// aapt resource value: 0x7f060046
			public const int Widget_AppCompat_Light_Base_ActionButton_CloseMode = 2131099718;
			
			// aapt resource value: 0x7f060048
			public const int Widget_AppCompat_Light_Base_ActionButton_Overflow = 2131099720;
			
			// aapt resource value: 0x7f060053
			public const int Widget_AppCompat_Light_Base_ActionMode_Inverse = 2131099731;
			
			// aapt resource value: 0x7f06007a
			public const int Widget_AppCompat_Light_Base_ActivityChooserView = 2131099770;
			
			// aapt resource value: 0x7f060078
			public const int Widget_AppCompat_Light_Base_AutoCompleteTextView = 2131099768;
			
			// aapt resource value: 0x7f060062
			public const int Widget_AppCompat_Light_Base_DropDownItem_Spinner = 2131099746;
			
			// aapt resource value: 0x7f06006a
			public const int Widget_AppCompat_Light_Base_ListPopupWindow = 2131099754;
			
			// aapt resource value: 0x7f060064
			public const int Widget_AppCompat_Light_Base_ListView_DropDown = 2131099748;
			
			// aapt resource value: 0x7f06006c
			public const int Widget_AppCompat_Light_Base_PopupMenu = 2131099756;
			
			// aapt resource value: 0x7f060060
			public const int Widget_AppCompat_Light_Base_Spinner = 2131099744;
			
			// aapt resource value: 0x7f060029
			public const int Widget_AppCompat_Light_DropDownItem_Spinner = 2131099689;
			
			// aapt resource value: 0x7f06002e
			public const int Widget_AppCompat_Light_ListPopupWindow = 2131099694;
			
			// aapt resource value: 0x7f06002b
			public const int Widget_AppCompat_Light_ListView_DropDown = 2131099691;
			
			// aapt resource value: 0x7f060030
			public const int Widget_AppCompat_Light_PopupMenu = 2131099696;
			
			// aapt resource value: 0x7f060027
			public const int Widget_AppCompat_Light_Spinner_DropDown_ActionBar = 2131099687;
			
			// aapt resource value: 0x7f06002d
			public const int Widget_AppCompat_ListPopupWindow = 2131099693;
			
			// aapt resource value: 0x7f06002a
			public const int Widget_AppCompat_ListView_DropDown = 2131099690;
			
			// aapt resource value: 0x7f060031
			public const int Widget_AppCompat_ListView_Menu = 2131099697;
			
			// aapt resource value: 0x7f06002f
			public const int Widget_AppCompat_PopupMenu = 2131099695;
			
			// aapt resource value: 0x7f06000e
			public const int Widget_AppCompat_ProgressBar = 2131099662;
			
			// aapt resource value: 0x7f06000d
			public const int Widget_AppCompat_ProgressBar_Horizontal = 2131099661;
			
			// aapt resource value: 0x7f060026
			public const int Widget_AppCompat_Spinner_DropDown_ActionBar = 2131099686;
			
			// aapt resource value: 0x7f060001
			public const int Widget_MediaRouter_Light_MediaRouteButton = 2131099649;
			
			// aapt resource value: 0x7f060000
			public const int Widget_MediaRouter_MediaRouteButton = 2131099648;
			
			// aapt resource value: 0x7f06009c
			public const int aba = 2131099804;
			
			// aapt resource value: 0x7f06009d
			public const int h1 = 2131099805;
			
			static Style() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Style() {
			}
		}
		
		public partial class Styleable {
			
			// aapt resource value: { 0x7f01002a,0x7f01002b,0x7f01002c,0x7f01002d,0x7f01002e,0x7f01002f,0x7f010030,0x7f010031,0x7f010032,0x7f010033,0x7f010034,0x7f010035,0x7f010036,0x7f010037,0x7f010038,0x7f010039,0x7f01003a,0x7f01003b,0x7f01003c }
			public static int[] ActionBar;
			
			// aapt resource value: 10
			public const int ActionBar_background = 10;
			
			// aapt resource value: 12
			public const int ActionBar_backgroundSplit = 12;
			
			// aapt resource value: 11
			public const int ActionBar_backgroundStacked = 11;
			
			// aapt resource value: 13
			public const int ActionBar_customNavigationLayout = 13;
			
			// aapt resource value: 3
			public const int ActionBar_displayOptions = 3;
			
			// aapt resource value: 9
			public const int ActionBar_divider = 9;
			
			// aapt resource value: 1
			public const int ActionBar_height = 1;
			
			// aapt resource value: 14
			public const int ActionBar_homeLayout = 14;
			
			// aapt resource value: 7
			public const int ActionBar_icon = 7;
			
			// aapt resource value: 16
			public const int ActionBar_indeterminateProgressStyle = 16;
			
			// aapt resource value: 18
			public const int ActionBar_itemPadding = 18;
			
			// aapt resource value: 8
			public const int ActionBar_logo = 8;
			
			// aapt resource value: 2
			public const int ActionBar_navigationMode = 2;
			
			// aapt resource value: 17
			public const int ActionBar_progressBarPadding = 17;
			
			// aapt resource value: 15
			public const int ActionBar_progressBarStyle = 15;
			
			// aapt resource value: 4
			public const int ActionBar_subtitle = 4;
			
			// aapt resource value: 6
			public const int ActionBar_subtitleTextStyle = 6;
			
			// aapt resource value: 0
			public const int ActionBar_title = 0;
			
			// aapt resource value: 5
			public const int ActionBar_titleTextStyle = 5;
			
			// aapt resource value: { 16842931 }
			public static int[] ActionBarLayout;
			
			// aapt resource value: 0
			public const int ActionBarLayout_android_layout_gravity = 0;
			
			// aapt resource value: { 0x7f010005,0x7f010006,0x7f010007,0x7f010008,0x7f010009,0x7f01000a,0x7f01000b }
			public static int[] ActionBarWindow;
			
			// aapt resource value: 0
			public const int ActionBarWindow_windowActionBar = 0;
			
			// aapt resource value: 1
			public const int ActionBarWindow_windowActionBarOverlay = 1;
			
			// aapt resource value: 6
			public const int ActionBarWindow_windowFixedHeightMajor = 6;
			
			// aapt resource value: 4
			public const int ActionBarWindow_windowFixedHeightMinor = 4;
			
			// aapt resource value: 3
			public const int ActionBarWindow_windowFixedWidthMajor = 3;
			
			// aapt resource value: 5
			public const int ActionBarWindow_windowFixedWidthMinor = 5;
			
			// aapt resource value: 2
			public const int ActionBarWindow_windowSplitActionBar = 2;
			
			// aapt resource value: { 16843071 }
			public static int[] ActionMenuItemView;
			
			// aapt resource value: 0
			public const int ActionMenuItemView_android_minWidth = 0;
			
			public static int[] ActionMenuView;
			
			// aapt resource value: { 0x7f01002b,0x7f01002f,0x7f010030,0x7f010034,0x7f010036 }
			public static int[] ActionMode;
			
			// aapt resource value: 3
			public const int ActionMode_background = 3;
			
			// aapt resource value: 4
			public const int ActionMode_backgroundSplit = 4;
			
			// aapt resource value: 0
			public const int ActionMode_height = 0;
			
			// aapt resource value: 2
			public const int ActionMode_subtitleTextStyle = 2;
			
			// aapt resource value: 1
			public const int ActionMode_titleTextStyle = 1;
			
			// aapt resource value: { 0x7f01006f,0x7f010070 }
			public static int[] ActivityChooserView;
			
			// aapt resource value: 1
			public const int ActivityChooserView_expandActivityOverflowButtonDrawable = 1;
			
			// aapt resource value: 0
			public const int ActivityChooserView_initialActivityCount = 0;
			
			// aapt resource value: { 0x7f010073,0x7f010074,0x7f010075 }
			public static int[] AdsAttrs;
			
			// aapt resource value: 0
			public const int AdsAttrs_adSize = 0;
			
			// aapt resource value: 1
			public const int AdsAttrs_adSizes = 1;
			
			// aapt resource value: 2
			public const int AdsAttrs_adUnitId = 2;
			
			// aapt resource value: { 0x7f010090,0x7f010091,0x7f010092,0x7f010093,0x7f010094,0x7f010095 }
			public static int[] Calendar_cell;
			
			// aapt resource value: 1
			public const int Calendar_cell_state_current_month = 1;
			
			// aapt resource value: 3
			public const int Calendar_cell_state_range_first = 3;
			
			// aapt resource value: 5
			public const int Calendar_cell_state_range_last = 5;
			
			// aapt resource value: 4
			public const int Calendar_cell_state_range_middle = 4;
			
			// aapt resource value: 0
			public const int Calendar_cell_state_selectable = 0;
			
			// aapt resource value: 2
			public const int Calendar_cell_state_today = 2;
			
			// aapt resource value: { 0x7f010072 }
			public static int[] CompatTextView;
			
			// aapt resource value: 0
			public const int CompatTextView_textAllCaps = 0;
			
			// aapt resource value: { 0x7f010096,0x7f010097,0x7f010098,0x7f010099,0x7f01009a }
			public static int[] CoverFlow;
			
			// aapt resource value: 1
			public const int CoverFlow_imageHeight = 1;
			
			// aapt resource value: 4
			public const int CoverFlow_imageReflectionRatio = 4;
			
			// aapt resource value: 0
			public const int CoverFlow_imageWidth = 0;
			
			// aapt resource value: 3
			public const int CoverFlow_reflectionGap = 3;
			
			// aapt resource value: 2
			public const int CoverFlow_withReflection = 2;
			
			// aapt resource value: { 0x7f010033,0x7f01005a,0x7f01005b }
			public static int[] LinearLayoutICS;
			
			// aapt resource value: 0
			public const int LinearLayoutICS_divider = 0;
			
			// aapt resource value: 2
			public const int LinearLayoutICS_dividerPadding = 2;
			
			// aapt resource value: 1
			public const int LinearLayoutICS_showDividers = 1;
			
			// aapt resource value: { 0x7f01008b,0x7f01008c }
			public static int[] MLChartBarsView;
			
			// aapt resource value: 0
			public const int MLChartBarsView_barsFill = 0;
			
			// aapt resource value: 1
			public const int MLChartBarsView_barsMargin = 1;
			
			// aapt resource value: { 0x7f01008d,0x7f01008e,0x7f01008f }
			public static int[] MLChartLinesView;
			
			// aapt resource value: 2
			public const int MLChartLinesView_gradientsBottomColor = 2;
			
			// aapt resource value: 1
			public const int MLChartLinesView_gradientsTopColor = 1;
			
			// aapt resource value: 0
			public const int MLChartLinesView_linesColor = 0;
			
			// aapt resource value: { 0x7f010085,0x7f010086,0x7f010087,0x7f010088,0x7f010089,0x7f01008a }
			public static int[] MLChartView;
			
			// aapt resource value: 2
			public const int MLChartView_axisColor = 2;
			
			// aapt resource value: 3
			public const int MLChartView_axisLeftMargin = 3;
			
			// aapt resource value: 0
			public const int MLChartView_labelsColor = 0;
			
			// aapt resource value: 1
			public const int MLChartView_labelsSize = 1;
			
			// aapt resource value: 5
			public const int MLChartView_sidewayText = 5;
			
			// aapt resource value: 4
			public const int MLChartView_valueLabelsAmount = 4;
			
			// aapt resource value: { 0x7f010084 }
			public static int[] MLCollapsedText;
			
			// aapt resource value: 0
			public const int MLCollapsedText_collapsedLength = 0;
			
			// aapt resource value: { 0x1010114,0x1010115 }
			public static int[] MLInlineLayout;
			
			// aapt resource value: 0
			public const int MLInlineLayout_android_horizontalSpacing = 0;
			
			// aapt resource value: 1
			public const int MLInlineLayout_android_verticalSpacing = 1;
			
			// aapt resource value: { 0x7f010076,0x7f010077,0x7f010078,0x7f010079,0x7f01007a,0x7f01007b,0x7f01007c,0x7f01007d,0x7f01007e,0x7f01007f,0x7f010080,0x7f010081,0x7f010082,0x7f010083 }
			public static int[] MapAttrs;
			
			// aapt resource value: 1
			public const int MapAttrs_cameraBearing = 1;
			
			// aapt resource value: 2
			public const int MapAttrs_cameraTargetLat = 2;
			
			// aapt resource value: 3
			public const int MapAttrs_cameraTargetLng = 3;
			
			// aapt resource value: 4
			public const int MapAttrs_cameraTilt = 4;
			
			// aapt resource value: 5
			public const int MapAttrs_cameraZoom = 5;
			
			// aapt resource value: 0
			public const int MapAttrs_mapType = 0;
			
			// aapt resource value: 6
			public const int MapAttrs_uiCompass = 6;
			
			// aapt resource value: 7
			public const int MapAttrs_uiRotateGestures = 7;
			
			// aapt resource value: 8
			public const int MapAttrs_uiScrollGestures = 8;
			
			// aapt resource value: 9
			public const int MapAttrs_uiTiltGestures = 9;
			
			// aapt resource value: 10
			public const int MapAttrs_uiZoomControls = 10;
			
			// aapt resource value: 11
			public const int MapAttrs_uiZoomGestures = 11;
			
			// aapt resource value: 12
			public const int MapAttrs_useViewLifecycle = 12;
			
			// aapt resource value: 13
			public const int MapAttrs_zOrderOnTop = 13;
			
			// aapt resource value: { 0x7f01009e }
			public static int[] LanraRo;
			
			// aapt resource value: 0
			public const int LanraRo_typeface = 0;
			
			// aapt resource value: { 0x7f01009b,0x7f01009c,0x7f01009d }
			public static int[] MaskedEditText;
			
			// aapt resource value: 1
			public const int MaskedEditText_char_representation = 1;
			
			// aapt resource value: 0
			public const int MaskedEditText_mask = 0;
			
			// aapt resource value: 2
			public const int MaskedEditText_mask_fill = 2;
			
			// aapt resource value: { 0x101013f,0x1010140,0x7f010000 }
			public static int[] MediaRouteButton;
			
			// aapt resource value: 1
			public const int MediaRouteButton_android_minHeight = 1;
			
			// aapt resource value: 0
			public const int MediaRouteButton_android_minWidth = 0;
			
			// aapt resource value: 2
			public const int MediaRouteButton_externalRouteEnabledDrawable = 2;
			
			// aapt resource value: { 0x101000e,0x10100d0,0x1010194,0x10101de,0x10101df,0x10101e0 }
			public static int[] MenuGroup;
			
			// aapt resource value: 5
			public const int MenuGroup_android_checkableBehavior = 5;
			
			// aapt resource value: 0
			public const int MenuGroup_android_enabled = 0;
			
			// aapt resource value: 1
			public const int MenuGroup_android_id = 1;
			
			// aapt resource value: 3
			public const int MenuGroup_android_menuCategory = 3;
			
			// aapt resource value: 4
			public const int MenuGroup_android_orderInCategory = 4;
			
			// aapt resource value: 2
			public const int MenuGroup_android_visible = 2;
			
			// aapt resource value: { 0x1010002,0x101000e,0x10100d0,0x1010106,0x1010194,0x10101de,0x10101df,0x10101e1,0x10101e2,0x10101e3,0x10101e4,0x10101e5,0x101026f,0x7f010052,0x7f010053,0x7f010054,0x7f010055 }
			public static int[] MenuItem;
			
			// aapt resource value: 14
			public const int MenuItem_actionLayout = 14;
			
			// aapt resource value: 16
			public const int MenuItem_actionProviderClass = 16;
			
			// aapt resource value: 15
			public const int MenuItem_actionViewClass = 15;
			
			// aapt resource value: 9
			public const int MenuItem_android_alphabeticShortcut = 9;
			
			// aapt resource value: 11
			public const int MenuItem_android_checkable = 11;
			
			// aapt resource value: 3
			public const int MenuItem_android_checked = 3;
			
			// aapt resource value: 1
			public const int MenuItem_android_enabled = 1;
			
			// aapt resource value: 0
			public const int MenuItem_android_icon = 0;
			
			// aapt resource value: 2
			public const int MenuItem_android_id = 2;
			
			// aapt resource value: 5
			public const int MenuItem_android_menuCategory = 5;
			
			// aapt resource value: 10
			public const int MenuItem_android_numericShortcut = 10;
			
			// aapt resource value: 12
			public const int MenuItem_android_onClick = 12;
			
			// aapt resource value: 6
			public const int MenuItem_android_orderInCategory = 6;
			
			// aapt resource value: 7
			public const int MenuItem_android_title = 7;
			
			// aapt resource value: 8
			public const int MenuItem_android_titleCondensed = 8;
			
			// aapt resource value: 4
			public const int MenuItem_android_visible = 4;
			
			// aapt resource value: 13
			public const int MenuItem_showAsAction = 13;
			
			// aapt resource value: { 0x10100ae,0x101012c,0x101012d,0x101012e,0x101012f,0x1010130,0x1010131,0x101052f }
			public static int[] MenuView;
			
			// aapt resource value: 4
			public const int MenuView_android_headerBackground = 4;
			
			// aapt resource value: 2
			public const int MenuView_android_horizontalDivider = 2;
			
			// aapt resource value: 5
			public const int MenuView_android_itemBackground = 5;
			
			// aapt resource value: 6
			public const int MenuView_android_itemIconDisabledAlpha = 6;
			
			// aapt resource value: 1
			public const int MenuView_android_itemTextAppearance = 1;
			
			// aapt resource value: 7
			public const int MenuView_android_preserveIconSpacing = 7;
			
			// aapt resource value: 3
			public const int MenuView_android_verticalDivider = 3;
			
			// aapt resource value: 0
			public const int MenuView_android_windowAnimationStyle = 0;
			
			// aapt resource value: { 0x101011f,0x1010220,0x1010264,0x7f01005f,0x7f010060 }
			public static int[] SearchView;
			
			// aapt resource value: 2
			public const int SearchView_android_imeOptions = 2;
			
			// aapt resource value: 1
			public const int SearchView_android_inputType = 1;
			
			// aapt resource value: 0
			public const int SearchView_android_maxWidth = 0;
			
			// aapt resource value: 3
			public const int SearchView_iconifiedByDefault = 3;
			
			// aapt resource value: 4
			public const int SearchView_queryHint = 4;
			
			// aapt resource value: { 0x10100af,0x1010175,0x1010176,0x1010262,0x10102ac,0x10102ad,0x7f010056,0x7f010057,0x7f010058,0x7f010059 }
			public static int[] Spinner;
			
			// aapt resource value: 4
			public const int Spinner_android_dropDownHorizontalOffset = 4;
			
			// aapt resource value: 1
			public const int Spinner_android_dropDownSelector = 1;
			
			// aapt resource value: 5
			public const int Spinner_android_dropDownVerticalOffset = 5;
			
			// aapt resource value: 3
			public const int Spinner_android_dropDownWidth = 3;
			
			// aapt resource value: 0
			public const int Spinner_android_gravity = 0;
			
			// aapt resource value: 2
			public const int Spinner_android_popupBackground = 2;
			
			// aapt resource value: 9
			public const int Spinner_disableChildrenWhenDisabled = 9;
			
			// aapt resource value: 8
			public const int Spinner_popupPromptView = 8;
			
			// aapt resource value: 6
			public const int Spinner_prompt = 6;
			
			// aapt resource value: 7
			public const int Spinner_spinnerMode = 7;
			
			// aapt resource value: { 0x7f01004c,0x7f01004d,0x7f01004e,0x7f01004f,0x7f010050,0x7f010051 }
			public static int[] Theme;
			
			// aapt resource value: 0
			public const int Theme_actionDropDownStyle = 0;
			
			// aapt resource value: 1
			public const int Theme_dropdownListPreferredItemHeight = 1;
			
			// aapt resource value: 5
			public const int Theme_listChoiceBackgroundIndicator = 5;
			
			// aapt resource value: 4
			public const int Theme_panelMenuListTheme = 4;
			
			// aapt resource value: 3
			public const int Theme_panelMenuListWidth = 3;
			
			// aapt resource value: 2
			public const int Theme_popupMenuStyle = 2;
			
			// aapt resource value: { 0x10100da,0x7f01003d,0x7f01003e }
			public static int[] View;
			
			// aapt resource value: 0
			public const int View_android_focusable = 0;
			
			// aapt resource value: 2
			public const int View_paddingEnd = 2;
			
			// aapt resource value: 1
			public const int View_paddingStart = 1;
			
			static Styleable() {
				ActionBar = new int[] {
						2130772010,
						2130772011,
						2130772012,
						2130772013,
						2130772014,
						2130772015,
						2130772016,
						2130772017,
						2130772018,
						2130772019,
						2130772020,
						2130772021,
						2130772022,
						2130772023,
						2130772024,
						2130772025,
						2130772026,
						2130772027,
						2130772028};
				ActionBarLayout = new int[] {
						16842931};
				ActionBarWindow = new int[] {
						2130771973,
						2130771974,
						2130771975,
						2130771976,
						2130771977,
						2130771978,
						2130771979};
				ActionMenuItemView = new int[] {
						16843071};
				ActionMode = new int[] {
						2130772011,
						2130772015,
						2130772016,
						2130772020,
						2130772022};
				ActivityChooserView = new int[] {
						2130772079,
						2130772080};
				AdsAttrs = new int[] {
						2130772083,
						2130772084,
						2130772085};
				Calendar_cell = new int[] {
						2130772112,
						2130772113,
						2130772114,
						2130772115,
						2130772116,
						2130772117};
				CompatTextView = new int[] {
						2130772082};
				CoverFlow = new int[] {
						2130772118,
						2130772119,
						2130772120,
						2130772121,
						2130772122};
				LinearLayoutICS = new int[] {
						2130772019,
						2130772058,
						2130772059};
				MLChartBarsView = new int[] {
						2130772107,
						2130772108};
				MLChartLinesView = new int[] {
						2130772109,
						2130772110,
						2130772111};
				MLChartView = new int[] {
						2130772101,
						2130772102,
						2130772103,
						2130772104,
						2130772105,
						2130772106};
				MLCollapsedText = new int[] {
						2130772100};
				MLInlineLayout = new int[] {
						16843028,
						16843029};
				MapAttrs = new int[] {
						2130772086,
						2130772087,
						2130772088,
						2130772089,
						2130772090,
						2130772091,
						2130772092,
						2130772093,
						2130772094,
						2130772095,
						2130772096,
						2130772097,
						2130772098,
						2130772099};
				LanraRo = new int[] {
						2130772126};
				MaskedEditText = new int[] {
						2130772123,
						2130772124,
						2130772125};
				MediaRouteButton = new int[] {
						16843071,
						16843072,
						2130771968};
				MenuGroup = new int[] {
						16842766,
						16842960,
						16843156,
						16843230,
						16843231,
						16843232};
				MenuItem = new int[] {
						16842754,
						16842766,
						16842960,
						16843014,
						16843156,
						16843230,
						16843231,
						16843233,
						16843234,
						16843235,
						16843236,
						16843237,
						16843375,
						2130772050,
						2130772051,
						2130772052,
						2130772053};
				MenuView = new int[] {
						16842926,
						16843052,
						16843053,
						16843054,
						16843055,
						16843056,
						16843057,
						16844079};
				SearchView = new int[] {
						16843039,
						16843296,
						16843364,
						2130772063,
						2130772064};
				Spinner = new int[] {
						16842927,
						16843125,
						16843126,
						16843362,
						16843436,
						16843437,
						2130772054,
						2130772055,
						2130772056,
						2130772057};
				Theme = new int[] {
						2130772044,
						2130772045,
						2130772046,
						2130772047,
						2130772048,
						2130772049};
				View = new int[] {
						16842970,
						2130772029,
						2130772030};
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Styleable() {
			}
		}
	}
}
#pragma warning restore 1591
