// Stand-in for Android (Mono.Android): java.lang.reflect (named by the app's usings only).
namespace Java.Lang.Reflect
{
    public class Modifier : Java.Lang.Object { }
}
