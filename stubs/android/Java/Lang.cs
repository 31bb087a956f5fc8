// Stand-in for the Android host: the Java.Lang types the app's code names.
using System;

namespace Java.Lang
{
    public class Object : Android.Runtime.IJavaObject
    {
        public Object() { }
        public Object(IntPtr handle, Android.Runtime.JniHandleOwnership transfer) { }
        public IntPtr Handle => IntPtr.Zero;
        public virtual void Dispose() { }
    }

    public interface ICharSequence : Android.Runtime.IJavaObject
    {
        int Length();
    }

    public sealed class String : Object, ICharSequence
    {
        readonly string _valor;
        public String(string valor) { _valor = valor ?? string.Empty; }
        public int Length() => _valor.Length;
        public override string ToString() => _valor;
    }

    public class Throwable : System.Exception
    {
        public Throwable() { }
        public Throwable(string message) : base(message) { }
    }

    public class Error : Throwable { }

    public class NoSuchMethodError : Error { }

    /// <summary>java.lang.Math: Round gives a long, as in Java.</summary>
    public static class Math
    {
        public static long Round(double a) => (long)System.Math.Floor(a + 0.5d);
        public static int Round(float a) => (int)System.Math.Floor(a + 0.5f);
        public static int Max(int a, int b) => System.Math.Max(a, b);
        public static long Max(long a, long b) => System.Math.Max(a, b);
        public static float Max(float a, float b) => System.Math.Max(a, b);
        public static double Max(double a, double b) => System.Math.Max(a, b);
        public static int Min(int a, int b) => System.Math.Min(a, b);
        public static float Min(float a, float b) => System.Math.Min(a, b);
        public static double Min(double a, double b) => System.Math.Min(a, b);
        public static int Abs(int a) => System.Math.Abs(a);
        public static float Abs(float a) => System.Math.Abs(a);
        public static double Abs(double a) => System.Math.Abs(a);
    }

    public sealed class Class : Object
    {
        public Type Type { get; }
        Class(Type type) { Type = type; }
        public static Class FromType(Type type) => new Class(type);
    }
}

namespace Java.IO
{
    public class File : Java.Lang.Object
    {
        public File(string path) { AbsolutePath = System.IO.Path.GetFullPath(path); }
        public File(File dir, string name) : this(System.IO.Path.Combine(dir.AbsolutePath, name)) { }
        public File(string dir, string name) : this(System.IO.Path.Combine(dir, name)) { }
        public string AbsolutePath { get; }
        public string Path => AbsolutePath;
        public string Name => System.IO.Path.GetFileName(AbsolutePath);
        public bool IsDirectory => System.IO.Directory.Exists(AbsolutePath);
        public bool SetReadable(bool readable, bool ownerOnly) => Exists();
        public bool Exists() => System.IO.File.Exists(AbsolutePath) || System.IO.Directory.Exists(AbsolutePath);
        /// <summary>
        /// This always returns true. Java's mkdirs gives false when the directory already exists.
        /// </summary>
        public bool Mkdirs() { System.IO.Directory.CreateDirectory(AbsolutePath); return true; }
        /// <summary>
        /// A directory gives false here. Java's delete also removes empty directories.
        /// </summary>
        public bool Delete() { if (!System.IO.File.Exists(AbsolutePath)) return false; System.IO.File.Delete(AbsolutePath); return true; }
        public long Length() => System.IO.File.Exists(AbsolutePath) ? new System.IO.FileInfo(AbsolutePath).Length : 0;
        public override string ToString() => AbsolutePath;
    }
}
