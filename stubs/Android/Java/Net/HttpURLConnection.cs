// Stand-in for Android (Mono.Android): java.net (named by the app's usings only).
namespace Java.Net
{
    public abstract class HttpURLConnection : Java.Lang.Object { }
}
