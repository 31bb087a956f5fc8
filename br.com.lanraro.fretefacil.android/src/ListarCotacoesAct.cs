/*
 * Lists freight quotes grouped under date sections in a single ListView, with the tab row chosen
 * by whether the logged-in account is Embarcador. Each tab maps to a set of statuses or a service
 * call in PopularCotacoes. Loads are queued, and TratarResultado appends each page's sections to
 * the shared _secoes list, merging a page's first section into the last one when their dates
 * match. RenderCotacoes then rebuilds the adapter, whose RenderItem turns each flat row position
 * back into a section header or an order. Tab changes, cancelling a search and resuming without an
 * open search all clear _secoes and restart at page 1 before loading again.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Android.App;
using Android.Content;
using Android.Views;
using Android.OS;
using Android.Widget;
using System.Globalization;

using Calligraphy;

using br.com.lanraro.fretefacil.model;
using br.com.lanraro.fretefacil.process;
using br.com.lanraro.commons.android;
using br.com.lanraro.commons.model;


namespace br.com.lanraro.fretefacil.android
{
	[Activity(ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
	public class ListarCotacoesAct : MLActivity2
	{
		/// <summary>
		/// Page number sent to every list service call; starts at 1, is incremented by
		/// PaginarCotacoes and is reset to 1 by LimparResultado.
		/// </summary>
		private int _pagina 										= 1;

		/// <summary>
		/// Resource id of the selected tab button. PopularCotacoes picks its statuses and service
		/// call by comparing against this id, and AlterarStatus ignores clicks on the tab already
		/// held here.
		/// </summary>
		private int _idBtnAbaSelecionada;
		private bool _isEmbarcador;
		/// <summary>
		/// Written by PopularQtdePendentesTransportador and read by RenderPendentes, which runs
		/// only after this has been set.
		/// </summary>
		private int _qtdPendentes;

		/// <summary>
		/// While set, PaginarCotacoes returns without advancing the page.
		/// </summary>
		private bool _lockPaginar;
		/// <summary>
		/// Held for the duration of Buscar, so text changes that arrive during a running search
		/// return without searching again.
		/// </summary>
		private bool _lockBuscar;
		/// <summary>
		/// True from the start of a search until CancelarBusca; while true, OnResume keeps the
		/// search results instead of reloading the tab.
		/// </summary>
		private bool _isBuscaAberta;
		/// <summary>
		/// The option bar of the single row whose menu is open; AbrirCtxMenu hides it when another
		/// row's menu opens.
		/// </summary>
		private View _ctxMenuAberto;


		/// <summary>
		/// Created once in OnCreate, registered in OnResume and unregistered in OnPause, so it
		/// receives the broadcast only between those two calls.
		/// </summary>
		private ActivityUpdateReceiver _receiver;

		/// <summary>
		/// Sections accumulated across pages; the ListView rows are derived from it, one header row
		/// per section followed by one row per order.
		/// </summary>
		private IList<SecaoPedido> _secoes = new List<SecaoPedido>();

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);



			SetContentView(Resource.Layout.cotacoes);

			// Must be set before AdaptarTelaDeAcordoComTipoDeUsuario and the tab choice below,
			// because both branch on it.
			_isEmbarcador = ProcessServices.Perfil.UsuarioLogado.TipoConta == TipoConta.Embarcador;

			if (_isEmbarcador) {
				_idBtnAbaSelecionada = Resource.Id.cotacoes_abrirColetaBtn;
			} else {
				_idBtnAbaSelecionada = Resource.Id.cotacoes_abrirNovasTransportadorBtn;

				// Only non-Embarcador accounts fetch the pending count that RenderPendentes shows.
				Queue (PopularQtdePendentesTransportador);
			}

			AdaptarTelaDeAcordoComTipoDeUsuario ();

			// Wires handlers for both tab groups; only the group for this account type was made
			// visible above.
			RegisterMainInteraction ();

			_receiver =new ActivityUpdateReceiver(this);

		}

		protected override void OnResume ()
		{
			base.OnResume ();

			// The UnregisterReceiver call in OnPause depends on this registration having happened
			// first.
			Application.Context.RegisterReceiver(_receiver, new IntentFilter("icone_notificacao"));


			// Coming back to this screen reloads the current tab from page 1. If a search is open,
			// its results stay as they are.
			if (!_isBuscaAberta) {
				LimparResultado();

				Queue(PopularCotacoes);
			}
		}

		protected override void OnPause ()
		{
			base.OnPause ();
			Application.Context.UnregisterReceiver(_receiver);

		}

		public override void OnBackPressed ()
		{
			// Back is overridden to start SpringboardAct through StartActivityClearTask instead of
			// the default finish.
			StartActivityClearTask(typeof(SpringboardAct));

		}

		protected override void AttachBaseContext (Context @base)
		{
			// The Calligraphy wrapper is applied when the base context is attached, so views
			// inflated later go through its font handling.
			base.AttachBaseContext(new CalligraphyContextWrapper(@base));
		}



		#region POPULAR
		/// <summary>
		/// Builds the status filter for the selected tab and runs the matching service call inside
		/// LoadingArea, always with the current _pagina. The response then goes to TratarResultado,
		/// which appends it to the sections already loaded.
		/// </summary>
		private void PopularCotacoes () {
			IList<Status> statusPedidos = new List<Status>();
			OpResponse<IList<SecaoPedido>> resp = null;

			if (_idBtnAbaSelecionada == Resource.Id.cotacoes_abrirColetaBtn) {
				statusPedidos.Add(Status.Aberto);

				LoadingArea("Carregando...", () => {
					resp = ProcessServices.Cotacao.ListarMeusPedidos(_pagina, statusPedidos);
                });

			} else if (_idBtnAbaSelecionada == Resource.Id.cotacoes_aguardandoAceiteBtn) {
				statusPedidos.Add(Status.ACEITO);
				statusPedidos.Add(Status.EMBARCADOR_ACEITOU);
				statusPedidos.Add(Status.NAO_DISPUTADO);

				LoadingArea("Carregando...", () => {
					resp = ProcessServices.Cotacao.ListarMeusPedidos(_pagina, statusPedidos);
				});

            } else if (_idBtnAbaSelecionada == Resource.Id.cotacoes_agendadasBtn) {
				statusPedidos.Add(Status.COLETA);
				statusPedidos.Add(Status.TRANSITO);
				statusPedidos.Add(Status.Entregue);

				LoadingArea("Carregando...", () => {
					resp = ProcessServices.Cotacao.ListarMeusPedidos(_pagina, statusPedidos);
				});

            } else if (_idBtnAbaSelecionada == Resource.Id.cotacoes_finalizadasBtn) {

				LoadingArea("Carregando...", () => {
					statusPedidos.Add(Status.NAO_DISPUTADO);
					resp = ProcessServices.Cotacao.ListarMeusPedidos(_pagina, statusPedidos);
				});

            } else if (_idBtnAbaSelecionada == Resource.Id.cotacoes_abrirNovasTransportadorBtn) {
				LoadingArea("Carregando...", () => {
					// The new-quotes and favorite-routes tabs send no status list; the service
					// call alone decides what comes back.
					resp = ProcessServices.Cotacao.ListarNovasCotacoesTransportador(_pagina);
				});

            } else if (_idBtnAbaSelecionada ==  Resource.Id.cotacoes_rotasFavoritasBtn) {
				LoadingArea("Carregando...", () => {
					resp = ProcessServices.Cotacao.ListarRotasFavoritas(_pagina);
				});
			} else if (_idBtnAbaSelecionada == Resource.Id.cotacoes_minhasVigenteBtn) {
				statusPedidos.Add(Status.Aberto);
				statusPedidos.Add(Status.EMBARCADOR_ACEITOU);
				statusPedidos.Add(Status.ACEITO);

				LoadingArea("Carregando...", () => {
					resp = ProcessServices.Cotacao.ListarCotacoesTransportadorPorStatus(_pagina, statusPedidos);
				});

            } else if (_idBtnAbaSelecionada == Resource.Id.cotacoes_minhasFutProcBtn) {
				statusPedidos.Add(Status.COLETA);
				statusPedidos.Add(Status.TRANSITO);
				statusPedidos.Add(Status.NAO_DISPUTADO);
				statusPedidos.Add(Status.Entregue);

				LoadingArea("Carregando...", () => {
					resp = ProcessServices.Cotacao.ListarCotacoesTransportadorPorStatus(_pagina, statusPedidos);
				});
            }

			TratarResultado (resp);
		}

		/// <summary>
		/// Clicking the selected tab again returns early, so the list is not cleared. Any other tab
		/// clears the sections and restarts at page 1 before queueing the load.
		/// </summary>
		private void AlterarStatus (int id) {
			if (_idBtnAbaSelecionada == id) {
				return;
			}

			_idBtnAbaSelecionada = id;

			LimparResultado ();

			Queue (PopularCotacoes);
		}

		/// <summary>
		/// Each accepted call asks for the next page, whose sections TratarResultado appends to
		/// _secoes rather than replacing them.
		/// </summary>
		private void PaginarCotacoes() {
			if (_lockPaginar) {
				return;
			}

			_lockPaginar = true;

			_pagina ++;

			Queue (PopularCotacoes);
		}

		/// <summary>
		/// Runs on every text change through Queue. Text shorter than three characters, or made
		/// only of whitespace, is ignored: "ab" returns here while "abc" searches.
		/// </summary>
		private void Buscar() {
			string texto = FindViewById<EditText>(Resource.Id.cotacoes_pesquisar).Text;

			if (string.IsNullOrWhiteSpace(texto) || texto.Length < 3) {
				return;
			}

			// While a search is in progress this call returns, so text typed meanwhile is searched
			// only if a later change arrives after the lock is released.
			if (_lockBuscar) {
				return;
			}

			_lockBuscar = true;
			// The search is marked open before it runs, so a resume during the search does not
			// reload the tab list.
			_isBuscaAberta = true;

			// Results are cleared before the search, so its sections start fresh instead of
			// merging into the tab's pages; the UI thread, which draws the rows, clears them.
			Ui (LimparResultado);

			// Showing the loading indicator also hides the cancel button, which only
			// RenderBuscaSucesso shows again on success.
			Ui (ExibirLoadingBusca);

			OpResponse<IList<SecaoPedido>> resp;
            // The search service depends on the account type, not on the selected tab, and is
            // called without a page number.
            if (_isEmbarcador) {
				resp = ProcessServices.Cotacao.BuscarCotacoesEmbarcador(texto);
			} else {
				resp = ProcessServices.Cotacao.BuscarCotacoesTransportador(texto);
			}

            Ui (EsconderLoadingBusca);

			if (resp.Success) {
				// On success, both tab rows are hidden and the cancel button is shown. The results
				// themselves take the same TratarResultado path as tab pages.
				Ui (RenderBuscaSucesso);
			}

			TratarResultado (resp);

			// Released only after TratarResultado returns, so the next text change can start a new
			// search.
			_lockBuscar = false;
		}

		/// <summary>
		/// Clears the flag first so later resumes reload again, resets the search UI and the list,
		/// then reloads the selected tab from page 1. Clearing the text fires TextChanged, but the
		/// queued Buscar returns at once because the text is shorter than three characters.
		/// </summary>
		private void CancelarBusca () {
			_isBuscaAberta = false;

			RenderCancelarBusca ();
			EsvaziarListView ();

			LimparResultado();

			Queue(PopularCotacoes);
		}

		/// <summary>
		/// Resets only the data. The ListView keeps its current adapter until the next render, and
		/// RenderItem handles positions that no longer map to a row.
		/// </summary>
		private void LimparResultado () {
			_pagina = 1;

			_secoes.Clear();
		}

		private void TratarResultado(OpResponse<IList<SecaoPedido>> resp) {
			// When the check returns false, nothing else happens: no rows and no toast.
			if (!RespTokenChecker.Check(this, resp)) return;

            if (resp.Success) {
				// A null or empty response shows the empty state and sets a zero-length adapter on
				// the list.
				if (resp.Data == null || resp.Data.Count == 0) {
					Ui (RenderVazio);
				} else Ui (() => {
					// The sections change on the UI thread, which draws the rows from them.
                    SecaoPedido ultimaSecao = null;

					if (_secoes.Count > 0) {
						ultimaSecao = _secoes[_secoes.Count -1];
					}

					// One date can be split across pages, so when the last loaded section has the
					// same Data as the first new one, their orders are joined. Example: the last
					// section is day D with 2 orders and the new page holds D with 3 orders, then
					// E; the result is D with 5 orders followed by E.
					if (ultimaSecao != null && ultimaSecao.Data == resp.Data[0].Data) {
						ultimaSecao.Pedidos = ultimaSecao.Pedidos.Concat(resp.Data[0].Pedidos).ToList();
					} else {
						_secoes.Add(resp.Data[0]);
					}

					// Starts at index 1 because index 0 was merged or added above.
					for (int i = 1; i < resp.Data.Count; i ++) {
						_secoes.Add(resp.Data[i]);
					}

					RenderCotacoes ();
				});
			} else {
				UiShowToast(resp);
			}
		}
		#endregion

		#region TRANSFORM
		/// <summary>
		/// One header row per section plus its orders: sections with 2 and 3 orders give 2 + 2 + 3
		/// = 7 rows.
		/// </summary>
		private int ObterQtdLinhas() {
			int qtd = 0;

			foreach (SecaoPedido s in _secoes) {
				qtd ++; //Grupo

				qtd += s.Pedidos.Count; // Pedidos
			}

			return qtd;
		}

		/// <summary>
		/// Solução hackeada para usar ListViews ao invés de recyclers, porque migrar para recyclers
		/// involve tempo, eu tbm não queria implementar agrupamentos.
		/// 
		/// Consiste em simular em cima da própria ListView a cotacao e o grupo, (no caso grupo):
		/// 
		/// grupo1, cotacao1, cotacao2, grupo2, cotacao3, cotacao4, ... 
		/// 
		/// Visualmente parece que as cotacoes estão agrupadas debaixo do respectivo grupo
		/// 
		/// </summary>
		private SecaoOuCotacao ObterSecaoOuCotacaoDaLinha(int linha) {
			// Walks in the same order as ObterQtdLinhas, counting a header and then each of its
			// orders. With sections of 2 and 3 orders, row 0 is the first header, rows 1 and 2 are
			// its orders, row 3 is the second header and rows 4 to 6 are its orders. A row past
			// the end returns null.
			int qtd = 0;

			foreach (SecaoPedido s in _secoes) {

				// Se chegou em um grupo, então resulta ele
				if (linha == qtd) {
					return new SecaoOuCotacao() { Secao = s };
				}

				qtd ++; //Grupo

				// Se não chegou no grupo, itera os pedidos e verifica se chegou no pedido
				foreach (Pedido c in s.Pedidos) {

					if (linha == qtd) {
						return new SecaoOuCotacao() { Pedido = c };
					}

					qtd ++;
				}
			}

			return null;
		}

		/// <summary>
		/// Each result sets exactly one of the two properties, which tells RenderItem which row
		/// layout to build.
		/// </summary>
		private class SecaoOuCotacao {
			public SecaoPedido Secao { get; set; }
			public Pedido Pedido { get; set; }
		}
		#endregion

		#region OPERACAO
		/// <summary>
		/// On success, stores the count and passes it to RenderPendentes. A failed RespTokenChecker
		/// check stops without a message; other failures show a toast.
		/// </summary>
		private void PopularQtdePendentesTransportador () {
			OpResponse<int> resp = null;

			resp = ProcessServices.Cotacao.ObterQtdePendentesTransportador ();

			if (!RespTokenChecker.Check(this, resp)) return;

			if (resp.Success) {
				_qtdPendentes = resp.Data;

				Ui (RenderPendentes);
			} else {
				UiShowToast(resp);
			}
		}
		#endregion

		#region NAV
		private void NavCadastrarCotacao () {
			StartActivity(typeof(AbrirCotacaoAct));
		}

		/// <summary>
		/// DetalheCotacaoAct receives the offer id under the "idOferta" extra.
		/// </summary>
		private void NavCotacao (long idOferta) {
			Intent intent = new Intent(this, typeof(DetalheCotacaoAct));

			intent.PutExtra("idOferta", idOferta);

			this.StartActivity(intent);
		}

		/// <summary>
		/// Sends the trajectory id together with "isCotacao" set to true.
		/// </summary>
		private void NavTrajeto (long idTrajeto) {
			Intent intent = new Intent(this, typeof(MapaTrajetoAct));

			intent.PutExtra("idTrajeto", idTrajeto);
			intent.PutExtra("isCotacao", true);

			this.StartActivity(intent);
		}

		private void NavDiario (long id) {
			UiShowToast(string.Empty, "Aguarde novidades!", true);
		}

		private void NavComprovante (string url) {
			Intent intent = new Intent(this, typeof(ComprovanteDeEntregaAct));

			intent.PutExtra("urlImagem", url);

			this.StartActivity(intent);
		}
		#endregion

		#region RENDER
		/// <summary>
		/// Installs a new adapter sized to the current row count, so every appended page or merge
		/// is shown by rebuilding the whole list.
		/// </summary>
		private void RenderCotacoes() {
			FindViewById(Resource.Id.cotacoes_vazio).Visibility = ViewStates.Gone;

			int qtd = ObterQtdLinhas();

			ArrayAdapterDelegate adapter = new ArrayAdapterDelegate(this, RenderItem);
			adapter.Length = qtd;

			ListView lv = FindViewById<ListView>(Resource.Id.cotacoes_busca_resultadosLv);

			// Fix scroll ao trocar o status
			int index = lv.FirstVisiblePosition;
			View v = lv.GetChildAt(0);
			int top = (v == null) ? 0 : v.Top;

			// A new adapter would otherwise put the list back at the top. Restoring the saved
			// first visible position and its top offset keeps the view in place after a page is
			// appended.
			lv.Adapter = adapter;

			lv.SetSelectionFromTop(index, top);
		}

		/// <summary>
		/// Called by the adapter for each position; it chooses a header or an order row by what the
		/// position maps to.
		/// </summary>
		private View RenderItem (LayoutInflater inflater, int position, View convertView, ViewGroup parent) {
			SecaoOuCotacao resultado = ObterSecaoOuCotacaoDaLinha(position);

			// Null comes back when the adapter asks for a position beyond the rows in _secoes, for
			// example after LimparResultado has cleared them while the old adapter is still
			// attached. An empty View is returned instead.
			if (resultado == null) {
				return new View(this);
			}

			if (resultado.Secao != null) {
				return RenderGrupo(resultado.Secao, inflater, position, convertView, parent);
			} else if (resultado.Pedido != null) {
				return RenderCotacao(resultado.Pedido, inflater, position, convertView, parent);
			}

			return new View(this);
		}
		
		private View RenderGrupo (SecaoPedido s, LayoutInflater inflater, int position, View convertView, ViewGroup parent) {
			View rowView = inflater.Inflate(Resource.Layout.grupo_cotacao, parent, false);

			rowView._<TextView>(Resource.Id.data).Text = DetalheOfertaManager.FormatarData(s.Data);

			// A value of zero days shows the formatted text alone; any other count gets the "
			// atrás" suffix.
			if (s.DiasAtras == 0) {
				rowView._<TextView>(Resource.Id.dias).Text = DetalheOfertaManager.FormatarDias(this, s.DiasAtras);
			} else {
				rowView._<TextView>(Resource.Id.dias).Text = DetalheOfertaManager.FormatarDias(this, s.DiasAtras) +  " atrás";
			}

			return rowView;
		}
		
		private View RenderCotacao (Pedido p, LayoutInflater inflater, int position, View convertView, ViewGroup parent) {
			// Each call inflates a new row and attaches new click handlers that capture this row's
			// order p.
			View rowView = inflater.Inflate(Resource.Layout.item_cotacao, parent, false);

			// Header
			TextView titulo = rowView._<TextView>(Resource.Id.cotacao_titulo);
			TextView empresa = rowView._<TextView>(Resource.Id.cotacao_autor);
			TextView estOrigem = rowView._<TextView>(Resource.Id.cotacao_estadoPartida);
			TextView estDestino = rowView._<TextView>(Resource.Id.cotacao_estadoChegada);
			TextView distancia = rowView._<TextView>(Resource.Id.cotacao_distanciaFinal);
			TextView dataExp = rowView._<TextView>(Resource.Id.cotacao_validadeFinal);

			titulo._<TextView>(Resource.Id.cotacao_titulo).Text = p.Titulo;
			empresa.Text = p.Autor.Empresa.NomeFantasia;
			estOrigem.Text = p.EnderecoOrigem.Estado;
			estDestino.Text = p.EnderecoDestino.Estado;
			distancia.Text = string.Format(GetString(Resource.String.listar_suasRotasQtdeKm),
			                         p.DistanciaAproximadaEmKm.ToString("F1"));

			// The expiry is shown only for open orders. If it falls today, the label and the time
			// are shown as HH:mm in invariant culture; otherwise the day count from
			// DiasParaExpirar is shown.
			if (p.Status != Status.Aberto) {
				rowView._<TextView>(Resource.Id.cotacao_validade).Visibility = ViewStates.Gone;
				dataExp.Visibility = ViewStates.Gone;

			} else if (p.DataExpiracao.Date == System.DateTime.Today) {
				dataExp.Text = GetString(Resource.String.vencimento) 
					+ "\n" + p.DataExpiracao.ToString("HH:mm", CultureInfo.InvariantCulture);
			} else {
				dataExp.Text = DetalheOfertaManager.FormatarDias(this, p.DiasParaExpirar());
			}

			// The cotacao_autor view is hidden for Embarcador accounts.
			if (_isEmbarcador) {
				rowView._(Resource.Id.cotacao_autor).Visibility = ViewStates.Gone;
			}

			// View Cotacao
			rowView.Click += delegate { NavCotacao(p.IdOferta); };

			// View Status
			if (p.Status == Status.ACEITO || p.Status == Status.EMBARCADOR_ACEITOU || p.Status == Status.NAO_DISPUTADO) {
				// The options toggle and its buttons are made visible and wired only for ACEITO,
				// EMBARCADOR_ACEITOU and NAO_DISPUTADO.
				Button diarioBtn = rowView._<Button>(Resource.Id.cotacao_diarioBtn);

				// Outside NAO_DISPUTADO, cotacao_comprovanteBtn is hidden and cotacao_diarioBtn is
				// left-aligned with plain line spacing.
				if (p.Status != Status.NAO_DISPUTADO) {
					rowView._<Button>(Resource.Id.cotacao_comprovanteBtn).Visibility = ViewStates.Gone;
					diarioBtn.Gravity = GravityFlags.Left | GravityFlags.CenterVertical;
					diarioBtn.SetLineSpacing(0, 1);
				}

				View opcao = rowView._<View>(Resource.Id.cotacao_showHideBtn);
				opcao.Visibility = ViewStates.Visible;

				// -- Funções
				opcao.Click += delegate {
					// Opens this row's option bar and closes any bar opened earlier.
					AbrirCtxMenu(rowView);
				};

				rowView._<View>(Resource.Id.cotacao_rotaBtn).Click += delegate {
					NavTrajeto(p.Trajeto.IdTrajeto);
				};

				diarioBtn.Click += delegate {
					NavDiario(p.IdOferta);
				};

				rowView._<Button>(Resource.Id.cotacao_comprovanteBtn).Click += delegate {
					NavComprovante(p.Comprovante.URLComprovanteEntrega);
				};
			}
 
            // When DeiInteresse is true, cotacao_disputa is shown; otherwise it keeps its layout
            // visibility.
            if (p.DeiInteresse)
            {
                rowView._(Resource.Id.cotacao_disputa).Visibility = ViewStates.Visible;
            }

            return rowView;
		}
		
		/// <summary>
		/// The first tab bar made visible here matches the tab chosen in OnCreate. Only Embarcador
		/// accounts also get the new-quote area.
		/// </summary>
		private void AdaptarTelaDeAcordoComTipoDeUsuario () {

			if (_isEmbarcador) {
                FindViewById<TextView>(Resource.Id.topbar_title).Text = GetString(Resource.String.suasColetas);
                FindViewById(Resource.Id.cotacoes_embarcador_abasLl).Visibility = ViewStates.Visible;
				FindViewById(Resource.Id.cotacoes_novaCotacaoLl).Visibility = ViewStates.Visible;
				FindViewById(Resource.Id.cotacoes_embarcador_abrirColetasBarra).Visibility = ViewStates.Visible;	

			} else {
				FindViewById<TextView>(Resource.Id.topbar_title).Text = GetString(Resource.String.suasCotacoes);
				FindViewById(Resource.Id.cotacoes_transportador_abasLl).Visibility = ViewStates.Visible;
                FindViewById(Resource.Id.cotacoes_transportador_novasBarra).Visibility = ViewStates.Visible;
			}
		}

		private void RenderVazio () {
			EsvaziarListView ();

			FindViewById(Resource.Id.cotacoes_vazio).Visibility =ViewStates.Visible;

		}

		/// <summary>
		/// A zero-length adapter removes every row while keeping RenderItem as the row source.
		/// </summary>
		private void EsvaziarListView () {
			ArrayAdapterDelegate adapter = new ArrayAdapterDelegate(this, RenderItem);
			adapter.Length = 0;

			ListView lv = FindViewById<ListView>(Resource.Id.cotacoes_busca_resultadosLv);
			lv.Adapter = adapter;
		}

		/// <summary>
		/// Hides all four Embarcador tab bars, then shows the one passed in, so exactly one of them
		/// is visible.
		/// </summary>
		private void RenderAbasEmbarcador (int resource) {
			FindViewById(Resource.Id.cotacoes_embarcador_abrirColetasBarra).Visibility = ViewStates.Invisible;
			FindViewById(Resource.Id.cotacoes_embarcador_aguardandoAceiteBarra).Visibility = ViewStates.Invisible;
			FindViewById(Resource.Id.cotacoes_embarcador_agendadasBarra).Visibility = ViewStates.Invisible;
			FindViewById(Resource.Id.cotacoes_embarcador_finalizadasBarra).Visibility = ViewStates.Invisible;

			FindViewById(resource).Visibility = ViewStates.Visible;
		}

		/// <summary>
		/// The same single-visible-bar rule is applied to the transportador tab bars.
		/// </summary>
		private void RenderAbasTransportador (int resource) {
			FindViewById(Resource.Id.cotacoes_transportador_novasBarra).Visibility = ViewStates.Invisible;
			FindViewById(Resource.Id.cotacoes_transportador_favoritasBarra).Visibility = ViewStates.Invisible;
			FindViewById(Resource.Id.cotacoes_transportador_vigentesBarra).Visibility = ViewStates.Invisible;
			FindViewById(Resource.Id.cotacoes_transportador_futuraProcessadaBarra).Visibility = ViewStates.Invisible;

			FindViewById(resource).Visibility = ViewStates.Visible;
		}

		/// <summary>
		/// Keeps at most one option bar open across the list by hiding the previous one before
		/// showing this row's.
		/// </summary>
		private void AbrirCtxMenu (View rowV) {
			if (_ctxMenuAberto != null) {
				_ctxMenuAberto.Visibility = ViewStates.Gone;
			}

			_ctxMenuAberto = rowV._(Resource.Id.cotacao_showHideBarra);
			_ctxMenuAberto.Visibility = ViewStates.Visible;
		}

		private void ExibirLoadingBusca () {
			FindViewById(Resource.Id.cotacoes_busca_loading).Visibility = ViewStates.Visible;
			FindViewById(Resource.Id.cotacoes_busca_cancelarBtn).Visibility = ViewStates.Gone;
		}

		private void EsconderLoadingBusca () {
			FindViewById(Resource.Id.cotacoes_busca_loading).Visibility = ViewStates.Gone;
		}

		/// <summary>
		/// While search results are shown, no tab can be clicked, until CancelarBusca brings back
		/// the row for this account type.
		/// </summary>
		private void RenderBuscaSucesso () {
			FindViewById(Resource.Id.cotacoes_busca_cancelarBtn).Visibility = ViewStates.Visible;
			FindViewById(Resource.Id.cotacoes_embarcador_abasLl).Visibility = ViewStates.Gone;
			FindViewById(Resource.Id.cotacoes_transportador_abasLl).Visibility = ViewStates.Gone;
		}

		private void RenderCancelarBusca () {
			FindViewById(Resource.Id.cotacoes_busca_cancelarBtn).Visibility = ViewStates.Gone;
			FindViewById<EditText>(Resource.Id.cotacoes_pesquisar).Text = string.Empty;

			if (_isEmbarcador) {
				FindViewById(Resource.Id.cotacoes_embarcador_abasLl).Visibility = ViewStates.Visible;
			} else {
				FindViewById(Resource.Id.cotacoes_transportador_abasLl).Visibility = ViewStates.Visible;
			}
		}

		/// <summary>
		/// A positive count is written to the badge text; zero or less hides the badge.
		/// </summary>
		private void RenderPendentes () {
			if (_qtdPendentes > 0) {
				FindViewById<TextView>(Resource.Id.cotacao_pendenteTxt).Text = _qtdPendentes + "";
			} else {
				FindViewById<TextView>(Resource.Id.cotacao_pendenteTxt).Visibility = ViewStates.Gone;
			}


		}
		#endregion

		#region INTERACTION
		/// <summary>
		/// Each tab handler first calls AlterarStatus, which queues the reload, then moves the
		/// visible bar to the clicked tab at once.
		/// </summary>
		private void RegisterMainInteraction () {
			FindViewById(Resource.Id.cotacoes_novaCotacaoBtn).Click += delegate { NavCadastrarCotacao(); };


			FindViewById(Resource.Id.cotacoes_abrirColetaBtn).Click += delegate {
				AlterarStatus(Resource.Id.cotacoes_abrirColetaBtn);

				RenderAbasEmbarcador(Resource.Id.cotacoes_embarcador_abrirColetasBarra);
			};

			FindViewById(Resource.Id.cotacoes_aguardandoAceiteBtn).Click += delegate {
				AlterarStatus(Resource.Id.cotacoes_aguardandoAceiteBtn);

				RenderAbasEmbarcador(Resource.Id.cotacoes_embarcador_aguardandoAceiteBarra);
			};	
			
			FindViewById(Resource.Id.cotacoes_agendadasBtn).Click += delegate {
				AlterarStatus(Resource.Id.cotacoes_agendadasBtn);

				RenderAbasEmbarcador(Resource.Id.cotacoes_embarcador_agendadasBarra);
			};	
			
			FindViewById(Resource.Id.cotacoes_finalizadasBtn).Click += delegate {
				AlterarStatus(Resource.Id.cotacoes_finalizadasBtn);

				RenderAbasEmbarcador(Resource.Id.cotacoes_embarcador_finalizadasBarra);
			};		

			FindViewById(Resource.Id.cotacoes_abrirNovasTransportadorBtn).Click += delegate {
				AlterarStatus(Resource.Id.cotacoes_abrirNovasTransportadorBtn);

				RenderAbasTransportador(Resource.Id.cotacoes_transportador_novasBarra);
			};		
			
			FindViewById(Resource.Id.cotacoes_rotasFavoritasBtn).Click += delegate {
				AlterarStatus(Resource.Id.cotacoes_rotasFavoritasBtn);

				RenderAbasTransportador(Resource.Id.cotacoes_transportador_favoritasBarra);
			};		
			
			FindViewById(Resource.Id.cotacoes_minhasVigenteBtn).Click += delegate {
				AlterarStatus(Resource.Id.cotacoes_minhasVigenteBtn);

				RenderAbasTransportador(Resource.Id.cotacoes_transportador_vigentesBarra);
			};		
			
			FindViewById(Resource.Id.cotacoes_minhasFutProcBtn).Click += delegate {
				AlterarStatus(Resource.Id.cotacoes_minhasFutProcBtn);

				RenderAbasTransportador(Resource.Id.cotacoes_transportador_futuraProcessadaBarra);
			};

			// Every keystroke queues a search; Buscar itself drops short text and overlapping
			// runs.
			FindViewById<EditText>(Resource.Id.cotacoes_pesquisar).TextChanged += delegate(object sender, Android.Text.TextChangedEventArgs e) {
				Queue(Buscar);
			};

			FindViewById(Resource.Id.cotacoes_busca_cancelarBtn).Click += delegate { CancelarBusca (); };
		}
		#endregion
	}
}
