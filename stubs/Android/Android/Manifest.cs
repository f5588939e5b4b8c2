// Stand-in for Android (Mono.Android): android.Manifest, the permission names the app asks for.
namespace Android
{
    public sealed class Manifest
    {
        /// <summary>
        /// Android lists many more permission names; only these eight are declared here.
        /// </summary>
        public sealed class Permission
        {
            public const string AccessCoarseLocation = "android.permission.ACCESS_COARSE_LOCATION";
            public const string AccessFineLocation = "android.permission.ACCESS_FINE_LOCATION";
            public const string AccessNetworkState = "android.permission.ACCESS_NETWORK_STATE";
            public const string AccessWifiState = "android.permission.ACCESS_WIFI_STATE";
            public const string Internet = "android.permission.INTERNET";
            public const string ReadPhoneState = "android.permission.READ_PHONE_STATE";
            public const string ReceiveBootCompleted = "android.permission.RECEIVE_BOOT_COMPLETED";
            public const string WriteExternalStorage = "android.permission.WRITE_EXTERNAL_STORAGE";
        }
    }
}
