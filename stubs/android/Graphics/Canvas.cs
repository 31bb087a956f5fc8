// Stand-in for the Android host: a renderer's stand-in. Drawing calls change nothing.
namespace Android.Graphics
{
    public class Canvas : Java.Lang.Object
    {
        public Canvas() { }
        public Canvas(Bitmap bitmap) { Width = bitmap.Width; Height = bitmap.Height; }
        public int Width { get; }
        public int Height { get; }
    }
}
namespace Android.Animation { }
