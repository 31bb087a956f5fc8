namespace br.com.lanraro.commons.android
{
    /// <summary>
    /// Where the app keeps its files on the device.
    /// </summary>
    public static class MLAndroidInfo
    {
        /// <summary>
        /// The app's private data folder for appName (the caller creates it).
        /// </summary>
        public static string GetDataPath(string appName)
        {
            return System.IO.Path.Combine(Android.Runtime.Host.DataDir, appName);
        }
    }
}
