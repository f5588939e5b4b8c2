// Stand-in for Android (Mono.Android): android.text.method (named by the app's usings only).
namespace Android.Text.Method
{
    public interface IMovementMethod
    {
    }
}
