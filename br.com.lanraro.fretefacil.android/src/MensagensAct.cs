/*
 * Shows the message thread of one interest, whose id arrives in the "idInteresse" extra. A queued
 * first load fetches the offer summary, then older messages, then scrolls to the end. After that,
 * scrolling to the top pages in older messages, and PopularMensagensNovas appends newer ones.
 * _mensagens is kept sorted by date, oldest first, so its first and last items serve as the paging
 * cursors. The _lockCarregando flag keeps the two loaders from overlapping. The summary also
 * decides which side of the deal the user is on, which row layout each message uses, whose profile
 * opens, and whether the close-deal button or a status text is shown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Views;
using Android.Widget;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using br.com.lanraro.commons.android;
using br.com.lanraro.fretefacil.model;
using br.com.lanraro.fretefacil.process;
using br.com.lanraro.commons.model;

namespace br.com.lanraro.fretefacil.android
{
	[Activity(ScreenOrientation = ScreenOrientation.Portrait)]
	public class MensagensAct : MLActivity2
	{
		private long                        _idInteresse;
		/// <summary>
		/// Always sorted ascending by Data after each load, so index 0 is the oldest message and
		/// the last index the newest.
		/// </summary>
		private IList<Mensagem>             _mensagens = new List<Mensagem>();
		private bool                        _isEmbarcador;
		private bool                        _isAutor;
		/// <summary>
		/// Becomes true once a page of older messages comes back empty, which stops the scroll
		/// handler from asking for more.
		/// </summary>
		private bool                        _carregouTodosAntigos;
		/// <summary>
		/// Set while either loader runs. Every exit path clears it, including failed token checks
		/// and failed responses.
		/// </summary>
		private bool                        _lockCarregando;
		/// <summary>
		/// Serves as the cursor for new messages only while no message has been loaded yet.
		/// </summary>
		private DateTime                    _dataDeEntrada = DateTime.Now;
		private bool                        _ehPedido;
		private ResumoOfertaComInteresse    _resumo;
        private ActivityUpdateReceiver      _receiver;

		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);
			SetContentView(Resource.Layout.MensagensAct);
            
			_idInteresse    = Intent.GetLongExtra("idInteresse", 0);
			// The account type decides, with the interest kind, which party the user is and what
			// actions are offered.
			_isEmbarcador   = ProcessServices.Perfil.UsuarioLogado.TipoConta == TipoConta.Embarcador;

			Queue(PopularInicial);

			RegisterMainInteraction();

            _receiver = new ActivityUpdateReceiver(this);
		}

        protected override void OnResume()
        {
            base.OnResume();
            // The receiver is registered only while the activity is in the foreground. It must
            // stay paired with the unregister in OnPause, because Android throws when an
            // unregistered receiver is removed.
            Application.Context.RegisterReceiver(_receiver, new IntentFilter("icone_notificacao"));
        }

        protected override void OnPause()
        {
            base.OnPause();
            Application.Context.UnregisterReceiver(_receiver);
        }

		protected override void AttachBaseContext(Context @base)
		{
			base.AttachBaseContext(new Calligraphy.CalligraphyContextWrapper(@base));
		}
        
		private void PopularInicial()
		{
			LoadingArea("Carregando...", delegate {
				// The summary must be loaded before the messages, since RenderItem reads _resumo
				// for company logos and _isAutor for layout.
				PopularResumo();
				PopularMensagensAntigas();

				Ui(Scrolldown);
			});
		}

        private void PopularResumo()
        {
            OpResponse<ResumoOfertaComInteresse> resp = ProcessServices.Mensagem.ObterResumoOfertaComInteresse(_idInteresse);

            if (!RespTokenChecker.Check(this, resp))
                return;

            // On failure _resumo stays null. The scroll handler then never pages older messages.
            if (!resp.Success)
            {
                UiShowToast(resp);
                return;
            }

            _resumo = resp.Data;
            // The user is treated as author when the interest kind matches the account type. For
            // example, an order interest seen by an Embarcador account, or any other interest seen
            // by a non-Embarcador account, both give true.
            _isAutor = ProcessServices.Cotacao.IsInteresseEmPedido(_resumo.Interesse) == _isEmbarcador;
            _ehPedido = ProcessServices.Cotacao.IsInteresseEmPedido(_resumo.Interesse);

            // Order interests get the full summary area. Other interests hide areaResumo7 and show
            // only the other party's name.
            if (_ehPedido)
            {
                Ui(RenderResumo);
            }
            else
            {
                Ui(delegate
                {
                    this._(Resource.Id.areaResumo7).Visibility = ViewStates.Gone;
                });
                Ui(delegate
                {
                    this._(Resource.Id.areaNomeUsuario).Visibility = ViewStates.Visible;
                });
                Ui(RenderNomeUsuario);
            }
                
            Ui(ShowBtnFecharNegocioOuStatus);
            Ui(delegate
            {
                this._<TextView>(Resource.Id.txvTituloAd).Text = _resumo.Titulo;
            });
        }

		private void PopularMensagensAntigas()
		{
			// A second call made while a load is still running is dropped rather than delayed.
			if (_lockCarregando)
				return;

			_lockCarregando = true;

			// With no messages yet, the cursor is the current time, so the first page holds the
			// latest existing messages.
			DateTime dataMaisAntiga = DateTime.Now;

			if (_mensagens.Count > 0)
				dataMaisAntiga = _mensagens[0].Data;
			
			OpResponse<IList<Mensagem>> resp = ProcessServices.Mensagem.ObterMensagensAntigas(_idInteresse, dataMaisAntiga);

            if (!RespTokenChecker.Check(this, resp))
            {
                _lockCarregando = false;
                return;
            }

            if (!resp.Success)
			{
				UiShowToast(resp);
				_lockCarregando = false;
				return;
			}

			IList<Mensagem> antigos = resp.Data;

			if (antigos.Count == 0)
				_carregouTodosAntigos = true;
			else
			{
				// Older messages are merged in front and the whole list is sorted again, keeping
				// index 0 as the oldest for the next page.
				_mensagens = antigos.Concat(_mensagens).OrderBy(o => o.Data).ToList();

				Ui(RenderMensagens);
			}

			_lockCarregando = false;
		}

		public void PopularMensagensNovas()
		{
			if (_lockCarregando)
				return;

			_lockCarregando = true;

			// Starting from the moment the screen opened means that, with an empty thread, only
			// messages sent after entry are fetched.
			DateTime dataMaisRecente = _dataDeEntrada;

			if (_mensagens.Count > 0)
				dataMaisRecente = _mensagens[_mensagens.Count - 1].Data;

			OpResponse<IList<Mensagem>> resp = ProcessServices.Mensagem.ObterMensagensNovas(_idInteresse, dataMaisRecente);

            if (!RespTokenChecker.Check(this, resp))
            {
                _lockCarregando = false;
                return;
            }

            if (!resp.Success)
			{
				UiShowToast(resp);
				_lockCarregando = false;
				return;
			}

			IList<Mensagem> novos = resp.Data;

			// New messages are appended and the list is sorted again, so the newest stays last for
			// the next call.
			_mensagens = _mensagens.Concat(novos).OrderBy(o => o.Data).ToList();

			Ui(RenderMensagens);
			Ui(Scrolldown);

			_lockCarregando = false;
		}

		private void EnviarMensagem()
		{
			string texto = this._<EditText>(Resource.Id.mensagem).Text;

			// A message sent by the author goes to the other party, and the reverse. In RenderItem
			// this always makes souEu true for one's own messages, since _isAutor != !_isAutor.
			OpResponse<object> resp = ProcessServices.Mensagem.EnviarMensagem(_idInteresse, new Mensagem {
				EhParaDonoDaOferta	= !_isAutor,
				Texto			= texto,
			});

            if (!RespTokenChecker.Check(this, resp))
                return;

            if (!resp.Success)
				UiShowToast(resp);

			// The one-second pause runs even when sending failed. Then the newer-messages fetch
			// runs, so the refreshed list can include the sent text before the field is cleared.
			System.Threading.Thread.Sleep(1000);

			PopularMensagensNovas();
			Ui(LimparCampo);
		}

		private void FecharNegocio()
		{
			// Order interests close through the quote service with a Pedido, and other interests
			// through the promotion service with a Promocao. Both succeed the same way: a voucher
			// toast, and the close button is hidden.
			if (_ehPedido)
			{
				var pedido = PopularPedidoParaFecharNegocio();

				OpResponse<object> resp = ProcessServices.Cotacao.FecharCotacao(pedido);

                if (!RespTokenChecker.Check(this, resp))
                    return;

                if (resp.Success)
                {
                    UiShowToast("Sucesso", "Serviço contratado com sucesso.\nVoucher " + _resumo.Voucher, true);
                    Ui(() => this._<RelativeLayout>(Resource.Id.btnFecharNegocio).Visibility = ViewStates.Gone);
                }
                else
                {
                    UiShowToast(resp);
                }
            }
            else
            {
                var promocao = PopularPromocaoParaFecharNegocio();
                OpResponse<object> resp = ProcessServices.Promocao.FecharPromocao(promocao);

                if (!RespTokenChecker.Check(this, resp))
                    return;

                if (resp.Success)
                {
                    UiShowToast("Sucesso", "Serviço contratado com sucesso.\nVoucher " + _resumo.Voucher, true);
                    Ui(() => this._<RelativeLayout>(Resource.Id.btnFecharNegocio).Visibility = ViewStates.Gone);
                }
                else
                {
                    UiShowToast(resp);
                }
            }
		}

		private Pedido PopularPedidoParaFecharNegocio()
		{
		 	// Only the offer id and the chosen interest id are filled in; every other field of the
		 	// request is left at its default.
		 	var pedido  = new Pedido();
		 	var interesseEscolhido   = new InteresseEmPedido();

			interesseEscolhido.IdInteresse = _idInteresse;

		 	pedido.IdOferta = _resumo.IdOferta;

		 	pedido.InteresseEscolhido = interesseEscolhido;

            return pedido;
		}

        private Promocao PopularPromocaoParaFecharNegocio()
        {
            var promocao = new Promocao();
            var interesseEscolhido = new Interesse();

            interesseEscolhido.IdInteresse = _idInteresse;

            promocao.IdOferta = _resumo.IdOferta;

            promocao.InteresseEscolhido = interesseEscolhido;

            return promocao;
        }

		private void NavPerfilUsuario()
		{
			var intent = new Intent(this, typeof(PerfilAct));

			// The profile opened is always the other party's. For an order, an Embarcador sees the
			// interest author and others see the offer author. For other offers it is the reverse.
			if (!_ehPedido)
			{
				if (_isEmbarcador)
				{
					intent.PutExtra("idUsuario", _resumo.Autor.IdUsuario);
				}
				else
				{
					intent.PutExtra("idUsuario", _resumo.Interesse.Autor.IdUsuario);
				}
			}
			else
			{
				if (_isEmbarcador)
				{
					intent.PutExtra("idUsuario", _resumo.Interesse.Autor.IdUsuario);
				}
				else
				{
					intent.PutExtra("idUsuario", _resumo.Autor.IdUsuario);
				}
			}
				
			StartActivity(intent);
		}

		private void RenderResumo()
		{
			var interesse = (InteresseEmPedido)null;

			// The price, deadline and payment area is filled only when the summary has an
			// interest. Otherwise areaResumo keeps its layout visibility.
			if (_resumo.Interesse != null)
				interesse = _resumo.Interesse;
				
			if (interesse != null)
			{
				// mostra o resumo da "oferta" só se a oferta for um Pedido
				this._<TextView>(Resource.Id.preco).Text    = DetalheOfertaManager.FormatarPreco(interesse.Preco, interesse.MoedaPreco);
				this._<TextView>(Resource.Id.prazo).Text    = interesse.FormatarDias();
				this._<TextView>(Resource.Id.cabLocalPgto).Text = string.Format(GetString(Resource.String.formato_forma_pagamento2), interesse.FormaDePagamento);

				this._(Resource.Id.areaResumo).Visibility = ViewStates.Visible;
			}

			TextView nomeUsuario = this._<TextView>(Resource.Id.nomeUsuario);
			TextView detalheInteresse = this._<TextView>(Resource.Id.detalheInteresse);

			if (_isAutor)
			{
				nomeUsuario.Text = _resumo.Interesse.Autor.NomeCompleto;

				if (interesse != null)
				{
					detalheInteresse.Text =  interesse.Detalhe;
				}
				else
				{
					detalheInteresse.Text =  _resumo.InfoAdicional;
				}
			}
			else
			{
				nomeUsuario.Text = _resumo.Autor.NomeCompleto;
				detalheInteresse.Text =  _resumo.InfoAdicional;
			}
		}

		private void LimparCampo()
		{
			this._<EditText>(Resource.Id.mensagem).Text = string.Empty;
		}

		private void Scrolldown()
		{
			// Selecting the position just past the last message moves the list to its end.
			this._<ListView>(Resource.Id.mensagens).SetSelection(_mensagens.Count);
		}

		private void RenderMensagens()
		{
			// A new adapter is built on every render, sized to the current message count, so any
			// merge is reflected in full.
			var adapter = new ArrayAdapterDelegate(this, RenderItem) {
				Length      = _mensagens.Count
			};

			var lista = this._<ListView>(Resource.Id.mensagens);
			lista.Adapter = adapter;
		}

		private global::Android.Views.View RenderItem(LayoutInflater inflater, int position, global::Android.Views.View convertView, ViewGroup parent)
		{
			Mensagem mensagem = _mensagens[position];

			// The layout depends on whether the message was sent by the user. The logo depends on
			// its direction: messages to the offer owner show the interest author's company, and
			// all others show the offer author's.
			var souEu = _isAutor != mensagem.EhParaDonoDaOferta;

			global::Android.Views.View view;

			if (souEu)
			{
				view = inflater.Inflate(Resource.Layout.RwMensagem, parent, false);
			}
			else
			{
				view = inflater.Inflate(Resource.Layout.RwMensagemOutro, parent, false);
			}

			if (mensagem.EhParaDonoDaOferta)
			{
				view._<ImageView> (Resource.Id.logoEmpresa).SetUrlDrawable (_resumo.Interesse.Autor.Empresa.URLLogoTipo, Resource.Drawable.empresa_generico);
			}
			else
			{
				view._<ImageView> (Resource.Id.logoEmpresa).SetUrlDrawable (_resumo.Autor.Empresa.URLLogoTipo, Resource.Drawable.empresa_generico);
			}

			view._<TextView>(Resource.Id.texto).Text	= mensagem.Texto;
			view._<TextView>(Resource.Id.data).Text 	= MensagemServices.FormatarDataHojeOntem(mensagem.Data);

			return view;
		}

		private void ShowConfirmacaoAlert(bool comMsgs)
		{
			var builder = new AlertDialog.Builder(this);

			// The title only tells whether the thread has messages. Both titles lead to the same
			// close action.
			if (comMsgs)
				builder.SetTitle(GetString(Resource.String.alertconfirm_title_comm));
			else
				builder.SetTitle(GetString(Resource.String.alertconfirm_title_semm));

			builder.SetPositiveButton(GetString(Resource.String.alertconfirm_btn_conf), delegate
			{
				// Confirming runs FecharNegocio in a loading area. Cancelling does nothing.
				QueueLoadingArea("Carregando...", FecharNegocio);
			});

			builder.SetNegativeButton(GetString(Resource.String.alertconfirm_btn_canc), delegate {});

			var dialog = builder.Create();
			dialog.Show();
		}

		private void RenderNomeUsuario()
		{
			if (_isEmbarcador)
			{
				this._<TextView>(Resource.Id.nomeUsuario2).Text = _resumo.Autor.NomeCompleto;
			}
			else
			{
				this._<TextView>(Resource.Id.nomeUsuario2).Text = _resumo.Interesse.Autor.NomeCompleto;
			}
		}

		private void ShowBtnFecharNegocioOuStatus()
		{
			// The button shows only while the offer is open and DataExpiracao is after today, and
			// only to the side allowed to close it: Embarcador accounts for orders and other
			// accounts otherwise. A closed or expired offer shows Situacao instead. An open offer
			// seen by the other side shows neither.
			if (_resumo.DataExpiracao > DateTime.Today && _resumo.Status == Status.EmAberto)
			{
				if (_ehPedido && _isEmbarcador)
				{
					this._<RelativeLayout>(Resource.Id.btnFecharNegocio).Visibility = ViewStates.Visible;
				}
				else if (!_ehPedido && !_isEmbarcador)
				{
					this._<RelativeLayout>(Resource.Id.btnFecharNegocio).Visibility = ViewStates.Visible;
				}
			}
			else
			{
				TextView status = this._<TextView>(Resource.Id.txvStatus);
				status.Text = _resumo.Situacao;
				status.Visibility = ViewStates.Visible;
			}
		}

		private void RegisterMainInteraction()
		{
			//Trata o primeiro item e chama PopularMensagensAntigas
			this._<ListView>(Resource.Id.mensagens).Scroll += delegate (object sender, AbsListView.ScrollEventArgs e)
			{
				// The _resumo check keeps paging from starting before the summary has loaded, or
				// after its load failed.
				if (e.FirstVisibleItem == 0 && !_carregouTodosAntigos && _resumo != null)
				{
					Queue(PopularMensagensAntigas);
				}
			};

			//Chama EnviarMensagem onde é iniciada uma thread
			_<RelativeLayout>(Resource.Id.btnEnviaMensagem).Click += delegate
			{
				QueueLoadingArea("Enviando...", EnviarMensagem);
			};
            
			//Botão onde o comprador ou empresa confirmam que a proposta for aceita
			_<RelativeLayout>(Resource.Id.btnFecharNegocio).Click += delegate
			{
				// An empty thread only changes which confirmation title is shown.
				if (_mensagens.Count < 1)
					ShowConfirmacaoAlert (false);
				else
					ShowConfirmacaoAlert (true);
			};

			//Abrir perfil do usuario
			_(Resource.Id.areaNomeUsuario).Click += delegate
			{
				NavPerfilUsuario ();
			};

			//Abrir perfil do usuario
			_<RelativeLayout>(Resource.Id.areaResumo7).Click += delegate
			{
				NavPerfilUsuario ();
			};
		}
	}
}
