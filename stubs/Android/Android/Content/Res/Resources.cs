// Stand-in for Android (Mono.Android): android.content.res.Resources, over the device's resource table.
namespace Android.Content.Res
{
    public class Resources : Java.Lang.Object
    {
        public Android.Util.DisplayMetrics DisplayMetrics { get; } = new Android.Util.DisplayMetrics();
        /// <summary>
        /// Fixed here; Android's follows rotation and locale changes.
        /// </summary>
        public Configuration Configuration { get; } = new Configuration();

        public string GetString(int id) => Android.Device.ResourceTable.GetString(id);

        public int GetIdentifier(string name, string defType, string defPackage)
            => Android.Device.ResourceTable.GetIdentifier(name, defType, defPackage);
    }
}
