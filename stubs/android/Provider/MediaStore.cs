// Stand-in for the Android host: the MediaStore names of the camera's Intent.
namespace Android.Provider
{
    public static class MediaStore
    {
        /// <summary>The camera: takes a picture and writes it to the Uri in ExtraOutput.</summary>
        public const string ActionImageCapture = "android.media.action.IMAGE_CAPTURE";
        public const string ExtraOutput = "output";
    }
}
