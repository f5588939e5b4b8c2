// Stand-in for Android (Mono.Android): android.view.inputmethod (named by the app's usings only).
namespace Android.Views.InputMethods
{
    public class InputMethodManager : Java.Lang.Object { }
}
