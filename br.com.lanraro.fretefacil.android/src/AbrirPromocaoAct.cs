/*
 * Runs the promotion form. OnCreate puts a new Promocao into AbrirOfertaManager.Oferta before
 * constructing the manager, adapts the shared offer layout and wires the submit and price-currency
 * buttons. Submitting queues Cadastrar, which fills the Promocao from the form and validates it
 * through the service. For air freight it then registers the promotion directly; otherwise it
 * opens EscolherTipoFreteAct for a result, and OnActivityResult queues
 * AbrirOfertaManager.Finalizar with the returned type. The price currency lives in this activity,
 * separate from the cargo currency kept on Oferta.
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
using System.Collections.Generic;
using br.com.lanraro.commons;
using br.com.lanraro.fretefacil.process;
using Android.Net;
using Android.Graphics;
using br.com.lanraro.commons.android;

namespace br.com.lanraro.fretefacil.android
{
	[Activity (ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
	public class AbrirPromocaoAct : MLActivity2
	{
		private AbrirOfertaManager _ofertaManager;
		/// <summary>
		/// Price currency chosen with BtnReal/BtnDolar; it is copied into the Promocao only when
		/// the form is read.
		/// </summary>
		private TipoMoeda _moedaPreco;

    	protected override void OnCreate (Bundle bundle)
    	{
            base.OnCreate (bundle);
            SetContentView(Resource.Layout.Frm_AbrirPromocao);
            _<TextView>(Resource.Id.TxtTitulo).Text = GetString(Resource.String.TituloAbrirPromocao);

            // BtnSalvar stays hidden here; submission goes through BtnAbrirOferta.
            _(Resource.Id.BtnSalvar).Visibility = ViewStates.Invisible;
            // Assigned before the manager is built, because its constructor reads TipoDeFrete and
            // sets the cargo currency on this object.
            AbrirOfertaManager.Oferta = new Promocao();
            AtribuirMoedaPreco(TipoMoeda.Real);
            RegisterMainInteraction();
            _ofertaManager = new AbrirOfertaManager(this);

            AdaptarLayoutParaPromocao();
    	}

        // Calligraphy
        protected override void AttachBaseContext (Context @base)
        {
            base.AttachBaseContext (new CalligraphyContextWrapper (@base));
        }

        protected override void OnActivityResult (int requestCode, Result resultCode, Intent data)
        {
            // Request code 1 is the one NavEscolherTipoFrete uses. When no data comes back,
            // nothing is submitted, and a missing tipoFrete extra falls back to Rodoviario.
            if(requestCode == 1 && data != null)
            {
                var tipoFrete = (TipoFrete)data.GetIntExtra("tipoFrete", (int)TipoFrete.Rodoviario);
                Queue(()=>
                {
                    _ofertaManager.Finalizar(tipoFrete);
                });
            }
        }

        /// <summary>
        /// Validation runs on the filled Promocao before anything is sent. If
        /// RespTokenChecker.Check fails or the response is unsuccessful, the method ends here, in
        /// the second case with a toast.
        /// </summary>
        private void Cadastrar()
        {            
            var ofertaForm = ObterPromocaoDoFormulario();
            var resp = ProcessServices.Promocao.ValidarPromocao (ofertaForm);

            if (! RespTokenChecker.Check<long> (this, resp))
                return;
            
            if (resp.Success == false) 
            {                
                UiShowToast (resp);
                return;
            }

            // Air freight is registered right here. Other types first go to EscolherTipoFreteAct,
            // and registration then happens through the manager in OnActivityResult.
            if (ofertaForm.TipoDeFrete != TipoFrete.Aereo) {
                NavEscolherTipoFrete ();
            } else {
                OpResponse<long> opResp = null;
                // opResp is assigned inside the LoadingArea action and read after LoadingArea
                // returns.
                LoadingArea("Enviando...", () => {
                    opResp = ProcessServices.Promocao.CadastrarPromocao(ofertaForm);
                });

                if (!RespTokenChecker.Check<long> (this, opResp))
                    return;
                
                if (opResp.Success) {
                    UiShowToast("Sucesso!", "Promoção cadastrada.", true);

                    ofertaForm = null;
                    NavDetalhePromocao (opResp.Data);
                }
                else 
                {                
                    UiShowToast (opResp); // Ex. erros de validação
                }
            }
        }

        /// <summary>
        /// The common fields come from the manager; the as-cast relies on OnCreate having stored a
        /// Promocao.
        /// </summary>
        private Promocao ObterPromocaoDoFormulario()
        {
            _ofertaManager.PopularOfertaDoFormulario ();
            var oferta = (AbrirOfertaManager.Oferta as Promocao);

            // The price is read with the float helper, while the cargo value uses ParseValor. The
            // currency comes from _moedaPreco, not from Oferta.
            oferta.Preco = ExtractFloatValue (Resource.Id.TxtValorPreco);
            oferta.MoedaPreco = _moedaPreco;
                
            oferta.UfOrigem = ((TextView)_ (Resource.Id.TxtUfOrigem)).Text;
            oferta.UfDestino = ((TextView)_ (Resource.Id.TxtUfDestino)).Text;

            oferta.CidadeDeOrigem = ((TextView)_ (Resource.Id.TxtCidadeOrigem)).Text;
            oferta.CidadeDeDestino = ((TextView)_ (Resource.Id.TxtCidadeDestino)).Text;
            return oferta;
        }

        private void NavDetalhePromocao(long idOferta)
        {
            var frm = new Intent(this, typeof(DetalhePromocaoAct));
            frm.PutExtra("idOferta", idOferta);
            frm.PutExtra("naoVoltar", true);
            StartActivity(frm);
        }

        private void NavEscolherTipoFrete()
        {
            var frm = new Intent(this, typeof(EscolherTipoFreteAct));
            // Sends the current freight type as an int extra and uses request code 1, the code
            // OnActivityResult checks for.
            frm.PutExtra("tipoFrete", (int)AbrirOfertaManager.Oferta.TipoDeFrete);
            StartActivityForResult (frm, 1);
        }

        private void AtribuirMoedaPreco(TipoMoeda tipo)
        {
            _moedaPreco = tipo;
            RenderBotoesMoeda ();
        }

        private void AdaptarLayoutParaPromocao()
        {
            // Preço, mostra:
            _(Resource.Id.ContainerPreco).Visibility = ViewStates.Visible;
            // CEP, oculta:
            _(Resource.Id.ContainerCep).Visibility = ViewStates.Gone;
            // Origem, mostra:
            _(Resource.Id.ContainerOrigem).Visibility = ViewStates.Visible;
            // Destino, mostra:
            _(Resource.Id.ContainerDestino).Visibility = ViewStates.Visible;
            // Datas, mostra:
            _(Resource.Id.ContainerDatas).Visibility = ViewStates.Visible;
            // Expiração, mostra:
            _(Resource.Id.ContainerExpiracao).Visibility = ViewStates.Visible;

            // The promotion screen reuses the offer layout's ids, so only hints and labels change.
            // The three dimension fields all get the TxtDescricaoNulo hint.
            _<EditText>(Resource.Id.TxtTituloOferta).Hint = GetString (Resource.String.TxtAtributoTituloPromocao);
            _<EditText>(Resource.Id.TxtPesoCarga).Hint = GetString (Resource.String.TxtAtributoPesoPromocao);
            _<EditText>(Resource.Id.TxtAltura).Hint = GetString(Resource.String.TxtDescricaoNulo);
            _<EditText>(Resource.Id.TxtLargura).Hint = GetString(Resource.String.TxtDescricaoNulo);
            _<EditText>(Resource.Id.TxtComprimento).Hint = GetString(Resource.String.TxtDescricaoNulo);
            _<EditText>(Resource.Id.TxtValorCarga).Hint = GetString (Resource.String.TxtAtributoValorPromocao);
            _<TextView>(Resource.Id.TxtLabelValorCarga).Text = GetString (Resource.String.TxtAtributoValorPromocao);
            _<TextView>(Resource.Id.TxtLabelPesoCarga).Text = GetString (Resource.String.TxtAtributoLabelPesoPromocao);
            _<TextView>(Resource.Id.TxtLabelComprimento).Text = GetString (Resource.String.TxtAtributoComprimentoPromocao);
            _<TextView>(Resource.Id.TxtLabelLargura).Text = GetString (Resource.String.TxtAtributoLarguraPromocao);
            _<TextView>(Resource.Id.TxtLabelAltura).Text = GetString (Resource.String.TxtAtributoAlturaPromocao);
        }

        private void RenderAutoComplete(View rowView, string result, int position, View convertView, ViewGroup parent)
        {
            ((TextView) rowView).Text = result;

        }

        /// <summary>
        /// Same two-state scheme as the manager's cargo-currency buttons, but driven by
        /// _moedaPreco: Dolar selects the right button, anything else selects Real.
        /// </summary>
        private void RenderBotoesMoeda()
        {
            var btnReal = _<Button>(Resource.Id.BtnReal);
            var btnDolar = _<Button>(Resource.Id.BtnDolar);

            if (_moedaPreco == TipoMoeda.Dolar)
            {
                btnReal.SetBackgroundResource(Resource.Drawable.BtnCidadeDeselecionado);
                btnReal.SetTextColor(Resources.GetColor(Resource.Color.Preto));
                btnDolar.SetBackgroundResource(Resource.Drawable.BtnDireitaSelecionado);
                btnDolar.SetTextColor(Resources.GetColor(Resource.Color.Branco));
            }
            else
            {
                btnReal.SetBackgroundResource(Resource.Drawable.BtnCidadeSelecionado);
                btnReal.SetTextColor(Resources.GetColor(Resource.Color.Branco));
                btnDolar.SetBackgroundResource(Resource.Drawable.BtnDireitaDeselecionado);
                btnDolar.SetTextColor(Resources.GetColor(Resource.Color.Preto));
            }
        }

        private void RegisterMainInteraction()
        {
            _(Resource.Id.BtnAbrirOferta).Click += (d, e) =>
            {
                Queue(Cadastrar);
            };

            _(Resource.Id.BtnReal).Click += (d, e) =>
            {
                AtribuirMoedaPreco(TipoMoeda.Real);
            };
            _(Resource.Id.BtnDolar).Click += (d, e) =>
            {
                AtribuirMoedaPreco(TipoMoeda.Dolar);
            };

            // The price field gets the same two-decimal, comma-separated rewrite on focus loss as
            // the cargo value.
            AbrirOfertaManager.AdicionarCorretorDePreco (this, Resource.Id.TxtValorPreco);
        }
    }
}
