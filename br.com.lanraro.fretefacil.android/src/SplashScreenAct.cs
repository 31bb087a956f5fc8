/*
 * Launcher screen that initializes the process services and then opens the login screen after a
 * fixed delay.
 */
using System.Threading;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using br.com.lanraro.commons;
using br.com.lanraro.commons.android;
using br.com.lanraro.commons.model;
using br.com.lanraro.fretefacil.model;
using br.com.lanraro.fretefacil.process;
using Calligraphy;

namespace br.com.lanraro.fretefacil.android
{
	[Activity(MainLauncher = true, ScreenOrientation = ScreenOrientation.Portrait)]
	public class SplashScreenAct : MLActivity2
	{
		#region MCActivity

		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);

			SetContentView(Resource.Layout.SplashScreenView);
			Queue(InitApp);
			Queue(NavLoginTimer);
		}

        protected override void AttachBaseContext(Android.Content.Context @base)
        {
            base.AttachBaseContext(new CalligraphyContextWrapper(@base));
        }

        #endregion

        #region Native

        /// <summary>
        /// Delay in milliseconds: 4000 means 4 seconds before the login screen opens.
        /// </summary>
        int SPLASH_TIMEOUT = 4000;

        #endregion

        #region App

        void InitApp()
        {
            var sdk = global::Android.OS.Build.VERSION.SdkInt.ToString();

            // The services receive the app data path, the platform, a device label of manufacturer
            // plus model, the SDK level as text, and a callback that runs each given action on a
            // thread-pool thread.
            ProcessServices.Initialize(MLAndroidInfo.GetDataPath("fretefacil"), MLPlataforma.Android,
                Build.Manufacturer + " " + Build.Model, sdk,
                (action) => System.Threading.ThreadPool.QueueUserWorkItem(o => action()));
            // Marked only after Initialize returns, so an exception inside it leaves the handler
            // unmarked.
            UncaughtExceptionHandler.Current.MarcarInicializado();
        }

        void NavLoginTimer()
		{
			// Blocks whichever thread runs this method for the whole timeout.
			Thread.Sleep(SPLASH_TIMEOUT);

			Ui(() => StartActivity(typeof (LoginAct)));
		}

		#endregion
	}
}
