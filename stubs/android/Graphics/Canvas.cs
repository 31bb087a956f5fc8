// Stand-in for the Android host: a renderer's stand-in. Drawing calls change nothing.
namespace Android.Graphics
{
    public class Canvas : Java.Lang.Object
    {
        int _salvos;
        public Canvas() { }
        public Canvas(Bitmap bitmap) { Width = bitmap.Width; Height = bitmap.Height; }
        public int Width { get; }
        public int Height { get; }

        public int Save() => ++_salvos;
        public void Restore() { if (_salvos > 0) _salvos--; }
        public void Translate(float dx, float dy) { }
        public void Rotate(float degrees) { }
        public void DrawText(string text, float x, float y, Paint paint) { }
        public void DrawLine(float startX, float startY, float stopX, float stopY, Paint paint) { }
        public void DrawPath(Path path, Paint paint) { }
        public void DrawCircle(float cx, float cy, float radius, Paint paint) { }
        public void DrawARGB(int a, int r, int g, int b) { }
        public void DrawBitmap(Bitmap bitmap, float left, float top, Paint paint) { }
        public void DrawBitmap(Bitmap bitmap, Rect src, Rect dst, Paint paint) { }
    }
}
