// Stand-in for the Android host: Android.Content.Context and ContextWrapper.
using System;
using Android.Content.Res;
using Android.Runtime;
using Android.Views;

namespace Android.Content
{
    public abstract class Context : Java.Lang.Object
    {
        public const string LayoutInflaterService = "layout_inflater";
        public const string NotificationService = "notification";
        public const string LocationService = "location";
        public const string PowerService = "power";

        public virtual Context ApplicationContext => Android.App.Application.Context;
        public virtual Resources Resources => Resources.Instance;
        /// <summary>
        /// Always this one fixed package name in this stub, whereas Android gives the package name
        /// of the app that is actually running.
        /// </summary>
        public virtual string PackageName => "br.com.lanraro.fretefacil.android";

        public string GetString(int resId) => Resources.GetString(resId);
        public string GetString(int resId, params object[] args) => string.Format(Resources.GetString(resId), args);

        public virtual void StartActivity(Intent intent) => Host.StartActivity(this, intent, -1);
        public void StartActivity(Type type) => StartActivity(new Intent(this, type));
        public virtual void SendBroadcast(Intent intent) => Host.SendBroadcast(this, intent);
        public virtual ComponentName StartService(Intent service) { Host.StartService(this, service); return new ComponentName(PackageName, service.Component?.FullName ?? ""); }

        public virtual Intent RegisterReceiver(BroadcastReceiver receiver, IntentFilter filter)
        {
            BroadcastReceiver.Registrar(this, receiver, filter);
            // Always null in this stub. Android returns the first sticky broadcast that matches
            // the filter, or null when there is none.
            return null;
        }

        /// <summary>
        /// A receiver that was never registered is silently ignored here. Android throws
        /// IllegalArgumentException for it.
        /// </summary>
        public virtual void UnregisterReceiver(BroadcastReceiver receiver) => BroadcastReceiver.Desregistrar(receiver);

        public virtual Java.Lang.Object GetSystemService(string name)
        {
            switch (name)
            {
                case LayoutInflaterService: return new LayoutInflater(this);
                default: return SystemServices.Get(name, this);
            }
        }

        public TypedArray ObtainStyledAttributes(Android.Util.IAttributeSet set, int[] attrs) => new TypedArray(set, attrs);
    }

    /// <summary>The system services other than the inflater, added by the parts of the stand-in that offer them.</summary>
    public static class SystemServices
    {
        public static readonly System.Collections.Generic.Dictionary<string, Func<Context, Java.Lang.Object>> Fabricas =
            new System.Collections.Generic.Dictionary<string, Func<Context, Java.Lang.Object>>();
        static readonly System.Collections.Generic.Dictionary<string, Java.Lang.Object> _unicos = new System.Collections.Generic.Dictionary<string, Java.Lang.Object>();

        public static Java.Lang.Object Get(string name, Context ctx)
        {
            lock (_unicos)
            {
                if (!_unicos.TryGetValue(name, out var s) && Fabricas.TryGetValue(name, out var f))
                    _unicos[name] = s = f(ctx);
                return s;
            }
        }
    }

    public class ContextWrapper : Context
    {
        public Context BaseContext { get; private set; }
        public ContextWrapper() { }
        public ContextWrapper(Context @base) { BaseContext = @base; }
        protected virtual void AttachBaseContext(Context @base) { BaseContext = @base; }
        /// <summary>Called by the host when it creates the component.</summary>
        public void Attach(Context @base) => AttachBaseContext(@base);
    }

    public class ComponentName : Java.Lang.Object
    {
        public ComponentName(string pkg, string cls) { PackageName = pkg; ClassName = cls; }
        public string PackageName { get; }
        public string ClassName { get; }
    }

    public class ActivityNotFoundException : Exception
    {
        public ActivityNotFoundException() { }
        public ActivityNotFoundException(string message) : base(message) { }
    }
}
