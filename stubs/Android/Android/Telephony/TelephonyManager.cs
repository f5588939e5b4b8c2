// Stand-in for Android (Mono.Android): android.telephony (named by the app's usings only).
namespace Android.Telephony
{
    public class TelephonyManager : Java.Lang.Object { }
}
