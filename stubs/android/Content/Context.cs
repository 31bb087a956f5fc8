// Stand-in for the Android host: Android.Content.Context, the base of the app's activities and services.
namespace Android.Content
{
    public class Context : Java.Lang.Object
    {
    }
}
