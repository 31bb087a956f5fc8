/*
 * Lets the user narrow a freight type step by step and returns the chosen type to the caller.
 * _mapFretes maps each type to its subtypes, and _fretesSelecionados holds the path taken,
 * starting with the type passed in; the last entry is the one whose subtypes are listed. Picking a
 * row adds to the path, and tapping a breadcrumb cuts the path back to that entry. Each change
 * rebuilds both the list and the breadcrumb bar. Confirming returns the last entry as the
 * tipoFrete extra with Result.Ok.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

using br.com.lanraro.commons.android;
using br.com.lanraro.commons.model;
using br.com.lanraro.fretefacil.model;
using br.com.lanraro.fretefacil.process;

namespace br.com.lanraro.fretefacil.android
{
    [Activity(ScreenOrientation = ScreenOrientation.Portrait)]
    public class EscolherTipoFreteAct : MLActivity2
    {
        /// <summary>
        /// Loaded once in Init; a type with no key has no subtypes and shows an empty list.
        /// </summary>
        IDictionary<TipoFrete, IList<TipoFrete>> _mapFretes;
        /// <summary>
        /// Never empty after Init, which RenderFretes, RenderListItem and Finalizar rely on when
        /// they call Last().
        /// </summary>
        List<TipoFrete> _fretesSelecionados = new List<TipoFrete>();
        
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.EscolherTipoFrete);

            _<TextView>(Resource.Id.textViewNavbarTitulo).Text = GetString(Resource.String.navbarTitleTipoFrete);
            _(Resource.Id.navbarBarIndicadorAtualizacao).Visibility = ViewStates.Invisible;

            // Handlers and Init run only after SetContentView, since both look up views in this
            // layout.
            RegisterMainInteraction();
            Init();
        }

        protected override void AttachBaseContext(Context @base)
        {
            base.AttachBaseContext(new Calligraphy.CalligraphyContextWrapper(@base));
        }

        void Init()
        {
            _mapFretes = ProcessServices.Configuracao.ObterTipoFretes();

            // A missing extra casts 0 to TipoFrete.
            var tipoPai = (TipoFrete)Intent.GetIntExtra("tipoFrete", 0);
            _fretesSelecionados.Add(tipoPai);
            
            RenderFretes();
        }

        void AlterarTipo(TipoFrete tipo)
        {
            _fretesSelecionados.Add(tipo);

            RenderFretes();
        }

        void VoltarPraTipo(TipoFrete tipo)
        {
            var posicaoTipo = _fretesSelecionados.IndexOf(tipo);
            // Keeps everything up to and including the tapped type. For a path [A, B, C], tapping
            // A gives index 0 and a cut at 1, which removes 2 entries and leaves [A]. IndexOf uses
            // the first match.
            var posicaoCorte = posicaoTipo + 1;
            var quantidade = _fretesSelecionados.Count - posicaoCorte;
            
            _fretesSelecionados.RemoveRange(posicaoCorte, quantidade);
            
            RenderFretes();
        }


        void Finalizar()
        {
            var mIntent = new Intent();
            // The last entry is returned even if it still has subtypes, so confirming at any level
            // is allowed; AbrirCotacaoAct reads it under request code 1.
            mIntent.PutExtra("tipoFrete", (int) _fretesSelecionados.Last());
            SetResult(Result.Ok, mIntent);
            Finish();
        }

        void RenderFretes()
        {
            // A new adapter is built on every change; Length tells it how many rows to render
            // through RenderListItem.
            var adapter = new ArrayAdapterDelegate(this, Resource.Layout.LayoutListItemFrete, RenderListItem);

            TipoFrete fretePai = _fretesSelecionados.Last();
            if (_mapFretes.ContainsKey(fretePai)) {
                adapter.Length = _mapFretes[fretePai].Count;
            }
            else {
                adapter.Length = 0;
            }
            
            var lv = _<ListView>(Resource.Id.listViewFretes);
            lv.Adapter = adapter;

            RenderizarNav();
        }

        void RenderListItem(View rowView, int position, View convertView, ViewGroup parent)
        {
            // position indexes the subtype list of the current last entry, the same list whose
            // Count set the adapter length.
            TipoFrete tipo = _mapFretes[_fretesSelecionados.Last()][position];

            TextView tvTipo = rowView._<TextView>(Resource.Id.tvLayoutItemFreteTipo);
            ImageView ivIconeTipo = rowView._<ImageView>(Resource.Id.ivLayoutItemFreteIconeTipo);

            var paramsImgIcIcone = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.WrapContent, LinearLayout.LayoutParams.WrapContent);
            // Ten dp is converted to pixels, so the gap between icon and text is the same at any
            // screen density.
            paramsImgIcIcone.RightMargin = DpToPx(10);
            paramsImgIcIcone.Gravity = GravityFlags.CenterVertical;
            
            rowView.SetBackgroundResource(Resource.Drawable.listSelector);
            tvTipo.Text = MensagemServices.TipoFreteTexto[tipo];
            tvTipo.SetTextColor(Android.Graphics.Color.LightGray);

            ivIconeTipo.LayoutParameters = paramsImgIcIcone;

            // Types without a case here get no icon set by this method.
            switch (tipo)
            {
                case TipoFrete.Truck:
                    ivIconeTipo.SetImageResource(Resource.Drawable.icon_frete_truck);
                    break;
                case TipoFrete.Toco:
                    ivIconeTipo.SetImageResource(Resource.Drawable.icon_frete_toco);
                    break;
                case TipoFrete.Bitruck:
                    ivIconeTipo.SetImageResource(Resource.Drawable.icon_frete_bitruck);
                    break;
                case TipoFrete.Rodotrem:
                    ivIconeTipo.SetImageResource(Resource.Drawable.icon_frete_rodotrem_prancha);
                    break;
                case TipoFrete.Treminhao:
                    ivIconeTipo.SetImageResource(Resource.Drawable.icon_frete_treminhao);
                    break;
                case TipoFrete.CavaloMecanico:
                    ivIconeTipo.SetImageResource(Resource.Drawable.icon_frete_cavalo_mecanico);
                    break;
                case TipoFrete.Reboque:
                    ivIconeTipo.SetImageResource(Resource.Drawable.icon_frete_reboque);
                    break;
                case TipoFrete.Furgao:
                    ivIconeTipo.SetImageResource(Resource.Drawable.icon_frete_furgao);
                    break;
                case TipoFrete.Multimodal:
                    ivIconeTipo.SetImageResource(Resource.Drawable.icon_frete_multimodal);
                    break;
            }

            // Choosing a row goes down one level and re-renders with that type's subtypes.
            rowView.Click += delegate
            {
                AlterarTipo(tipo);
            };
        }


        void RenderizarNav()
        {
            var navbar = _<ViewGroup>(Resource.Id.layoutNavigationAcoes);
            // The bar is rebuilt from scratch, so it always matches the current path.
            navbar.RemoveAllViews();

            TextView tvSetaDirecao;

            bool isPrimeiroNoLoop = true;
            foreach (TipoFrete tipo in _fretesSelecionados)
            {
                var paramsTv = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.WrapContent, LinearLayout.LayoutParams.WrapContent);
                paramsTv.Gravity = GravityFlags.CenterVertical;

                // A '>' separator goes before every entry but the first, so a path of three types
                // shows label > label > label.
                if (!isPrimeiroNoLoop)
                {
                    tvSetaDirecao = new TextView(this);
                    tvSetaDirecao.LayoutParameters = paramsTv;
                    tvSetaDirecao.Text = ">";
                    navbar.AddView(tvSetaDirecao);
                }

                tvSetaDirecao = new TextView(this);
                tvSetaDirecao.LayoutParameters = paramsTv;
                tvSetaDirecao.Text = MensagemServices.TipoFreteTexto[tipo];
                tvSetaDirecao.SetTypeface(null, Android.Graphics.TypefaceStyle.Bold);
                tvSetaDirecao.PaintFlags = Android.Graphics.PaintFlags.UnderlineText;
                navbar.AddView(tvSetaDirecao);
                // Tapping a label cuts the path back to its own type, which stays as the current
                // level.
                tvSetaDirecao.Click += delegate
                {
                    VoltarPraTipo(tipo);
                };

                isPrimeiroNoLoop = false;
            }
        }

        void RegisterMainInteraction()
        {
            _(Resource.Id.imgBtnConfirmar).Click += delegate
            {
                Queue(Finalizar);
            };
        }
    }
}
