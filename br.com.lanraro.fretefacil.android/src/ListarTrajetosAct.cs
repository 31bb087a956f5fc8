/*
 * Shows the logged-in user's routes for one status, using the shipper or carrier listing call
 * according to the account type read once in OnCreate. OnCreate draws the status buttons, queues
 * the first page load and wires the two status buttons. Switching to a different status resets the
 * page, empties the list and queues a reload. Each loaded page is merged into _ofertas, the
 * ListView is rebuilt from it, and tapping a row opens MapaTrajetoAct for that route.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;

using br.com.lanraro.commons.model;
using br.com.lanraro.commons.android;
using br.com.lanraro.fretefacil.model;
using br.com.lanraro.fretefacil.process;

using System.Globalization;

namespace br.com.lanraro.fretefacil.android
{
    /// <summary>
    /// Lists the user's routes for one status, paging by appending each page to _ofertas.
    /// </summary>
    [Activity (ScreenOrientation=ScreenOrientation.Portrait)]
    public class ListarTrajetosAct : MLActivity2
    {
        private int _pagina = 1;
        private IList<OfertaTrajeto> _ofertas = new List<OfertaTrajeto>();
        /// <summary>
        /// Keyed by row view rather than by position, so each inflated row has one entry that is
        /// overwritten every time the row is rebound.
        /// </summary>
        private Dictionary<View, int> _posicoes = new Dictionary<View, int>();

        private StatusTrajeto _status = StatusTrajeto.EmAndamento;

        private bool _isEmbarcador;

        /// <summary>
        /// Released at the end of every PopularTrajetos run, including when the token check fails.
        /// </summary>
        private bool _lockPaginar;

        private ActivityUpdateReceiver _receiver;

        protected override void OnCreate (Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.Screen_ListarTrajetos);

            _<TextView>(Resource.Id.textViewTitulo).Text = GetString(Resource.String.Screen_ListarTrajetos_Titulo);

            _isEmbarcador = ProcessServices.Perfil.UsuarioLogado.TipoConta == TipoConta.Embarcador;

            RenderBotoes();
            Queue(PopularTrajetos);
            RegisterMainInteraction();

            _receiver = new ActivityUpdateReceiver(this);
        }

        protected override void OnResume()
        {
            base.OnResume();
            // Registered on the application context here and removed in OnPause, so
            // "icone_notificacao" broadcasts reach this screen only while it is in the foreground;
            // the two calls must stay paired, because Android throws when a receiver that is not
            // registered is unregistered.
            Android.App.Application.Context.RegisterReceiver(_receiver, new IntentFilter("icone_notificacao"));
        }

        protected override void OnPause()
        {
            base.OnPause();
            Android.App.Application.Context.UnregisterReceiver(_receiver);
        }

        protected override void AttachBaseContext (Context @base)
        {
            base.AttachBaseContext (new Calligraphy.CalligraphyContextWrapper(@base));
        }

        private void PopularTrajetos()
        {
            OpResponse<IList<OfertaTrajeto>> resp = null;
            // A local copy is taken before the request because _status can change while the
            // request runs.
            var status = _status;

            if (_isEmbarcador) {
                resp = ProcessServices.Trajeto.ListarTrajetosEmbarcador(_pagina, _status);
            }
            else {
                resp = ProcessServices.Trajeto.ListarTrajetosTransportador(_pagina, _status);
            }

            // A failed token check stops here with no render and no toast, but the paging flag is
            // still released.
            if (!RespTokenChecker.Check(this, resp)) {
                _lockPaginar = false;
                return;
            }

            if (resp.Success) {
                // Pages are appended on the UI thread, so entries accumulate until a status change
                // clears them; a page of a status no longer selected is dropped.
                Ui(() => {
                    if (status != _status) return;
                    _ofertas = _ofertas.Concat(resp.Data).ToList();
                    RenderTrajetos();
                });
            }
            else
            {
                UiShowToast(resp);
            }

            _lockPaginar = false;
        }


        private void PaginarTrajetos()
        {
            if(_lockPaginar) {
                return;
            }

            _lockPaginar = true;

            _pagina++;
            
            PopularTrajetos();
        }

        private void AlterarStatus(StatusTrajeto stat)
        {
            if( _status == stat ) {
                return;
            }

            _status = stat;

            // Paging is reset and an empty list is shown at once, so rows of the old status
            // disappear before the first page of the new status arrives.
            _pagina = 1;
            _ofertas.Clear();
            RenderTrajetos();

            Queue(PopularTrajetos);

            RenderBotoes();
        }

        private void NavTrajeto(long idTrajeto, bool isCotacao)
        {
            var intent = new Intent(this, typeof(MapaTrajetoAct));
            intent.PutExtra("idTrajeto", idTrajeto);
            intent.PutExtra("isCotacao", isCotacao);
            StartActivity(intent);
        }

        private void RenderBotoes()
        {
            // Only these two statuses toggle the selection markers; any other value leaves both
            // indicators as they were.
            if (_status == StatusTrajeto.EmAndamento) {
                _(Resource.Id.textButtonSelecionadoEmAndamento).Visibility = ViewStates.Visible;
                _(Resource.Id.textButtonSelecionadoCancelado).Visibility  = ViewStates.Invisible;
            }
            else if (_status == StatusTrajeto.Cancelado)  {
                _(Resource.Id.textButtonSelecionadoEmAndamento).Visibility = ViewStates.Invisible;
                _(Resource.Id.textButtonSelecionadoCancelado).Visibility  = ViewStates.Visible;
            }
        }

        private void RenderTrajetos()
        {
            // A new adapter is built on every render, and Length tells it how many rows to request
            // from RenderItem.
            var adapter = new ArrayAdapterDelegate(this, Resource.Layout.Screen_ListarTrajetos_ResultItem, RenderItem);

            adapter.Length = _ofertas.Count;

            var list = _<ListView>(Resource.Id.list);

            // Saves the first visible row and its top offset and restores them after the adapter
            // swap, so the list does not jump back to the top. For example, if row 7 is first and
            // scrolled 30 px above the edge, v.Top is -30 and SetSelectionFromTop(7, -30) puts it
            // back. With no rows, GetChildAt(0) is null and the offset is 0.
            int position = list.FirstVisiblePosition;
            View v = list.GetChildAt(0);
            int offset = (v == null) ? 0 : v.Top;

            list.Adapter = adapter;
            list.SetSelectionFromTop (position, offset);
        }

        private void RenderItem(View rowView, int position, View convertView, ViewGroup parent)
        {
            rowView._<TextView> (Resource.Id.Screen_ListarTrajetos_ResultItem_TextCarga).Text = _ofertas[position].Titulo;

            // Index 0 is read without a check, so every listed route needs at least one position.
            var dateOfPosition = _ofertas[position].Trajeto.Posicoes[0].HoraDoRegistro;

                // Formatted with the pt-BR culture as abbreviated weekday, two-digit day and full
                // month name, whatever the device locale is.
                rowView._<TextView> (Resource.Id.Screen_ListarTrajetos_ResultItem_TextData).Text =  "Último registro: " + dateOfPosition.ToString("ddd, dd/MMMM",new CultureInfo("pt-BR"));

            // The handler is added once, when the row view is inflated; a recycled row opens the
            // position it was last bound to.
            _posicoes[rowView] = position;
            if (convertView == null) rowView.Click += (sender, evt) => { 
                // EhPedido travels as the isCotacao extra, which MapaTrajetoAct uses to choose
                // between the quotation and promotion route calls.
                NavTrajeto(_ofertas[_posicoes[rowView]].Trajeto.IdTrajeto, _ofertas[_posicoes[rowView]].EhPedido);
            };
        }

        private void RegisterMainInteraction()
        {
            _(Resource.Id.Screen_ListarTrajetos_TextButtonEmAndamento).Click += (sender, evt) => {
                AlterarStatus(StatusTrajeto.EmAndamento);
            };

            _(Resource.Id.Screen_ListarTrajetos_TextButtonCancelado).Click += (sender, evt) => {
                AlterarStatus(StatusTrajeto.Cancelado);
            };
        }





    }
}
