// Stand-in for the Android host: the part of the platform that the device (stubs/device) plays.
// One UI thread runs posted work; the device answers activity starts, prints what the app shows
// and answers dialogs and pickers.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using Android.App;
using Android.Content;

namespace Android.Runtime
{
    public static class Host
    {
        static readonly BlockingCollection<Action> _fila = new BlockingCollection<Action>();
        static int _pendentes;

        /// <summary>The device's main loop thread; null until the loop runs (then work runs where it is called).</summary>
        public static Thread UiThread { get; private set; }

        public static bool IsUiThread => UiThread == null || Thread.CurrentThread == UiThread;

        /// <summary>What the app shows: toasts, dialogs, screens, outgoing intents.</summary>
        public static Action<string> Print = s => Console.WriteLine(s);

        /// <summary>The device starts activities, sends out intents and finishes activities.</summary>
        public static Action<Context, Intent, int> StartActivity = (c, i, r) => Print("intent: " + i);
        public static Action<Activity> Finish = a => { };
        public static Action<Context, Intent> SendBroadcast = Broadcasts.Deliver;
        public static Action<Context, Intent> StartService = ServiceHost.Start;

        /// <summary>The app's data folder (MLAndroidInfo.GetDataPath lives under it).</summary>
        public static string DataDir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "android-data");

        /// <summary>The open dialogs, newest last; the device answers the last one.</summary>
        public static readonly List<object> Dialogs = new List<object>();

        public static void Post(Action action)
        {
            Interlocked.Increment(ref _pendentes);
            _fila.Add(action);
        }

        public static void RunOnUi(Action action)
        {
            if (IsUiThread) action();
            else Post(action);
        }

        /// <summary>Runs the action on the UI thread and waits for it.</summary>
        public static void Invoke(Action action)
        {
            if (IsUiThread) { action(); return; }
            Exception erro = null;
            using (var feito = new ManualResetEventSlim())
            {
                Post(() => { try { action(); } catch (Exception e) { erro = e; } finally { feito.Set(); } });
                feito.Wait();
            }
            if (erro != null) throw new AggregateException(erro);
        }

        /// <summary>The main loop: runs posted work on this thread until the token is cancelled.</summary>
        public static void Loop(CancellationToken fim)
        {
            UiThread = Thread.CurrentThread;
            try
            {
                foreach (var acao in _fila.GetConsumingEnumerable(fim))
                {
                    try { acao(); }
                    catch (Exception e) { Print("crash: " + e); }
                    finally { Interlocked.Decrement(ref _pendentes); }
                }
            }
            catch (OperationCanceledException) { }
        }
    }
}
