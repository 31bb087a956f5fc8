/*
 * Downloads images by URL and keeps them in a cache that all instances share, guarded by a lock on
 * the cache itself. GetFacebookImage builds a profile picture URL from a user id and goes through
 * the same cached GetImage path.
 */
using System.Collections.Generic;

namespace br.com.lanraro.commons
{
    public class MLImageProcess : MLStream
    {
        private static string DEFAULT_S_FACEBOOK_IMAGE_FORMAT = "https://graph.facebook.com/{0}/picture?width=212&height=212";

        private static IDictionary<string, byte[]> _mapImageCache = new Dictionary<string, byte[]>();

        public MLImageProcess()
        {
        }

        public byte[] GetFacebookImage(long lUsuarioID)
        {
            // An id of 0 yields null without any request.
            if (lUsuarioID == 0)
                return null;

            string sUrl = string.Format(DEFAULT_S_FACEBOOK_IMAGE_FORMAT, lUsuarioID);
            return GetImage(sUrl);
        }

        public static void ClearImageCache()
        {
            lock (_mapImageCache)
            {
                _mapImageCache.Clear();
            }
        }

        public static void ClearImageCache(string sUrl)
        {
            lock (_mapImageCache)
            {
                if (_mapImageCache.ContainsKey(sUrl))
                    _mapImageCache.Remove(sUrl);
            }
        }

        public static byte[] GetImage(string sUrl)
        {
            lock (_mapImageCache)
            {
                if (string.IsNullOrWhiteSpace(sUrl))
                    return null;

                byte[] data = null;

                if (_mapImageCache.ContainsKey(sUrl))
                    data = _mapImageCache[sUrl];
                else
                {
                    // The download runs while the lock is held, so concurrent callers wait for it.
                    // Null or empty results are not cached and are fetched again on the next call.
                    data = GetBytes(sUrl);

                    if (data != null && data.Length > 0)
                    {
                        // The cache is emptied whole once it holds more than 25 entries, so it
                        // never holds more than 26.
                        if (_mapImageCache.Count > 25)
                        {
                            _mapImageCache.Clear();
                        }

                        if (!_mapImageCache.ContainsKey(sUrl))
                            _mapImageCache.Add(sUrl, data);
                        else
                            _mapImageCache[sUrl] = data;
                    }
                }

                return data;
            }
        }
    }
}
