/*
 * Collects the company-history text as one step of a registration flow. The button handler queues
 * ContinuarCadastro, which writes the text onto the shared CadastroFormularioAct.Usuario and asks
 * ProcessServices.Perfil to validate it. On success it opens the favourite-routes step. An
 * ActivityUpdateReceiver for the "icone_notificacao" broadcast is registered on the application
 * context only while the screen is resumed.
 */
using Android.App;
using System;
using br.com.lanraro.commons.model;
using br.com.lanraro.fretefacil.process;
using Android.Content;
using Calligraphy;
using Android.Widget;
using br.com.lanraro.commons.android;
using br.com.lanraro.fretefacil.model;

namespace br.com.lanraro.fretefacil.android
{
	[Activity(ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]			
	public class CadastroHistoriaAct : MLActivity2
	{
		private ActivityUpdateReceiver _receiver;

		public CadastroHistoriaAct()
		{
		}

		protected override void OnCreate(Android.OS.Bundle bundle)
		{
			base.OnCreate (bundle);
			SetContentView (Resource.Layout.CadastroHistoriaAct);				
			_<TextView>(Resource.Id.CampoTopTitle).Text = GetString(Resource.String.cadastro);	

			RegisterMainInteraction ();

			_receiver = new ActivityUpdateReceiver (this);
		}

		protected override void OnResume ()
		{
			base.OnResume ();
			// Registered here and unregistered in OnPause, so each registration has one matching
			// removal on the same application context.
			global::Android.App.Application.Context.RegisterReceiver (_receiver, new IntentFilter("icone_notificacao"));
		}

		protected override void OnPause()
		{
			base.OnPause ();
			global::Android.App.Application.Context.UnregisterReceiver (_receiver);
		}

		protected override void AttachBaseContext(Context @base)
		{
			base.AttachBaseContext(new CalligraphyContextWrapper(@base));
		}

		private void ContinuarCadastro()
		{
			CadastroFormularioAct.Usuario.HistoriaEmpresa = _<EditText> (Resource.Id.TxtHistoriaCadastro).Text;

			OpResponse<LoginResponse> resp = ProcessServices.Perfil.ValidarHistoriaEmpresa (CadastroFormularioAct.Usuario);		
		
			// When the token check fails, the method returns without navigating or showing the
			// response toast.
			if (!RespTokenChecker.Check (this, resp))
				return;

			if (resp.Success)
				Ui (NavRotasFavoritas);
			else
				UiShowToast<LoginResponse> (resp);
		}

		private void NavRotasFavoritas()
		{
			StartActivity (typeof(CadastroRotasFavoritasAct));
		}

		private void RegisterMainInteraction()
		{
			_<Button> (Resource.Id.BtnContinuarCadastro).Click += (d, e) => 
				Queue(ContinuarCadastro);
		}
	}
}
