/*
 * Shows one freight quotation and the actions the logged-in user can take on it. Each OnResume
 * rebuilds the layout, reads the account type into _isEmbarcador, queues PopularCotacao to load
 * the order named by the idOferta extra, and rewires the buttons; OnPause unregisters the
 * broadcast receiver registered there. After loading, RenderCotacao fills the common fields
 * through DetalheOfertaManager and then branches to the shipper or carrier view. Visibility in
 * those views depends on Status and on whether the user wrote the chosen interest. Button handlers
 * that call services are queued, while navigation and dialog toggles run directly.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

using Java.IO;

using br.com.lanraro.commons.android;
using br.com.lanraro.commons.model;
using br.com.lanraro.fretefacil.model;
using br.com.lanraro.fretefacil.process;

using Android.Net;


namespace br.com.lanraro.fretefacil.android
{
    [Activity(ScreenOrientation = ScreenOrientation.Portrait)]
    public partial class DetalheCotacaoAct : MLActivity2
    {
        /// <summary>
        /// Read from the logged-in profile on every resume; it picks both the service used to load
        /// the order and the rendering branch.
        /// </summary>
        bool _isEmbarcador;
        /// <summary>
        /// Set only when loading succeeds; the action methods and render helpers read it directly,
        /// so they depend on a successful PopularCotacao.
        /// </summary>
        Pedido _pedido;
        /// <summary>
        /// A new receiver is created on each resume, and that is the instance OnPause unregisters.
        /// </summary>
        ActivityUpdateReceiver _receiver;
        DetalheOfertaManager _ofertaManager;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
        }

        protected override void OnResume()
        {
            base.OnResume();

            // Because the content view is set here rather than in OnCreate, the screen and its
            // data are rebuilt whenever it returns to the foreground, for example after coming
            // back from the bid or messages screens.
            SetContentView(Resource.Layout.DetalheCotacao);

            _receiver = new ActivityUpdateReceiver(this);

            _isEmbarcador = ProcessServices.Perfil.UsuarioLogado.TipoConta == TipoConta.Embarcador;

            _ofertaManager = new DetalheOfertaManager(this);

            Queue(PopularCotacao);
            // Handlers attach to the freshly inflated views, so they must be registered again
            // after each SetContentView.
            RegisterMainInteraction();


            // Registered on the application context and paired with UnregisterReceiver in OnPause;
            // unregistering a receiver that is not registered throws, so the two calls must stay
            // balanced.
            Application.Context.RegisterReceiver(_receiver, new IntentFilter("icone_notificacao"));
        }

        protected override void OnPause()
        {
            base.OnPause();
            Application.Context.UnregisterReceiver(_receiver);
        }

        public override void OnBackPressed()
        {
            Voltar();
        }

        protected override void AttachBaseContext(Context @base)
        {
            base.AttachBaseContext(new Calligraphy.CalligraphyContextWrapper(@base));
        }

        /// <summary>
        /// Popula as informações da cotação
        /// </summary>
        void PopularCotacao()
        {
            // A missing extra gives 0, which is still sent to the service.
            long idOferta = Intent.GetLongExtra("idOferta", 0);
            OpResponse<Pedido> resp = null;

            // resp is assigned inside the LoadingArea callback and read after LoadingArea returns.
            LoadingArea("Carregando...", () => {
                if (_isEmbarcador)
                {
                    resp = ProcessServices.Cotacao.ObterDetalhesPedidoEmbarcador(idOferta);
                }
                else
                {
                    resp = ProcessServices.Cotacao.ObterDetalhesPedidoTransportador(idOferta);
                }
            });

            if (!RespTokenChecker.Check(this, resp))
                return;

            if (resp.Success)
            {
                _pedido = resp.Data;
                // The manager gets the same instance, so its shared rendering matches the fields
                // this screen fills.
                _ofertaManager.Oferta = _pedido;
                Ui(RenderCotacao);
            }
            else
            {
                UiShowToast(resp);
            }
        }

        void ExportarCotacao()
        {
            // The CSV is written under the external storage root and shared as a file URI.
            CsvFileInfo fileInfo = ProcessServices.Cotacao.ExportarCSV(_pedido, Android.OS.Environment.ExternalStorageDirectory.AbsolutePath);
            String filepath = fileInfo.FullFileName;
            File file = new File(filepath);
            // Readable by every user, not just the owner, so the app it is shared with can open it.
            file.SetReadable(true, false);
            Intent intent = new Intent(Intent.ActionSend);
            Android.Net.Uri fileUri = Android.Net.Uri.FromFile(file);
            // An empty recipient list leaves the address field blank; subject and body carry
            // today's date in the current culture's short date format.
            intent.PutExtra(Intent.ExtraEmail, new String[] { });
            intent.PutExtra(Intent.ExtraSubject, "Cotação do dia " + DateTime.Now.ToString("d"));
            intent.PutExtra(Intent.ExtraText, "Cotação do dia " + DateTime.Now.ToString("d") + " em CSV");
            intent.PutExtra(Intent.ExtraStream, fileUri);
            intent.SetType("text/csv");
            // When no activity can take the chooser, the exception is caught and the export ends
            // without a message.
            try
            {
                StartActivity(Intent.CreateChooser(intent, "Exportar Cotação"));
            }
            catch (ActivityNotFoundException)
            {
            }
        }

        void LiberarTrajeto()
        {
            OpResponse<Object> resp = null;

            LoadingArea("Enviando...", () =>
            {
                resp = ProcessServices.Trajeto.LiberarTrajeto(_pedido.IdOferta);
            });

            if (!RespTokenChecker.Check(this, resp))
                return;

            if (resp.Success)
            {
                Ui(() =>
                {
                    // Hiding the button after a success stops a second release of the same route
                    // from this screen.
                    _(Resource.Id.btnLiberarTrajeto).Visibility = ViewStates.Gone;
                });
                UiShowToast("Sucesso", "Trajeto Liberado", true);
            }
            else
            {
                UiShowToast(resp);
            }
        }

        void CancelarCotacao()
        {
            // The typed reason is sent as it is, even when empty.
            String motivo = _<EditText>(Resource.Id.textViewMotivo).Text;

            OpResponse<Object> resp = null;

            LoadingArea("Enviando...", () =>
            {
                resp = ProcessServices.Cotacao.CancelarPedido(_pedido.IdOferta, motivo);
            });

            if (!RespTokenChecker.Check(this, resp))
                return;

            if (resp.Success)
            {
                UiShowToast("Sucesso!", "Sua cotação foi removida", true);
                // A successful cancel leaves the screen the same way as the back button.
                Voltar();
            }
            else
            {
                UiShowToast(resp);
            }
        }

        void NavMensagensMeuInteresse()
        {
            var mIntent = new Intent(this, typeof(MensagensAct));
            // Uses the first interest, the same one RenderComoTransportador shows; ShowMsgBtn is
            // only called from the branch where that list has an entry.
            mIntent.PutExtra("idInteresse", _pedido.Interesses[0].IdInteresse);
            StartActivity(mIntent);
        }

        void NavDarLance()
        {
            StartActivityWithObject(typeof(DarLanceCotacaoAct), "pedido", _pedido);
        }

        void NavDiarioMotorista()
        {
            UiShowToast(String.Empty, "Aguarde novidades!", true);
        }

        void NavMapa()
        {
            var mIntent = new Intent(this, typeof(MapaTrajetoAct));
            mIntent.PutExtra("idTrajeto", _pedido.Trajeto.IdTrajeto);
            mIntent.PutExtra("isCotacao", true);
            StartActivity(mIntent);
        }

        void Voltar()
        {
            // With naoVoltar set, the quotation list is started with the task cleared instead of
            // just finishing. Back presses and a successful cancel both come through here.
            if (Intent.GetBooleanExtra("naoVoltar", false))
            {
                StartActivityClearTask(typeof(ListarCotacoesAct));
            }
            else
            {
                Finish();
            }
        }

        void RenderCotacao()
        {
            // The manager renders the fields shared by all offers before the order-specific ones
            // below.
            _ofertaManager.RenderOferta();
            _<TextView>(Resource.Id.textViewOrigem).Text = _pedido.EnderecoOrigem.ToString();
            _<TextView>(Resource.Id.textViewDestino).Text = _pedido.EnderecoDestino.ToString();
            // Any value other than Embarcador is shown as Transportador; the same rule applies to
            // the next two lines.
            _<TextView>(Resource.Id.textViewResponsavelCarga).Text = _pedido.ResponsavelEmbarque == TipoResponsavel.Embarcador ? "Embarcador" : "Transportador";
            _<TextView>(Resource.Id.textViewResponsavelDescarga).Text = _pedido.ResponsavelDesembarque == TipoResponsavel.Embarcador ? "Embarcador" : "Transportador";
            _<TextView>(Resource.Id.textViewResponsavelSeguro).Text = _pedido.ResponsavelSeguro == TipoResponsavel.Embarcador ? "Embarcador" : "Transportador";
            _<TextView>(Resource.Id.textViewTipoCargaDados).Text = _pedido.TipoDeCarga;
            _<TextView>(Resource.Id.textViewTipoCargaLance).Text = _pedido.TipoDeCarga;

            // Formatted once and shown in both the data section and the bid section.
            String valor = DetalheOfertaManager.FormatarPreco(_pedido.ValorCarga, _pedido.MoedaValorCarga);
            _<TextView>(Resource.Id.textViewValorCarga).Text = valor;
            _<TextView>(Resource.Id.textViewLanceValorCarga).Text = valor;

            if (_isEmbarcador)
            {
                _ofertaManager.RenderComoAutor();
                RenderComoEmbarcador();
            }
            else
            {
                _ofertaManager.RenderComoConvidado();
                RenderComoTransportador();
            }

            var textViewCategoria = _<TextView>(Resource.Id.textViewCategoria);
            // The icon follows the parent freight type; any other value leaves the label's
            // drawables as they are in the layout.
            switch (_pedido.TipoFretePai)
            {
                case TipoFrete.Carga:
                    textViewCategoria.SetCompoundDrawablesWithIntrinsicBounds(Resource.Drawable.ic_carga_verde, 0, 0, 0);
                    break;
                case TipoFrete.Mudanca:
                    textViewCategoria.SetCompoundDrawablesWithIntrinsicBounds(Resource.Drawable.ic_mudanca_verde, 0, 0, 0);
                    break;
                case TipoFrete.Passageiro:
                    textViewCategoria.SetCompoundDrawablesWithIntrinsicBounds(Resource.Drawable.ic_passageiro_verde, 0, 0, 0);
                    break;
                default:
                    break;
            }
        }

        void RenderComoEmbarcador()
        {
            // Shippers always see the bid info area; the closed-state buttons depend on Status.
            _(Resource.Id.layoutInfoLance).Visibility = ViewStates.Visible;
            MostrarBotoesSeFechado();
        }

        void RenderComoTransportador()
        {
            _(Resource.Id.layoutDarLance).Visibility = ViewStates.Visible;

            // A carrier's first interest is treated as its own bid. With none, only an order still
            // in COTACAO offers the bid and cancel controls.
            if (_pedido.Interesses.Count > 0)
            {
                InteresseEmPedido interesse = _pedido.Interesses[0];
                _<TextView>(Resource.Id.textViewObservacaoLance).Text = interesse.Detalhe;
                _<TextView>(Resource.Id.textViewFormaPagamentoLance).Text = interesse.FormaDePagamento;
                _<TextView>(Resource.Id.textViewPrecoLance).Text = DetalheOfertaManager.FormatarPreco(interesse.Preco, interesse.MoedaPreco);
                _<TextView>(Resource.Id.textViewDiasLance).Text = interesse.FormatarDias();
                // Ranking 2 is shown as 2º.
                _<TextView>(Resource.Id.textViewRankingLance).Text = interesse.Ranking + "º";
                _(Resource.Id.layoutInfoMeuInteresse).Visibility = ViewStates.Visible;
                // Once the order has left COTACAO the remove-bid icon is hidden; it still takes up
                // space because it is Invisible rather than Gone.
                if (_pedido.Status != Status.COTACAO)
                {
                    _<ImageView>(Resource.Id.imgViewBtnRemover).Visibility = ViewStates.Invisible;
                }
                if (interesse.QtdMensagens > 0)
                {
                    ShowMsgBtn();
                }

                // The remaining buttons appear only when the chosen interest was written by the
                // logged-in user.
                if(_pedido.InteresseEscolhido != null && _pedido.InteresseEscolhido.Autor.IdUsuario == ProcessServices.Perfil.UsuarioLogado.IdUsuario)
                {
                    MostrarBotoesSeFechado();

                    if(_pedido.Status == Status.EM_TRANSPORTE || _pedido.Status == Status.Entregue)
                    {
                        // The release button shows during transport or after delivery, and only
                        // until the route has been released.
                        if(!_pedido.TrajetoLiberado)
                        {
                            _(Resource.Id.btnLiberarTrajeto).Visibility = ViewStates.Visible;
                        }
                    }

                    if (_pedido.Status == Status.EM_TRANSPORTE || _pedido.Status == Status.Entregue || _pedido.Status == Status.CONFIRMADO)
                    {
                        ShowMsgBtn();
                    }
                }
            }
            else
            {
                if (_pedido.Status == Status.COTACAO)
                {
                    _(Resource.Id.btnDarLance).Visibility = ViewStates.Visible;
                    _(Resource.Id.layoutCancelarPedido).Visibility = ViewStates.Visible;
                }
            }
        }

        void MostrarBotoesSeFechado()
        {
            // EM_TRANSPORTE, Entregue and CONFIRMADO open the cancel and driver diary areas, and
            // only CONFIRMADO adds tracking; COTACAO and any other state show none of them.
            if (_pedido.Status == Status.EM_TRANSPORTE || _pedido.Status == Status.Entregue || _pedido.Status == Status.CONFIRMADO)
            {
                _(Resource.Id.layoutCancelarPedido).Visibility = ViewStates.Visible;
                _(Resource.Id.layoutDiarioMotorista).Visibility = ViewStates.Visible;
            }
            if (_pedido.Status == Status.CONFIRMADO)
            {
                _(Resource.Id.layoutRastreio).Visibility = ViewStates.Visible;
            }
        }

        void ShowDialogoRemoverInteresse()
        {
            _(Resource.Id.layoutRemoverInteresse).Visibility = ViewStates.Visible;
        }

        void HideDialogoRemoverInteresse()
        {
            _(Resource.Id.layoutRemoverInteresse).Visibility = ViewStates.Gone;
        }

        void ShowMsgBtn()
        {
            _(Resource.Id.btnBubbleMensagens).Visibility = ViewStates.Visible;
            // Showing the messages bubble also hides the navbar update indicator.
            _(Resource.Id.navbarBarIndicadorAtualizacao).Visibility = ViewStates.Gone;
        }

        void RegisterMainInteraction()
        {
            // Clicks that call services are queued; navigation and dialog toggles run directly.
            _(Resource.Id.btnBubbleMensagens).Click += delegate
            {
                NavMensagensMeuInteresse();
            };

            _(Resource.Id.imgBtnExportar).Click += delegate
            {
                Queue(ExportarCotacao);
            };

            _(Resource.Id.btnLiberarTrajeto).Click += delegate
            {
                Queue(LiberarTrajeto);
            };

            _(Resource.Id.imgViewBtnRemover).Click += delegate
            {
                ShowDialogoRemoverInteresse();
            };

            _(Resource.Id.btnDarLance).Click += delegate
            {
                NavDarLance();
            };

            _(Resource.Id.btnCancelarCotacao).Click += delegate
            {
                Queue(CancelarCotacao);
            };

            _(Resource.Id.imgViewFechaAlert).Click += delegate
            {
                HideDialogoRemoverInteresse();
            };

            _(Resource.Id.hintRemover).Click += delegate
            {
                Queue(RemoverMinhaProposta);
            };

            _(Resource.Id.layoutDiarioMotorista).Click += delegate
            {
                NavDiarioMotorista();
            };

            _(Resource.Id.imgViewShowDetalhes).Click += delegate
            {
                NavMapa();
            };
        }
    }
}
