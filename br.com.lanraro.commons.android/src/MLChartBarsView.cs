/*
 * Draws a horizontal bar chart in which each MLChartBar is a bar growing right from a vertical
 * axis. Its label is right-aligned to the left of that axis, and evenly spaced value ticks run
 * along the bottom. The fill drawable and bar margin come from layout attributes, or fall back to
 * a default color and 10 dp. SetBars only stores the list. OnDraw rebuilds every coordinate from
 * the current view size, the label widths and the largest value, so nothing is cached between
 * draws.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Util;
using Java.Lang;
using Math = System.Math;

namespace br.com.lanraro.commons.android
{
    public class MLChartBarsView : MLChartView
    {
        public static Color DEFAULT_BAR_FILL_COLOR = Color.ParseColor("#ff74AC23");
        public static int DEFAULT_BAR_MARGIN_IN_DP = 10;
        private Drawable barsFill;
        private int barsMarginPx;
        private IList<MLChartBar> bars;

        public MLChartBarsView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            var a = context.ObtainStyledAttributes(attrs, Resource.Styleable.MLChartBarsView);
            SetBarsFill(a.GetDrawable(Resource.Styleable.MLChartBarsView_barsFill));
            // -1 marks an unset attribute, and SetBarsMarginInPixels swaps it for the default
            // margin.
            SetBarsMarginInPixels(a.GetDimensionPixelSize(Resource.Styleable.MLChartBarsView_barsMargin,
                -1));
            a.Recycle();
        }

        protected override void OnDraw(Canvas canvas)
        {
            if (bars == null)
                return;
            int axisXStart = 0;
            // Bottom of the bar area, leaving room below for the tick marks, which are one axis
            // margin long, and for one line of value labels.
            int axisYStart = GetViewHeight() - GetLabelsSizeInPixels() - GetAxisMarginInPixels() - 1;

            // The view width is the right end of the bars and the value axis.
            int maxWidth = GetViewWidth();

            var maxLabelW = 0;
            var maxValue = 0d;
            for (int i = 0; i < bars.Count; i++)
            {
                MLChartBar chartBar = bars[i];
                maxLabelW = Math.Max(maxLabelW,
                    (int) textPaint.MeasureText(chartBar.GetLabel()));
                maxValue = Math.Max(maxValue, chartBar.GetValue());
            }

            // The vertical axis sits one margin right of the widest label, and bars start one
            // pixel past it so they do not cover it.
            int axisX = maxLabelW + GetAxisMarginInPixels();
            int barsStX = axisX + 1;

            // A lone bar fills the middle third of the plot height and reaches the right edge,
            // whatever its value.
            if (bars.Count == 1)
            {
                MLChartBar chartBar = bars[0];
                int barH = axisYStart - axisXStart;
                int barSpace = barH/3;
                int barEndSpace = barSpace*2;
                int barCenter = axisXStart + barH/2;
                int barHCenter = barCenter + GetLabelsSizeInPixels()/2;
                int barWidthCenter = 0;
                canvas.DrawText(chartBar.GetLabel(),
                    barWidthCenter,
                    barHCenter,
                    textPaint);
                canvas.DrawLine(maxLabelW, barCenter, axisX, barCenter, axisPaint);
                // Each bar draws a new Drawable from the fill's constant state, so setting its
                // bounds leaves barsFill itself unchanged.
                var tmpBarsFill = barsFill.GetConstantState().NewDrawable();
                tmpBarsFill.SetBounds(barsStX, barSpace, maxWidth, barEndSpace);
                tmpBarsFill.Draw(canvas);
            }
            else
            {
                // Each bar gets an equal slot, never less than both margins plus one pixel. For
                // example, 300 px, 4 bars and 10 px margins give 75 px slots, with bar i spanning
                // 75i+10 to 75i+65.
                var slotHeight = Math.Max((axisYStart - axisXStart)/bars.Count, barsMarginPx*2 + 1);
                for (int i = 0; i < bars.Count; i++)
                {
                    MLChartBar chartBar = bars[i];
                    int barSt = slotHeight*i + axisXStart;
                    int barBarsSt = slotHeight*i + barsMarginPx;
                    int margins = 2*barsMarginPx;
                    int barBarsEnd = barBarsSt + slotHeight - margins;
                    int barCenter = barSt + slotHeight/2;
                    int barHCenter = barCenter + GetLabelsSizeInPixels()/2;
                    int barWidthCenter = maxLabelW - (int) textPaint.MeasureText(chartBar.GetLabel());
                    // maxValue starts at 0, so it is 0 only when no value is positive, and then
                    // every bar is drawn at full width.
                    double barCurrentPercentage = 1;
                    if (maxValue > 0)
                        barCurrentPercentage = chartBar.GetValue()/maxValue;
                    // A value at half the maximum reaches halfway from the axis to the right end, as
                    // the value ticks do.
                    int barMaxWidth = (int) (axisX + (maxWidth - axisX)*barCurrentPercentage);
                    // Once minimum slot heights push a bar's centre below the plot, that bar and
                    // all later ones are left out.
                    if (barCenter > axisYStart)
                        break;
                    canvas.DrawText(chartBar.GetLabel(),
                        barWidthCenter,
                        barHCenter,
                        textPaint);
                    canvas.DrawLine(maxLabelW, barCenter, axisX, barCenter, axisPaint);
                    var tmpBarsFill = barsFill.GetConstantState().NewDrawable();
                    tmpBarsFill.SetBounds(barsStX, barBarsSt, barMaxWidth, barBarsEnd);
                    tmpBarsFill.Draw(canvas);
                }
            }

            if (GetValueLabelsAmount() != 0)
            {
                // Draws amount + 1 ticks, from 0 at the axis to maxValue at the right edge. With
                // the axis at 100, a width of 600 and 5 ticks, they fall every 100 px; the integer
                // step drops any remainder.
                for (int i = 0; i < GetValueLabelsAmount() + 1; i++)
                {
                    var textValue = GetValueLabelFormatter().Format(maxValue/GetValueLabelsAmount()*i);
                    var textWidth = (int) textPaint.MeasureText(textValue);
                    int tickX = (maxWidth - axisX)/GetValueLabelsAmount()*i + axisX;
                    int barWidthCenter = tickX - textWidth/2;
                    // Each value label is centred on its tick, with its baseline at the view's
                    // bottom edge.
                    canvas.DrawText(textValue
                        , barWidthCenter
                        , GetViewHeight()
                        , textPaint);
                    canvas.DrawLine(tickX, axisYStart, tickX, axisYStart + GetAxisMarginInPixels(), axisPaint);
                }
            }

            canvas.DrawLine(axisX, axisXStart, axisX, axisYStart, axisPaint);
            canvas.DrawLine(axisX, axisYStart, maxWidth, axisYStart, axisPaint);
        }

        public void SetBarsFill(Drawable barsFill)
        {
            // A null fill, such as an unset attribute gives, falls back to a plain shape in the
            // default color.
            if (barsFill != null)
                this.barsFill = barsFill;
            else
                SetBarsFill(DEFAULT_BAR_FILL_COLOR);
        }

        private ShapeDrawable GetShapeWithColor(Color barsFillColor)
        {
            return new ShapeDrawable {Paint = {Color = barsFillColor}};
        }

        public void SetBarsMarginInPixels(int dimensionPx)
        {
            barsMarginPx = dimensionPx > -1 ? dimensionPx : ToPixels(DEFAULT_BAR_MARGIN_IN_DP);
        }

        public void SetBarsMarginInDP(int dimensionDP)
        {
            barsMarginPx = ToPixels(dimensionDP > -1 ? dimensionDP : DEFAULT_BAR_MARGIN_IN_DP);
        }

        public void SetBarsFill(Color barsFillColor)
        {
            barsFill = GetShapeWithColor(barsFillColor);
        }

        public void SetBars(IList<MLChartBar> bars)
        {
            // An empty list is stored as null, which OnDraw treats as nothing to draw.
            if (bars == null || bars.Count == 0)
                this.bars = null;
            else
                this.bars = bars;
        }

        public int GetBarsMarginInPixels()
        {
            return barsMarginPx;
        }

        public Drawable GetBarsFill()
        {
            return barsFill;
        }

        public IList<MLChartBar> GetBars()
        {
            return bars;
        }
    }
}
