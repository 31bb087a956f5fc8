// Stand-in for the Android host: the Java.Lang types the app's code names.
namespace Java.Lang
{
    public class Object : System.IDisposable
    {
        public System.IntPtr Handle => System.IntPtr.Zero;
        public virtual void Dispose() { }
    }
}
