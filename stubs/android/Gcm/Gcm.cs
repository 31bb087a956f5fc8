// Stand-in for Google Cloud Messaging (the Google service): a registration request
// (StartService of "com.google.android.c2dm.intent.REGISTER") is answered with a REGISTRATION
// broadcast carrying RegistrationId, and the device's `push KEY=VALUE ...` becomes a RECEIVE
// broadcast with those extras. Both go to the app's receivers through Host.SendBroadcast.
using System.Collections.Generic;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Runtime;

namespace Android.Gcm
{
    public static class GcmHost
    {
        public const string ActionRegister = "com.google.android.c2dm.intent.REGISTER";
        public const string ActionRegistration = "com.google.android.c2dm.intent.REGISTRATION";
        public const string ActionReceive = "com.google.android.c2dm.intent.RECEIVE";

        /// <summary>The id given to the app when it registers (the device or a test may set another).</summary>
        public static string RegistrationId = "gcm-" + System.Guid.NewGuid().ToString("N").Substring(0, 16);

        /// <summary>The sender id of the last registration request; null until the app registers.</summary>
        public static string Sender { get; private set; }

        internal static bool Atende(Intent intent) => intent.Action == ActionRegister;

        /// <summary>Answers a registration request, later and from another thread, as the service does.</summary>
        public static void Registrar(Context context, Intent pedido)
        {
            Sender = pedido.GetStringExtra("sender");
            var id = RegistrationId;
            ThreadPool.QueueUserWorkItem(_ =>
            {
                var resposta = new Intent(ActionRegistration);
                resposta.AddCategory(Application.Context.PackageName);
                resposta.PutExtra("registration_id", id);
                Host.SendBroadcast(Application.Context, resposta);
            });
        }

        /// <summary>For the device's `push KEY=VALUE ...`: words without '=' belong to the value before
        /// them, so `push message=Nova mensagem de Ana` gives message="Nova mensagem de Ana".</summary>
        public static void Push(string argumentos)
        {
            var extras = new Dictionary<string, string>();
            string chave = null;
            foreach (var palavra in (argumentos ?? "").Split(' ', System.StringSplitOptions.RemoveEmptyEntries))
            {
                var igual = palavra.IndexOf('=');
                if (igual > 0) { chave = palavra.Substring(0, igual); extras[chave] = palavra.Substring(igual + 1); }
                else if (chave != null) extras[chave] += " " + palavra;
            }
            Push(extras);
        }

        /// <summary>A push message: a RECEIVE broadcast with these extras.</summary>
        public static void Push(IDictionary<string, string> extras)
        {
            var intent = new Intent(ActionReceive);
            intent.AddCategory(Application.Context.PackageName);
            foreach (var kv in extras) intent.PutExtra(kv.Key, kv.Value);
            Host.SendBroadcast(Application.Context, intent);
        }
    }
}
