/*
 * Lets a driver sign in with a voucher code and password to start recording a trip. On creation,
 * the stored voucher and password are loaded and put into the two fields. The button queues the
 * check: GPS must be on, then the voucher and password go to the trip service under a loading
 * message. On success, the trip recording screen opens with the voucher.
 */
using Android.App;
using Android.Content;
using Android.Locations;
using Android.OS;
using Android.Widget;
using br.com.lanraro.commons.android;
using br.com.lanraro.commons.model;
using br.com.lanraro.fretefacil.process;
using Calligraphy;

namespace br.com.lanraro.fretefacil.android
{
	[Activity(ScreenOrientation=Android.Content.PM.ScreenOrientation.Portrait)]
	public class MotoristaLoginAct : MLActivity2
	{
		public MotoristaLoginAct()
		{
		}

		protected override void OnCreate(Android.OS.Bundle bundle)
		{
			base.OnCreate (bundle);
			SetContentView (Resource.Layout.MotoristaLoginAct);
			// The stored voucher and password are loaded through Queue and written back to the
			// fields through Ui.
			Queue (ObterVoucherESenhaAnteriores);
			RegisterMainInteraction ();
		}

		protected override void AttachBaseContext(Context @base)
		{
			base.AttachBaseContext(new CalligraphyContextWrapper(@base));
		}

		private void ObterVoucherESenhaAnteriores()
		{
			string voucher = null, senha = null;

			ProcessServices.Trajeto.CarregarLogin(out voucher, out senha);

			Ui (() => PreencherVoucherESenhaAnteriores(voucher, senha));
		}

		private void ValidarMotorista()
		{
			// Tracking depends on the GPS provider specifically. A network-only location fails
			// this check before the voucher is sent.
			if (!IsGPSLigado()) {
				UiShowToast ("Ative o seu GPS", "Para registrarmos o trajeto é necessário o uso do GPS", false);
				return;
			}

			// Both fields are read when the check runs. This voucher text is the one later passed
			// to the next screen.
			string voucher = _<EditText>(Resource.Id.TxtMotoristaVoucherCod).Text;
			string senha = _<EditText> (Resource.Id.TxtMotoristaVoucherSenha).Text;
			OpResponse<object> resp = null;

			LoadingArea ("Enviando...", () => {
				resp = ProcessServices.Trajeto.ValidarVoucher (voucher, senha);
			});	

			// resp is set inside LoadingArea and read only after LoadingArea returns. A failed
			// response shows its message as a toast, and the user stays here.
			if (resp.Success)
				Ui(() => NavRegistrarTrajeto(voucher));
			else 
				UiShowToast<object>(resp);
		}

		private bool IsGPSLigado()
		{
			var loc = (LocationManager) this.GetSystemService (LocationService);
			return loc.IsProviderEnabled (LocationManager.GpsProvider);
		}

		private void NavRegistrarTrajeto(string voucher)
		{
			Intent intent = new Intent (this, typeof(RegistrarTrajetoAct));
			// The next screen reads the "voucher" extra under this exact key.
			intent.PutExtra ("voucher", voucher);
			StartActivity (intent);		
		}

		private void PreencherVoucherESenhaAnteriores(string voucher, string senha)
		{
			_<EditText>(Resource.Id.TxtMotoristaVoucherCod).Text = voucher;
			_<EditText> (Resource.Id.TxtMotoristaVoucherSenha).Text = senha;
		}

		private void RegisterMainInteraction()
		{
			// Only this button starts validation. The click handler hands the work to Queue
			// instead of running it directly.
			_ (Resource.Id.BtnMotoristaValidarVoucher).Click += (d, e) => 
				Queue(ValidarMotorista);
		}
	}
}
