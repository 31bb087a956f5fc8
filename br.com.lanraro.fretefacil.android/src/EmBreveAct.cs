/*
 * Placeholder screen that only shows the em_breve layout with the vehicles title and a hidden
 * notifications icon; it has no interaction.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using br.com.lanraro.commons.android;
using br.com.lanraro.fretefacil.model;
using br.com.lanraro.fretefacil.process;
using Xamarin.InAppBilling;

using BitmapFactory = Android.Graphics.BitmapFactory;

namespace br.com.lanraro.fretefacil.android {
   [Activity(ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
   public class EmBreveAct : MLActivity2 {

      protected override void OnCreate(Bundle bundle) {
         base.OnCreate(bundle);
         SetContentView(Resource.Layout.em_breve);
         _<TextView>(Resource.Id.titulo).Text = GetString(Resource.String.veiculos);
         _(Resource.Id.notificacoes).Visibility = ViewStates.Invisible;
      }
   }
}
