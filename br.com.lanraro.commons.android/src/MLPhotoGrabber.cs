using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Provider;
using Android.Views;

namespace br.com.lanraro.commons.android
{
    /// <summary>
    /// Gets a picture from the camera or the gallery (or lets the user choose between them),
    /// decodes it, scales it so its longest side is at most MaxSize (keeping its shape) and hands
    /// it to the callback. The activity forwards its OnActivityResult to ActivityResult.
    /// </summary>
    public class MLPhotoGrabber
    {
        private const int RequestCamera = 0x5101;
        private const int RequestGaleria = 0x5102;

        private readonly Activity _act;
        private readonly Action<List<Bitmap>> _onPhotos;
        private string _arquivoCamera;

        public MLPhotoGrabber(Activity act, Action<List<Bitmap>> onPhotos)
        {
            _act = act;
            _onPhotos = onPhotos;
            MaxSize = 1024;
        }

        /// <summary>
        /// The longest side, in pixels, of the pictures handed over.
        /// </summary>
        public int MaxSize { get; set; }

        /// <summary>
        /// A menu with the camera and the gallery.
        /// </summary>
        public void AbrirSeletorFoto()
        {
            new MenuFoto(this).Show(_act.FragmentManager, "photo_grabber_menu");
        }

        public void AbrirGaleria()
        {
            var intent = new Intent(Intent.ActionGetContent);
            intent.SetType("image/*");
            _act.StartActivityForResult(intent, RequestGaleria);
        }

        /// <summary>
        /// The camera writes the picture to a new file in the pictures folder.
        /// </summary>
        public void AbrirCamera()
        {
            Java.IO.File pasta = Android.OS.Environment.GetExternalStoragePublicDirectory(Android.OS.Environment.DirectoryPictures);
            pasta.Mkdirs();
            var arquivo = new Java.IO.File(pasta, "foto_" + DateTime.Now.ToString("yyyyMMdd_HHmmss_fff") + ".jpg");
            _arquivoCamera = arquivo.AbsolutePath;

            var intent = new Intent(MediaStore.ActionImageCapture);
            intent.PutExtra(MediaStore.ExtraOutput, Android.Net.Uri.FromFile(arquivo));
            _act.StartActivityForResult(intent, RequestCamera);
        }

        /// <summary>
        /// Results of other requests are left alone; a cancelled or unreadable picture calls
        /// nothing back.
        /// </summary>
        public void ActivityResult(int requestCode, Result resultCode, Intent data)
        {
            if (requestCode != RequestCamera && requestCode != RequestGaleria) return;
            if (resultCode != Result.Ok) return;

            string caminho = requestCode == RequestCamera
                ? _arquivoCamera
                : (data == null || data.Data == null ? null : data.Data.Path);
            if (caminho == null) return;

            Bitmap foto = Carregar(caminho);
            if (foto != null)
            {
                _onPhotos(new List<Bitmap> { foto });
            }
        }

        private Bitmap Carregar(string caminho)
        {
            // The size is read first, so a large picture is decoded already reduced by a power of
            // two that keeps it at least MaxSize on its longest side.
            var limites = new BitmapFactory.Options { InJustDecodeBounds = true };
            BitmapFactory.DecodeFile(caminho, limites);
            if (limites.OutWidth <= 0 || limites.OutHeight <= 0) return null;

            int maior = Math.Max(limites.OutWidth, limites.OutHeight);
            int amostra = 1;
            while (MaxSize > 0 && maior / (amostra * 2) >= MaxSize)
            {
                amostra *= 2;
            }
            Bitmap bitmap = BitmapFactory.DecodeFile(caminho, new BitmapFactory.Options { InSampleSize = amostra });
            return bitmap == null ? null : Reduzir(bitmap, MaxSize);
        }

        /// <summary>
        /// 800x600 with a MaxSize of 300 becomes 300x225; a picture already small enough is kept.
        /// </summary>
        private static Bitmap Reduzir(Bitmap bitmap, int maxSize)
        {
            int maior = Math.Max(bitmap.Width, bitmap.Height);
            if (maxSize <= 0 || maior <= maxSize) return bitmap;

            double escala = (double) maxSize / maior;
            int largura = Math.Max(1, (int) Math.Round(bitmap.Width * escala));
            int altura = Math.Max(1, (int) Math.Round(bitmap.Height * escala));
            Bitmap reduzido = Bitmap.CreateScaledBitmap(bitmap, largura, altura, true);
            if (reduzido != bitmap) bitmap.Recycle();
            return reduzido;
        }

        /// <summary>
        /// The chooser: its first button is the camera, its last the gallery.
        /// </summary>
        private class MenuFoto : DialogFragment
        {
            private readonly MLPhotoGrabber _grabber;

            public MenuFoto(MLPhotoGrabber grabber)
            {
                _grabber = grabber;
            }

            public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
            {
                View view = inflater.Inflate(Resource.Layout.photo_grabber_menu, container, false);
                view.FindViewById(Resource.Id.opt_camera).Click += (s, e) =>
                {
                    Dismiss();
                    _grabber.AbrirCamera();
                };
                view.FindViewById(Resource.Id.opt_galeria).Click += (s, e) =>
                {
                    Dismiss();
                    _grabber.AbrirGaleria();
                };
                return view;
            }
        }
    }
}
