// Stand-in for Android (Mono.Android): android.media (named by the app's usings only).
namespace Android.Media
{
    public class ExifInterface : Java.Lang.Object { }
}
