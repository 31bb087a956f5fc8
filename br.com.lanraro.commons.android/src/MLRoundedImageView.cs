/*
 * Draws an ImageView's bitmap as a circle as wide as the view: OnDraw copies the drawable's bitmap
 * and passes it with the view width to getCroppedBitmap, which scales it and masks it with a
 * circle.
 */
namespace br.com.lanraro.commons.android
{
	using System;
	using Android.Content;
	using Android.Graphics;
	using Android.Widget;
	using Android.Util;
	using Math = System.Math;

	public class MLRoundedImageView : ImageView {
		public MLRoundedImageView(Context context) : base(context) {
		}

		public MLRoundedImageView(Context context, IAttributeSet attrs) : base(context, attrs) {
		}

		public MLRoundedImageView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) {
		}

		protected override void OnDraw(Canvas canvas) {
			// Nothing is drawn without an image or before the view has a size.
			if (Drawable == null) {
				return;
			}

			if (Width == 0 || Height == 0) {
				return;
			}
			Bitmap b =((Android.Graphics.Drawables.BitmapDrawable)Drawable).Bitmap;
			Bitmap bitmap = b.Copy(Bitmap.Config.Argb8888, true);
			int w = Width;

			Bitmap roundBitmap = getCroppedBitmap(bitmap, w);
			// base.OnDraw is not called, so only the circular bitmap appears.
			canvas.DrawBitmap(roundBitmap, 0,0, null);

		}

		public static Bitmap getCroppedBitmap(Bitmap bmp, int radius) {
			Bitmap sbmp;

			// Scales so the shorter side equals radius: a 400x300 bitmap with radius 100 has
			// factor 3 and becomes 133x100.
			if (bmp.Width != radius || bmp.Height != radius) {
				float smallest = Math.Min(bmp.Width, bmp.Height);
				float factor = smallest / radius;
				sbmp = Bitmap.CreateScaledBitmap(bmp,(int)(bmp.Width / factor),(int)(bmp.Height / factor), false);
			} else {
				sbmp = bmp;
			}


			Bitmap output = Bitmap.CreateBitmap(radius, radius, Bitmap.Config.Argb8888);
			Canvas canvas = new Canvas(output);

			Paint paint = new Paint();
			Rect rect = new Rect(0, 0, radius, radius);

			paint.AntiAlias = true;
			paint.FilterBitmap = true;
			paint.Dither = true;
			canvas.DrawARGB(0, 0, 0, 0);
			paint.Color = Color.ParseColor("#BAB399");
			canvas.DrawCircle((radius / 2) + 0.7f,(radius / 2) + 0.7f,(radius / 2) + 0.1f, paint);
			// SrcIn keeps the bitmap only where the circle was painted, so the circle's color acts
			// only as a mask; rect takes the top-left radius-by-radius square of the scaled
			// bitmap.
			paint.SetXfermode(new PorterDuffXfermode(PorterDuff.Mode.SrcIn));
			canvas.DrawBitmap(sbmp, rect, rect, paint);
			return output;
		}
	}
}
