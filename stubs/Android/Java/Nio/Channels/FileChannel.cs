// Stand-in for Android (Mono.Android): java.nio.channels (named by the app's usings only).
namespace Java.Nio.Channels
{
    public abstract class FileChannel : Java.Lang.Object { }
}
