/*
 * Shows one offer from OfferListActivity.offersnearby, picked by the position that arrives in the
 * "Code" extra and kept in the static field text, which every later lookup parses again. OnCreate
 * picks a layout from screen size and orientation, fills the text views, starts a one-second timer
 * that writes a countdown to the end date, builds an image pager and then places the offer on a
 * map. The Share menu item draws the visible content into a PNG file on a worker thread and opens
 * a chooser with that image and a text message. The barcode button leads to the barcode screen or
 * to login, depending on two static flags of other classes.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using Plugin.Connectivity;
using System;
using System.Globalization;
using System.IO;
using System.Timers;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using UK.CO.Chrisjenx.Calligraphy;

namespace VelreNex
{
    /// <summary>
    /// Because orientation and screen size are listed as handled changes, a rotation does not
    /// recreate the activity; OnConfigurationChanged runs instead and the views built in OnCreate
    /// stay in place.
    /// </summary>
    [Activity(Label = "", Theme = "@style/MyTheme", ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize, ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
		
    public class OfferDetail : Android.Support.V4.App.FragmentActivity
    {
        /// <summary>
        /// Assigned once by SetupMapIfNeeded; while it is null the map gets no marker and no camera
        /// move.
        /// </summary>
        private GoogleMap mMap;

        /// <summary>
        /// Scrolled back to the top whenever any menu item is chosen.
        /// </summary>
        private ScrollView myView;
        /// <summary>
        /// Holds the "Code" extra; each read of offersnearby converts it with Convert.ToInt16, so
        /// it must be a whole number from 0 up to the list's last index.
        /// </summary>
        public static string text;
        /// <summary>
        /// Set to true when the barcode button sends a user to login; nothing in this class sets it
        /// back to false.
        /// </summary>
        public static bool offerdetaildetect = false;
        public static Context Context { get; private set; }
        /// <summary>
        /// Static, so the timer writes to the end-date view of whichever OfferDetail ran OnCreate
        /// last.
        /// </summary>
        static TextView textenddate;
        static string clients;
        /// <summary>
        /// Pager adapter built in OnCreate; it keeps its earlier value when no case of the
        /// image-count switch matches.
        /// </summary>
        public static GenericFragmentPagerAdapter adapter;
        ShareActionProvider actionProvider;
        /// <summary>
        /// Image URL built in OnCreate from the client id and the offer's main image.
        /// </summary>
        static string path;
        /// <summary>
        /// Shown on the UI thread before the share thread starts and dismissed from it when that
        /// thread ends.
        /// </summary>
        ProgressDialog progressDialog;
        /// <summary>
        /// Recomputed from the offer's end date on every timer tick.
        /// </summary>
        DateTime mydate;
        /// <summary>
        /// Created inside OnCreate's try block, so it stays null if an earlier step there throws;
        /// the null check in OnDestroy covers that case.
        /// </summary>
        System.Timers.Timer myTimer;
        protected override void OnDestroy()
        {
            base.OnDestroy();
            if (myTimer != null)
            {
                myTimer.Dispose();
            }
        }
        protected override void OnPause()
        {
            base.OnPause();
        }
        Android.Net.Uri getImageUri(String path)
        {
            // Builds a file-scheme Uri that points straight at the given path.
            return Android.Net.Uri.FromFile(new Java.IO.File(path));
        }
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // Runs for every menu item; for Share the picture is drawn after this, so it begins at
            // the top of the scroll view.
            myView.ScrollTo(0, 0);
            // The item is recognized by its title, which must match the "Share" text given in
            // OnCreateOptionsMenu exactly.
            if (item.TitleFormatted.ToString() == "Share")
            {
                // Iran gets hard-coded dialog text; other countries get the localized resource
                // strings.
                if (SplashActivity.country == "Iran")
                {
                    progressDialog = ProgressDialog.Show(this, "لطفا صبر کنید...", "در حال بارگذاری ...",
                    true);
                }
                else
                {
                    progressDialog = ProgressDialog.Show(this, GetString(Resource.String.Pleasewait), GetString(Resource.String.Loading),
              true);
                }
                // The file write and chooser run off the UI thread; the drawing of the views and
                // the dismissal of the dialog, also after a failure, are posted back to it.
                new System.Threading.Thread(new System.Threading.ThreadStart(() =>
                {
                    try
                    {
                    Intent sharingIntent = new Intent(Android.Content.Intent.ActionSend);
                    sharingIntent.SetType("*/*");
                    // A fixed file name in the public Pictures folder, so each share overwrites
                    // the previous picture.
                    String filePath = Android.OS.Environment
                            .GetExternalStoragePublicDirectory(
                                    Android.OS.Environment.DirectoryPictures)
                            .AbsolutePath + Java.IO.File.Separator
                            + "screenshot.png";
                    View v1 = Window.DecorView.FindViewById(global::Android.Resource.Id.Content);
                    // The bitmap matches the content view's size; a zero width or height makes
                    // this throw, which the catch below absorbs. The using disposes the bitmap
                    // once the file is written.
                    using (Android.Graphics.Bitmap bitmap = Android.Graphics.Bitmap.CreateBitmap(v1.Width, v1.Height, Android.Graphics.Bitmap.Config.Argb8888))
                    {
                        Android.Graphics.Canvas canvas = new Android.Graphics.Canvas(bitmap);
                        var drawn = new System.Threading.ManualResetEventSlim();
                        // The worker blocks on the event until the UI thread has drawn the view,
                        // so the PNG is written only after the canvas holds the finished picture.
                        RunOnUiThread(() => { v1.Draw(canvas); drawn.Set(); });
                        drawn.Wait();

                        using (FileStream fs = new FileStream(filePath, FileMode.Create))
                        {

                            bitmap.Compress(Android.Graphics.Bitmap.CompressFormat.Png, 50, fs);
                            // flushes stream
                            fs.Flush();
                            fs.Close();
                        }
                    }
                    // Each activity that can take the intent is checked; a match on the one
                    // package name adds the image and switches the type, and every other match
                    // sets the text. Both extras can end up on the same intent, and repeated puts
                    // store the same value again.
                    var resInfo = PackageManager.QueryIntentActivities(sharingIntent, 0);
                    foreach (Android.Content.PM.ResolveInfo resolveInfo in resInfo)
                    {
                        if (resolveInfo.ActivityInfo.PackageName.Equals("com.facebook.katana"))
                        {
                            sharingIntent.SetType("image/*");
                            // The image is passed as a Uri to the file written above.
                            Android.Net.Uri uri = getImageUri(filePath);
                            sharingIntent.PutExtra(Intent.ExtraStream, uri);
                        }
                        else
                        {
                            if (SplashActivity.country == "Iran")
                            {
                                String body = "<!DOCTYPE html>" + "<html>" + "<head>" + "<meta http-equiv='Content-Type' content='text/html; charset=utf-8' />"
                    + "</head>" + "<body><p>" + "سلام" + "<br>" + "من این پیشنهاد را دیدم و من فکر میکنم شما هم علاقه مند هستید" + "." + "<br>" + "کلیک" + "<a href='https://play.google.com/store/apps/details?id=com.Sign'> " + "اینجا" + " </a>" + "برای دانلود نرم افزار" + "." + "</p></body></html>";
                                sharingIntent.PutExtra(
                          Android.Content.Intent.ExtraText, Android.Text.Html.FromHtml(body));
                            }
                            else
                            {
                                String body1 = "<!DOCTYPE html>" + "<html>" + "<head>" + "<meta http-equiv='Content-Type' content='text/html; charset=utf-8' />"
                  + "</head>" + "<body><p>" + GetString(Resource.String.Amgoodoffer) + "<br>" + GetString(Resource.String.IThinkyouwillinterested) + "<br>" + GetString(Resource.String.Clickhereto) + "<a href='https://play.google.com/store/apps/details?id=com.Sign'> " + GetString(Resource.String.downloadtheapp) + " </a>" + GetString(Resource.String.Forfree) + "</p></body></html>";

                                sharingIntent.PutExtra(
           Android.Content.Intent.ExtraText, Android.Text.Html.FromHtml(body1));

                            }
                        }
                    }
                    if (SplashActivity.country == "Iran")
                    {
                        StartActivity(Intent.CreateChooser(sharingIntent, "یکی از آیتم ها را برای اشتراک گذاری انتخاب کنید"));
                    }
                    else
                    {
                        StartActivity(Intent.CreateChooser(sharingIntent, GetString(Resource.String.Shareusing)));
                    }
                    }
                    catch (Exception)
                    {
                        // Nothing is shared when the picture or the chooser fails.
                    }

                    RunOnUiThread(() =>
                    {
                        progressDialog.Dismiss();

                    });


                })).Start();

            }
            // Home finishes the activity; every item, Share included, still returns the base
            // class's result.
            var id = item.ItemId;
            if (id == Android.Resource.Id.Home)
            {
                this.Finish();
            }
            return base.OnOptionsItemSelected(item);
        }
        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            // The title "Share" is the key OnOptionsItemSelected compares against; the icon
            // appears in the action bar only if there is room.
            menu.Add("Share")

        .SetIcon(Resource.Drawable.shareactionbar)
         .SetShowAsAction(ShowAsAction.IfRoom);
            return base.OnCreateOptionsMenu(menu);
        }
        /// <summary>
        /// Called in place of a restart for the changes named in the Activity attribute.
        /// </summary>
        public override void OnConfigurationChanged(Android.Content.Res.Configuration newConfig)
        {
            base.OnConfigurationChanged(newConfig);
            GC.Collect();
            // When BarcodeActivity has raised its flag, the flag is cleared and this activity
            // closes on the next configuration change.
            if (BarcodeActivity.barcodeflag)
            {
                BarcodeActivity.barcodeflag = false;
                Finish();

            }

            // A change to landscape is answered by asking for portrait again.
            if (newConfig.Orientation == Android.Content.Res.Orientation.Landscape)
            {
                RequestedOrientation = Android.Content.PM.ScreenOrientation.Portrait;

            }

        }
        protected override void OnResume()
        {
            base.OnResume();


        }

        /// <summary>
        /// Wrapping the base context lets the Calligraphy library apply the font set by InitDefault
        /// to views inflated later; InitDefault in OnCreate runs before SetContentView for that
        /// reason.
        /// </summary>
        protected override void AttachBaseContext(Context @base)
        {
            base.AttachBaseContext(CalligraphyContextWrapper.Wrap(@base));
        }


        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            CalligraphyConfig.InitDefault(new CalligraphyConfig.Builder()

                  .SetDefaultFontPath("Fonts/B Traffic_YasDL.com_0.ttf")
                  .SetFontAttrId(Resource.Attribute.fontPath)
                  .Build());
            // The fallback text is not a number, so when the extra is missing, Convert.ToInt16 in
            // the next lines throws a FormatException outside any try block.
            text = Intent.GetStringExtra("Code") ?? "Data not available";
            ActionBar.SetHomeButtonEnabled(true);
            ActionBar.SetDisplayHomeAsUpEnabled(true);
            ActionBar.SetDisplayShowHomeEnabled(true);
            // The first five characters of the client value are dropped, so a value of "abcdeXYZ"
            // gives "XYZ"; a value shorter than five characters throws here.
            clients = OfferListActivity.offersnearby[Convert.ToInt16(text)].client.Substring(5);
            // The client id appears twice, once as a path segment and once inside the image
            // parameter; with clients "XYZ" and mainimage "a.jpg" the URL ends in
            // "XYZ/viewimage.php?maxwidth=700&maxheight=500&image=xibo_library/XYZ/a.jpg".
            path = SplashActivity.urlclients + clients + "/viewimage.php?maxwidth=700&maxheight=500&image=xibo_library/" + clients + "/" + OfferListActivity.offersnearby[Convert.ToInt16(text)].mainimage;


            DisplayMetrics displayMetrics = Resources.DisplayMetrics;
            // Diagonal in inches from pixels over dots per inch on each axis: 1200 by 1920 pixels
            // at 240 dpi gives 5 and 8 inches, and sqrt(25 + 64) ≈ 9.4, so the tablet layouts are
            // used.
            double totalscreensize = Math.Sqrt(Math.Pow(displayMetrics.WidthPixels / displayMetrics.Xdpi, 2) + Math.Pow(displayMetrics.HeightPixels / displayMetrics.Ydpi, 2));
            if (totalscreensize >= 7)

            {
                if (Resources.Configuration.Orientation == Android.Content.Res.Orientation.Landscape)
                {
                    SetContentView(Resource.Layout.Offerdetaillandscapetab);
                }
                else
                {
                    SetContentView(Resource.Layout.Offerdetailtab);
                }
            }
            else
            {
                if (Resources.Configuration.Orientation == Android.Content.Res.Orientation.Landscape)
                {
                    SetContentView(Resource.Layout.OfferdetaillandscapePhone);
                }
                else
                {
                    SetContentView(Resource.Layout.OfferdetailPhone);
                }
            }

            // The scroll view that OnOptionsItemSelected moves back to the top.
            myView = (ScrollView)FindViewById(Resource.Id.ScV);

            var viewpager = FindViewById<Android.Support.V4.View.ViewPager>(Resource.Id.pager);


            var textstoredetail = FindViewById<TextView>(Resource.Id.storename);
            var textaddress = FindViewById<TextView>(Resource.Id.verticaltextView1);
            var textphonenumber = FindViewById<TextView>(Resource.Id.verticaltextView2);
            var textwebsite = FindViewById<TextView>(Resource.Id.verticaltextView3);
            var textdescription = FindViewById<TextView>(Resource.Id.description);
            var textfineprint = FindViewById<TextView>(Resource.Id.fineprint);
            FindViewById<TextView>(Resource.Id.guestview);
            FindViewById<TextView>(Resource.Id.linearlayo1);
            FindViewById<TextView>(Resource.Id.linearlayo2);

            textenddate = FindViewById<TextView>(Resource.Id.enddate);
            // With either Login.usertrust or Signin.usertrust set, the barcode screen opens
            // directly; otherwise login opens with a "whereback" marker, and both paths pass the
            // action bar title as "Codetitle".
            FindViewById<Button>(Resource.Id.barcodebutton).Click += delegate
            {

                if (Login.usertrust || Signin.usertrust)
                {

                    var barcodeactivityintent = new Intent(this, typeof(BarcodeActivity));

                    barcodeactivityintent.PutExtra("Codetitle", ActionBar.Title);
                    StartActivity(barcodeactivityintent);
                }

                else
                {
                    var intent = new Intent(this, typeof(MainActivityLogin));
                    intent.PutExtra("whereback", "offerdetail");
                    intent.PutExtra("Codetitle", ActionBar.Title);
                    OfferDetail.offerdetaildetect = true;
                    StartActivity(intent);
                }

            };
            // Any exception in this block skips all of its remaining steps; a null displays array,
            // for example, leaves name, description and fine print unset and starts no timer.
            try
            {
                // Address, phone and website are shown only when the offer has a display and all
                // four display fields, including city, are non-null. Otherwise all three stay as
                // the layout has them.
                if (OfferListActivity.offersnearby[Convert.ToInt16(text)].displays.Length > 0 && OfferListActivity.offersnearby[Convert.ToInt16(text)].displays[0].address != null && OfferListActivity.offersnearby[Convert.ToInt16(text)].displays[0].city != null && OfferListActivity.offersnearby[Convert.ToInt16(text)].displays[0].phone != null && OfferListActivity.offersnearby[Convert.ToInt16(text)].displays[0].website != null)
                {
                    // FromHtml strips the markup, and appending "" turns the result into a plain
                    // string, so the views get no styled spans.
                    textaddress.Text = Android.Text.Html.FromHtml(OfferListActivity.offersnearby[Convert.ToInt16(text)].displays[0].address) + "";
                    textphonenumber.Text = Android.Text.Html.FromHtml(OfferListActivity.offersnearby[Convert.ToInt16(text)].displays[0].phone) + "";
                    textwebsite.Text = Android.Text.Html.FromHtml(OfferListActivity.offersnearby[Convert.ToInt16(text)].displays[0].website) + "";
                }
                textstoredetail.Text = Android.Text.Html.FromHtml(OfferListActivity.offersnearby[Convert.ToInt16(text)].name) + "";
                textdescription.Text = Android.Text.Html.FromHtml(OfferListActivity.offersnearby[Convert.ToInt16(text)].description) + "";
                textfineprint.Text = Android.Text.Html.FromHtml(OfferListActivity.offersnearby[Convert.ToInt16(text)].fineprint) + "";

                // The full address opens in a dialog, which helps when the view cuts the text
                // short.
                textaddress.Click += delegate
                {
                    RunOnUiThread(() =>
                    {
                        new AlertDialog.Builder(this).SetMessage(textaddress.Text).Show();


                    });

                };

                // This ticks every 1000 ms until OnDestroy disposes it.
                myTimer = new System.Timers.Timer(1000);
                // Elapsed fires on a thread-pool thread rather than the UI thread, so OnTimedEvent
                // must hand the view update back to the UI thread.
                myTimer.Elapsed += new ElapsedEventHandler(OnTimedEvent);
                myTimer.Enabled = true;
            }
            catch (Exception)
            {
            }


            // The pager gets one leading fragment plus one per image: 3 images give 4 pages. A
            // missing images array counts as 0, so one page. With more than 5 images no case
            // matches and the pager gets no adapter. The landscape branch uses the landscape
            // fragment classes.
            if (Resources.Configuration.Orientation == Android.Content.Res.Orientation.Landscape)
                            {
                                int numberofimages;
    	                        try
                                   {
                                      numberofimages = OfferListActivity.offersnearby[Convert.ToInt16(text)].images.Length;
                                    }
                                    catch (Exception)
                                    {
                                       numberofimages = 0;
                                    }
                                       switch (numberofimages)
                                          {
                                             case 0:
                                                 var fragments = new Android.Support.V4.App.Fragment[] { new picfragmentlandscape() };
                            adapter = new GenericFragmentPagerAdapter(SupportFragmentManager, fragments);
                            viewpager.Adapter = adapter;
                            break;
                        case 1:
                            fragments = new Android.Support.V4.App.Fragment[] { new picfragmentlandscape(), new pic2fragmentlandscape() };
                            adapter = new GenericFragmentPagerAdapter(SupportFragmentManager, fragments);
                            viewpager.Adapter = adapter;
                            break;
                        case 2:
                            fragments = new Android.Support.V4.App.Fragment[] { new picfragmentlandscape(), new pic2fragmentlandscape(), new pic3fragmentlandscape() };
                            adapter = new GenericFragmentPagerAdapter(SupportFragmentManager, fragments);
                            viewpager.Adapter = adapter;
                            break;
                        case 3:
                            fragments = new Android.Support.V4.App.Fragment[] { new picfragmentlandscape(), new pic2fragmentlandscape(), new pic3fragmentlandscape(), new pic4fragmentlandscape() };
                            adapter = new GenericFragmentPagerAdapter(SupportFragmentManager, fragments);
                            viewpager.Adapter = adapter;
                            break;
                        case 4:
                            fragments = new Android.Support.V4.App.Fragment[] { new picfragmentlandscape(), new pic2fragmentlandscape(), new pic3fragmentlandscape(), new pic4fragmentlandscape(), new pic5fragmentlandscape() };
                            adapter = new GenericFragmentPagerAdapter(SupportFragmentManager, fragments);
                            viewpager.Adapter = adapter;
                            break;
                        case 5:
                            fragments = new Android.Support.V4.App.Fragment[] { new picfragmentlandscape(), new pic2fragmentlandscape(), new pic3fragmentlandscape(), new pic4fragmentlandscape(), new pic5fragmentlandscape(), new pic6fragmentlandscape() };
                            adapter = new GenericFragmentPagerAdapter(SupportFragmentManager, fragments);
                            viewpager.Adapter = adapter;
                            break;
                    }
                }
            else
            {
                // Same counting as the landscape branch, with the portrait fragment classes.
                int numberofimages;
                try
                {
                    numberofimages = OfferListActivity.offersnearby[Convert.ToInt16(text)].images.Length;
                }
                catch (Exception)
                {
                    numberofimages = 0;
                }
                switch (numberofimages)
                {
                    case 0:
                        var fragments = new Android.Support.V4.App.Fragment[] { new picfragment() };
                        adapter = new GenericFragmentPagerAdapter(SupportFragmentManager, fragments);
                        viewpager.Adapter = adapter;
                        break;
                    case 1:
                        fragments = new Android.Support.V4.App.Fragment[] { new picfragment(), new pic2fragment() };
                        adapter = new GenericFragmentPagerAdapter(SupportFragmentManager, fragments);
                        viewpager.Adapter = adapter;
                        break;
                    case 2:
                        fragments = new Android.Support.V4.App.Fragment[] { new picfragment(), new pic2fragment(), new pic3fragment() };
                        adapter = new GenericFragmentPagerAdapter(SupportFragmentManager, fragments);
                        viewpager.Adapter = adapter;
                        break;
                    case 3:
                        fragments = new Android.Support.V4.App.Fragment[] { new picfragment(), new pic2fragment(), new pic3fragment(), new pic4fragment() };
                        adapter = new GenericFragmentPagerAdapter(SupportFragmentManager, fragments);
                        viewpager.Adapter = adapter;
                        break;
                    case 4:
                        fragments = new Android.Support.V4.App.Fragment[] { new picfragment(), new pic2fragment(), new pic3fragment(), new pic4fragment(), new pic5fragment() };
                        adapter = new GenericFragmentPagerAdapter(SupportFragmentManager, fragments);
                        viewpager.Adapter = adapter;
                        break;
                    case 5:
                        fragments = new Android.Support.V4.App.Fragment[] { new picfragment(), new pic2fragment(), new pic3fragment(), new pic4fragment(), new pic5fragment(), new pic6fragment() };
                        adapter = new GenericFragmentPagerAdapter(SupportFragmentManager, fragments);
                        viewpager.Adapter = adapter;
                        break;


                }
            }
            // Runs after SetContentView, so the map fragment with the gnmap id already exists.
            SetupMapIfNeeded();
            // The platform's transparent color resource is used as the icon, so no icon is visible
            // next to the up arrow.
            ActionBar.SetIcon(global::Android.Resource.Color.Transparent);
        }

        /// <summary>
        /// The lookup happens only while mMap is null; if the fragment yields no map, SetUpMap is
        /// skipped, and in this class only OnCreate calls this method.
        /// </summary>
        public void SetupMapIfNeeded()
        {
            
            if (mMap == null)
            {
                mMap = ((SupportMapFragment)SupportFragmentManager.FindFragmentById(Resource.Id.gnmap)).Map;

                if (mMap != null)
                {
                    
                    SetUpMap();
                }
            }
        }
        /// <summary>
        /// Clears the map, reads the first display's coordinates and icon name, adds one marker and
        /// moves the camera there. Any exception, such as an empty displays array or an unparsable
        /// number, is swallowed by the outer catch, leaving the map without a marker.
        /// </summary>
        private void SetUpMap()
        {
            try
            {
                
var mapView = SupportFragmentManager.FindFragmentById(Resource.Id.gnmap).View;
                mMap.Clear();
               
                // Nothing is placed unless the map view's tree observer is still alive.
                if (mapView.ViewTreeObserver.IsAlive)
                {
                   


                    LatLngBounds.Builder builder = new LatLngBounds.Builder();
                   
                        // Coordinates and icon name come only from displays[0]; further displays
                        // are not shown.
                        string longitute = OfferListActivity.offersnearby[Convert.ToInt16(text)].displays[0].longitude.ToString();
                        string latitude = OfferListActivity.offersnearby[Convert.ToInt16(text)].displays[0].latitude.ToString();
                        string industry = OfferListActivity.offersnearby[Convert.ToInt16(text)].iconname.ToString();

                    CameraUpdate cu;
                    // The service sends coordinates with a dot decimal separator, so every
                    // language parses them with the invariant culture.
                    if (SplashActivity.lang == "1" || SplashActivity.lang == "6")
                        {
                            double latim = double.Parse(latitude, CultureInfo.InvariantCulture);

                            double longim = double.Parse(longitute, CultureInfo.InvariantCulture);


                            builder.Include(new LatLng(latim, longim));
                            AddMarkersToMap(latim, longim, industry);
                      }
                        else
                        {
                            double latim = double.Parse(latitude, CultureInfo.InvariantCulture);

                            double longim = double.Parse(longitute, CultureInfo.InvariantCulture);


                            builder.Include(new LatLng(latim, longim));
                            AddMarkersToMap(latim, longim, industry);


                        }
                        // Bounds built from a single point, with 10 pixels of padding.
                        cu = CameraUpdateFactory.NewLatLngBounds(builder.Build(), 10);
                       
                        try
                        {
                            // Animating to bounds throws when the map view has not been laid out
                            // yet; the catch then centers on the same point at zoom level 15.
                            mMap.AnimateCamera(cu);
                        
                        }
                        catch (Exception)
                        {
                        
						// In either language branch the fallback parses the same strings again and
						// centers the camera on the point at zoom 15.
						if (SplashActivity.lang == "1" || SplashActivity.lang == "6")
                        {
                            double latim = double.Parse(latitude, CultureInfo.InvariantCulture);

                            double longim = double.Parse(longitute, CultureInfo.InvariantCulture);


                             cu = CameraUpdateFactory.NewLatLngZoom(new LatLng(latim,longim), 15);
                             mMap.AnimateCamera(cu);
                        }

                        else
                            {

                                double latim = double.Parse(latitude, CultureInfo.InvariantCulture);

                                double longim = double.Parse(longitute, CultureInfo.InvariantCulture);


                                builder.Include(new LatLng(latim, longim));

                            
cu = CameraUpdateFactory.NewLatLngZoom(new LatLng(latim, longim), 15);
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
        /// Adds one marker at the given position, then picks its icon by name.
        /// </summary>
        private void AddMarkersToMap(double lititute, double longitute, string industry)
        {
            var mMarker = mMap.AddMarker(new MarkerOptions()
                        .SetPosition(new LatLng(lititute, longitute)));
            try
            {
                // The drawable is found by reflection on Resource.Drawable: an iconname of "food"
                // would use the field Resource.Drawable.food. When no field has that name,
                // GetField returns null, GetValue throws, and the catch falls back to the Others
                // icon.
                mMarker.SetIcon(BitmapDescriptorFactory.FromResource((int)typeof(Resource.Drawable).GetField(industry).GetValue(null)));
            }
            catch (Exception)
            {
                mMarker.SetIcon(BitmapDescriptorFactory.FromResource(Resource.Drawable.Others));
            }
        }

        private void OnTimedEvent(object source, System.Timers.ElapsedEventArgs e)
        {
            // The first ten characters of enddate are parsed as MM/dd/yyyy in the invariant
            // culture (Gregorian, whatever the device's), so any time part after them is ignored
            // and the countdown runs to midnight at the start of that day. A string shorter than
            // ten characters, or in another order, throws here on the timer thread.
            mydate = DateTime.ParseExact(OfferListActivity.offersnearby[Convert.ToInt16(text)].enddate.Substring(0, 10), "MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture);

            // SignalTime is the local clock time of the tick. Once the end date has passed, the
            // parts of the difference turn negative, and a value like -5 minutes prints as "-5"
            // with no padding, because its text is two characters long.
            TimeSpan difference = mydate - e.SignalTime;

            string str = "";
            // Minutes and seconds below ten get a leading zero, so 2 h 5 min 7 s shows as
            // "2:05:07, 1روز" with one day left. Hours are never padded.
            if (difference.Minutes.ToString().Length == 1)
            {
                string temp = "0" + difference.Minutes.ToString();
                // When minutes need a zero, the seconds are padded inline here too, so both get a
                // zero in this branch.
                str = String.Format("{0}:{1}:{2}, {3} ", difference.Hours, temp, (difference.Seconds.ToString().Length == 1 ? "0" : "") + difference.Seconds, difference.Days + "روز");
            }
            else if (difference.Seconds.ToString().Length == 1)
            {
                string temp2 = "0" + difference.Seconds.ToString();
                // Reached only when the minutes are two characters long, so only the seconds get a
                // zero.
                str = string.Format("{0}:{1}:{2}, {3} ", difference.Hours, difference.Minutes, temp2, difference.Days + "روز");
            }

            else
            {
                str = String.Format("{0}:{1}:{2}, {3} ", difference.Hours, difference.Minutes, difference.Seconds, difference.Days + "روز");
            }

            // The text is computed on the timer thread and only the assignment runs on the UI
            // thread, because the view may be touched only there.
            System.Threading.ThreadPool.QueueUserWorkItem(o =>
            {
                    RunOnUiThread(() =>
                    {
                        textenddate.Text = str;
                    });
            });




        }
    }
}
