// Stand-in for Android (Mono.Android): android.net.ConnectivityManager answering the device's connectivity.
namespace Android.Net
{
    public class ConnectivityManager : Java.Lang.Object
    {
        // The device makes it (Context.GetSystemService(Context.ConnectivityService)).
        internal ConnectivityManager() { }

        // Null when the device is offline, as on Android.
        public NetworkInfo ActiveNetworkInfo => Android.Device.DeviceState.Connected ? new NetworkInfo() : null;
    }

    public class NetworkInfo : Java.Lang.Object
    {
        internal NetworkInfo() { }
    }
}
