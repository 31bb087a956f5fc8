/*
 * Shows the About screen, with one button that opens ProcessServices.SiteML through an ActionView
 * intent after a yes/no dialog. An ActivityUpdateReceiver built in OnCreate is registered for
 * "icone_notificacao" broadcasts between OnResume and OnPause, on the application context.
 */
using System;
using Android.App;
using Android.OS;
using Android.Widget;
using Android.Text;
using Android.Views;
using Android.Views.InputMethods;
using Calligraphy;
using Android.Content;
using br.com.lanraro.commons.model;
using br.com.lanraro.fretefacil.model;
using br.com.lanraro.commons;
using br.com.lanraro.fretefacil.process;
using Android.Net;
using br.com.lanraro.commons.android;

namespace br.com.lanraro.fretefacil.android
{
	[Activity (ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
	public class SobreAct : MLActivity2
	{
        private ActivityUpdateReceiver _receiver;

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
            SetContentView(Resource.Layout.Frm_Sobre);
			_<TextView>(Resource.Id.TxtTitulo).Text = GetString(Resource.String.TituloSobre);
            RegisterMainInteraction();

            _receiver = new ActivityUpdateReceiver (this);
		}

        protected override void OnResume()
        {
            base.OnResume();

            // Registering here and unregistering in OnPause pairs each registration with one
            // removal, and both calls use the same context object.
            Application.Context.RegisterReceiver(_receiver, new IntentFilter("icone_notificacao"));
        }

        protected override void OnPause()
        {
            base.OnPause();

            Application.Context.UnregisterReceiver(_receiver);
        }

        // Calligraphy
        protected override void AttachBaseContext (Context @base)
        {
            base.AttachBaseContext (new CalligraphyContextWrapper (@base));
        }

        void RegisterMainInteraction()
        {
            _(Resource.Id.BtnContatarFacebook).Click += (d, e) =>
            {
                var confirmOpen = new AlertDialog.Builder(this);
                confirmOpen.SetTitle(GetString(Resource.String.TextConfirmarOpenWeb));
                confirmOpen.SetPositiveButton(GetString(Resource.String.TextSimOpenWeb), (p, s) =>
                    {
                        // Confirming starts a view intent for the parsed SiteML address. The
                        // negative button only closes the dialog.
                        StartActivity(new Intent(Intent.ActionView, Android.Net.Uri.Parse(ProcessServices.SiteML)));
                    });
                confirmOpen.SetNegativeButton(GetString(Resource.String.TextNaoOpenWeb), (t, v) =>
                    {
                        // nao faz nada
                    });

                var form = confirmOpen.Create();
                form.Show();
            };
        }
    }
}
