/*
 * Renders the detail screen of a freight offer and drives the promotion detail activity that uses
 * it. DetalheOfertaManager holds one offer, whether it is a Pedido, and its interest list. It
 * fills the shared offer views of its host activity and wires clicks to messages, the author's
 * profile, the delivery receipt and the coming-soon screen. It also exposes static helpers that
 * format dates, day counts, weights, prices and freight types. DetalhePromocaoAct rebuilds its
 * layout and a new manager on every resume, loads the promotion from the idOferta extra, and
 * passes it to the manager through the Oferta setter before rendering. It renders the author or
 * guest view depending on whether the logged-in account is an Embarcador.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Widget;
using System.Globalization;
using Android.Graphics;
using br.com.lanraro.fretefacil.model;
using br.com.lanraro.fretefacil.process;
using Ps = br.com.lanraro.fretefacil.process.ProcessServices;
using br.com.lanraro.commons.model;
using Android.Graphics.Drawables;
using Calligraphy;
using Android.Content;
using br.com.lanraro.commons.android;
using static br.com.lanraro.commons.android.UnderscoreViewExtensions;
using static br.com.lanraro.commons.android.ExtensionMethods;

namespace br.com.lanraro.fretefacil.android
{
    /// <summary>
    /// Keeps no view references of its own; every lookup goes through the _ helper against _act or
    /// a row view, so it always works on the layout the activity currently has.
    /// </summary>
    public class DetalheOfertaManager
    {
        /// <summary>
        /// Host activity used for view lookups, string resources, the layout inflater and starting
        /// other activities.
        /// </summary>
        MLActivity2            _act; 
        Oferta                 _oferta;
        /// <summary>
        /// Interests listed in the author view; filled only by the Oferta setter, so it stays null
        /// until an offer is assigned.
        /// </summary>
        IList<Interesse>       _interesses;

        /// <summary>
        /// True for a Pedido, false for a Promocao; decides how interests are read and which
        /// closed-status and rating branches run.
        /// </summary>
        bool                   _isPedido;

        /// <summary>
        /// Click handlers are attached here, so the activity must already have called
        /// SetContentView with a layout holding every id used in RegisterMainInteraction;
        /// DetalhePromocaoAct does this in OnResume before constructing the manager.
        /// </summary>
        public DetalheOfertaManager(MLActivity2 act)
        {
            _act = act;
            RegisterMainInteraction();
        }

        public Oferta Oferta
        {
            // Setter only: assigning the offer also recomputes _isPedido and rebuilds _interesses,
            // so it must run before RenderOferta, RenderComoAutor or RenderComoConvidado.
            set 
            {
                _oferta = value;
                _isPedido = Ps.Cotacao.IsPedido(_oferta); // Se não é pedido, é promoção
                PopularInteresses();
            }
        }

        /// <summary>
        /// A Pedido's interests are added one by one to a new List, while a Promocao's list is
        /// assigned as it is; any offer that is not a Pedido is treated as a Promocao.
        /// </summary>
        void PopularInteresses()
        {
            if(_isPedido)
            {
                var pedido = _oferta as Pedido;
                _interesses = new List<Interesse>();
                foreach(var interesse in pedido.Interesses)
                    _interesses.Add(interesse);
            }
            else
            {
                _interesses = (_oferta as Promocao).Interesses;
            }
        }

        /// <summary>
        /// Opens the message thread of one interest, passed to MensagensAct as the long extra
        /// idInteresse.
        /// </summary>
        void NavMensagem(long idInteresse)
        {
            var intent = new Intent(_act,typeof(MensagensAct));
            intent.PutExtra("idInteresse",idInteresse);
            _act.StartActivity(intent);
        }

        /// <summary>
        /// Opens the author's profile by user id; wired to the company block that
        /// RenderComoConvidado makes visible.
        /// </summary>
        void NavPerfilTransportador()
        {
            var intentPerfil = new Intent(_act,typeof(PerfilAct));
            intentPerfil.PutExtra("idUsuario",_oferta.Autor.IdUsuario);
            _act.StartActivity(intentPerfil);
        }

        /// <summary>
        /// Passes the delivery receipt image URL to ComprovanteDeEntregaAct.
        /// </summary>
        void NavComprovanteEntrega()
        {
            var intentComprovante = new Intent(_act,typeof(ComprovanteDeEntregaAct));
            intentComprovante.PutExtra("urlImagem",_oferta.Comprovante.URLComprovanteEntrega);
            _act.StartActivity(intentComprovante);
        }

        void NavegarEmBreve()
        {
            _act.StartActivity(typeof(EmBreveAct));
        }

        /// <summary>
        /// Fills the fields common to every offer and sets the status block last. Dimensions get
        /// two decimals and an "m" suffix, so 1.5 becomes "1.50m", with the decimal separator taken
        /// from the current culture.
        /// </summary>
        public void RenderOferta()
        {
            _<TextView>(_act,Resource.Id.detalheOferta_titulo).Text = _oferta.Titulo;
            _<TextView>(_act,Resource.Id.detalheOferta_tempoCriacao).Text = FormatarDias(_act,_oferta.DataCriacao);

            // Only open offers show the remaining time; for any other status that view and the
            // location view become Invisible, which keeps their layout space instead of collapsing
            // it.
            if(_oferta.Status != Status.Aberto)
            {
                _(_act,Resource.Id.detalheOferta_tempoRestante).Visibility = Android.Views.ViewStates.Invisible;
                _(_act,Resource.Id.detalheOferta_onde).Visibility 		   = Android.Views.ViewStates.Invisible;
            }
            else if(_oferta.DataExpiracao.Date == DateTime.Today)
            {
                // An open offer expiring today shows the "today" string plus the expiry time in
                // 24-hour form, e.g. an 18:30 expiry appends " 18:30"; other days go through
                // FormatarDias.
                _<TextView>(_act,Resource.Id.detalheOferta_tempoRestante).Text = _act.GetString(Resource.String.oferta_pendente_time_hoje) + " " + _oferta.DataExpiracao.ToString("HH:mm",CultureInfo.InvariantCulture);
            }
            else
            {
                _<TextView>(_act,Resource.Id.detalheOferta_tempoRestante).Text = FormatarDias(_act,_oferta.DataExpiracao);
            }
            // Departure and arrival use FormatarData's fixed pt-BR format whatever the device
            // language.
            _<TextView>(_act,Resource.Id.detalheOferta_dataDeSaida).Text   = FormatarData(_oferta.DataDeSaida);
            _<TextView>(_act,Resource.Id.detalheOferta_dataDeChegada).Text = FormatarData(_oferta.DataDeChegada);
           
            _<TextView>(_act,Resource.Id.detalheOferta_TipoFrete).Text   = FormatarTipoFrete(_oferta.TipoDeFrete);
            _<TextView>(_act,Resource.Id.detalheOferta_pesoCarga).Text   = FormatarPeso(_oferta.PesoCarga);
            _<TextView>(_act,Resource.Id.detalheOferta_cubagemalt).Text  = _oferta.Altura.ToString("F2") + "m";
            _<TextView>(_act,Resource.Id.detalheOferta_cubagemlarg).Text = _oferta.Largura.ToString("F2") + "m";
            _<TextView>(_act,Resource.Id.detalheOferta_cubagemprof).Text = _oferta.Profundidade.ToString("F2") + "m";
            _<TextView>(_act,Resource.Id.detalheOferta_infoAdici).Text        = _oferta.InfoAdicional;
            _<TextView>(_act,Resource.Id.detalheOferta_voucherLocalizacao).Text = _oferta.VoucherLocalizacao;

            // Runs after the common fields so the status label and status-dependent views are
            // applied on top of them.
            RenderMedianteAoStatus();
        }

        /// <summary>
        /// Author view: the interests block is always shown, and rows are inflated from
        /// linha_interesse only when there is at least one interest. Rows are appended to whatever
        /// the list already holds; the activity starts from a fresh layout on each resume.
        /// </summary>
        public void RenderComoAutor()
        {
            _(_act,Resource.Id.detalheOferta_interesses_layout).Visibility = Android.Views.ViewStates.Visible;
            if(_interesses.Count > 0)
            {
                var listaInteressesView = _<LinearLayout>(_act,Resource.Id.detalheOferta_interesses_list);
                listaInteressesView.Visibility = Android.Views.ViewStates.Visible;
                for (int i = 0 ; i < _interesses.Count ; i++)
                {
                    var interesse = _interesses[i];
                    var interesseView = _act.LayoutInflater.Inflate (Resource.Layout.linha_interesse, null);
                    // The loop index becomes the row position, which RenderInteresse turns into a
                    // rank for pedido interests, so ranks follow list order.
                    RenderInteresse (interesseView,interesse,i);
                    listaInteressesView.AddView (interesseView);
                }
            }
        }

        /// <summary>
        /// Guest view: shows the author's company name and logo, with logopadrao as the fallback
        /// drawable.
        /// </summary>
        public void RenderComoConvidado()
        {
            // Mostrando o detalhe do empresa autor...
            _(_act,Resource.Id.detalheOferta_empresa_layout).Visibility = Android.Views.ViewStates.Visible;
            _<TextView>(_act,Resource.Id.detalheOferta_empresa_nome).Text   = _oferta.Autor.Empresa.NomeFantasia;
            _<ImageView>(_act,Resource.Id.detalheOferta_empresa_logo).SetUrlDrawable(_oferta.Autor.Empresa.URLLogoTipo, Resource.Drawable.logopadrao); 

            // Se não é pedido, ou seja, é promoção, mostra a média de avaliações do empresa autor
            if(!_isPedido)
            {
                // Only promotions show the author's average rating as stars; the double average is
                // cast to float for AvaliacaoEstrelas.
                var linearAvaliacao = _(_act,Resource.Id.detalheOferta_empresa_avaliacao);
                linearAvaliacao.Visibility = Android.Views.ViewStates.Visible;
                AvaliacaoEstrelas.Render(linearAvaliacao,(float)_oferta.Autor.AvaliacaoMedia,true);
            }
        }

        #region RenderInteresses

        /// <summary>
        /// Fills one interest row. Position 0 gives "1º" and position 2 gives "3º"; the rank layout
        /// is shown only when the interest is an InteresseEmPedido.
        /// </summary>
        void RenderInteresse(Android.Views.View rowView, Interesse interesse, int position)
        {
            // Logo
            _<ImageView> (rowView,Resource.Id.listaInteressePerfilview_logo).SetUrlDrawable (interesse.Autor.Empresa.URLLogoTipo);
            _<TextView>  (rowView,Resource.Id.listaInteressePerfilview_nome).Text = interesse.Autor.PrimeiroNome;
            _<TextView>  (rowView,Resource.Id.listaInteressePerfilview_msgs).Text = interesse.QtdMensagens + " Mensagens";
            var interesseEmPedido = interesse as InteresseEmPedido;
            if(interesseEmPedido != null)
            {
                _<TextView> (rowView,Resource.Id.listaInteressePerfilview_rank).Text = (position + 1) + "º";
                _           (rowView,Resource.Id.listaInteressePerfilview_rank_layout).Visibility = Android.Views.ViewStates.Visible;
            }
            // Se esse interesse é o escolhido em um pedido, marca-o de um jeito especial
            var pedidoComInteresseEscolhido = _oferta as Pedido;
            // Highlights the row whose IdInteresse equals the pedido's chosen interest; for a
            // promotion the cast gives null, so no row is highlighted here.
            if(pedidoComInteresseEscolhido != null && pedidoComInteresseEscolhido.InteresseEscolhido != null 
               && pedidoComInteresseEscolhido.InteresseEscolhido.IdInteresse == interesse.IdInteresse)
            {
                _<LinearLayout>(rowView,Resource.Id.listaInteressePerfilview_lay).SetBackgroundResource(Resource.Drawable.interesse_destaque);
            }

            // Abrir Mensagens
            rowView.Click += (d,e) => NavMensagem(interesse.IdInteresse);
        }

        #endregion RenderInteresses

        #region RenderMedianteAoStatus

        /// <summary>
        /// Maps status to a label. Cancelado and CanceladoDono show "cancelada" plus the reason
        /// when it has non-blank text. Concluido, EscolhidoOutro and Fechado show "fechado", or
        /// "fechado comigo" when the chosen interest belongs to the logged-in user. Expirado shows
        /// "expirado", and Aberto shows no label.
        /// </summary>
        void RenderMedianteAoStatus()
        {
            var detalheOferta_status = _<TextView>(_act,Resource.Id.detalheOferta_status);
            if(_oferta.Status == Status.Cancelado || _oferta.Status == Status.CanceladoDono)
            {
                detalheOferta_status.Text = "cancelada";
                detalheOferta_status.Visibility = Android.Views.ViewStates.Visible;
                if(!string.IsNullOrWhiteSpace(_oferta.MotivoCancelamento))
                {
                    _<TextView>(_act,Resource.Id.detalheOferta_motivo_cancelamento_texto).Text = _oferta.MotivoCancelamento;
                    _(_act,Resource.Id.detalheOferta_motivo_cancelamento).Visibility = Android.Views.ViewStates.Visible;
                }
            }
            else if(_oferta.Status == Status.Concluido || _oferta.Status == Status.EscolhidoOutro ||  _oferta.Status == Status.Fechado)
            {
                detalheOferta_status.Text = "fechado";
                // Pedido and Promocao are checked separately because InteresseEscolhido is read
                // from each concrete type; both compare the chosen interest author's user id with
                // the logged-in user's.
                if(_isPedido)
                {
                    var pedido = _oferta as Pedido;
                    if(pedido.InteresseEscolhido != null && pedido.InteresseEscolhido.Autor.IdUsuario == Ps.Perfil.UsuarioLogado.IdUsuario)
                    {
                        detalheOferta_status.Text = "fechado comigo";
                    }
                }
                if(!_isPedido)
                {
                    var promocao = _oferta as Promocao;
                    if(promocao.InteresseEscolhido != null && promocao.InteresseEscolhido.Autor.IdUsuario == Ps.Perfil.UsuarioLogado.IdUsuario)
                    {
                        detalheOferta_status.Text = "fechado comigo";
                    }
                }
                detalheOferta_status.Visibility = Android.Views.ViewStates.Visible;
                // Among the closed statuses only Concluido reveals the confirm-delivery block;
                // Aberto reveals it too in the last branch.
                if(_oferta.Status==Status.Concluido)
                {
                    _(_act,Resource.Id.detalheOferta_confirmarEntregaLay).Visibility = Android.Views.ViewStates.Visible;
                }
            }
            else if(_oferta.Status == Status.Expirado)
            {
                detalheOferta_status.Text = "expirado";
                detalheOferta_status.Visibility = Android.Views.ViewStates.Visible;
            }
            else if(_oferta.Status == Status.Aberto)
            {
                _(_act,Resource.Id.detalheOferta_confirmarEntregaLay).Visibility = Android.Views.ViewStates.Visible;
            }
        }

        #endregion RenderMedianteAoStatus

        #region MostrarEsconderDialogoCancelar

        /// <summary>
        /// The dialog layout is toggled between Visible and Gone, so while hidden it takes no
        /// space.
        /// </summary>
        void ShowDialogoCancelar()
        {
            _(_act,Resource.Id.detalheOferta_dialogoLay).Visibility = Android.Views.ViewStates.Visible;
        }

        void HideDialogoCancelar()
        {
            _(_act,Resource.Id.detalheOferta_dialogoLay).Visibility = Android.Views.ViewStates.Gone;
        }

        #endregion MostrarEsconderDialogoCancelar

        #region Funções

        /// <summary>
        /// Builds the path from the given type up to its root, root first. If C's parent is B and
        /// B's parent is A, the first pass gives C's text, the next prefixes B's text and " &gt; ",
        /// and the last prefixes A's, giving "A &gt; B &gt; C" in display text. The loop stops only
        /// at a type with no entry in the parent map.
        /// </summary>
        public static string FormatarTipoFrete(TipoFrete frete)
        {
            var tiposFretePai = Ps.Configuracao.ObterTipoFretePai();
            var formatado = string.Empty;
            while(true)
            {
                if(string.IsNullOrWhiteSpace(formatado))
                {
                    formatado = MensagemServices.TipoFreteTexto[frete];
                }
                else
                {
                    formatado = MensagemServices.TipoFreteTexto[frete] + " > " + formatado;
                }
                if(tiposFretePai.ContainsKey(frete))
                    frete = tiposFretePai[frete];
                else
                    break;
            }
            return formatado;
        }

        /// <summary>
        /// Uses the pt-BR culture for the abbreviated weekday and full month name, so the fifth of
        /// March gives the weekday abbreviation, a comma and "05/março".
        /// </summary>
        public static string FormatarData(DateTime d)
        {
            return d.ToString("ddd, dd/MMMM",new CultureInfo("pt-BR"));
        }

        /// <summary>
        /// Counts whole calendar days between the date and today, ignoring the time of day. 0, 1
        /// and -1 map to the today, tomorrow and yesterday strings, and -2 or less uses the past
        /// template with the absolute count. 2 to 5 use the remaining template, and 6 or more days
        /// ahead fall back to FormatarData. Example: now is 23:00 and the date is three days later
        /// at 01:00, which gives 3 and the remaining template with 3.
        /// </summary>
        public static string FormatarDias(Activity act,DateTime d)
        {
            var moment = DateTime.Now;

            // Midnight of today, the same value as DateTime.Today.
            var starts = new DateTime(moment.Year, moment.Month, moment.Day, 0, 0, 0, 0);
            // The date's own midnight is counted, so any time yesterday gives -1 and two days ago -2.
            var dias = (int)(d.Date - starts).TotalDays;

            if(dias == 0)
                return act.GetString(Resource.String.oferta_pendente_time_hoje);
            else if(dias == 1)
                return act.GetString(Resource.String.oferta_pendente_time_amanha);
            else if(dias == -1)
                return act.GetString(Resource.String.oferta_pendente_time_ontem);
            else if(dias < 0)
                return string.Format(act.GetString(Resource.String.oferta_pendente_time_passado),Math.Abs(dias));
            else if(dias > 0 && dias < 6)
                return string.Format(act.GetString(Resource.String.oferta_pendente_time_restante),dias);
            return FormatarData(d);
        }

        /// <summary>
        /// Same labels for a day count already computed, but with no upper cutoff: any count of 2
        /// or more uses the remaining template, so 30 gives that template with 30.
        /// </summary>
        public static string FormatarDias(Activity act,int dias)
        {
            if(dias == 0)
                return act.GetString(Resource.String.oferta_pendente_time_hoje);
            else if(dias == 1)
                return act.GetString(Resource.String.oferta_pendente_time_amanha);
            else if(dias == -1)
                return act.GetString(Resource.String.oferta_pendente_time_ontem);
            else if(dias < 0)
                return string.Format(act.GetString(Resource.String.oferta_pendente_time_passado),Math.Abs(dias));
            return string.Format(act.GetString(Resource.String.oferta_pendente_time_restante),dias);
        }

        /// <summary>
        /// Currency text, a space, then the amount with thousands grouping and two decimals in the
        /// current culture, e.g. 1234.5 shows as 1,234.50 under an English culture or 1.234,50
        /// under pt-BR.
        /// </summary>
        public static string FormatarPreco(double preco,TipoMoeda moeda)
        {
            var str = MensagemServices.TipoMoedaToString(moeda) + " ";
            return str + preco.ToString("#,##0.00");
        }

        /// <summary>
        /// Only values above 1000 switch to tonnes, so 2500 gives "2.50T" while exactly 1000 stays
        /// "1000.00Kg"; separators follow the current culture.
        /// </summary>
        public static string FormatarPeso(double peso)
        {        
            if(peso > 1000)
                return (peso/1000).ToString("F2") + "T";
            return peso.ToString("F2") + "Kg";
        }

        #endregion Funções

        /// <summary>
        /// Wires the shared offer views once per manager; the confirm-delivery block opens the
        /// dialog layout and its "no" button hides it again.
        /// </summary>
        void RegisterMainInteraction()
        {
            _(_act,Resource.Id.detalheOferta_confirmarEntregaLay).Click += (d,e) => ShowDialogoCancelar();
            _(_act,Resource.Id.detalheOferta_confirmarEntregaNao).Click += (d,e) => HideDialogoCancelar();
            _(_act,Resource.Id.detalheOferta_empresa_layout).Click += (d,e) => NavPerfilTransportador();
            _(_act,Resource.Id.detalheOferta_comprovante).Click += (d,e) => NavComprovanteEntrega();
            _(_act,Resource.Id.detalheOferta_status_onde).Click += (d,e) => NavegarEmBreve();
        }
    }

    [Activity(ScreenOrientation=Android.Content.PM.ScreenOrientation.Portrait)]
    public partial class DetalhePromocaoAct : MLActivity2
    {
        /// <summary>
        /// True when the logged-in account is an Embarcador; selects both the service call that
        /// loads the promotion and the author or guest rendering.
        /// </summary>
        bool              _isEmbarcador;
        Promocao          _promocao;
        DetalheOfertaManager   _ofertaManager;
        /// <summary>
        /// Receiver for the icone_notificacao action, registered on the application context only
        /// between OnResume and OnPause.
        /// </summary>
        ActivityUpdateReceiver _receiver;

        public DetalhePromocaoAct() : base()
        {}

        protected override void OnCreate(Android.OS.Bundle bundle)
        {
            base.OnCreate(bundle);
        }

        /// <summary>
        /// Each resume rebuilds the layout, receiver, manager and click handlers and reloads the
        /// promotion. The manager is created after SetContentView because its constructor looks up
        /// views.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();
            SetContentView(Resource.Layout.detalhe_promocao);
            _receiver = new ActivityUpdateReceiver(this);
            _isEmbarcador = Ps.Perfil.UsuarioLogado.TipoConta == TipoConta.Embarcador;
            _ofertaManager = new DetalheOfertaManager(this);
            // The load is handed to Queue; rendering happens only from PopularPromocao, through
            // Ui, once the response succeeds.
            Queue(PopularPromocao);
            RegisterMainInteraction();
            Application.Context.RegisterReceiver(_receiver,new Android.Content.IntentFilter("icone_notificacao"));
        }

        protected override void OnPause()
        {
            base.OnPause();
            // Unregisters the receiver registered in OnResume, keeping each registration paired
            // with a removal.
            Application.Context.UnregisterReceiver(_receiver);
        }

        /// <summary>
        /// Back goes through Voltar so the naoVoltar extra is honoured.
        /// </summary>
        public override void OnBackPressed()
        {
            Voltar();
        }

        protected override void AttachBaseContext(Context @base)
        {
            // Wraps the base context in CalligraphyContextWrapper so the Calligraphy library can
            // apply its fonts to this activity's views.
            base.AttachBaseContext(new CalligraphyContextWrapper(@base));
        }

        #region Handlers

        /// <summary>
        /// Reads idOferta from the intent, which is 0 when absent, and loads the promotion through
        /// the embarcador or transportador call. resp is assigned inside the LoadingArea lambda and
        /// read right after it, and RespTokenChecker.Check decides whether to continue. On success
        /// the promotion goes to the manager's Oferta setter before rendering, because rendering
        /// needs the interests the setter builds.
        /// </summary>
        void PopularPromocao()
        {
            long idOferta = Intent.GetLongExtra("idOferta",0);
            OpResponse<Promocao> resp = null;
            LoadingArea("Carregando...",
                        ()=>{
                            if(_isEmbarcador)
                                resp = Ps.Promocao.ObterDetalhesEmbarcador(idOferta);
                            else
                                resp = Ps.Promocao.ObterDetalhesTransportador(idOferta);
                        });
            if(!RespTokenChecker.Check(this,resp))
                return;
            if(resp.Success)
            {
                _promocao = resp.Data;
                _ofertaManager.Oferta = _promocao;
                Ui(RenderPromocao);
            }
            else
            {
                UiShowToast(resp);
            }
        }

        /// <summary>
        /// Opens messages for the promotion's first interest; the button is made visible only in
        /// RenderComoEmbarcador's branch where Interesses has at least one entry.
        /// </summary>
        void NavMensagensMeuInteresse()
        {
            var i = new Intent(this,typeof(MensagensAct));
            i.PutExtra("idInteresse",_promocao.Interesses[0].IdInteresse);
            StartActivity(i);
            return;
        }

        /// <summary>
        /// Sends the cancellation with the reason typed in the motivo field. On success it shows a
        /// toast and leaves through Voltar; on failure it shows the response as a toast.
        /// </summary>
        void CancelarPromocao()
        {
            var motivo = _<EditText>(Resource.Id.detalhe_promocao3_motivocancelado).Text;
            OpResponse<object> resp = null; 
            LoadingArea("Enviando...",
                ()=>{
                    resp = Ps.Promocao.CancelarPromocao(_promocao.IdOferta,motivo);
                });
            if(!RespTokenChecker.Check(this,resp))
                return;
            if(resp.Success)
			{
                UiShowToast("Sucesso!","Sua promoção foi removida",true);
                Voltar();
			}
			else
			{
                UiShowToast(resp);
			}
        }

        /// <summary>
        /// Opens the route map for this promotion's trajectory, with isCotacao set to false.
        /// </summary>
        void NavMapa()
        {
            var intent = new Intent(this,typeof(MapaTrajetoAct));
            intent.PutExtra("idTrajeto",_promocao.Trajeto.IdTrajeto);
            intent.PutExtra("isCotacao",false);
            StartActivity(intent);
        }

        #endregion Handlers

        /// <summary>
        /// When the naoVoltar extra is true, starts the promotion list in a cleared task instead of
        /// just finishing this screen.
        /// </summary>
        void Voltar()
        {
            if(Intent.GetBooleanExtra("naoVoltar",false))
            {
                StartActivityClearTask(typeof(ListarPromocoesAct));
            }
            else
            {
                Finish();
            }
        }
        #region Render functions

        /// <summary>
        /// RenderOferta runs first because it fills the shared fields, including the freight type
        /// text that the icon below is attached to. A non-embarcador is rendered as the author and
        /// an embarcador as a guest with its own buttons.
        /// </summary>
        void RenderPromocao()
        {
            _ofertaManager.RenderOferta();
            _<TextView>(Resource.Id.detalhe_promocao_tv_valor).Text      = DetalheOfertaManager.FormatarPreco(_promocao.Preco,_promocao.MoedaPreco);
            _<TextView>(Resource.Id.detalheOferta_paginaPromocao_CidadeOrigem).Text        = _promocao.CidadeDeOrigem;
            _<TextView>(Resource.Id.detalheOferta_paginaPromocao_CidadeDestino).Text       = _promocao.CidadeDeDestino;
            _<TextView>(Resource.Id.detalheOferta_frete_valor).Text                     = DetalheOfertaManager.FormatarPreco(_promocao.ValorCarga,_promocao.MoedaValorCarga);
            if(!_isEmbarcador)
            {
                _ofertaManager.RenderComoAutor();
                MostrarBotoesSeFechado();
            }
            else
            {
                _ofertaManager.RenderComoConvidado();
                RenderComoEmbarcador();
            }
            // Status.
            var detalheOferta_TipoFrete = _<TextView>(Resource.Id.detalheOferta_TipoFrete);
            // Chooses the icon by parent freight type; any other value gets no compound drawable
            // here.
            switch(_promocao.TipoFretePai)
            {
            case TipoFrete.Agregado:
                detalheOferta_TipoFrete.SetCompoundDrawablesWithIntrinsicBounds(Resource.Drawable.statusminiagregado,0,0,0);
                break;
            case TipoFrete.Frota:
                detalheOferta_TipoFrete.SetCompoundDrawablesWithIntrinsicBounds(Resource.Drawable.statusminifrota,0,0,0);
                break;
            case TipoFrete.Frete:
                detalheOferta_TipoFrete.SetCompoundDrawablesWithIntrinsicBounds(Resource.Drawable.statusminifrete,0,0,0);
                break;
            }
        }

        /// <summary>
        /// With no interest yet, the start and offer buttons are shown. Otherwise delete appears
        /// only while the status is Aberto, and messages appears when the first interest has
        /// messages. If the chosen interest is the logged-in user's, the closed-state buttons are
        /// shown, and messages also appears for Concluido, EscolhidoOutro or Fechado.
        /// </summary>
        void RenderComoEmbarcador()
        {
            if(_promocao.Interesses.Count < 1)
            {
                _<Button>(Resource.Id.detalhe_promocao_comecar).Visibility = Android.Views.ViewStates.Visible;
                _<Button>(Resource.Id.detalhe_promocao_ofertar).Visibility = Android.Views.ViewStates.Visible;
            }
            else 
            {
                if(_promocao.Status == Status.Aberto)
                {
                    _<Button>(Resource.Id.detalhe_promocao_delete).Visibility = Android.Views.ViewStates.Visible;
                }
                if(_promocao.Interesses[0].QtdMensagens > 0)
                {
                    ShowMsgBtn();
                }
                if(_promocao.InteresseEscolhido != null && _promocao.InteresseEscolhido.Autor.IdUsuario == Ps.Perfil.UsuarioLogado.IdUsuario)
                {
                    MostrarBotoesSeFechado();
                    if(_promocao.Status == Status.Concluido || _promocao.Status == Status.EscolhidoOutro || _promocao.Status == Status.Fechado)
                    {
                        ShowMsgBtn();
                    }
                }
            }
        }

        /// <summary>
        /// Concluido, EscolhidoOutro and Fechado show the start button and the status location
        /// view. Fechado alone also shows the delivery receipt entry, so a Fechado promotion gets
        /// all three.
        /// </summary>
        void MostrarBotoesSeFechado()
        {
            if(_promocao.Status == Status.Concluido || _promocao.Status == Status.EscolhidoOutro || _promocao.Status == Status.Fechado)
            {
                _<Button>(Resource.Id.detalhe_promocao_comecar).Visibility = Android.Views.ViewStates.Visible;
                _(Resource.Id.detalheOferta_status_onde).Visibility = Android.Views.ViewStates.Visible;
            }
            if(_promocao.Status == Status.Fechado)
            {
                _(Resource.Id.detalheOferta_comprovante).Visibility = Android.Views.ViewStates.Visible;
            }
        }

        /// <summary>
        /// Swaps the demonstrate button for the messages button; Gone removes it from the layout.
        /// </summary>
        void ShowMsgBtn()
        {
            _<Button>(Resource.Id.detalhe_promocao_msgs).Visibility = Android.Views.ViewStates.Visible;
            _<Button>(Resource.Id.detalhe_promocao_demonstrar).Visibility = Android.Views.ViewStates.Gone;
        }

        #endregion Render functions

        /// <summary>
        /// The offer and cancel-confirm buttons hand their work to Queue, while the messages and
        /// map buttons navigate directly.
        /// </summary>
        void RegisterMainInteraction()
        {
            _(Resource.Id.detalhe_promocao_msgs).Click += (d,e) => NavMensagensMeuInteresse();
            _(Resource.Id.detalhe_promocao_ofertar).Click += (d,e) => Queue(DemonstrarInteresse);
            _(Resource.Id.detalhe_promocao3_btn).Click += (d,e) => Queue(CancelarPromocao);
            _(Resource.Id.detalheOferta_paginaPromocao_layoutMapa).Click += (d,e) => NavMapa();
        }
    }
}
