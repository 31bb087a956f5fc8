/*
 * Collects a new freight quotation from a form and submits it. OnCreate resets the shared
 * AbrirOfertaManager.Oferta to an empty Pedido. The CEP handlers fill it with looked-up addresses,
 * and ObterPedidoDoFormulario completes it with the typed fields. Cadastrar validates that order:
 * a valid non-passenger order goes to EscolherTipoFreteAct to pick a subtype, whose result comes
 * back through OnActivityResult, while a passenger order is finalized at once. Steps that call
 * services are run through Queue, and the view changes they make go through Ui.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Views;
using Android.Widget;

using br.com.lanraro.commons.android;
using br.com.lanraro.commons.model;
using br.com.lanraro.fretefacil.model;
using br.com.lanraro.fretefacil.process;

namespace br.com.lanraro.fretefacil.android
{
    [Activity(ScreenOrientation = ScreenOrientation.Portrait)]
    public class AbrirCotacaoAct : MLActivity2
    {
        /// <summary>
        /// Created last in OnCreate, after Oferta has been reset; used both to read the form and to
        /// finalize the order.
        /// </summary>
        AbrirOfertaManager _ofertaManager;
        
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.AbrirCotacao);

            _<TextView>(Resource.Id.textViewNavbarTitulo).Text = GetString(Resource.String.navbarTitleAbrirCotacao);
            _(Resource.Id.navbarBarIndicadorAtualizacao).Visibility = ViewStates.Invisible;

            // Reset before the handlers are registered, so CEP lookups and the form reader work on
            // a fresh order rather than one left from an earlier screen.
            AbrirOfertaManager.Oferta = new Pedido();

            RegisterMainInteraction();
            RenderEditTextMasks();

            _ofertaManager = new AbrirOfertaManager(this);
        }

        protected override void AttachBaseContext(Context @base)
        {
            base.AttachBaseContext(new Calligraphy.CalligraphyContextWrapper(@base));
        }

        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            // Request code 1 is the one NavEscolherTipoFrete starts with; data is null when the
            // chooser is closed without setting a result, and then nothing is finalized.
            if (requestCode == 1 && data != null)
            {
                // A missing extra falls back to road freight.
                var tipoFrete = (TipoFrete)data.GetIntExtra("tipoFrete", (int)TipoFrete.Rodoviario);
                Queue(() => _ofertaManager.Finalizar(tipoFrete));
            }
        }

        void Cadastrar()
        {
            Pedido pedido = ObterPedidoDoFormulario();
            // Validation runs on the fully populated order; a failed token check ends the method
            // here, and a failed validation shows the response as a toast.
            OpResponse<long> resp = ProcessServices.Cotacao.ValidarPedido(pedido);
            if (!RespTokenChecker.Check(this, resp))
                return;

            if (!resp.Success)
            {
                UiShowToast(resp);
                return;
            }

            // Passenger freight has no subtype to choose, so it is finalized directly; every other
            // type first opens the subtype chooser and is finished in OnActivityResult.
            if (pedido.TipoDeFrete != TipoFrete.Passageiro)
            {
                NavEscolherTipoFrete();
            }
            else
            {
                _ofertaManager.Finalizar(TipoFrete.Passageiro);
            }
        }

        /// <summary>
        /// Obtem o pedido do que foi especificado no formulário
        /// </summary>
        /// <returns>Pedido preenchido</returns>
        Pedido ObterPedidoDoFormulario()
        {
            // The manager fills the shared Oferta from the form first; this method then adds
            // address details and responsibilities on top of it.
            _ofertaManager.PopularOfertaDoFormulario();

            Pedido pedido = AbrirOfertaManager.Oferta as Pedido;

            // CEP, number and complement are stored only when the order already holds an origin
            // address, such as one set by PopularEnderecoOrigemDoCep; otherwise they are dropped.
            if(pedido.EnderecoOrigem != null)
            {
                pedido.EnderecoOrigem.Cep = _<EditText>(Resource.Id.textViewCEPOrigem).Text;
                pedido.EnderecoOrigem.Numero = ExtractIntValue(Resource.Id.textViewNumOrigem);
                pedido.EnderecoOrigem.Complemento = _<EditText>(Resource.Id.textViewComplOrigem).Text;
            }

            if (pedido.EnderecoDestino != null)
            {
                pedido.EnderecoDestino.Cep = _<EditText>(Resource.Id.textViewCEPDestino).Text;
                pedido.EnderecoDestino.Numero = ExtractIntValue(Resource.Id.textViewNumDestino);
                pedido.EnderecoDestino.Complemento = _<EditText>(Resource.Id.textViewComplDestino).Text;
            }
            
            // A result of -1 leaves the responsibility untouched. Otherwise the index is shifted
            // by one to form the enum value, so the first radio button gives (TipoResponsavel)1
            // and the second (TipoResponsavel)2.
            var radioGroupRespCarga = ExtractRadioGroupSelectedIndex(Resource.Id.radioGroupRespCarga);
            if (radioGroupRespCarga > -1)
            {
                pedido.ResponsavelEmbarque = (TipoResponsavel)radioGroupRespCarga + 1;
            }

            var radioGroupRespDescarga = ExtractRadioGroupSelectedIndex(Resource.Id.radioGroupRespDescarga);
            if (radioGroupRespDescarga > -1)
            {
                pedido.ResponsavelDesembarque = (TipoResponsavel)radioGroupRespDescarga + 1;
            }

            var radioGroupRespSeguro = ExtractRadioGroupSelectedIndex(Resource.Id.radioGroupRespSeguro);
            if (radioGroupRespSeguro > -1)
            {
                pedido.ResponsavelSeguro = (TipoResponsavel)radioGroupRespSeguro + 1;
            }

            pedido.TipoDeCarga = _<EditText>(Resource.Id.textViewTipoCarga).Text;
            
            return pedido;
        }

        /// <summary>
        /// Popula o endereço por meio do cep digitado
        /// </summary>
        void PopularEnderecoOrigemDoCep()
        {
            String cep = _<EditText>(Resource.Id.textViewCEPOrigem).Text;

            // The mask makes a complete CEP nine characters, e.g. 12345-678, so partial input
            // triggers no lookup.
            if (String.IsNullOrWhiteSpace(cep) || cep.Trim().Length < 9)
                return;

            // The result is written into the shared Oferta and only the label update is sent to
            // Ui; a failed lookup leaves both the order and the label unchanged.
            OpResponse<ViaCep> resp = ProcessServices.Google.CarregarCep(cep);
            if (resp.Success)
            {
                Pedido pedido = AbrirOfertaManager.Oferta as Pedido;
                pedido.SetarEnderecoOrigem(resp.Data);

                Ui(() => _<TextView>(Resource.Id.textViewEnderecoOrigem).Text = pedido.EnderecoOrigem.Exibicao());
            }
        }

        /// <summary>
        /// Popula o endereço por meio do cep digitado
        /// </summary>
        void PopularEnderecoDestinoDoCep()
        {
            String cep = _<EditText>(Resource.Id.textViewCEPDestino).Text;

            if (String.IsNullOrWhiteSpace(cep) || cep.Trim().Length < 9)
                return;

            OpResponse<ViaCep> resp = ProcessServices.Google.CarregarCep(cep);
            if (resp.Success)
            {
                Pedido pedido = AbrirOfertaManager.Oferta as Pedido;
                pedido.SetarEnderecoDestino(resp.Data);

                Ui(() => _<TextView>(Resource.Id.textViewEnderecoDestino).Text = pedido.EnderecoDestino.Exibicao());
            }
        }

        void NavEscolherTipoFrete()
        {
            var mIntent = new Intent(this, typeof(EscolherTipoFreteAct));
            // Passes the current freight type so the chooser starts its path from it; request code
            // 1 is what OnActivityResult waits for.
            mIntent.PutExtra("tipoFrete", (int)AbrirOfertaManager.Oferta.TipoDeFrete);
            
            StartActivityForResult(mIntent, 1);
        }

        void RenderEditTextMasks()
        {
            // Both CEP fields use the same nine-character mask, which is the length the lookup
            // methods require.
            _<MaskedEditText>(Resource.Id.textViewCEPOrigem).Mask = "#####-###";
            _<MaskedEditText>(Resource.Id.textViewCEPDestino).Mask = "#####-###";
        }

        void RegisterMainInteraction()
        {
            _(Resource.Id.btnCadastrar).Click += delegate
            {
                Queue(Cadastrar);
            };

            // Fires on every keystroke and queues a lookup each time; the length check inside
            // skips everything but a complete CEP.
            _<EditText>(Resource.Id.textViewCEPOrigem).TextChanged += new EventHandler<Android.Text.TextChangedEventArgs>((object sender, Android.Text.TextChangedEventArgs e) => {
                Queue(PopularEnderecoOrigemDoCep);
            });

            _<EditText>(Resource.Id.textViewCEPDestino).TextChanged += new EventHandler<Android.Text.TextChangedEventArgs>((object sender, Android.Text.TextChangedEventArgs e) => {
                Queue(PopularEnderecoDestinoDoCep);
            });
        }
    }
}
