// Stand-in for Android (Mono.Android): android.location.LocationManager answering the device location.
using System.Collections.Generic;
using Android.Device;

namespace Android.Locations
{
    public class LocationManager : Java.Lang.Object
    {
        public const string GpsProvider = "gps";
        public const string NetworkProvider = "network";
        const string PassiveProvider = "passive";

        static readonly List<ILocationListener> listeners = new List<ILocationListener>();

        // The device makes it (Context.GetSystemService(Context.LocationService)).
        internal LocationManager() { }

        static bool Enabled => DeviceState.Latitude.HasValue && DeviceState.Longitude.HasValue;

        static Location Current(string provider) => Enabled
            ? new Location(provider) { Latitude = DeviceState.Latitude.Value, Longitude = DeviceState.Longitude.Value }
            : null;

        // The gps and network providers are on when the device has a location; passive always is.
        public bool IsProviderEnabled(string provider)
            => provider == PassiveProvider || ((provider == GpsProvider || provider == NetworkProvider) && Enabled);

        public string GetBestProvider(Criteria criteria, bool enabledOnly)
            => enabledOnly && !Enabled ? PassiveProvider : GpsProvider;

        public Location GetLastKnownLocation(string provider)
        {
            if (provider != GpsProvider && provider != NetworkProvider && provider != PassiveProvider)
                throw new System.ArgumentException("invalid provider: " + provider);
            return Current(provider);
        }

        public void RequestLocationUpdates(string provider, long minTime, float minDistance, ILocationListener listener)
        {
            lock (listeners)
                if (!listeners.Contains(listener)) listeners.Add(listener);
        }

        // The device calls this on its main thread after it changed DeviceState's location
        // (`location LAT LON`): every registered listener hears the new location.
        public static void NotifyLocationChanged()
        {
            ILocationListener[] current;
            lock (listeners) current = listeners.ToArray();
            var location = Current(GpsProvider);
            foreach (var listener in current)
            {
                if (location != null) listener.OnLocationChanged(location);
                else listener.OnProviderDisabled(GpsProvider);
            }
        }

        // The device calls this when it starts: no listeners are left from an earlier run.
        public static void Reset()
        {
            lock (listeners) listeners.Clear();
        }
    }

    public class Criteria : Java.Lang.Object
    {
    }
}
