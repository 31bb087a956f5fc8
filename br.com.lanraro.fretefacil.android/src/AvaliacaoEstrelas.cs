/*
 * Draws a star rating inside a parent view: a fill view gets a layout weight equal to the rating,
 * and five star images are switched to black or white depending on the background.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using br.com.lanraro.commons.android;
using br.com.lanraro.fretefacil.model;

namespace br.com.lanraro.fretefacil.android {
   public static class AvaliacaoEstrelas {
      /// <summary>
      /// Uses the light-background variant, which sets white star images.
      /// </summary>
      public static void Render(View parent, float nota) {
         Render(parent, nota, false);
      }

      public static void Render(View parent, float nota, bool fundoEscuro) {
         // Ratings above 5 are capped, so 7 gives weight 5 while 3.5 keeps weight 3.5.
         if (nota > 5) {
            nota = 5;
         }
         var widthGeralDoFundo = parent._(Resource.Id.widthGeralDoFundo);
         // Zero width plus a weight makes the LinearLayout share out width by weight, so the
         // fill's share grows with the rating.
         widthGeralDoFundo.LayoutParameters = new LinearLayout.LayoutParams(0, LinearLayout.LayoutParams.MatchParent) {
            Weight = nota
         };
         // The same five image views are set in both branches; only the drawable differs.
         if (fundoEscuro) {
            parent._<ImageView>(Resource.Id.ultimaEstrelaBrancaPreta).SetImageResource(Resource.Drawable.estrela_preta);
            parent._<ImageView>(Resource.Id.segundaEstrelaBrancaPreta).SetImageResource(Resource.Drawable.estrela_preta);
            parent._<ImageView>(Resource.Id.terceiraEstrelaBrancaPreta).SetImageResource(Resource.Drawable.estrela_preta);
            parent._<ImageView>(Resource.Id.quartaEstrelaBrancaPreta).SetImageResource(Resource.Drawable.estrela_preta);
            parent._<ImageView>(Resource.Id.ultimaEstrelaPatranhaBranca).SetImageResource(Resource.Drawable.estrela_preta);
         } else {
            parent._<ImageView>(Resource.Id.ultimaEstrelaBrancaPreta).SetImageResource(Resource.Drawable.estrela_branca);
            parent._<ImageView>(Resource.Id.segundaEstrelaBrancaPreta).SetImageResource(Resource.Drawable.estrela_branca);
            parent._<ImageView>(Resource.Id.terceiraEstrelaBrancaPreta).SetImageResource(Resource.Drawable.estrela_branca);
            parent._<ImageView>(Resource.Id.quartaEstrelaBrancaPreta).SetImageResource(Resource.Drawable.estrela_branca);
            parent._<ImageView>(Resource.Id.ultimaEstrelaPatranhaBranca).SetImageResource(Resource.Drawable.estrela_branca);
         }
      }
   }
}
