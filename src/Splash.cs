/*
 * Serves as the launcher screen. It makes sure location permission is granted, gets a position
 * from the network or GPS provider (or from coordinates saved on an earlier run), registers for
 * push notifications, and asks the web-service client whether this device's Android id belongs to
 * a known user before opening OfferListActivity. The same sequence runs in one of two places:
 * directly from OnCreate when fine location is already granted, or from OnRequestPermissionsResult
 * after the user answers the prompt. Results go into public static fields here and into static
 * members of Login, Signin and OfferListActivity, so they stay set after this activity finishes.
 * The offline case, the no-location case and each caught failure show an AlertDialog that leads to
 * ListBarcodeOffline or to a system settings screen.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.NetworkInformation;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Locations;
using Android.Net;
using Android.Net.Wifi;
using Android.OS;
using Android.Provider;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Support.V4.Content;
using Android.Telephony;
using Android.Views;
using Android.Widget;
using Gcm.Client;
using Java.Lang;
using Org.Json;
using Plugin.Connectivity;
using Environment = System.Environment;
using Signature = Android.Content.PM.Signature;
using XamarinShortcutBadger;

namespace VelreNex
{
    /// <summary>
    /// Carries a latitude and longitude as strings, the same text form this activity uses for
    /// coordinates.
    /// </summary>
    public class UpdatingEventArgs : EventArgs
    {
        public string latit;
        public string longit;
    }

       /// <summary>
       /// MainLauncher makes this the entry activity. Listing Orientation in ConfigurationChanges
       /// means a rotation calls OnConfigurationChanged instead of recreating the activity, so a
       /// running OnCreate, including its await loops, is not restarted.
       /// </summary>
       [Activity(Theme = "@style/Theme.Splash", MainLauncher = true, ConfigurationChanges = ConfigChanges.Locale|ConfigChanges.Orientation,ScreenOrientation = ScreenOrientation.Portrait)]
    public class SplashActivity : Activity, ILocationListener
        {
            /// <summary>
            /// These are static, so their values survive Finish() for as long as the process lives
            /// and can be read through the class name without an instance.
            /// </summary>
            public static string androidid;
            public static string email;
            public static string mac;
            public static int currentapiVersion;
            public static string lang;

            /// <summary>
            /// latit/longit always follow the newest fix, while latitmain/longitmain follow it only
            /// when OfferListActivity.buttonsearchmapset is false (see OnLocationChanged). All of
            /// them come from double.ToString, which uses the current culture, so 12.5 may be
            /// stored as "12,5".
            /// </summary>
            public static string latit;
            public static string longitmain;
            public static string latitmain;
            public static string longit;
            public static string ipp;
            /// <summary>
            /// Holds the first and last name joined by a space, or a not-signed-in label when the
            /// lookup returns no user.
            /// </summary>
            public static string namelastname;
            public static string country;
            public static string firstname;
            public static string lastname;
            public static string phone;
           
            public Location location;
            public string errormessage;
            /// <summary>
            /// Starts true. It becomes false when both providers are disabled, or when there is no
            /// fix and no saved file. A successful read of the saved file sets it back to true. It
            /// then chooses between the sign-in path and the location alert.
            /// </summary>
            private bool checklocation = true;
            
            /// <summary>
            /// This request code is passed to RequestPermissions and matched in
            /// OnRequestPermissionsResult, which ignores any other code.
            /// </summary>
            private const int RequestLocationId = 0;
           
            /// <summary>
            /// All of these are requested in one prompt, and grantResults comes back in this order,
            /// so index 0 is AccessCoarseLocation. Only the location, storage and phone-state
            /// entries are runtime permissions; the rest are granted at install.
            /// </summary>
            readonly string[] PermissionsLocation =
            {
                Android.Manifest.Permission.AccessCoarseLocation,
                Android.Manifest.Permission.AccessFineLocation,
                Android.Manifest.Permission.ReceiveBootCompleted,
                Android.Manifest.Permission.Internet,
                Android.Manifest.Permission.WriteExternalStorage,
                Android.Manifest.Permission.AccessNetworkState,
                Android.Manifest.Permission.AccessWifiState,
                Android.Manifest.Permission.ReadPhoneState
            };
            /// <summary>
            /// This is the only permission checked before prompting. If fine location is already
            /// granted, startup runs at once whatever the state of the other entries.
            /// </summary>
            private const string permission = Android.Manifest.Permission.AccessFineLocation;

            LocationManager locationManager;
            public static bool isConnected = false;
            /// <summary>
            /// Set true only when the coordinates were loaded from the saved file; nothing here
            /// sets it back to false.
            /// </summary>
            public static bool checkrecovery = false;

            /// <summary>
            /// A single client instance is created when the class is first used. Both startup paths
            /// call userinf1 on it and wait for its result directly, without awaiting.
            /// </summary>
            public static MyWebService.fendevio myServpref = new MyWebService.fendevio();
            /// <summary>
            /// These endpoint strings are public static and not readonly, so they can be reassigned
            /// at run time.
            /// </summary>
            public static string urlwebservice = "https://app.example/webservice/soap_server.php?wsdl";
            public static string urlclients = "http://app.example/client/";
            public static string urlpublic = "http://app.example/";

            /// <summary>
            /// Copying this struct copies the three array references, so the copies share the same
            /// array contents.
            /// </summary>
            public struct industrydata
            {
                public string[] industry_id;
                public string[] industry;
                public string[] parent;
            }
        
        /// <summary>
        /// ''''''''' Detact device rotation and stop it
        /// </summary>
        /// <param name="newConfig"></param>
        public override void OnConfigurationChanged(Android.Content.Res.Configuration newConfig)
        {
            // The base call comes first, as Android requires. Because the activity attribute
            // handles Orientation itself, a turn to landscape arrives here and is reverted by
            // requesting portrait again.
            base.OnConfigurationChanged(newConfig);

            if (newConfig.Orientation == Android.Content.Res.Orientation.Landscape)
            {
                this.RequestedOrientation = ScreenOrientation.Portrait;
            }
        }

        protected override async void OnCreate(Bundle bundle)
        {
            // base.OnCreate must run before the first await below. The method returns to Android
            // at that await, and Android expects the super call to have run within onCreate.
            base.OnCreate(bundle);
            

            this.RequestedOrientation = ScreenOrientation.Portrait;

            // Both indexes are reset to 0 on every launch, so no value from earlier in the same
            // process carries over.
            OfferLists.resumeindex = 0;
            CategoryList.resumeindexcategory = 0;
            // Parses the SDK level string; for example "21" gives 21. The value is later compared
            // with 14 to decide whether to run the GCM checks.
            currentapiVersion = Convert.ToInt16(Build.VERSION.Sdk);
            // Any exception in this try that the inner catches do not handle ends in the catch at
            // the bottom, which shows the location alert. This includes exceptions from the
            // provider queries and polling loops.
            try
            {
                // When fine location is missing, the prompt is shown and this method does nothing
                // more; startup then continues in OnRequestPermissionsResult. The rationale branch
                // and the following line send the same request.
                if (ContextCompat.CheckSelfPermission(this, permission) != (int)Permission.Granted)
                {
                    if (ActivityCompat.ShouldShowRequestPermissionRationale(this, permission))
                    {
                        ActivityCompat.RequestPermissions(this, PermissionsLocation, RequestLocationId);
                    }
                    ActivityCompat.RequestPermissions(this, PermissionsLocation, RequestLocationId);
                }
                else
                {
                    NetworkInfo activeConnection = ((ConnectivityManager)this.GetSystemService(ConnectivityService)).ActiveNetworkInfo;
                    LocationManager mlocManager = (LocationManager)GetSystemService(LocationService);
                    WifiManager m_wm = (WifiManager)GetSystemService(WifiService);
                    mac = m_wm.ConnectionInfo.MacAddress;
                   
                    // With both providers off, checklocation becomes false, but the saved-file
                    // branch below can still set it back to true.
                    if (!mlocManager.IsProviderEnabled(LocationManager.GpsProvider) && !mlocManager.IsProviderEnabled(LocationManager.NetworkProvider))
                    {
                        checklocation = false;
                    }
                    // An empty Criteria with enabledOnly true lets GetBestProvider pick any
                    // enabled provider. If that provider's last known fix is not null, the wait
                    // loops below end at once.
                    Criteria criteria = new Criteria();
                    string bestProvider = mlocManager.GetBestProvider(criteria, true);
                    Location location = mlocManager.GetLastKnownLocation(bestProvider);
                    // The network provider is tried first: when both providers are enabled, only
                    // this branch runs. Updates are requested with 0 ms and 0 m thresholds, so
                    // OnLocationChanged receives every fix.
                    if (mlocManager.IsProviderEnabled(LocationManager.NetworkProvider))
                    {
                        mlocManager.RequestLocationUpdates(LocationManager.NetworkProvider, 0, 0f,  this);
                        var watch = new System.Diagnostics.Stopwatch();
                        watch.Start();
                        // Polls every 100 ms for at most 60 seconds, about 600 checks, and stops
                        // as soon as the provider reports a last known location. It reads the
                        // provider directly, not the fields OnLocationChanged fills.
                        while (watch.Elapsed < TimeSpan.FromSeconds(60) && (location == null))
                        {
                            // Waits without holding the main thread, so location updates can arrive.
                            await System.Threading.Tasks.Task.Delay(100);
                            location = mlocManager.GetLastKnownLocation(LocationManager.NetworkProvider);
                        }
                        watch.Stop();

                    }
                    else if (mlocManager.IsProviderEnabled(LocationManager.GpsProvider))
                    {
                        // This is the GPS fallback, used only when the network provider is
                        // disabled; it has the same 60-second, 100 ms polling.
                        mlocManager.RequestLocationUpdates(LocationManager.GpsProvider, 0, 0f,  this);
                        var watch = new System.Diagnostics.Stopwatch();
                        watch.Start();
                        while (watch.Elapsed < TimeSpan.FromSeconds(60) && (location == null))
                        {
                            // Waits without holding the main thread, so location updates can arrive.
                            await System.Threading.Tasks.Task.Delay(100);
                            location = mlocManager.GetLastKnownLocation(LocationManager.GpsProvider);
                        }
                        watch.Stop();
                    }

                    // When there is no connection, the location gathered above is not used, and
                    // only the connection-error dialog is shown.
                    if (CrossConnectivity.Current.IsConnected)
                    {
                        // Clears the static offer lists, so no offers from an earlier launch in
                        // the same process remain there.
                        OfferListActivity.offersnearby = null;
                        OfferListActivity.offers = null;

                        try
                        {
                            // With no live fix, the coordinates saved on an earlier successful
                            // launch are reused.
                            if (location == null)
                            {
                                string fileContents = "";
                                string path = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), "myFile.xml");
                                if (File.Exists(path))
                                {
                                    using (StreamReader reader = new StreamReader(path))
                                    {
                                        fileContents = reader.ReadToEnd();
                                    }

                                    var doc = new XmlDocument();
                                    // A null XmlResolver stops the parser from resolving external
                                    // references such as a DTD.
                                    doc.XmlResolver = null;
                                    doc.LoadXml(fileContents);

                                    // Selects the root Add element written below. Attributes are
                                    // read by position, so index 0 must be lat and index 1 lon,
                                    // the order SetAttribute uses when saving. If there is no Add
                                    // root, Item(0) is null and the exception is handled by the
                                    // catch that shows the connection error.
                                    var xnl = doc.SelectNodes("/Add");
                                    latit = xnl.Item(0).Attributes.Item(0).Value;
                                    longit = xnl.Item(0).Attributes.Item(1).Value;
                                    latitmain = latit;
                                    longitmain = longit;
                                    // country and lang get the same fixed values as on the
                                    // live-fix path.
                                    country = "Iran";
                                    lang = "6";
                                    // checkrecovery records that the coordinates came from the
                                    // file. checklocation is forced true so sign-in goes ahead
                                    // even when both providers were off.
                                    checkrecovery = true;
                                    checklocation = true;
                                }
                                else
                                {
                                    // There is no fix and no saved file, so the location alert is
                                    // shown further down.
                                    checklocation = false;
                                }
                            }
                            // Saves the fresh fix as one Add element with lat and lon attributes,
                            // for example <Add lat="12.5" lon="-3.25" />, so a later launch
                            // without a fix can fall back to it.
                            if (location != null)
                            {
                                latit = location.Latitude.ToString();
                                longit = location.Longitude.ToString();
                                latitmain = latit;
                                longitmain = longit;
                                var doc = new XmlDocument();
                                var element = (XmlElement)doc.AppendChild(doc.CreateElement("Add"));
                                element.SetAttribute("lat", latit);
                                element.SetAttribute("lon", longit);

                                var savePath = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), "myFile.xml");
                                // doc.Save writes the same path again right after, so its output
                                // is what the next launch reads.
                                File.WriteAllText(savePath, doc.OuterXml);
                                doc.Save(savePath);
                                File.Exists(savePath);
                                country = "Iran";

                                lang = "6";

                                androidid = Android.Provider.Settings.Secure.GetString(this.ContentResolver, Android.Provider.Settings.Secure.AndroidId);
                            }

                            // True when at least one provider was enabled and coordinates were
                            // found, or when saved coordinates were loaded. Otherwise the location
                            // alert is shown.
                            if (checklocation)
                            {
                               
                                // Clears the launcher badge count and starts the two background
                                // services before signing in.
                                Badger.Remove(this);
                                StartService(new Intent(this, typeof(Service1)));
                                StartService(new Intent(this, typeof(Service2)));

                                this.RequestedOrientation = ScreenOrientation.Portrait;
                                androidid = Android.Provider.Settings.Secure.GetString(this.ContentResolver, Android.Provider.Settings.Secure.AndroidId);
                                // The GCM device and manifest checks run only on API levels above
                                // 14.
                                if (currentapiVersion > 14)
                                {
                                    //Check whether the device is OK with GCM.
                                    GcmClient.CheckDevice(this);
                                    //Check if the application has the right permissions.
                                    GcmClient.CheckManifest(this);
                                }
                                // Both branches make the same two calls, so a stored DeviceId in
                                // these preferences does not change what runs; registration is
                                // requested on every launch.
                                if (string.IsNullOrEmpty(this.GetSharedPreferences("delta-pattern-574", Android.Content.FileCreationMode.Private).GetString("DeviceId", "")))
                                {
                                    //Register for push notifications.
                                    GcmClient.Register(this, GcmBroadcastReceiver.SENDER_IDS);
                                    GcmClient.SetRegisteredOnServer(this, true);
                                }
                                else
                                {
                                    GcmClient.Register(this, GcmBroadcastReceiver.SENDER_IDS);
                                    GcmClient.SetRegisteredOnServer(this, true);

                                }
                                // Reads the id again if Settings.Secure returned null above.
                                if (androidid == null)
                                {
                                    androidid = Android.Provider.Settings.Secure.GetString(this.ContentResolver, Android.Provider.Settings.Secure.AndroidId);
                                }

                                try
                                {
                                    // A non-null result is treated as a signed-in user and null as
                                    // not signed in. An exception from this call or the steps
                                    // after it shows the offline dialog.
                                    MyWebService.infuser_new userinfo = myServpref.userinf1(androidid);
                                    
                                        if (userinfo != null)
                                        {
                                            Login.usertrust = true;
                                            Signin.usertrust = true;
                                            Login.email_login = userinfo.email;
                                            email = userinfo.email;
                                            // Both location paths above set country to "Iran", so
                                            // within this method the hard-coded label is the one
                                            // used. The resource string applies only if country
                                            // holds another value.
                                            if (country == "Iran")
                                            {
                                                OfferListActivity.Sections[1] = "خروج";
                                            }
                                            else
                                            {
                                                OfferListActivity.Sections[1] = GetString(Resource.String.logout);
                                            }

                                            // Joins the names with one space; for example "Ann"
                                            // and "Lee" give "Ann Lee".
                                            namelastname = userinfo.firstname + " " + userinfo.lastname;
                                            firstname = userinfo.firstname;
                                            lastname = userinfo.lastname;
                                            phone = userinfo.phone;
                                        }
                                        else
                                        {
                                            // Clears the sign-in flags and email, so later screens
                                            // see an unauthenticated user.
                                            Login.usertrust = false;
                                            Signin.usertrust = false;
                                            email = null;
                                        
                                            if (country == "Iran")
                                            {
                                                OfferListActivity.Sections[1] = "ورود";
                                                namelastname = "شما وارد سیستم نشده اید!";
                                            }
                                            else
                                            {
                                                OfferListActivity.Sections[1] = GetString(Resource.String.login);
                                                namelastname = GetString(Resource.String.namelastnamme);
                                            }
                                        }
                                        Intent intent = new Intent(this, typeof(OfferListActivity));
                                        // default(ActivityFlags) is 0, which replaces any flags on
                                        // the intent with none. Finish then removes the splash, so
                                        // Back does not return to it.
                                        intent.SetFlags(default(ActivityFlags));
                                        StartActivity(intent);
                                        Finish();
                                    }
                                    
                                
                                catch
                                {
                                    // The dialog is built inside RunOnUiThread because it creates
                                    // and shows views.
                                    RunOnUiThread(() =>
                                    {
                                         AlertDialog alertDialog22 = new AlertDialog.Builder(this).Create();
                                         alertDialog22.SetMessage(GetString(Resource.String.alert_for_offline));
                                         // The positive button continues to ListBarcodeOffline;
                                         // the second button opens the Wi-Fi settings screen and
                                         // closes this activity.
                                         alertDialog22.SetButton(GetString(Resource.String.conti), (s, e) =>
                                         {

                                             Finish();
                                             StartActivity(new Intent(this, typeof(ListBarcodeOffline)));

                                         });
                                         alertDialog22.SetButton2(GetString(Resource.String.locationsetting), (s, e) =>
                                         {
                                             StartActivity(new Intent(Android.Provider.Settings.ActionWifiSettings));
                                             GC.Collect();
                                             Finish();
                                         });
                                         alertDialog22.Show();
                                        // AlertDialog.GetButton returns the buttons only after
                                        // Show, so their backgrounds are set after it.
                                        alertDialog22.GetButton((int)DialogButtonType.Positive).SetBackgroundResource(Resource.Drawable.back_item_rectangle);
                                        alertDialog22.GetButton((int)DialogButtonType.Negative).SetBackgroundResource(Resource.Drawable.back_item_rectangle);
                                     
                                     });
                                }

                            }
                            else
                            {
                                // There are no usable coordinates. The second button opens the
                                // location source settings instead of Wi-Fi.
                                AlertDialog alertDialog2 = new AlertDialog.Builder(this).Create();
                                alertDialog2.SetMessage(GetString(Resource.String.alert_for_location));
                                alertDialog2.SetButton(GetString(Resource.String.conti), (s, e) =>
                                {

                                    Finish();
                                    StartActivity(new Intent(this, typeof(ListBarcodeOffline)));

                                });
                                alertDialog2.SetButton2(GetString(Resource.String.locationsetting), (s, e) =>
                                {
                                    StartActivity(new Intent(Android.Provider.Settings.ActionLocationSourceSettings));
                                    GC.Collect();
                                    Finish();
                                });

                                alertDialog2.Show();
                                alertDialog2.GetButton((int)DialogButtonType.Positive).SetBackgroundResource(Resource.Drawable.back_item_rectangle);
                                alertDialog2.GetButton((int)DialogButtonType.Negative).SetBackgroundResource(Resource.Drawable.back_item_rectangle);
                            }
                        }

                        catch
                        {
                            // Handles failures such as reading, parsing or writing the coordinate
                            // file, or building the dialogs above. The sign-in flags are cleared
                            // and the connection-error dialog, with a single OK button, is shown.
                            Login.usertrust = false;
                            Signin.usertrust = false;
                            AlertDialog alertDialog22 = new AlertDialog.Builder(this).Create();
                            alertDialog22.SetMessage(GetString(Resource.String.connectionerr));
                            alertDialog22.SetButton(GetString(Resource.String.myok), (s, e) =>
                            {

                                Finish();
                                StartActivity(new Intent(this, typeof(ListBarcodeOffline)));

                            });
                            alertDialog22.Show();
                            alertDialog22.GetButton((int)DialogButtonType.Positive).SetBackgroundResource(Resource.Drawable.back_item_rectangle);

                        }
                    }
                    else
                    {
                        // No network connection: only an OK button, which leads to
                        // ListBarcodeOffline.
                        AlertDialog alertDialog2 = new AlertDialog.Builder(this).Create();
                        alertDialog2.SetMessage(GetString(Resource.String.connectionerr));
                        alertDialog2.SetButton(GetString(Resource.String.myok), (s, e) =>
                        {

                            Finish();
                            StartActivity(new Intent(this, typeof(ListBarcodeOffline)));

                        });
                        alertDialog2.Show();
                        alertDialog2.GetButton((int)DialogButtonType.Positive).SetBackgroundResource(Resource.Drawable.back_item_rectangle);
                    }
                }
            }
            catch (System.Exception)
            {
                // Reached by exceptions thrown before the connectivity check, such as from the
                // provider queries. The dialog offers only the continue button, and its background
                // is left as it is.
                AlertDialog alertDialog2 = new AlertDialog.Builder(this).Create();
                alertDialog2.SetMessage(GetString(Resource.String.alert_for_location));
                alertDialog2.SetButton(GetString(Resource.String.conti), (s, e) =>
                {
                    Finish();
                    StartActivity(new Intent(this, typeof(ListBarcodeOffline)));
                });
                alertDialog2.Show();
            }
        }
        /// <summary>
        /// Called for each update requested above. latit/longit are always replaced, but
        /// latitmain/longitmain change only while OfferListActivity.buttonsearchmapset is false, so
        /// otherwise they keep the value set elsewhere.
        /// </summary>
        public void OnLocationChanged(Location location)
        {
            latit = location.Latitude.ToString();
            longit = location.Longitude.ToString();
            if (OfferListActivity.buttonsearchmapset == false)
            {
                latitmain = latit;
                longitmain = longit;
            }
        }
        /// <summary>
        /// Repeats OnCreate's startup sequence once the permission prompt is answered. There is no
        /// outer catch here. The inner try also covers the badge, services and GCM calls, and the
        /// offer list is opened with NewTask.
        /// </summary>
        public override async void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults)
        {
            if (requestCode == RequestLocationId)
            {
                // Continues only when the first result, for AccessCoarseLocation, is Granted.
                // Otherwise the method returns and the splash stays on screen.
                if (grantResults != null && grantResults.Length > 0 && grantResults[0] == Permission.Granted)
                {
                    NetworkInfo activeConnection = ((ConnectivityManager)this.GetSystemService(ConnectivityService)).ActiveNetworkInfo;
                    LocationManager mlocManager = (LocationManager)GetSystemService(LocationService);
                    WifiManager m_wm = (WifiManager)GetSystemService(WifiService);
                    mac = m_wm.ConnectionInfo.MacAddress;
                    
                    // Same provider check as in OnCreate: with both providers off, only the saved
                    // file can enable sign-in.
                    if (!mlocManager.IsProviderEnabled(LocationManager.GpsProvider) && !mlocManager.IsProviderEnabled(LocationManager.NetworkProvider))
                    {
                        checklocation = false;
                    }
                    Criteria criteria = new Criteria();
                    string bestProvider = mlocManager.GetBestProvider(criteria, true);
                    Location location = mlocManager.GetLastKnownLocation(bestProvider);
                    // Same network-first choice and 60-second, 100 ms polling as in OnCreate.
                    if (mlocManager.IsProviderEnabled(LocationManager.NetworkProvider))
                    {
                        mlocManager.RequestLocationUpdates(LocationManager.NetworkProvider, 0, 0f,  this);
                        var watch = new System.Diagnostics.Stopwatch();
                        watch.Start();
                        while (watch.Elapsed < TimeSpan.FromSeconds(60) && (location == null))
                        {
                            // Waits without holding the main thread, so location updates can arrive.
                            await System.Threading.Tasks.Task.Delay(100);
                            location = mlocManager.GetLastKnownLocation(LocationManager.NetworkProvider);
                        }
                        watch.Stop();

                    }
                    else if (mlocManager.IsProviderEnabled(LocationManager.GpsProvider))
                    {
                        mlocManager.RequestLocationUpdates(LocationManager.GpsProvider, 0, 0f,  this);
                        var watch = new System.Diagnostics.Stopwatch();
                        watch.Start();
                        while (watch.Elapsed < TimeSpan.FromSeconds(60) && (location == null))
                        {
                            // Waits without holding the main thread, so location updates can arrive.
                            await System.Threading.Tasks.Task.Delay(100);
                            location = mlocManager.GetLastKnownLocation(LocationManager.GpsProvider);
                        }
                        watch.Stop();
                    }

                    if (CrossConnectivity.Current.IsConnected)
                    {
                        OfferListActivity.offersnearby = null;
                        OfferListActivity.offers = null;

                        try
                        {
                            // Same saved-file fallback as in OnCreate. A malformed file is handled
                            // by the catch that shows the connection error.
                            if (location == null)
                            {
                                string fileContents = "";
                                string path = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), "myFile.xml");
                                if (File.Exists(path))
                                {
                                    using (StreamReader reader = new StreamReader(path))
                                    {
                                        fileContents = reader.ReadToEnd();
                                    }

                                    var doc = new XmlDocument();
                                    doc.XmlResolver = null;
                                    doc.LoadXml(fileContents);

                                    var xnl = doc.SelectNodes("/Add");
                                    latit = xnl.Item(0).Attributes.Item(0).Value;
                                    longit = xnl.Item(0).Attributes.Item(1).Value;
                                    latitmain = latit;
                                    longitmain = longit;
                                    country = "Iran";
                                    lang = "6";
                                    checkrecovery = true;
                                    checklocation = true;
                                }
                                else
                                {
                                    checklocation = false;
                                }
                            }
                            // Same persistence of a live fix into the coordinate file.
                            if (location != null)
                            {
                                latit = location.Latitude.ToString();
                                longit = location.Longitude.ToString();
                                latitmain = latit;
                                longitmain = longit;
                                var doc = new XmlDocument();
                                var element = (XmlElement)doc.AppendChild(doc.CreateElement("Add"));
                                element.SetAttribute("lat", latit);
                                element.SetAttribute("lon", longit);

                                var savePath = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), "myFile.xml");
                                File.WriteAllText(savePath, doc.OuterXml);
                                doc.Save(savePath);
                                File.Exists(savePath);
                                country = "Iran";

                                lang = "6";

                                androidid = Android.Provider.Settings.Secure.GetString(this.ContentResolver, Android.Provider.Settings.Secure.AndroidId);
                            }

                            if (checklocation)
                            {
                                // This try also wraps the badge, service and GCM calls, so a
                                // failure in any of them shows the offline dialog rather than the
                                // connection error.
                                try
                                {
                                    Badger.Remove(this);
                                    StartService(new Intent(this, typeof(Service1)));
                                    StartService(new Intent(this, typeof(Service2)));

                                    this.RequestedOrientation = ScreenOrientation.Portrait;
                                    androidid = Android.Provider.Settings.Secure.GetString(this.ContentResolver, Android.Provider.Settings.Secure.AndroidId);
                                    if (currentapiVersion > 14)
                                    {
                                        //Check whether the device is OK with GCM.
                                        GcmClient.CheckDevice(this);
                                        //Check if the application has the right permissions.
                                        GcmClient.CheckManifest(this);
                                    }
                                    if (string.IsNullOrEmpty(this.GetSharedPreferences("delta-pattern-574", Android.Content.FileCreationMode.Private).GetString("DeviceId", "")))
                                    {
                                        //Register for push notifications.
                                        GcmClient.Register(this, GcmBroadcastReceiver.SENDER_IDS);
                                        GcmClient.SetRegisteredOnServer(this, true);
                                    }
                                    else
                                    {
                                        GcmClient.Register(this, GcmBroadcastReceiver.SENDER_IDS);
                                        GcmClient.SetRegisteredOnServer(this, true);

                                    }
                                    
                                    if (androidid == null)
                                    {
                                        androidid = Android.Provider.Settings.Secure.GetString(this.ContentResolver, Android.Provider.Settings.Secure.AndroidId);
                                    }

                                    
                                    // Blocking lookup by Android id: non-null means signed in,
                                    // null means not signed in.
                                    MyWebService.infuser_new userinfo = myServpref.userinf1(androidid);
                                    if (userinfo != null)
                                    {
                                        Login.usertrust = true;
                                        Signin.usertrust = true;
                                        Login.email_login = userinfo.email;
                                        email = userinfo.email;
                                        // country was set to "Iran" on both location paths above,
                                        // so the hard-coded label is used here.
                                        if (country == "Iran")
                                        {
                                            OfferListActivity.Sections[1] = "خروج";
                                        }
                                        else
                                        {
                                            OfferListActivity.Sections[1] = GetString(Resource.String.logout);
                                        }

                                        namelastname = userinfo.firstname + " " + userinfo.lastname;
                                        firstname = userinfo.firstname;
                                        lastname = userinfo.lastname;
                                        phone = userinfo.phone;
                                    }
                                    else
                                    {
                                        Login.usertrust = false;
                                        Signin.usertrust = false;
                                        email = null;

                                        if (country == "Iran")
                                        {
                                            OfferListActivity.Sections[1] = "ورود";
                                            namelastname = "شما وارد سیستم نشده اید!";
                                        }
                                        else
                                        {
                                            OfferListActivity.Sections[1] = GetString(Resource.String.login);
                                            namelastname = GetString(Resource.String.namelastnamme);
                                        }
                                    }
                                    Intent intent = new Intent(this, typeof(OfferListActivity));
                                    // NewTask is set here, while OnCreate clears the flags
                                    // instead.
                                    intent.SetFlags(ActivityFlags.NewTask);
                                    StartActivity(intent);
                                    Finish();
                                }
                                catch
                                {
                                    // No RunOnUiThread wrapper here, and the button backgrounds
                                    // are left at their defaults.
                                    AlertDialog alertDialog22 = new AlertDialog.Builder(this).Create();
                                    alertDialog22.SetMessage(GetString(Resource.String.alert_for_offline));
                                    alertDialog22.SetButton(GetString(Resource.String.conti), (s, e) =>
                                    {
                                        Finish();
                                        StartActivity(new Intent(this, typeof(ListBarcodeOffline)));
                                    });
                                    alertDialog22.SetButton2(GetString(Resource.String.locationsetting), (s, e) =>
                                    {
                                        StartActivity(new Intent(Android.Provider.Settings.ActionWifiSettings));
                                        GC.Collect();
                                        Finish();
                                    });
                                    alertDialog22.Show();
                                }
                            }
                            else
                            {
                                // Same location alert as in OnCreate, with the continue and
                                // location-settings buttons.
                                AlertDialog alertDialog2 = new AlertDialog.Builder(this).Create();
                                alertDialog2.SetMessage(GetString(Resource.String.alert_for_location));
                                alertDialog2.SetButton(GetString(Resource.String.conti), (s, e) =>
                                {

                                    Finish();
                                    StartActivity(new Intent(this, typeof(ListBarcodeOffline)));

                                });
                                alertDialog2.SetButton2(GetString(Resource.String.locationsetting), (s, e) =>
                                {
                                    StartActivity(new Intent(Android.Provider.Settings.ActionLocationSourceSettings));
                                    GC.Collect();
                                    Finish();
                                });

                                alertDialog2.Show();
                                alertDialog2.GetButton((int)DialogButtonType.Positive).SetBackgroundResource(Resource.Drawable.back_item_rectangle);
                                alertDialog2.GetButton((int)DialogButtonType.Negative).SetBackgroundResource(Resource.Drawable.back_item_rectangle);
                            }
                        }

                        catch
                        {
                            // Clears the sign-in flags before showing the connection error.
                            Login.usertrust = false;
                            Signin.usertrust = false;
                            AlertDialog alertDialog22 = new AlertDialog.Builder(this).Create();
                            alertDialog22.SetMessage(GetString(Resource.String.connectionerr));
                            alertDialog22.SetButton(GetString(Resource.String.myok), (s, e) =>
                            {

                                Finish();
                                StartActivity(new Intent(this, typeof(ListBarcodeOffline)));

                            });
                            alertDialog22.Show();
                            alertDialog22.GetButton((int)DialogButtonType.Positive).SetBackgroundResource(Resource.Drawable.back_item_rectangle);

                        }
                    }
                    else
                    {
                        // No network connection: shows the connection-error dialog with only an OK
                        // button.
                        AlertDialog alertDialog2 = new AlertDialog.Builder(this).Create();
                        alertDialog2.SetMessage(GetString(Resource.String.connectionerr));
                        alertDialog2.SetButton(GetString(Resource.String.myok), (s, e) =>
                        {

                            Finish();
                            StartActivity(new Intent(this, typeof(ListBarcodeOffline)));

                        });
                       alertDialog2.Show();
                        alertDialog2.GetButton((int)DialogButtonType.Positive).SetBackgroundResource(Resource.Drawable.back_item_rectangle);
                    }
                }
            }
        }

        /// <summary>
        /// Does nothing beyond the base call; the startup sequence is not run again on resume.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();
            

        }
        /// <summary>
        /// ILocationListener requires these three callbacks. Their bodies are empty, so a provider
        /// turned on or off after startup does not change checklocation or any stored coordinates.
        /// </summary>
        public void OnProviderDisabled(string provider)
        {
        }
        public void OnProviderEnabled(string provider)
        {
        }
        public void OnStatusChanged(string provider, Availability status, Bundle extras)
        {
        }

        /// <summary>
        /// Portrait is requested again here; this has no effect on the startup flow.
        /// </summary>
        protected override void OnPause()
        {
            base.OnPause();
          
            this.RequestedOrientation = ScreenOrientation.Portrait;

        }
        /////////// When Program pas being destroyed.
        protected override void OnDestroy()
        {
            // Requests portrait again after the base teardown, the same as the other lifecycle
            // callbacks.
            base.OnDestroy();
            this.RequestedOrientation = ScreenOrientation.Portrait;
        }
        /////// When it is being stoped
        protected override void OnStop()
        {
            // Requests portrait again when the activity stops.
            base.OnStop();
            this.RequestedOrientation = ScreenOrientation.Portrait;
        }
        /////// When it is being restart.
        protected override void OnRestart()
        {
            // Requests portrait again when the activity restarts; OnCreate's startup sequence is
            // not run again here.
            base.OnRestart();
            this.RequestedOrientation = ScreenOrientation.Portrait;
        }



    }

}
