// Stand-in for Android (Mono.Android): android.view.animation (named by the app's usings only).
namespace Android.Views.Animations
{
    public abstract class Animation : Java.Lang.Object { }
}
