/*
 * Receives Google Cloud Messaging broadcasts for this package (pushed messages, registration
 * results and retries) and passes each intent to PushNotificationService.RunIntentInService. The
 * permission on the attribute restricts senders to holders of the C2DM send permission.
 */
using Android.App;
using Android.Content;
using Android.Util;
using Java.Security;
using Android.Support.V4.App;

namespace br.com.lanraro.fretefacil.android
{
    [BroadcastReceiver (Permission = "com.google.android.c2dm.permission.SEND")]
    [IntentFilter (new string[] { "com.google.android.c2dm.intent.RECEIVE" }, Categories = new string[] { "br.com.lanraro.fretefacil.android" })]
    [IntentFilter (new string[] { "com.google.android.c2dm.intent.REGISTRATION" }, Categories = new string[] { "br.com.lanraro.fretefacil.android" })]
    [IntentFilter (new string[] { "com.google.android.gcm.intent.RETRY" }, Categories = new string[] { "br.com.lanraro.fretefacil.android" })]
    public class PushNotificationReceiver : BroadcastReceiver
    {
        public PushNotificationReceiver ()
        {
        }

        public override void OnReceive (Context context, Intent intent)
        {
            PushNotificationService.RunIntentInService (context, intent);
            // Reports Ok back to the sender of the ordered broadcast.
            SetResult (Result.Ok, null, null);
        }
    }
}
