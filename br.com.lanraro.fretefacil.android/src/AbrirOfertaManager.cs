/*
 * Fills and submits a freight offer form on behalf of a host MLActivity2. The constructor wires
 * the freight-type and cargo-currency buttons, sets the date masks and defaults the cargo currency
 * to Real. PopularOfertaDoFormulario then copies the field values into the static Oferta, and
 * Finalizar sends it to the Pedido or Promocao service and opens the matching detail screen.
 * Oferta is the state shared with the host activity, which must assign it before constructing the
 * manager because the constructor already reads and writes it.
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
using System.Globalization;
using Android.Graphics;
using br.com.lanraro.commons.android;

namespace br.com.lanraro.fretefacil.android
{
    public class AbrirOfertaManager
    {
        /// <summary>
        /// Static, so it holds one offer in progress shared by the host activity and the manager.
        /// Whether it is a Pedido or a Promocao depends on which screen assigned it.
        /// </summary>
        public static Oferta Oferta;
        MLActivity2 _act;

        /// <summary>
        /// Order matters: RenderTipoFrete reads Oferta.TipoDeFrete, and AtribuirMoedaCarga
        /// overwrites any cargo currency already on Oferta with Real. Oferta must therefore be
        /// non-null before this runs.
        /// </summary>
        public AbrirOfertaManager (MLActivity2 act)
        {
            _act = act;
            RegisterMainInteraction ();
            RenderTipoFrete ();
            RenderMaskedEditTexts ();
            AtribuirMoedaCarga (TipoMoeda.Real);
        }

        /// <summary>
        /// Only the fields common to every offer are copied here; subtype fields, such as a
        /// Promocao's price, are filled by the caller afterwards.
        /// </summary>
        public void PopularOfertaDoFormulario()
        {
            Oferta.Titulo = ((TextView)_act._ (Resource.Id.TxtTituloOferta)).Text;

            Oferta.DataDeSaida = MLActivity2.ExtractDateTimeValue(_act, Resource.Id.TxtDataSaida);
            Oferta.DataDeChegada = MLActivity2.ExtractDateTimeValue (_act, Resource.Id.TxtDataChegada);

            Oferta.DataExpiracao = MLActivity2.ExtractDateTimeValue(_act, Resource.Id.TxtDataExpiracao);

            // Hour and minute are added only when the expiry date is not DateTime.MinValue.
            // TimeSpan normalizes overflow: on a midnight date, 14 and 30 give 14:30, while 25 and
            // 0 give 01:00 of the next day.
            if (Oferta.DataExpiracao != DateTime.MinValue) 
            {
                var horas = MLActivity2.ExtractIntValue(_act, Resource.Id.TxtHoraExpiracao);
                var minutos = MLActivity2.ExtractIntValue(_act, Resource.Id.TxtMinutoExpiracao);
                TimeSpan horaEMinuto = new TimeSpan (horas, minutos, 0);
                Oferta.DataExpiracao += horaEMinuto;
            }

            Oferta.Altura = MLActivity2.ExtractFloatValue(_act, Resource.Id.TxtAltura);
            Oferta.Largura = MLActivity2.ExtractFloatValue(_act, Resource.Id.TxtLargura);
            Oferta.Profundidade = MLActivity2.ExtractFloatValue(_act, Resource.Id.TxtComprimento);

            // The cargo value goes through ParseValor instead of the float helper, so either
            // decimal separator is read.
            string valor = ((TextView)_act._ (Resource.Id.TxtValorCarga)).Text;
            Oferta.ValorCarga = ParseValor(valor);
            Oferta.PesoCarga = MLActivity2.ExtractFloatValue(_act, Resource.Id.TxtPesoCarga);

            Oferta.InfoAdicional = ((TextView)_act._ (Resource.Id.TxtInfoAdicional)).Text;
        }

        /// <summary>
        /// Accepts "1234,56" or "1234.56". Text that does not parse gives 0, because TryParse
        /// leaves the result at zero and its return value is never checked.
        /// </summary>
        private double ParseValor(string valor)
        {
            // Turning the comma into a dot lets the invariant culture read it, e.g. "1234,56"
            // becomes "1234.56" and parses to 1234.56.
            valor = valor.Replace(',', '.');
            double result;
            Double.TryParse(valor, NumberStyles.Any, CultureInfo.InvariantCulture, out result);
            return result;
        }

        /// <summary>
        /// Re-rendering right after the assignment keeps the highlighted icon and the submit
        /// button's text in step with Oferta.
        /// </summary>
        private void AlterarTipoFrete(TipoFrete tipo)
        {
            Oferta.TipoDeFrete = tipo;
            RenderTipoFrete ();
        }

        private void AtribuirMoedaCarga(TipoMoeda tipo)
        {
            Oferta.MoedaValorCarga = tipo;
            RenderBotoesMoedaCarga ();
        }

        /// <summary>
        /// The freight type is stored first so the service receives it, and the service that runs
        /// depends on Oferta's runtime type. resp is assigned inside the LoadingArea action and
        /// read after LoadingArea returns.
        /// </summary>
        public void Finalizar(TipoFrete tipoFrete)
        {
            Oferta.TipoDeFrete = tipoFrete;
            OpResponse<long> resp = null;

            MLActivity2.LoadingArea(_act, "Enviando...", () => {
                // Acao a ser realizada
                if(Oferta is Pedido) {
                    resp = ProcessServices.Cotacao.CadastrarPedido(Oferta as Pedido);
                } else if (Oferta is Promocao) {
                    resp = ProcessServices.Promocao.CadastrarPromocao(Oferta as Promocao);
                }
            });

            if (!RespTokenChecker.Check<long> (_act, resp))
                return;

            if (resp.Success) {
                // Mensagem para o usuario
                if (Oferta is Pedido) {
                    MLActivity2.UiShowToast(_act, "Sucesso!", "Pedido cadastrado com sucesso.", true);
                    NavDetalheCotacao(resp.Data);

                } else {
                    MLActivity2.UiShowToast(_act, "Sucesso!", "Promoção cadastrado com sucesso.", true);
                    NavDetalhePromocao(resp.Data);
                }
            }
            else 
                MLActivity2.UiShowToast (_act, resp); // Ex. erros de validação
        }

        private void NavDetalheCotacao(long idOferta)
        {
            // The new id travels as idOferta, with naoVoltar set to true, the same extras
            // NavDetalhePromocao sends to its own screen.
            var frm = new Intent(_act, typeof(DetalheCotacaoAct));
            frm.PutExtra("idOferta", idOferta);
            frm.PutExtra("naoVoltar", true);
            _act.StartActivity(frm);
        }

        private void NavDetalhePromocao(long idOferta)
        {
            var frm = new Intent(_act, typeof(DetalhePromocaoAct));
            frm.PutExtra("idOferta", idOferta);
            frm.PutExtra("naoVoltar", true);
            _act.StartActivity(frm);
        }

        private void RenderTipoFrete()
        {
            // Seleciona Button do Tipo de Frete
            switch (Oferta.TipoDeFrete) {
            case TipoFrete.Rodoviario: SelecionarBotaoRodoviario (); break;
            case TipoFrete.Maritimo: SelecionarBotaoNaval (); break;
            case TipoFrete.Aereo: SelecionarBotaoAereo (); break;
            }

            // Only road freight gets the TxtAbrirCotacao label; every other type gets
            // TxtAbrirCotacaoDependencia.
            if (Oferta.TipoDeFrete == TipoFrete.Rodoviario) {
                _act._<Button> (Resource.Id.BtnAbrirOferta).Text = _act.GetString (Resource.String.TxtAbrirCotacao);
            } else {
                _act._<Button> (Resource.Id.BtnAbrirOferta).Text = _act.GetString (Resource.String.TxtAbrirCotacaoDependencia);
            }
        }

        /// <summary>
        /// Each Selecionar method sets all three icons, one active and two inactive, so the
        /// previous selection is cleared without being tracked.
        /// </summary>
        private void SelecionarBotaoRodoviario()
        {
            // Button ao clicado => efeito de "on"
            _act._<Button> (Resource.Id.BtnRodoviario).SetCompoundDrawablesWithIntrinsicBounds(
                null, _act.Resources.GetDrawable(Resource.Drawable.TipoFreteRodoviarioAtivo), null, null);

            // Botao aos nao clicados => efeito de "off"
            _act._<Button> (Resource.Id.BtnMaritimo).SetCompoundDrawablesWithIntrinsicBounds(
                null, _act.Resources.GetDrawable(Resource.Drawable.TipoFreteMaritimoInativo), null, null);

            _act._<Button> (Resource.Id.BtnAereo).SetCompoundDrawablesWithIntrinsicBounds(
                null, _act.Resources.GetDrawable(Resource.Drawable.TipoFreteAereoInativo), null, null);
        }

        private void SelecionarBotaoNaval()
        {
            // Button ao clicado => efeito de "on"
            _act._<Button>(Resource.Id.BtnMaritimo).SetCompoundDrawablesWithIntrinsicBounds(
                null, _act.Resources.GetDrawable(Resource.Drawable.TipoFreteMaritimoAtivo), null, null);

            // Botao aos nao clicados => efeito de "off"
            _act._<Button>(Resource.Id.BtnRodoviario).SetCompoundDrawablesWithIntrinsicBounds(
                null, _act.Resources.GetDrawable(Resource.Drawable.TipoFreteRodoviarioInativo), null, null);
            
            _act._<Button>(Resource.Id.BtnAereo).SetCompoundDrawablesWithIntrinsicBounds(
                null, _act.Resources.GetDrawable(Resource.Drawable.TipoFreteAereoInativo), null, null);
        }

        private void SelecionarBotaoAereo()
        {
            // Button ao clicado => efeito de "on"
            _act._<Button>(Resource.Id.BtnAereo).SetCompoundDrawablesWithIntrinsicBounds(
                null, _act.Resources.GetDrawable(Resource.Drawable.TipoFreteAereoAtivo), null, null);

            // Botao aos nao clicados => efeito de "off"
            _act._<Button>(Resource.Id.BtnRodoviario).SetCompoundDrawablesWithIntrinsicBounds(
                null, _act.Resources.GetDrawable(Resource.Drawable.TipoFreteRodoviarioInativo), null, null);

            _act._<Button>(Resource.Id.BtnMaritimo).SetCompoundDrawablesWithIntrinsicBounds(
                null, _act.Resources.GetDrawable(Resource.Drawable.TipoFreteMaritimoInativo), null, null);
        }

        private void RenderMaskedEditTexts()
        {
            _act._<MaskedEditText>(Resource.Id.TxtDataSaida).Mask = "##/##/####";
            _act._<MaskedEditText>(Resource.Id.TxtDataChegada).Mask = "##/##/####";
            _act._<MaskedEditText>(Resource.Id.TxtDataExpiracao).Mask = "##/##/####";
        }

        /// <summary>
        /// Dolar highlights the right-hand button. Any other currency, Real included, highlights
        /// the Real button, so exactly one appears selected.
        /// </summary>
        private void RenderBotoesMoedaCarga()
        {
            var btnReal = _act._<Button>(Resource.Id.BtnMoedaReal);
            var btnDolar = _act._<Button>(Resource.Id.BtnMoedaDolar);

            if (Oferta.MoedaValorCarga == TipoMoeda.Dolar)
            {
                btnReal.SetBackgroundResource(Resource.Drawable.BtnCidadeDeselecionado);
                btnReal.SetTextColor(_act.Resources.GetColor(Resource.Color.Preto));
                btnDolar.SetBackgroundResource(Resource.Drawable.BtnDireitaSelecionado);
                btnDolar.SetTextColor(_act.Resources.GetColor(Resource.Color.Branco));
            }
            else
            {
                btnReal.SetBackgroundResource(Resource.Drawable.BtnCidadeSelecionado);
                btnReal.SetTextColor(_act.Resources.GetColor(Resource.Color.Branco));
                btnDolar.SetBackgroundResource(Resource.Drawable.BtnDireitaDeselecionado);
                btnDolar.SetTextColor(_act.Resources.GetColor(Resource.Color.Preto));
            }
        }

        /// <summary>
        /// Also attached by AbrirPromocaoAct to its price field. On focus loss the number is
        /// rewritten with two decimals and a comma: 12.5 gives "12.50" under a dot culture and then
        /// "12,50"; under a comma culture F2 already yields "12,50" and Replace changes nothing.
        /// </summary>
        public static void AdicionarCorretorDePreco(MLActivity2 act, int editTextResId)
        {
            var view = act._<EditText>(editTextResId);
            view.FocusChange += (sender, e) =>
            {
                // Only losing focus triggers the rewrite, so the text is not changed while it is
                // being typed.
                if(e.HasFocus == false)
                {
                    var valor = MLActivity2.ExtractFloatValue(act, editTextResId);
                    string resultado = valor.ToString("F2");
                    resultado = resultado.Replace(".", ",");
                    view.Text = resultado;
                }
            };
        }

        private void RegisterMainInteraction()
        {
            // These buttons only change Oferta and re-render; nothing is sent until Finalizar.
            _act._ (Resource.Id.BtnRodoviario).Click += (d, e) =>
            {
                AlterarTipoFrete(TipoFrete.Rodoviario);
            };
            _act._ (Resource.Id.BtnMaritimo).Click += (d, e) =>
            {
                AlterarTipoFrete(TipoFrete.Maritimo);
            };
            _act._ (Resource.Id.BtnAereo).Click += (d, e) =>
            {
                AlterarTipoFrete(TipoFrete.Aereo);
            };

            _act._(Resource.Id.BtnMoedaReal).Click += (d, e) =>
            {
                AtribuirMoedaCarga(TipoMoeda.Real);
            };
            _act._(Resource.Id.BtnMoedaDolar).Click += (d, e) =>
            {
                AtribuirMoedaCarga(TipoMoeda.Dolar);
            };

            AdicionarCorretorDePreco(_act, Resource.Id.TxtValorCarga);
        }
    }
}
