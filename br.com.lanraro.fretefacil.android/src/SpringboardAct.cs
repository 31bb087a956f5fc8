/*
 * Home screen after login, built for the logged-in account type. OnCreate reads the type once into
 * _isEmbarcador, which then picks the tiles shown, the click handlers bound and the feedback form
 * opened. It also queues push registration and creates a broadcast receiver that is registered in
 * OnResume and unregistered in OnPause. Both types share a voucher search box whose result opens
 * either a quote or a promotion detail screen. Both also share a logout button that clears the
 * session and returns to LoginAct as a fresh task.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Net;
using Android.OS;
using Android.Provider;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using br.com.lanraro.commons;
using br.com.lanraro.commons.android;
using br.com.lanraro.commons.model;
using br.com.lanraro.fretefacil.model;
using br.com.lanraro.fretefacil.process;
using Calligraphy;

namespace br.com.lanraro.fretefacil.android
{
	[Activity(ScreenOrientation = ScreenOrientation.Portrait)]
	public class SpringboardAct : MLActivity2
	{
		#region MCActivity

		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);

			SetContentView(Resource.Layout.SpringboardView);

			// UsuarioLogado is read without a null check, so this screen must only be reached
			// after a successful login.
			_isEmbarcador = ProcessServices.Perfil.UsuarioLogado.TipoConta == TipoConta.Embarcador;

			_<TextView>(Resource.Id.springboardtitulo).Text = GetString(Resource.String.springboardvindodenovo);

            RenderSpringboard();

			if (_isEmbarcador)
				RegisterEmbarcadorInteraction();
			else
				RegisterTransportadorInteraction();

			Queue(RegisterPushNotificationId);

            // Created here, before the first OnResume, which is where it gets registered.
            _receiver = new ActivityUpdateReceiver(this);
        }

        protected override void OnResume()
        {
            base.OnResume();
            // Registering here and unregistering in OnPause keeps the calls balanced, since
            // Android throws when a receiver that is not registered is unregistered. Broadcasts
            // arrive only while the screen is in the foreground.
            Application.Context.RegisterReceiver(_receiver, new IntentFilter("icone_notificacao"));
		}

		protected override void OnPause()
		{
			base.OnPause();
			Application.Context.UnregisterReceiver(_receiver);
		}

        protected override void AttachBaseContext(Android.Content.Context @base)
        {
            base.AttachBaseContext(new CalligraphyContextWrapper(@base));
        }

        #endregion

        #region Navigation

        void NavTrajetos()
		{
			StartActivity(typeof (ListarTrajetosAct));
		}

		void NavAbrirPromocao()
		{
			StartActivity(typeof (AbrirPromocaoAct));
		}

		void NavCotacoes()
		{
			StartActivity(typeof (ListarCotacoesAct));
		}

		void NavMinhasPromocoes()
		{
			StartActivity(typeof (ListarPromocoesAct));
		}

		void NavSobre()
		{
			StartActivity(typeof(SobreAct));
		}

		void NavConfiguracoes()
		{
			StartActivity(typeof (ConfiguracoesAct));
		}

		void NavAbrirVoucher()
		{
			StartActivity(typeof (AbrirVoucherAct));
		}

		void NavMotoristas()
		{
            // The drivers tile opens EmBreveAct rather than a list of drivers.
            StartActivity(typeof(EmBreveAct));
		}

		void NavPerfil()
		{
            StartActivity(typeof(PerfilAct));
		}

		void NavAbrirCotacao()
		{
			StartActivity(typeof (AbrirCotacaoAct));
		}

		void NavListarPromocoes()
		{
			StartActivity(typeof (ListarPromocoesAct));
		}

        void NavSuaOpiniao()
        {
            // The account type picks which feedback form opens in the browser.
            var url = _isEmbarcador
                ? "https://forms.example/opiniao-embarcador"
                : "https://forms.example/opiniao-transportador";
            var intent = new Intent(Intent.ActionView, Android.Net.Uri.Parse(url));
            StartActivity(intent);
		}

		void EnviarEmail()
		{
			var email = new Intent(Intent.ActionSend);
            email.PutExtra(Intent.ExtraEmail, new[] { "faleconosco@app.example" });
			email.PutExtra(Intent.ExtraSubject, "Sugestão iFrete");
			email.SetType("text/plain");

			// If no app can handle the send intent, the caught exception becomes an error toast.
			try
			{
				StartActivity(Intent.CreateChooser(email, GetString(Resource.String.ajudarFiltroEnviarEmail)));
			} catch (ActivityNotFoundException)
			{
				UiShowToast(string.Empty, "Erro ao enviar email", false);
			}
		}

		#endregion

        void RenderSpringboard()
        {
			RenderUsuario();

			// The layout holds a copy of several tiles for each account type. Only the embarcador
			// path changes visibility, so the transportador screen shows whatever the layout
			// declares.
			if (_isEmbarcador)
                RenderizarComoEmbarcador();
			else
				RenderComoTransportador();
        }

		#region App

        void RenderizarComoEmbarcador()
        {
            var imgboardcotacao = _(Resource.Id.imgboardcotacao);
            var imgboardcotacoes = _(Resource.Id.imgboardcotacoes);
            var imgboardcotacoesembarcador = _(Resource.Id.imgboardcotacoesembarcador);
            var imgboardpromocoespropria = _(Resource.Id.imgboardpromocoespropria);
            var imgboardpromocoesembarcador = _(Resource.Id.imgboardpromocoesembarcador);
            var imgboardtrajeto = _(Resource.Id.imgboardtrajeto);
            var imgboardemailembarcador = _(Resource.Id.imgboardemailembarcador);
            var imgboardpromocoes = _(Resource.Id.imgboardpromocoes);
            var imgboardtrajetoembarcador = _(Resource.Id.imgboardtrajetoembarcador);
            var imgboardconfiguracoes = _(Resource.Id.imgboardconfiguracoes);
            var imgboardconfiguracoesembarcador = _(Resource.Id.imgboardconfiguracoesembarcador);
            var imgboardemail = _(Resource.Id.imgboardemail);
            var layavaliacao = _(Resource.Id.layavaliacao);
            var layboardvoucher = _(Resource.Id.layboardvoucher);
            var layboardmotoristas = _(Resource.Id.layboardmotoristas);

            // The embarcador copies are shown and the transportador copies hidden, along with the
            // rating, voucher and drivers sections that are bound only for transportadores.
            imgboardcotacao.Visibility = ViewStates.Visible;
            imgboardcotacoesembarcador.Visibility = ViewStates.Visible;
            imgboardpromocoesembarcador.Visibility = ViewStates.Visible;
            imgboardemailembarcador.Visibility = ViewStates.Visible;
            imgboardtrajetoembarcador.Visibility = ViewStates.Visible;
            imgboardconfiguracoesembarcador.Visibility = ViewStates.Visible;
            imgboardcotacoes.Visibility = ViewStates.Gone;
            imgboardpromocoespropria.Visibility = ViewStates.Gone;
            imgboardtrajeto.Visibility = ViewStates.Gone;
            imgboardpromocoes.Visibility = ViewStates.Gone;
            imgboardconfiguracoes.Visibility = ViewStates.Gone;
            imgboardemail.Visibility = ViewStates.Gone;
            layavaliacao.Visibility = ViewStates.Gone;
            layboardvoucher.Visibility = ViewStates.Gone;
            layboardmotoristas.Visibility = ViewStates.Gone;
        }

		void RenderComoTransportador()
		{
			var layavaliacao = _(Resource.Id.layavaliacao);
			// The average rating is cast to float for the star renderer.
			AvaliacaoEstrelas.Render(layavaliacao, (float)ProcessServices.Perfil.UsuarioLogado.AvaliacaoMedia);
		}

		void RenderUsuario()
		{
			_<TextView>(Resource.Id.springboardnome).Text =
				ProcessServices.Perfil.UsuarioLogado.PrimeiroNome + " " + ProcessServices.Perfil.UsuarioLogado.UltimoNome;

			_<ImageView>(Resource.Id.springboardlogo).SetUrlDrawable(
				ProcessServices.Perfil.UsuarioLogado.Empresa.URLLogoTipo,
				Resource.Drawable.emblem_person);
		}

		#endregion

		#region Interaction

		void RegisterTransportadorInteraction()
		{
			_(Resource.Id.imgboardcotacoes).Click +=
				 (d, e) => NavCotacoes();

			_(Resource.Id.imgboardpromocoespropria).Click +=
				 (d, e) => NavAbrirPromocao();

			_(Resource.Id.imgboardtrajeto).Click +=
				 (d, e) => NavTrajetos();

			_(Resource.Id.imgboardpromocoes).Click +=
				 (d, e) => NavMinhasPromocoes();

			_(Resource.Id.imgboardconfiguracoes).Click +=
				 (d, e) => NavConfiguracoes();

			_(Resource.Id.imgboardemail).Click +=
				 (d, e) => EnviarEmail();

			// The voucher and drivers tiles are bound only here, since their sections are hidden
			// for embarcadores.
			_(Resource.Id.imgboardvoucher).Click +=
				 (d, e) => NavAbrirVoucher();

			_(Resource.Id.imgboardmotoristas).Click +=
				 (d, e) => NavMotoristas();

			_(Resource.Id.imgboardsobre).Click +=
				 (d, e) => NavSobre();

			_(Resource.Id.imgboardsuaopiniao).Click +=
				 (d, e) => NavSuaOpiniao();

			_(Resource.Id.imgboardlogout).Click += (d, e) =>
			{
				// The session is cleared synchronously before LogoutAsyncAndroid is queued and
				// before LoginAct replaces the task, which leaves no screen of this session on the
				// back stack.
				ProcessServices.Perfil.Logout();

				Queue(ProcessServices.Perfil.LogoutAsyncAndroid);

				StartActivityClearTask(typeof (LoginAct));
			};

			_(Resource.Id.listaavatar).Click +=
				 (d, e) => NavPerfil();

			_<EditText>(Resource.Id.springboardnumerovoucher).EditorAction += (sender, e) =>
			{
				// Soft keyboards report Search or Done through ActionId with a null Event.
				// Hardware keyboards send key events, so only a key-down Enter without Shift
				// triggers the search, and the matching key-up is ignored.
				if (e.ActionId == ImeAction.Search ||
					e.ActionId == ImeAction.Done ||
					(e.Event != null && (!e.Event.IsShiftPressed && e.Event.Action == KeyEventActions.Down && e.Event.KeyCode == Keycode.Enter)))
				{
					QueueLoadingArea("Carregando...", BuscarPorVoucher);
					// Handled set to true consumes the action; otherwise the editor keeps its
					// default behavior.
					e.Handled = true;

				}
				else e.Handled = false;
			};

			 // The search button runs the same lookup as the keyboard action.
			 _(Resource.Id.listabuscarcotacao).Click += (d, e) =>
				QueueLoadingArea("Carregando...", BuscarPorVoucher);
		}

		void RegisterEmbarcadorInteraction()
		{
			// Mirrors the transportador bindings using the embarcador tile copies. The sobre,
			// opinion, logout, avatar and voucher search bindings are the same for both types.
			_(Resource.Id.imgboardcotacao).Click +=
				 (d, e) => NavAbrirCotacao();

			_(Resource.Id.imgboardcotacoesembarcador).Click +=
				 (d, e) => NavCotacoes();

			_(Resource.Id.imgboardpromocoesembarcador).Click +=
				 (d, e) => NavListarPromocoes();

			_(Resource.Id.imgboardemailembarcador).Click +=
				 (d, e) => EnviarEmail();

			_(Resource.Id.imgboardtrajetoembarcador).Click +=
				 (d, e) => NavTrajetos();

			_(Resource.Id.imgboardconfiguracoesembarcador).Click +=
				 (d, e) => NavConfiguracoes();

			_(Resource.Id.imgboardsobre).Click +=
				 (d, e) => NavSobre();

			_(Resource.Id.imgboardsuaopiniao).Click +=
				 (d, e) => NavSuaOpiniao();

			_(Resource.Id.imgboardlogout).Click += (d, e) =>
			{
				ProcessServices.Perfil.Logout();

				Queue(ProcessServices.Perfil.LogoutAsyncAndroid);

				StartActivityClearTask(typeof (LoginAct));
			};

			_(Resource.Id.listaavatar).Click +=
				 (d, e) => NavPerfil();

			_<EditText>(Resource.Id.springboardnumerovoucher).EditorAction += (sender, e) =>
				{
					if (e.ActionId == ImeAction.Search ||
						e.ActionId == ImeAction.Done ||
						(e.Event != null && (!e.Event.IsShiftPressed && e.Event.Action == KeyEventActions.Down && e.Event.KeyCode == Keycode.Enter)))
					{
						QueueLoadingArea("Carregando...", BuscarPorVoucher);
						e.Handled = true;

					}
					else e.Handled = false;
				};

			_(Resource.Id.listabuscarcotacao).Click += (d, e) => QueueLoadingArea("Carregando...", BuscarPorVoucher);
		}

		#endregion

		#region Push

		void RegisterPushNotificationId()
		{

			var context = BaseContext;

			var senderID = "YOUR_GCM_SENDER_ID";

			// Uses the legacy C2DM/GCM registration intent, sent to the Google services framework
			// package as a service call carrying the sender id.
			var registrationIntent = new Intent("com.google.android.c2dm.intent.REGISTER");
			registrationIntent.SetPackage("com.google.android.gsf");
			// The app extra is a PendingIntent whose only role here is to identify this package to
			// the registration service.
			registrationIntent.PutExtra("app", PendingIntent.GetBroadcast(context, 0, new Intent(), 0));
			registrationIntent.PutExtra("sender", senderID);
			context.StartService(registrationIntent);

		}
        void BuscarPorVoucher()
        {
            var edt = _<EditText>(Resource.Id.springboardnumerovoucher);
            // Looks up the offer whose voucher exactly matches the typed text.
            var resp = ProcessServices.Cotacao.BuscarVoucherExato(edt.Text);

            if (resp.Success)
            {
                var oferta = resp.Data;
                // The author's account type picks the screen: offers by embarcador authors open as
                // quotes and all others as promotions. Both screens receive idOferta.
                if (oferta.Autor.TipoConta == TipoConta.Embarcador)
                {
                    var intent = new Intent(this, typeof(DetalheCotacaoAct));
                    intent.PutExtra("idOferta", oferta.IdOferta);
                    StartActivity(intent);
                }
                else
                {
                    var intent = new Intent(this, typeof(DetalhePromocaoAct));
                    intent.PutExtra("idOferta", oferta.IdOferta);
                    StartActivity(intent);
                }
            }
            else {
                // A failed lookup shows the response's message as a toast and stays on the
                // springboard.
                UiShowToast(resp);
            }
        }

		#endregion

		BroadcastReceiver _receiver;
		bool _isEmbarcador;
	} 
}
