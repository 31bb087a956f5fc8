// Stand-in for the Android host: the support library's fragments, as the app's pagers use them.
using Android.OS;
using Android.Views;

namespace Android.Support.V4.App
{
    public class Fragment : Java.Lang.Object
    {
        public Bundle Arguments { get; set; }
        public FragmentActivity Activity { get; private set; }
        public Android.Content.Res.Resources Resources => Activity?.Resources ?? Android.Content.Res.Resources.Instance;

        public virtual void OnCreate(Bundle savedInstanceState) { }
        public virtual Android.Views.View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => null;

        internal Android.Views.View CriarView(FragmentActivity act, ViewGroup container)
        {
            Activity = act;
            // OnCreate runs each time the page is shown, always with a null bundle. Android saves
            // and restores fragment state.
            OnCreate(null);
            return OnCreateView(new LayoutInflater(act), container, null);
        }
    }

    public class FragmentActivity : Android.App.Activity
    {
        FragmentManager _fragmentos;
        public FragmentManager SupportFragmentManager => _fragmentos ?? (_fragmentos = new FragmentManager(this));
    }

    public class FragmentManager : Java.Lang.Object
    {
        internal FragmentManager(FragmentActivity activity) { Activity = activity; }
        internal FragmentActivity Activity { get; }
    }

    /// <summary>A pager adapter whose pages are fragments; a page's fragment is made when it is shown.</summary>
    public abstract class FragmentStatePagerAdapter : Android.Support.V4.View.PagerAdapter
    {
        readonly FragmentManager _fm;
        protected FragmentStatePagerAdapter(FragmentManager fm) { _fm = fm; }

        public abstract Fragment GetItem(int position);

        internal override void Mostrar(ViewGroup pager, int position)
        {
            var v = GetItem(position).CriarView(_fm.Activity, pager);
            if (v != null) pager.AddView(v);
        }
    }
}
