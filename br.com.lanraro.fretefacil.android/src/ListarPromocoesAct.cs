/*
 * Shows a list of promotions grouped into dated sections, with tabs that differ by whether the
 * logged-in account is of type Embarcador. OnCreate picks the starting tab and wires the handlers,
 * and each resume resets paging and queues PopularPromocoes. PopularPromocoes picks a service call
 * and a status set from the selected tab, then passes the response to TratarResultado, which
 * merges the sections into _secoes and rebuilds the list. The list is flat: each section takes one
 * header row followed by one row per promotion, and RenderItem maps a row position back to its
 * item. Typing in the search box queues Buscar, which waits before querying and drops searches
 * whose text has changed in the meantime.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using br.com.lanraro.commons.android;
using br.com.lanraro.commons.model;
using br.com.lanraro.fretefacil.model;
using br.com.lanraro.fretefacil.process;
using Android.Content.PM;
using Android.Text;
using System.Globalization;

namespace br.com.lanraro.fretefacil.android
{
    [Activity (ScreenOrientation = ScreenOrientation.Portrait)]
    public class ListarPromocoesAct : MLActivity2
    {
        /// <summary>
        /// Resource id of the button for the selected tab; PopularPromocoes compares it against six
        /// tab ids, and if none matches, no request is made and a null response goes on to
        /// TratarResultado.
        /// </summary>
        private int _idBtnAbaSelecionada;
        private Boolean _isEmbarcador;
        /// <summary>
        /// Sections gathered across the pages loaded so far; only LimparResultado empties it, so
        /// new pages are appended to it.
        /// </summary>
        private IList<SecaoPromocao> _secoes = new List<SecaoPromocao>();
        private Boolean _lockPaginar;
        /// <summary>
        /// Context menu view opened last, kept so that opening another row's menu hides this one
        /// first.
        /// </summary>
        private View _ctxMenuAberto;
        /// <summary>
        /// Page sent to the service; it starts at 1, LimparResultado sets it back to 1 and
        /// PaginarPromocoes increments it.
        /// </summary>
        private int _pagina = 1;
        private ActivityUpdateReceiver _receiver;

        /// <summary>
        /// One list row: ObterSecaoOuPromocaoDaLinha sets only Secao for a header row or only
        /// Promocao for a promotion row, and RenderItem checks which one is set.
        /// </summary>
        class SecaoOuPromocao {
            public SecaoPromocao Secao;
            public Promocao Promocao;
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView (Resource.Layout.PromocoesAct);

            // The account type fixes the starting tab here and, through
            // AdaptarTelaDeAcordoComTipoDeUsuario, which tab bar, title and create button are
            // shown.
            _isEmbarcador = ProcessServices.Perfil.UsuarioLogado.TipoConta == TipoConta.Embarcador;
            if (_isEmbarcador) {
                _idBtnAbaSelecionada = Resource.Id.btnEmbarcadorNovas;
            } else {
                _idBtnAbaSelecionada = Resource.Id.btnTransportadorMinhas;
            }
            AdaptarTelaDeAcordoComTipoDeUsuario ();
            RegisterMainInteraction ();

            // The receiver is created once here, registered on every OnResume and unregistered on
            // every OnPause, so the register and unregister calls stay paired.
            _receiver = new ActivityUpdateReceiver (this);
        }
        protected override void OnResume ()
        {
            base.OnResume ();
            Android.App.Application.Context.RegisterReceiver (_receiver, new IntentFilter("icone_notificacao"));

            // Resetting before the reload makes each return to the screen start again at page 1
            // with no sections, so the sections loaded earlier are not appended to a second time.
            LimparResultado ();
            MLActivity2.Queue(PopularPromocoes);
        }

        protected override void OnPause() {
            base.OnPause ();
            Android.App.Application.Context.UnregisterReceiver (_receiver);
        }

        /// <summary>
        /// Back opens SpringboardAct with the task cleared instead of going back to the previous
        /// screen.
        /// </summary>
        public override void OnBackPressed() {
            StartActivityClearTask (typeof(SpringboardAct));
        }

        protected override void AttachBaseContext(Context @base){
            base.AttachBaseContext(new Calligraphy.CalligraphyContextWrapper(@base));
        }

        /// <summary>
        /// Each branch fills resp through the lambda passed to LoadingArea, and resp is read only
        /// once, after the branch chain. Two tabs use fixed service calls with no status list; the
        /// others send a status list built here.
        /// </summary>
        private void PopularPromocoes(){
            IList<Status> statusPromocoes = new List<Status> ();
            OpResponse<IList<SecaoPromocao>> resp = null;
            // The Embarcador tab for new promotions sends only the page number; the service
            // decides which promotions count as new.
            if (_idBtnAbaSelecionada == Resource.Id.btnEmbarcadorNovas) {
                LoadingArea("Carregando...", () => {
                    resp = ProcessServices.Promocao.ListarPromocoesNovasEmbarcador(_pagina);
                });
            } else if (_idBtnAbaSelecionada == Resource.Id.btnEmbarcadorEncerradas) {
                // Closed for the Embarcador means ended, expired or suspended; the Transportador
                // closed tab below sends the same three statuses to a different service call.
                statusPromocoes.Add(Status.Encerrado);
                statusPromocoes.Add(Status.Expirado);
                statusPromocoes.Add(Status.Suspenso);
                LoadingArea("Carregando...", () => {
                    resp = ProcessServices.Promocao.ListarPromocoesEmbarcadorPorStatus(_pagina, statusPromocoes);
                });
            } else if (_idBtnAbaSelecionada == Resource.Id.btnEmbarcadorRascunhos) {
                // Drafts are the promotions still pending, awaiting or rejected; the Transportador
                // interest tab sends the same set.
                statusPromocoes.Add(Status.Pendente);
                statusPromocoes.Add(Status.Aguardando);
                statusPromocoes.Add(Status.Reprovado);
                LoadingArea("Carregando...", () => {
                    resp = ProcessServices.Promocao.ListarPromocoesEmbarcadorPorStatus(_pagina, statusPromocoes);
                });
            } else if (_idBtnAbaSelecionada == Resource.Id.btnTransportadorMinhas) {
                // The Transportador's own tab lists only active promotions.
                statusPromocoes.Add(Status.Ativo);
                LoadingArea ("Carregando...", () => {
                    resp = ProcessServices.Promocao.ListarMinhasPromocoes(_pagina, statusPromocoes);
                });
            } else if (_idBtnAbaSelecionada == Resource.Id.btnTransportadorEncerradas) {
                statusPromocoes.Add(Status.Expirado);
                statusPromocoes.Add(Status.Suspenso);
                statusPromocoes.Add(Status.Encerrado);
                LoadingArea ("Carregando...", () => {
                    resp = ProcessServices.Promocao.ListarMinhasPromocoes(_pagina, statusPromocoes);
                });
            } else if (_idBtnAbaSelecionada == Resource.Id.btnTransportadorInteresse) {
                statusPromocoes.Add(Status.Pendente);
                statusPromocoes.Add(Status.Aguardando);
                statusPromocoes.Add(Status.Reprovado);
                LoadingArea ("Carregando...", () => {
                    resp = ProcessServices.Promocao.ListarMinhasPromocoes(_pagina, statusPromocoes);
                });
            }
            TratarResultado (resp);
        }

        /// <summary>
        /// Switching tabs restarts paging and clears the sections, so the new tab's first page is
        /// not merged with the previous tab's rows.
        /// </summary>
        private void AlterarStatus(int id){
            if (_idBtnAbaSelecionada == id) {
                return; //desabilitando o retorno da grid a cada click
            }
            _idBtnAbaSelecionada = id;
            LimparResultado ();
            MLActivity2.Queue(PopularPromocoes);
        }

        /// <summary>
        /// Loads the next page; while _lockPaginar is set, further calls return without queuing
        /// another load, so a page cannot be requested twice.
        /// </summary>
        private void PaginarPromocoes(){
            if (_lockPaginar) {
                return;
            }
            _lockPaginar = true;
            _pagina++;
            MLActivity2.Queue(PopularPromocoes);
        }

        /// <summary>
        /// Waits before searching. prefixoAntes is the text captured when the change was typed.
        /// After the 1400 ms wait, the search runs only if the box still holds that same text of at
        /// least 3 characters. For example, typing "abc" then "abcd" queues two calls; the "abc"
        /// call finds "abcd" after its wait and returns, and only the "abcd" call searches.
        /// </summary>
        private void Buscar(String prefixoAntes){
            if (String.IsNullOrWhiteSpace (prefixoAntes) || prefixoAntes.Length < 3) {
            	//Aguardar que o usuário digite ao menos 3 caracteres antes de começar a procurar
                return;
            } 

            Thread.Sleep (1400); //Aguardando o usuário terminar de digitar a palavra
            // Re-reading the box after the wait is what lets a later keystroke cancel this search.
            var prefixoDepois = _<EditText> (Resource.Id.txtBuscar).Text;
            if (String.IsNullOrWhiteSpace (prefixoDepois) || prefixoDepois.Length < 3) {
            	//Depois de um delay, o texto continua menor que 3 caracteres, abortar a busca
                return;
            }
            if (!prefixoAntes.Equals (prefixoDepois)) {
            	//O prefixo mudou depois de um delay, o usuário ainda está digitando
                return;
            }
            // Search results replace the list instead of being added to it, so paging and sections
            // are reset first.
            Ui (LimparResultado); //Limpando resultado anterior para inserir o próximo


            Ui (ExibirLoadingBusca);
            OpResponse<IList<SecaoPromocao>> resp;
            // The search call follows the account type, not the selected tab.
            if (_isEmbarcador) {
                resp = ProcessServices.Promocao.BuscarPromocoesEmbarcador (prefixoDepois);
            } else {
                resp = ProcessServices.Promocao.BuscarPromocoesTransportador (prefixoDepois);
            }
            Ui (EsconderLoadingBusca);
            
            // The tab bars are hidden and the cancel button shown only when the search succeeds; a
            // failed response still reaches TratarResultado, which shows it as a toast.
            if (resp.Success) {
            	//Adapatar a tela depois de obter uma resposta
                Ui (RenderBuscaSucesso);
            }

            TratarResultado (resp);
        }

        /// <summary>
        /// The steps run in this order: clear the search box and restore the tab bar, empty the
        /// list, reset paging, then reload the tab that was selected before the search.
        /// </summary>
        private void CancelarBusca(){
            RenderCancelarBusca ();
            EsvaziarListView ();
            LimparResultado ();
            MLActivity2.Queue(PopularPromocoes);
        }
        private void LimparResultado(){
            _pagina = 1;
            _secoes.Clear ();
        }
        private void TratarResultado(OpResponse<IList<SecaoPromocao>> resp){ 
            // When the token check rejects the response, the method returns and nothing is
            // rendered.
            if (!RespTokenChecker.Check<IList<SecaoPromocao>> (this, resp)) {
                return;
            }
            if (resp.Success) {
                // Null or empty data shows the empty state and leaves _secoes as it was.
                if (resp.Data == null || resp.Data.Count == 0) {
                	// Lista vazia, view de Vazio
                    Ui (RenderVazio);
                } else Ui (() => {
                    // The sections change on the UI thread, which draws the rows from them.
                    //Comparar o final da lista anterior com o início da lista nova
                    SecaoPromocao anterior = null;
                    if (_secoes.Count > 0) {
                        anterior = _secoes [_secoes.Count - 1]; //último da lista anterior 
                    }
                    // Pages can split one date across two responses. If the new page's first
                    // section has the same date as the last section already loaded, their
                    // promotions are joined into one section. For example, a last section on day D
                    // with 2 promotions and a new first section on D with 3 give one section with
                    // 5, and the new page's remaining sections are appended after it.
                    if (anterior != null && anterior.Data == resp.Data [0].Data) {
                        //Primeiro elemento da lista nova é igual ao último elemento da lista anterior
						//Incluindo o primeiro elemento da lista nova no último da lista anterior
						anterior.Promocoes = anterior.Promocoes.Concat(resp.Data[0].Promocoes).ToList();
						//E depois incluindo os próximos elementos
						for (int i = 1; i < resp.Data.Count; i++) {
							_secoes.Add(resp.Data[i]);
						}
                    } else {
                        // No matching date, so every section in the page is appended as it comes.
                        _secoes.Add(resp.Data[0]);
                        for(int i = 1; i < resp.Data.Count; i++) {
                            _secoes.Add(resp.Data[i]);
                        }
                    }
                    RenderPromocoes ();
                });
            } else {
                UiShowToast (resp);
            }
        }

        /// <summary>
        /// Row count for the adapter: one header row per section plus its promotions. For example,
        /// sections with 3 and 1 promotions give 2 + 4 = 6 rows.
        /// </summary>
        private int ObterQtdLinhas(){
            int qtd = 0;
            foreach (var s in _secoes) {
                qtd += 1; //seção
                qtd += s.Promocoes.Count; //promocoes
            }
            return qtd;
        }
        /// <summary>
        /// Walks the same layout that ObterQtdLinhas counts. With sections A (3 promotions) and B
        /// (1), row 0 is A's header, rows 1 to 3 are A's promotions, row 4 is B's header and row 5
        /// is B's promotion; row 6 or higher returns null.
        /// </summary>
        private SecaoOuPromocao ObterSecaoOuPromocaoDaLinha(int linha){
            int i = 0;
            foreach (var s in _secoes) {
                if (i == linha) {
                    return new SecaoOuPromocao () { Secao = s };
                }
                i++;
                foreach (var p in s.Promocoes) {
                    if (i == linha) {
                        return new SecaoOuPromocao (){Promocao = p};
                    }
                    i++;
                }
            }
            return null;
        }

        private void NavCadastrarPromocao() {
            StartActivity (typeof(AbrirPromocaoAct));
        }
        private void NavPromocao(long idOferta){
            var intent = new Android.Content.Intent(this, typeof(DetalhePromocaoAct));
            intent.PutExtra ("idOferta", idOferta);
            StartActivity (intent);
        }
        private void NavTrajeto(long idTrajeto){
            Intent intent = new Intent (this, typeof(MapaTrajetoAct));
            intent.PutExtra ("idTrajeto", idTrajeto);
            intent.PutExtra ("isCotacao", false);
            StartActivity (intent);
        }
        private void NavDiario(long id){
            UiShowToast ("", "Aguarde novidades!", true);
        }
        private void NavComprovante(String url){
            var intent = new Intent(this, typeof(ComprovanteDeEntregaAct));
            intent.PutExtra ("urlImagem", url);
            StartActivity (intent);
        }

        private void RenderPromocoes() {
            _<View>(Resource.Id.lnlPromocoesNenhuma).Visibility = ViewStates.Gone; //Escondendo 
            int qtd = ObterQtdLinhas ();
			
            // The list gets a new adapter sized to the full row count each time, so all rows are
            // rebuilt from _secoes.
            var adapter = new ArrayAdapterDelegate(this, RenderItem) { Length = qtd };

            //Obter posição de scroll para manter o scroll na mesma posição depois de renderizar
            var listView = _<ListView>(Resource.Id.listarPromocoes);
            // The first visible position and the pixel offset of its row are read before the
            // adapter is replaced, then restored, so appending a page keeps the user's place in
            // the list.
            var index = listView.FirstVisiblePosition;
            var v = listView.GetChildAt(0);
            var top = (v == null) ? 0 : v.Top;
           
            listView.Adapter = adapter;

            //Seta a posição que estava antes de renderizar
            listView.SetSelectionFromTop (index, top); 
        }
        /// <summary>
        /// A position with no item, or an item with neither field set, gets an empty View so the
        /// list still receives a row.
        /// </summary>
        private View RenderItem(LayoutInflater inflater, Int32 position, View convertView, ViewGroup parent) {
            SecaoOuPromocao item = ObterSecaoOuPromocaoDaLinha (position);
            if (item == null) {
                return new View(this);
            }
            if (item.Secao != null) {
                return RenderGrupo (item.Secao, inflater, position, convertView, parent);
            } 
            if (item.Promocao != null) {
                return RenderPromocao (item.Promocao, inflater, position, convertView, parent);
            } 
            return new View(this);
        }
        private View RenderGrupo(SecaoPromocao s, LayoutInflater inflater, Int32 position, View convertView, ViewGroup parent) {
            var rowView = inflater.Inflate(Resource.Layout.PromocoesSecao, parent, false);
            rowView._<TextView> (Resource.Id.txtDataCard).Text = DetalheOfertaManager.FormatarData (s.Data);
            // DiasAtras is negated before formatting; for example, a DiasAtras of 3 is passed as
            // -3.
            rowView._<TextView> (Resource.Id.txtDiasAtrasCard).Text = DetalheOfertaManager.FormatarDias(this, s.DiasAtras*-1);
            return rowView;
        }
        private View RenderPromocao(Promocao p, LayoutInflater inflater, Int32 position, View convertView, ViewGroup parent) {
            var rowView = inflater.Inflate(Resource.Layout.PromocoesPromocao, parent, false);
            rowView._<TextView> (Resource.Id.txtOrigemDestinoCard).Text = p.Titulo;
            rowView._<TextView> (Resource.Id.txtPrecoCard).Text = DetalheOfertaManager.FormatarPreco (p.Preco, p.MoedaPreco);

            var txtDias = rowView._<TextView> (Resource.Id.txtDiasCard);
            // Day counters show only for active promotions; every other status hides both the
            // counter and its label.
            if (p.Status != Status.Ativo) {
                txtDias.Visibility = ViewStates.Gone;
                rowView._<TextView> (Resource.Id.txtStatusDiasCard).Visibility = ViewStates.Gone;
            } else {
                // An expiry on today's date shows "expires today" with its time.
                if (p.DataExpiracao.Date == DateTime.Today) {
                    // The expiry time is formatted with the invariant culture in 24-hour form, for
                    // example "14:05".
                    txtDias.Text = GetString(Resource.String.expira_hoje) + " " + p.DataExpiracao.ToString("HH:mm", CultureInfo.InvariantCulture);
                }else {
                    txtDias.Text = DetalheOfertaManager.FormatarDias (this, p.DiasParaExpirar ());    
                }
            }

            // Only Embarcador accounts see the author's trade name; for others that field is
            // hidden.
            if (_isEmbarcador) {
                rowView._<TextView> (Resource.Id.txtPerson).Text = p.Autor.Empresa.NomeFantasia;
            } else {
                rowView._<TextView> (Resource.Id.txtPerson).Visibility = ViewStates.Gone;
            }
            rowView.Click += delegate {
                NavPromocao (p.IdOferta);
            };

            // Tratando CTX Menu
            if (p.Status == Status.Suspenso || p.Status == Status.Expirado ||
                p.Status == Status.Encerrado) {

                // The options menu is enabled only for suspended, expired or ended promotions.
                // Only ended promotions keep the receipt button; for the other two it is hidden
                // and the winner button is left-aligned with normal line spacing.
                var btnGanhador = rowView._<Button>(Resource.Id.btnGanhador);
                if (p.Status != Status.Encerrado) {
                    rowView._(Resource.Id.btnComprovante).Visibility = ViewStates.Gone;
                    btnGanhador.Gravity = GravityFlags.Left | GravityFlags.CenterVertical;
                    btnGanhador.SetLineSpacing(0, 1);
                }
                var opcoes = rowView._<View>(Resource.Id.lnlOpcoesPreenchido);
                opcoes.Visibility = ViewStates.Visible;
                opcoes.Click += delegate {
                    AbrirCtxMenu (rowView);
                };
                rowView._<Button>(Resource.Id.btnTracar).Click += delegate {
                    NavTrajeto(p.Trajeto.IdTrajeto);
				};
                btnGanhador.Click += delegate {
                    NavDiario (p.IdOferta);
				};
                rowView._<Button>(Resource.Id.btnComprovante).Click += delegate {
                    NavComprovante (p.Comprovante.URLComprovanteEntrega);
				};
            }

            // The interest marker is shown only when DeiInteresse is true; the code here never
            // hides it.
            if (p.DeiInteresse) {
                rowView._<View>(Resource.Id.imvPromocaoManifestouInteresseCard).Visibility = ViewStates.Visible;
            }
            return rowView;
        }

        /// <summary>
        /// Runs once from OnCreate, after _isEmbarcador is set, and shows the title, tab bar and
        /// starting tab marker for that account type; the create-promotion area is shown only for
        /// non-Embarcador accounts.
        /// </summary>
        private void AdaptarTelaDeAcordoComTipoDeUsuario(){
            if (_isEmbarcador) {
                _<TextView>(Resource.Id.txtTitulo).Text = GetString(Resource.String.batata);
                _(Resource.Id.bprEmbarcador).Visibility = ViewStates.Visible;
                _(Resource.Id.imvEmbarcadorNovas).Visibility = ViewStates.Visible;
            } else {
                _<TextView>(Resource.Id.txtTitulo).Text = GetString(Resource.String.minhas_promocoes);
                _(Resource.Id.bprTransportador).Visibility = ViewStates.Visible;
                _(Resource.Id.lnlCadastrarPromocao).Visibility = ViewStates.Visible;
                _(Resource.Id.imvTransportadorMinhas).Visibility = ViewStates.Visible;
            }
        }
        private void RenderVazio() {
            EsvaziarListView ();
            _(Resource.Id.lnlPromocoesNenhuma).Visibility = ViewStates.Visible;
        }

        /// <summary>
        /// Empties the list by setting a zero-length adapter rather than clearing _secoes, so the
        /// loaded sections stay in memory.
        /// </summary>
        private void EsvaziarListView() {
            var adapter = new ArrayAdapterDelegate(this, RenderItem) { Length = 0 };
            var listView = _<ListView>(Resource.Id.listarPromocoes);
            listView.Adapter = adapter;
        }

        /// <summary>
        /// Hides all three Embarcador tab markers, then shows the one passed in, so only one marker
        /// is visible at a time.
        /// </summary>
        private void RenderAbasEmbarcador(int resource) {
            _ (Resource.Id.imvEmbarcadorNovas).Visibility = ViewStates.Invisible;
            _ (Resource.Id.imvEmbarcadorRascunhos).Visibility = ViewStates.Invisible;
            _ (Resource.Id.imvEmbarcadorEncerradas).Visibility = ViewStates.Invisible;
            _ (resource).Visibility = ViewStates.Visible;
        }
        private void RenderAbasTransportador(int resource) {
            _ (Resource.Id.imvTransportadorMinhas).Visibility = ViewStates.Invisible;
            _ (Resource.Id.imvTransportadorInteresse).Visibility = ViewStates.Invisible;
            _ (Resource.Id.imvTransportadorEncerradas).Visibility = ViewStates.Invisible;
            _ (resource).Visibility = ViewStates.Visible;
        }
        /// <summary>
        /// Only one context menu stays open: the one opened before is hidden before this row's menu
        /// is shown and remembered.
        /// </summary>
        private void AbrirCtxMenu(View rowV) {
            if (_ctxMenuAberto != null) {
                _ctxMenuAberto.Visibility = ViewStates.Gone;
            }
            _ctxMenuAberto = rowV._<View>(Resource.Id.lnlCtxMenu);
            _ctxMenuAberto.Visibility = ViewStates.Visible;
        }

        /// <summary>
        /// The cancel button is hidden while a search runs; RenderBuscaSucesso shows it again only
        /// after a successful search.
        /// </summary>
        private void ExibirLoadingBusca() {
            _(Resource.Id.imvLoading).Visibility = ViewStates.Visible;
            _(Resource.Id.btnCancelarBusca).Visibility = ViewStates.Gone;
        }
        private void EsconderLoadingBusca() {
            _(Resource.Id.imvLoading).Visibility = ViewStates.Gone;
        }

        private void RenderBuscaSucesso() {
            _(Resource.Id.btnCancelarBusca).Visibility = ViewStates.Visible;
            _(Resource.Id.bprEmbarcador).Visibility = ViewStates.Gone;
            _(Resource.Id.bprTransportador).Visibility = ViewStates.Gone;
        }
        /// <summary>
        /// Restores the tab bar for the account type and clears the search box; the cleared text
        /// then fires TextChanged, and Buscar returns early because the text is shorter than 3
        /// characters.
        /// </summary>
        private void RenderCancelarBusca() {
            _(Resource.Id.btnCancelarBusca).Visibility = ViewStates.Gone;
            _<EditText> (Resource.Id.txtBuscar).Text = String.Empty;
            if(_isEmbarcador) {
                _(Resource.Id.bprEmbarcador).Visibility = ViewStates.Visible;
            } else {
                _(Resource.Id.bprTransportador).Visibility = ViewStates.Visible;
            }
        }

        private void RegisterMainInteraction() {
            //Aba de Inactions
            _(Resource.Id.btnCadastrarPromocao).Click += delegate {
                NavCadastrarPromocao();
            };

            // Each tab button first updates the selected tab and reloads, then moves the tab
            // marker; AlterarStatus returns early when that tab is already selected.
            _(Resource.Id.btnEmbarcadorNovas).Click += delegate {
                AlterarStatus(Resource.Id.btnEmbarcadorNovas);
                RenderAbasEmbarcador(Resource.Id.imvEmbarcadorNovas);
            };
            _(Resource.Id.btnEmbarcadorRascunhos).Click += delegate {
                AlterarStatus(Resource.Id.btnEmbarcadorRascunhos);
                RenderAbasEmbarcador(Resource.Id.imvEmbarcadorRascunhos);
            };
            _(Resource.Id.btnEmbarcadorEncerradas).Click += delegate {
                AlterarStatus(Resource.Id.btnEmbarcadorEncerradas);
                RenderAbasEmbarcador(Resource.Id.imvEmbarcadorEncerradas);
            };
            _(Resource.Id.btnTransportadorMinhas).Click += delegate {
                AlterarStatus(Resource.Id.btnTransportadorMinhas);
                RenderAbasTransportador(Resource.Id.imvTransportadorMinhas);
            };
            _(Resource.Id.btnTransportadorEncerradas).Click += delegate {
                AlterarStatus(Resource.Id.btnTransportadorEncerradas);
                RenderAbasTransportador(Resource.Id.imvTransportadorEncerradas);   
            };
            _(Resource.Id.btnTransportadorInteresse).Click += delegate {
                AlterarStatus(Resource.Id.btnTransportadorInteresse);
                RenderAbasTransportador(Resource.Id.imvTransportadorInteresse);   
            };

            // Each text change captures the box text at that moment and queues a Buscar with it;
            // Buscar compares that text with the box after its wait to drop searches for text that
            // is no longer there.
            _<EditText>(Resource.Id.txtBuscar).TextChanged += delegate {
                var prefixo = _<EditText>(Resource.Id.txtBuscar).Text;
                MLActivity2.Queue(delegate {
                    this.Buscar(prefixo);
                });
            };

            _(Resource.Id.btnCancelarBusca).Click += delegate {
                CancelarBusca();
            };
        }
    }
}
