/*
 * Shows one offer in detail, picked by index from either OfferListActivity.myoffer or
 * OfferListActivity.offersfiltered, depending on the "offerorcategory" extra. OnCreate chooses the
 * display nearest to the coordinates in SplashActivity, fills the text views and the image pager,
 * and places that display on the map. A one-second timer keeps writing a countdown to the offer's
 * end date into a shared text view. The Share menu item saves a picture of the screen and opens a
 * share chooser from a worker thread.
 */
using Android.Support.V4.App;
using Android.App;
using System;
using Uri = Android.Net.Uri;
using Android.Gms.Maps;
using Android.OS;
using Android.Widget;
using UK.CO.Chrisjenx.Calligraphy;
using Android.Content;
using Android.Content.PM;
using Android.Views;
using Android.Gms.Maps.Model;
using Android.Support.V4.View;
using Android.Util;
using Android.Views.Animations;
using Android.Graphics;
using Java.IO;
using Android.Text;
using System.Linq;
using System.Diagnostics;
using System.Globalization;
using Android.Content.Res;
using Java.Lang;
using System.Threading;

namespace VelreNex
{
	[Activity (Label = "", Theme = "@style/MyTheme",ScreenOrientation =ScreenOrientation.Portrait, ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize)]			
 	public class CatagoryListFilter : FragmentActivity
	{
		/// <summary>
		/// Holds the "Code" extra, the offer's index as a string. Every lookup converts it with
		/// Convert.ToInt16. Because it is static, the value from the most recently created instance
		/// is the one all instances read.
		/// </summary>
		public static string text;
		public static string offerorcategory;
		ScrollView myView;
		/// <summary>
		/// Static, so the timer callback can write to it. It is reassigned in each OnCreate.
		/// </summary>
		private static TextView textenddate;
		GoogleMap mMap;
		public static Context Context { get; private set; }
		static CatagoryListFilter ()
		{
		}
		ShareActionProvider actionProvider;
		/// <summary>
		/// Set to true only just before the login screen is opened from the navigate button.
		/// </summary>
		public static bool offerdetaildetect=false;
		string path;
		/// <summary>
		/// Index into the chosen offer's displays. It starts at 0, so the first display is the
		/// first candidate, and OnCreate moves it to the nearest one.
		/// </summary>
		int nearestDisplay=0;
		ProgressDialog progressDialog;
		private double dist;
		private System.DateTime mydate;
		private System.Timers.Timer countdownTimer;
		/// <summary>
		/// Computes the great-circle distance with the spherical law of cosines. The central angle
		/// is turned into degrees, and then each degree counts as 60 nautical miles of 1.1515
		/// statute miles each. The result is in miles when unit is "1" and in kilometres otherwise.
		/// OnCreate passes SplashActivity.lang as unit.
		/// </summary>
		private double distance(double lat1, double lon1, double lat2, double lon2, string unit)
		{
			double theta = lon1 - lon2;
			double dist = System.Math.Sin(deg2rad(lat1)) * System.Math.Sin(deg2rad(lat2)) + System.Math.Cos(deg2rad(lat1)) * System.Math.Cos(deg2rad(lat2)) * System.Math.Cos(deg2rad(theta));
			dist = System.Math.Acos(dist);
			dist = rad2deg(dist);
			// For example, an angle of 1 degree gives 1 × 60 × 1.1515 = 69.09 miles, which becomes
			// about 111.19 km when the branch below runs.
			dist = dist * 60 * 1.1515;
			if (unit != "1")
			{
				dist = dist * 1.609344;
			}
			return  dist;
		}
		private double deg2rad(double deg)
		{
			return (deg * System.Math.PI / 180.0);
		}
		private double rad2deg(double rad)
		{
			return (rad / System.Math.PI * 180.0);
		}
		private Android.Net.Uri getImageUri(string path)
		{
			return Uri.FromFile(new Java.IO.File(path));
		}
		protected override void OnResume()
		{
			base.OnResume();
			// Each return to this screen forces a garbage collection.
			System.GC.Collect();
		}
		protected override void OnDestroy()
		{
			base.OnDestroy();
			// The timer is created only inside OnCreate's try block, so it can still be null here.
			if (countdownTimer != null)
			{
				countdownTimer.Dispose();
			}
		}
		/// <summary>
		/// The "Share" item is recognised by its title text, so it must match the string added in
		/// OnCreateOptionsMenu. Every item, Home included, first scrolls to the top and then falls
		/// through to the base handler.
		/// </summary>
		public override bool OnOptionsItemSelected(IMenuItem item)
		{
			// Resetting the scroll position means the screenshot taken below is drawn from the top
			// of the scroll content.
			myView.ScrollTo(0, 0);
			if (item.TitleFormatted.ToString() == "Share")
			{
				// When SplashActivity.country is "Iran", fixed text is used here and further down
				// in place of the string resources.
				if (SplashActivity.country == "Iran")
				{
					progressDialog = ProgressDialog.Show(this,"لطفا صبر کنید...", "در حال بارگذاری ...", true);
				}
				else
				{
					progressDialog = ProgressDialog.Show(this, Resources.GetString(Resource.String.Pleasewait), Resources.GetString(Resource.String.Loading), true);
				}

				// The file write and chooser launch run on a worker thread while the progress
				// dialog shows. The drawing of the views and the dismissal, also after a failure,
				// are sent back to the UI thread.
				new System.Threading.Thread(new System.Threading.ThreadStart(() =>
				{
					try
					{

						var intent = new Intent(Intent.ActionSend);
						intent.SetType("*/*");
						// The picture always goes to the same file in the public Pictures
						// directory, and FileMode.Create overwrites it on each share.
						string screenshotPath = Android.OS.Environment.GetExternalStoragePublicDirectory
							(Android.OS.Environment.DirectoryPictures).AbsolutePath +
							Java.IO.File.Separator + "screenshot.png";
						// Only the content area is captured, without the status bar or action bar.
						var view = Window.DecorView.FindViewById(Android.Resource.Id.Content);

						// If the view has not been laid out yet, its width or height is 0.
						// CreateBitmap then throws, and control goes straight to the catch, so
						// nothing is shared.
						using (Bitmap bitmap = Bitmap.CreateBitmap
							(view.Width, view.Height, Bitmap.Config.Argb8888))
						{
							Canvas canvas = new Canvas(bitmap);
							var drawn = new ManualResetEventSlim();
							// Views may only be drawn on the UI thread. The worker blocks on the
							// event until that drawing has finished, and only then does it write
							// the bitmap to the file.
							RunOnUiThread(() => { view.Draw(canvas); drawn.Set(); });
							drawn.Wait();
							using (var fos = new System.IO.FileStream(screenshotPath, System.IO.FileMode.Create))
							{
								// PNG is lossless, so the quality argument of 50 has no effect on
								// the output.
								bitmap.Compress(Bitmap.CompressFormat.Png, 50, fos); 
								fos.Flush();
								fos.Close();
							}
						}
						foreach (var resolveInfo in PackageManager.QueryIntentActivities(intent, 0)) 
						{
							if (resolveInfo.ActivityInfo.PackageName.Equals("com.facebook.katana"))
							{
								intent.SetType("image/*");
								Uri Photos = getImageUri(screenshotPath);				
								intent.PutExtra (Intent.ExtraStream, Photos);
							}
							else 
							{
								// The HTML is turned into styled text with Html.FromHtml, so the
								// link stays clickable in receivers that support spans.
								if (SplashActivity.country == "Iran")
								{
									string text = @"<!DOCTYPE html><html><head><meta http-equiv='Content-Type' content='text/html; charset=utf-8' /></head><body>"+@"<p>سلام<br>من این پیشنهاد را دیدم و من فکر میکنم شما هم علاقه مند هستید.<br>"+@"کلیک<a href='https://play.google.com/store/apps/details?id=com.Sign'> اینجا </a>"+@"برای دانلود نرم افزار.</p>"+@"</body></html>";
									intent.PutExtra(Android.Content.Intent.ExtraText, Html.FromHtml(text));
								}
								else
								{
									string text = "<!DOCTYPE html><html><head><meta http-equiv='Content-Type' content='text/html; charset=utf-8' /></head><body>" + @"<p>" + Resources.GetString(Resource.String.Helloperson) + "<br>" + Resources.GetString(Resource.String.Iliketo) + "<br>" + Resources.GetString(Resource.String.Clickon) + "<a href='https://play.google.com/store/apps/details?id=com.Sign'> " + Resources.GetString(Resource.String.Thisplace) + " </a>" + Resources.GetString(Resource.String.Todownload) + "</p>" + @"</body></html>";
									intent.PutExtra(Android.Content.Intent.ExtraText, Html.FromHtml(text));
								}
							}
						}

						// The chooser is started from the worker thread, and any failure here is
						// caught by the catch below.
						if (SplashActivity.country == "Iran")
						{
							StartActivity(Intent.CreateChooser(intent, "یکی از آیتم ها را برای اشتراک گذاری انتخاب کنید"));
						}
						else
						{
							StartActivity(Intent.CreateChooser(intent, Resources.GetString(Resource.String.Chooseitems)));
						}
					}
					catch (System.Exception)
					{
						// Nothing is shared when the picture or the chooser fails.
					}
						// This runs after both success and failure, so the progress dialog is
						// always closed once the worker ends.
						RunOnUiThread(() => 
						{
							progressDialog.Dismiss();
						});
				})).Start();

			}

			// Handle action bar item clicks here. The action bar will
			// automatically handle clicks on the Home/Up button, so long
			// as you specify a parent activity in AndroidManifest.xml.
			switch (item.ItemId)
			{
				// With the home-as-up button enabled in OnCreate, Home closes this activity
				// instead of going back to a parent in the manifest.
				case Android.Resource.Id.Home:
					Finish();
					break;
			}
			return base.OnOptionsItemSelected(item);
		}
		/// <summary>
		/// The activity attribute declares orientation and screen-size changes, so Android calls
		/// this method instead of recreating the activity. Any landscape change is pushed back to
		/// portrait.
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

		/// <summary>
		/// Adds the single Share action with a fixed title. OnOptionsItemSelected compares against
		/// that title.
		/// </summary>
		public override bool OnCreateOptionsMenu(IMenu menu)
		{
			// Add items to the action bar
			menu.Add("Share").SetIcon(Resource.Drawable.Share1).SetShowAsAction(ShowAsAction.Always);
			return base.OnCreateOptionsMenu(menu);
		}
		/// <summary>
		/// Wraps the base context so that the Calligraphy library can apply its font to every view
		/// inflated by this activity.
		/// </summary>
		protected override void AttachBaseContext(Context @base)
		{
			base.AttachBaseContext(CalligraphyContextWrapper.Wrap(@base));
		}
		protected override void OnCreate(Bundle bundle)
		{
			{
				base.OnCreate(bundle);

				// The default font has to be set before SetContentView further down, so that the
				// inflated views pick it up.
				CalligraphyConfig.InitDefault(new CalligraphyConfig.Builder()
				.SetDefaultFontPath("Fonts/B Traffic_YasDL.com_0.ttf")
				.SetFontAttrId(Resource.Attribute.fontPath)
				.Build());

				// If the extra is missing, text becomes "Data not available", and the first
				// Convert.ToInt16 on it throws a FormatException.
				text = Intent.GetStringExtra("Code") ?? "Data not available";
				offerorcategory = Intent.GetStringExtra("offerorcategory") ?? "Data not available";
				if (offerorcategory == "myoffer")
				{
					// The user's coordinates are parsed with the current culture, and the
					// display's coordinates with the invariant culture. The distance to display 0
					// becomes the starting minimum for the loop.
					dist = distance(double.Parse(SplashActivity.latitmain,System.Globalization.CultureInfo.CurrentCulture), double.Parse(SplashActivity.longitmain, System.Globalization.CultureInfo.CurrentCulture), double.Parse(OfferListActivity.myoffer[System.Convert.ToInt16(text)].displays[nearestDisplay].latitude, System.Globalization.CultureInfo.InvariantCulture), double.Parse(OfferListActivity.myoffer[System.Convert.ToInt16(text)].displays[nearestDisplay].longitude, System.Globalization.CultureInfo.InvariantCulture), SplashActivity.lang);
					int index = 0;
					foreach (MyWebService.displayit outlet in OfferListActivity.myoffer[System.Convert.ToInt16(text)].displays)
					{
						// Only a strictly smaller distance replaces the current choice, so on ties
						// the earliest display is kept. nearestDisplay is left as the index of the
						// nearest outlet, and the text, map and marker below all read that index.
						if (dist > distance(double.Parse(SplashActivity.latitmain, System.Globalization.CultureInfo.CurrentCulture), double.Parse(SplashActivity.longitmain, System.Globalization.CultureInfo.CurrentCulture), double.Parse(outlet.latitude, System.Globalization.CultureInfo.InvariantCulture), double.Parse(outlet.longitude, System.Globalization.CultureInfo.InvariantCulture), SplashActivity.lang))
						{
							dist = distance(double.Parse(SplashActivity.latitmain, System.Globalization.CultureInfo.CurrentCulture), double.Parse(SplashActivity.longitmain, System.Globalization.CultureInfo.CurrentCulture), double.Parse(outlet.latitude, System.Globalization.CultureInfo.InvariantCulture), double.Parse(outlet.longitude, System.Globalization.CultureInfo.InvariantCulture), SplashActivity.lang);
							nearestDisplay = index;
						}
						index = index + 1;
					}
				}
				else
				{

					double dist = distance(System.Convert.ToDouble(SplashActivity.latitmain), System.Convert.ToDouble(SplashActivity.longitmain), System.Convert.ToDouble(OfferListActivity.offersfiltered[System.Convert.ToInt16(text)].displays[nearestDisplay].latitude, CultureInfo.InvariantCulture), System.Convert.ToDouble(OfferListActivity.offersfiltered[System.Convert.ToInt16(text)].displays[nearestDisplay].longitude, CultureInfo.InvariantCulture), SplashActivity.lang);
					int index = 0;
					foreach (MyWebService.displayit outlet in OfferListActivity.offersfiltered[System.Convert.ToInt16(text)].displays)
					{
						if (dist > distance(System.Convert.ToDouble(SplashActivity.latitmain), System.Convert.ToDouble(SplashActivity.longitmain), System.Convert.ToDouble(outlet.latitude, CultureInfo.InvariantCulture), System.Convert.ToDouble(outlet.longitude, CultureInfo.InvariantCulture), SplashActivity.lang))
						{
							dist = distance(System.Convert.ToDouble(SplashActivity.latitmain), System.Convert.ToDouble(SplashActivity.longitmain), System.Convert.ToDouble(outlet.latitude, CultureInfo.InvariantCulture), System.Convert.ToDouble(outlet.longitude, CultureInfo.InvariantCulture), SplashActivity.lang);
							nearestDisplay = index;
						}
						index = index + 1;
					}
				}


				ActionBar.SetHomeButtonEnabled(true);
				ActionBar.SetDisplayHomeAsUpEnabled(true);
				ActionBar.SetDisplayShowHomeEnabled(true);
				string client = "";
				if (offerorcategory == "myoffer")
				{
					// Substring(5) removes the first five characters of the client value, so
					// client must be at least five characters long. The rest of the value names
					// the folder for the image URL below.
					client = OfferListActivity.myoffer[System.Convert.ToInt16(text)].client.Substring(5);
					path = SplashActivity.urlclients + client + "/viewimage.php?maxwidth=400&maxheight=400&image=xibo_library/" + client + "/" + OfferListActivity.myoffer[System.Convert.ToInt16(text)].mainimage;
				}
				else
				{
					client = OfferListActivity.offersfiltered[System.Convert.ToInt16(text)].client.Substring(5);
					path = SplashActivity.urlclients + client + "/viewimage.php?maxwidth=400&maxheight=400&image=xibo_library/" + client + "/" + OfferListActivity.offersfiltered[System.Convert.ToInt16(text)].mainimage;
				}

				// The physical screen diagonal decides the layout. For example, 1080×1920 pixels
				// at 480 dpi is 2.25 × 4 inches, a diagonal of about 4.59 inches. That is not over
				// 6, so portrait uses Main3.
				DisplayMetrics display = Resources.DisplayMetrics;

				var widthInInches = display.WidthPixels / display.Xdpi;
				var heightInInches = display.HeightPixels / display.Ydpi;
				var sizeInInches = System.Math.Sqrt(System.Math.Pow(widthInInches, 2) + System.Math.Pow(heightInInches, 2));
				if (sizeInInches > 6)
				{
					if (Resources.Configuration.Orientation == Android.Content.Res.Orientation.Landscape)
					{
						SetContentView(Resource.Layout.Main2);
					}
					else
					{
						SetContentView(Resource.Layout.Main);
					}

				}
				else
				{
					if (Resources.Configuration.Orientation == Android.Content.Res.Orientation.Landscape)
					{
						SetContentView(Resource.Layout.Main4);
					}
					else
					{
						SetContentView(Resource.Layout.Main3);
					}

				}

				// All of these ids must exist in each of the four layouts, because any of them can
				// be inflated.
				myView = FindViewById<ScrollView>(Resource.Id.scrollView1);
				TextView textaddress = FindViewById<TextView>(Resource.Id.textaddress);
				TextView textphone = FindViewById<TextView>(Resource.Id.textphone);
				TextView textwebsite = FindViewById<TextView>(Resource.Id.textwebsite);
				ViewPager viewPager = (ViewPager)FindViewById(Resource.Id.pager);
				TextView textoffername = FindViewById<TextView>(Resource.Id.textoffername);
				TextView textdescription = FindViewById<TextView>(Resource.Id.textdescription);
				TextView textinstruction = FindViewById<TextView>(Resource.Id.textinstruction);

				TextView exoffername = FindViewById<TextView>(Resource.Id.textoffername1);
				TextView exinstruction = FindViewById<TextView>(Resource.Id.textinstruction1);
				TextView exdescription = FindViewById<TextView>(Resource.Id.textdescription1);
				textenddate = FindViewById<TextView>(Resource.Id.textenddate);
				Button btNaviget = FindViewById<Button>(Resource.Id.btnavigetoclient);

				// Both targets receive the literal "offersfiltered" as "Code" and not the index.
				// They also receive the current mode and the action bar title.
				btNaviget.Click += (a, c) =>
				{
					// If either login flag is set, the barcode screen opens directly. Otherwise
					// the login screen opens, with "whereback" telling it which screen to return
					// to.
					if (Login.usertrust || Signin.usertrust)
					{
						Intent intent = new Intent(this, typeof(BarcodeActivity));
						intent.PutExtra("Code", "offersfiltered");
						intent.PutExtra("offerorcategory", offerorcategory);
						intent.PutExtra("Codetitle",ActionBar.Title);
						StartActivity(intent);
					}
					else
					{
						Intent intent = new Intent(this, typeof(MainActivityLogin));
						intent.PutExtra("whereback", "catagorylistfilter");
						intent.PutExtra("Code", "offersfiltered");
						intent.PutExtra("offerorcategory", offerorcategory);
						intent.PutExtra("Codetitle", ActionBar.Title);
						CatagoryListFilter.offerdetaildetect = true;
						StartActivity(intent);
					}
				};
				try
				{
					if (offerorcategory == "myoffer")
					{
						// The contact fields are filled only when all four HTML conversions return
						// non-null. In this branch the city is checked but not shown. The name,
						// description and fine print are set in either case.
						if (Html.FromHtml(OfferListActivity.myoffer[System.Convert.ToInt16(text)].displays[nearestDisplay].address) != null && Html.FromHtml(OfferListActivity.myoffer[System.Convert.ToInt16(text)].displays[nearestDisplay].city) != null && Html.FromHtml(OfferListActivity.myoffer[System.Convert.ToInt16(text)].displays[nearestDisplay].phone) != null && Html.FromHtml(OfferListActivity.myoffer[System.Convert.ToInt16(text)].displays[nearestDisplay].website) != null)
						{
							textaddress.Text = Html.FromHtml(OfferListActivity.myoffer[System.Convert.ToInt16(text)].displays[nearestDisplay].address).ToString(); textphone.Text = Html.FromHtml(OfferListActivity.myoffer[System.Convert.ToInt16(text)].displays[nearestDisplay].phone).ToString();
							textwebsite.Text = Html.FromHtml(OfferListActivity.myoffer[System.Convert.ToInt16(text)].displays[nearestDisplay].website).ToString();
						}

						textoffername.Text = Html.FromHtml(OfferListActivity.myoffer[System.Convert.ToInt16(text)].name).ToString();
						textdescription.Text = Html.FromHtml(OfferListActivity.myoffer[System.Convert.ToInt16(text)].description).ToString();
						textinstruction.Text = Html.FromHtml(OfferListActivity.myoffer[System.Convert.ToInt16(text)].fineprint).ToString();
					}
					else
					{
						if (Html.FromHtml(OfferListActivity.offersfiltered[System.Convert.ToInt16(text)].displays[nearestDisplay].address) != null && Html.FromHtml(OfferListActivity.offersfiltered[System.Convert.ToInt16(text)].displays[nearestDisplay].city) != null && Html.FromHtml(OfferListActivity.offersfiltered[System.Convert.ToInt16(text)].displays[nearestDisplay].phone) != null && Html.FromHtml(OfferListActivity.offersfiltered[System.Convert.ToInt16(text)].displays[nearestDisplay].website) != null)
						{
							// This branch joins the address and city with ", " into one line, for
							// example "12 Main St, Springfield".
							textaddress.Text = (Html.FromHtml(OfferListActivity.offersfiltered[System.Convert.ToInt16(text)].displays[nearestDisplay].address) + ", " + Html.FromHtml(OfferListActivity.offersfiltered[System.Convert.ToInt16(text)].displays[nearestDisplay].city)).ToString(); textphone.Text = Html.FromHtml(OfferListActivity.offersfiltered[System.Convert.ToInt16(text)].displays[nearestDisplay].phone).ToString();
							textwebsite.Text = Html.FromHtml(OfferListActivity.offersfiltered[System.Convert.ToInt16(text)].displays[nearestDisplay].website).ToString();
						}

						textoffername.Text = Html.FromHtml(OfferListActivity.offersfiltered[System.Convert.ToInt16(text)].name).ToString();
						textdescription.Text = Html.FromHtml(OfferListActivity.offersfiltered[System.Convert.ToInt16(text)].description).ToString();
						textinstruction.Text = Html.FromHtml(OfferListActivity.offersfiltered[System.Convert.ToInt16(text)].fineprint).ToString();
					}

					// Tapping the address shows the full text in a dialog, which helps when the
					// view cuts the text off.
					textaddress.Click += delegate (object a, EventArgs c)
					{
						RunOnUiThread(() => {
							new Android.App.AlertDialog.Builder(this).SetMessage(textaddress.Text).Show();
						});
					};
					// The countdown is started inside the try block, so if any earlier line here
					// throws, no countdown runs and the exception is swallowed. OnDestroy disposes
					// the timer.
					countdownTimer = new System.Timers.Timer(1000);

					countdownTimer.Elapsed += new System.Timers.ElapsedEventHandler(OnTimedEvent);
					countdownTimer.Enabled = true;
				}
				catch (System.Exception ex)

				{

				}

				// Instantiate a ViewPager and a PagerAdapter.
				int number = 0;
				// Both branches build a pager with one more fragment than the offer's image count.
				// For example, 2 images give three pages. A missing images array counts as 0. Only
				// counts from 0 to 5 have a case, so for any other count no adapter is set.
				if (offerorcategory == "myoffer")
				{
					try
					{
						// If images is null, reading Length throws, and the catch turns that into
						// a single-page pager.
						number = OfferListActivity.myoffer[System.Convert.ToInt16(text)].images.Length;
					}
					catch (System.Exception a)
					{
						number = 0;
					}
					switch (number)
					{
						case 0:
							{
								GenericFragmentPagerAdapter pagerAdapter = new GenericFragmentPagerAdapter
						(SupportFragmentManager, new Android.Support.V4.App.Fragment[]{
				new picfragmentmyoffer() }
						);

								viewPager.Adapter = pagerAdapter;
								break;
							}
						case 1:
							{
								GenericFragmentPagerAdapter pagerAdapter = new GenericFragmentPagerAdapter
						(SupportFragmentManager, new Android.Support.V4.App.Fragment[]{
				new picfragmentmyoffer(),new pic2fragmentmyoffer()}
						);

								viewPager.Adapter = pagerAdapter;
								break;
							}
						case 2:
							{
								GenericFragmentPagerAdapter pagerAdapter = new GenericFragmentPagerAdapter
						(SupportFragmentManager, new Android.Support.V4.App.Fragment[]{
				new picfragmentmyoffer(),new pic2fragmentmyoffer(),new pic3fragmentmyoffer() }
						);

								viewPager.Adapter = pagerAdapter;
								break;
							}
						case 3:
							{
								GenericFragmentPagerAdapter pagerAdapter = new GenericFragmentPagerAdapter
						(SupportFragmentManager, new Android.Support.V4.App.Fragment[]{
				new picfragmentmyoffer(),new pic2fragmentmyoffer(),new pic3fragmentmyoffer(),new pic4fragmentmyoffer() }
						);

								viewPager.Adapter = pagerAdapter;
								break;
							}
						case 4:
							{
								GenericFragmentPagerAdapter pagerAdapter = new GenericFragmentPagerAdapter
						(SupportFragmentManager, new Android.Support.V4.App.Fragment[]{
				new picfragmentmyoffer(),new pic2fragmentmyoffer(),new pic3fragmentmyoffer(),new pic4fragmentmyoffer(),new pic5fragmentmyoffer() }

						);
								viewPager.Adapter = pagerAdapter;
								break;
							}
						case 5:
							{
								GenericFragmentPagerAdapter pagerAdapter = new GenericFragmentPagerAdapter
						(SupportFragmentManager, new Android.Support.V4.App.Fragment[]{
				new picfragmentmyoffer(),new pic2fragmentmyoffer(),new pic3fragmentmyoffer(),new pic4fragmentmyoffer(),new pic5fragmentmyoffer(),new pic6fragmentmyoffer() }
						);
								viewPager.Adapter = pagerAdapter;
								break;
							}
					}
				}
				else
				{

					try
					{
						number = OfferListActivity.offersfiltered[System.Convert.ToInt16(text)].images.Length;

					}
					catch (System.Exception a)
					{
						number = 0;
					}
					// Same rule as the myoffer branch, but with the category fragment classes.
					switch (number)
					{
						case 0:
							{
								GenericFragmentPagerAdapter pagerAdapter = new GenericFragmentPagerAdapter
						(SupportFragmentManager, new Android.Support.V4.App.Fragment[]{
				new picfragmentcategory() }
						);
								viewPager.Adapter = pagerAdapter;
								break;
							}
						case 1:
							{
								GenericFragmentPagerAdapter pagerAdapter = new GenericFragmentPagerAdapter
						(SupportFragmentManager, new Android.Support.V4.App.Fragment[]{
				new picfragmentcategory(),new pic2fragmentcatagory()}
						);
								viewPager.Adapter = pagerAdapter;
								break;
							}
						case 2:
							{
								GenericFragmentPagerAdapter pagerAdapter = new GenericFragmentPagerAdapter
						(SupportFragmentManager, new Android.Support.V4.App.Fragment[]{
				new picfragmentcategory(),new pic2fragmentcatagory(),new pic3fragmentcatagory() }
						);
								viewPager.Adapter = pagerAdapter;
								break;
							}
						case 3:
							{
								GenericFragmentPagerAdapter pagerAdapter = new GenericFragmentPagerAdapter
						(SupportFragmentManager, new Android.Support.V4.App.Fragment[]{
				new picfragmentcategory(),new pic2fragmentcatagory(),new pic3fragmentcatagory(),new pic4fragmentcatagory() }
						);
								viewPager.Adapter = pagerAdapter;
								break;
							}
						case 4:
							{
								GenericFragmentPagerAdapter pagerAdapter = new GenericFragmentPagerAdapter
						(SupportFragmentManager, new Android.Support.V4.App.Fragment[]{
				new picfragmentcategory(),new pic2fragmentcatagory(),new pic3fragmentcatagory(),new pic4fragmentcatagory(),new pic5fragmentcatagory() }
						);
								viewPager.Adapter = pagerAdapter;
								break;
							}
						case 5:
							{
								GenericFragmentPagerAdapter pagerAdapter = new GenericFragmentPagerAdapter
						(SupportFragmentManager, new Android.Support.V4.App.Fragment[]{
				new picfragmentcategory(),new pic2fragmentcatagory(),new pic3fragmentcatagory(),new pic4fragmentcatagory(),new pic5fragmentcatagory(),new pic6fragmentcatagory() }
						);
								viewPager.Adapter = pagerAdapter;
								break;
							}
					}

				}
				// This runs last, after nearestDisplay is set, because SetUpMap reads that index
				// to place the marker.
				SetupMapIfNeeded();
				ActionBar.SetIcon(Android.Resource.Color.Transparent);
			}

		}
		/// <summary>
		/// The map is fetched only once. If the map fragment gives no map, nothing is drawn and no
		/// later attempt is made from this method.
		/// </summary>
		public void SetupMapIfNeeded()
		{
			if (mMap == null)
			{
				// Try to obtain the map from the SupportMapFragment.
				mMap = ((Android.Gms.Maps.SupportMapFragment)SupportFragmentManager.FindFragmentById(Resource.Id.map)).Map;

				// Check if we were successful in obtaining the map.
				if (mMap != null)
				{

					SetUpMap();

				}
			}
		}
		/// <summary>
		/// Clears the map, marks the nearest display with an icon chosen by the offer's iconname,
		/// and moves the camera to that point. Every exception is caught, so a bad coordinate
		/// leaves the map empty without an error.
		/// </summary>
		private void SetUpMap()
		{
			try
			{

				var view = SupportFragmentManager.FindFragmentById(Resource.Id.map).View;
				mMap.Clear();
				string latit = "", longit = "", industry = "";
				// The marker and camera are set up only while the map view's tree observer is
				// still alive.
				if (view.ViewTreeObserver.IsAlive)
				{

					// The bounds contain just one point. The builder is still used so the camera
					// can be fitted with NewLatLngBounds.
					LatLngBounds.Builder builder = new LatLngBounds.Builder();
					if (offerorcategory == "myoffer")
					{
						longit = Html.FromHtml(OfferListActivity.myoffer[System.Convert.ToInt16(text)].displays[nearestDisplay].longitude).ToString();
						latit = Html.FromHtml(OfferListActivity.myoffer[System.Convert.ToInt16(text)].displays[nearestDisplay].latitude).ToString();
						industry = Html.FromHtml(OfferListActivity.myoffer[System.Convert.ToInt16(text)].iconname).ToString();
					}
					else
					{
						longit = Html.FromHtml(OfferListActivity.offersfiltered[System.Convert.ToInt16(text)].displays[nearestDisplay].longitude).ToString();
						latit = Html.FromHtml(OfferListActivity.offersfiltered[System.Convert.ToInt16(text)].displays[nearestDisplay].latitude).ToString();
						industry = Html.FromHtml(OfferListActivity.offersfiltered[System.Convert.ToInt16(text)].iconname).ToString();
					}
					CameraUpdate cameraUpdate;
					// The service sends coordinates with a decimal point, so every language parses
					// them with the invariant culture.
					if (SplashActivity.lang == "1" || SplashActivity.lang == "6")
					{
						double y = double.Parse(latit, CultureInfo.InvariantCulture);
						double x = double.Parse(longit, CultureInfo.InvariantCulture);
						builder.Include(new LatLng(y, x));
						AddMarkersToMap(y, x, industry);

					}
					else
					{
						double y = double.Parse(latit, CultureInfo.InvariantCulture);
						double x = double.Parse(longit, CultureInfo.InvariantCulture);
						builder.Include(new LatLng(y, x));
						AddMarkersToMap(y, x, industry);
					}
					// The 10 is padding in pixels around the bounds.
					cameraUpdate = CameraUpdateFactory.NewLatLngBounds(builder.Build(), 10);
					// Bounds-based camera updates throw if the map has not yet been laid out. In
					// that case the catch below centres on the point at zoom 15.
					try
					{
						mMap.AnimateCamera(cameraUpdate);

					}
					catch (System.Exception)
					{
						// Both language branches do the same thing. The extra Include in the
						// second branch has no effect, because the builder is not used again.
						if (SplashActivity.lang == "1" || SplashActivity.lang == "6")
						{
							double y = double.Parse(latit, CultureInfo.InvariantCulture);
							double x = double.Parse(longit, CultureInfo.InvariantCulture);
							cameraUpdate = CameraUpdateFactory.NewLatLngZoom(new LatLng(y, x), 15.0f);
							mMap.AnimateCamera(cameraUpdate);
						}
						else
						{
							double y = double.Parse(latit, CultureInfo.InvariantCulture);
							double x = double.Parse(longit, CultureInfo.InvariantCulture);
							builder.Include(new LatLng(y, x));
							cameraUpdate = CameraUpdateFactory.NewLatLngZoom(new LatLng(y, x), 15.0f);
							mMap.AnimateCamera(cameraUpdate);
						}
					}
				}
			}
			catch (System.Exception e)
			{

			}

		}
		/// <summary>
		/// Adds a marker at the given point and chooses its icon by looking up a drawable resource
		/// field whose name equals industry.
		/// </summary>
		private void AddMarkersToMap(double lititute, double longitute, string industry)
		{
			var marker = mMap.AddMarker(new MarkerOptions()
				 .SetPosition(new LatLng(lititute, longitute))
				);
			try
			{
				// If no field has that name, GetField returns null and the call throws. For
				// example, an iconname of "unknowntype" falls back to the othervis icon.
				marker.SetIcon(BitmapDescriptorFactory.FromResource((int)typeof(Resource.Drawable).GetField(industry).GetValue(null)));
			}
			catch (System.Exception e)
			{
				marker.SetIcon(BitmapDescriptorFactory.FromResource(Resource.Drawable.othervis));
			}
		}

		/// <summary>
		/// This runs on a timer thread every 1000 ms. The end date is taken from the first ten
		/// characters as MM/dd/yyyy in the invariant culture, whatever the device's calendar, so
		/// the countdown targets midnight at the start of that day.
		/// </summary>
		private void OnTimedEvent(object source, System.Timers.ElapsedEventArgs e)
		{
			// The end date is parsed again on every tick, from the offer currently selected by the
			// static text and offerorcategory. The stored value must be at least ten characters
			// long and begin in MM/dd/yyyy form, or ParseExact throws on the timer thread.
			if (offerorcategory == "myoffer")
			{
				mydate = System.DateTime.ParseExact(OfferListActivity.myoffer[System.Convert.ToInt16(text)].enddate.Substring(0, 10), "MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture);
			}
			else
			{
				mydate = DateTime.ParseExact(OfferListActivity.offersfiltered[System.Convert.ToInt16(text)].enddate.Substring(0, 10), "MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture);

			}
			// The span is measured from the tick's SignalTime. After the end date has passed, its
			// parts become negative.
			TimeSpan t1 = mydate - e.SignalTime;
			string time = "";
			// Zero-padding: a one-digit minutes value pads both minutes and seconds. Otherwise
			// only a one-digit seconds value is padded. For example, 2 days, 3 hours, 4 minutes
			// and 5 seconds gives "3:04:05, 2" followed by the fixed day word.
			if ((t1.Minutes).ToString().Length == 1)
			{
				string x = "0" + (t1.Minutes).ToString();
				string y = (t1.Seconds).ToString().Length == 1 ? "0" + (t1.Seconds).ToString() : (t1.Seconds).ToString();
				time = string.Format("{0}:{1}:{2}, {3} ", t1.Hours, x, y, t1.Days + ("روز"));
			}
			else if ((t1.Seconds).ToString().Length == 1)
			{
				string x = "0" + (t1.Seconds).ToString();
				time = string.Format("{0}:{1}:{2}, {3} ", t1.Hours, t1.Minutes, x, t1.Days + ("روز"));
			}
			else
			{
				time = string.Format("{0}:{1}:{2}, {3} ", t1.Hours, t1.Minutes, t1.Seconds, t1.Days + ("روز"));
			}
			// The elapsed handler does not run on the UI thread, so the text view is updated
			// through RunOnUiThread, reached from a thread-pool work item.
			ThreadPool.QueueUserWorkItem(o =>
			{
				RunOnUiThread(() =>
				{
					textenddate.Text = time; });

			});

		}

	}
}
