/*
 * Collects an origin and destination state and city, a price and a company picked from an
 * autocomplete, then registers a closed promotion and opens its detail screen. OnCreate sets the
 * layout and title, hides the notifications icon, wires the item click and the generate button,
 * then builds the company adapter. Picking a suggestion writes the company id into the shared
 * _promocao right away. Pressing the button queues Cadastrar, which copies the text fields into
 * that same object, sends it while a loading area is shown, and either navigates to the new offer
 * or shows the failed response as a toast.
 */
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using br.com.lanraro.commons.android;
using br.com.lanraro.commons.model;
using br.com.lanraro.fretefacil.model;
using br.com.lanraro.fretefacil.process;

namespace br.com.lanraro.fretefacil.android {
   [Activity(ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
   public class AbrirVoucherAct : MLActivity2 {
      /// <summary>
      /// Lives as long as the screen and is filled at two moments: the company when a suggestion is
      /// picked, the other fields on submit. A company picked earlier stays set until another
      /// suggestion is picked.
      /// </summary>
      private Promocao _promocao = new Promocao();
      private AutoCompleteAdapter<Empresa> _adapterRazaoSocial;

      protected override void OnCreate(Bundle bundle) {
         base.OnCreate(bundle);
         SetContentView(Resource.Layout.abrir_voucher);
         _<TextView>(Resource.Id.titulo).Text = GetString(Resource.String.novo_voucher);
         _(Resource.Id.notificacoes).Visibility = ViewStates.Invisible;
         RegisterMainInteraction();
         IniciarAutoComplete();
      }

      private void Cadastrar() {
         PopularPromocao();
         OpResponse<Promocao> resp = null;
         // resp is assigned inside the loading-area lambda and is only read after LoadingArea
         // returns.
         LoadingArea("Enviando...", () => {
            resp = ProcessServices.Promocao.CadastrarPromocaoFechada(_promocao);
         });
         if (resp.Success) {
            NavDetalhePromocao(resp.Data.IdOferta);
         }else{
            UiShowToast(resp);
         }
      }

      private void IniciarAutoComplete() {
         var textoRazaoSocialEmpresa = _<AutoCompleteTextView>(Resource.Id.textoRazaoSocialEmpresa);
         // The lookup lambda asks for companies whose razão social matches the typed prefix; a
         // failed call yields null instead of a list.
         _adapterRazaoSocial = new AutoCompleteAdapter<Empresa>(this, Resource.Layout.item_autocomplete_cidade, prefixo => {
            OpResponse<IList<Empresa>> resp = ProcessServices.Perfil.ListarEmpresasPorRazaoSocial(prefixo);
            if (resp.Success) {
               return resp.Data;
            }
            return null;
         }, RenderAutoComplete, 3, 1000);
         textoRazaoSocialEmpresa.Adapter = _adapterRazaoSocial;
      }

      /// <summary>
      /// position indexes the adapter's current suggestions, and the company id is stored as the
      /// IdUsuario of the interest's author.
      /// </summary>
      private void PopularRazaoSocial(int position) {
         _promocao.InteresseEscolhido = new Interesse() {
            Autor = new Usuario() {
               IdUsuario = _adapterRazaoSocial.GetValue(position).IdEmpresa
            }
         };
      }

      private void PopularPromocao() {
         _promocao.UfOrigem = _<EditText>(Resource.Id.textoEstadoOrigem).Text;
         _promocao.UfDestino = _<EditText>(Resource.Id.textoEstadoDestino).Text;
         _promocao.CidadeDeOrigem = _<EditText>(Resource.Id.textoCidadeOrigem).Text;
         _promocao.CidadeDeDestino = _<EditText>(Resource.Id.textoCidadeDestino).Text;
         // The price field also gets the price corrector attached in RegisterMainInteraction.
         _promocao.Preco = ExtractFloatValue(Resource.Id.textoPrecoVoucher);
      }

      private void NavDetalhePromocao(long idOferta) {
         Intent i = new Intent(this, typeof(DetalhePromocaoAct));
         i.PutExtra("idOferta", idOferta);
         i.PutExtra("naoVoltar", true);
         StartActivity(i);

      }


      private void RenderAutoComplete(View rowView, Empresa result, int position, View convertView, ViewGroup parent) {
         ((TextView)rowView).Text = result.RazaoSocial;
      }

      private void RegisterMainInteraction() {
         _<AutoCompleteTextView>(Resource.Id.textoRazaoSocialEmpresa).ItemClick += (sender, e) => PopularRazaoSocial(e.Position);
         // Cadastrar is queued rather than run inside the click handler.
         _(Resource.Id.btnGerarVoucher).Click += (d, e) => Queue(Cadastrar);
         AbrirOfertaManager.AdicionarCorretorDePreco(this, Resource.Id.textoPrecoVoucher);
      }
   }
}
