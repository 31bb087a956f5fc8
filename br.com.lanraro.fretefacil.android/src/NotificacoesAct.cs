/*
 * Shows the user's notifications as one list in which each section becomes a header row followed
 * by its notification rows. OnCreate initializes ProcessServices with a thread-pool dispatcher and
 * queues PopularNotificacoes. That method fetches the sections, checks for an expired account and
 * then renders either the empty state or the list through Ui. The list adapter only knows a row
 * count, so ObterQtdLinhas and ObterSecaoOuNotificacaoDaLinha translate between a flat row index
 * and the sections held in _secoes. Each notification row takes its title and click target from
 * the JSON payload that matches its action.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content.PM;
using Android.OS;
using br.com.lanraro.commons.android;
using br.com.lanraro.commons.model;
using br.com.lanraro.fretefacil.process;
using br.com.lanraro.fretefacil.model;
using Android.Widget;
using Android.Views;
using Android.Graphics;
using Android.Graphics.Drawables;
using Newtonsoft.Json;
using Android.Content;
using Calligraphy;

namespace br.com.lanraro.fretefacil.android
{
    [Activity(ScreenOrientation = ScreenOrientation.Portrait)]
    public class NotificacoesAct : MLActivity2
    {
        /// <summary>
        /// Result of mapping a row index: one of the two fields is set, the section for a header
        /// row or the notification for an item row.
        /// </summary>
        private class SecaoOuNotificacao
        {
            public SecaoNotificacao Secao;
            public Notificacao Notificacao;
        }

        /// <summary>
        /// Starts empty and is replaced only when the server returns at least one section; the row
        /// helpers read it on every render.
        /// </summary>
        private IList<SecaoNotificacao> _secoes = new List<SecaoNotificacao>();

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.Notificacoes);

            _<TextView>(Resource.Id.titulo).Text = GetString(Resource.String.voltar_notificacoes);
            _(Resource.Id.buttonHome).Visibility = Android.Views.ViewStates.Invisible;

            var sdkInt = Build.VERSION.SdkInt.ToString();
            // The device name is sent as manufacturer and model joined by a space; the last
            // argument runs each action the services hand it on a pool thread.
            ProcessServices.Initialize(MLAndroidInfo.GetDataPath("fretefacil"), MLPlataforma.Android, Build.Manufacturer + " " + Build.Model, sdkInt, action =>
            {
               System.Threading.ThreadPool.QueueUserWorkItem(o => 
                {
                    action();
                });
                return;
            });

            QueueLoadingArea("Carregando...", PopularNotificacoes);
        }

        public override void OnBackPressed()
        {
            // Set to true on the intent built by the push notification service; then back starts
            // SpringboardAct in a cleared task instead of finishing this screen.
            bool naoVoltar = Intent.GetBooleanExtra("naoVoltar", false);

            if (naoVoltar)
                StartActivityClearTask(typeof(SpringboardAct));
            else
                Finish();
        }

        protected override void AttachBaseContext(Context @base)
        {
            base.AttachBaseContext(new CalligraphyContextWrapper(@base));
        }


        private void PopularNotificacoes()
        {
            OpResponse<IList<SecaoNotificacao>> resp = null;

            resp = ProcessServices.Perfil.ListarNotificacoes();

            // On an expired account the checker has already logged out and opened the login
            // screen, so nothing more is done here.
            if (!RespTokenChecker.Check(this, resp))
                return;

            if (resp.Success)
            {
                // A null or empty list shows the empty view and leaves _secoes as it was.
                if ((resp.Data == null) || (resp.Data.Count == 0))
                {
                    Ui(() => RenderVazio());
                }
                else
                {
                    // _secoes is assigned before the UI call so the render reads the new data.
                    _secoes = resp.Data;
                    Ui(() => RenderNotificacoes());
                }
            }
            else 
            {
                UiShowToast(resp);
            }
        } 

        /// <summary>
        /// Counts one header row per section plus one row per notification; for sections holding 2
        /// and 1 notifications this gives (1+2)+(1+1) = 5 rows.
        /// </summary>
        int ObterQtdLinhas()
        {
            int qtd = 0;

            foreach(var s in _secoes)
            {
                qtd += 1;
                qtd += s.Notificacaoes.Count;
            }

            return qtd;
        }

        /// <summary>
        /// Walks the same order ObterQtdLinhas counts. With section A holding 2 notifications and B
        /// holding 1, row 0 is A's header, rows 1 and 2 are A's items, row 3 is B's header and row
        /// 4 is B's item. A row past the end returns null, and each call scans from the first
        /// section.
        /// </summary>
        SecaoOuNotificacao ObterSecaoOuNotificacaoDaLinha(int linha)
        {
            int i = 0;

            foreach(var s in _secoes)
            {
                if (i == linha)
                {
                    return new SecaoOuNotificacao { Secao = s };
                }
                i += 1;

                foreach(var n in s.Notificacaoes)
                {
                    if (i == linha)
                    {
                        return new SecaoOuNotificacao{ Notificacao =  n };
                    }
                    i += 1;
                }
            }

            return null;
        }

        void RenderVazio()
        {
            _(Resource.Id.conteudoVazio).Visibility = ViewStates.Visible;

        }

        void RenderNotificacoes()
        {
            int qtdLinhas = ObterQtdLinhas();

            // The adapter gets no data, only a row count and RenderItem as the callback that
            // builds each position.
            var adapter = new ArrayAdapterDelegate(this, RenderItem);
            adapter.Length = qtdLinhas;

            var lista = _<ListView>(Resource.Id.lista);
            lista.Adapter = adapter;
        }

        View RenderItem(LayoutInflater inflater, int position, View convertView, ViewGroup parent)
        {           
            
            var linhaObj = ObterSecaoOuNotificacaoDaLinha(position);
            // An index beyond the rows yields null instead of a view.
            if (linhaObj == null)
                return null;

            if (linhaObj.Secao != null)
            {
                return RenderGrupo(linhaObj.Secao, inflater, position, convertView, parent);    
            } 
            else if (linhaObj.Notificacao != null)
            {
                return RenderNotificacao(linhaObj.Notificacao, inflater, position, convertView, parent);
            }
            else
            {
                return null;
            }           
        }

        View RenderGrupo(SecaoNotificacao s, LayoutInflater inflater, int position, View convertView, ViewGroup parent)
        {                   
            // A new header row is inflated on every call; convertView is not reused.
            var rowView = inflater.Inflate(Resource.Layout.Row_Notificacao_Secao, parent, false);
            rowView._<TextView>(Resource.Id.texto).Text = DetalheOfertaManager.FormatarData(s.Data);
            rowView._<TextView>(Resource.Id.diasAtras).Text = DetalheOfertaManager.FormatarDias(this, s.DiasAtras);
            return rowView;
        }

        View RenderNotificacao(Notificacao n, LayoutInflater inflater, int position, View convertView, ViewGroup parent)
        {           
            // Inflating a fresh row each time means the Click handler added by a Fill method is
            // the only one on that view.
            var rowView = inflater.Inflate(Resource.Layout.Row_Notificacao, parent, false);

            if (n.Lida)
            {
                // Read notifications get a light gray background, and unread rows keep the
                // layout's default.
                rowView.SetBackgroundResource(Resource.Color.light_gray);
            }

            TextView textTitulo = rowView._<TextView>(Resource.Id.titulo);

            TextView descricao = rowView._<TextView>(Resource.Id.descricao);

            // Each action picks the payload type and click target; an action not listed here
            // leaves the title as the layout has it and adds no click handler.
            switch (n.Acao)
            {
                case TipoAcao.NovaCotacaoCompativel:
                case TipoAcao.CotacaoExpirado:
                case TipoAcao.CotacaoFechado:
                case TipoAcao.CotacaoEntregue:
                case TipoAcao.CotacaoCancelado:
                case TipoAcao.CotacaoNovoInteresse:
                case TipoAcao.CotacaoEmTrajeto:
                    FillCotacaoNotification(n, textTitulo, rowView);
                    break;
                case TipoAcao.CotacaoNovaMensagem:
                    FillCotacaoMensagemNotification(n, textTitulo, rowView);
                    break;

                case TipoAcao.PromocaoEmTrajeto:
                case TipoAcao.PromocaoExpirado:
                case TipoAcao.PromocaoFechado:
                case TipoAcao.PromocaoEntregue:
                case TipoAcao.PromocaoCancelado:
                case TipoAcao.PromocaoNovoInteresse:
                    FillPromocaoNotification(n, textTitulo, rowView);
                    break;
                
                case TipoAcao.PromocaoNovaMensagem:
                    FillPromocaoMensagemNotification(n, textTitulo, rowView);
                    break;

                case TipoAcao.RecebeuAvaliacao:
                    FillRecebeuAvaliacao(n, textTitulo, rowView);
                    break;

                case TipoAcao.AvaliarTransportador:
                    FillAvaliarTransportador(n, textTitulo, rowView);
                    break;
            }

            // The description comes from MensagemServices.TipoAcaoTexto keyed by the action, for
            // every action including those absent from the switch.
            RenderDescricaoNotificacao(n, descricao);

            return rowView;
        }

        void RenderDescricaoNotificacao(Notificacao n, TextView descricao)
        {
            descricao.Text = MensagemServices.TipoAcaoTexto[n.Acao];
        }

        void FillCotacaoNotification(Notificacao notificacao, TextView t, View rowView)
        {
            // The payload is deserialized again each time the row is rendered; the click opens the
            // quote detail with the order's idOferta.
            var pedido = JsonConvert.DeserializeObject<Pedido>(notificacao.DataJson);
            t.Text = pedido.Titulo;

            rowView.Click += (d, e) => 
                {
                    Intent intent = new Intent(this, typeof (DetalheCotacaoAct));
                    intent.PutExtra("idOferta", pedido.IdOferta);
                    StartActivity(intent);
                    return;
                };
        }


        void FillPromocaoNotification(Notificacao notificacao, TextView t, View rowView)
        {
            // Same flow as the quote case, but with a Promocao payload opening DetalhePromocaoAct.
            var promocao = JsonConvert.DeserializeObject<Promocao>(notificacao.DataJson);
            t.Text = promocao.Titulo;

            rowView.Click += (d, e) => 
                {
                    Intent intent = new Intent(this, typeof (DetalhePromocaoAct));
                    intent.PutExtra("idOferta", promocao.IdOferta);
                    StartActivity(intent);
                    return;
                };
        }

        void FillCotacaoMensagemNotification(Notificacao notificacao, TextView  t, View rowView)
        {
            var pedido = JsonConvert.DeserializeObject<Pedido>(notificacao.DataJson);
            t.Text = pedido.Titulo;

            rowView.Click += (d, e) => 
            {
                Intent intent = new Intent(this, typeof(MensagensAct));
                // The message screen opens for the first interest in the payload's list, read when
                // the row is clicked.
                intent.PutExtra("idInteresse", pedido.Interesses[0].IdInteresse);
                StartActivity(intent);
                return;
            };
        }

        void FillPromocaoMensagemNotification(Notificacao notificacao, TextView t, View rowView)
        {
            var promocao = JsonConvert.DeserializeObject<Promocao>(notificacao.DataJson);
            t.Text = promocao.Titulo;

            rowView.Click += (d, e) => 
            {
                Intent intent = new Intent(this, typeof(MensagensAct));
                intent.PutExtra("idInteresse", promocao.Interesses[0].IdInteresse);
                StartActivity(intent);
                return;
            };
        }

        void FillAvaliarTransportador(Notificacao notificacao, TextView t, View rowView)
        {
            var pedido = JsonConvert.DeserializeObject<Pedido>(notificacao.DataJson);
            t.Text = pedido.Titulo;

            rowView.Click += (d, e) => 
            {
                Intent intent = new Intent(this, typeof(PerfilAct));
                // Opens the profile of the author of the chosen interest, passing the offer id as
                // well.
                intent.PutExtra("idUsuario", pedido.InteresseEscolhido.Autor.IdUsuario);
                intent.PutExtra("idOferta", pedido.IdOferta);

                StartActivity(intent);
                return;
            };
        }

        void FillRecebeuAvaliacao(Notificacao notificacao, TextView t, View rowView)
        {
            var oferta = JsonConvert.DeserializeObject<Oferta>(notificacao.DataJson);
            t.Text = oferta.Titulo;

            rowView.Click += (d, e) => 
            {
                // Opens PerfilAct with no extras.
                Intent intent = new Intent(this, typeof(PerfilAct));
                StartActivity(intent);
                return;
            };
        }

        void FillAvaliarNotification(Notificacao notificacao, TextView t, View rowView)
        {
            var oferta = JsonConvert.DeserializeObject<Pedido>(notificacao.DataJson);
            t.Text = oferta.Titulo;

            rowView.Click += (d, e) => 
            {
                Intent intent = new Intent(this, typeof(PerfilAct));
                intent.PutExtra("idUsuario", oferta.InteresseEscolhido.Autor.IdUsuario);
                intent.PutExtra("idOferta", oferta.IdOferta);
                StartActivity(intent);
                return;
            };
        }
    }
}
