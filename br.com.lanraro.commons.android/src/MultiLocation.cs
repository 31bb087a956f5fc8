using System;
using Android.App;
using Android.Content;
using Android.Locations;

namespace br.com.lanraro.commons.android
{
    /// <summary>
    /// Location fixes from GPS and from the network, until Stop. A network fix is skipped while
    /// GPS is on and gave a fix in the last 30 seconds, so the better fix is the one reported.
    /// </summary>
    public class MultiLocation : Java.Lang.Object, ILocationListener
    {
        private const long GpsRecenteMs = 30000;

        private readonly LocationManager _manager;
        private readonly Action<Location> _onLocation;
        private Location _ultimoGps;

        private MultiLocation(LocationManager manager, Action<Location> onLocation)
        {
            _manager = manager;
            _onLocation = onLocation;
        }

        /// <summary>
        /// Starts the updates; onLocation runs on the UI thread for every fix at least
        /// minDistance metres from the previous one of its provider.
        /// </summary>
        public static MultiLocation Get(Activity ctx, Action<Location> onLocation, int minDistance)
        {
            var manager = (LocationManager) ctx.GetSystemService(Context.LocationService);
            var multi = new MultiLocation(manager, onLocation);
            // Both providers are asked even when off: a provider turned on later starts giving
            // fixes.
            manager.RequestLocationUpdates(LocationManager.GpsProvider, 0, minDistance, multi);
            manager.RequestLocationUpdates(LocationManager.NetworkProvider, 0, minDistance, multi);
            return multi;
        }

        public void Stop()
        {
            _manager.RemoveUpdates(this);
        }

        public void OnLocationChanged(Location location)
        {
            if (location.Provider == LocationManager.GpsProvider)
            {
                _ultimoGps = location;
            }
            else if (_ultimoGps != null && _manager.IsProviderEnabled(LocationManager.GpsProvider)
                     && location.Time - _ultimoGps.Time < GpsRecenteMs)
            {
                return;
            }
            _onLocation(location);
        }

        public void OnProviderDisabled(string provider)
        {
            if (provider == LocationManager.GpsProvider) _ultimoGps = null;
        }

        public void OnProviderEnabled(string provider)
        {
        }
    }
}
