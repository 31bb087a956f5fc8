/*
 * Screen shown while a trip is under way. It displays the voucher passed in the "voucher" intent
 * extra. From the first OnResume until Finalizar or OnDestroy, it sends each non-null location
 * reported by MultiLocation to ProcessServices.Trajeto.RegistrarTrajeto through Queue. Pressing
 * the receipt button stops tracking and opens FinalizarRegistroTrajetoAct.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using br.com.lanraro.fretefacil.android;
using System;
using br.com.lanraro.commons.android;
using Calligraphy;
using Android.Locations;
using br.com.lanraro.commons.model;
using br.com.lanraro.fretefacil.model;
using br.com.lanraro.fretefacil.process;

namespace br.com.lanraro.fretefacil.android
{
	[Activity(ScreenOrientation=Android.Content.PM.ScreenOrientation.Portrait)]
	public class RegistrarTrajetoAct : MLActivity2
	{
		private MultiLocation _multiLocation;
		private string _voucher;

		public RegistrarTrajetoAct()
		{
		}

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			SetContentView (Resource.Layout.RegistrarTrajetoAct);
			_<TextView> (Resource.Id.CampoTopTitle).Text = GetString(Resource.String.voucher);
			_ (Resource.Id.BtnTopVoltar).Visibility = Android.Views.ViewStates.Invisible;

			_voucher = this.Intent.GetStringExtra ("voucher");

			RenderVoucher ();
			RegisterMainInteraction ();
		} 

		protected override void AttachBaseContext(Context @base)
		{
			base.AttachBaseContext(new CalligraphyContextWrapper(@base));
		}

		protected override void OnResume ()
		{
			base.OnResume ();
			InitGps ();
		}

		protected override void OnDestroy() 
		{
			base.OnDestroy ();						
			StopGps ();
		}

		private void EnviarPosicao(double lat, double lng)
		{
			// Only the token check looks at the response; a failed position upload is not reported
			// to the user.
			OpResponse<object> resp = ProcessServices.Trajeto.RegistrarTrajeto(new PosicaoMapa(lat, lng));
			RespTokenChecker.Check (this, resp);			
		}

		private void InitGps()
		{
			// InitGps runs on every resume, and this null check keeps a second MultiLocation from
			// being started while one is active.
			if (_multiLocation == null) {
				_multiLocation = MultiLocation.Get (this, location => {
					if (location != null) {
						Queue(() => EnviarPosicao (location.Latitude, location.Longitude));						
					}
				}, 100);
			}
		}

		private void StopGps()
		{
			if (_multiLocation != null) {
				_multiLocation.Stop ();
				// Clearing the field lets StopGps run twice harmlessly (Finalizar, then OnDestroy)
				// and lets InitGps start a new tracker on a later resume.
				_multiLocation = null;
			}
		}

		private void Finalizar()
		{
			StopGps ();
			StartActivity (typeof (FinalizarRegistroTrajetoAct));
		}

		private void RenderVoucher()
		{
			_<TextView> (Resource.Id.TxtVoucher).Text = _voucher;
		}

		private void RegisterMainInteraction()
		{
			_ (Resource.Id.BtnEnviarComprovante).Click += (d, e) => 
				Finalizar();			
		}
	}
}
