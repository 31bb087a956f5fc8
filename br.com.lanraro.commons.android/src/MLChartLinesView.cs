/*
 * Plots MLChartLine series as polylines over a shared value axis, each with a filled area under
 * it, optional point images, value ticks and an optional sideways title. SetLines finds the
 * longest series, the largest value and the widest value label. RegenerateSpaces turns those and
 * the view size into the axis position and the pixel spacing per point and per unit, and it reruns
 * whenever the size or label size changes. OnDraw only reads these cached spacings and draws
 * nothing while no lines are set or the vertical spacing is not positive.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Util;
using Color = Android.Graphics.Color;
using Math = Java.Lang.Math;

namespace br.com.lanraro.commons.android
{
    public class MLChartLinesView : MLChartView
    {
        private static Color DEFAULT_LINES_COLOR = Color.ParseColor("#FFFFFFFF");
        private static Color DEFAULT_GRADIENTS_TOP_COLOR = Color.ParseColor("#FFFFFFFF");
        private static Color DEFAULT_GRADIENTS_BOTTOM_COLOR = Color.ParseColor("#00FFFFFF");
        /// <summary>
        /// These paints and paths are shared by all lines on every draw, and the paths are reset
        /// for each line.
        /// </summary>
        private readonly Paint strokePaint = new Paint();
        private readonly Paint fillPaint = new Paint();
        private readonly Path strokePath = new Path();
        private readonly Path fillPath = new Path();
        private Color linesColor;
        private Color gradientsTopColor;
        private Color gradientsBottomColor;

        private IList<MLChartLine> lines;
        /// <summary>
        /// Stays at negative infinity until SetLines runs, which stops RegenerateSpaces before it
        /// computes spacings with no data.
        /// </summary>
        private float maxValue = float.NegativeInfinity;
        private int maxLabelW;
        private int valuesMaxAmount;
        private float horizontalSpaceBetweenPoints;
        private float verticalSpaceBetweenPoints;
        private float spaceBetweenValues;
        private int spaceBetweenPoints;

        public MLChartLinesView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            TypedArray a = context.ObtainStyledAttributes(attrs, Resource.Styleable.MLChartLinesView);

            SetLinesColor(a.GetColor(Resource.Styleable.MLChartLinesView_linesColor,
                (int) DEFAULT_LINES_COLOR));
            SetGradientsTopColor(a.GetColor(Resource.Styleable.MLChartLinesView_gradientsTopColor,
                (int) DEFAULT_GRADIENTS_TOP_COLOR));
            SetGradientsBottomColor(a.GetColor(Resource.Styleable.MLChartLinesView_gradientsBottomColor,
                (int) DEFAULT_GRADIENTS_BOTTOM_COLOR));
            a.Recycle();

            fillPaint.Color = Color.Transparent;
            fillPaint.SetStyle(Paint.Style.Fill);

            strokePaint.Dither = true;
            strokePaint.SetStyle(Paint.Style.Stroke);
            strokePaint.AntiAlias = true;
            strokePaint.StrokeWidth = ToPixels(3);
        }

        public void SetLines(IList<MLChartLine> lines)
        {
            // Null or empty clears the lines. Earlier spacings remain, but OnDraw stops on the
            // null list.
            if (lines == null || lines.Count == 0)
            {
                this.lines = null;
                return;
            }

            this.lines = lines;
            maxLabelW = 0;
            valuesMaxAmount = 0;
            maxValue = float.NegativeInfinity;

            foreach (MLChartLine line in lines)
            {
                valuesMaxAmount = Math.Max(line.GetValues().Length, valuesMaxAmount);
                maxValue = Math.Max(line.GetMaxValue(), maxValue);
                // The widest label is measured over the formatted data values, not the tick
                // values, and only when ticks are shown.
                if (GetValueLabelsAmount() > 0)
                {
                    foreach (var value in line.GetValues())
                    {
                        maxLabelW = Math.Max(maxLabelW,
                            (int) textPaint.MeasureText(GetValueLabelFormatter().Format(value) + string.Empty));
                    }
                }
            }
            RegenerateSpaces();
        }

        private void RegenerateSpaces()
        {
            // Leaves half a label height below the horizontal axis. This overrides the full height
            // set by MLChartView.OnSizeChanged, which therefore has to run first.
            axisYEnd = GetViewHeight() - GetLabelsSizeInPixels()/2;
            axisX = GetLabelsSizeInPixels()/2 + maxLabelW + GetAxisMarginInPixels();
            if (GetSideWayText() != null)
            {
                // Leaves room for the rotated sideways text: one label height plus a pixel.
                axisX += GetLabelsSizeInPixels() + 1;
            }
            if (maxValue < 0)
                return;
            // When all values are 0, the series is scaled as if the maximum were 1, which avoids
            // dividing by zero.
            if (maxValue == 0)
                maxValue = 1;
            // With one point there is no gap to space, and OnDraw centres a single-value series
            // instead.
            if (valuesMaxAmount > 1)
            {
                horizontalSpaceBetweenPoints = (axisXEnd - axisX)/((float) (valuesMaxAmount - 1));
            }
            // Example: a height of 400 and 40 px labels give axisYEnd 380, and with axisY at 0 and
            // a maximum of 100, each unit is 3.8 px.
            verticalSpaceBetweenPoints = (axisYEnd - axisY)/maxValue;
            if (GetValueLabelsAmount() < 1)
            {
                Invalidate();
                return;
            }
            spaceBetweenValues = maxValue/GetValueLabelsAmount();
            // Pixels between value ticks, less one. With 380 px and 5 ticks this is 75, while
            // spaceBetweenValues for a maximum of 100 is 20.
            spaceBetweenPoints = (axisYEnd - axisY)/GetValueLabelsAmount() - 1;
            Invalidate();
        }

        protected override void OnDraw(Canvas canvas)
        {
            if (lines == null ||horizontalSpaceBetweenPoints < 0 || verticalSpaceBetweenPoints <= 0)
            {
                return;
            }
            if (GetSideWayText() != null)
            {
                canvas.Save();
                int sidewayTextWidth = (int) textPaint.MeasureText(GetSideWayText());
                // Rotating by -90 degrees here makes the text read upwards, centred on the view's
                // height and one label height in from the left.
                canvas.Translate(GetLabelsSizeInPixels(), GetViewHeight()/2 + sidewayTextWidth/2);
                canvas.Rotate(-90);
                canvas.DrawText(GetSideWayText(), 0, 0, textPaint);
                canvas.Restore();
            }
            foreach (MLChartLine line in lines)
            {
                strokePath.Reset();
                fillPath.Reset();
                strokePaint.Color = GetLineColorOfLine(line);
                // Top of this line's highest point. The fill gradient runs from there down to the
                // horizontal axis.
                var y0 = (int) (axisYEnd - line.GetMaxValue()*verticalSpaceBetweenPoints);
                // Both x arguments are axisXEnd, so the gradient is purely vertical.
                fillPaint.SetShader(GetShaderOfLine(line, axisXEnd, axisXEnd, y0, axisYEnd));
                var x = 0;
                for (float i = 0; i < line.GetValues().Length; i++)
                {
                    var value = line.GetValues()[(int) i];
                    var y = 0;
                    // A single-value series is drawn as one point at the view's centre.
                    if (line.GetValues().Length == 1)
                    {
                        x = Width/2;
                        y = Height/2;
                    }
                    else
                    {
                        // i is a float, so the product keeps its fraction and rounding gives the
                        // nearest pixel. For example, axisX 90 and 127.5 px spacing put point 3 at
                        // 472.5, which rounds to 473.
                        x = Math.Round(axisX + i*horizontalSpaceBetweenPoints);
                        y = (int) (axisYEnd - value*verticalSpaceBetweenPoints);
                    }
                    if (i == 0)
                    {
                        strokePath.MoveTo(x, y);
                        fillPath.MoveTo(x, y);
                    }
                    else
                    {
                        strokePath.LineTo(x, y);
                        fillPath.LineTo(x, y);
                    }
                    if (line.GetPointImage() != null)
                    {
                        // The point image is drawn as a 10 px square centred on the point.
                        line.GetPointImage()
                            .Bounds = new Rect(x - 5, y - 5, x + 5, y + 5);
                        line.GetPointImage()
                            .Draw(canvas);
                    }
                }
                // Closes the area by going down to the axis under the last point and back to
                // axisX, so the fill covers the region under the polyline.
                fillPath.LineTo(x, axisYEnd);
                fillPath.LineTo(axisX, axisYEnd);
                canvas.DrawPath(fillPath, fillPaint);
                canvas.DrawPath(strokePath, strokePaint);
            }

            if (GetValueLabelsAmount() > 0)
            {
                for (var i = 0; i < GetValueLabelsAmount() + 1; i++)
                {
                    var textValue = GetValueLabelFormatter().Format(spaceBetweenValues*i);
                    // Ticks step up from the horizontal axis. Each label is right-aligned one axis
                    // margin left of the axis, with a tick mark across that margin.
                    var y = axisYEnd - spaceBetweenPoints*i;
                    var labelRight = axisX - GetAxisMarginInPixels();
                    var labelY = y + GetLabelsSizeInPixels()/2;
                    var labelX = labelRight - (int) textPaint.MeasureText(textValue);
                    canvas.DrawText(textValue, labelX, labelY, textPaint);
                    canvas.DrawLine(labelRight, y, axisX, y, axisPaint);
                }
            }
            canvas.DrawLine(axisX, axisY, axisX, axisYEnd, axisPaint);
            canvas.DrawLine(axisX, axisYEnd, axisXEnd, axisYEnd, axisPaint);
        }

        /// <summary>
        /// The line's own shader wins. Otherwise a gradient from the top to the bottom color is
        /// built and mirrored beyond its ends.
        /// </summary>
        private Shader GetShaderOfLine(MLChartLine line, int x0, int x1, int y0, int y1)
        {
            if (line.GetAreaFill() != null)
            {
                return line.GetAreaFill();
            }

            // White, the line's default, counts as unset here, as for the line color; it is replaced
            // with the view-wide gradient colors.
            if (line.GetGradientTopColorAreaFill() == Color.White
                || line.GetGradientBottomColorAreaFill() == Color.White)
            {
                // This writes the view's colors into the line itself, so the line keeps them on
                // later draws.
                line.SetGradientColorsAreaFill(GetGradientsTopColor(), GetGradientsBottomColor());
            }

            return new LinearGradient(x0, y0, x1, y1,
                line.GetGradientTopColorAreaFill(),
                line.GetGradientBottomColorAreaFill(),
                Shader.TileMode.Mirror);
        }

        private Color GetLineColorOfLine(MLChartLine line)
        {
            return line.GetLineColor() == Color.White ? GetLinesColor() : line.GetLineColor();
        }

        public IList<MLChartLine> GetLines()
        {
            return lines;
        }

        public Color GetLinesColor()
        {
            return linesColor;
        }

        public void SetLinesColor(Color linesColor)
        {
            this.linesColor = linesColor;
        }

        public Color GetGradientsTopColor()
        {
            return gradientsTopColor;
        }

        public void SetGradientsTopColor(Color gradientsTopColor)
        {
            this.gradientsTopColor = gradientsTopColor;
        }

        public Color GetGradientsBottomColor()
        {
            return gradientsBottomColor;
        }

        public void SetGradientsBottomColor(Color gradientsBottomColor)
        {
            this.gradientsBottomColor = gradientsBottomColor;
        }

        /// <summary>
        /// The base call must come first, because it records the new size and axis ends that
        /// RegenerateSpaces reads.
        /// </summary>
        protected override void OnSizeChanged(int w, int h, int oldw, int oldh)
        {
            base.OnSizeChanged(w, h, oldw, oldh);

            RegenerateSpaces();
        }

        /// <summary>
        /// MLChartView's constructor calls this before this class's constructor body runs. Field
        /// initializers have already run by then, and maxValue is still negative infinity, so
        /// RegenerateSpaces only sets the axis position.
        /// </summary>
        public override void SetLabelsSizeInPixels(int labelsSizePx)
        {
            base.SetLabelsSizeInPixels(labelsSizePx);
            RegenerateSpaces();
        }

        public override void SetLabelsSizeInDP(int dimensionDP)
        {
            base.SetLabelsSizeInDP(dimensionDP);
            RegenerateSpaces();
        }
    }
}
