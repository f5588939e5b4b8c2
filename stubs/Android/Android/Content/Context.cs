// Stand-in for Android (Mono.Android): Android.Content.Context, the app's access to the device.
using System;
using System.Collections.Generic;

namespace Android.Content
{
    public enum FileCreationMode { Private = 0, Append = 32768 }

    public class Context : Java.Lang.Object
    {
        public const string ConnectivityService = "connectivity";
        public const string LocationService = "location";
        public const string WifiService = "wifi";
        public const string NotificationService = "notification";

        /// <summary>
        /// Fixed here rather than read from the app's manifest as on Android.
        /// </summary>
        public virtual string PackageName => "com.velrenex";
        public virtual Context ApplicationContext => Android.App.Application.Context;
        public virtual ContentResolver ContentResolver { get; } = new ContentResolver();
        public virtual Android.Content.Res.Resources Resources { get; } = new Android.Content.Res.Resources();
        public virtual Android.Content.PM.PackageManager PackageManager { get; } = new Android.Content.PM.PackageManager();

        public virtual string GetString(int resId) => Device.ResourceTable.GetString(resId);
        /// <summary>
        /// Formats with .NET placeholders such as {0}; Android's uses Java ones such as %1$s, which
        /// string.Format leaves as they are.
        /// </summary>
        public virtual string GetString(int resId, params object[] formatArgs) => string.Format(GetString(resId), formatArgs);

        public virtual Java.Lang.Object GetSystemService(string name) => Device.Device.GetSystemService(name);

        public virtual ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode) => Device.SharedPreferences.Get(name);

        public virtual void StartActivity(Intent intent) => Device.Device.Current?.StartActivity(this, intent);
        public virtual ComponentName StartService(Intent service) => Device.Device.Current?.StartService(this, service);
    }

    public class ContextWrapper : Context
    {
        public ContextWrapper(Context @base) { BaseContext = @base; }
        protected ContextWrapper() { }
        public virtual Context BaseContext { get; private set; }
        protected virtual void AttachBaseContext(Context @base) { BaseContext = @base; }
        // The device attaches a base context to each activity and service it creates.
        internal void Attach(Context @base) => AttachBaseContext(@base);
    }

    public class ContentResolver : Java.Lang.Object { }

    public class ComponentName : Java.Lang.Object
    {
        public ComponentName(Context context, Type type) { ClassName = type.FullName; }
        public string ClassName { get; }
    }

    public interface IServiceConnection
    {
        void OnServiceConnected(ComponentName name, Android.OS.IBinder service);
        void OnServiceDisconnected(ComponentName name);
    }

    public interface IDialogInterface
    {
        void Dismiss();
        void Cancel();
    }

    public enum DialogButtonType { Positive = -1, Negative = -2, Neutral = -3 }

    public class DialogClickEventArgs : EventArgs
    {
        public DialogClickEventArgs(int which) { Which = which; }
        public int Which { get; }
    }
}
