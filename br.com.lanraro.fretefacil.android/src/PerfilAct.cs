/*
 * Shows a profile screen in one of three modes: the logged-in user's own profile, another user's
 * profile, or a form for rating the carrier on a delivered offer. OnCreate reads the idUsuario and
 * idOferta extras, sets _souEu and _avaliando, and queues one loader to run off the UI thread.
 * Each loader calls the service inside LoadingArea and stops if RespTokenChecker fails. On success
 * it stores _usuario, and _oferta in rating mode, then posts the Render methods back with Ui; on
 * failure it shows a toast. In rating mode, the star taps set _notaAvaliado and the submit button
 * queues AvaliarTransportador, which sends the review for the loaded offer.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using br.com.lanraro.fretefacil.model;
using br.com.lanraro.commons.android;
using br.com.lanraro.commons.model;
using br.com.lanraro.fretefacil.process;
using Calligraphy;

namespace br.com.lanraro.fretefacil.android
{
    [Activity(ScreenOrientation=ScreenOrientation.Portrait)]
    public class PerfilAct : MLActivity2
    {
        #region Atributos

        /// <summary>
        /// Chooses which loader PopularUsuario calls and which cards RenderDadosPrincipais shows or
        /// hides.
        /// </summary>
        private bool _isEmbarcador;
        /// <summary>
        /// Written by whichever loader ran and read by every Render method, so rendering must only
        /// be posted after a loader has set it.
        /// </summary>
        private Usuario _usuario;

        /// <summary>
        /// Set only by PopularAvaliado. RenderAvaliando and AvaliarTransportador read its fields,
        /// so both need the rating data loaded first.
        /// </summary>
        private Oferta _oferta;
        /// <summary>
        /// Sent as Review.Nota. It stays 0 until a star is tapped, so submitting with no star
        /// tapped sends 0.
        /// </summary>
        private int _notaAvaliado;

        private bool _souEu;
        private bool _avaliando;

        /// <summary>
        /// Registered in OnResume and removed in OnPause, so it only reacts while this screen is in
        /// front.
        /// </summary>
        private ActivityUpdateReceiver _receiver;
        #endregion

        #region Constructores/Lifecycle

        public PerfilAct() : base(){}

        protected override void OnCreate (Bundle bundle)
        { 
            base.OnCreate(bundle);

            SetContentView (Resource.Layout.perfil);
            this._<TextView>(Resource.Id.txv_toptitle).Text = GetString(Resource.String.perfil_toptitle);

            //Verifica se é embarcador , pois nao é possivel ver o perfil de embarcador em transportador
            _isEmbarcador = ProcessServices.Perfil.UsuarioLogado.TipoConta == TipoConta.Embarcador;

            // With no idUsuario, the logged-in user's own profile is shown. With an idOferta above
            // zero, the screen rates the carrier on that delivered offer.
            var idUsuarioVisualizado = Intent.GetLongExtra("idUsuario", 0);
            var idOfertaEntregue = Intent.GetLongExtra("idOferta", 0);

            // _souEu is checked before _avaliando. With no idUsuario, the own profile loads even
            // when an idOferta was passed.
            _souEu = idUsuarioVisualizado == 0;
            _avaliando = idOfertaEntregue > 0;

            if (_souEu)
            {
                // On the own profile _isEmbarcador keeps the viewer's type, so the loader matches
                // the logged-in account.
                Queue (() => PopularUsuario(ProcessServices.Perfil.UsuarioLogado.IdUsuario));
            }
            else
            {
                // Another person's profile is always of the opposite account type, so the flag is
                // flipped. From here on _isEmbarcador describes the profile being shown, not the
                // viewer.
                _isEmbarcador = !_isEmbarcador;

                if (_avaliando)
                {
                    // Rating mode loads the carrier through the offer id, not the user id.
                    Queue (() => PopularAvaliado(idOfertaEntregue));
                }
                else
                {
                    Queue (() => PopularUsuario(idUsuarioVisualizado));
                }
            }

            RegisterMainInteraction ();


            _receiver = new ActivityUpdateReceiver (this);
        }

        protected override void OnResume()
        {
            base.OnResume ();
        
            Android.App.Application.Context.RegisterReceiver (_receiver, new IntentFilter ("icone_notificacao"));
        }

        protected override void OnPause()
        {
            base.OnPause ();

            Android.App.Application.Context.UnregisterReceiver (_receiver);
        }

        public override void OnBackPressed ()
        {
            // Back always returns to the springboard with the task cleared, not to the screen
            // before.
            base.OnBackPressed ();

            base.StartActivityClearTask (typeof(SpringboardAct));
        }

        protected override void AttachBaseContext (Android.Content.Context @base) {
            base.AttachBaseContext (new CalligraphyContextWrapper (@base));
        }
        #endregion

        #region Process

        /// <summary>
        /// Dispatches on _isEmbarcador. Only the carrier path also fills the received-reviews card.
        /// </summary>
        private void PopularUsuario(long idUsuario)
        {
            if (_isEmbarcador)
            {
                PopularEmbarcador(idUsuario);
            }
            else
            {
                PopularTransportador(idUsuario);
            }
        }

        private void PopularEmbarcador (long idUsuario)
        {
            OpResponse<Usuario> resp = null;
            // resp stays null if the loading action throws, and RespTokenChecker.Check then
            // receives null.
            LoadingArea ("Carregando...", () => { resp = ProcessServices.Perfil.ObterPerfilEmbarcador (idUsuario); });

            // On a token failure Check deals with it, and nothing is rendered or toasted here.
            if (!RespTokenChecker.Check(this, resp))
            {
                return;
            }

            if (resp.Success)
            {
                _usuario = resp.Data;

                // This runs on the Queue thread, so view updates are posted to the UI thread
                // through Ui.
                Ui (RenderDadosPrincipais);

            }
            else
            {
                UiShowToast (resp);
            }
        }

        private void PopularTransportador (long idUsuario)
        {
            OpResponse<Transportador> resp = null;
            LoadingArea ("Carregando...", () => { resp = ProcessServices.Perfil.ObterPerfilTransportador (idUsuario); });

            if (!RespTokenChecker.Check(this, resp))
            {
                return;
            }

            if (resp.Success)
            {
                _usuario = resp.Data;

                Ui (RenderDadosPrincipais);
                // Posted after the main data. Review rows are appended into the reviews card,
                // which RenderDadosPrincipais leaves visible for carriers.
                Ui (RenderReviewsRecebidas);

            }
            else
            {
                UiShowToast (resp);
            }
        }

        private void PopularAvaliado (long idOferta)
        {
            OpResponse<OfertaETransportador> resp = null;
            // A single call returns both the delivered offer and the carrier who handled it.
            LoadingArea ("Carregando...", () => { resp = ProcessServices.Perfil.ObterPerfilParaAvaliar (idOferta); });

            if (!RespTokenChecker.Check(this, resp))
            {
                return;
            }

            if (resp.Success)
            {
                _oferta = resp.Data.Oferta;
                // The carrier is stored as _usuario so RenderDadosPrincipais can reuse the shared
                // fields. _isEmbarcador was flipped in OnCreate, so a shipper viewer takes the
                // carrier branch.
                _usuario = resp.Data.Transportador;

                Ui (RenderAvaliando);
            }
            else
            {
                UiShowToast (resp);
            }
        }

        private void AvaliarTransportador ()
        {
            // Builds the review from the typed comment, the chosen star count and the offer title.
            // The offer id is passed to the service as a separate argument.
            var review = new Review ();
            var txv = this._ <EditText> (Resource.Id.edt_comentario_review_avaliado);

            review.Texto = txv.Text;
            review.Nota = _notaAvaliado;
            review.TituloCotacao = _oferta.Titulo;

            OpResponse<object> resp = null;
            // LoadingArea wraps the network call; resp stays null if it throws.
            LoadingArea ("Carregando...", () => { resp = ProcessServices.Perfil.AvaliarTransportador (review, _oferta.IdOferta); });

            if (!RespTokenChecker.Check(this, resp))
            {
                return;
            }

            if (resp.Success)
            {
                UiShowToast ("Sucesso", "Sua avaliação foi enviada.", true);
                // On success the task is cleared and the springboard is started, so the rating
                // form is no longer in the back stack.
                StartActivityClearTask (typeof(SpringboardAct));

            }
            else
            {
                UiShowToast (resp);
            }
        }

        #endregion

        #region Interactions
        private void NavTrocarSenha ()
        {
            StartActivity(typeof(TrocarSenhaAct));
        }

        private void NavEditarPerfil ()
        {
            StartActivity(typeof(EditarPerfilAct));
        }

        #endregion

        #region Render

        /// <summary>
        /// Shared by all three modes. RenderAvaliando calls it first and then changes some of the
        /// visibility it sets.
        /// </summary>
        private void RenderDadosPrincipais ()
        {
            // Throws if Empresa or URLLogoTipo is null; an empty URL leaves the default avatar.
            if (_usuario.Empresa.URLLogoTipo.Length > 0)
            {
                this._ <ImageView> (Resource.Id.img_icone_foto_perfil).SetUrlDrawable (_usuario.Empresa.URLLogoTipo, Resource.Drawable.ic_avatar_perfil);
            }

            // The name is first and last name joined by a space. Phones are built without a space,
            // so DDD "11" and Telefone "12345678" give "(11)12345678".
            this._ <TextView> (Resource.Id.txv_nome_completo).Text = _usuario.PrimeiroNome + " " + _usuario.UltimoNome;
            this._ <TextView> (Resource.Id.txv_email).Text = _usuario.Email;
            this._ <TextView> (Resource.Id.txv_tel_prof).Text = "(" + _usuario.DDD + ")" + _usuario.Telefone;
            this._ <TextView> (Resource.Id.txv_nome_empresa).Text = _usuario.Empresa.NomeFantasia;
            this._ <TextView> (Resource.Id.txv_tel_empresa).Text = "(" + _usuario.Empresa.DDD + ")" + _usuario.Empresa.Telefone;

            if (_souEu)
            {
                // The change-password buttons are shown only on the user's own profile.
                this._ (Resource.Id.lay_botoes_trocarsenha).Visibility = ViewStates.Visible;
            }
            else
            {
                // Phone numbers are shown to others only after they have done business together.
                // RenderAvaliando shows them again.
                if (!_usuario.JaFizNegocio)
                {
                    this._ <TextView> (Resource.Id.txv_tel_prof).Visibility = ViewStates.Gone;
                    this._ <TextView> (Resource.Id.txv_tel_empresa).Visibility = ViewStates.Gone;
                }
            }

            if (_isEmbarcador)
            {
                //Tudo que esta em baixo, é só transportador
                this._ (Resource.Id.card_avaliacoes_anteriores).Visibility = ViewStates.Gone;
            }
            else
            {
                // On this branch _usuario is expected to be a Transportador. The cast with as
                // would leave it null otherwise.
                var transportador = _usuario as Transportador;

                // ANTT and company history are Transportador fields, which is why the cast above
                // is needed.
                this._ <TextView> (Resource.Id.txv_antt).Text = transportador.ANTT;
                this._ <TextView> (Resource.Id.txv_historia_empresa).Text = transportador.HistoriaEmpresa;

                this._ (Resource.Id.card_antt).Visibility = ViewStates.Visible;
                this._ (Resource.Id.card_historia_empresa).Visibility = ViewStates.Visible;
                this._ (Resource.Id.card_minhaavalicao).Visibility = ViewStates.Visible;

                // The average rating is cast to float for the star widget, which draws it into the
                // card's own layout.
                AvaliacaoEstrelas.Render (this._ (Resource.Id.lay_minhaavaliacao), (float)_usuario.AvaliacaoMedia);

            }
        }

        private void RenderAvaliando ()
        {
            // RenderDadosPrincipais runs first so that the rating-mode settings below override it.
            // This re-hides the company history card that it made visible for carriers.
            RenderDadosPrincipais ();

            this._ (Resource.Id.lay_avaliando).Visibility = ViewStates.Visible;
            this._ (Resource.Id.img_comprovante_perfilavaliando).Visibility = ViewStates.Visible;

            // The delivery proof image comes from the offer's Comprovante, which must be present
            // in the rating response.
            this._ <ImageView> (Resource.Id.img_comprovante_perfilavaliando).SetUrlDrawable (_oferta.Comprovante.URLComprovanteEntrega);
            this._ <TextView> (Resource.Id.txv_subtitulo_perfil_avaliando).SetText (Resource.String.perfil_msg_premium_acessarreviews);
            this._ (Resource.Id.txv_tel_prof).Visibility = ViewStates.Visible;
            this._ (Resource.Id.txv_tel_empresa).Visibility = ViewStates.Visible;
            this._ (Resource.Id.lay_botoes_trocarsenha).Visibility = ViewStates.Gone;
            this._ (Resource.Id.card_historia_empresa).Visibility = ViewStates.Gone;

            // The rating starts at zero stars; the star click handlers set it from 1 to 5.
            _notaAvaliado = 0;
            AvaliacaoEstrelas.Render(this._ (Resource.Id.lay_avaliando), _notaAvaliado);
        }

        private void RenderReviewsRecebidas ()
        {
            // With no reviews, the not-found text stays visible and no rows are added.
            if (_usuario.ReviewsRecebidas.Count > 0)
            {
                var lay = this._ <LinearLayout> (Resource.Id.lay_avaliacoes_anteriores_card);

                this._ (Resource.Id.txv_avaliacoesanteriores_notfound).Visibility = ViewStates.Gone;

                TextView txvTitulo = null;
                TextView txvComentario = null;

                for (int i = 0; i < _usuario.ReviewsRecebidas.Count; i++)
                {
                    // One row is inflated per review and appended. Calling this again would add
                    // the rows a second time.
                    View root = (LinearLayout)View.Inflate (this, Resource.Layout.recycler_item_reviewrecebida, null);

                    txvTitulo = root._ <TextView> (Resource.Id.txv_perfil_titulo_review);
                    txvComentario = root._ <TextView> (Resource.Id.txv_perfil_comentario_review);

                    txvTitulo.Text = _usuario.ReviewsRecebidas [i].TituloCotacao;
                    txvComentario.Text = _usuario.ReviewsRecebidas [i].Texto;

                    // Each row's stars are drawn inside that row's inflated root, not in the
                    // screen's own star layout.
                    AvaliacaoEstrelas.Render(root, (float)_usuario.ReviewsRecebidas [i].Nota);

                    lay.AddView (root);
                }
            }
        }

        #endregion

        #region Interactions

        /// <summary>
        /// Handlers are attached in OnCreate, before any data has loaded. The edit-profile and
        /// change-password buttons start their activities straight away.
        /// </summary>
        private void RegisterMainInteraction ()
        {
            this._<Button> (Resource.Id.b_editar_perfil).Click += delegate {
                NavEditarPerfil ();
            };

            this._<Button> (Resource.Id.b_trocar_senha).Click += delegate {
                NavTrocarSenha ();
            };

            this._<Button> (Resource.Id.b_avaliacommit).Click += delegate {
                // Submitting is queued because AvaliarTransportador makes a network call inside
                // LoadingArea.
                Queue(AvaliarTransportador);
            };

            // The five stars differ only in their value; each tap sets the rating and redraws the
            // stars.
            this._ (Resource.Id.lay_avaliando)._ (Resource.Id.img_estrela1).Click += delegate {
                // The value is stored before the redraw, so a later submit sends the last star
                // tapped.
                _notaAvaliado = 1;
                AvaliacaoEstrelas.Render(this._ (Resource.Id.lay_avaliando), _notaAvaliado);
            };

            this._ (Resource.Id.lay_avaliando)._ (Resource.Id.img_estrela2).Click += delegate {
                _notaAvaliado = 2;
                AvaliacaoEstrelas.Render(this._ (Resource.Id.lay_avaliando), _notaAvaliado);
            };

            this._ (Resource.Id.lay_avaliando)._ (Resource.Id.img_estrela3).Click += delegate {
                _notaAvaliado = 3;
                AvaliacaoEstrelas.Render(this._ (Resource.Id.lay_avaliando), _notaAvaliado);
            };

            this._ (Resource.Id.lay_avaliando)._ (Resource.Id.img_estrela4).Click += delegate {
                _notaAvaliado = 4;
                AvaliacaoEstrelas.Render(this._ (Resource.Id.lay_avaliando), _notaAvaliado);
            };

            this._ (Resource.Id.lay_avaliando)._ (Resource.Id.img_estrela5).Click += delegate {
                _notaAvaliado = 5;
                AvaliacaoEstrelas.Render(this._ (Resource.Id.lay_avaliando), _notaAvaliado);
            };
        }
        #endregion
    }
}
