using System;
using Android.Graphics.Drawables;
using Android.Widget;

namespace br.com.lanraro.commons.android
{

	public interface IUrlImageViewCallback
	{
		/// <summary>
		/// The loadedFromCache flag tells whether the drawable came from a cache rather than a
		/// fresh fetch of url.
		/// </summary>
		void OnLoaded(ImageView imageView, Drawable loadedDrawable, String url, Boolean loadedFromCache);
	}

}
