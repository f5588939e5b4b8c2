// Stand-in for Android: the device's settings and state, shared by the stand-in classes.
namespace Android.Device
{
    public static class DeviceState
    {
        // Folder of the device's data: internal storage (SharedPreferences) and external storage.
        public static string DataFolder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "velrenex-device");
        // Folder of the app's dll; its Resources/ folder lies beside it.
        public static string AppFolder;
        // The device location; null when the location providers answer disabled.
        public static double? Latitude, Longitude;
        public static bool Connected = true;
    }
}
