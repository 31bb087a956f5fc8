/*
 * Profile editing for the logged-in user, shared by shipper (Embarcador) and transporter accounts.
 * OnCreate builds a Transportador from the logged user, fills the form, shows the company history
 * area only for non-shippers, and wires save and photo picking. A photo picked through
 * MLPhotoGrabber is scaled and JPEG-compressed on a queued job into _foto, then shown as the logo.
 * Save runs EditarUsuario in a loading area, which copies the form back, calls the edit endpoint
 * for the account type with _foto (null if no new photo was picked), and closes the screen on
 * success. EditarHistoriaAct is a bare activity for the history layout.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using br.com.lanraro.commons.android;
using br.com.lanraro.commons.model;
using br.com.lanraro.fretefacil.model;
using br.com.lanraro.fretefacil.process;

namespace br.com.lanraro.fretefacil.android {
   [Activity(ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
   public class EditarPerfilAct : MLActivity2 {
      private Transportador _usuario;

      private MLPhotoGrabber _photoGrabber;
      private int photoRequestCode = 0;
      private bool _ehEmbarcador;

      private byte[] _foto = null;

      protected override void OnCreate(Bundle bundle) {
         base.OnCreate(bundle);
         SetContentView(Resource.Layout.editar_perfil);
         // The account type is read once here, and both the form layout and the save endpoint
         // depend on it.
         _ehEmbarcador = ProcessServices.Perfil.UsuarioLogado.TipoConta == model.TipoConta.Embarcador;
         // Shippers are edited through this same Transportador type; only the transporter-only
         // history field is skipped for them.
         _usuario=new Transportador(ProcessServices.Perfil.UsuarioLogado);
         _<TextView>(Resource.Id.titulo).Text = GetString(Resource.String.perfil);
         _(Resource.Id.notificacoes).Visibility = ViewStates.Invisible;
         RenderDadosDoUsuario();
         RegisterMainInteraction();
      }

      protected override void AttachBaseContext(Context @base) {
         base.AttachBaseContext(new Calligraphy.CalligraphyContextWrapper(@base));
      }

      protected override void OnActivityResult(int requestCode, Result resultCode, Intent imageReturnedIntent) {
         base.OnActivityResult(requestCode, resultCode, imageReturnedIntent);
         photoRequestCode = requestCode;

         // Every result, whatever its request code, is handed to the photo grabber.
         _photoGrabber.ActivityResult(requestCode, resultCode, imageReturnedIntent);
      }

      private void SalvarFoto(global::System.Collections.Generic.List<Android.Graphics.Bitmap> imgs) {
         Queue(() => {
            // Only the first returned bitmap is used, and its height is capped at 1000 pixels.
            _foto = FormatarImagemComprimindo(imgs[0], 1000);
            // RenderLogo goes to the UI thread only after _foto has been set, since it decodes
            // those bytes.
            Ui(RenderLogo);
         });
      }

      private byte[] FormatarImagemComprimindo(Bitmap bmp, int height) {
         // Scales down only when taller than the cap, keeping the aspect ratio: 4000x3000 gives
         // factor 3 and becomes 1333x1000, while an 800-pixel-high image is left as is.
         if (bmp.Height > height) {
            var factor = bmp.Height / (double)height;
            bmp = Bitmap.CreateScaledBitmap(bmp, (int)(bmp.Width / factor), height, true);
         }
         using (var stream = new System.IO.MemoryStream()) {
            // Re-encoded as JPEG at quality 80.
            bmp.Compress(Bitmap.CompressFormat.Jpeg, 80, stream);
            return stream.ToArray();
         }
      }

      private void EditarUsuario() {
         PopularUsuarioDoFormulario();
         OpResponse<string> resp = null;
         if (_ehEmbarcador) {
            resp = ProcessServices.Perfil.EditarEmbarcador(_usuario, _foto);
         } else {
            resp = ProcessServices.Perfil.EditarTransportador(_usuario, _foto);
         }
         if (!RespTokenChecker.Check(this, resp)) {
            return;
         }
         if (resp.Success) {
            // Shown with an empty title.
            UiShowToast(string.Empty, "Perfil salvo!", true);
            Finish();
         } else {
           UiShowToast(resp);
         }
      }

      private void PopularUsuarioDoFormulario() {
         _usuario.PrimeiroNome=_<EditText>(Resource.Id.primeiroNome).Text;
         _usuario.UltimoNome=_<EditText>(Resource.Id.ultimoNome).Text;
         _usuario.Email=_<EditText>(Resource.Id.email).Text;
         _usuario.DDD=_<EditText>(Resource.Id.DDD).Text;
         _usuario.Telefone=_<EditText>(Resource.Id.telefone).Text;
         _usuario.Empresa.NomeFantasia=_<EditText>(Resource.Id.InputNomeEmpresa).Text;
         _usuario.Empresa.DDD=_<EditText>(Resource.Id.InputDDD).Text;
         _usuario.Empresa.Telefone=_<EditText>(Resource.Id.InputTelefoneEmpresa).Text;
         // History is copied back only for non-shippers, the same accounts that see the history
         // area in RenderDadosDoUsuario.
         if (!_ehEmbarcador) {
            _usuario.HistoriaEmpresa=_<EditText>(Resource.Id.InputHistoriaEmpresa).Text;
         }
      }
      
      private void RenderLogo() {
         using (var bmp = BitmapFactory.DecodeByteArray(_foto, 0, _foto.Length)) {
            _<ImageView>(Resource.Id.FotoEmpresa).SetImageBitmap(bmp);
         }
      }

      private void RenderDadosDoUsuario() {
         _<EditText>(Resource.Id.InputNomeEmpresa).Text=_usuario.Empresa.NomeFantasia;
         _<EditText>(Resource.Id.InputDDD).Text=_usuario.Empresa.DDD;
         _<EditText>(Resource.Id.InputTelefoneEmpresa).Text=_usuario.Empresa.Telefone;
         _<EditText>(Resource.Id.primeiroNome).Text=_usuario.PrimeiroNome;
         _<EditText>(Resource.Id.ultimoNome).Text=_usuario.UltimoNome;
         _<EditText>(Resource.Id.email).Text=_usuario.Email;
         _<EditText>(Resource.Id.DDD).Text=_usuario.DDD;
         _<EditText>(Resource.Id.telefone).Text=_usuario.Telefone;
         // Falls back to the default user picture when the logo URL gives no image.
         _<ImageView>(Resource.Id.FotoEmpresa).SetUrlDrawable(_usuario.Empresa.URLLogoTipo, Resource.Drawable.default_user_foto);
         if (!_ehEmbarcador) {
            _(Resource.Id.placesArea).Visibility = ViewStates.Visible;
            _<EditText>(Resource.Id.InputHistoriaEmpresa).Text = _usuario.HistoriaEmpresa;
         }
      }

      private void RegisterMainInteraction() {
         _photoGrabber = new MLPhotoGrabber(this,SalvarFoto);
         // MaxSize is applied by the grabber and is separate from the 1000-pixel height cap in
         // FormatarImagemComprimindo.
         _photoGrabber.MaxSize = 300;
         // Saving runs as a queued job behind a loading area, not on the click itself.
         _(Resource.Id.btnSalvar).Click += (d, e) => QueueLoadingArea("Carregando...", EditarUsuario);
         _(Resource.Id.areaFotoEmpresa).Click += (d, e) => {
            _photoGrabber.AbrirSeletorFoto();
         };
      }
   }

   [Activity(Label = "EditarHistoriaAct")]
   public class EditarHistoriaAct : Activity {
      private ActivityUpdateReceiver _receiver;

      protected override void OnCreate(Bundle bundle) {
         base.OnCreate(bundle);
         SetContentView(Resource.Layout.editar_historia);
         _receiver=new ActivityUpdateReceiver(this);
      }

      protected override void OnResume() {
         base.OnResume();
         Application.Context.RegisterReceiver(_receiver,new IntentFilter("icone_notificacao"));
      }

      protected override void OnPause() {
         base.OnPause();
         Application.Context.UnregisterReceiver(_receiver);
      }
   }
}
