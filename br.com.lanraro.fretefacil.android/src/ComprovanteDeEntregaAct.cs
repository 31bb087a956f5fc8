/*
 * Shows a delivery receipt image loaded from the urlImagem extra and lets the user open it full
 * size in an external viewer. Once the image has loaded, a queued job turns it into JPEG bytes and
 * the open-full-size card is made visible. Tapping the card queues saving those bytes into an
 * iFrete folder under the public Pictures directory, tells the media scanner about the file, and
 * starts a view intent on the UI thread. The shared notification receiver is registered only while
 * the screen is resumed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Views;
using Android.Widget;
using br.com.lanraro.commons.android;
using br.com.lanraro.commons.model;
using br.com.lanraro.fretefacil.model;
using br.com.lanraro.fretefacil.process;

using IOPath = System.IO.Path;
using OFile = Java.IO.File;

namespace br.com.lanraro.fretefacil.android {
   [Activity(ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
   public class ComprovanteDeEntregaAct : MLActivity2 {
      private string _urlImagem;
      private ActivityUpdateReceiver _receiver;
      private byte[] _image;
      protected override void OnCreate(Bundle bundle) {
         base.OnCreate(bundle);
         SetContentView(Resource.Layout.comprovante_entrega);
         _<TextView>(Resource.Id.titulo).Text = GetString(Resource.String.comprovante_entrega_titulo);
         _urlImagem = Intent.GetStringExtra("urlImagem");
         RenderizarImagem();
         _receiver=new ActivityUpdateReceiver(this);
         RegisterMainInteraction();
      }

      protected override void OnResume() {
         base.OnResume();
         // Registered on the application context in OnResume and removed in OnPause, so broadcasts
         // reach it only while this screen is in front.
         Application.Context.RegisterReceiver(_receiver,new IntentFilter("icone_notificacao"));
      }

      protected override void OnPause() {
         base.OnPause();
         Application.Context.UnregisterReceiver(_receiver);
      }

      protected override void AttachBaseContext(Context @base) {
         base.AttachBaseContext(new Calligraphy.CalligraphyContextWrapper(@base));
      }

      private void AbrirImagem() {
         // The card is shown before the queued conversion ends, so a quick tap can find no bytes
         // yet and gets an error toast instead.
         if (_image == null) {
            UiShowToast("Erro", "Não foi possível abrir a imagem", false);
            return;
         }
         string file = SaveImage(_image);
         // The viewer gets a file URI built from the absolute path that SaveImage returns.
         var uri = Android.Net.Uri.Parse("file://" + file);
         Ui(() => {
            AbrirImageGallery(uri);
         });
      }

      private void AbrirImageGallery(Android.Net.Uri uri) {
         Intent intent = new Intent();
         intent.SetAction(Android.Content.Intent.ActionView);
         intent.SetDataAndType(uri, "image/*");
         StartActivity(intent);
      }

      private string SaveImage(byte[] image) {
         string path = null;
         using (var picturesDir = Android.OS.Environment.GetExternalStoragePublicDirectory(Android.OS.Environment.DirectoryPictures)) {
            path = IOPath.Combine(picturesDir.Path, "iFrete");
            var dir = new OFile(path);
            // The iFrete folder is created when it is missing or when the path is not a directory.
            if (!dir.Exists() || !dir.IsDirectory) {
               dir.Mkdirs();
            }
            // The file name is the current DateTime tick count plus .jpg, so each save writes a
            // new file.
            path = IOPath.Combine(path, (DateTime.Now.Ticks)+".jpg");
            using (var stream = new FileStream(path, FileMode.OpenOrCreate)) {
               stream.Write(image, 0, image.Length);
               stream.Flush();
               // The scanner broadcast goes out after Flush, while the stream is still open.
               NotifyMediaScan(path);
            }
         }
         return path;
      }

      private void NotifyMediaScan(string path) {
         Intent mediaScanIntent = new Intent("android.intent.action.MEDIA_SCANNER_SCAN_FILE");
         using (var file = new OFile(path)) {
            mediaScanIntent.SetData(Android.Net.Uri.FromFile(file));
            Application.Context.SendBroadcast(mediaScanIntent);
         }
      }

      private byte[] DrawableToByte(Drawable drawable) {
         Bitmap bitmap = null;
         // A BitmapDrawable already holds a bitmap; any other drawable is drawn onto a new ARGB
         // bitmap sized to its intrinsic width and height.
         if (drawable is BitmapDrawable) {
            bitmap = ((BitmapDrawable)drawable).Bitmap;
         } else {
            bitmap = Bitmap.CreateBitmap(drawable.IntrinsicWidth, drawable.IntrinsicHeight, Bitmap.Config.Argb8888);
            var canvas = new Canvas(bitmap);
            drawable.SetBounds(0, 0, canvas.Width, canvas.Height);
            drawable.Draw(canvas);
         }
         using (var stream = new System.IO.MemoryStream()) {
            // Encoded as JPEG at quality 100.
            bitmap.Compress(Bitmap.CompressFormat.Jpeg, 100, stream);
            return stream.ToArray();
         }
      }

      private void RenderizarImagem() {
         // The load callback queues the conversion and shows the card without waiting for it.
         _<ImageView>(Resource.Id.imagemComprovante).SetUrlDrawable(_urlImagem, (imageView, loadedDrawable, url, loadedFromCache) => {
            Queue(() => {
               _image = DrawableToByte(loadedDrawable);
            });
            _(Resource.Id.cardAbrirTamanhoIntegralBaixo).Visibility = ViewStates.Visible;
         });
      }

      private void RegisterMainInteraction() {
         _(Resource.Id.cardAbrirTamanhoIntegralBaixo).Click += (d, e) => Queue(AbrirImagem);
      }
   }
}
