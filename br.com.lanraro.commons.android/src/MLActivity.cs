/*
 * Base activity with static helpers, most also exposed as instance shortcuts that pass this. The
 * helpers cover threading, a progress dialog, JSON navigation parameters, remote images, custom
 * toasts, a confirmation dialog and reading EditText values. The loading dialog and the toast live
 * in static fields, so every activity using these helpers shares one of each. Background work runs
 * on the thread pool and comes back through RunOnUiThread. OnDestroy clears the shared dialog and
 * unbinds the drawables of the content view.
 */
using System;
using Android.App;
using Android.Net;
using System.Threading;
using br.com.lanraro.commons.model;
using Android.Widget;
using Newtonsoft.Json;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Graphics;
using Android.Graphics.Drawables;

namespace br.com.lanraro.commons.android
{
	[Activity (Label = "MLActivity")]			
	public class MLActivity : Activity
	{
		/// <summary>
		/// Null means no dialog is showing. IniciarLoading skips a second show until
		/// TerminarLoading or OnDestroy clears this field.
		/// </summary>
		private static ProgressDialog _loading = null;
		/// <summary>
		/// Reused by every ShowToast call; RemoveToast sets it back to null.
		/// </summary>
		private static Toast _toast;

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
		}

		protected override void OnDestroy ()
		{
			base.OnDestroy ();

			if (_loading != null) {
				// The field is static, so this dismisses the dialog even when another activity
				// started it.
				_loading.Dismiss ();
				_loading = null;
			}

			// Takes the first child of the window's content frame and, when there is one, clears
			// its drawable callbacks before forcing a garbage collection.
			View view = ((ViewGroup)this.FindViewById (Android.Resource.Id.Content)).GetChildAt (0);
			if (view != null) {
				UnbindDrawables (view);
			}

			GC.Collect ();
		}

		public static void UnbindDrawables(View view) {
			// Clearing the callback detaches the background drawable from the view so the drawable
			// no longer refers back to it.
			if (view.Background != null) {
				view.Background.Callback = null;
			}
			// Recursion and RemoveAllViews happen only when the runtime type equals ViewGroup
			// exactly.
			if (view.GetType () == typeof(ViewGroup)) {
				for (int i = 0; i < ((ViewGroup)view).ChildCount; i++)
				{
					UnbindDrawables (((ViewGroup)view).GetChildAt (i));
				}
				((ViewGroup)view).RemoveAllViews ();
			}
		}


		#region THREAD
		public static void Queue(Action action) {
			// The pool's state argument is ignored, and exceptions thrown by action are not caught
			// here.
			ThreadPool.QueueUserWorkItem (o => action ());
		}
		#endregion

		#region UI
		public static void Ui(Activity act, Action action) {
			act.RunOnUiThread (action);
		}

		protected void Ui(Action action) {
			MLActivity.Ui (this, action);
		}
		#endregion

		#region LOADING
		public static void IniciarLoading(Activity ctx, String sMessage) {
			if (_loading == null) {
				// The true argument makes the dialog indeterminate, and the empty string leaves
				// the title blank.
				_loading = ProgressDialog.Show (ctx, string.Empty, sMessage, true);
			}
		}

		protected void IniciarLoading(String sMessage) {
			IniciarLoading (this, sMessage);
		}

		public static void TerminarLoading() {
			if (_loading != null && _loading.IsShowing) {
				// Cancel runs only while the dialog is showing, but the field is cleared in every
				// case so the next IniciarLoading can show a new dialog.
				_loading.Cancel ();
			}

			_loading = null;
		}

		public static void LoadingArea(Activity ctx, String sMessage, Action del) {
			// This local dialog is separate from the shared one and is captured by both UI
			// callbacks.
			ProgressDialog loading = null;
			// Show and cancel go through RunOnUiThread, while del runs on the calling thread.
			Ui (ctx, () => {
				loading = ProgressDialog.Show (ctx, string.Empty, sMessage, true);
			});

			try {
				del ();
			} finally {
				Ui (ctx, () => {
					if (loading != null) {
						loading.Cancel ();
					}
				});
			}
		}

		protected void LoadingArea(String sMessage, Action del) {
			LoadingArea (this, sMessage, del);
		}
		#endregion

		#region NAVIGATION
		public static void StartActivityWithObject(Activity act, Type destino, String paramName, Object param) {
			// The object travels as a JSON string extra under paramName. GetObjectParam, called
			// with the same name and type, reads it back.
			var sValor = JsonConvert.SerializeObject (param);

			var intent = new Intent (act, destino);
			intent.PutExtra (paramName, sValor);
			act.StartActivity (intent);
		}	

		protected void StartActivityWithObject(Type destino, String paramName, Object param) {
			StartActivityWithObject (this, destino, paramName, param);
		}	

		public static void StartActivityClearTask(Activity act, Type destino) {
			var intent = new Intent (act, destino);
			// ClearTask with NewTask clears the existing task, so destino becomes its only
			// activity and Back does not return to the caller.
			intent.SetFlags (ActivityFlags.ClearTask | ActivityFlags.NewTask);
			act.StartActivity (intent);
		}	

		protected void StartActivityClearTask(Type destino) {
			StartActivityClearTask (this, destino);
		}	

		public static void MinimizeApp(Context ctx) {
			// Sends the home screen intent, which moves the app to the background without
			// finishing its activities.
			Intent startMain = new Intent(Intent.ActionMain);
			startMain.AddCategory(Intent.CategoryHome);
			startMain.SetFlags(ActivityFlags.NewTask);
			ctx.StartActivity(startMain);
		}

		protected void MinimizeApp() {
			MinimizeApp (this);
		}

		public static void CloseApp(Context ctx) {
			Intent startMain = new Intent(Intent.ActionMain);
			startMain.AddCategory(Intent.CategoryHome);
			// Same home intent as MinimizeApp, with ClearTask added.
			startMain.SetFlags(ActivityFlags.ClearTask | ActivityFlags.NewTask);
			ctx.StartActivity(startMain);
		}

		protected void CloseApp() {
			CloseApp (this);
		}
		#endregion

		#region get params on View
		public static T GetObjectParam<T>(Activity act, String paramName) where T: class {
			try {
				String strParam = act.Intent.GetStringExtra (paramName);
				return JsonConvert.DeserializeObject<T> (strParam);
			} catch (Exception) {
				return null;
			}
		}

		protected T GetObjectParam<T>(String paramName) where T: class {
			return GetObjectParam<T>(this, paramName);
		}
		#endregion

		#region ImageView
		public void CarregarImagem(ImageView imgView, string url) {
			CarregarImagem (this, imgView, url);
		}

		public static void CarregarImagem(Activity act, ImageView imgView, string url) {
			// Download and decoding happen on a pool thread, and only SetImageBitmap runs on the
			// UI thread. Null or empty bytes leave the view unchanged.
			ThreadPool.QueueUserWorkItem(o => {
				byte[] arrayOfBytes = MLImageProcess.GetImage(url);
	
				if (arrayOfBytes != null && arrayOfBytes.Length > 0) {
					var imagem = BitmapFactory.DecodeByteArray(arrayOfBytes, 0, arrayOfBytes.Length);
					act.RunOnUiThread (() => {
						// The Bitmap wrapper is disposed once it has been handed to the view.
						using (imagem) {
							imgView.SetImageBitmap(imagem);
						}
					});
				}
			});
		}

		public void CarregarBackground(View view, string url) {
			CarregarBackground (this, view, url);
		}

		public static void CarregarBackground(Activity act, View view, string url) {
			ThreadPool.QueueUserWorkItem(o => {
				byte[] arrayOfBytes = MLImageProcess.GetImage(url);

				if (arrayOfBytes != null && arrayOfBytes.Length > 0) {
					var imagem = BitmapFactory.DecodeByteArray(arrayOfBytes, 0, arrayOfBytes.Length);
					act.RunOnUiThread (() => {
						using (imagem) {
							view.SetBackgroundDrawable(new BitmapDrawable(imagem));
						}
					});
				}
			});
		}

		#endregion

		#region TOAST

		public static Toast ShowToast(Activity ctx, string sTitulo, string sSubTitulo, Boolean bSuccess) {
			// Get our layout inflater
			var inflater = ctx.LayoutInflater;

			// bSuccess picks between the success and error toast layouts.
			var layoutID = bSuccess ? Resource.Layout.Toast_Success : Resource.Layout.Toast_Error;

			// Inflate our custom layout using our inflater            
			var layout = inflater.Inflate(layoutID, (ViewGroup) ctx.FindViewById(Resource.Id.toast_root));

			// A text view is made visible only for non-null text. An empty string, as passed by
			// the exception and response overloads, still shows the subtitle view.
			if (sTitulo != null) {
				var text = layout.FindViewById<TextView>(Resource.Id.textToastTitulo);
				text.SetText (sTitulo, TextView.BufferType.Normal);
				text.Visibility = ViewStates.Visible;
			}

			if (sSubTitulo!= null) {
				var text = layout.FindViewById<TextView>(Resource.Id.textToastSubtitulo);
				text.SetText (sSubTitulo, TextView.BufferType.Normal);
				text.Visibility = ViewStates.Visible;
			}

			if (_toast == null) {   
				// Built from the application context, so the shared toast does not hold the
				// activity that first showed it.
				_toast = new Toast (ctx.ApplicationContext); 		
			}
			// Each call resets gravity, duration and view, so the reused toast shows only the
			// latest content.
			_toast.SetGravity (GravityFlags.Top, 0, 0);              
			_toast.Duration = ToastLength.Long;
			_toast.View = layout;
			_toast.Show ();
			return _toast;
		}
		public static void RemoveToast() {
			if (_toast != null) {
				_toast.Cancel ();
				_toast = null;
			}
		}
		public static Boolean IsToastVisible() {
			// Visibility is read from the toast view's window, so a toast whose window is gone
			// counts as hidden.
			return _toast != null && _toast.View.WindowVisibility.Equals(ViewStates.Visible);
		}
		public static void ToggleToast(Activity ctx, string sTitulo, string sSubTitulo, Boolean bSuccess) {
			// A visible toast is removed and nothing new is shown. A toast no longer visible is
			// removed and replaced, and with no toast a new one is shown. Calling this twice while
			// the first toast is on screen shows it, then hides it.
			if (_toast != null) {
				Boolean bToastVisible = _toast.View.WindowVisibility.Equals (ViewStates.Visible);

				RemoveToast ();

				if (bToastVisible)
					return;
			} 

			ShowToast (ctx, sTitulo, sSubTitulo, bSuccess);	
		}

		public static void ShowToast(Activity ctx, System.Exception excError) {
			ShowToast (ctx, excError.Message, string.Empty, false);
		}

		protected void ShowToast(System.Exception excError) {
			MLActivity.ShowToast (this, excError);
		}

		public static void ShowToast(Activity ctx, OperationResponse operationResponse) {
			ShowToast (ctx, operationResponse.Message, string.Empty, operationResponse.Success);
		}

		protected void ShowToast(OperationResponse operationResponse) {
			MLActivity.ShowToast (this, operationResponse);
		}

		protected void ShowToast(string sTitulo, string sSubTitulo, Boolean bSuccess) {
			MLActivity.ShowToast (this, sTitulo, sSubTitulo, bSuccess);
		}
		#endregion



		#region YES/NO Dialog
		public static void ShowDialog(Activity ctx, string sTitulo, string sSubTitulo) {
			// The fragment is shown with the tag "dialog" through the activity's FragmentManager.
			DialogConfirmation confirm = DialogConfirmation.Create (sTitulo, sSubTitulo);
			var fm = ctx.FragmentManager;
			confirm.Show (fm, "dialog");
		}

		protected void ShowDialog(string sTitulo, string sSubTitulo) {
			MLActivity.ShowDialog (this, sTitulo, sSubTitulo);
		}
		#endregion

		#region TEXT
		public static string FormatStrWithRes(Activity ctx, int res, params object[] val) {
			// The string resource is the format pattern: for a pattern "Total: {0}" and val 5, the
			// result is "Total: 5".
			return string.Format(ctx.GetString(res), val);
		}

		protected String FormatStrWithRes(int res, params object[] val) {
			return MLActivity.FormatStrWithRes (this, res, val);
		}
		#endregion

		#region extract
		public static float ExtractFloatValue(Activity act, int id) {
			float fValue = 0.0f;

			var text = act.FindViewById<EditText> (id).Text;
			// Periods become commas before parsing with pt-BR, where the comma is the decimal
			// separator. For example, "3.5" becomes "3,5" and parses as 3.5. Text that fails to
			// parse gives 0.
			text = text.Replace (".", ",");

			float.TryParse (text, System.Globalization.NumberStyles.Float | System.Globalization.NumberStyles.AllowThousands, new System.Globalization.CultureInfo ("pt-BR"), out fValue);

			return fValue;
		}

		protected float ExtractFloatValue(int id) {
			return ExtractFloatValue (this, id);
		}

		public static DateTime ExtractDateTimeValue(Activity act, int id) {
			var dDate = DateTime.MinValue;

			var text = act.FindViewById<EditText> (id).Text;

			// Parses with the current culture, and on failure TryParse leaves DateTime.MinValue.
			DateTime.TryParse (text, out dDate);

			return dDate;
		}

		protected DateTime ExtractDateTimeValue(int id) {
			return ExtractDateTimeValue (this, id);
		}
		#endregion
	}
}
