// Stand-in for Android (Mono.Android): Android.Content.Intent, what the app asks the device to open.
using System;
using System.Collections.Generic;
using Android.OS;

namespace Android.Content
{
    [Flags]
    public enum ActivityFlags { ClearTop = 0x4000000, NewTask = 0x10000000, SingleTop = 0x20000000, NoHistory = 0x40000000 }

    public class Intent : Java.Lang.Object
    {
        public const string ActionView = "android.intent.action.VIEW";
        public const string ActionSend = "android.intent.action.SEND";
        public const string ActionChooser = "android.intent.action.CHOOSER";
        public const string ExtraText = "android.intent.extra.TEXT";
        public const string ExtraStream = "android.intent.extra.STREAM";
        public const string ExtraIntent = "android.intent.extra.INTENT";
        public const string ExtraTitle = "android.intent.extra.TITLE";

        Bundle extras;

        public Intent() { }
        public Intent(string action) { Action = action; }
        public Intent(string action, Android.Net.Uri uri) { Action = action; SetData(uri); }
        public Intent(Context packageContext, Type type) { Component = type; }
        public Intent(Intent other) { Data = other.Data; Action = other.Action; Component = other.Component; Type = other.Type; DataString = other.DataString; Flags = other.Flags; if (other.extras != null) extras = new Bundle(other.extras); }

        public string Action { get; set; }
        // The activity, service or receiver class the intent names (null for an action intent).
        public Type Component { get; set; }
        public string Type { get; set; }
        public string DataString { get; set; }
        public ActivityFlags Flags { get; set; }
        /// <summary>
        /// Hands back the intent's own bundle, so changes reach the intent; Android's Extras gives
        /// a copy.
        /// </summary>
        public Bundle Extras => extras;

        Bundle Put(string name, object value) { (extras ?? (extras = new Bundle())).Put(name, value); return extras; }
        public Intent PutExtra(string name, string value) { Put(name, value); return this; }
        public Intent PutExtra(string name, Java.Lang.Object value) { Put(name, value); return this; }
        public Intent PutExtra(string name, Java.Lang.ICharSequence value) { Put(name, value?.ToString()); return this; }
        public Android.Net.Uri Data { get; set; }
        /// <summary>
        /// Leaves Type as set; Android's SetData clears any type given earlier.
        /// </summary>
        public Intent SetData(Android.Net.Uri data) { Data = data; DataString = data?.ToString(); return this; }
        public Intent SetDataAndType(Android.Net.Uri data, string type) { SetData(data); Type = type; return this; }
        public string GetStringExtra(string name) => extras?.GetString(name);
        public bool HasExtra(string name) => extras != null && extras.ContainsKey(name);

        public Intent SetFlags(ActivityFlags flags) { Flags = flags; return this; }
        public Intent AddFlags(ActivityFlags flags) { Flags |= flags; return this; }
        /// <summary>
        /// Leaves Data as set; Android's SetType clears any data given earlier.
        /// </summary>
        public Intent SetType(string type) { Type = type; return this; }
        public Intent SetClass(Context packageContext, Type type) { Component = type; return this; }

        public static Intent CreateChooser(Intent target, string title) =>
            new Intent(ActionChooser).PutExtra(ExtraIntent, target).PutExtra(ExtraTitle, title);

        // How the device prints an intent that is not one of the app's classes.
        public override string ToString()
        {
            var s = Action + (DataString != null ? " " + DataString : "") + (Type != null ? " type=" + Type : "");
            if (extras != null)
                foreach (var k in extras.KeySet())
                    s += " " + k + "=" + extras.GetValue(k);
            return s;
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class BroadcastReceiverAttribute : Attribute
    {
        public string Permission { get; set; }
        public bool Enabled { get; set; }
        public bool Exported { get; set; }
    }

    public abstract class BroadcastReceiver : Java.Lang.Object
    {
        public abstract void OnReceive(Context context, Intent intent);
    }
}
