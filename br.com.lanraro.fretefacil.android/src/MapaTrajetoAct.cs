/*
 * Shows one route and its offers on a Google map, choosing the route by the idTrajeto and
 * isCotacao extras set by the list screen. OnCreate inflates the map layout, centers the map
 * through RenderMap and queues PopularTrajeto. PopularTrajeto picks one of four detail calls by
 * account type and quotation flag and stores the result in _trajeto. RenderTrajeto then draws the
 * path, the endpoint markers and one green marker per offer, and records each offer marker in
 * _markers so a tap can open that offer's detail screen. RenderMap must run first, because
 * RenderTrajeto draws on the _map it sets.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Gms.Maps.Model;
using Android.Gms.Maps;
using Android.Util;
using Android.Widget;

using br.com.lanraro.commons.model;
using br.com.lanraro.commons.android;
using br.com.lanraro.fretefacil.model;
using br.com.lanraro.fretefacil.process;

namespace br.com.lanraro.fretefacil.android
{
    [Activity (ScreenOrientation=ScreenOrientation.Portrait)]
    public class MapaTrajetoAct : MLActivity2
    {
        private GoogleMap _map;

        private TrajetoComOfertas _trajeto;

        private bool _isEmbarcador;

        private ActivityUpdateReceiver _receiver;

        /// <summary>
        /// Maps a marker's Id to the offer it represents. It is rebuilt on each RenderTrajeto call
        /// and read by the marker click handler; origin and destination markers are not in it.
        /// </summary>
        private Dictionary<string, long> _markers;

        protected override void OnCreate (Bundle bundle)
        {
            base.OnCreate(bundle);

            // The layout hosts the map fragment. If inflating it throws, the user is told Google
            // Play Services is unavailable and sent to its store page, and OnCreate then carries
            // on.
            try {
                SetContentView(Resource.Layout.Screen_MapaTrajeto);
            }
            catch (Exception) {
                UiShowToast("Componente do Google Play Services indisponível, favor verificar.","",false);
                var url = "https://play.google.com/store/apps/details?id=com.google.android.gms&hl=pt_BR"; 
                var intent = new Intent(Intent.ActionView); 
                intent.SetData(Android.Net.Uri.Parse(url)); 
                StartActivity(intent);
            }

            _<TextView>(Resource.Id.textViewTitulo).Text = GetString(Resource.String.Screen_MapaTrajeto_Titulo);

            _isEmbarcador = ProcessServices.Perfil.UsuarioLogado.TipoConta == TipoConta.Embarcador;

            RenderMap();

            Queue(PopularTrajeto);

            _receiver = new ActivityUpdateReceiver(this);
        }

        protected override void OnResume()
        {
            base.OnResume();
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

        private void PopularTrajeto()
        {
            // Missing extras fall back to 0 and false, so a missing isCotacao selects the
            // promotion calls.
            var idTrajeto = Intent.GetLongExtra("idTrajeto", 0);
            var isCotacao = Intent.GetBooleanExtra("isCotacao", false);

            OpResponse<TrajetoComOfertas> resp= null;

            // The request runs inside LoadingArea with a "Carregando..." indicator; resp is
            // assigned in the callback and checked once LoadingArea returns.
            LoadingArea("Carregando...", () =>
                    {
                        if (_isEmbarcador)
                        {
                            if (isCotacao) {
                                resp = ProcessServices.Trajeto.ListarTrajetosCompletoCotacaoEmbarcador(idTrajeto);
                            }
                            else {
                                resp = ProcessServices.Trajeto.ListarTrajetosCompletoPromocaoEmbarcador(idTrajeto);
                            }
                        }
                        else
                        {
                            if (isCotacao) {
                                resp = ProcessServices.Trajeto.ListarTrajetosCompletoCotacaoTransportador(idTrajeto);
                            }
                            else {
                                resp = ProcessServices.Trajeto.ListarTrajetosCompletoPromocaoTransportador(idTrajeto);
                            }
                        }
                    }
                );

            if (!RespTokenChecker.Check(this, resp)) {
                return;
            }

            if (resp.Success) {
                _trajeto = resp.Data;
                Ui(RenderTrajeto);
            }
            else
            {
                UiShowToast(resp);
            }
        }

        private void NavOferta(long idOferta)
        {
            Intent intent;

            // Shippers open the promotion detail and carriers the quotation detail, and both
            // receive the offer id as "idOferta".
            if (_isEmbarcador) {
                intent = new Intent(this, typeof(DetalhePromocaoAct));
            }
            else {
                intent = new Intent(this, typeof(DetalheCotacaoAct));
            }
            intent.PutExtra("idOferta", idOferta);
            StartActivity(intent);
        }

        private void RenderMap()
        {
            // This is the view shown until the route loads: the fixed "brasil" point at zoom 5,
            // later replaced by the bounds fit in RenderTrajeto.
            var brasil = new LatLng(-13.068777, -52.308655);

            var mapFragment = (MapFragment) FragmentManager.FindFragmentById(Resource.Id.liveMap);
            _map = mapFragment.Map;
            _map.MoveCamera(CameraUpdateFactory.NewLatLngZoom(brasil, 5));
        }

        private void RenderTrajeto()
        {
            // A route with no positions draws nothing, keeps the initial view and gets no marker
            // click handler.
            if( _trajeto == null || _trajeto.Posicoes.Count == 0 ) {
                return;
            }

            _markers = new Dictionary<string, long>();

            // The first position becomes the origin marker and the last the destination marker;
            // with only one position both markers sit on the same point.
            var origem = new PosicaoMapa();
            origem.Latitude  = _trajeto.Posicoes[0].Latitude;
            origem.Longitude = _trajeto.Posicoes[0].Longitude;

            var destino = new PosicaoMapa();
            destino.Latitude = _trajeto.Posicoes[_trajeto.Posicoes.Count() - 1].Latitude;
            destino.Longitude =_trajeto.Posicoes[_trajeto.Posicoes.Count() - 1].Longitude;

            var polyOptions = new PolylineOptions();

            var boundsBuilder = new LatLngBounds.Builder();

            // The polyline and the bounds here take only the interior points, indices 1 to Count -
            // 2. With 5 positions the line joins indices 1, 2 and 3; with 2 or fewer it is empty.
            // The endpoints enter the bounds later through their markers.
            for (int i = 1; i < _trajeto.Posicoes.Count - 1; i++) 
            {
                var pos = new LatLng(_trajeto.Posicoes[i].Latitude, _trajeto.Posicoes[i].Longitude);

                polyOptions.Add(pos);
                boundsBuilder.Include(pos);
            }

            var polyline = _map.AddPolyline(polyOptions);

            polyline.Width = 5f;
            polyline.Color = (int) Color.Blue;

            // Blue dots with a 20 m radius mark the ends of the drawn line: index 1 when there are
            // 3 or more positions, and also index Count - 2 when there are 4 or more, since with
            // exactly 3 both ends are index 1.
            if (_trajeto.Posicoes.Count > 2) {
                var circleOpts = new CircleOptions();

                circleOpts.InvokeCenter(new LatLng(_trajeto.Posicoes[1].Latitude, _trajeto.Posicoes[1].Longitude));
                circleOpts.InvokeRadius(20);
                circleOpts.InvokeFillColor((int) Color.Blue);
                circleOpts.InvokeStrokeColor((int) Color.Transparent);

                _map.AddCircle(circleOpts);

                if (_trajeto.Posicoes.Count > 3) {
                    circleOpts = new CircleOptions();
                    
                    circleOpts.InvokeCenter(new LatLng(_trajeto.Posicoes[_trajeto.Posicoes.Count - 2].Latitude, _trajeto.Posicoes[_trajeto.Posicoes.Count - 2].Longitude));
                    circleOpts.InvokeRadius(20);
                    circleOpts.InvokeFillColor((int) Color.Blue);
                    circleOpts.InvokeStrokeColor((int) Color.Transparent);

                    _map.AddCircle(circleOpts);
                }
            }

            // Each offer is placed at the first position of its own route, so every offer route
            // needs at least one position.
            foreach (var oferta in _trajeto.Ofertas) {
                var ofertaMarkerOptions = new MarkerOptions();
                var ofertaLocation = new LatLng(oferta.Trajeto.Posicoes[0].Latitude, oferta.Trajeto.Posicoes[0].Longitude);
                ofertaMarkerOptions.SetPosition(ofertaLocation);
                ofertaMarkerOptions.SetTitle("Oferta");
                ofertaMarkerOptions.InvokeIcon(BitmapDescriptorFactory.DefaultMarker(BitmapDescriptorFactory.HueGreen));
                var marker = _map.AddMarker(ofertaMarkerOptions);
                _markers.Add(marker.Id, oferta.IdOferta);

                boundsBuilder.Include(ofertaLocation);
            }

            var origemMarkerOptions = new MarkerOptions();
            var origemLocation = new LatLng(origem.Latitude, origem.Longitude);
            origemMarkerOptions.SetPosition(origemLocation);
            origemMarkerOptions.SetTitle("Origem");
            _map.AddMarker(origemMarkerOptions);

            boundsBuilder.Include(origemLocation);

            var destinoMarkerOptions = new MarkerOptions();
            var destinoLocation = new LatLng(destino.Latitude, destino.Longitude);
            destinoMarkerOptions.SetPosition(destinoLocation);
            destinoMarkerOptions.SetTitle("Destino");
            _map.AddMarker(destinoMarkerOptions);

            boundsBuilder.Include(destinoLocation);

            // Origin and destination are always included, so the bounds are never empty; 50 is the
            // padding in pixels around the fitted area.
            _map.MoveCamera(CameraUpdateFactory.NewLatLngBounds(boundsBuilder.Build(), 50));

            // Tapping an offer marker opens its detail screen; any other marker shows its info
            // window only if it has a title.
            _map.MarkerClick += (sender, e) => {

                var marker = e.P0;
                if (marker == null) {
                    return;
                }

                if (_markers.ContainsKey(marker.Id)) {
                    var idOferta = _markers[marker.Id];
                    NavOferta(idOferta);
                }
                else {
                    if (!string.IsNullOrEmpty(marker.Title)) {
                        marker.ShowInfoWindow();
                    }
                }


            };
        }


    }
}
