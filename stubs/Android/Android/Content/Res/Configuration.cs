// Stand-in for Android (Mono.Android): android.content.res.Configuration of the device.
namespace Android.Content.Res
{
    public enum Orientation
    {
        Undefined = 0,
        Portrait = 1,
        Landscape = 2,
    }

    public class Configuration : Java.Lang.Object
    {
        // The device is a phone held upright.
        public Orientation Orientation { get; } = Orientation.Portrait;
    }
}
