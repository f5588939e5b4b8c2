// Stand-in for Android (Mono.Android): android.database (named by the app's usings only).
namespace Android.Database
{
    public interface ICursor { }
}
