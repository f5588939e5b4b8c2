// Stand-in for Android (Mono.Android): the Android.Runtime part the app uses.
namespace Android.Runtime
{
    public static class ResourceIdManager
    {
        public static void UpdateIdValues() { }
    }
}
