// Stand-in for the Android host: colours, paint, typefaces and drawables (a renderer's stand-in:
// they hold their values and draw nothing).
using System;
using System.Globalization;

namespace Android.Graphics
{
    public struct Color
    {
        public Color(int argb) { A = (byte)(argb >> 24); R = (byte)(argb >> 16); G = (byte)(argb >> 8); B = (byte)argb; }
        public Color(byte r, byte g, byte b, byte a = 255) { A = a; R = r; G = g; B = b; }
        public Color(int r, int g, int b) : this((byte)r, (byte)g, (byte)b) { }
        public Color(int r, int g, int b, int a) : this((byte)r, (byte)g, (byte)b, (byte)a) { }

        public byte A { get; }
        public byte R { get; }
        public byte G { get; }
        public byte B { get; }
        public int ToArgb() => (A << 24) | (R << 16) | (G << 8) | B;

        public static Color Black => new Color(0, 0, 0);
        public static Color White => new Color(255, 255, 255);
        public static Color Transparent => new Color(0, 0, 0, 0);
        public static Color LightGray => new Color(0xCC, 0xCC, 0xCC);
        public static Color Gray => new Color(0x88, 0x88, 0x88);
        public static Color DarkGray => new Color(0x44, 0x44, 0x44);
        public static Color Blue => new Color(0, 0, 255);
        public static Color Red => new Color(255, 0, 0);
        public static Color Green => new Color(0, 255, 0);

        /// <summary>#RRGGBB or #AARRGGBB.</summary>
        public static Color ParseColor(string colorString)
        {
            var s = colorString.TrimStart('#');
            // Three-digit shorthand is expanded here, and the '#' is optional. Android's
            // parseColor rejects both, but accepts colour names, which throw here.
            if (s.Length == 3) s = string.Concat(s[0], s[0], s[1], s[1], s[2], s[2]);
            var v = uint.Parse(s, NumberStyles.HexNumber);
            if (s.Length == 6) v |= 0xFF000000;
            return new Color(unchecked((int)v));
        }

        public static int Argb(int a, int r, int g, int b) => new Color(r, g, b, a).ToArgb();
        public static int Rgb(int r, int g, int b) => new Color(r, g, b).ToArgb();
        public static implicit operator int(Color c) => c.ToArgb();
        public override string ToString() => "#" + ToArgb().ToString("X8");
    }

    [Flags]
    public enum PaintFlags { AntiAlias = 1, FilterBitmap = 2, Dither = 4, UnderlineText = 8, StrikeThruText = 16 }

    public enum TypefaceStyle { Normal = 0, Bold = 1, Italic = 2, BoldItalic = 3 }

    public class Typeface : Java.Lang.Object
    {
        public static Typeface Default = new Typeface();
        public static Typeface DefaultBold = new Typeface();
        /// <summary>
        /// The asset path is ignored and nothing is read. Android loads the font from the asset.
        /// </summary>
        public static Typeface CreateFromAsset(Android.Content.Res.AssetManager mgr, string path) => new Typeface();
        public static Typeface Create(Typeface family, TypefaceStyle style) => new Typeface();
    }

    public class Paint : Java.Lang.Object
    {
        public Paint() { }
        public Paint(PaintFlags flags) { Flags = flags; }
        public PaintFlags Flags { get; set; }
        public Color Color { get; set; }
        /// <summary>
        /// AntiAlias, Dither and FilterBitmap are separate from Flags in this stub. On Android,
        /// setting one also changes its flag.
        /// </summary>
        public bool AntiAlias { get; set; }
        public bool Dither { get; set; }
        public bool FilterBitmap { get; set; }
        public float TextSize { get; set; } = 12f;
        public float StrokeWidth { get; set; }
        public Style PaintStyle { get; private set; }
        public Shader Shader { get; private set; }
        public Xfermode Xfermode { get; private set; }
        public Typeface Typeface { get; private set; }
        public void SetStyle(Style style) => PaintStyle = style;
        public Shader SetShader(Shader shader) => Shader = shader;
        public Xfermode SetXfermode(Xfermode xfermode) => Xfermode = xfermode;
        public Typeface SetTypeface(Typeface typeface) => Typeface = typeface;
        public void SetARGB(int a, int r, int g, int b) => Color = new Color(r, g, b, a);
        /// <summary>Text width: the renderer's stand-in gives each character half the text size.</summary>
        public float MeasureText(string text) => (text ?? "").Length * TextSize * 0.5f;
        public enum Style { Fill = 0, Stroke = 1, FillAndStroke = 2 }
    }

    public class Shader : Java.Lang.Object
    {
        public enum TileMode { Clamp = 0, Repeat = 1, Mirror = 2 }
    }

    public class Xfermode : Java.Lang.Object { }
}

namespace Android.Content.Res
{
    public class AssetManager : Java.Lang.Object { }
}

namespace Android.Graphics.Drawables
{
    public abstract class Drawable : Java.Lang.Object
    {
        public int ResourceId { get; set; }
        public virtual int IntrinsicWidth => -1;
        public virtual int IntrinsicHeight => -1;
        public ICallback Callback { get; set; }
        public void SetCallback(ICallback cb) => Callback = cb;
        public Rect Bounds { get; set; } = new Rect();
        public void SetBounds(int left, int top, int right, int bottom) => Bounds = new Rect(left, top, right, bottom);
        public virtual void Draw(Canvas canvas) => canvas?.Gravar("Draw", GetType().Name, Bounds.Left, Bounds.Top, Bounds.Right, Bounds.Bottom);
        public int Alpha { get; set; } = 255;
        public interface ICallback { }

        /// <summary>Makes new drawables like this one (each with its own bounds).</summary>
        public virtual ConstantState GetConstantState() => new Copia(this);
        public abstract class ConstantState : Java.Lang.Object
        {
            public abstract Drawable NewDrawable();
        }
        class Copia : ConstantState
        {
            readonly Drawable _d;
            public Copia(Drawable d) { _d = d; }
            public override Drawable NewDrawable() => (Drawable)_d.MemberwiseClone();
        }
    }

    public class BitmapDrawable : Drawable
    {
        public BitmapDrawable(Bitmap bitmap) { Bitmap = bitmap; }
        public BitmapDrawable(Android.Content.Res.Resources res, Bitmap bitmap) : this(bitmap) { }
        public Bitmap Bitmap { get; }
        public override int IntrinsicWidth => Bitmap?.Width ?? -1;
        public override int IntrinsicHeight => Bitmap?.Height ?? -1;
    }

    public class ColorDrawable : Drawable
    {
        public ColorDrawable(Color color) { Color = color; }
        public Color Color { get; }
    }

    public class ShapeDrawable : Drawable
    {
        public Paint Paint { get; } = new Paint();
    }
}
