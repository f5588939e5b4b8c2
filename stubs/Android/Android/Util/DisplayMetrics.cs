// Stand-in for Android (Mono.Android): android.util.DisplayMetrics of the device's screen.
namespace Android.Util
{
    public class DisplayMetrics : Java.Lang.Object
    {
        // The device's screen: a 1080 x 1920 phone at 480 dpi (about 4.6 inches).
        public int WidthPixels { get; } = 1080;
        public int HeightPixels { get; } = 1920;
        public float Density { get; } = 3f;
        public float Xdpi { get; } = 480f;
        public float Ydpi { get; } = 480f;
    }
}
