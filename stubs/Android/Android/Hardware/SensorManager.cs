// Stand-in for Android (Mono.Android): android.hardware (named by the app's usings only).
namespace Android.Hardware
{
    public abstract class SensorManager : Java.Lang.Object { }
}
