// Stand-in for Android (Mono.Android): java.text (named by the app's usings only).
namespace Java.Text
{
    public class SimpleDateFormat : Java.Lang.Object { }
}
