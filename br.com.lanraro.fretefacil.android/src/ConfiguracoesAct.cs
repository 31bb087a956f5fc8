/*
 * Shows and edits the logged-in user's notification settings and, for accounts that are not
 * Embarcador, their favourite routes, favourite vehicles and paid-account status. OnCreate queues
 * ObterConfig, which fetches the settings for the user's role, stores them in _config and hands
 * rendering to Ui. The Save button queues SalvarConfig, which copies the checkboxes back into
 * _config before sending it. For non-Embarcador accounts it then sends the routes and vehicles
 * held by the managers that RenderViewTransportador created. The broadcast receiver is registered
 * only between OnResume and OnPause.
 */
using System;
using Android.App;
using Android.OS;
using br.com.lanraro.commons.android;
using Android.Widget;
using System.Collections.Generic;
using br.com.lanraro.fretefacil.model;
using br.com.lanraro.fretefacil.process;
using Android.Views;
using br.com.lanraro.commons.model;
using Java.Lang;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Calligraphy;
using Xamarin.InAppBilling.Utilities;
using Java.Security;


namespace br.com.lanraro.fretefacil.android
{
    [Activity(ScreenOrientation=ScreenOrientation.Portrait)]
    public class ConfiguracoesAct : MLActivity2
    {
        /// <summary>
        /// Created in RenderViewTransportador, so they exist only for non-Embarcador accounts once
        /// the settings have loaded; SalvarConfig and OnActivityResult read them.
        /// </summary>
        private RotasFavoritasManager _rotasMan;
        private VeiculosFavoritosManager _veicuMan;

        /// <summary>
        /// Server lists kept between ObterConfig and RenderViewTransportador.
        /// </summary>
        private IList<Rota> _rotasTransportador;
        private IList<TipoFrete> _veiculosTransportador;

        /// <summary>
        /// Fixed in OnCreate from the logged-in user; decides which endpoints are called and which
        /// Configuracao fields each shared checkbox maps to.
        /// </summary>
        private bool _isEmbarcador;

        /// <summary>
        /// Null until ObterConfig succeeds; SalvarConfig returns early while it is null.
        /// </summary>
        private Configuracao _config;

        private PurchaseManager _purchaseManager;
        private bool _premium;

        private ActivityUpdateReceiver _receiver;

        public ConfiguracoesAct() : base(){}

        /// <summary>
        /// _purchaseManager is built before RegisterMainInteraction, whose buy handler calls it,
        /// and _isEmbarcador is set before ObterConfig is queued, because that method branches on
        /// it.
        /// </summary>
        protected override void OnCreate (Bundle bundle)
        {
            base.OnCreate (bundle);
            SetContentView (Resource.Layout.config);

            _purchaseManager = new PurchaseManager (this);
            _premium = _purchaseManager._premium;

            _isEmbarcador = ((Usuario)ProcessServices.Perfil.UsuarioLogado).TipoConta == TipoConta.Embarcador;

            this._<TextView>(Resource.Id.txv_toptitle).Text = GetString(Resource.String.config_toptitle);

            RegisterMainInteraction ();

            Queue (ObterConfig);

            // Created once here but only registered while the activity is resumed.
            _receiver = new ActivityUpdateReceiver (this);
        }

        protected override void OnResume()
        {
            base.OnResume ();

            // Registered on the application context, so OnPause must unregister it from the same
            // context to keep the pairs matched.
            Android.App.Application.Context.RegisterReceiver (_receiver, new IntentFilter ("icone_notificacao"));
        }

        protected override void OnPause()
        {
            base.OnPause ();

            Android.App.Application.Context.UnregisterReceiver (_receiver);
        }
            
        protected override void AttachBaseContext (Android.Content.Context @base) {
            // Wrapping the base context lets the Calligraphy library apply its fonts to the views
            // this activity inflates.
            base.AttachBaseContext (new CalligraphyContextWrapper (@base));
        }
            
        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            // Request code 1 is the vehicle picker; every other code goes to the purchase flow. A
            // cancelled pick, with no data, adds nothing.
            if (requestCode == 1)
            { 
                if (data == null) return;
                
                // The picker returns the vehicle type as an int; Rodoviario is used when the extra
                // is missing.
                var veiculo  = (TipoFrete)data.GetIntExtra ("tipoFrete", (int)TipoFrete.Rodoviario);
                // Adds the chosen vehicle to the favourites list; it reaches the server only when
                // Save is tapped.
                _veicuMan.AdicionarVeiculoFavorito(veiculo);
            }
            else
            {
                // Any other request code is assumed to belong to the in-app purchase flow.
                _purchaseManager.OnActivityResult (requestCode, resultCode, data);                
            }
            
        }

        #region Process

        private void ObterConfig ()
        {
            // Declared outside the lambda so the code below can read the response that the
            // LoadingArea callback assigned.
            OpResponse<ConfiguracaoResponse> resp = null;
            base.LoadingArea ("Carregando...", () =>
                {
                    if (_isEmbarcador)
                    {
                        resp = ProcessServices.Configuracao.ObterConfiguracoesEmbarcador ();
                    }
                    else
                    {
                        resp = ProcessServices.Configuracao.ObterConfiguracoesTransportador ();    
                    }
                    
                });

            // A failed token check ends the method before Success is looked at, so neither a
            // render nor a toast follows.
            if (!RespTokenChecker.Check(this, resp))
            {
                return;
            }

            if (resp.Success)
            {
                if (_isEmbarcador)
                {
                   // _config must be set before Ui runs the render methods, which read it.
                   this._config = resp.Data.Config;
                    Ui(RenderCheckBoxes);
                }
                else
                {
                    this._config = resp.Data.Config;
                    // Non-Embarcador responses also carry routes and vehicle types for the
                    // favourites sections.
                    this._rotasTransportador = resp.Data.Rotas;
                    this._veiculosTransportador = resp.Data.Fretes;
                    Ui(RenderViewTransportador);
                }
            }
            else
            {
                base.UiShowToast (resp);
            }
            
        }

        /// <summary>
        /// Runs on the Queue thread when Save is tapped. The checkbox values are copied into
        /// _config first, so the server gets what is on screen; until the settings have loaded
        /// there is nothing to save.
        /// </summary>
        private void SalvarConfig ()
        {
            if (_config == null) return;
            PopularNotificacoesApartirDosCheckbox();

            // The calls run in order, and only a failed token check stops the later ones. If the
            // config saves but the routes do not, the vehicles are still sent and the combined
            // toast reports an error.
            var respConfig = ProcessServices.Configuracao.SalvarConfiguracoes(_config);
            if (!RespTokenChecker.Check(this, respConfig))
            {
                return;
            }

            if (!_isEmbarcador)
            {
                // _rotasMan and _veicuMan exist here because _config is non-null only after a
                // successful load, and for this role that load renders the transportador view.
                var respRotas = ProcessServices.Trajeto.EditarRotas (_rotasMan.Rotas);
                if (!RespTokenChecker.Check(this, respRotas))
                {
                    return;
                }

                var respFretes = ProcessServices.Configuracao.EditarFretesFavoritos (_veicuMan.VeiculosFavoritos);
                if (!RespTokenChecker.Check(this, respFretes))
                {
                    return;
                }

                RenderSalvarToast (respConfig.Success && respRotas.Success && respFretes.Success);

            }
            else
            {
                RenderSalvarToast (respConfig.Success);
            }
        }

        /// <summary>
        /// The same checkbox ids map to different Configuracao fields depending on the role; this
        /// is the inverse of RenderCheckBoxes and must stay in step with it. The Embarcador branch
        /// leaves the rating fields unchanged.
        /// </summary>
        private void PopularNotificacoesApartirDosCheckbox()
        {
            if (_isEmbarcador)
            {
                _config.PushNovoLance = this._<CheckBox> (Resource.Id.cbx_push_novoundlance).Checked;
                _config.EmailNovoLance  = this._<CheckBox> (Resource.Id.cbx_email_novoundlance).Checked;
                _config.PushCotacaoExpirou  = this._<CheckBox> (Resource.Id.cbx_push_cotacaoexpirou).Checked;
                _config.EmailCotacaoExpirou  = this._<CheckBox> (Resource.Id.cbx_email_cotacaoexpirou).Checked;
                _config.PushPromocaoCanceladaAposNegocioFechado   
                    = this._<CheckBox> (Resource.Id.cbx_push_cotacaocanceladapos).Checked;
                _config.EmailPromocaoCanceladaAposNegocioFechado
                    = this._<CheckBox> (Resource.Id.cbx_email_cotacaocanceladapos).Checked;
            }
            else
            {
                _config.PushNovaPropostaPromocao  = this._<CheckBox> (Resource.Id.cbx_push_novoundlance).Checked;
                _config.EmailNovaPropostaPromocao  = this._<CheckBox> (Resource.Id.cbx_email_novoundlance).Checked;
                _config.PushPromocaoExpirou  = this._<CheckBox> (Resource.Id.cbx_push_cotacaoexpirou).Checked;
                _config.EmailPromocaoExpirou  = this._<CheckBox> (Resource.Id.cbx_email_cotacaoexpirou).Checked;
                _config.PushRecebeuAvaliacao  = this._<CheckBox> (Resource.Id.cbx_push_avaliado).Checked;
                _config.EmailRecebeuAvaliacao  = this._<CheckBox> (Resource.Id.cbx_email_avaliado).Checked;
                _config.PushCotacaoCanceladaAposNegocioFechado   
                    = this._<CheckBox> (Resource.Id.cbx_push_cotacaocanceladapos).Checked;
                _config.EmailCotacaoCanceladaAposNegocioFechado
                    = this._<CheckBox> (Resource.Id.cbx_email_cotacaocanceladapos).Checked;
            }

            // These fields mean the same for both roles.
            _config.PushNovaMensagem  = this._<CheckBox> (Resource.Id.cbx_push_novamensagem).Checked;
            _config.EmailNovaMensagem  = this._<CheckBox> (Resource.Id.cbx_email_novamensagem).Checked;
            _config.PushCargaEntregue  = this._<CheckBox> (Resource.Id.cbx_push_cargaentregue).Checked;
            _config.EmailCargaEntregue  = this._<CheckBox> (Resource.Id.cbx_email_cargaentregue).Checked;
            _config.PushNegocioFechado  = this._<CheckBox> (Resource.Id.cbx_push_negoiciofechado).Checked;
            _config.PushIniciouTrajeto  = this._<CheckBox> (Resource.Id.cbx_push_iniciouentrega).Checked;
            _config.EmailIniciouTrajeto = this._<CheckBox> (Resource.Id.cbx_email_iniciouentrega).Checked;
        }
        #endregion

        #region Interactions

        /// <summary>
        /// Queued from the recover-purchase button; only the outcome of the server call is shown,
        /// as a toast.
        /// </summary>
        private void RecuperarConta()
        {
            var resp = ProcessServices.Perfil.RecuperarAssinatura ();
            if (resp.Success)
            {
                UiShowToast ("Sucesso!", "Compra recuperada com sucesso", true);
            }
            else
            {
                UiShowToast (resp);
            }
        }

        #endregion

        #region Render
        /// <summary>
        /// Runs RenderCheckBoxes first, then reveals the sections that only this role sees. Each
        /// call builds new managers, replacing any earlier ones.
        /// </summary>
        private void RenderViewTransportador ()
        {
            RenderCheckBoxes();
            this._(Resource.Id.lay_checkbox_avaliado).Visibility = ViewStates.Visible;

            ShowDataContaAtiva ();

            this._(Resource.Id.lay_ativo).Visibility = ViewStates.Visible;
            this._(Resource.Id.lay_rotas_favoritas).Visibility = ViewStates.Visible;
            this._(Resource.Id.lay_veiculos_favoritos).Visibility = ViewStates.Visible;

            _rotasMan = new RotasFavoritasManager(this);
            _veicuMan = new VeiculosFavoritosManager(this);

            // Lists are handed to the managers only when the server returned at least one item;
            // otherwise each manager keeps the state it was constructed with.
            if (_rotasTransportador.Count > 0)
            {
                _rotasMan.Rotas = _rotasTransportador as System.Collections.Generic.List<Rota>;
            }

            if (_veiculosTransportador != null && _veiculosTransportador.Count > 0)
            {
                _veicuMan.VeiculosFavoritos = _veiculosTransportador as System.Collections.Generic.List<TipoFrete>;
            }
        }

        /// <summary>
        /// Writes _config into the checkboxes. The four role-dependent pairs pick Embarcador or
        /// transportador fields, and the rating boxes are always unchecked for Embarcador, whose
        /// layout keeps them hidden.
        /// </summary>
        private void RenderCheckBoxes()
        {

            this._<CheckBox>(Resource.Id.cbx_push_novoundlance).Checked = _isEmbarcador ? _config.PushNovoLance : _config.PushNovaPropostaPromocao;
            this._<CheckBox>(Resource.Id.cbx_email_novoundlance).Checked = _isEmbarcador ? _config.EmailNovoLance : _config.EmailNovaPropostaPromocao;
            this._<CheckBox>(Resource.Id.cbx_push_cotacaoexpirou).Checked = _isEmbarcador ? _config.PushCotacaoExpirou : _config.PushPromocaoExpirou;
            this._<CheckBox>(Resource.Id.cbx_email_cotacaoexpirou).Checked = _isEmbarcador ? _config.EmailCotacaoExpirou: _config.EmailPromocaoExpirou;

            this._<CheckBox>(Resource.Id.cbx_push_novamensagem).Checked = _config.PushNovaMensagem;
            this._<CheckBox>(Resource.Id.cbx_email_novamensagem).Checked = _config.EmailNovaMensagem;
            this._<CheckBox>(Resource.Id.cbx_push_cargaentregue).Checked = _config.PushCargaEntregue;
            this._<CheckBox>(Resource.Id.cbx_email_cargaentregue).Checked = _config.EmailCargaEntregue;
            this._<CheckBox>(Resource.Id.cbx_push_avaliado).Checked = _isEmbarcador ? false : _config.PushRecebeuAvaliacao;
            this._<CheckBox>(Resource.Id.cbx_email_avaliado).Checked = _isEmbarcador ? false :  _config.EmailRecebeuAvaliacao;
            this._<CheckBox>(Resource.Id.cbx_push_cotacaocanceladapos).Checked = _isEmbarcador ? _config.PushPromocaoCanceladaAposNegocioFechado : _config.PushCotacaoCanceladaAposNegocioFechado;
            this._<CheckBox>(Resource.Id.cbx_email_cotacaocanceladapos).Checked = _isEmbarcador ? _config.EmailPromocaoCanceladaAposNegocioFechado : _config.EmailCotacaoCanceladaAposNegocioFechado;
            this._<CheckBox>(Resource.Id.cbx_push_negoiciofechado).Checked = _config.PushNegocioFechado;
            this._<CheckBox>(Resource.Id.cbx_push_iniciouentrega).Checked = _config.PushIniciouTrajeto;
            this._<CheckBox>(Resource.Id.cbx_email_iniciouentrega).Checked = _config.EmailIniciouTrajeto;

        }

        /// <summary>
        /// Success toasts pass true and error toasts pass false as the last argument to
        /// UiShowToast.
        /// </summary>
        private void RenderSalvarToast (bool sucesso)
        {
            if (sucesso)
            {
                UiShowToast ("Sucesso", "Configuracoes Salvas", true);
            }
            else
            {
                UiShowToast ("Erro", "Não foi possível salvar as configurações.Tente mais tarde.", false);
            }
        }

        /// <summary>
        /// Sets up the expiry row with one of three outcomes: expired, paid and current, or still
        /// inside the one-month trial. The date is appended to the text the layout already holds.
        /// </summary>
        private void ShowDataContaAtiva ()
        {
            TextView txv = this._<TextView>(Resource.Id.txv_expiracao);

            txv.Visibility = ViewStates.Visible;

            DateTime contaPaga = ((Usuario)ProcessServices.Perfil.UsuarioLogado).ExpiracaoPremium;
            // The trial runs one calendar month from the trial subscription date.
            DateTime contaTestePlusUmMes = ((Usuario)ProcessServices.Perfil.UsuarioLogado).DataAssinaturaTeste.AddMonths(1);

            // Expired only when both the paid date and the trial end are in the past. For example,
            // a trial that started 20 days ago with no payment ends about 10 days from now, so the
            // final branch shows the trial end date.
            if (contaPaga < DateTime.Now && contaTestePlusUmMes < DateTime.Now)
            {
                this._ (Resource.Id.row_vigencia).Visibility = ViewStates.Gone;
                txv.Text = "Conta Expirada";
            }
            else if (contaPaga > DateTime.Now)
            {
                    
                // A current paid account hides the trial row and the buy button and takes the
                // highlight colour.
                this._ (Resource.Id.row_vigencia).Visibility = ViewStates.Gone;
                this._ (Resource.Id.b_plus).Visibility = ViewStates.Gone;
                this._ (Resource.Id.lay_ativo).SetBackgroundColor (Resources.GetColor(Resource.Color.mss_vigente));
                txv.Text += contaPaga.ToString ("dd/MM/yyyy");
                txv.SetTextColor (Resources.GetColor(Resource.Color.black));
            }
            else
            {
                txv.Text += contaTestePlusUmMes.ToString ("dd/MM/yyyy");
            }
        }

        #endregion

        /// <summary>
        /// Save and recover go through Queue, while buying calls the purchase manager directly from
        /// the click.
        /// </summary>
        private void RegisterMainInteraction ()
        {
            this._<Button> (Resource.Id.b_salvar_configuracao).Click += delegate {
                Queue(SalvarConfig);
            };

            this._ (Resource.Id.b_plus).Click += delegate {
                _purchaseManager.Comprar();
            };

            this._ (Resource.Id.b_recuperar_compra).Click += delegate {
                Queue(RecuperarConta);
            };

        }

    }
}
