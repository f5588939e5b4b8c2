// Stand-in for Android (Mono.Android): android.util.DisplayMetrics of the device's screen.
namespace Android.Util
{
    public class DisplayMetrics : Java.Lang.Object
    {
        // The device's screen: a 1080 x 1920 phone at 480 dpi (about 4.6 inches).
        public int WidthPixels { get; set; } = 1080;
        public int HeightPixels { get; set; } = 1920;
        public float Density { get; set; } = 3f;
        public float Xdpi { get; set; } = 480f;
        public float Ydpi { get; set; } = 480f;
    }
}
