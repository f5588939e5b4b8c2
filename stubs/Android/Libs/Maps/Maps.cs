// Stand-in for Google Play services maps (Android.Gms.Maps): the map fragment, the map with its
// markers, camera (target, zoom) and my-location button. Tiles are not drawn: the device's
// `screen` lists the markers of a map on screen, `tap <marker title>` clicks its info window
// (made by the app's adapter first) and `tap my location` presses the my-location button, whose
// location is the device's.
namespace Android.Gms.Maps
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Android.Content;
    using Android.Gms.Maps.Model;
    using Android.OS;
    using Android.Views;

    public class SupportMapFragment : Android.Support.V4.App.Fragment
    {
        GoogleMap map;
        GoogleMapOptions options;

        public static SupportMapFragment NewInstance(GoogleMapOptions options) => new SupportMapFragment { options = options };

        // The map is ready as soon as the fragment exists (nothing has to load here).
        public GoogleMap Map => map ?? (map = new GoogleMap(options, new MapView(Activity ?? Android.App.Application.Context)));

        // The device forgets the markers of a map whose fragment is gone.
        public override void OnDestroy()
        {
            base.OnDestroy();
            map?.Unregister();
        }

        // The map's view, taken out of its old place when the view is made again.
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = Map.View;
            (view.Parent as ViewGroup)?.RemoveView(view);
            return view;
        }
    }

    // The map's view; the device shows the map's markers and buttons while it is on screen.
    public class MapView : ViewGroup
    {
        internal GoogleMap Map;

        public MapView(Context context) : base(context) { }

        public override string Describe() => base.Describe() + " camera " + Map?.CameraPosition;
    }

    public class GoogleMapOptions : Java.Lang.Object
    {
        public int MapType { get; private set; } = GoogleMap.MapTypeNormal;
        public bool ZoomControlsEnabled { get; private set; }

        public GoogleMapOptions InvokeMapType(int mapType) { MapType = mapType; return this; }

        public GoogleMapOptions InvokeZoomControlsEnabled(bool enabled) { ZoomControlsEnabled = enabled; return this; }
    }

    public class GoogleMap : Java.Lang.Object
    {
        public const int MapTypeNormal = 1;

        public interface IInfoWindowAdapter
        {
            View GetInfoWindow(Marker marker);
            View GetInfoContents(Marker marker);
        }

        public interface IOnInfoWindowClickListener
        {
            void OnInfoWindowClick(Marker marker);
        }

        public class MyLocationButtonClickEventArgs : EventArgs
        {
            public MyLocationButtonClickEventArgs(bool handled) { Handled = handled; }
            public bool Handled { get; set; }
        }

        readonly List<Marker> markers = new List<Marker>();
        IInfoWindowAdapter infoWindowAdapter;
        IOnInfoWindowClickListener infoWindowClickListener;
        bool myLocationEnabled;
        readonly MyLocationButton myLocationButton;

        internal GoogleMap(GoogleMapOptions options, MapView view)
        {
            View = view;
            view.Map = this;
            MapType = options?.MapType ?? MapTypeNormal;
            myLocationButton = new MyLocationButton(this);
        }

        internal MapView View { get; }
        public int MapType { get; set; }
        public CameraPosition CameraPosition { get; private set; } = new CameraPosition(new LatLng(0, 0), 2);

        public event EventHandler<MyLocationButtonClickEventArgs> MyLocationButtonClick;

        public bool MyLocationEnabled
        {
            get => myLocationEnabled;
            set
            {
                myLocationEnabled = value;
                Show(myLocationButton, value);
            }
        }

        // The device's location, while the my-location layer is on and the device has one.
        public Android.Locations.Location MyLocation =>
            myLocationEnabled && Android.Device.DeviceState.Latitude.HasValue && Android.Device.DeviceState.Longitude.HasValue
                ? new Android.Locations.Location("gps") { Latitude = Android.Device.DeviceState.Latitude.Value, Longitude = Android.Device.DeviceState.Longitude.Value }
                : null;

        public Marker AddMarker(MarkerOptions options)
        {
            var marker = new Marker(this, options);
            markers.Add(marker);
            Show(marker, true);
            return marker;
        }

        public void Clear()
        {
            foreach (var marker in markers)
                Show(marker, false);
            markers.Clear();
        }

        internal void Unregister()
        {
            foreach (var marker in markers)
                Android.Device.Device.Unregister(marker);
            Android.Device.Device.Unregister(myLocationButton);
        }

        public void SetInfoWindowAdapter(IInfoWindowAdapter adapter) => infoWindowAdapter = adapter;

        public void SetOnInfoWindowClickListener(IOnInfoWindowClickListener listener) => infoWindowClickListener = listener;

        /// <summary>
        /// The camera jumps to the new position at once here; on Android it moves there over an
        /// animation, so CameraPosition shows the target only after that ends.
        /// </summary>
        public void AnimateCamera(CameraUpdate update) => CameraPosition = update.Apply(CameraPosition);

        // Marker and button are shown by the device while the map's view is on screen.
        void Show(Android.Device.IScreenItem item, bool shown)
        {
            Android.Device.Device.Unregister(item);
            if (shown)
                Android.Device.Device.Register(View, item);
        }

        // The marker's info window is made by the app's adapter (as when the marker is touched) and
        // printed, then clicked.
        internal void ClickInfoWindow(Marker marker)
        {
            var window = infoWindowAdapter?.GetInfoWindow(marker) ?? infoWindowAdapter?.GetInfoContents(marker);
            if (window != null)
            {
                Android.Device.Device.Current.Print("info window:");
                foreach (var line in Android.Device.Device.Lines(window))
                    Android.Device.Device.Current.Print("  " + line.Key);
            }
            infoWindowClickListener?.OnInfoWindowClick(marker);
        }

        void ClickMyLocationButton()
        {
            var args = new MyLocationButtonClickEventArgs(MyLocationButtonClick != null);
            MyLocationButtonClick?.Invoke(this, args);
            if (!args.Handled && MyLocation is Android.Locations.Location here)
                AnimateCamera(CameraUpdateFactory.NewLatLng(new LatLng(here.Latitude, here.Longitude)));
        }

        class MyLocationButton : Android.Device.IScreenItem
        {
            readonly GoogleMap map;

            public MyLocationButton(GoogleMap map) { this.map = map; }

            public string Name => "my location";
            public string ScreenText => "map button: my location";
            public void Tap() => map.ClickMyLocationButton();
        }
    }

    public class CameraUpdate : Java.Lang.Object
    {
        readonly Func<CameraPosition, CameraPosition> apply;

        internal CameraUpdate(Func<CameraPosition, CameraPosition> apply) { this.apply = apply; }

        internal CameraPosition Apply(CameraPosition current) => apply(current);
    }

    public static class CameraUpdateFactory
    {
        public static CameraUpdate NewLatLng(LatLng target) => new CameraUpdate(c => new CameraPosition(target, c.Zoom));

        public static CameraUpdate NewLatLngZoom(LatLng target, float zoom) => new CameraUpdate(c => new CameraPosition(target, zoom));

        // Centres the bounds and zooms so that they fit a phone-sized map (to the closest zoom for a single point).
        public static CameraUpdate NewLatLngBounds(LatLngBounds bounds, int padding) => new CameraUpdate(c =>
        {
            double span = Math.Max(bounds.Northeast.Latitude - bounds.Southwest.Latitude, bounds.Northeast.Longitude - bounds.Southwest.Longitude);
            // Padding and the map's real size are ignored here. The zoom is floor(log2(360/span))
            // kept within 2 to 21: a span of 1 degree gives log2 360 ≈ 8.49, so zoom 8, and a
            // single point (span 0) gives 21.
            float zoom = span <= 0 ? 21 : (float)Math.Max(2, Math.Min(21, Math.Floor(Math.Log(360 / span, 2))));
            return new CameraPosition(bounds.Center, zoom);
        });
    }
}

namespace Android.Gms.Maps.Model
{
    using System;
    using System.Globalization;

    public class LatLng : Java.Lang.Object
    {
        public LatLng(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public double Latitude { get; }
        public double Longitude { get; }

        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "{0:0.######},{1:0.######}", Latitude, Longitude);
    }

    public class LatLngBounds : Java.Lang.Object
    {
        public LatLngBounds(LatLng southwest, LatLng northeast)
        {
            Southwest = southwest;
            Northeast = northeast;
        }

        public LatLng Southwest { get; }
        public LatLng Northeast { get; }
        /// <summary>
        /// This only averages the corners, where Google's LatLngBounds also handles bounds that
        /// cross the 180th meridian. Builder here never makes such bounds, since it keeps plain
        /// minimum and maximum longitudes.
        /// </summary>
        public LatLng Center => new LatLng((Southwest.Latitude + Northeast.Latitude) / 2, (Southwest.Longitude + Northeast.Longitude) / 2);

        public class Builder : Java.Lang.Object
        {
            double south = double.MaxValue, west = double.MaxValue, north = double.MinValue, east = double.MinValue;

            public Builder Include(LatLng point)
            {
                south = Math.Min(south, point.Latitude);
                north = Math.Max(north, point.Latitude);
                west = Math.Min(west, point.Longitude);
                east = Math.Max(east, point.Longitude);
                return this;
            }

            public LatLngBounds Build()
            {
                if (south > north)
                    throw new InvalidOperationException("no included points");
                return new LatLngBounds(new LatLng(south, west), new LatLng(north, east));
            }
        }
    }

    public class CameraPosition : Java.Lang.Object
    {
        public CameraPosition(LatLng target, float zoom)
        {
            Target = target;
            Zoom = zoom;
        }

        public LatLng Target { get; }
        public float Zoom { get; }

        public override string ToString() => Target + " zoom " + Zoom.ToString(CultureInfo.InvariantCulture);
    }

    public class BitmapDescriptor : Java.Lang.Object
    {
        internal BitmapDescriptor(int resourceId) { ResourceId = resourceId; }

        internal int ResourceId { get; }
    }

    public static class BitmapDescriptorFactory
    {
        public static BitmapDescriptor FromResource(int resourceId) => new BitmapDescriptor(resourceId);
    }

    public class MarkerOptions : Java.Lang.Object
    {
        public LatLng Position { get; private set; }
        public string Title { get; private set; }
        public string Snippet { get; private set; }

        public MarkerOptions SetPosition(LatLng position) { Position = position; return this; }
        public MarkerOptions SetTitle(string title) { Title = title; return this; }
        public MarkerOptions SetSnippet(string snippet) { Snippet = snippet; return this; }
    }

    // A marker of a map; the device lists it and `tap <title>` clicks its info window.
    public class Marker : Java.Lang.Object, Android.Device.IScreenItem
    {
        readonly GoogleMap map;

        internal Marker(GoogleMap map, MarkerOptions options)
        {
            this.map = map;
            Position = options.Position;
            Title = options.Title;
            Snippet = options.Snippet;
        }

        public LatLng Position { get; set; }
        public string Title { get; set; }
        public string Snippet { get; set; }
        internal BitmapDescriptor Icon { get; private set; }

        public void SetIcon(BitmapDescriptor icon) => Icon = icon;

        string Android.Device.IScreenItem.Name => Title;

        string Android.Device.IScreenItem.ScreenText =>
            "marker:" + (Title != null ? " " + Title : "") + (Snippet != null ? " | " + Snippet : "") + " at " + Position + (Icon != null ? " icon=" + Android.Device.ResourceTable.EntryName(Icon.ResourceId) : "");

        void Android.Device.IScreenItem.Tap() => map.ClickInfoWindow(this);
    }
}
