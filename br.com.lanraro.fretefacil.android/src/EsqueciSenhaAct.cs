/*
 * Password-recovery screen: the button queues EsqueciEmail, which rejects an empty e-mail locally.
 * Otherwise it asks ProcessServices.Perfil.EsqueciSenha to start recovery and reports the outcome
 * in a toast. The top back button is hidden on this screen.
 */
using Android.App;
using br.com.lanraro.commons.android;
using br.com.lanraro.fretefacil.android;
using System;
using br.com.lanraro.commons.model;
using br.com.lanraro.fretefacil.process;
using Android.Content;
using Calligraphy;
using Android.Widget;

namespace br.com.lanraro.fretefacil.android
{
	[Activity(ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
	public class EsqueciSenhaAct : MLActivity2
	{
		public EsqueciSenhaAct()
		{
		}

		protected override void OnCreate(Android.OS.Bundle bundle)
		{
			base.OnCreate (bundle);
			SetContentView (Resource.Layout.EsqueciSenhaAct);
			_<TextView> (Resource.Id.CampoTopTitle).Text = GetString(Resource.String.esqueci_senha);
			_(Resource.Id.BtnTopVoltar).Visibility = Android.Views.ViewStates.Invisible;

			RegisterMainInteraction ();
		}

		protected override void AttachBaseContext(Context @base)
		{
			base.AttachBaseContext(new CalligraphyContextWrapper(@base));
		}

		private void EsqueciEmail()
		{
			string email = _<EditText> (Resource.Id.TxtEsqueciEmail).Text;
			// Empty input stops here with a toast, so the service is never called with a
			// zero-length address; text made only of spaces passes this check.
			if (email.Length == 0) {
				UiShowToast ("Erro", "É necessário preencher o campo e-mail para recuperar a senha.", false);
				return;
			}				

			OpResponse<object> response = ProcessServices.Perfil.EsqueciSenha (email);
			// If the token check fails, no result toast is shown.
			if (!RespTokenChecker.Check (this, response))
				return;
			
			if (response.Success)
				UiShowToast ("Sucesso", "Foi encaminhado para o e-mail o processo de recuperar a senha.", true);
			else
				UiShowToast (response);
		}

		private void RegisterMainInteraction()
		{
			_<Button> (Resource.Id.BtnRecuperarEmail).Click += (d, e) =>  
				Queue(EsqueciEmail);	
		}
	}
}
