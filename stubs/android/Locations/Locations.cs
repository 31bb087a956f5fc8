// Stand-in for the Android host: location. There is no GPS here: the device feeds each fix
// (LocationManager.Fornecer) and may turn a provider off (LocationManager.Ligar). A fix goes, on
// the UI thread, to every listener registered for an enabled provider, when it is at least the
// registration's minimum distance away from the last fix that listener got.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Runtime;

namespace Android.Locations
{
    public class Location : Java.Lang.Object
    {
        public Location(string provider) { Provider = provider; }
        public string Provider { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        /// <summary>Milliseconds since 1970-01-01 UTC.</summary>
        public long Time { get; set; }
        public override string ToString() => "Location[" + Provider + " " + Latitude + "," + Longitude + "]";
    }

    public interface ILocationListener : IJavaObject
    {
        void OnLocationChanged(Location location);
        void OnProviderDisabled(string provider);
        void OnProviderEnabled(string provider);
    }

    public class LocationManager : Java.Lang.Object
    {
        public const string GpsProvider = "gps";
        public const string NetworkProvider = "network";

        class Registro
        {
            public string Provedor;
            public float DistanciaMinima;
            public ILocationListener Ouvinte;
            public Location Ultima;
        }

        static readonly LocationManager _unico = new LocationManager();
        readonly List<Registro> _registros = new List<Registro>();
        readonly HashSet<string> _desligados = new HashSet<string>();

        LocationManager() { }

#pragma warning disable CA2255 // registers the system service before the app asks for it
        [System.Runtime.CompilerServices.ModuleInitializer]
#pragma warning restore CA2255
        internal static void Registrar() => SystemServices.Fabricas[Context.LocationService] = c => _unico;

        /// <summary>A new process starts with no location listener.</summary>
        public static void Esquecer() { lock (_unico._registros) _unico._registros.Clear(); }

        public bool IsProviderEnabled(string provider)
        {
            lock (_registros) return !_desligados.Contains(provider);
        }

        /// <summary>minTime is a hint, as on a device; minDistance (metres) is honoured.</summary>
        public void RequestLocationUpdates(string provider, long minTime, float minDistance, ILocationListener listener)
        {
            lock (_registros)
            {
                _registros.RemoveAll(r => r.Ouvinte == listener && r.Provedor == provider);
                _registros.Add(new Registro { Provedor = provider, DistanciaMinima = minDistance, Ouvinte = listener });
            }
        }

        public void RemoveUpdates(ILocationListener listener)
        {
            lock (_registros) _registros.RemoveAll(r => r.Ouvinte == listener);
        }

        /// <summary>What the device's "gps LAT LNG" does: a fix from every enabled provider.</summary>
        public static void Fornecer(double latitude, double longitude)
        {
            var agora = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
            var entregas = new List<(ILocationListener ouvinte, Location fix)>();
            lock (_unico._registros)
                foreach (var r in _unico._registros.Where(x => !_unico._desligados.Contains(x.Provedor)))
                {
                    var fix = new Location(r.Provedor) { Latitude = latitude, Longitude = longitude, Time = agora };
                    if (r.Ultima != null && Distancia(r.Ultima, fix) < r.DistanciaMinima) continue;
                    r.Ultima = fix;
                    entregas.Add((r.Ouvinte, fix));
                }
            Host.RunOnUi(() => { foreach (var e in entregas) e.ouvinte.OnLocationChanged(e.fix); });
        }

        /// <summary>The device turns a provider (gps, network) on or off; its listeners are told.</summary>
        public static void Ligar(string provider, bool ligado)
        {
            List<ILocationListener> ouvintes;
            lock (_unico._registros)
            {
                if (ligado ? !_unico._desligados.Remove(provider) : !_unico._desligados.Add(provider)) return;
                ouvintes = _unico._registros.Where(r => r.Provedor == provider).Select(r => r.Ouvinte).ToList();
            }
            Host.RunOnUi(() =>
            {
                foreach (var o in ouvintes)
                    if (ligado) o.OnProviderEnabled(provider); else o.OnProviderDisabled(provider);
            });
        }

        /// <summary>Great-circle distance in metres.</summary>
        static double Distancia(Location a, Location b)
        {
            const double raio = 6371000;
            double rad(double g) => g * Math.PI / 180;
            double dLat = rad(b.Latitude - a.Latitude), dLng = rad(b.Longitude - a.Longitude);
            double h = Math.Sin(dLat / 2) * Math.Sin(dLat / 2) + Math.Cos(rad(a.Latitude)) * Math.Cos(rad(b.Latitude)) * Math.Sin(dLng / 2) * Math.Sin(dLng / 2);
            return 2 * raio * Math.Asin(Math.Min(1, Math.Sqrt(h)));
        }
    }
}
