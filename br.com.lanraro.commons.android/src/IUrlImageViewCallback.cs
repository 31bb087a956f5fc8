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

	/// <summary>
	/// The same callback as a delegate, so a lambda can be given to SetUrlDrawable.
	/// </summary>
	public delegate void UrlImageViewCallback(ImageView imageView, Drawable loadedDrawable, String url, Boolean loadedFromCache);

}
