// Stand-in for Android (Mono.Android): android.content.res.Resources, over the device's resource table.
namespace Android.Content.Res
{
    public class Resources : Java.Lang.Object
    {
        public Resources() { }

        public Android.Util.DisplayMetrics DisplayMetrics { get; } = new Android.Util.DisplayMetrics();
        public Configuration Configuration { get; } = new Configuration();
    }
}
