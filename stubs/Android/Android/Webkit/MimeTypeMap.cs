// Stand-in for Android (Mono.Android): android.webkit (named by the app's usings only).
namespace Android.Webkit
{
    public class MimeTypeMap : Java.Lang.Object { }
}
