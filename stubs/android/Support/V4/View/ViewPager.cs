// Stand-in for the Android host: the support library's ViewPager and PagerAdapter. The pager holds
// its adapter and current page, shows that page, and tells its listener when the page changes.
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Support.V4.View
{
    public class ViewPager : ViewGroup
    {
        public const int ScrollStateIdle = 0;

        PagerAdapter _adapter;
        IOnPageChangeListener _ouvinte;

        public ViewPager(Context context) : base(context) { }
        public ViewPager(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public PagerAdapter Adapter
        {
            get => _adapter;
            set
            {
                if (_adapter != null) _adapter.Mudou -= Mostrar;
                _adapter = value;
                CurrentItem = 0;
                if (_adapter != null) _adapter.Mudou += Mostrar;
                Mostrar();
            }
        }

        public int CurrentItem { get; private set; }

        public void SetOnPageChangeListener(IOnPageChangeListener listener) => _ouvinte = listener;

        public void SetCurrentItem(int item, bool smoothScroll)
        {
            if (_adapter == null || _adapter.Count == 0) return;
            item = Math.Max(0, Math.Min(item, _adapter.Count - 1));
            bool mudou = item != CurrentItem;
            CurrentItem = item;
            Mostrar();
            // Only OnPageSelected is raised. Unlike Android, OnPageScrolled and
            // OnPageScrollStateChanged are never called.
            if (mudou) _ouvinte?.OnPageSelected(item);
        }

        /// <summary>The current page's view is the pager's only child.</summary>
        void Mostrar() => Host.RunOnUi(() =>
        {
            // Only the current page is created. Android also keeps the neighbouring pages.
            RemoveAllViews();
            if (_adapter != null && CurrentItem < _adapter.Count) _adapter.Mostrar(this, CurrentItem);
        });

        public interface IOnPageChangeListener : IJavaObject
        {
            void OnPageScrolled(int position, float positionOffset, int positionOffsetPixels);
            void OnPageSelected(int position);
            void OnPageScrollStateChanged(int state);
        }

        public interface IPageTransformer : IJavaObject
        {
            void TransformPage(Android.Views.View page, float position);
        }
    }

    public abstract class PagerAdapter : Java.Lang.Object
    {
        public const int PositionUnchanged = -1;
        public const int PositionNone = -2;

        internal event Action Mudou;

        public abstract int Count { get; }
        public virtual int GetItemPosition(Java.Lang.Object @object) => PositionUnchanged;
        public virtual Java.Lang.ICharSequence GetPageTitleFormatted(int position) => null;
        public virtual void NotifyDataSetChanged() => Mudou?.Invoke();

        /// <summary>Adds the page's view to the pager (instantiateItem on a device).</summary>
        internal virtual void Mostrar(ViewGroup pager, int position) { }
    }
}
