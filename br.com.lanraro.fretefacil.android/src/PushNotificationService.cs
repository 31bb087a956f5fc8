/*
 * Handles Android push intents in an IntentService kept awake by a shared wake lock. A receiver
 * calls RunIntentInService, which creates the partial wake lock once, acquires it and starts this
 * service with the intent. OnHandleIntent releases the lock in a finally block, so each start is
 * paired with one release. A registration intent sends the registration id to the server. A
 * received message becomes a system notification that opens NotificacoesAct and is also broadcast.
 */
using System;
using System.IO;
using Android.OS;
using Android.Content;
using Android.App;
using Android.Util;
using br.com.lanraro.fretefacil.process;
using Support = Android.Support.V4.App;
using Newtonsoft.Json;
using br.com.lanraro.fretefacil.model;
using br.com.lanraro.commons.android;

namespace br.com.lanraro.fretefacil.android
{ 
    [Service]
    public class PushNotificationService : IntentService
    {
        /// <summary>
        /// Created once under LOCK and shared by every start of the service.
        /// </summary>
        static PowerManager.WakeLock sWakeLock;
        static object LOCK = new object();
        /// <summary>
        /// A fixed id, so each new message replaces the previous notification instead of adding
        /// another.
        /// </summary>
        private int NotificationId = 5000;


        public PushNotificationService()
        {
        }
            
        public static void RunIntentInService(Context context, Intent intent)
        {
            lock (LOCK)
            {
                if (sWakeLock == null)
                {
                    // This is called from BroadcastReceiver, there is no init.
                    var pm = PowerManager.FromContext(context);
                    sWakeLock = pm.NewWakeLock(
                        WakeLockFlags.Partial, "iFrete Push Notification WakeLock");
                }
            }

            // Acquired before the service starts; an Android wake lock is reference counted by
            // default, so each acquire needs the matching release in OnHandleIntent.
            sWakeLock.Acquire();

            intent.SetClass(context, typeof(PushNotificationService));
            context.StartService(intent);
        }

        protected override void OnHandleIntent(Android.Content.Intent intent)
        {
            try
            {

                Context context = this.ApplicationContext;
                string action = intent.Action;

                if (action.Equals("com.google.android.c2dm.intent.REGISTRATION"))
                {
                    HandleRegistration(context, intent);
                }
                else if (action.Equals("com.google.android.c2dm.intent.RECEIVE"))
                {
                    HandleMessage(context, intent);
                }

            }
            finally
            {
                // Released even when handling throws, so the device can sleep again.
                lock (LOCK)
                {
                    if (sWakeLock != null)
                        sWakeLock.Release();
                }
            }
        }

        private void HandleRegistration(Context context, Intent intent)
        {
            string registration = intent.GetStringExtra("registration_id");
            ProcessServices.Configuracao.EnviarPushIdAndroid(registration);
        }

        void HandleMessage(Context context, Intent intent)
        {
            string mensagem = intent.GetStringExtra("message");

            Intent resultIntent = new Intent(this, typeof(NotificacoesAct));
            // naoVoltar makes back from NotificacoesAct open SpringboardAct in a cleared task.
            resultIntent.PutExtra("naoVoltar", true);

            TaskStackBuilder stackBuilder = Android.App.TaskStackBuilder.Create(this);
            // The back stack takes SpringboardAct's declared parent chain ahead of the
            // notifications screen.
            stackBuilder.AddParentStack(Java.Lang.Class.FromType(typeof(SpringboardAct)));
            stackBuilder.AddNextIntent(resultIntent);
            // Request code 0 with UpdateCurrent reuses one PendingIntent and refreshes its extras
            // on each message.
            PendingIntent resultPendingIntent = stackBuilder.GetPendingIntent(0, PendingIntentFlags.UpdateCurrent);

            Support.NotificationCompat.Builder builder = new Support.NotificationCompat.Builder(this)
                .SetAutoCancel(true)
                .SetContentIntent(resultPendingIntent)
                .SetContentTitle("iFrete")
                .SetSmallIcon(Resource.Drawable.icone_notificacao)
                .SetContentText(mensagem);

            NotificationManager mNotificationManager = (NotificationManager)GetSystemService(Context.NotificationService);
            mNotificationManager.Notify(NotificationId, builder.Build());

            SendBroadcastToActivities(context, mensagem);
        }

        void SendBroadcastToActivities(Context context, string mensagem)
        {
            // Null or empty messages still produce the notification but are not broadcast.
            if (!String.IsNullOrEmpty(mensagem))
            {
                Intent intent = new Intent("icone_notificacao");
                intent.PutExtra("mensagem", mensagem);
                context.SendBroadcast(intent);
            }
        }
    }
}
