/*
 * Base activity and static helpers for Android screens. It runs work on thread-pool threads and
 * sends UI changes back through RunOnUiThread, wraps work in a progress dialog, and passes objects
 * between activities as JSON string extras. It also shows custom toasts and confirmation dialogs
 * and reads typed values from form fields. Most helpers come as a static form taking an Activity
 * plus a protected instance form that passes this. The lifecycle overrides tie the activity to
 * UncaughtExceptionHandler.Current: each resume checks its initialization state and may show a
 * waiting dialog or finish the activity, and each pause removes the subscription and dialog that
 * resume set up.
 */
using System;
using System.Threading;

using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using br.com.lanraro.commons.model;
using Newtonsoft.Json;

namespace br.com.lanraro.commons.android
{
    [Activity]
    public class MLActivity2 : Activity
    {
        /// <summary>
        /// Shared by every activity and thread that calls UiShowToast; it is created lazily on the
        /// UI thread from the application context.
        /// </summary>
        private static Toast _toast;

        private readonly string logTag = "!!!!!! ActivityBase";
        /// <summary>
        /// Waiting dialog shown by InitHandler while the handler is not initialized; it is
        /// dismissed by the Initialized event or by HandlePause.
        /// </summary>
        private ProgressDialog progress;
        /// <summary>
        /// Keeps the exact delegate instance that was subscribed, because HandlePause must remove
        /// that same instance; a fresh lambda would unsubscribe nothing.
        /// </summary>
        protected EventHandler<EventArgs> initializedEventHandler;

        public MLActivity2()
        {
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
        }

        protected override void OnResume()
        {
            base.OnResume();
            // Runs on every resume, not only after creation, so the initialization check repeats
            // each time the activity returns to the foreground.
            InitHandler();
        }

        protected override void OnPause()
        {
            base.OnPause();
            // Keeps InitHandler's subscription and dialog balanced across pause and resume cycles.
            HandlePause();
        }

        protected override void OnDestroy()
        {
            // Drawables are unbound starting from the first child of the content view, if any, after
            // base teardown, and a collection is then forced.
            base.OnDestroy();
            Android.Views.View view = ((ViewGroup) FindViewById(Android.Resource.Id.Content)).GetChildAt(0);
            if (view != null) UnbindDrawables(view);
            System.GC.Collect();
        }

        /// <summary>
        /// Recursively unbinds all drawable resources from views to help memory management.
        /// </summary>
        /// <param name="view">View.</param>
        public void UnbindDrawables(Android.Views.View view)
        {
            // Clearing the callback drops the background drawable's reference back to this view.
            if (view.Background != null)
            {
                view.Background.SetCallback(null);
            }
            // Recursion and RemoveAllViews happen only when the runtime type is exactly ViewGroup;
            // an instance of a subclass is handled like a leaf, and only its own background is
            // unbound.
            if (view.GetType() == typeof (ViewGroup))
            {
                for (int i = 0; i < ((ViewGroup) view).ChildCount; i++)
                {
                    // Children are walked by index before RemoveAllViews, since removing them
                    // first would leave nothing to visit.
                    UnbindDrawables(((ViewGroup) view).GetChildAt(i));
                }
                ((ViewGroup) view).RemoveAllViews();
            }
        }

        /// <summary>
        /// Executar em thread diferente da main
        /// </summary>
        public static void Queue(Action action)
        {
            // The work-item state is ignored and nothing is returned, so results and errors must
            // be handled inside the action.
            ThreadPool.QueueUserWorkItem(o => action());
        }

        /// <summary>
        /// Passar todas as Alterações de UI pra este método
        /// </summary>
        public static void Ui(Activity act, Action action)
        {
            // RunOnUiThread runs the action at once when already on the UI thread and posts it
            // otherwise, so Ui is synchronous when called from the main thread.
            act.RunOnUiThread(action);
        }

        protected void Ui(Action action)
        {
            Ui(this, action);
        }

        protected V _<V>(int resId) where V : Android.Views.View
        {
            return FindViewById<V>(resId);
        }

        protected Android.Views.View _(int resId)
        {
            return FindViewById(resId);
        }

        /// <summary>
        /// MUST BE ON MAIN THREAD!
        /// Carregar Loading por cima da interface visível
        /// O parâmetro action é executado na thread principal da aplicação
        /// A interface deve ser alterada na action com o método Ui(Action action)
        /// </summary>
        public static void LoadingArea(Activity ctx, string sMessage, Action del)
        {
            // Show and cancel both pass through the same UI queue, so the cancel always runs after
            // the show, even when called from a worker. If del throws, the cancel is still queued.
            ProgressDialog loading = null;
            // The show lambda assigns the captured local, so the cancel lambda queued later reads
            // the dialog it created; if loading is still null, nothing is cancelled.
            Ui(ctx, () => loading = ProgressDialog.Show(ctx, string.Empty, sMessage, true));
            try
            {
                // del runs on the caller's thread: from the main thread it holds the UI while the
                // dialog is up, and via QueueLoadingArea it runs on a pool thread.
                del();
            }
            finally
            {
                Ui(ctx, () =>
                        {
                            if (loading != null) loading.Cancel();
                        });
            }
        }

        protected void LoadingArea(string sMessage, Action del)
        {
            LoadingArea(this, sMessage, del);
        }

        public static void LoadingArea(Activity ctx, int resMessage, Action del)
        {
            string msg = ctx.GetString(resMessage);
            LoadingArea(ctx, msg, del);
        }

        protected void LoadingArea(int resMessage, Action del)
        {
            LoadingArea(this, resMessage, del);
        }

        /// <summary>
        /// MUST BE ON MAIN THREAD!
        /// Carregar Loading por cima da interface visível
        /// O parâmetro action é executado na thread secundária da aplicação
        /// </summary>
        public static void QueueLoadingArea(Activity ctx, string sMessage, Action del)
        {
            // The whole LoadingArea call, del included, moves to a pool thread and this method
            // returns at once; show and cancel still reach the UI through Ui.
            Queue(() => LoadingArea(ctx, sMessage, del));
        }

        protected void QueueLoadingArea(string sMessage, Action del)
        {
            QueueLoadingArea(this, sMessage, del);
        }

        public static void QueueLoadingArea(Activity ctx, int resMessage, Action del)
        {
            // The message is resolved on the calling thread before the work is queued.
            string msg = ctx.GetString(resMessage);
            QueueLoadingArea(ctx, msg, del);
        }

        protected void QueueLoadingArea(int resMessage, Action del)
        {
            QueueLoadingArea(this, resMessage, del);
        }

        public static void StartActivityWithObject(Activity act, Type destino, string paramName, Object param)
        {
            // The object travels as a JSON string extra under paramName; the receiver reads it
            // back with GetObjectExtra using the same name and a type of matching shape.
            string jsonString = JsonConvert.SerializeObject(param);
            var it = new Intent(act, destino);
            it.PutExtra(paramName, jsonString);
            act.StartActivity(it);
        }

        protected void StartActivityWithObject(Type destino, string paramName, Object param)
        {
            StartActivityWithObject(this, destino, paramName, param);
        }

        public static void FinishWithResultingObject(Activity act, string paramName, Object param)
        {
            // Result.Ok and the JSON extra are set before Finish so the caller's result callback
            // receives them; GetResultObject reads the extra back.
            string jsonString = JsonConvert.SerializeObject(param);
            var result = new Intent();
            result.PutExtra(paramName, jsonString);
            act.SetResult(Result.Ok, result);
            act.Finish();
        }

        protected void FinishWithResultingObject(string paramName, Object param)
        {
            FinishWithResultingObject(this, paramName, param);
        }

        public static void StartActivityClearTask(Activity act, Type destino)
        {
            var it = new Intent(act, destino);
            // ClearTask together with NewTask removes the activities of the existing task, so
            // destino becomes its only activity and Back does not return here.
            it.SetFlags(ActivityFlags.ClearTask | ActivityFlags.NewTask);
            act.StartActivity(it);
        }

        protected void StartActivityClearTask(Type destino)
        {
            StartActivityClearTask(this, destino);
        }

        public static T GetObjectExtra<T>(Activity act, string paramName) where T : class
        {
            try
            {
                // Any failure, such as a missing extra or malformed JSON, becomes null, and so
                // does a JSON literal null; the caller cannot tell these cases apart.
                string jsonString = act.Intent.GetStringExtra(paramName);
                return JsonConvert.DeserializeObject<T>(jsonString);
            }
            catch (Exception)
            {
                return null;
            }
        }

        protected T GetObjectExtra<T>(string paramName) where T : class
        {
            return GetObjectExtra<T>(this, paramName);
        }

        public static T GetResultObject<T>(Intent data, string paramName) where T : class
        {
            try
            {
                // Same contract as GetObjectExtra, but reads from the result Intent; a null data
                // Intent also ends in the catch and returns null.
                string jsonString = data.GetStringExtra(paramName);
                return JsonConvert.DeserializeObject<T>(jsonString);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Minimizar Aplicação (exibir o SO)
        /// </summary>
        public static void MinimizeApp(Context ctx)
        {
            // ActionMain with CategoryHome brings up the home screen while the app stays in the
            // background; NewTask allows starting from a non-activity Context.
            var startMain = new Intent(Intent.ActionMain);
            startMain.AddCategory(Intent.CategoryHome);
            startMain.SetFlags(ActivityFlags.NewTask);
            ctx.StartActivity(startMain);
        }

        protected void MinimizeApp()
        {
            MinimizeApp(this);
        }

        public void UiLoadBackgroundImage(Android.Views.View view, string url)
        {
            UiLoadBackgroundImage(this, view, url);
        }

        /// <summary>
        /// Carrega em segundo plano a imagem e associa ao background do componente informado
        /// </summary>
        public static void UiLoadBackgroundImage(Activity act, Android.Views.View view, string url)
        {
            Queue(() =>
                  {
                      // Download and decoding run on the pool thread; only SetBackgroundDrawable
                      // goes to the UI thread. A null or empty result leaves the background
                      // unchanged.
                      byte[] dados = MLImageProcess.GetImage(url);
                      if ((dados != null) && (dados.Length > 0))
                      {
                          Bitmap imagem = BitmapFactory.DecodeByteArray(dados, 0, dados.Length);
                          Ui(act, () => view.SetBackgroundDrawable(new Android.Graphics.Drawables.BitmapDrawable(imagem)));
                      }
                  });
        }

        public static void UiShowToast(Activity ctx, string sTitulo, string sSubTitulo, bool bSuccess)
        {
            Ui(ctx,
               () =>
               {
                   LayoutInflater inflater = ctx.LayoutInflater;
                   int layout = bSuccess ? Resource.Layout.Toast_Success : Resource.Layout.Toast_Error;
                   Android.Views.View view = inflater.Inflate(layout, (ViewGroup) ctx.FindViewById(Resource.Id.toast_root));
                   // A view is made visible only for non-null text; an empty string still shows
                   // its view, as with the overloads that pass string.Empty for the subtitle.
                   if (sTitulo != null)
                   {
                       var txtTituloView = (TextView) view.FindViewById(Resource.Id.textToastTitulo);
                       txtTituloView.SetText(sTitulo, TextView.BufferType.Normal);
                       txtTituloView.Visibility = ViewStates.Visible;
                   }
                   if (sSubTitulo != null)
                   {
                       var txtSubView = (TextView) view.FindViewById(Resource.Id.textToastSubtitulo);
                       txtSubView.SetText(sSubTitulo, TextView.BufferType.Normal);
                       txtSubView.Visibility = ViewStates.Visible;
                   }
                   // Each later call only replaces the shared toast's view and settings before
                   // showing it again.
                   if (_toast == null)
                   {
                       _toast = new Toast(ctx.ApplicationContext);
                   }
                   _toast.SetGravity(GravityFlags.Top, 0, 0);
                   _toast.Duration = ToastLength.Long;
                   _toast.View = view;
                   _toast.Show();
               });
        }

        public static void UiShowToast(Activity ctx, Exception excError)
        {
            // The exception message becomes the title, and false selects the error layout.
            UiShowToast(ctx, excError.Message, string.Empty, false);
        }

        protected void UiShowToast(Exception excError)
        {
            UiShowToast(this, excError);
        }

        public static void UiShowToast(Activity ctx, OperationResponse operationResponse)
        {
            // Success picks the layout, so a failed response shows the error style with its
            // message as the title.
            UiShowToast(ctx, operationResponse.Message, string.Empty, operationResponse.Success);
        }

        protected void UiShowToast(OperationResponse operationResponse)
        {
            UiShowToast(this, operationResponse);
        }

        public static void UiShowToast<T>(Activity ctx, OpResponse<T> operationResponse)
        {
            UiShowToast(ctx, operationResponse.Message, string.Empty, operationResponse.Success);
        }

        protected void UiShowToast<T>(OpResponse<T> operationResponse)
        {
            UiShowToast<T>(this, operationResponse);
        }

        protected void UiShowToast(string sTitulo, string sSubTitulo, bool bSuccess)
        {
            UiShowToast(this, sTitulo, sSubTitulo, bSuccess);
        }

        public static void UiShowToast(Activity ctx, int resTitulo, int resSubTitulo, bool bSuccess)
        {
            string stitulo = ctx.GetString(resTitulo);
            string ssubtitulo = ctx.GetString(resSubTitulo);
            UiShowToast(ctx, stitulo, ssubtitulo, bSuccess);
        }

        protected void UiShowToast(int resTitulo, int resSubTitulo, bool bSuccess)
        {
            UiShowToast(this, resTitulo, resSubTitulo, bSuccess);
        }

        public static void UiShowDialog(Activity ctx, string sTitulo, string sSubTitulo)
        {
            Ui(ctx,
               () =>
               {
                   // Built and shown on the UI thread through this activity's FragmentManager
                   // under the tag "dialog".
                   DialogConfirmation confirm = DialogConfirmation.Create(sTitulo, sSubTitulo);
                   FragmentManager fm = ctx.FragmentManager;
                   confirm.Show(fm, "dialog");
               });
        }

        protected void UiShowDialog(string sTitulo, string sSubTitulo)
        {
            UiShowDialog(this, sTitulo, sSubTitulo);
        }

        public static void UiShowDialog(Activity ctx, int resTitulo, int resSubTitulo)
        {
            string stitulo = ctx.GetString(resTitulo);
            string ssubtitulo = ctx.GetString(resSubTitulo);
            UiShowDialog(ctx, stitulo, ssubtitulo);
        }

        protected void UiShowDialog(int resTitulo, int resSubTitulo)
        {
            UiShowDialog(this, resTitulo, resSubTitulo);
        }

        public static string FormatStrWithRes(Activity ctx, int res, params Object[] val)
        {
            // The resource text is the composite format, so {0}, {1} and so on are filled from val
            // in order; an index beyond val's length makes string.Format throw FormatException.
            return string.Format(ctx.GetString(res), val);
        }

        protected string FormatStrWithRes(int res, params Object[] val)
        {
            return FormatStrWithRes(this, res, val);
        }

        public static int ExtractIntValue(Activity act, int id)
        {
            int intValue = 0;

            string text = act.FindViewById<EditText>(id).Text;
            // The TryParse result is ignored: empty or non-numeric text such as "12a" returns 0,
            // the same as a real zero. Parsing uses the current culture.
            Int32.TryParse(text, out intValue);

            return intValue;
        }

        protected int ExtractIntValue(int id)
        {
            return ExtractIntValue(this, id);
        }

        public static float ExtractFloatValue(Activity act, int id)
        {
            float decValue = 0;

            string text = act.FindViewById<EditText>(id).Text;
            // Commas become dots and only AllowDecimalPoint is allowed under en-US, so "3,5" gives
            // 3.5, while "-2" or "1,234.5" (which becomes "1.234.5") fail and return 0.
            text = text.Replace(',', '.');
            var NumberStyle = System.Globalization.NumberStyles.AllowDecimalPoint;
            var EnUSCulture = System.Globalization.CultureInfo.CreateSpecificCulture("en-US");
            float.TryParse(text, NumberStyle, EnUSCulture, out decValue);

            return decValue;
        }

        protected float ExtractFloatValue(int id)
        {
            return ExtractFloatValue(this, id);
        }

        public static DateTime ExtractDateTimeValue(Activity act, int id)
        {
            DateTime dtVal = DateTime.MinValue;

            string text = act.FindViewById<EditText>(id).Text;
            // Only dd/MM/yyyy or dd/MM/yy are accepted under pt-BR, with two-digit years expanded
            // by that culture's calendar; any other text returns DateTime.MinValue.
            DateTime.TryParseExact(text, new[] {"dd/MM/yyyy", "dd/MM/yy"}, new System.Globalization.CultureInfo("pt-BR"),
                                   System.Globalization.DateTimeStyles.None, out dtVal);
            return dtVal;
        }

        protected DateTime ExtractDateTimeValue(int id)
        {
            return ExtractDateTimeValue(this, id);
        }

        public static int ExtractRadioGroupSelectedIndex(Activity act, int id)
        {
            var radioGroup = act.FindViewById<RadioGroup>(id);

            int intSelectedRadio = radioGroup.CheckedRadioButtonId;
            // -1 means no button is checked.
            if (intSelectedRadio == -1) return -1;

            // The index counts every direct child, not only radio buttons: with a label followed
            // by two buttons, checking the second button returns 2.
            return radioGroup.IndexOfChild(act.FindViewById(intSelectedRadio));
        }

        protected int ExtractRadioGroupSelectedIndex(int id)
        {
            return ExtractRadioGroupSelectedIndex(this, id);
        }

        public static int DpToPx(Context ctx, int dp)
        {
            // The product is truncated toward zero: at density 1.5, 10 dp gives 15 px and 3 dp
            // gives 4 (4.5 truncated).
            return (int) (dp*ctx.Resources.DisplayMetrics.Density);
        }

        protected int DpToPx(int dp)
        {
            return DpToPx(this, dp);
        }

        protected void InitHandler()
        {
            if (!UncaughtExceptionHandler.Current.IsInitialized)
            {
                Log.Debug(logTag, "ActivityBase.App is NOT initialized");
                // With restarting configured, the activity is finished through RestartApp;
                // otherwise it waits behind a modal dialog until Initialized is raised.
                if (UncaughtExceptionHandler.Current.RestartMainActivityOnCrash)
                {
                    Log.Debug(logTag, "ActivityBase.Not MainActivity, heading home");
                    RestartApp();
                }
                else
                {
                    progress = ProgressDialog.Show(this, "Loading", "Please Wait...", true);
                    initializedEventHandler = (s, e) =>
                                              {
                                                  // Dismissal goes through RunOnUiThread so it works
                                                  // whichever thread raises Initialized.
                                                  RunOnUiThread(() =>
                                                                {
                                                                    if (progress != null) progress.Dismiss();
                                                                });
                                              };
                    UncaughtExceptionHandler.Current.Initialized += initializedEventHandler;
                }
            }
            else
            {
                Log.Debug(logTag, "ActivityBase.App is initialized");
            }
        }

        protected void HandlePause()
        {
            // The null checks cover activities whose resumes never reached the waiting branch.
            if (initializedEventHandler != null) UncaughtExceptionHandler.Current.Initialized -= initializedEventHandler;
            if (progress != null) progress.Dismiss();
        }

        protected void RestartApp()
        {
            Log.Debug(logTag, "ActivityBase.RestartApp");
            // Restarting here amounts to finishing this activity; nothing else is started.
            Finish();
        }
    }
}
