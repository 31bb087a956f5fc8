// Stand-in for the Android host's Calligraphy library: fonts are not drawn, so the wrapper only
// wraps the context.
using Android.Content;

namespace Calligraphy
{
    public class CalligraphyContextWrapper : ContextWrapper
    {
        public CalligraphyContextWrapper(Context @base) : base(@base) { }
    }

    /// <summary>Like a library's generated Resource: the app's designer sets the ids.</summary>
    public partial class Resource
    {
        public partial class Attribute
        {
            public static int fontPath = 0x7f010000;
        }
    }
}
