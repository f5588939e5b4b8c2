// Stand-in for Android (Mono.Android): android.content.pm constants the app uses.
namespace Android.Content.PM
{
    [System.Flags]
    public enum ConfigChanges
    {
        Locale = 0x4,
        Orientation = 0x80,
        ScreenSize = 0x400,
    }

    public enum ScreenOrientation
    {
        Unspecified = -1,
        Landscape = 0,
        Portrait = 1,
    }

    public enum Permission
    {
        Denied = -1,
        Granted = 0,
    }
}

namespace Android.Content.PM
{
    // The signature of an installed package (the app names the type only).
    public class Signature : Java.Lang.Object
    {
    }
}
