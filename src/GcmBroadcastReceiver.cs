/*
 * Receives GCM registration, message and retry broadcasts and hands them to GcmService through
 * GcmBroadcastReceiverBase. On registration the service keeps the first registration id in shared
 * preferences. It also reports the id to the web service, together with device and location values
 * read from SplashActivity statics. For incoming messages it reads the "m", "t" and "i" extras as
 * text, title and picture address. The text is saved as the last message, and a notification with
 * an expanded layout and the downloaded picture is posted. Unregistering blanks the saved id.
 */
using System;
using System.Net;
using Android.App;
using System.Xml.Serialization;
using Android.Webkit;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Content.Res;
using Android.Support.V4.App;
using System.Net.NetworkInformation;
using Android.Content.PM;
using Android.OS;
using Android.Support.V4.View;
using Android.Views;
using System.Text;
using Android.Text;
using Android.Text.Style;
using Android.Media;
using Android.Gms.Maps.Model;
using Android.Support.V4.Widget;
using Java.Lang;
using Java.Util;
using Android.Runtime;
using Android.Views.InputMethods;
using Android.Widget;
using Gcm.Client;
using Android.Provider;
namespace VelreNex
{
	[BroadcastReceiver (Permission = "com.google.android.c2dm.permission.SEND")]
	[IntentFilter (new string[]{ "com.google.android.c2dm.intent.RECEIVE" }, Categories = new string[]{ "@PACKAGE_NAME@" })]
	[IntentFilter (new string[]{ "com.google.android.c2dm.intent.REGISTRATION" }, Categories = new string[]{ "@PACKAGE_NAME@" })]
	[IntentFilter (new string[]{ "com.google.android.gcm.intent.RETRY" }, Categories = new string[]{ "@PACKAGE_NAME@" })]
	public class GcmBroadcastReceiver : GcmBroadcastReceiverBase<GcmService>
	{
		// Passed to GcmService's base constructor, which registers with GCM under these sender
		// ids.
		public static string[] SENDER_IDS = new string[] {"YOUR_SENDER_ID"};
	}

	[Service] //Must use the service tag
	public class GcmService : GcmServiceBase
	{
		protected ServiceConnection<Service2> service2Connection;

		public GcmService() : base(GcmBroadcastReceiver.SENDER_IDS){}

		protected override void OnRegistered (Android.Content.Context context, string registrationId)
		{
			try
			{
				// DeviceId is written only while it is empty, so the first registration id is kept
				// until OnUnRegistered blanks it; later ids are still reported to the server
				// below.
				ISharedPreferences devicePrefs = GetSharedPreferences("delta-pattern-574", FileCreationMode.Private);
				if (string.IsNullOrEmpty(devicePrefs.GetString("DeviceId", "")))
				{
					ISharedPreferencesEditor editor = devicePrefs.Edit();
					editor.PutString("DeviceId", registrationId);
					editor.Commit();
				}

				if (Plugin.Connectivity.CrossConnectivity.Current.IsConnected) {
					try
					{
						// Sends the Android id, the registration id, the platform "Android", the
						// language, latitude and longitude as strings, today's date and the mac
						// value; any failure here or above is swallowed, so registration errors
						// stay silent.
						SplashActivity.myServpref.notification (SplashActivity.androidid, registrationId, "Android", SplashActivity.lang, SplashActivity.latit.ToString(), SplashActivity.longit.ToString(), DateTime.Now.Date.ToString(), SplashActivity.mac);
					} catch 
					{
					}
					
				}
			}
			catch (System.Exception ) 
			{ 
			}
		}

		protected override void OnMessage (Android.Content.Context context, Android.Content.Intent intent)
		{
			// Each builder stays empty when its key is absent; AppendLine adds a line break after
			// every value, so a present key never yields an empty string.
			System.Text.StringBuilder desc = new System.Text.StringBuilder ();
			System.Text.StringBuilder title = new System.Text.StringBuilder ();
			System.Text.StringBuilder image = new System.Text.StringBuilder ();
			if (intent != null && intent.Extras != null) 
			{
				foreach (string key in intent.Extras.KeySet()) {
					if (key == "m") 
					{
						desc.AppendLine(intent.Extras.Get(key).ToString());
					}
					if(key == "t")
					{
						title.AppendLine(intent.Extras.Get(key).ToString());
					}
					if(key == "i")
					{
						image.AppendLine(intent.Extras.Get(key).ToString());
					}
				}

			}
			//Store the message
			ISharedPreferences settings = GetSharedPreferences(context.PackageName, FileCreationMode.Private);
			ISharedPreferencesEditor editor = settings.Edit();
			editor.PutString("last_msg", desc.ToString());
			editor.Commit();
			createNotification (title.ToString(), desc.ToString(), image.ToString());
		}
		protected override void OnUnRegistered (Android.Content.Context context, string registrationId)
		{
			// Writing an empty DeviceId lets the next OnRegistered store the new registration id.
			registrationId = "";
			ISharedPreferences devicePrefs = GetSharedPreferences("delta-pattern-574", FileCreationMode.Private);
			ISharedPreferences sharedPreferences = this.GetSharedPreferences(context.PackageName, FileCreationMode.Private);
			ISharedPreferencesEditor editor = devicePrefs.Edit();
			editor.PutString("DeviceId", registrationId);
			editor.Commit();
		}

		protected override void OnError (Android.Content.Context context, string errorId)
		{

		}
		private void createNotification(string title, string desc, string path)
		{
			// No notification is posted when the message had no "m" extra, because desc is then
			// empty.
			if (desc != "") 
			{
				RemoteViews contentViewS = new RemoteViews(this.ApplicationContext.PackageName, Resource.Layout.notification_bigview);
				contentViewS.SetTextViewText(Resource.Id.title, title);
				contentViewS.SetTextViewText(Resource.Id.desc, desc);

				Bitmap bitmap = null;
				// The download runs synchronously on the service's calling thread; any error
				// leaves bitmap null and the notification is still built.
				using (WebClient clienttop = new WebClient())
				{
					try
					{
						var data = clienttop.DownloadData (path);
						if (data != null && data.Length > 0) {
							bitmap = BitmapFactory.DecodeByteArray (data, 0, data.Length);
						}
					}
					catch (System.Exception ) {}
				}
				contentViewS.SetImageViewBitmap(Resource.Id.imgPreview, bitmap);

				var notificaIntent = new Intent(this, typeof(SplashActivity));
				PendingIntent.GetActivity(this, 0, notificaIntent, 0);
				contentViewS.SetOnClickPendingIntent(Resource.Id.line1, PendingIntent.GetActivity(this, 0, notificaIntent, 0));

				// The collapsed view shows title and desc with the version-dependent small icon;
				// BigContentView replaces the expanded view with the custom layout built above.
				var notification2 = new Android.App.Notification.Builder(this).SetContentTitle(title).SetContentText(desc).SetSmallIcon(getNotificationIcon()).SetContentIntent(PendingIntent.GetActivity(this, 0, notificaIntent, 0)).Build();
				// AutoCancel removes the notification when it is tapped; Defaults plays only the
				// default sound.
				notification2.Flags = NotificationFlags.AutoCancel;
				notification2.Defaults = NotificationDefaults.Sound;
				notification2.BigContentView = contentViewS;

				var nm = GetSystemService(Context.NotificationService) as NotificationManager;
				// The fixed id 1 means each new message replaces the previous notification instead
				// of adding another.
				nm.Notify(1, notification2);
			}
		}
		/// <summary>
		/// Devices on API 21 or later get icon_notification, older ones get icon; for example, API
		/// 19 returns icon.
		/// </summary>
		private int getNotificationIcon() {
			if((int)Android.OS.Build.VERSION.SdkInt >= 21)
				return Resource.Drawable.icon_notification;
			else
				return Resource.Drawable.icon;
		}
	}
}
