// Stand-in for Android (Mono.Android): android.content.pm.PackageManager, the apps installed on the device.
using System.Collections.Generic;
using System.Linq;

namespace Android.Content.PM
{
    public class PackageManager : Java.Lang.Object
    {
        // The device's own apps that take an intent action (the app itself is not listed).
        static readonly (string Action, string Package)[] installed =
        {
            (Intent.ActionSend, "com.android.email"),
            (Intent.ActionSend, "com.android.messaging"),
            (Intent.ActionView, "com.android.browser"),
        };

        public IList<ResolveInfo> QueryIntentActivities(Intent intent, PackageInfoFlags flags)
            => installed.Where(a => a.Action == intent.Action)
                .Select(a => new ResolveInfo { ActivityInfo = new ActivityInfo { PackageName = a.Package } })
                .ToList();
    }

    [System.Flags]
    public enum PackageInfoFlags
    {
        None = 0,
    }

    public class ResolveInfo : Java.Lang.Object
    {
        public ActivityInfo ActivityInfo { get; set; }
    }

    public class ActivityInfo : Java.Lang.Object
    {
        public string PackageName { get; set; }
    }
}
