// Stand-in for the Android host: Android.OS (Bundle, Build, Environment).
using System;
using System.Collections.Generic;

namespace Android.OS
{
    public enum BuildVersionCodes { Kitkat = 19, Lollipop = 21, M = 23 }

    public static class Build
    {
        public static string Manufacturer = "Device";
        public static string Model = "Stand-in";
        public static class VERSION
        {
            public static BuildVersionCodes SdkInt = BuildVersionCodes.Lollipop;
            public static string Release = "5.0";
        }
    }

    public class Bundle : Java.Lang.Object
    {
        internal readonly Dictionary<string, object> Valores = new Dictionary<string, object>();
        public Bundle() { }
        public Bundle(Bundle outro) { if (outro != null) foreach (var kv in outro.Valores) Valores[kv.Key] = kv.Value; }
        public bool ContainsKey(string key) => Valores.ContainsKey(key);
        public ICollection<string> KeySet() => Valores.Keys;
        public object Get(string key) => Valores.TryGetValue(key, out var v) ? v : null;
        public void PutString(string key, string value) => Valores[key] = value;
        public void PutInt(string key, int value) => Valores[key] = value;
        public void PutLong(string key, long value) => Valores[key] = value;
        public void PutBoolean(string key, bool value) => Valores[key] = value;
        public string GetString(string key) => Get(key)?.ToString();
        public string GetString(string key, string def) => Get(key)?.ToString() ?? def;
        /// <summary>
        /// Values of another type are converted here, and the conversion may throw. Android's
        /// Bundle returns the default on a type mismatch.
        /// </summary>
        public int GetInt(string key, int def = 0) => Get(key) is object v ? Convert.ToInt32(v) : def;
        public long GetLong(string key, long def = 0) => Get(key) is object v ? Convert.ToInt64(v) : def;
        public bool GetBoolean(string key, bool def = false) => Get(key) is object v ? Convert.ToBoolean(v) : def;
        public bool IsEmpty => Valores.Count == 0;
        public int Size() => Valores.Count;
    }

    public static class Environment
    {
        public static string DirectoryPictures = "Pictures";
        public static string DirectoryDownloads = "Download";
        static string Raiz => System.IO.Path.Combine(Android.Runtime.Host.DataDir, "sdcard");
        public static Java.IO.File ExternalStorageDirectory => new Java.IO.File(Raiz);
        public static Java.IO.File GetExternalStoragePublicDirectory(string type) => new Java.IO.File(System.IO.Path.Combine(Raiz, type));
    }
}
