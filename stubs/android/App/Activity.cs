// Stand-in for the Android host: Application and Activity. The device (stubs/device) creates them
// and runs their lifecycle through the Perform* methods.
using System;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace Android.App
{
    public enum Result { Canceled = 0, Ok = -1, FirstUser = 1 }

    public class Application : ContextWrapper
    {
        static Application _atual;
        public Application() { _atual = this; }
        public Application(IntPtr handle, JniHandleOwnership transfer) : this() { }
        public static new Context Context => _atual ?? (_atual = new Application());
        public override Context ApplicationContext => this;
        public virtual void OnCreate() { }
    }

    public class Activity : ContextWrapper
    {
        public const int ContentId = 16908290;
        readonly Android.Widget.FrameLayout _conteudo;
        FragmentManager _fragmentos;

        public Activity()
        {
            _conteudo = new Android.Widget.FrameLayout(this) { Id = ContentId };
        }

        public Intent Intent { get; set; }
        public bool IsFinishing { get; private set; }
        public bool IsDestroyed { get; private set; }
        public Result ResultCode { get; private set; } = Result.Canceled;
        public Intent ResultData { get; private set; }
        public Window Window { get; } = new Window();
        public Application Application => (Application)Android.App.Application.Context;
        public override Context ApplicationContext => Android.App.Application.Context;
        public LayoutInflater LayoutInflater => new LayoutInflater(this);
        public FragmentManager FragmentManager => _fragmentos ?? (_fragmentos = new FragmentManager(this));
        public string Title { get; set; }
        /// <summary>The root of what the activity shows (android.R.id.content).</summary>
        public ViewGroup Conteudo => _conteudo;

        protected virtual void OnCreate(Bundle savedInstanceState) { }
        protected virtual void OnStart() { }
        protected virtual void OnRestart() { }
        protected virtual void OnResume() { }
        protected virtual void OnPause() { }
        protected virtual void OnStop() { }
        protected virtual void OnDestroy() { }
        protected virtual void OnNewIntent(Intent intent) { }
        protected virtual void OnActivityResult(int requestCode, Result resultCode, Intent data) { }
        public virtual void OnBackPressed() => Finish();
        /// <summary>
        /// On key down, Back calls OnBackPressed at once in this stub; on Android the default
        /// OnKeyDown only starts tracking the Back key, and OnKeyUp calls OnBackPressed.
        /// </summary>
        public virtual bool OnKeyDown(Keycode keyCode, KeyEvent e) { if (keyCode == Keycode.Back) { OnBackPressed(); return true; } return false; }

        public void PerformCreate(Bundle bundle) => OnCreate(bundle);
        public void PerformStart() => OnStart();
        public void PerformRestart() => OnRestart();
        public void PerformResume() => OnResume();
        public void PerformPause() => OnPause();
        public void PerformStop() => OnStop();
        public void PerformDestroy() { IsDestroyed = true; OnDestroy(); }
        public void PerformNewIntent(Intent intent) => OnNewIntent(intent);
        public void PerformActivityResult(int requestCode, Result resultCode, Intent data) => OnActivityResult(requestCode, resultCode, data);

        public virtual void SetContentView(int layoutResID)
        {
            _conteudo.RemoveAllViews();
            LayoutInflater.Inflate(layoutResID, _conteudo, true);
        }

        public virtual void SetContentView(View view)
        {
            _conteudo.RemoveAllViews();
            _conteudo.AddView(view);
        }

        public View FindViewById(int id) => _conteudo.FindViewById(id);
        public T FindViewById<T>(int id) where T : View => _conteudo.FindViewById<T>(id);

        public void RunOnUiThread(Action action) => Host.RunOnUi(action);

        public override void StartActivity(Intent intent) => Host.StartActivity(this, intent, -1);
        public void StartActivityForResult(Intent intent, int requestCode) => Host.StartActivity(this, intent, requestCode);
        public void StartActivityForResult(Type type, int requestCode) => StartActivityForResult(new Intent(this, type), requestCode);

        public void SetResult(Result resultCode) => SetResult(resultCode, null);
        public void SetResult(Result resultCode, Intent data) { ResultCode = resultCode; ResultData = data; }

        public virtual void Finish()
        {
            if (IsFinishing) return;
            IsFinishing = true;
            Host.Finish(this);
        }

        /// <summary>
        /// This stub ignores both animation ids, while Android applies them to the transition that
        /// follows StartActivity or Finish.
        /// </summary>
        public void OverridePendingTransition(int enterAnim, int exitAnim) { }
        /// <summary>
        /// This stub moves nothing and always returns true; on Android the task goes behind the
        /// others, and false comes back when nonRoot is false and the activity is not the root of
        /// its task.
        /// </summary>
        public bool MoveTaskToBack(bool nonRoot) => true;
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public bool MainLauncher { get; set; }
        public string Icon { get; set; }
        public string Theme { get; set; }
        public string Name { get; set; }
        public bool NoHistory { get; set; }
        public bool Exported { get; set; }
        public Android.Content.PM.ScreenOrientation ScreenOrientation { get; set; }
        public Android.Content.PM.ConfigChanges ConfigurationChanges { get; set; }
        public Android.Content.PM.LaunchMode LaunchMode { get; set; }
        public SoftInput WindowSoftInputMode { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ApplicationAttribute : Attribute
    {
        public string Label { get; set; }
        public string Icon { get; set; }
        public string Theme { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ServiceAttribute : Attribute
    {
        public string Name { get; set; }
        public bool Exported { get; set; }
    }
}

namespace Android.Content.PM
{
    public enum LaunchMode { Multiple = 0, SingleTop = 1, SingleTask = 2, SingleInstance = 3 }
}
