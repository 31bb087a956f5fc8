/*
 * Final step of a trip: the user picks or shoots a receipt photo through MLPhotoGrabber, or skips
 * it. Either a successful upload or a skip leads to MotoristaLoginAct. Images come back through
 * OnActivityResult into the grabber, which calls EnviarComprovante. That method compresses the
 * first bitmap to JPEG and uploads it with ProcessServices.Trajeto.EnviarReciboEntrega behind a
 * loading indicator.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Widget;
using br.com.lanraro.commons.android;
using Calligraphy;
using System;
using System.Collections.Generic;
using System.IO;
using br.com.lanraro.commons.model;
using br.com.lanraro.fretefacil.process;

namespace br.com.lanraro.fretefacil.android
{
	[Activity(ScreenOrientation=Android.Content.PM.ScreenOrientation.Portrait)]
	public class FinalizarRegistroTrajetoAct : MLActivity2
	{
		private MLPhotoGrabber _photoGrabber;

		public FinalizarRegistroTrajetoAct()
		{
		}

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			SetContentView (Resource.Layout.FinalizarViagemAct);
			_<TextView>(Resource.Id.CampoTopTitle).Text = GetString(Resource.String.enviar_recibo);
			_(Resource.Id.BtnTopVoltar).Visibility = Android.Views.ViewStates.Invisible;

			RegisterMainInteraction ();
		}

		protected override void AttachBaseContext(Context @base)
		{
			base.AttachBaseContext(new CalligraphyContextWrapper(@base));
		}

		protected override void OnActivityResult (int requestCode, Android.App.Result resultCode, Intent imageReturnedIntent)
		{						
			base.OnActivityResult (requestCode, resultCode, imageReturnedIntent);
			// Forwarding is what delivers camera and gallery results to the grabber; _photoGrabber
			// is set during OnCreate, so it exists before any result arrives.
			_photoGrabber.ActivityResult (requestCode, resultCode, imageReturnedIntent);
		}
		
		private void EnviarComprovante(List<Bitmap> imgs)
		{
			Queue (() => {
				//Esperamos que sempre seja feito uma chamada e apenas uma imagem
				byte[] imagem = FormatarImagemComprimindo(imgs[0], 1000);

				OpResponse<object> resp = null;
				// resp is filled inside the LoadingArea callback and read right after LoadingArea
				// returns, so the check below relies on the callback having run by then.
				LoadingArea("Enviando...", () =>{
					resp = ProcessServices.Trajeto.EnviarReciboEntrega(imagem);
				});	

				if (!RespTokenChecker.Check (this, resp))
					return;

				if(resp.Success) {
					UiShowToast ("Sucesso!", "Trajeto finalizado", true);
					Ui(NavMotoristaLogin);
				}
				else 
					UiShowToast<object>(resp);
			});
		}

		private byte[] FormatarImagemComprimindo(Bitmap bmp, int height)
		{								
			byte[] bitmapData;
			using (MemoryStream ms = new MemoryStream()) 
			{
				// Encodes the whole bitmap as JPEG at quality 80 into a memory stream and returns
				// the resulting bytes.
				bmp.Compress(Bitmap.CompressFormat.Jpeg, 80, ms);
				bitmapData = ms.ToArray();
			}			
			return bitmapData;
		}

		private void NavMotoristaLogin()
		{
			StartActivityClearTask(typeof(MotoristaLoginAct));
		}

		private void RegisterMainInteraction()
		{			
			_photoGrabber = new MLPhotoGrabber (this, EnviarComprovante);
			_photoGrabber.MaxSize = 300;
			
			_ (Resource.Id.BtnFinalizarViagemGaleria).Click += (d, e) => 
				_photoGrabber.AbrirGaleria ();

			_ (Resource.Id.BtnFinalizarViagemCamera).Click += (d, e) => 
				_photoGrabber.AbrirCamera ();

			_ (Resource.Id.BtnFinalizarViagemSemRecibo).Click += (d, e) => 
				NavMotoristaLogin();
		}

	}
}
