// Stand-in for the Android host: Intent, IntentFilter, BroadcastReceiver and their flags.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.OS;

namespace Android.Content
{
    [Flags]
    public enum ActivityFlags
    {
        SingleTop = 0x20000000,
        NewTask = 0x10000000,
        ClearTask = 0x8000,
        NoHistory = 0x40000000,
    }

    public class Intent : Java.Lang.Object
    {
        public const string ActionMain = "android.intent.action.MAIN";
        public const string ActionView = "android.intent.action.VIEW";
        public const string ActionSend = "android.intent.action.SEND";
        public const string ActionChooser = "android.intent.action.CHOOSER";
        public const string ActionGetContent = "android.intent.action.GET_CONTENT";
        public const string CategoryHome = "android.intent.category.HOME";
        public const string ExtraEmail = "android.intent.extra.EMAIL";
        public const string ExtraSubject = "android.intent.extra.SUBJECT";
        public const string ExtraText = "android.intent.extra.TEXT";
        public const string ExtraStream = "android.intent.extra.STREAM";
        public const string ExtraTitle = "android.intent.extra.TITLE";
        public const string ExtraIntent = "android.intent.extra.INTENT";

        readonly Bundle _extras = new Bundle();
        public readonly List<string> Categories = new List<string>();

        public Intent() { }
        public Intent(string action) { Action = action; }
        public Intent(string action, Android.Net.Uri uri) { Action = action; Data = uri; }
        /// <summary>
        /// The context is ignored and only the type is kept as the component, whereas Android also
        /// takes the package name for the component from the context.
        /// </summary>
        public Intent(Context context, Type type) { Component = type; }
        public Intent(Intent outra)
        {
            Action = outra.Action; Component = outra.Component; Data = outra.Data; Type = outra.Type; Flags = outra.Flags;
            foreach (var kv in outra._extras.Valores) _extras.Valores[kv.Key] = kv.Value;
        }

        public string Action { get; set; }
        public Type Component { get; set; }
        public Android.Net.Uri Data { get; set; }
        public string Type { get; set; }
        public ActivityFlags Flags { get; set; }
        public Bundle Extras => _extras.IsEmpty ? null : _extras;

        public Intent SetAction(string action) { Action = action; return this; }
        public Intent SetData(Android.Net.Uri data) { Data = data; return this; }
        public Intent SetType(string type) { Type = type; return this; }
        public Intent SetDataAndType(Android.Net.Uri data, string type) { Data = data; Type = type; return this; }
        public Intent SetFlags(ActivityFlags flags) { Flags = flags; return this; }
        public Intent AddFlags(ActivityFlags flags) { Flags |= flags; return this; }
        public Intent AddCategory(string category) { Categories.Add(category); return this; }
        public Intent SetClass(Context ctx, Type type) { Component = type; return this; }
        public string Package { get; set; }
        public Intent SetPackage(string packageName) { Package = packageName; return this; }

        Intent Put(string name, object value) { _extras.Valores[name] = value; return this; }
        public Intent PutExtra(string name, string value) => Put(name, value);
        public Intent PutExtra(string name, string[] value) => Put(name, value);
        public Intent PutExtra(string name, int value) => Put(name, value);
        public Intent PutExtra(string name, long value) => Put(name, value);
        public Intent PutExtra(string name, bool value) => Put(name, value);
        public Intent PutExtra(string name, double value) => Put(name, value);
        public Intent PutExtra(string name, float value) => Put(name, value);
        public Intent PutExtra(string name, Bundle value) => Put(name, value);
        public Intent PutExtra(string name, Java.Lang.Object value) => Put(name, value);
        public Intent PutExtras(Bundle extras) { foreach (var kv in extras.Valores) _extras.Valores[kv.Key] = kv.Value; return this; }

        public bool HasExtra(string name) => _extras.ContainsKey(name);
        /// <summary>
        /// Any extra that is neither a string nor an array is turned into text here. Android gives
        /// null for an extra that is not a string.
        /// </summary>
        public string GetStringExtra(string name) => _extras.Get(name) as string ?? (_extras.Get(name) is object o && !(o is Array) ? o.ToString() : null);
        public string[] GetStringArrayExtra(string name) => _extras.Get(name) as string[];
        public int GetIntExtra(string name, int def) => _extras.GetInt(name, def);
        public long GetLongExtra(string name, long def) => _extras.GetLong(name, def);
        public bool GetBooleanExtra(string name, bool def) => _extras.GetBoolean(name, def);
        /// <summary>
        /// Other numeric or text extras are converted here, and a value that cannot be converted
        /// throws. Android returns the default for an extra of another type.
        /// </summary>
        public double GetDoubleExtra(string name, double def) => _extras.Get(name) is object v ? Convert.ToDouble(v) : def;
        public T GetParcelableExtra<T>(string name) where T : class => _extras.Get(name) as T;
        public Java.Lang.Object GetParcelableExtra(string name) => _extras.Get(name) as Java.Lang.Object;

        public static Intent CreateChooser(Intent target, string title)
        {
            var i = new Intent(ActionChooser);
            i.Put(ExtraIntent, target);
            i.Put(ExtraTitle, title);
            return i;
        }

        public override string ToString()
        {
            var partes = new List<string>();
            if (Action != null) partes.Add("action=" + Action);
            if (Component != null) partes.Add("component=" + Component.Name);
            if (Data != null) partes.Add("data=" + Data);
            if (Type != null) partes.Add("type=" + Type);
            foreach (var kv in _extras.Valores)
                partes.Add(kv.Key + "=" + (kv.Value is string[] a ? string.Join(",", a) : kv.Value));
            return "Intent{" + string.Join(" ", partes) + "}";
        }
    }

    public class IntentFilter : Java.Lang.Object
    {
        public readonly List<string> Actions = new List<string>();
        public IntentFilter() { }
        public IntentFilter(string action) { Actions.Add(action); }
        public void AddAction(string action) => Actions.Add(action);
        /// <summary>
        /// The priority is stored, but Registrados ignores it and keeps registration order. Android
        /// delivers ordered broadcasts by priority.
        /// </summary>
        public int Priority { get; set; }
    }

    public abstract class BroadcastReceiver : Java.Lang.Object
    {
        static readonly List<(BroadcastReceiver r, IntentFilter f, Context c)> _registrados = new List<(BroadcastReceiver, IntentFilter, Context)>();

        public abstract void OnReceive(Context context, Intent intent);

        internal static void Registrar(Context c, BroadcastReceiver r, IntentFilter f) { lock (_registrados) _registrados.Add((r, f, c)); }
        internal static void Desregistrar(BroadcastReceiver r) { lock (_registrados) _registrados.RemoveAll(x => x.r == r); }
        /// <summary>A new process starts with no receiver registered in code.</summary>
        public static void Esquecer() { lock (_registrados) _registrados.Clear(); }

        /// <summary>The receivers registered in code whose filter takes this action.</summary>
        public static List<(BroadcastReceiver receiver, Context context)> Registrados(string action)
        {
            lock (_registrados)
                return _registrados.Where(x => x.f.Actions.Contains(action)).Select(x => (x.r, x.c)).ToList();
        }

        public Android.App.Result ResultCode { get; set; }
        public string ResultData { get; set; }
        /// <summary>
        /// The extras argument is dropped here, unlike Android, which keeps it as the result
        /// extras.
        /// </summary>
        public void SetResult(Android.App.Result code, string data, Bundle extras) { ResultCode = code; ResultData = data; }

        public PendingResult GoAsync() => new PendingResult();
        /// <summary>
        /// Finish does nothing here. On Android it ends the broadcast that GoAsync kept open.
        /// </summary>
        public class PendingResult { public void Finish() { } }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class IntentFilterAttribute : Attribute
    {
        public IntentFilterAttribute(string[] actions) { Actions = actions; }
        public string[] Actions { get; }
        public string[] Categories { get; set; }
        public string DataScheme { get; set; }
        public string DataHost { get; set; }
        public string DataPathPrefix { get; set; }
        public int Priority { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class BroadcastReceiverAttribute : Attribute
    {
        public bool Enabled { get; set; }
        public bool Exported { get; set; }
        public string Permission { get; set; }
        public string Name { get; set; }
    }
}
