// Stand-in for the Android host: Android.Net.Uri.
namespace Android.Net
{
    public class Uri : Java.Lang.Object
    {
        readonly string _texto;
        Uri(string texto) { _texto = texto; }
        public static Uri Parse(string uriString) => new Uri(uriString);
        public static Uri FromFile(Java.IO.File file) => new Uri("file://" + file.AbsolutePath);
        public string Scheme => _texto.Contains(":") ? _texto.Substring(0, _texto.IndexOf(':')) : null;
        /// <summary>
        /// Other schemes give the whole string, unlike Android.
        /// </summary>
        public string Path => Scheme == "file" ? _texto.Substring(7) : _texto;
        public override string ToString() => _texto;
    }
}
