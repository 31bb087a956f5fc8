// Stand-in for the Android host: a renderer's stand-in. Drawing calls change nothing; each is
// recorded (its name, text and coordinates) in Chamadas, for a caller that reads what a view drew.
using System.Collections.Generic;

namespace Android.Graphics
{
    public class Canvas : Java.Lang.Object
    {
        int _salvos;
        public readonly List<(string Chamada, string Texto, float[] Pontos)> Chamadas = new List<(string, string, float[])>();
        internal void Gravar(string chamada, string texto, params float[] pontos) => Chamadas.Add((chamada, texto, pontos));
        public Canvas() { }
        public Canvas(Bitmap bitmap) { Width = bitmap.Width; Height = bitmap.Height; }
        public int Width { get; }
        public int Height { get; }

        public int Save() => ++_salvos;
        public void Restore() { if (_salvos > 0) _salvos--; }
        public void Translate(float dx, float dy) { }
        public void Rotate(float degrees) { }
        public void DrawText(string text, float x, float y, Paint paint) => Gravar("DrawText", text, x, y);
        public void DrawLine(float startX, float startY, float stopX, float stopY, Paint paint) => Gravar("DrawLine", null, startX, startY, stopX, stopY);
        public void DrawPath(Path path, Paint paint) => Gravar("DrawPath", null, path.Pontos.ToArray());
        public void DrawCircle(float cx, float cy, float radius, Paint paint) => Gravar("DrawCircle", null, cx, cy, radius);
        public void DrawARGB(int a, int r, int g, int b) { }
        public void DrawBitmap(Bitmap bitmap, float left, float top, Paint paint) { }
        public void DrawBitmap(Bitmap bitmap, Rect src, Rect dst, Paint paint) { }
    }
}
