// Stand-in for the Google Maps service (Android.Gms.Maps): nothing is drawn. A GoogleMap keeps what
// the app added (markers, polylines, circles) and where its camera is, in public lists the device and
// the tests read; PerformMarkerClick plays a tap on a marker.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Gms.Maps.Model;

namespace Android.Gms.Maps
{
    /// <summary>The fragment of &lt;fragment android:name="com.google.android.gms.maps.MapFragment"/&gt;.</summary>
    public class MapFragment : Android.App.Fragment
    {
        GoogleMap _map;
        public GoogleMap Map => _map ?? (_map = new GoogleMap());

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) =>
            new MapView(inflater.Context, Map);
    }

    /// <summary>The view the map fragment shows, so that the device finds the map when it walks the views.</summary>
    public class MapView : Android.Widget.FrameLayout
    {
        public MapView(Context context, GoogleMap map) : base(context) { Map = map; }
        public GoogleMap Map { get; }
    }

    public class GoogleMap : Java.Lang.Object
    {
        public readonly List<Marker> Markers = new List<Marker>();
        public readonly List<Polyline> Polylines = new List<Polyline>();
        public readonly List<Circle> Circles = new List<Circle>();
        /// <summary>Every camera move, oldest first.</summary>
        public readonly List<CameraUpdate> CameraUpdates = new List<CameraUpdate>();

        /// <summary>Where the camera looks (target and zoom); null until the app moves it.</summary>
        public CameraPosition CameraPosition { get; private set; }
        /// <summary>The bounds of the last NewLatLngBounds move (null if the last move was not one).</summary>
        public LatLngBounds CameraBounds { get; private set; }

        public event EventHandler<MarkerClickEventArgs> MarkerClick;

        public void MoveCamera(CameraUpdate update)
        {
            lock (this)
            {
                CameraUpdates.Add(update);
                CameraBounds = update.Bounds;
                CameraPosition = new CameraPosition(update.Target, update.Zoom ?? CameraPosition?.Zoom ?? 2f);
            }
        }

        /// <summary>
        /// The camera moves at once here, with no animation over time.
        /// </summary>
        public void AnimateCamera(CameraUpdate update) => MoveCamera(update);

        public Marker AddMarker(MarkerOptions options)
        {
            lock (this)
            {
                var m = new Marker("m" + Markers.Count, options);
                Markers.Add(m);
                return m;
            }
        }

        public Polyline AddPolyline(PolylineOptions options)
        {
            lock (this)
            {
                var p = new Polyline("pl" + Polylines.Count, options.Points.ToList());
                Polylines.Add(p);
                return p;
            }
        }

        public Circle AddCircle(CircleOptions options)
        {
            lock (this)
            {
                var c = new Circle("c" + Circles.Count, options);
                Circles.Add(c);
                return c;
            }
        }

        /// <summary>For the device and tests: a tap on the marker.</summary>
        public bool PerformMarkerClick(Marker marker)
        {
            var e = new MarkerClickEventArgs(marker);
            MarkerClick?.Invoke(this, e);
            return e.Handled;
        }

        public class MarkerClickEventArgs : EventArgs
        {
            public MarkerClickEventArgs(Marker p0) { P0 = p0; }
            public Marker P0 { get; }
            public Marker Marker => P0;
            public bool Handled { get; set; } = true;
        }
    }

    public class CameraUpdate : Java.Lang.Object
    {
        internal CameraUpdate(LatLng target, float? zoom, LatLngBounds bounds, int padding)
        {
            Target = target; Zoom = zoom; Bounds = bounds; Padding = padding;
        }
        public LatLng Target { get; }
        public float? Zoom { get; }
        public LatLngBounds Bounds { get; }
        public int Padding { get; }
    }

    public static class CameraUpdateFactory
    {
        public static CameraUpdate NewLatLngZoom(LatLng latLng, float zoom) => new CameraUpdate(latLng, zoom, null, 0);

        /// <summary>The target is the bounds' centre; with no screen to fit, the zoom is the one whose
        /// world width (360° / 2^zoom) holds the larger span.</summary>
        public static CameraUpdate NewLatLngBounds(LatLngBounds bounds, int padding)
        {
            var span = Math.Max(bounds.Northeast.Latitude - bounds.Southwest.Latitude, bounds.Northeast.Longitude - bounds.Southwest.Longitude);
            // The padding is kept on the update but plays no part in the zoom. Android fits the
            // bounds inside the map view minus the padding. For example, a 0.5° span gives
            // log2(720) ≈ 9.49, so the zoom is about 9.5.
            var zoom = span <= 0 ? 21f : (float)Math.Min(21, Math.Max(0, Math.Log(360 / span, 2)));
            return new CameraUpdate(bounds.Center, zoom, bounds, padding);
        }
    }

    public class CameraPosition : Java.Lang.Object
    {
        public CameraPosition(LatLng target, float zoom) { Target = target; Zoom = zoom; }
        public LatLng Target { get; }
        public float Zoom { get; }
        public override string ToString() => Target + " zoom " + Zoom.ToString("0.#", System.Globalization.CultureInfo.InvariantCulture);
    }
}

namespace Android.Gms.Maps.Model
{
    public class LatLng : Java.Lang.Object
    {
        /// <summary>
        /// The values are stored as given. Android's LatLng clamps latitude to -90..90 and wraps
        /// longitude into -180..180.
        /// </summary>
        public LatLng(double latitude, double longitude) { Latitude = latitude; Longitude = longitude; }
        public readonly double Latitude;
        public readonly double Longitude;
        public override bool Equals(object o) => o is LatLng l && l.Latitude == Latitude && l.Longitude == Longitude;
        public override int GetHashCode() => Latitude.GetHashCode() ^ Longitude.GetHashCode();
        public override string ToString() => string.Format(System.Globalization.CultureInfo.InvariantCulture, "({0},{1})", Latitude, Longitude);
    }

    public class LatLngBounds : Java.Lang.Object
    {
        public LatLngBounds(LatLng southwest, LatLng northeast) { Southwest = southwest; Northeast = northeast; }
        public LatLng Southwest { get; }
        public LatLng Northeast { get; }
        public LatLng Center => new LatLng((Southwest.Latitude + Northeast.Latitude) / 2, (Southwest.Longitude + Northeast.Longitude) / 2);
        /// <summary>
        /// Only boxes whose west edge is below their east edge are handled here. Android's
        /// LatLngBounds also covers boxes that cross the 180th meridian.
        /// </summary>
        public bool Contains(LatLng p) => p.Latitude >= Southwest.Latitude && p.Latitude <= Northeast.Latitude && p.Longitude >= Southwest.Longitude && p.Longitude <= Northeast.Longitude;
        public override string ToString() => "[" + Southwest + " " + Northeast + "]";

        public class Builder : Java.Lang.Object
        {
            double _sul = double.PositiveInfinity, _norte = double.NegativeInfinity, _oeste = double.PositiveInfinity, _leste = double.NegativeInfinity;

            public Builder Include(LatLng p)
            {
                _sul = Math.Min(_sul, p.Latitude); _norte = Math.Max(_norte, p.Latitude);
                // Longitudes are compared as plain numbers here. Android's builder can choose the
                // shorter way across the 180th meridian.
                _oeste = Math.Min(_oeste, p.Longitude); _leste = Math.Max(_leste, p.Longitude);
                return this;
            }

            /// <summary>As the real one: no point included is an error.</summary>
            public LatLngBounds Build()
            {
                if (double.IsInfinity(_sul)) throw new InvalidOperationException("no included points");
                return new LatLngBounds(new LatLng(_sul, _oeste), new LatLng(_norte, _leste));
            }
        }
    }

    public class BitmapDescriptor : Java.Lang.Object
    {
        internal BitmapDescriptor(float hue) { Hue = hue; }
        public float Hue { get; }
    }

    public static class BitmapDescriptorFactory
    {
        public const float HueRed = 0f, HueOrange = 30f, HueYellow = 60f, HueGreen = 120f, HueCyan = 180f,
            HueAzure = 210f, HueBlue = 240f, HueViolet = 270f, HueMagenta = 300f, HueRose = 330f;
        public static BitmapDescriptor DefaultMarker() => new BitmapDescriptor(HueRed);
        public static BitmapDescriptor DefaultMarker(float hue) => new BitmapDescriptor(hue);
    }

    public class MarkerOptions : Java.Lang.Object
    {
        public LatLng Position { get; private set; }
        public string Title { get; private set; }
        public BitmapDescriptor Icon { get; private set; }
        public MarkerOptions SetPosition(LatLng position) { Position = position; return this; }
        public MarkerOptions SetTitle(string title) { Title = title; return this; }
        public MarkerOptions InvokeIcon(BitmapDescriptor icon) { Icon = icon; return this; }
    }

    public class Marker : Java.Lang.Object
    {
        internal Marker(string id, MarkerOptions o) { Id = id; Position = o.Position; Title = o.Title; Icon = o.Icon; }
        public string Id { get; }
        public LatLng Position { get; set; }
        public string Title { get; set; }
        public BitmapDescriptor Icon { get; }
        public bool IsInfoWindowShown { get; private set; }
        public void ShowInfoWindow() => IsInfoWindowShown = true;
        public void HideInfoWindow() => IsInfoWindowShown = false;
        public override string ToString() => Id + " " + Title + " " + Position;
    }

    public class PolylineOptions : Java.Lang.Object
    {
        public readonly List<LatLng> Points = new List<LatLng>();
        public PolylineOptions Add(params LatLng[] points) { Points.AddRange(points); return this; }
    }

    public class Polyline : Java.Lang.Object
    {
        internal Polyline(string id, List<LatLng> points) { Id = id; Points = points; }
        public string Id { get; }
        public IList<LatLng> Points { get; }
        public float Width { get; set; } = 10f;
        public int Color { get; set; } = unchecked((int)0xff000000);
    }

    public class CircleOptions : Java.Lang.Object
    {
        public LatLng Center { get; private set; }
        public double Radius { get; private set; }
        public int FillColor { get; private set; }
        public int StrokeColor { get; private set; } = unchecked((int)0xff000000);
        public CircleOptions InvokeCenter(LatLng center) { Center = center; return this; }
        public CircleOptions InvokeRadius(double radius) { Radius = radius; return this; }
        public CircleOptions InvokeFillColor(int color) { FillColor = color; return this; }
        public CircleOptions InvokeStrokeColor(int color) { StrokeColor = color; return this; }
    }

    public class Circle : Java.Lang.Object
    {
        internal Circle(string id, CircleOptions o) { Id = id; Center = o.Center; Radius = o.Radius; FillColor = o.FillColor; StrokeColor = o.StrokeColor; }
        public string Id { get; }
        public LatLng Center { get; set; }
        public double Radius { get; set; }
        public int FillColor { get; set; }
        public int StrokeColor { get; set; }
    }
}
