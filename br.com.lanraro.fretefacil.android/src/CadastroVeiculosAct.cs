/*
 * Last step of a transporter sign-up, where the user builds a list of favorite vehicle types and
 * submits the whole registration. The activity creates a VeiculosFavoritosManager that draws the
 * list into linearVeiculos, adds entries by opening EscolherTipoFreteAct with request code 1, and
 * removes them through a button on each row. The picker's result comes back to the activity's
 * OnActivityResult, which hands the chosen type to the manager. Submitting sends the user and
 * photo held in static fields of CadastroFormularioAct along with the list; on success those
 * fields are cleared and LoginAct is opened.
 */
using System.Collections.Generic;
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
   public class CadastroVeiculosAct : MLActivity2 {
      private VeiculosFavoritosManager _man;
      
      protected override void OnCreate(Bundle bundle) {
         base.OnCreate(bundle);
         SetContentView(Resource.Layout.cad_veiculos);
         _<TextView>(Resource.Id.titulo).Text = GetString(Resource.String.veiculos);
         _(Resource.Id.notificacoes).Visibility = ViewStates.Invisible;
         RegisterMainInteraction();
         // Created after SetContentView because its constructor looks up the add button and the
         // list container in the layout.
         _man=new VeiculosFavoritosManager(this);
      }

      protected override void AttachBaseContext(Context @base) {
         base.AttachBaseContext(new Calligraphy.CalligraphyContextWrapper(@base));
      }

      protected override void OnActivityResult(int requestCode, Result resultCode, Intent data) {
         // Only request code 1, the picker opened by the manager, is handled, and a result with no
         // data is ignored; resultCode itself is not checked.
         if (requestCode != 1 || data == null) {
            return;
         }
         // An extra that is missing falls back to Rodoviario.
         var tipo = (TipoFrete)data.GetIntExtra("tipoFrete", (int)TipoFrete.Rodoviario);
         _man.AdicionarVeiculoFavorito(tipo);
      }

      private void Cadastrar() {
         OpResponse<LoginResponse> resp=null;
         LoadingArea("Enviando...", () => {
            // The list is copied onto the static user inside the loading area, so whatever the
            // list holds at submit time is sent.
            CadastroFormularioAct.Usuario.FreteFavoritas = _man.VeiculosFavoritos;
            resp = ProcessServices.Perfil.CadastrarTransportador(CadastroFormularioAct.Usuario, CadastroFormularioAct.Foto);
         });
         // When RespTokenChecker.Check returns false, this method shows nothing further.
         if (!RespTokenChecker.Check(this, resp)) {
            return;
         }
         if (resp.Success) {
            // Clearing the static user and photo means a later sign-up starts empty.
            CadastroFormularioAct.Usuario = null;
            CadastroFormularioAct.Foto = null;
            UiShowToast("Sucesso!", "Aguarde a aprovação de seu cadastro", true);
            Ui(NavLogin);
         } else {
            UiShowToast(resp);
         }
      }

      private void NavLogin() {
         this.StartActivityClearTask(typeof(LoginAct));
      }

      private void RegisterMainInteraction() {
         _(Resource.Id.btnEnviar).Click += (d, e) => Queue(Cadastrar);
      }
   }

   /// <summary>
   /// Owns the favorite vehicle list of a host activity and redraws the whole list after every
   /// change made through it.
   /// </summary>
   public class VeiculosFavoritosManager {
      private Activity _act;
      private List<TipoFrete> _veiculosFavoritos;

      public VeiculosFavoritosManager(Activity act, List<TipoFrete> veiculosFavoritos) {
         _act = act;
         // Going through the setter draws the list as soon as the manager is built.
         VeiculosFavoritos = veiculosFavoritos;
         RegisterAddInteraction();
      }
      public VeiculosFavoritosManager(Activity act)
         : this(act, new List<TipoFrete>()) {
      }

      public List<TipoFrete> VeiculosFavoritos {
         get {
            return _veiculosFavoritos; 
         }
         // Only replacing the list through this setter, or calling the add and remove methods,
         // redraws; changing the returned list directly does not.
         set {
            _veiculosFavoritos = value;
            RenderVeiculosFavoritos();
         }
      }

      public void AdicionarVeiculoFavorito(TipoFrete veiculo) {
         // List.Add does not check for duplicates, so the same type can be added twice and gets
         // two rows.
         VeiculosFavoritos.Add(veiculo);
         RenderVeiculosFavoritos();
      }

      private void RemoverVeiculo(TipoFrete veiculo) {
         // Remove drops the first equal entry, so with duplicates either row's button removes one
         // copy, which draws the same result.
         VeiculosFavoritos.Remove(veiculo);
         RenderVeiculosFavoritos();
      }

      private void NavEscolherTipoFrete() {
         var i = new Intent(_act, typeof (EscolherTipoFreteAct));
         // The picker is opened at the root of the vehicle tree (Todos) and must return its choice
         // as the tipoFrete extra with request code 1.
         i.PutExtra("tipoFrete", (int)TipoFrete.Todos);
         _act.StartActivityForResult(i, 1);
      }

      private void RenderVeiculosFavoritos() {
         var veics = _act._<LinearLayout>(Resource.Id.linearVeiculos);
         // Rows are rebuilt from scratch on each render, so old rows and their click handlers go
         // away together.
         veics.RemoveAllViews();
         // One LayoutParams object with 15-pixel margins on every side is shared by all rows.
         var layoutParams = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, LinearLayout.LayoutParams.WrapContent);
         layoutParams.SetMargins(15, 15, 15, 15);
         foreach (var veiculo in _veiculosFavoritos) {
            var rowView = _act.LayoutInflater.Inflate(Resource.Layout.frag_veiculo, null);
            rowView.LayoutParameters = layoutParams;
            RenderVeiculo(rowView,veiculo);
            veics.AddView(rowView);
         }
      }

      private void RenderVeiculo(View rowView, TipoFrete veiculo) {
         rowView._<TextView>(Resource.Id.labelVeiculo).Text = DetalheOfertaManager.FormatarTipoFrete(veiculo);
         // The handler captures this row's vehicle value, which is what Remove later matches
         // against.
         rowView._<Button>(Resource.Id.btnRemoverVeiculo).Click += (d, e) => RemoverVeiculo(veiculo);
      }

      private void RegisterAddInteraction() {
         _act._<Button>(Resource.Id.btnAdicionarVeiculo).Click += (d, e) => NavEscolherTipoFrete();
      }
   }
}
