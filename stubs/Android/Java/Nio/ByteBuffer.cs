// Stand-in for Android (Mono.Android): java.nio (named by the app's usings only).
namespace Java.Nio
{
    public abstract class ByteBuffer : Java.Lang.Object { }
}
