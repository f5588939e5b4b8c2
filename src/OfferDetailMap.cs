/*
 * Shows one offer, picked by index from OfferListActivity.offerfordisplay, together with one of
 * its display locations, picked by matching decoded display number. OnCreate resolves both from
 * the intent, picks a layout, fills the text views, starts a one-second countdown timer and builds
 * an image pager. It then places the location on a Google map through SetupMapIfNeeded, SetUpMap
 * and AddMarkersToMap. The static text and the displayIndex field are the shared keys that every
 * later lookup, including the timer callback, uses to reach the same offer and display. The Share
 * menu item captures the screen to a PNG on a worker thread and opens a share chooser.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Widget;
using UK.CO.Chrisjenx.Calligraphy;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.Support.V4.View;
using Android.Net;
using Android.Net.Wifi;
using Java.IO;
using System.Globalization;
using System.Timers;
using System.Threading;
using Android.Provider;
using System.IO;
using ShortcutBadgerBinding;
using Android;

namespace VelreNex
{
    /// <summary>
    /// Because orientation and screen-size changes are declared here, the activity is not recreated
    /// on rotation; OnConfigurationChanged receives them instead.
    /// </summary>
    [Activity(Label = "", Theme = "@style/MyTheme", ScreenOrientation = ScreenOrientation.Portrait, ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize)]
    public class OfferDetailMap : FragmentActivity
    {
        private ScrollView myView;
        /// <summary>
        /// Holds the "Code" extra, and every lookup parses it with Convert.ToInt16 as an index into
        /// OfferListActivity.offerfordisplay. It must therefore be a decimal number within Int16
        /// range and inside that list. Being static, it is shared by all instances of this
        /// activity.
        /// </summary>
        public static string text = "";
        /// <summary>
        /// Set just before the login screen is opened from the scan button, so other screens can
        /// tell that the login flow started here.
        /// </summary>
        public static bool offerdetaildetect = false;
        /// <summary>
        /// Static so the timer callback can reach it; each OnCreate rebinds it to the newest
        /// instance's view.
        /// </summary>
        static TextView textenddate;
        private GoogleMap mMap;
        /// <summary>
        /// Starts at 0 and is advanced by the matching loop in OnCreate; SetUpMap reads the same
        /// value later.
        /// </summary>
        private int displayIndex;
        private ShareActionProvider actionProvider;
        private string num_display_farsi;
        private ProgressDialog progressDialog;
        private System.Timers.Timer timer;

        /// <summary>
        /// Builds a file-scheme URI straight from the path; it is used for the shared screenshot.
        /// </summary>
        Android.Net.Uri getImageUri(System.String path)
        {
            return Android.Net.Uri.FromFile(new Java.IO.File(path));
        }

        /// <summary>
        /// If the device reports landscape, the activity requests portrait again, matching the
        /// Portrait orientation declared in the attribute.
        /// </summary>
        public override void OnConfigurationChanged(Configuration newConfig)
        {
            base.OnConfigurationChanged(newConfig);
            System.GC.Collect();
            if (newConfig.Orientation == Android.Content.Res.Orientation.Landscape)
            {
                RequestedOrientation = ScreenOrientation.Portrait;
            }
        }
        
        protected override void OnResume()
        {
            base.OnResume();
            System.GC.Collect();
            // A set barcode flag means the scan flow started from here has run, so this screen
            // closes instead of showing again.
            if (BarcodeActivity.barcodeflag)
            {
                Finish();
            }
        }
        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            // The title "Share" is the key that OnOptionsItemSelected compares against, so the two
            // strings must stay identical.
            menu.Add("Share").SetIcon(Resource.Drawable.sharemold).SetShowAsAction(ShowAsAction.Always);
            return base.OnCreateOptionsMenu(menu);
        }

        protected override void OnPause()
        {
            base.OnPause();
            OfferListActivity.backgroundhomeflag = false;
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            // Disposing stops further Elapsed callbacks. The timer is null when the try block in
            // OnCreate failed before creating it.
            if (timer != null)
            {
                timer.Dispose();
            }
        }

        protected override void AttachBaseContext(Context @base)
        {
            // Wraps the context so that Calligraphy's fontPath attribute and the default font take
            // effect in the inflated views.
            base.AttachBaseContext(CalligraphyContextWrapper.Wrap(@base));
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            // Create your application here
            CalligraphyConfig.InitDefault(new CalligraphyConfig.Builder().SetDefaultFontPath("Fonts/B Traffic_YasDL.com_0.ttf").SetFontAttrId(Resource.Attribute.fontPath).Build());
            // "TextDisplay" carries the display number as shown, and it is compared against the
            // HTML-decoded num_display of each display.
            text = Intent.GetStringExtra("Code") ?? "Data not available";
            string textdisplay = Intent.GetStringExtra("TextDisplay") ?? "Data not available";
            foreach (MyWebService.displayit display in OfferListActivity.offerfordisplay[Convert.ToInt16(text)].displays)
            {
                // This finds the index displayIndex of the display whose HTML-decoded num_display
                // equals the "TextDisplay" extra. If nothing matches, displayIndex ends equal to the
                // number of displays, so the lookups by displayIndex below throw and their catch
                // blocks absorb the error.
                num_display_farsi = display.num_display;
                // Decoding the stored HTML first lets entities in num_display match the plain text
                // of the extra.
                num_display_farsi = Html.FromHtml(display.num_display).ToString();
                if (textdisplay == num_display_farsi)
                {
                    break;
                }
                this.displayIndex = this.displayIndex + 1;
            }
            Window.SetWindowAnimations(0);
            ActionBar.SetDisplayShowHomeEnabled(true);
            ActionBar.SetDisplayHomeAsUpEnabled(true);
            DisplayMetrics metrics = Resources.DisplayMetrics;
            // Dividing pixels by dots per inch gives the physical size in inches on each axis.
            var widthInInches = metrics.WidthPixels / metrics.Xdpi;
            var heightInInches = metrics.HeightPixels / metrics.Ydpi;
            // Example: 1080 × 1920 px at 480 dpi gives 2.25 × 4 inches, so a diagonal of about
            // 4.59 inches, and the portrait "offerdetailmapinlarge" layout is used.
            var diagonalInches = Math.Sqrt(Math.Pow(widthInInches, 2) + Math.Pow(heightInInches, 2));

            // Screens with a diagonal above 6 inches use the offerdetailmapin layouts; smaller
            // ones use the offerdetailmapinlarge layouts. Each pair has a separate landscape
            // variant.
            if (diagonalInches > 6)
            {
                if (Resources.Configuration.Orientation == Android.Content.Res.Orientation.Landscape)
                {
                    SetContentView(Resource.Layout.offerdetailmapinland);
                }
                else
                {
                    SetContentView(Resource.Layout.offerdetailmapin);
                }
            }
            else
            {
                if (Resources.Configuration.Orientation == Android.Content.Res.Orientation.Landscape)
                {
                    SetContentView(Resource.Layout.offerdetailmapinlargeland);
                }
                else
                {
                    SetContentView(Resource.Layout.offerdetailmapinlarge);
                }
            }


            myView = (ScrollView)FindViewById(Resource.Id.mScroller);
            TextView textaddress = FindViewById<TextView>(Resource.Id.addressin);
            TextView textphone = FindViewById<TextView>(Resource.Id.phonein);
            TextView textwebsite = FindViewById<TextView>(Resource.Id.websitein);
            ViewPager imagepager = FindViewById<ViewPager>(Resource.Id.imagepagerin);
            TextView textofferdetail = FindViewById<TextView>(Resource.Id.offerdetailin);
            TextView textdescription = FindViewById<TextView>(Resource.Id.descriptionin);
            TextView textfineprint = FindViewById<TextView>(Resource.Id.fineprintin);
            textenddate = FindViewById<TextView>(Resource.Id.enddatein);
            Button codescan = FindViewById<Button>(Resource.Id.buttonin);
            // A user with trust set on either Login or Signin goes straight to the scanner. Anyone
            // else is sent to MainActivityLogin with the same title and code extras plus
            // "whereback", so that flow can return here.
            codescan.Click += (a, c) =>
            {
                if (Login.usertrust || Signin.usertrust )
                {
                    Intent barcode = new Intent(this, typeof(BarcodeActivity));
                    barcode.PutExtra("Code", "offerfordisplay");
                    barcode.PutExtra("Codetitle", this.ActionBar.Title);
                    StartActivity(barcode);
                }
                else
                {
                    Intent main = new Intent(this, typeof(MainActivityLogin));
                    main.PutExtra("whereback", "offerdetailmap");
                    main.PutExtra("Codetitle", this.ActionBar.Title);
                    main.PutExtra("Code", "offerfordisplay");
                    offerdetaildetect = true;
                    StartActivity(main);
                }
            };
            GenericFragmentPagerAdapter adapter;
            try
            {
                // Phone, website, address and city come from the selected display, while name,
                // description and fine print come from the offer itself.
                ISpanned phone = Html.FromHtml(OfferListActivity.offerfordisplay[Convert.ToInt16(text)].displays[displayIndex].phone);
                ISpanned website = Html.FromHtml(OfferListActivity.offerfordisplay[Convert.ToInt16(text)].displays[displayIndex].website);
                ISpanned address = Html.FromHtml(OfferListActivity.offerfordisplay[Convert.ToInt16(text)].displays[displayIndex].address);
                ISpanned name = Html.FromHtml(OfferListActivity.offerfordisplay[Convert.ToInt16(text)].name);
                ISpanned description = Html.FromHtml(OfferListActivity.offerfordisplay[Convert.ToInt16(text)].description);
                ISpanned fineprint = Html.FromHtml(OfferListActivity.offerfordisplay[Convert.ToInt16(text)].fineprint);
                ISpanned city = Html.FromHtml(OfferListActivity.offerfordisplay[Convert.ToInt16(text)].displays[displayIndex].city);
                // The three contact fields are filled only when all four decoded values, city
                // included, are non-null; otherwise they keep their layout text.
                if (address != null && city != null && phone != null && website != null)
                {
                    textaddress.Text = address.ToString();
                    textphone.Text = phone.ToString();
                    textwebsite.Text = website.ToString();
                }
                textofferdetail.Text = name.ToString();
                textdescription.Text = description.ToString();
                textfineprint.Text = fineprint.ToString();
                
                // Tapping the address opens a dialog with the full address text, which may be cut
                // off in the view.
                textaddress.Click += delegate
                {
                    RunOnUiThread(() =>
                        new AlertDialog.Builder(this)
                            .SetMessage(textaddress.Text).Show());
                };
                // This fires every 1000 ms on a thread-pool thread, not the UI thread, until
                // OnDestroy disposes it. OnTimedEvent therefore posts its text change through
                // RunOnUiThread.
                timer = new System.Timers.Timer(1000);
                timer.Elapsed += new ElapsedEventHandler(OnTimedEvent);
                timer.Enabled = true;
            }
            catch (Exception)
            {

            }
            int count;
            try
            {
                // A failed lookup, such as a null images array, is treated as no images.
                count = OfferListActivity.offerfordisplay[Convert.ToInt16(text)].images.Length;
            }
            catch (Exception)
            {
                count = 0;
            }
            // The pager always gets one fragment more than the image count, so 0 images give 1
            // page and 5 images give 6 pages. Counts above 5 match no case and leave the pager
            // without an adapter.
            switch (count)
            {
                case 0:
                    Android.Support.V4.App.Fragment[] fragments = { new PicFragmentOnMap() };
                    adapter = new GenericFragmentPagerAdapter(this.SupportFragmentManager, fragments);
                    imagepager.Adapter = adapter;
                    break;
                case 1:
                    Android.Support.V4.App.Fragment[] fragments1 = { new PicFragmentOnMap(), new pic2fragmentonmap() };
                    adapter = new GenericFragmentPagerAdapter(this.SupportFragmentManager, fragments1);
                    imagepager.Adapter = adapter;
                    break;
                case 2:
                    Android.Support.V4.App.Fragment[] fragments2 = { new PicFragmentOnMap(), new pic2fragmentonmap(), new pic3fragmentonmap() };
                    adapter = new GenericFragmentPagerAdapter(this.SupportFragmentManager, fragments2);
                    imagepager.Adapter = adapter;
                    break;
                case 3:
                    Android.Support.V4.App.Fragment[] fragments3 = { new PicFragmentOnMap(), new pic2fragmentonmap(), new pic3fragmentonmap(), new pic4fragmentonmap() };
                    adapter = new GenericFragmentPagerAdapter(this.SupportFragmentManager, fragments3);
                    imagepager.Adapter = adapter;
                    break;
                case 4:
                    Android.Support.V4.App.Fragment[] fragments4 = { new PicFragmentOnMap(), new pic2fragmentonmap(), new pic3fragmentonmap(), new pic4fragmentonmap(), new pic5fragmentonmap() };
                    adapter = new GenericFragmentPagerAdapter(this.SupportFragmentManager, fragments4);
                    imagepager.Adapter = adapter;
                    break;
                case 5:
                    Android.Support.V4.App.Fragment[] fragments6 = { new PicFragmentOnMap(), new pic2fragmentonmap(), new pic3fragmentonmap(), new pic4fragmentonmap(), new pic5fragmentonmap(),new pic6fragmentonmap() };
                    adapter = new GenericFragmentPagerAdapter(this.SupportFragmentManager, fragments6);
                    imagepager.Adapter = adapter;
                    break;
            }

            // The map is set up last, after displayIndex has been resolved, because the marker
            // position is read through it.
            SetupMapIfNeeded();
            // Setting a transparent colour as the icon hides the action bar icon while keeping the
            // up arrow enabled above.
            ActionBar.SetIcon(global::Android.Resource.Color.Transparent);
        }

        /// <summary>
        /// Works only while mMap is null, so repeat calls do nothing after a map has been obtained.
        /// The Map property yields null when the map is not ready, and in that case no marker is
        /// added.
        /// </summary>
        public void SetupMapIfNeeded()
        {
            if (mMap == null)
            {
                // The cast assumes the fragment with id mapin in the layout is a
                // SupportMapFragment.
                mMap = ((SupportMapFragment)SupportFragmentManager.FindFragmentById(Resource.Id.mapin)).Map;
                // Check if we were successful in obtaining the map.
                if (mMap != null)
                {
                    SetUpMap();
                }
            }
        }

        /// <summary>
        /// Clears the map, then places a single marker at the display's coordinates and moves the
        /// camera onto it.
        /// </summary>
        private void SetUpMap()
        {
            try
            {
                View view = SupportFragmentManager.FindFragmentById(Resource.Id.mapin).View;
                mMap.Clear();
                // Any parse or index failure below, such as bad coordinates or a bad displayIndex,
                // is swallowed by the outer catch and leaves the map without a marker.
                if (view.ViewTreeObserver.IsAlive)
                {
                    LatLngBounds.Builder builder = new LatLngBounds.Builder();
                    // Coordinates are stored as HTML text and decoded before parsing. The
                    // invariant culture requires a dot as the decimal separator, whatever the
                    // device locale.
                    string longitude = Html.FromHtml(OfferListActivity.offerfordisplay[Convert.ToInt16(text)].displays[displayIndex].longitude).ToString();
                    string latitude = Html.FromHtml(OfferListActivity.offerfordisplay[Convert.ToInt16(text)].displays[displayIndex].latitude).ToString();
                    string industry = Html.FromHtml(OfferListActivity.offerfordisplay[Convert.ToInt16(text)].iconname).ToString();
                    CameraUpdate cu;
                    // Both language branches parse and place the point in the same way.
                    if (SplashActivity.lang == "1" || SplashActivity.lang == "6")
                    {
                        double xlat = double.Parse(latitude, CultureInfo.InvariantCulture);
                        double ylong = double.Parse(longitude, CultureInfo.InvariantCulture);
                        builder.Include(new LatLng(xlat, ylong));
                        AddMarkersToMap(xlat, ylong, industry);
                    }
                    else
                    {
                        double xlat = double.Parse(latitude, CultureInfo.InvariantCulture);
                        double ylong = double.Parse(longitude, CultureInfo.InvariantCulture);
                        builder.Include(new LatLng(xlat, ylong));
                        AddMarkersToMap(xlat, ylong, industry);
                    }
                    // Bounds built from one point cover just that point, with 10 px padding. The
                    // Maps API throws if the map view has not been laid out yet, and the catch
                    // below handles that case.
                    cu = CameraUpdateFactory.NewLatLngBounds(builder.Build(), 10);
                    try
                    {
                        mMap.AnimateCamera(cu);
                    }
                    catch (Exception)
                    {
                        // The fallback centres the camera on the same point at zoom level 15
                        // instead of fitting bounds, which needs no layout size.
                        if (SplashActivity.lang == "1" || SplashActivity.lang == "6")
                        {
                            double xlat = double.Parse(latitude, CultureInfo.InvariantCulture);
                            double ylong = double.Parse(longitude, CultureInfo.InvariantCulture);
                            cu = CameraUpdateFactory.NewLatLngZoom(new LatLng(xlat, ylong), 15);
                            mMap.AnimateCamera(cu);
                        }
                        else
                        {
                            double xlat = double.Parse(latitude, CultureInfo.InvariantCulture);
                            double ylong = double.Parse(longitude, CultureInfo.InvariantCulture);
                            builder.Include(new LatLng(xlat, ylong));
                            cu = CameraUpdateFactory.NewLatLngZoom(new LatLng(xlat, ylong), 15);
                            mMap.AnimateCamera(cu);
                        }
                    }

                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The marker icon is looked up by name. The industry string must equal a field name in
        /// Resource.Drawable, such as a drawable file name without its extension.
        /// </summary>
        private void AddMarkersToMap(double lititute, double longitute, string industry)
        {
            Marker mapMarker = mMap.AddMarker(new MarkerOptions().SetPosition(new LatLng(lititute, longitute)));
            try
            {
                // For an unknown name, GetField returns null, and the dereference throws. The
                // marker then falls back to defaulticon.
                mapMarker.SetIcon(BitmapDescriptorFactory.FromResource((int)typeof(Resource.Drawable).GetField(industry).GetValue(null)));
            }
            catch (Exception)
            {
                mapMarker.SetIcon(BitmapDescriptorFactory.FromResource(Resource.Drawable.defaulticon));
            }
        }
        
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // The content is scrolled back to the top before acting on any menu item, so a
            // screenshot taken next starts at the top of the details.
            myView.ScrollTo(0, 0);
            if (item.TitleFormatted.ToString() == "Share")
            {
                // Iran uses fixed Persian dialog strings; other countries use the localized string
                // resources.
                if(SplashActivity.country=="Iran")
                progressDialog = ProgressDialog.Show(this, "لطفا صبر کنید...", "در حال بارگذاری ...", true); 
                else
                    progressDialog = ProgressDialog.Show(this, GetString(Resource.String.please_wait), GetString(Resource.String.loading), true); 
                // The file write runs off the UI thread so the progress dialog can appear; the
                // views are drawn on the UI thread. The dialog is dismissed on the UI thread once
                // the chooser has been started, or the share has failed.
                new Thread(new ThreadStart(() =>
                {
                    try
                    {
                    Intent share = new Intent(Intent.ActionSend);
                    share.SetType("*/*");
                    // Share function
                    string mPath = Android.OS.Environment.GetExternalStoragePublicDirectory(Android.OS.Environment.DirectoryPictures).AbsolutePath + Java.IO.File.Separator + "screenshot.png";

                    // Captures only the activity's content view, at its current width and height.
                    // A view that has not been laid out has zero size, and CreateBitmap then
                    // throws.
                    View v1 = this.Window.DecorView.FindViewById(Android.Resource.Id.Content);
                    using (Bitmap bitmap = Bitmap.CreateBitmap(v1.Width, v1.Height, Bitmap.Config.Argb8888))
                    {
                        Canvas canvas = new Canvas(bitmap);
                        var drawn = new ManualResetEventSlim();
                        RunOnUiThread(() => { v1.Draw(canvas); drawn.Set(); });
                        // Waiting here keeps the bitmap from being compressed before the UI thread
                        // has finished drawing into it.
                        drawn.Wait();
                        using (var os = new FileStream(mPath, FileMode.Create))
                        {
                            // PNG is lossless, so the quality value 50 is ignored. The file is
                            // overwritten on each share at the same path in the public Pictures
                            // folder.
                            bitmap.Compress(Bitmap.CompressFormat.Png, 50, os);
                            os.Flush();
                            os.Close();
                        }
                    }
                    IList<ResolveInfo> resInfo = PackageManager.QueryIntentActivities(share, 0);

                    foreach (ResolveInfo info in resInfo)
                    {
                        if ((info.ActivityInfo.PackageName == "com.facebook.katana"))
                        {
                            share.SetType("image/*");
                            Android.Net.Uri uri = getImageUri(mPath);
                            share.PutExtra(Intent.ExtraStream, uri);
                        }
                        else
                        {
                            if (SplashActivity.country == "Iran")
                            {
                                // A fixed Persian message with a store link is built from inline
                                // HTML, and the resulting spanned text is attached as ExtraText.
                                ISpanned sharetxt = Html.FromHtml("<!DOCTYPE html><html><head><meta http-equiv='Content-Type' content='text/html; charset=utf-8' /></head><body><p>سلام<br>من این پیشنهاد را دیدم و من فکر میکنم شما هم علاقه مند هستید.<br>کلیک<a href='https://play.google.com/store/apps/details?id=com.Sign'> اینجا </a>برای دانلود نرم افزار.</p></body></html>");
                                share.PutExtra(Intent.ExtraText, sharetxt);
                            }
                            else
                            {
                                // Builds the same message from localized string resources around
                                // the store link.
                                ISpanned sharetxt = Html.FromHtml("<!DOCTYPE html><html><head><meta http-equiv='Content-Type' content='text/html; charset=utf-8' /></head><body><p>" + GetString(Resource.String.hello) + "<br>" + GetString(Resource.String.send_offer_intro) + "<br>" + GetString(Resource.String.send_offer_purpose) + "<a href='https://play.google.com/store/apps/details?id=com.Sign'> " + GetString(Resource.String.send_offer_click) + " </a>" + GetString(Resource.String.send_offer_download) + "</p></body></html>");
                                share.PutExtra(Intent.ExtraText, sharetxt);
                            }
                        }
                    }
                    // The chooser title follows the same country rule as the progress dialog.
                    if (SplashActivity.country == "Iran")
                    StartActivity(Intent.CreateChooser(share, "یکی از آیتم ها را برای اشتراک گذاری انتخاب کنید")); 
                    else
                        StartActivity(Intent.CreateChooser(share, GetString(Resource.String.share_text)));
                    }
                    catch (Exception)
                    {
                        // Nothing is shared when the picture or the chooser fails.
                    }
                    // Runs whether sharing succeeded or failed, so the dialog never stays on
                    // screen after the worker thread ends.
                    RunOnUiThread(() => { progressDialog.Dismiss(); });
                })).Start();
            }
            int id = item.ItemId;
            // The up arrow enabled in OnCreate arrives as Home, and it simply closes this screen.
            if (id == Android.Resource.Id.Home)
            {
                Finish();
            }
            return base.OnOptionsItemSelected(item);
        }

        /// <summary>
        /// Runs on a timer thread once a second and rebuilds the countdown text from the offer's
        /// end date each time.
        /// </summary>
        private void OnTimedEvent(Object source, ElapsedEventArgs e)
        {
            // The first 10 characters of enddate must be MM/dd/yyyy, read in the invariant culture
            // whatever the device's calendar, or ParseExact throws on the timer thread. The
            // remaining time is measured against the moment the timer fired, and
            // goes negative once the date has passed.
            TimeSpan date = DateTime.ParseExact(OfferListActivity.offerfordisplay[Convert.ToInt16(text)].enddate.Substring(0,10), "MM/dd/yyyy", CultureInfo.InvariantCulture) - e.SignalTime;
            string datetimere = "";
            // Padding depends on which field has one digit. A one-digit minute pads both minutes
            // and seconds; otherwise only one-digit seconds are padded. Hours are never padded.
            // Example: 2 days, 3 h, 4 min, 5 s gives "3:04:05, 2" followed by the day suffix.
            // Negative parts such as -5 have two characters, so they are left unpadded.
            if (date.Minutes.ToString().Length == 1)
            {
                string minute = "0" + date.Minutes;
                string second = date.Seconds.ToString().Length == 1 ? "0" + date.Seconds : date.Seconds.ToString();
                // The day count, with a fixed suffix, comes after the time of day.
                datetimere = string.Format("{0}:{1}:{2}, {3} ", date.Hours, minute, second, date.Days + "روز");
            }
            else if (date.Seconds.ToString().Length == 1)
            {
                string seconds = "0" + date.Seconds;
                datetimere = string.Format("{0}:{1}:{2}, {3} ", date.Hours, date.Minutes, seconds, date.Days + "روز");
            }
            else
            {
                datetimere = string.Format("{0}:{1}:{2}, {3} ", date.Hours, date.Minutes, date.Seconds, date.Days + "روز");

            }
            
            // The text is handed to the UI thread, because views may only be changed there. The
            // static textenddate points at the latest instance's view.
            ThreadPool.QueueUserWorkItem(o =>
            RunOnUiThread(() =>
            {
                textenddate.Text = datetimere.ToString();
            }));
        }
    }
}
