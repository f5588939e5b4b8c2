// Stand-in for Android (Mono.Android): org.json (named by the app's usings only).
namespace Org.Json
{
    public class JSONObject : Java.Lang.Object { }
}
