/*
 * Base for the chart views: it reads the shared label, axis, value-tick and sideways-text
 * attributes, keeps the paints they configure and records the view size. Setters update the
 * matching paint at once, so subclasses draw with textPaint and axisPaint without rereading the
 * settings. The protected axis fields are the plot bounds that subclasses read and refine, and
 * OnSizeChanged resets the right and bottom ends to the full view size.
 */
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Java.Lang;
using Enum = System.Enum;

namespace br.com.lanraro.commons.android
{
    public abstract class MLChartView : View
    {
        public static Color DEFAULT_LABEL_COLOR = Color.ParseColor("#ff74AC23");
        public static int DEFAULT_LABEL_SIZE_IN_DP = 16;
        public static int DEFAULT_VALUE_LABELS_AMOUNT = 5;
        public static Color DEFAULT_AXIS_COLOR = Color.ParseColor("#ff74AC23");
        public static int DEFAULT_AXIS_LEFT_MARGIN_IN_DP = 5;
        private Color labelsColor;
        private int labelsSizePx;
        private int valueLabelsAmount;
        private Color axisColor;
        private int axisMarginPx;
        private string sideWayText;

        private int viewWidth;
        private int viewHeight;

        /// <summary>
        /// Value labels are formatted with two decimals unless another formatter is set.
        /// </summary>
        private MLChartValueFormatter valueLabelFormatter = new MLChartSimpleFormatter();
        protected int axisX;
        protected int axisXEnd;
        /// <summary>
        /// Top of the plot area; the lines view measures value heights down from it.
        /// </summary>
        protected int axisY;
        protected int axisYEnd;
        protected Paint axisPaint = new Paint();
        protected Paint textPaint = new Paint();

        public MLChartView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            TypedArray a = context.ObtainStyledAttributes(attrs, Resource.Styleable.MLChartView);

            SetLabelsColor(a.GetColor(Resource.Styleable.MLChartView_labelsColor,
                (int) DEFAULT_LABEL_COLOR));
            // -1 marks an unset size or margin, and the setters replace it with their dp defaults.
            SetLabelsSizeInPixels(a.GetDimensionPixelSize(Resource.Styleable.MLChartView_labelsSize,
                -1));
            SetAxisColor(a.GetColor(Resource.Styleable.MLChartView_axisColor,
                (int) DEFAULT_AXIS_COLOR));
            SetAxisMarginInPixels(a.GetDimensionPixelSize(Resource.Styleable.MLChartView_axisLeftMargin,
                -1));
            // A count of 0 turns value ticks off in both chart views.
            SetValueLabelsAmount(a.GetInteger(Resource.Styleable.MLChartView_valueLabelsAmount,
                DEFAULT_VALUE_LABELS_AMOUNT));
            SetSideWayText(a.GetString(Resource.Styleable.MLChartView_sidewayText));
            a.Recycle();

            textPaint.AntiAlias = true;
        }

        protected override void OnSizeChanged(int w, int h, int oldw, int oldh)
        {
            base.OnSizeChanged(w, h, oldw, oldh);


            viewWidth = w;
            viewHeight = h;
            axisXEnd = GetViewWidth();
            axisYEnd = GetViewHeight();
        }

        public int ToPixels(int inDp)
        {
            // Converts by screen density and truncates, so 5 dp at density 1.5 gives 7 px.
            return (int) TypedValue.ApplyDimension(ComplexUnitType.Dip, inDp, Resources.DisplayMetrics);
        }

        public void SetAxisMarginInPixels(int axisLeftMarginPx)
        {
            // Any negative value, not only -1, selects the default.
            axisMarginPx = axisLeftMarginPx > -1 ? axisLeftMarginPx : ToPixels(DEFAULT_AXIS_LEFT_MARGIN_IN_DP);
        }

        public void SetAxisMarginInDP(int dimensionDP)
        {
            axisMarginPx = ToPixels(dimensionDP > -1 ? dimensionDP : DEFAULT_AXIS_LEFT_MARGIN_IN_DP);
        }

        /// <summary>
        /// This is virtual and called from the constructor, so an override runs before the
        /// subclass's constructor body.
        /// </summary>
        public virtual void SetLabelsSizeInPixels(int labelsSizePx)
        {
            this.labelsSizePx = labelsSizePx > -1 ? labelsSizePx : ToPixels(DEFAULT_LABEL_SIZE_IN_DP);
            // Keeps textPaint in step, so measured label widths match the new size.
            textPaint.TextSize = GetLabelsSizeInPixels();
        }

        public virtual void SetLabelsSizeInDP(int dimensionDP)
        {
            labelsSizePx = ToPixels(dimensionDP > -1 ? dimensionDP : DEFAULT_LABEL_SIZE_IN_DP);
            textPaint.TextSize = GetLabelsSizeInPixels();
        }

        public void SetValueLabelsAmount(int valueLabelsAmount)
        {
            this.valueLabelsAmount = valueLabelsAmount;
        }

        public void SetAxisColor(Color axisColor)
        {
            this.axisColor = axisColor;
            axisPaint.Color = GetAxisColor();
        }

        public void SetLabelsColor(Color labelsColor)
        {
            this.labelsColor = labelsColor;
            textPaint.Color = GetLabelsColor();
        }

        public int GetViewWidth()
        {
            return viewWidth;
        }

        public int GetViewHeight()
        {
            return viewHeight;
        }

        public int GetValueLabelsAmount()
        {
            return valueLabelsAmount;
        }

        public Color GetAxisColor()
        {
            return axisColor;
        }

        public int GetAxisMarginInPixels()
        {
            return axisMarginPx;
        }

        public Color GetLabelsColor()
        {
            return labelsColor;
        }

        public int GetLabelsSizeInPixels()
        {
            return labelsSizePx;
        }

        public string GetSideWayText()
        {
            return sideWayText;
        }

        public void SetSideWayText(string sideWayText)
        {
            // Empty text is stored as null, so callers need only a null check.
            if (sideWayText == null || sideWayText.Length <= 0)
            {
                this.sideWayText = null;
            }
            else
            {
                this.sideWayText = sideWayText;
            }
        }

        public MLChartValueFormatter GetValueLabelFormatter()
        {
            return valueLabelFormatter;
        }

        public void SetValueLabelFormatter(MLChartValueFormatter valueLabelFormatter)
        {
            this.valueLabelFormatter = valueLabelFormatter;
        }
    }
}
