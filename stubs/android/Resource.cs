// Stand-in for the Android host: the platform's own resource ids (android.R) the app names.
namespace Android
{
    public class Resource
    {
        public class Id
        {
            /// <summary>The root of an activity's content (Activity.ContentId).</summary>
            public const int Content = 16908290;
        }
    }
}
