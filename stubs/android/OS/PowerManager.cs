// Stand-in for the Android host: PowerManager and its wake locks (counted, nothing is kept awake).
using System;
using Android.Content;

namespace Android.OS
{
    [Flags]
    public enum WakeLockFlags { Partial = 1, ScreenDim = 6, ScreenBright = 10, Full = 26, AcquireCausesWakeup = 0x10000000, OnAfterRelease = 0x20000000 }

    public class PowerManager : Java.Lang.Object
    {
#pragma warning disable CA2255 // registers the system service before the app asks for it
        [System.Runtime.CompilerServices.ModuleInitializer]
#pragma warning restore CA2255
        internal static void Registrar() => SystemServices.Fabricas[Context.PowerService] = c => new PowerManager();

        public static PowerManager FromContext(Context context) => (PowerManager)context.GetSystemService(Context.PowerService);

        /// <summary>
        /// Unlike Android, which throws for an invalid wake lock level or a null tag, this stub
        /// accepts any.
        /// </summary>
        public WakeLock NewWakeLock(WakeLockFlags levelAndFlags, string tag) => new WakeLock(levelAndFlags, tag);

        /// <summary>Reference counted, as the real one: each Acquire needs one Release.</summary>
        public class WakeLock : Java.Lang.Object
        {
            int _contagem;
            internal WakeLock(WakeLockFlags flags, string tag) { Flags = flags; Tag = tag; }
            public WakeLockFlags Flags { get; }
            public string Tag { get; }
            public bool IsHeld { get { lock (this) return _contagem > 0; } }
            public void Acquire() { lock (this) _contagem++; }
            public void Release()
            {
                lock (this)
                {
                    // Android throws RuntimeException here, not InvalidOperationException.
                    if (_contagem == 0) throw new InvalidOperationException("WakeLock under-locked " + Tag);
                    _contagem--;
                }
            }
        }
    }
}
