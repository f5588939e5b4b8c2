// Stand-in for Android (Mono.Android): android.gestures (named by the app's usings only).
namespace Android.Gestures
{
    public class GestureOverlayView : Java.Lang.Object { }
}
