// Stand-in for Android (Mono.Android): notifications, kept by the device so `screen` lists them and `tap` opens them.
using System;
using Android.Content;
using Android.Widget;

namespace Android.App
{
    [Flags] public enum NotificationFlags { AutoCancel = 16 }
    [Flags] public enum NotificationDefaults { Sound = 1 }

    public class Notification : Java.Lang.Object
    {
        public string ContentTitle, ContentText;
        public int SmallIcon;
        public NotificationFlags Flags { get; set; }
        public NotificationDefaults Defaults { get; set; }
        public RemoteViews BigContentView { get; set; }
        public PendingIntent ContentIntent { get; set; }

        public class Builder : Java.Lang.Object
        {
            readonly Notification n = new Notification();
            public Builder(Context context) { }
            public Builder SetContentTitle(string title) { n.ContentTitle = title; return this; }
            public Builder SetContentText(string text) { n.ContentText = text; return this; }
            public Builder SetSmallIcon(int icon) { n.SmallIcon = icon; return this; }
            public Builder SetContentIntent(PendingIntent intent) { n.ContentIntent = intent; return this; }
            public Notification Build() => n;
        }
    }

    public class NotificationManager : Java.Lang.Object
    {
        public void Notify(int id, Notification notification) => Device.Device.Current?.Notify(id, notification);
    }

    public class PendingIntent : Java.Lang.Object
    {
        internal Context Context;
        internal Intent Intent;
        /// <summary>
        /// Request code and flags are ignored here; Android uses them to match and update an
        /// existing pending intent, such as UpdateCurrent refreshing its extras.
        /// </summary>
        public static PendingIntent GetActivity(Context context, int requestCode, Intent intent, PendingIntentFlags flags) =>
            new PendingIntent { Context = context, Intent = intent };
        // Starts what the intent names, as the device does when the user taps.
        public void Send() => Device.Device.Current?.StartActivity(Context, new Intent(Intent).AddFlags(ActivityFlags.NewTask));
    }

    [Flags] public enum PendingIntentFlags { UpdateCurrent = 134217728 }
}
