/*
 * Lets the user choose between embarcador and transportador before sign-up. It then opens
 * CadastroFormularioAct with the choice in the ehTransportador extra, which decides the form's
 * fields and submission flow.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Views;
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
	public class CadastroTipocontaAct : MLActivity2
	{
		#region MCActivity

		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);

			SetContentView(Resource.Layout.CadastroTipocontaView);
			_<TextView>(Resource.Id.springboardtitulo).Text = GetString(Resource.String.cadastro_registrar);
			RegisterMainInteraction();
			_(Resource.Id.springboardlogout).Visibility = ViewStates.Invisible;
		}

        protected override void AttachBaseContext(Android.Content.Context @base)
        {
            base.AttachBaseContext(new CalligraphyContextWrapper(@base));
        }

        #endregion

        #region Navigation

        void NavCadastroFormulario(bool transportador)
		{
			var intent = new Intent(this, typeof (CadastroFormularioAct));
			// Set to true only by the transportador button; the form reads it with false as the
			// default.
			intent.PutExtra("ehTransportador", transportador);
			StartActivity(intent);
		}

		#endregion

		#region Interaction

		void RegisterMainInteraction()
		{
			// Each button passes a fixed account type, so the form never opens without the extra.
			_(Resource.Id.cadastroEmbarcador).Click += (d, e) =>
				NavCadastroFormulario(false);

			_(Resource.Id.cadastroTransportador).Click += (d, e) =>
				NavCadastroFormulario(true);
		}

		#endregion
	}
}
