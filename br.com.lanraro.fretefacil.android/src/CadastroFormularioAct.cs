/*
 * Collects the sign-up form for either account type and submits it. OnCreate reads the
 * ehTransportador extra. That flag decides whether the ANTT field is shown. It also decides
 * whether Cadastrar goes to ContinuarTransportador, which validates and then opens the history
 * screen, or to CadastrarEmbarcador, which registers and then opens the springboard. Tapping the
 * logo opens the photo grabber, whose result comes back through OnActivityResult and is scaled and
 * JPEG-compressed by SalvarFoto before RenderLogo shows it. The built user and photo live in the
 * public static Usuario and Foto, so they outlive this instance and are reset on each OnCreate and
 * after a successful embarcador registration.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Content;
using System.IO;
using br.com.lanraro.commons;
using br.com.lanraro.commons.android;
using br.com.lanraro.commons.model;
using br.com.lanraro.fretefacil.model;
using br.com.lanraro.fretefacil.process;
using Calligraphy;

namespace br.com.lanraro.fretefacil.android
{
	[Activity(ScreenOrientation = ScreenOrientation.Portrait, WindowSoftInputMode = Android.Views.SoftInput.StateAlwaysHidden)]
	public class CadastroFormularioAct : MLActivity2
	{
		#region Acitivy

		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);

			SetContentView(Resource.Layout.CadastroFormularioView);
			_<TextView>(Resource.Id.springboardtitulo).Text = GetString(Resource.String.cadastro_registrar);
			_(Resource.Id.springboardlogout).Visibility = ViewStates.Invisible;
			RenderMaskedEditTexts();
			RegisterMainInteraction();

			// A missing extra yields false, so the form falls back to the embarcador flow;
			// CadastroTipocontaAct always sets it.
			_ehTransportador = Intent.Extras.GetBoolean("ehTransportador", false);
			if (_ehTransportador)
			{
				ShowFormularioTransportador();
			}

			// Clears any photo left in the static field by an earlier sign-up, so it is not
			// submitted again.
			Foto = null;
		}

        protected override void AttachBaseContext(Context @base)
        {
            base.AttachBaseContext(new CalligraphyContextWrapper(@base));
        }

        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {            
            base.OnActivityResult(requestCode, resultCode, data);
            // The grabber was built with SalvarFoto as its callback in RegisterMainInteraction, so
            // picked images reach this class through this forwarding.
            _photoGrabber.ActivityResult(requestCode, resultCode, data);
		}

		#endregion

		#region App

		void Cadastrar()
		{
			// The form is read again on every submit and replaces Usuario, so edits made after a
			// failed attempt are picked up.
			PopularUsuarioDoFormulario();

			if (_ehTransportador)
				ContinuarTransportador();
			else
				CadastrarEmbarcador();
		}

		void ContinuarTransportador()
		{
			OpResponse<LoginResponse> resp = null;

			LoadingArea("Carregando...",
				() => resp = ProcessServices.Perfil.ValidarCadastroTransportador(Usuario, _repetirSenha, Foto));

			// When the checker returns false the method stops here without showing a toast of its
			// own.
			if (!RespTokenChecker.Check<LoginResponse>(this, resp))
				return;

			// Unlike CadastrarEmbarcador, Usuario and Foto stay set on success, since the flow
			// continues on another screen.
			if (resp.Success)
				Ui(NavCadastroHistoria);
			else
				UiShowToast<LoginResponse>(resp);
		}

		void CadastrarEmbarcador()
		{
			OpResponse<LoginResponse> resp = null;

			LoadingArea("Cadastrando...",
				() => resp = ProcessServices.Perfil.CadastrarEmbarcador(Usuario, _repetirSenha, Foto));

			if (!RespTokenChecker.Check<LoginResponse>(this, resp)) return;

			if (resp.Success)
			{
				UiShowToast("Sucesso!", "Cadastro realizado com sucesso!", true);
				// Clearing the statics after success keeps a later sign-up from reusing this user
				// or photo.
				Usuario = null;
				Foto = null;
				Ui(NavSpringboard);
			}
			else
			{
				UiShowToast<LoginResponse>(resp);
			}
		}

		void PopularUsuarioDoFormulario()
		{
			// A Transportador is built for both account types; ANTT is read even when its field is
			// hidden, so for an embarcador it holds whatever that field contains.
			Usuario = new Transportador();

			Usuario.PrimeiroNome = _<EditText>(Resource.Id.cadastroPrimeiroNome).Text;
			Usuario.UltimoNome = _<EditText>(Resource.Id.cadastroUltimoNome).Text;
			Usuario.Email = _<EditText>(Resource.Id.cadastroEmail).Text;
			Usuario.DDD = _<EditText>(Resource.Id.cadastroUsuarioDDD).Text;
			Usuario.Telefone = _<EditText>(Resource.Id.cadastroUsuarioTelefone).Text;
			Usuario.Senha = _<EditText>(Resource.Id.cadastroSenha).Text;

			Usuario.Empresa = new Empresa();
			Usuario.Empresa.NomeFantasia = _<EditText>(Resource.Id.cadastroEmpresaNomeFantasia).Text;
			Usuario.Empresa.RazaoSocial = _<EditText>(Resource.Id.cadastroEmpresaRazaoSocial).Text;
			Usuario.Empresa.CNPJ = _<EditText>(Resource.Id.cadastroEmpresaCNPJ).Text;
			Usuario.ANTT = _<EditText>(Resource.Id.cadastroANTT).Text;
			Usuario.Empresa.DDD = _<EditText>(Resource.Id.cadastroEmpresaDDD).Text;
			Usuario.Empresa.Telefone = _<EditText>(Resource.Id.cadastroEmpresaTelefone).Text;

			// Kept apart from Usuario and passed to both service calls as the confirmation
			// password.
			_repetirSenha = _<EditText>(Resource.Id.cadastroRepetirSenha).Text;
		}

		void SalvarFoto(List<Bitmap> imgs)
		{
			Queue(() =>
			{
				// Only the first picked image is used, scaled to at most 1000 pixels tall.
				Foto = FormatarImagemComprimindo(imgs[0], 1000);
				Ui(RenderLogo);
			});
		}

		Byte[] FormatarImagemComprimindo(Bitmap bmp, int height)
		{
			// Scales while keeping the aspect ratio: a 3000x2000 bitmap gives divisor 2000/1000 =
			// 2.0 and becomes 1500x1000. Bitmaps at or below the height pass through unchanged,
			// and the int cast truncates the width.
			if (bmp.Height > height)
			{
				var divisor = (double)bmp.Height / height;
				bmp = Bitmap.CreateScaledBitmap(bmp, (int)(bmp.Width / divisor), height, true);
			}

			Byte[] bitmapData;

			using (var stream = new MemoryStream())
			{
				// JPEG at quality 80; ToArray copies the bytes out before the stream is disposed.
				bmp.Compress(Bitmap.CompressFormat.Jpeg, 80, stream);
				bitmapData = stream.ToArray();
			}

			return bitmapData;
		}

		#endregion

		#region Navigation

		void NavCadastroHistoria()
		{
            var intent = new Intent(this, typeof(CadastroHistoriaAct));
            
			StartActivity(intent);
		}

		void NavSpringboard()
		{
			StartActivityClearTask(typeof (SpringboardAct));
		}

		#endregion

		#region Render

		void ShowFormularioTransportador()
		{
			_(Resource.Id.cadastroANTT).Visibility = ViewStates.Visible;
		}

		void RenderLogo()
		{
			// Decodes the stored JPEG bytes back into a bitmap for display.
			using (var bitmap = BitmapFactory.DecodeByteArray(Foto, 0, Foto.Length))
			{
				var logo = _<ImageView>(Resource.Id.cadastroLogo);
				logo.SetImageBitmap(bitmap);
				logo.SetBackgroundResource(Resource.Drawable.embedded_logo_placeholder);
			}
		}

		void RenderMaskedEditTexts()
		{
			var cnpj = _<MaskedEditText>(Resource.Id.cadastroEmpresaCNPJ);
			// Fourteen digit positions grouped 2.3.3/4-2, the printed CNPJ layout.
			cnpj.Mask = "##.###.###/####-##";
		}

		#endregion

		#region Interaction

		void RegisterMainInteraction()
		{
			// MaxSize is set on the grabber separately from the 1000-pixel height limit applied in
			// SalvarFoto.
			_photoGrabber = new MLPhotoGrabber(this, SalvarFoto) { MaxSize = 300 };

			// Submission is handed to Queue rather than run inside the click handler.
			_(Resource.Id.cadastroBotao).Click += (d, e) =>
				Queue(Cadastrar);

			_(Resource.Id.cadastroLogo).Click += (d, e) =>
				_photoGrabber.AbrirSeletorFoto();

		}

		#endregion

		MLPhotoGrabber _photoGrabber;
		bool _ehTransportador;
		string _repetirSenha;

		public static Transportador Usuario;
		public static Byte[] Foto;
	}
}
