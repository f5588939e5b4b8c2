// Stand-in for Android (Mono.Android): android.util.Patterns (the e-mail address pattern).
namespace Android.Util
{
    public static class Patterns
    {
        public static readonly Java.Util.Regex.Pattern EmailAddress = new Java.Util.Regex.Pattern(
            @"[a-zA-Z0-9+._%\-]{1,256}\@[a-zA-Z0-9][a-zA-Z0-9\-]{0,64}(\.[a-zA-Z0-9][a-zA-Z0-9\-]{0,25})+");
    }
}
