using Android.App;
using Android.Views;

namespace br.com.lanraro.commons.android
{
    /// <summary>
    /// The `_` short form of FindViewById, on any view and on any activity (MLActivity2's own `_`
    /// is protected).
    /// </summary>
    public static class UnderscoreViewExtensions
    {
        public static T _<T>(this View view, int id) where T : View
        {
            return view.FindViewById<T>(id);
        }

        public static View _(this View view, int id)
        {
            return view.FindViewById(id);
        }

        public static T _<T>(this Activity act, int id) where T : View
        {
            return act.FindViewById<T>(id);
        }

        public static View _(this Activity act, int id)
        {
            return act.FindViewById(id);
        }
    }
}
