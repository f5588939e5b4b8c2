// Stand-in for Android (Mono.Android): android.text.style (named by the app's usings only).
namespace Android.Text.Style
{
    public abstract class CharacterStyle : Java.Lang.Object
    {
    }
}
