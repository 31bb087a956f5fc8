/*
 * Gives ViewPager pages a cover-flow look by rotating, shifting and shrinking each page according
 * to its offset from the centre.
 */
using System;

using Android.Graphics;
using Android.Support.V4.View;
using Android.Views;

namespace br.com.lanraro.commons.android
{
    public class MLCoverflowPageTransformer : Java.Lang.Object, ViewPager.IPageTransformer
    {
        private Camera mCamera = new Camera();

        public MLCoverflowPageTransformer()
        {
        }

        public void TransformPage(View page, float position)
        {
            int pageWidth = page.Width;
            // At position 1 (one page to the right) the page turns -50 degrees about Y, moves left
            // by a third of its width and scales to 0.8.
            var rotation = (int) (position*-50);
            var translationX = (int) (pageWidth*-position/3);

            page.RotationY = rotation;
            page.TranslationX = translationX;

            float scale = (float) (1 - Math.Abs(position)*0.2);
            page.ScaleX = scale;
            page.ScaleY = scale;
        }
    }
}
