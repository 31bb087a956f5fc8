/*
 * Lets the user send a bid on an order that arrives as the "pedido" extra. The bid starts in
 * reais. The currency buttons switch the currency and repaint themselves. Only the price fields
 * that the order leaves open to negotiation are enabled. On send, the queued handler builds the
 * bid from the form, posts it for the order's offer id inside a loading area, and closes the
 * screen on success.
 */
using System;

using Android.Views;
using Android.Widget;
using Android.App;
using Android.Content.PM;
using Android.OS;

using br.com.lanraro.commons.model;
using br.com.lanraro.fretefacil.model;
using br.com.lanraro.fretefacil.process;

namespace br.com.lanraro.fretefacil.android
{
	[Activity(ScreenOrientation = ScreenOrientation.Portrait)]
	public class DarLanceCotacaoAct : br.com.lanraro.commons.android.MLActivity2
	{
		private InteresseEmPedido _novoInteresse;
		private Pedido _pedido;

		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);
			SetContentView(Resource.Layout.DarLanceCotacaoAct);

			this._<TextView>(Resource.Id.txvTituloAd).Text = GetString(Resource.String.titulo_dar_lance);

			this._<Button>(Resource.Id.btnEnviarNaoEnviarForum).Visibility = ViewStates.Invisible;

			// The order must be loaded here, before EnableFields runs, because EnableFields reads
			// its responsibility settings.
			_pedido = GetObjectExtra<Pedido>("pedido");

			// A fresh bid is created and given a currency before RenderBotoesMoeda runs, because
			// that method reads MoedaPreco to choose each button's look.
			_novoInteresse = new InteresseEmPedido();
			_novoInteresse.MoedaPreco = TipoMoeda.Real;

			RegisterMainInteraction();
			RenderBotoesMoeda();
			EnableFields();
		}

		protected override void AttachBaseContext(Android.Content.Context @base)
		{
			base.AttachBaseContext(new Calligraphy.CalligraphyContextWrapper(@base));
		}

		private void DarInteresseEmPedido()
		{
			// The total price is the sum of all five price fields. For example, 100, 20, 0, 30 and
			// 0 give a bid of 150.
			_novoInteresse.Preco		= (ExtractFloatValue(Resource.Id.tPreco) + ExtractFloatValue(Resource.Id.tPreco2) + ExtractFloatValue(Resource.Id.tPreco3) + ExtractFloatValue(Resource.Id.tPreco4) + ExtractFloatValue(Resource.Id.tPreco5));
			// The deadline is typed in days and stored in hours, so 3 days become 72.
			_novoInteresse.PrazoHoras	= (ExtractIntValue(Resource.Id.tPrazo) * 24);

			_novoInteresse.FormaDePagamento = this._<EditText>(Resource.Id.tPagamento).Text;
			_novoInteresse.Detalhe            = this._<EditText>(Resource.Id.tDetalhes).Text;

			OpResponse<object> resp = null;
			// resp is assigned inside the delegate and read after LoadingArea returns, so the
			// checks below depend on the delegate having run by then.
			LoadingArea("Enviando...", delegate {
				resp = ProcessServices.Cotacao.DarInteresseEmPedido(_pedido.IdOferta, _novoInteresse);
			});

            // A failed token check returns at once, showing no toast and leaving the screen open.
            if (!RespTokenChecker.Check(this, resp))
                return;

            if (resp.Success)
			{
				UiShowToast("Sucesso!", "Interesse enviado", true);

				// The activity closes only after a successful send. A failed send shows the
				// response and keeps the form for another try.
				Finish();
			}
			else
			{
				UiShowToast(resp);
			}
		}

		private void AtribuirMoedaPreco(TipoMoeda tipo)
		{
			_novoInteresse.MoedaPreco = tipo;
			RenderBotoesMoeda();
		}
        
		private void RenderBotoesMoeda()
		{
			Button reais = this._<Button>(Resource.Id.reais);
			Button dolares = this._<Button>(Resource.Id.dolares);

			// Both buttons are repainted on every change, with their backgrounds and text colours
			// set according to which currency is selected.
			if (_novoInteresse.MoedaPreco == TipoMoeda.Dolar)
			{
				reais.SetBackgroundResource(Resource.Drawable.botaoresponderarea_dolar);
				reais.SetTextColor(Resources.GetColor(Resource.Color.fff));
				dolares.SetBackgroundResource(Resource.Drawable.botaoresponderinativo);
				dolares.SetTextColor(Resources.GetColor(Resource.Color.verdeescuroactivitydarlance));
			}
			else
			{
				reais.SetBackgroundResource(Resource.Drawable.botaoresponderinativo);
				reais.SetTextColor(Resources.GetColor(Resource.Color.verdeescuroactivitydarlance));
				dolares.SetBackgroundResource(Resource.Drawable.botaoresponderarea);
				dolares.SetTextColor(Resources.GetColor(Resource.Color.fff));
			}
		}

		private void EnableFields()
		{
			// Only the second, fourth and fifth price fields are switched on here, each one when
			// its matching responsibility is Negociar. This method never disables a field.
			if (_pedido.ResponsavelSeguro == TipoResponsavel.Negociar)
			{
				this._<EditText>(Resource.Id.tPreco2).Enabled = true;
			}

			if (_pedido.ResponsavelEmbarque == TipoResponsavel.Negociar)
			{
				this._<EditText>(Resource.Id.tPreco4).Enabled = true;    
			}

			if (_pedido.ResponsavelDesembarque == TipoResponsavel.Negociar)
			{
				this._<EditText>(Resource.Id.tPreco5).Enabled = true;    
			}
		}

		private void RegisterMainInteraction()
		{
			this._<Button>(Resource.Id.reais).Click += delegate {
				AtribuirMoedaPreco(TipoMoeda.Real);
			};

			this._<Button>(Resource.Id.dolares).Click += delegate {
				AtribuirMoedaPreco(TipoMoeda.Dolar);
			};

			this._<Button>(Resource.Id.btnEnviarOutraOferta).Click += delegate {
				// The send runs through Queue rather than directly in the click handler.
				Queue(DarInteresseEmPedido);
			};

			// The same AbrirOfertaManager helper is attached to all five price fields whose values
			// DarInteresseEmPedido adds up.
			AbrirOfertaManager.AdicionarCorretorDePreco(this, Resource.Id.tPreco);
			AbrirOfertaManager.AdicionarCorretorDePreco(this, Resource.Id.tPreco2);
			AbrirOfertaManager.AdicionarCorretorDePreco(this, Resource.Id.tPreco3);
			AbrirOfertaManager.AdicionarCorretorDePreco(this, Resource.Id.tPreco4);
			AbrirOfertaManager.AdicionarCorretorDePreco(this, Resource.Id.tPreco5);
		}
	}
}
