// Stand-in for the Android host: Android.Runtime attributes and handles the app's code names.
using System;

namespace Android.Runtime
{
    public enum JniHandleOwnership { DoNotTransfer = 0, TransferLocalRef = 1, TransferGlobalRef = 2 }

    [AttributeUsage(AttributeTargets.All)]
    public sealed class GeneratedEnumAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.All)]
    public sealed class RegisterAttribute : Attribute
    {
        public RegisterAttribute(string name) { }
    }

    public interface IJavaObject : IDisposable
    {
        IntPtr Handle { get; }
    }
}
