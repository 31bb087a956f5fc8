// Stand-in for the Android host: layouts, images, toasts and the other plain widgets.
using System;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    /// <summary>
    /// Layouts, images and toasts imitating Android.Widget; they keep what they are given but
    /// measure and draw nothing.
    /// </summary>
    public enum Orientation { Horizontal = 0, Vertical = 1 }

    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context) { }
        public LinearLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public LinearLayout(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { }
        public Orientation Orientation { get; set; }
        public int WeightSum { get; set; }

        public new class LayoutParams : MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
            public LayoutParams(int width, int height, float weight) : base(width, height) { Weight = weight; }
            public float Weight { get; set; }
            public GravityFlags Gravity { get; set; }
        }
    }

    public class RadioGroup : LinearLayout
    {
        public RadioGroup(Context context) : base(context) { }
        public RadioGroup(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public int CheckedRadioButtonId { get; private set; } = -1;
        public event EventHandler<CheckedChangeEventArgs> CheckedChange;

        public void Check(int id)
        {
            if (FindViewById(id) is RadioButton b) b.Checked = true;
            else Marcar(id);
        }

        /// <summary>
        /// This unchecks every button but raises no CheckedChange, whereas Android's clearCheck
        /// reports -1 to the group's listener.
        /// </summary>
        public void ClearCheck()
        {
            foreach (var b in Todos().OfType<RadioButton>()) b.Checked = false;
            CheckedRadioButtonId = -1;
        }

        internal void Marcado(CompoundButton b)
        {
            if (!b.Checked) return;
            foreach (var outro in Todos().OfType<RadioButton>().Where(x => x != b)) outro.Checked = false;
            Marcar(b.Id);
        }

        void Marcar(int id)
        {
            CheckedRadioButtonId = id;
            CheckedChange?.Invoke(this, new CheckedChangeEventArgs(id));
        }

        public class CheckedChangeEventArgs : EventArgs
        {
            public CheckedChangeEventArgs(int checkedId) { CheckedId = checkedId; }
            public int CheckedId { get; }
        }
    }

    public class RelativeLayout : ViewGroup
    {
        public RelativeLayout(Context context) : base(context) { }
        public RelativeLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public RelativeLayout(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { }
        public RelativeLayout(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }

        public new class LayoutParams : MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
            /// <summary>
            /// Rules are ignored, so no position is applied.
            /// </summary>
            public void AddRule(LayoutRules verb) { }
            public void AddRule(LayoutRules verb, int anchor) { }
        }
    }

    public enum LayoutRules { AlignParentLeft = 9, AlignParentTop = 10, AlignParentRight = 11, AlignParentBottom = 12, CenterInParent = 13, Below = 3, RightOf = 1 }

    public class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context) : base(context) { }
        public FrameLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public FrameLayout(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { }

        public new class LayoutParams : MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
            public LayoutParams(int width, int height, GravityFlags gravity) : base(width, height) { Gravity = gravity; }
            public GravityFlags Gravity { get; set; }
        }
    }

    public class ImageView : View
    {
        public ImageView(Context context) : base(context) { }
        public ImageView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public ImageView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { }
        public ImageView(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }

        public virtual Drawable Drawable { get; private set; }
        public ScaleType CurrentScaleType { get; private set; }

        public void SetImageBitmap(Bitmap bm) => Drawable = bm == null ? null : new BitmapDrawable(bm);
        public void SetImageResource(int resId) => Drawable = new ShapeDrawable { ResourceId = resId };
        public void SetImageDrawable(Drawable drawable) => Drawable = drawable;
        public void SetScaleType(ScaleType scaleType) => CurrentScaleType = scaleType;
        /// <summary>
        /// Ignored, so no colour filter is applied or kept.
        /// </summary>
        public void SetColorFilter(Color color) { }

        public enum ScaleType { Center, CenterCrop, CenterInside, FitCenter, FitXy, Matrix }
    }

    public enum ToastLength { Short = 0, Long = 1 }

    public class Toast : Java.Lang.Object
    {
        string _texto;
        public Toast(Context context) { }
        public View View { get; set; }
        public ToastLength Duration { get; set; }
        /// <summary>
        /// Gravity and offsets are ignored, and Cancel does nothing.
        /// </summary>
        public void SetGravity(GravityFlags gravity, int xOffset, int yOffset) { }
        public void SetText(string s) => _texto = s;

        public static Toast MakeText(Context context, string text, ToastLength duration) => new Toast(context) { _texto = text, Duration = duration };
        public static Toast MakeText(Context context, int resId, ToastLength duration) => MakeText(context, context.GetString(resId), duration);

        /// <summary>The device prints the toast: its text, or the visible texts of its view.</summary>
        public void Show()
        {
            var texto = _texto ?? string.Join(" | ", View?.Todos().OfType<TextView>()
                .Where(t => t.Visibility == ViewStates.Visible && !string.IsNullOrEmpty(t.Text)).Select(t => t.Text) ?? new string[0]);
            Host.RunOnUi(() => Host.Print("toast: " + texto));
        }

        public void Cancel() { }
    }
}
