// Stand-in for Android (Mono.Android): Java.Interop (named by the app's usings only).
namespace Java.Interop
{
    public static class JavaObjectExtensions { }
}
