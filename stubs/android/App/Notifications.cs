// Stand-in for the Android host: notifications, pending intents and task stacks. NotificationManager
// prints "notification: title | text" and keeps what it shows; PendingIntent.Send plays a tap.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Runtime;

namespace Android.App
{
    [Flags]
    public enum PendingIntentFlags { OneShot = 0x40000000, NoCreate = 0x20000000, CancelCurrent = 0x10000000, UpdateCurrent = 0x8000000, Immutable = 0x4000000 }

    public sealed class PendingIntent : Java.Lang.Object
    {
        readonly bool _broadcast;
        PendingIntent(Context context, int requestCode, IEnumerable<Intent> intents, PendingIntentFlags flags, bool broadcast)
        {
            Context = context; RequestCode = requestCode; Intents = intents.ToList(); Flags = flags; _broadcast = broadcast;
        }

        public Context Context { get; }
        public int RequestCode { get; }
        public PendingIntentFlags Flags { get; }
        /// <summary>The intents it sends: one broadcast, or the activities of a task stack (the last on top).</summary>
        public IReadOnlyList<Intent> Intents { get; }

        /// <summary>
        /// Each call makes a new PendingIntent, and the flags are only stored; on Android, NoCreate
        /// gives null when no matching one exists, and UpdateCurrent or CancelCurrent act on an
        /// existing match.
        /// </summary>
        public static PendingIntent GetBroadcast(Context context, int requestCode, Intent intent, PendingIntentFlags flags) =>
            new PendingIntent(context, requestCode, new[] { intent }, flags, true);

        internal static PendingIntent Activities(Context context, int requestCode, IEnumerable<Intent> intents, PendingIntentFlags flags) =>
            new PendingIntent(context, requestCode, intents, flags, false);

        /// <summary>
        /// This stub does not apply OneShot, so Send may run any number of times; on Android, a
        /// one-shot PendingIntent is cancelled after its first send.
        /// </summary>
        public void Send()
        {
            foreach (var i in Intents)
                if (_broadcast) Host.SendBroadcast(Context, i);
                else Host.StartActivity(Context, i, -1);
        }
    }

    public class TaskStackBuilder : Java.Lang.Object
    {
        readonly Context _context;
        readonly List<Intent> _intents = new List<Intent>();
        TaskStackBuilder(Context context) { _context = context; }

        public static TaskStackBuilder Create(Context context) => new TaskStackBuilder(context);

        /// <summary>Adds the parent activities the manifest declares for the class; the stand-in's
        /// manifest declares none, so nothing is added.</summary>
        public TaskStackBuilder AddParentStack(Java.Lang.Class sourceActivityClass) => this;

        public TaskStackBuilder AddNextIntent(Intent nextIntent) { _intents.Add(nextIntent); return this; }

        public PendingIntent GetPendingIntent(int requestCode, PendingIntentFlags flags)
        {
            if (_intents.Count == 0) throw new InvalidOperationException("No intents added to TaskStackBuilder; cannot getPendingIntent");
            // As on Android, the stack starts a new task in place of the one that was there.
            var primeira = new Intent(_intents[0]).AddFlags(ActivityFlags.NewTask | ActivityFlags.ClearTask);
            return PendingIntent.Activities(_context, requestCode, new[] { primeira }.Concat(_intents.Skip(1)), flags);
        }
    }

    [Flags]
    public enum NotificationFlags { OngoingEvent = 2, OnlyAlertOnce = 8, AutoCancel = 16, NoClear = 32 }

    public class Notification : Java.Lang.Object
    {
        public string ContentTitle { get; set; }
        public string ContentText { get; set; }
        public int Icon { get; set; }
        public PendingIntent ContentIntent { get; set; }
        public NotificationFlags Flags { get; set; }
        public override string ToString() => ContentTitle + " | " + ContentText;
    }

    public class NotificationManager : Java.Lang.Object
    {
#pragma warning disable CA2255 // registers the system service before the app asks for it
        [System.Runtime.CompilerServices.ModuleInitializer]
#pragma warning restore CA2255
        internal static void Registrar() => SystemServices.Fabricas[Context.NotificationService] = c => new NotificationManager();

        static readonly Dictionary<int, Notification> _ativas = new Dictionary<int, Notification>();
        static readonly List<Notification> _mostradas = new List<Notification>();

        /// <summary>For the device and tests: the notifications shown and not cancelled, by id.</summary>
        public static Dictionary<int, Notification> Ativas() { lock (_ativas) return new Dictionary<int, Notification>(_ativas); }
        /// <summary>For the device and tests: every notification shown, oldest first.</summary>
        public static List<Notification> Mostradas() { lock (_ativas) return _mostradas.ToList(); }

        public void Notify(int id, Notification notification)
        {
            lock (_ativas) { _ativas[id] = notification; _mostradas.Add(notification); }
            Host.Print("notification: " + notification);
        }

        public void Cancel(int id) { lock (_ativas) _ativas.Remove(id); }

        /// <summary>For the device: a tap on the notification (an AutoCancel one is removed).</summary>
        public static void Abrir(int id)
        {
            Notification n;
            lock (_ativas)
            {
                if (!_ativas.TryGetValue(id, out n)) return;
                if (n.Flags.HasFlag(NotificationFlags.AutoCancel)) _ativas.Remove(id);
            }
            n.ContentIntent?.Send();
        }
    }
}

namespace Android.Support.V4.App
{
    public class NotificationCompat
    {
        public class Builder : Java.Lang.Object
        {
            readonly Android.App.Notification _n = new Android.App.Notification();
            public Builder(Context context) { }
            public Builder SetContentTitle(string title) { _n.ContentTitle = title; return this; }
            public Builder SetContentText(string text) { _n.ContentText = text; return this; }
            public Builder SetSmallIcon(int icon) { _n.Icon = icon; return this; }
            public Builder SetContentIntent(Android.App.PendingIntent intent) { _n.ContentIntent = intent; return this; }
            public Builder SetAutoCancel(bool autoCancel)
            {
                _n.Flags = autoCancel ? _n.Flags | Android.App.NotificationFlags.AutoCancel : _n.Flags & ~Android.App.NotificationFlags.AutoCancel;
                return this;
            }
            public Android.App.Notification Build() => new Android.App.Notification
            {
                ContentTitle = _n.ContentTitle, ContentText = _n.ContentText, Icon = _n.Icon, ContentIntent = _n.ContentIntent, Flags = _n.Flags
            };
        }
    }
}
