using System;
using System.Runtime.CompilerServices;
using System.Threading;
using Android.App;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Widget;

namespace br.com.lanraro.commons.android
{
    /// <summary>
    /// Shows a picture from a URL in an ImageView: the placeholder at once, then the picture,
    /// downloaded (MLImageProcess keeps the cache) and decoded off the UI thread and set on it.
    /// Only the last URL given to a view is shown, and a failed download keeps the placeholder.
    /// </summary>
    public static class UrlImageViewHelper
    {
        private static readonly ConditionalWeakTable<ImageView, string> _ultimaUrl = new ConditionalWeakTable<ImageView, string>();

        public static void SetUrlDrawable(this ImageView imageView, string url)
        {
            Carregar(imageView, url, 0, null);
        }

        public static void SetUrlDrawable(this ImageView imageView, string url, int defaultResource)
        {
            Carregar(imageView, url, defaultResource, null);
        }

        /// <summary>
        /// The callback runs on the UI thread once the picture is shown.
        /// </summary>
        public static void SetUrlDrawable(this ImageView imageView, string url, UrlImageViewCallback callback)
        {
            Carregar(imageView, url, 0, callback);
        }

        private static void Carregar(ImageView imageView, string url, int defaultResource, UrlImageViewCallback callback)
        {
            if (defaultResource != 0) imageView.SetImageResource(defaultResource);
            _ultimaUrl.AddOrUpdate(imageView, url ?? string.Empty);
            if (string.IsNullOrWhiteSpace(url)) return;

            ThreadPool.QueueUserWorkItem(o =>
            {
                Bitmap imagem;
                try
                {
                    byte[] dados = MLImageProcess.GetImage(url);
                    if (dados == null || dados.Length == 0) return;
                    imagem = BitmapFactory.DecodeByteArray(dados, 0, dados.Length);
                }
                catch (Exception)
                {
                    return;
                }
                if (imagem == null) return;

                Action mostrar = () =>
                {
                    string atual;
                    if (!_ultimaUrl.TryGetValue(imageView, out atual) || atual != url) return;
                    var drawable = new BitmapDrawable(imageView.Resources, imagem);
                    imageView.SetImageDrawable(drawable);
                    // MLImageProcess does not tell whether its cache answered.
                    if (callback != null) callback(imageView, drawable, url, false);
                };
                var act = imageView.Context as Activity;
                if (act != null) act.RunOnUiThread(mostrar);
                else imageView.Post(mostrar);
            });
        }
    }
}
