/*
 * Broadcast receiver tied to one activity that keeps its notifications icon in step with
 * "icone_notificacao" broadcasts. The constructor looks up the icon; if the layout has one, it
 * shows the read or unread image from the stored seen flag, and a tap resets the image and opens
 * the notifications screen. A broadcast whose message contains "Nova mensagem" while the bound
 * activity is MensagensAct triggers a delayed reload of that screen; any other broadcast marks the
 * icon as unread. Activities register it in OnResume and unregister it in OnPause.
 */
using System;
using Android.App;
using Android.Content;
using Android.Widget;
using br.com.lanraro.commons.android;
using br.com.lanraro.fretefacil.process;
using System.Threading;


namespace br.com.lanraro.fretefacil.android {
   [IntentFilter(new[] { "icone_notificacao" })]
   public class ActivityUpdateReceiver : BroadcastReceiver {
      private Activity _act;
      private ImageView botaoNotificacao;

      public ActivityUpdateReceiver(Activity act) {
         _act = act;
         botaoNotificacao = act.FindViewById<ImageView>(Resource.Id.notificacoes);
         if (botaoNotificacao != null) {
            RenderBtnNotificacaoSeLida();
            RegisterInteraction();
         }
      }

      public override void OnReceive(Context context, Intent intent) {
         string msg = intent.GetStringExtra("mensagem");
         // Both conditions must hold; a new-message broadcast on any other screen falls through to
         // the unread-icon update.
         if (msg.Contains("Nova mensagem") && _act is MensagensAct) {
            Console.WriteLine("Mensagem foi recebida");
            AtualizarTelaMensagens();
         } else {
            UpdateActivity(_act);
         }
      }

      private void UpdateActivity(Activity act) {
         // Layouts without a notifications icon ignore the broadcast.
         if (botaoNotificacao != null) {
            botaoNotificacao.SetImageResource(Resource.Drawable.notifcacao_nova);
         }
      }

      private void RenderBtnNotificacaoSeLida() {
         if (ProcessServices.Configuracao.ViuNotificacao()) {
            botaoNotificacao.SetImageResource(Resource.Drawable.notificacao);
         } else {
            botaoNotificacao.SetImageResource(Resource.Drawable.notifcacao_nova);
         }
      }

      private void NavNotificacoes() {
         // The icon is switched to the read image before the notifications screen is opened.
         botaoNotificacao.SetImageResource(Resource.Drawable.notificacao);
         _act.StartActivity(typeof (NotificacoesAct));
      }

      private void RegisterInteraction() {
         botaoNotificacao.Click += (d,e) => {
            NavNotificacoes();
         };
      }

      private void AtualizarTelaMensagens () {
         MensagensAct msgAct = _act as MensagensAct;
         // Waits 3 seconds on a pool thread, not the main one, and then runs the reload there.
         Console.WriteLine("Chamando controller para atualizar tela.");
         ThreadPool.QueueUserWorkItem(o => {
            Thread.Sleep(3 * 1000);
            msgAct.PopularMensagensNovas();
         });
      }

   }
}
