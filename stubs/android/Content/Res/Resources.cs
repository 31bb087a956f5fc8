// Stand-in for the Android host: Resources and TypedArray, read from the app's own resource files.
using System;
using System.Globalization;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;

namespace Android.Content.Res
{
    public class Resources : Java.Lang.Object
    {
        public static readonly Resources Instance = new Resources();
        public static Resources System => Instance;

        public DisplayMetrics DisplayMetrics { get; } = new DisplayMetrics();

        public string GetString(int id) => ResourceTable.String(id) ?? throw new NotFoundException("string " + id);
        public string[] GetStringArray(int id)
        {
            var v = ResourceTable.Value("array", ResourceTable.Name("Array", id) ?? "");
            return v == null ? throw new NotFoundException("array " + id) : v.Split('\n');
        }

        public Color GetColor(int id)
        {
            var v = ResourceTable.Resolve(ResourceTable.Value("color", ResourceTable.Name("Color", id) ?? ""));
            return v == null ? throw new NotFoundException("color " + id) : Color.ParseColor(v);
        }

        /// <summary>
        /// Any id gives a blank drawable here, even one with no resource. Android throws
        /// NotFoundException for an unknown id.
        /// </summary>
        public Drawable GetDrawable(int id) => new ShapeDrawable { ResourceId = id };

        public int GetDimensionPixelSize(int id)
        {
            var v = ResourceTable.Value("dimen", ResourceTable.Name("Dimension", id) ?? "");
            // A missing dimension gives 0 here instead of throwing NotFoundException. The value is
            // truncated, where Android rounds it and keeps any non-zero size at least one pixel.
            return v == null ? 0 : (int)ParseDimen(v);
        }

        internal float ParseDimen(string v)
        {
            var numero = new string(v.TakeWhileNumber());
            float.TryParse(numero, NumberStyles.Float, CultureInfo.InvariantCulture, out var f);
            // "sp" uses the plain density here, where Android uses the scaled density. Other units
            // such as pt, in or mm are taken as pixels.
            return v.EndsWith("dp") || v.EndsWith("dip") || v.EndsWith("sp") ? f * DisplayMetrics.Density : f;
        }

        public class NotFoundException : Exception
        {
            public NotFoundException(string message) : base(message) { }
        }
    }

    static class Texto
    {
        public static char[] TakeWhileNumber(this string s)
        {
            int i = 0;
            while (i < s.Length && (char.IsDigit(s[i]) || s[i] == '.' || s[i] == '-')) i++;
            return s.Substring(0, i).ToCharArray();
        }
    }

    /// <summary>The attributes of a view's XML element, read by the index of a Styleable array.</summary>
    public class TypedArray : Java.Lang.Object
    {
        readonly IAttributeSet _set;
        readonly int[] _attrs;

        public TypedArray(IAttributeSet set, int[] attrs) { _set = set; _attrs = attrs ?? new int[0]; }

        string Raw(int index)
        {
            if (_set == null || index < 0 || index >= _attrs.Length) return null;
            var nome = ResourceTable.Name("Attribute", _attrs[index]);
            return nome == null ? null : ResourceTable.Resolve(_set.GetAttributeValue(null, nome));
        }

        public bool HasValue(int index) => Raw(index) != null;
        public string GetString(int index) => Raw(index);
        public bool GetBoolean(int index, bool def) => bool.TryParse(Raw(index), out var b) ? b : def;
        public int GetInt(int index, int def) => int.TryParse(Raw(index), out var i) ? i : def;
        public int GetInteger(int index, int def) => GetInt(index, def);
        public float GetFloat(int index, float def) => float.TryParse(Raw(index), NumberStyles.Float, CultureInfo.InvariantCulture, out var f) ? f : def;
        public Color GetColor(int index, int def) => Raw(index) is string s ? Color.ParseColor(s) : new Color(def);
        /// <summary>A colour value, or the drawable resource it names (a blank placeholder).</summary>
        public Drawable GetDrawable(int index) => Raw(index) is string s
            ? (s.StartsWith("#") ? new ColorDrawable(Color.ParseColor(s)) : new ShapeDrawable { ResourceId = ResourceTable.Id("Drawable", s.Substring(s.LastIndexOf('/') + 1)) })
            : null;
        public float GetDimension(int index, float def) => Raw(index) is string s ? Resources.Instance.ParseDimen(s) : def;
        public int GetDimensionPixelSize(int index, int def) => Raw(index) is string s ? (int)Resources.Instance.ParseDimen(s) : def;
        public void Recycle() { }
    }
}

namespace Android.Content.PM
{
    public enum ScreenOrientation { Unspecified = -1, Landscape = 0, Portrait = 1, Sensor = 4 }
    [Flags] public enum ConfigChanges { Orientation = 128, ScreenSize = 1024, KeyboardHidden = 32 }
}
