// Stand-in for Android (Mono.Android): java.util.concurrent (named by the app's usings only).
namespace Java.Util.Concurrent
{
    public sealed class TimeUnit : Java.Lang.Object { }
}
