// Stand-in for Android (Mono.Android): android.net.wifi.WifiManager with the device's fixed MAC address.
namespace Android.Net.Wifi
{
    public class WifiManager : Java.Lang.Object
    {
        // The device makes it (Context.GetSystemService(Context.WifiService)).
        internal WifiManager() { }

        public WifiInfo ConnectionInfo => new WifiInfo();
    }

    public class WifiInfo : Java.Lang.Object
    {
        internal WifiInfo() { }

        // Fixed per device data folder: a locally administered address made from the folder's id.
        public string MacAddress
        {
            get
            {
                var id = Android.Provider.Settings.Secure.DeviceId(0x4D);
                return string.Join(":", "02", id.Substring(0, 2), id.Substring(2, 2), id.Substring(4, 2), id.Substring(6, 2), id.Substring(8, 2));
            }
        }
    }
}
