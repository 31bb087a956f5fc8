// Stand-in for the Android host: Android.Util (attribute sets from layout XML, Log, metrics).
using System;
using System.Linq;
using System.Xml.Linq;

namespace Android.Util
{
    public interface IAttributeSet
    {
        /// <summary>The value of an attribute of the element, by its local name (any namespace).</summary>
        string GetAttributeValue(string ns, string name);
        int AttributeCount { get; }
    }

    /// <summary>The attributes of one layout element.</summary>
    public class XmlAttributeSet : IAttributeSet
    {
        readonly XElement _e;
        public XmlAttributeSet(XElement e) { _e = e; }
        public string GetAttributeValue(string ns, string name) =>
            _e.Attributes().FirstOrDefault(a => a.Name.LocalName == name && (ns == null || a.Name.NamespaceName == ns))?.Value;
        public int AttributeCount => _e.Attributes().Count();
    }

    public class DisplayMetrics : Java.Lang.Object
    {
        public float Density { get; set; } = 1.5f;
        public float ScaledDensity { get; set; } = 1.5f;
        public int WidthPixels { get; set; } = 720;
        public int HeightPixels { get; set; } = 1280;
        public int DensityDpi { get; set; } = 240;
    }

    public enum ComplexUnitType { Px = 0, Dip = 1, Sp = 2, Pt = 3, In = 4, Mm = 5 }

    public static class TypedValue
    {
        public static float ApplyDimension(ComplexUnitType unit, float value, DisplayMetrics metrics)
        {
            switch (unit)
            {
                case ComplexUnitType.Dip: return value * metrics.Density;
                case ComplexUnitType.Sp: return value * metrics.ScaledDensity;
                default: return value;
            }
        }
    }

    public static class Log
    {
        public static bool Ativo = false;
        static int Escrever(string nivel, string tag, string msg) { if (Ativo) Console.Error.WriteLine(nivel + "/" + tag + ": " + msg); return 0; }
        public static int Debug(string tag, string msg) => Escrever("D", tag, msg);
        public static int Info(string tag, string msg) => Escrever("I", tag, msg);
        public static int Warn(string tag, string msg) => Escrever("W", tag, msg);
        public static int Error(string tag, string msg) => Escrever("E", tag, msg);
        public static int Verbose(string tag, string msg) => Escrever("V", tag, msg);
        public static int Debug(string tag, string format, params object[] args) => Escrever("D", tag, string.Format(format, args));
        public static int Error(string tag, string format, params object[] args) => Escrever("E", tag, string.Format(format, args));
    }
}
