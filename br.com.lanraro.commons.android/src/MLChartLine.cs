/*
 * Holds one data series for MLChartLinesView together with how to paint it: a line color, an area
 * fill shader or gradient colors, and an optional image drawn at each point. White is the default
 * for the line and gradient colors, and the lines view treats it as unset and substitutes its own
 * colors. The largest value is tracked as values are set, so the view can scale the series without
 * scanning it again.
 */
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Java.Lang;

namespace br.com.lanraro.commons.android
{
    public class MLChartLine
    {
        private float[] values;
        private Color lineColor = Color.White;
        private Shader areaFill;
        private Color gradientTopColor = Color.White;
        private Color gradientBottomColor = Color.White;
        private Drawable pointImage;

        /// <summary>
        /// Starts at 0 and only grows, so it is never negative and holds the maximum over every
        /// array ever passed to SetValues.
        /// </summary>
        private float maxValue;

        public MLChartLine(float[] values)
        {
            SetValues(values);
        }

        public MLChartLine(IList<float> values)
        {
            SetValues(values.ToArray());
        }

        public void SetBitmapAreaFill(Context context, int resource)
        {
            var bm = BitmapFactory.DecodeResource(context.Resources, resource);

            // Tiles the decoded image in both directions. Once set, this area fill takes the place
            // of the gradient in the lines view.
            var bitmapShader = new BitmapShader(bm, Shader.TileMode.Repeat, Shader.TileMode.Repeat);
            SetAreaFill(bitmapShader);
        }

        public float[] GetValues()
        {
            return values;
        }

        public void SetValues(float[] values)
        {
            this.values = values;

            foreach (var value in this.values)
            {
                maxValue = Math.Max(value, maxValue);
            }
        }

        public Color GetLineColor()
        {
            return lineColor;
        }

        public void SetLineColor(Color lineColor)
        {
            this.lineColor = lineColor;
        }

        public Shader GetAreaFill()
        {
            return areaFill;
        }

        public void SetAreaFill(Shader areaFill)
        {
            this.areaFill = areaFill;
        }

        public void SetGradientColorsAreaFill(Color gradientTopColor, Color gradientBottomColor)
        {
            this.gradientTopColor = gradientTopColor;
            this.gradientBottomColor = gradientBottomColor;
        }

        public Color GetGradientTopColorAreaFill()
        {
            return gradientTopColor;
        }

        public Color GetGradientBottomColorAreaFill()
        {
            return gradientBottomColor;
        }

        public float GetMaxValue()
        {
            return maxValue;
        }

        public void SetPointImage(Drawable pointImage)
        {
            this.pointImage = pointImage;
        }

        public Drawable GetPointImage()
        {
            return pointImage;
        }
    }
}
