using Android.App;
using Android.Views;

namespace br.com.lanraro.commons.android
{
    /// <summary>
    /// The same `_` look-ups as plain static methods, for `using static` callers that call them by
    /// their simple name (extension methods cannot be called that way).
    /// </summary>
    public static class ExtensionMethods
    {
        public static T _<T>(View view, int id) where T : View
        {
            return view.FindViewById<T>(id);
        }

        public static View _(View view, int id)
        {
            return view.FindViewById(id);
        }

        public static T _<T>(Activity act, int id) where T : View
        {
            return act.FindViewById<T>(id);
        }

        public static View _(Activity act, int id)
        {
            return act.FindViewById(id);
        }
    }
}
