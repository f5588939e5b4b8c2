// Stand-in for Android (Mono.Android): Android.OS.Environment: external storage in the device's data folder.
namespace Android.OS
{
    public static class Environment
    {
        public const string DirectoryPictures = "Pictures";
        public static Java.IO.File ExternalStorageDirectory => new Java.IO.File(System.IO.Path.Combine(Device.DeviceState.DataFolder, "sdcard"));
        public static Java.IO.File GetExternalStoragePublicDirectory(string type) => new Java.IO.File(ExternalStorageDirectory, type);
    }
}
