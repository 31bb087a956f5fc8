// Stand-in for the Android host: services and the delivery of broadcasts. These are the defaults of
// Host.StartService and Host.SendBroadcast; a device that overrides them can call ServiceHost.Start
// and Broadcasts.Deliver itself.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using Android.Content;
using Android.Runtime;

namespace Android.App
{
    public abstract class Service : ContextWrapper
    {
        public virtual void OnCreate() { }
        public virtual void OnDestroy() { }
    }

    /// <summary>Handles its intents one at a time on a pool thread.</summary>
    public abstract class IntentService : Service
    {
        protected IntentService() { }
        protected IntentService(string name) { }
        protected abstract void OnHandleIntent(Intent intent);
        internal void Tratar(Intent intent) => OnHandleIntent(intent);
    }

    public static class ServiceHost
    {
        static readonly Dictionary<Type, Service> _ativos = new Dictionary<Type, Service>();

        /// <summary>Context.StartService: the GCM stand-in takes its registration requests; otherwise the
        /// service class named by the intent is created once (attached to the application) and an
        /// IntentService handles the intent on a pool thread.</summary>
        public static void Start(Context context, Intent intent)
        {
            if (Android.Gcm.GcmHost.Atende(intent)) { Android.Gcm.GcmHost.Registrar(context, intent); return; }
            if (intent.Component == null || !typeof(Service).IsAssignableFrom(intent.Component))
            {
                Host.Print("service: no service for " + intent);
                return;
            }
            Service s;
            lock (_ativos)
            {
                if (!_ativos.TryGetValue(intent.Component, out s))
                {
                    s = (Service)Activator.CreateInstance(intent.Component);
                    s.Attach(Application.Context);
                    s.OnCreate();
                    _ativos[intent.Component] = s;
                }
            }
            if (s is IntentService i)
                ThreadPool.QueueUserWorkItem(_ =>
                {
                    lock (i)
                    {
                        try { i.Tratar(intent); }
                        catch (Exception e) { Host.Print("crash: " + e); }
                    }
                });
        }
    }
}

namespace Android.Content
{
    public static class Broadcasts
    {
        /// <summary>Context.SendBroadcast: each receiver registered in code for the action, and each
        /// receiver class declared by [IntentFilter] (the manifest's) whose filter takes the action and
        /// the intent's categories, gets OnReceive on the UI thread.</summary>
        public static void Deliver(Context context, Intent intent)
        {
            if (intent.Action == null) return;
            foreach (var (r, c) in BroadcastReceiver.Registrados(intent.Action))
                Host.RunOnUi(() => r.OnReceive(c, intent));
            foreach (var tipo in Declarados(intent))
                Host.RunOnUi(() => ((BroadcastReceiver)Activator.CreateInstance(tipo)).OnReceive(Android.App.Application.Context, intent));
        }

        static IEnumerable<Type> Declarados(Intent intent)
        {
            var nome = typeof(BroadcastReceiver).Assembly.GetName().Name;
            return AppDomain.CurrentDomain.GetAssemblies()
                .Where(a => !a.IsDynamic && a.GetReferencedAssemblies().Any(r => r.Name == nome))
                .SelectMany(a => { try { return a.GetTypes(); } catch (ReflectionTypeLoadException x) { return x.Types.Where(t => t != null); } })
                .Where(t => typeof(BroadcastReceiver).IsAssignableFrom(t) && !t.IsAbstract && t.GetConstructor(Type.EmptyTypes) != null)
                .Where(t => t.GetCustomAttributes<IntentFilterAttribute>().Any(f =>
                    f.Actions.Contains(intent.Action) && intent.Categories.All(c => f.Categories?.Contains(c) == true)));
        }
    }
}
