// Stand-in for Android (Mono.Android): android.location.Location and the listener for its changes.
namespace Android.Locations
{
    public class Location : Java.Lang.Object
    {
        /// <summary>
        /// The provider name is dropped; Android keeps it as the location's provider.
        /// </summary>
        public Location(string provider) { }

        public double Latitude { get; set; }
        public double Longitude { get; set; }
    }

    public interface ILocationListener
    {
        void OnLocationChanged(Location location);
        void OnProviderDisabled(string provider);
        void OnProviderEnabled(string provider);
        void OnStatusChanged(string provider, Availability status, Android.OS.Bundle extras);
    }

    public enum Availability
    {
        OutOfService = 0,
        TemporarilyUnavailable = 1,
        Available = 2,
    }
}
