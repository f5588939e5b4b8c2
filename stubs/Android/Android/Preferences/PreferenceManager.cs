// Stand-in for Android (Mono.Android): android.preference (named by the app's usings only).
namespace Android.Preferences
{
    public static class PreferenceManager { }
}
