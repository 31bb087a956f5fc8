/*
 * Hosts a ViewPager in a frame that does not clip its children, so the pages beside the current
 * one stay visible. Touches anywhere on the frame are offset and passed to the pager, and the
 * pager's page events come back here. Scroll-state changes decide whether scrolling repaints the
 * frame, and page selection is passed on to the PageSelected delegate. The ViewPager property must
 * be set for touches to reach the pager and for those events to arrive.
 */
using System;

using Android.Content;
using Android.Graphics;
using Android.Support.V4.View;
using Android.Util;
using Android.Widget;
using Android.Views;

namespace br.com.lanraro.commons.android
{
    public class MLPagerContainer : FrameLayout, ViewPager.IOnPageChangeListener
    {
        public delegate void PageSelectedDelegate(int position);

        private ViewPager _pager;
        private Point mCenter = new Point();
        private Point mInitialTouch = new Point();

        private bool mNeedsRedraw;
        /// <summary>
        /// Called with the selected page index; it may be left null.
        /// </summary>
        public PageSelectedDelegate PageSelected;

        public MLPagerContainer(Context context) : base(context)
        {
            Init();
        }

        public MLPagerContainer(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Init();
        }

        public MLPagerContainer(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Init();
        }

        private void Init()
        {
            // Turning off clipping lets neighbouring pages draw outside the pager's bounds.
            SetClipChildren(false);

            try
            {
                // Uses a software layer; where SetLayerType does not exist, the NoSuchMethodError
                // is swallowed and the default layer stays.
                SetLayerType(LayerType.Software, null);
            }
            catch (Java.Lang.NoSuchMethodError)
            {
            }
        }

        public ViewPager ViewPager
        {
            get { return _pager; }
            set
            {
                _pager = value;
                // Registering here replaces any listener set earlier on the pager; assigning null
                // throws on this call.
                _pager.SetOnPageChangeListener(this);
            }
        }

        protected override void OnSizeChanged(int w, int h, int oldw, int oldh)
        {
            // The centre feeds the touch offset in OnTouchEvent; base is not called.
            mCenter.X = w/2;
            mCenter.Y = h/2;
        }

        public override bool OnTouchEvent(MotionEvent ev)
        {
            switch (ev.Action)
            {
                case MotionEventActions.Down:
                    mInitialTouch.X = (int) ev.GetX();
                    mInitialTouch.Y = (int) ev.GetY();
                    goto default;
                default:
                    // Each event, Down included, is shifted so the gesture looks as if it began at
                    // the container's centre. With width 600 (centre 300) and a Down at x=100, the
                    // Down reaches the pager at x=300 and a move to x=150 at x=350.
                    ev.OffsetLocation(mCenter.X - mInitialTouch.X, mCenter.Y - mInitialTouch.Y);
                    break;
            }

            if (_pager != null && ev != null)
            {
                return _pager.DispatchTouchEvent(ev);
            }
            return base.OnTouchEvent(ev);
        }

        public void OnPageScrolled(int position, float positionOffset, int positionOffsetPixels)
        {
            // Repaints the frame on each scroll step while dragging or settling, so the unclipped
            // side pages follow the movement.
            if (mNeedsRedraw) Invalidate();
        }

        public void OnPageSelected(int position)
        {
            if (PageSelected != null)
            {
                PageSelected(position);
            }
        }

        public void OnPageScrollStateChanged(int state)
        {
            // Any non-idle state turns redraw on, and returning to idle turns it off.
            mNeedsRedraw = (state != ViewPager.ScrollStateIdle);
        }
    }
}
