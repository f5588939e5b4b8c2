/*
 * Shows the signed-in user's saved offers in a grid, fetching them from the web service on a
 * background thread and caching the result in the shared static OfferListActivity.myoffer.
 * OfferLists.resumeindex decides whether a newly built view fetches again (below 2) or rebinds the
 * cached list, and each fetch increments it. Pull-to-refresh and delete both detach and reattach
 * the fragment, which runs OnCreateView again. Adapters and dialogs are only touched on the UI
 * thread through RunOnUiThread. Tapping an offer opens the details screen with the offer's grid
 * position.
 */
using System;
using System.Threading;
using System.Collections.Generic;
using Android.App;
using Android.OS;
using Android.Content;
using Android.Views;
using Android.Widget;
using ZXing.Mobile;
using Android.Graphics.Drawables;
using Android.Graphics;
using Android.Locations;
using Android.Preferences;
using Android.Net;
using Android.Util;
using System.Security.Policy;
using System.IO;
using System.Timers;
using Android.Telephony;
using Plugin.Connectivity;


namespace VelreNex
{
	/// <summary>
	/// Event data carrying a drawer view, its slide offset and a new drawer state.
	/// </summary>
	public class ActionBarDrawerEventArgs : System.EventArgs
	{
		public View DrawerView { get; set; }
		public float SlideOffset { get; set; }
		public int NewState { get; set; }
	}

	/// <summary>
	/// Fragment that owns the favourites grid, its pull-to-refresh layout and the item tap and
	/// long-press handlers.
	/// </summary>
	[Activity(Label = "MyOffer")]
	public class MyOfferList : Android.Support.V4.App.Fragment {
		private OfferListAdapterR gridadapter;
		private Android.Widget.GridView gridview;
		private Android.Support.V4.Widget.SwipeRefreshLayout refresher;
		/// <summary>
		/// Set to false after a successful load and to true when loading throws.
		/// </summary>
		bool loadfailed = false;

		public override void OnStart()
		{
			base.OnStart();

		}

		/// <summary>
		/// Runs on a thread-pool thread, so the three-second sleep never blocks the UI. Offline, it
		/// only shows the network message.
		/// </summary>
		void SlowMethod()
		{
			if (CrossConnectivity.Current.IsConnected)
			{
                Thread.Sleep(3000);
                
                Activity.RunOnUiThread(() =>
                {
                    var geolocation = new VelreNex.MyWebService.geo();
                    VelreNex.MyWebService.filter searchfilter = new VelreNex.MyWebService.filter();
                    if (SplashActivity.lang == "1")
                    {
                        geolocation.latit = SplashActivity.latitmain.ToString();
                        geolocation.longit = SplashActivity.longitmain.ToString();
                    }
                    else
                    {
                        geolocation.latit = SplashActivity.latitmain.ToString();
                        geolocation.longit = SplashActivity.longitmain.ToString();
                    }
                    searchfilter.name = OfferListActivity.querystring; searchfilter.industry = "";

                    // Setting the counter to 1 makes the resumeindex < 2 check true again, so the
                    // rebuilt view fetches fresh data.
                    OfferLists.resumeindex = 1;
                    // Detaching and reattaching the same fragment destroys and recreates its view,
                    // which runs OnCreateView again.
                    FragmentManager.BeginTransaction().Detach(this).Attach(this).Commit();

                    OfferListActivity.querystring = "";
                    refresher.Refreshing = false;
                });
			}
            else
            {
                Activity.RunOnUiThread(() =>
                {
                    new AlertDialog.Builder(Activity).SetMessage(GetString(Resource.String.networkconnection)).Show();
                    refresher.Refreshing = false;
                });
            }
		}

		/// <summary>
		/// Raised by the refresher on the UI thread and hands the slow work to the thread pool.
		/// </summary>
		async void HandleRefresh(Object sender, EventArgs e)
		{
            ThreadPool.QueueUserWorkItem(o => SlowMethod());
		}

		
		public override Android.Views.View OnCreateView(Android.Views.LayoutInflater inflater, Android.Views.ViewGroup container, Bundle savedInstanceState)
		{
			var v = inflater.Inflate(Resource.Layout.MyHomeList, null);
			refresher = v.FindViewById<Android.Support.V4.Widget.SwipeRefreshLayout>(Resource.Id.refresher);
			refresher.SetColorScheme(Resource.Color.swipecolor1, Resource.Color.swipecolor2, Resource.Color.swipecolor3, Resource.Color.swipecolor4);
			refresher.Refresh += HandleRefresh;
			gridview = v.FindViewById<GridView>(Resource.Id.gridview);
			// The screen size in inches is width or height in pixels divided by dots per inch. For
			// example, 1200x1920 pixels at 240 dpi is 5x8 inches, a diagonal of about 9.4, so two
			// columns. 720x1280 at 320 dpi is about 4.6 inches, so one column.
			Android.Util.DisplayMetrics displayMetrics = Resources.DisplayMetrics;
			double yInches = displayMetrics.HeightPixels / displayMetrics.Ydpi;
			double xInches = displayMetrics.WidthPixels / displayMetrics.Xdpi;
			double diagonalInches = System.Math.Sqrt(System.Math.Pow(xInches, 2) + System.Math.Pow(yInches, 2));
            if (diagonalInches >= 7)
            {
                gridview.SetNumColumns(2);
            }
            else
            {
                gridview.SetNumColumns(1);
            }
            gridview.SetPadding(5, 5, 5, 0);

            // The first build fetches from the service. Later builds reuse the cached list until a
            // refresh resets the counter.
            if (OfferLists.resumeindex < 2)
            {
                // Without a signed-in email, nothing is fetched and the grid keeps no adapter.
                if (SplashActivity.email != null)
                {
                    // With a one-character date separator, the format gives ten characters, so the
                    // later Substring(0, 10) keeps the whole string.
                    string resultstring; string format = "MM/dd/yyyy";
                    string strofferid = "";
                    if (CrossConnectivity.Current.IsConnected)
                    {
                        var geolocation = new VelreNex.MyWebService.geo();
                        if (SplashActivity.lang == "1")
                        {
                            geolocation.latit = SplashActivity.latitmain.ToString();
                            geolocation.longit = SplashActivity.longitmain.ToString();
                        }
                        else
                        {
                            geolocation.latit = SplashActivity.latitmain.ToString();
                            geolocation.longit = SplashActivity.longitmain.ToString();
                        }
                        // The dialog can't be cancelled, so it blocks the screen until the worker
                        // dismisses it. Dismiss runs after the try/catch, so it happens on both
                        // success and failure.
                        var progressDialog = new ProgressDialog(Activity, Resource.Style.MyTheme);

                        progressDialog.SetMessage(GetString(Resource.String.loading));
                        progressDialog.SetCancelable(false);
                        progressDialog.Show();

                        new System.Threading.Thread(new System.Threading.ThreadStart(async delegate
                        {
                            try
                            {
                                // getmyoffer returns the saved offer ids through its out
                                // parameter. myoffer2 then turns those ids, the email and the
                                // coordinates into the offer list kept in the shared static.
                                SplashActivity.myServpref.getmyoffer(SplashActivity.email, DateTime.Now.ToString(format).Substring(0, 10), out strofferid);
                                OfferListActivity.myoffer = SplashActivity.myServpref.myoffer2(strofferid, SplashActivity.email, geolocation.latit, geolocation.longit);
                                // Incrementing the counter makes later view rebuilds skip the
                                // service and bind the cached list.
                                OfferLists.resumeindex++;

                                if (SplashActivity.email == null)
                                {
                                    gridview.Adapter = null;
                                }
                                else
                                {
                                    loadfailed = false;
                                    if (OfferListActivity.myoffer != null)
                                    {
                                        // The adapter must be set on the UI thread. A null result
                                        // leaves the grid unchanged.
                                        Activity.RunOnUiThread(BindOfferAdapter);
                                    }
                                }
                            }
                            catch
                            {
                                // On any exception, the dialog offers a switch to the offline
                                // barcode list.
                                loadfailed = true;
                                Activity.RunOnUiThread(ShowConnectionError);
                            }
                            progressDialog.Dismiss();
                           }
                          )
                        ).Start();
                    }
                    else
                    {

                        new AlertDialog.Builder(Activity).SetMessage(GetString(Resource.String.networkconnection)).Show();
                    }
                }
            }
            else
            {
                // Rebinds the cached list without contacting the service.
                gridview.Adapter = new OfferListAdapterR(this.Activity, OfferListActivity.myoffer);
            }

			// The long-press only acts when connected. It asks for confirmation, deletes the offer
			// at the pressed position on the service, fetches the list again, and rebuilds the
			// view.
			gridview.ItemLongClick += (sender, e1) =>
            {
				if (CrossConnectivity.Current.IsConnected)
				{
				AlertDialog.Builder builder = new AlertDialog.Builder(Activity);
				AlertDialog alert = builder.Create();
				alert.SetMessage(GetString(Resource.String.deletemessage));
				alert.SetButton(GetString(Resource.String.Yes), (s1, e) =>
				             {
						gridadapter = new OfferListAdapterR(this.Activity, OfferListActivity.myoffer);
						gridadapter.Remove(e1.Position);
						if (CrossConnectivity.Current.IsConnected)
						{
							try
							{
							// The offer id comes from the shared list at the pressed grid
							// position; a failed delete goes to the catch below.
							SplashActivity.myServpref.deleteitemmyoffer(SplashActivity.email, OfferListActivity.myoffer[e1.Position].offerid);
							string strofferid; string format = "MM/dd/yyyy";
							var geolocation = new VelreNex.MyWebService.geo();
							if (SplashActivity.lang == "1")
							{
								geolocation.latit = SplashActivity.latitmain.ToString();
								geolocation.longit = SplashActivity.longitmain.ToString();
							}
							else
							{
								geolocation.latit = SplashActivity.latitmain.ToString();
								geolocation.longit = SplashActivity.longitmain.ToString();
							}

								SplashActivity.myServpref.getmyoffer(SplashActivity.email, DateTime.Now.ToString(format).Substring(0, 10), out strofferid);
								OfferListActivity.myoffer = SplashActivity.myServpref.myoffer2(strofferid, SplashActivity.email, geolocation.latit, geolocation.longit);

								if (SplashActivity.email == null)
								{
									gridview.Adapter = null;
								}
								else
								{
									gridview.Adapter = gridadapter;
										// Normally the counter is already 2 or more here, so the
										// rebuilt view binds the freshly fetched cached list
										// instead of fetching again.
										FragmentManager.BeginTransaction().Detach(this).Attach(this).Commit();
								}
							}
								catch
								{
									// Unlike ShowConnectionError, this path opens the offline
									// barcode list without finishing the host activity.
									Activity.RunOnUiThread(() =>
											{
										new AlertDialog.Builder(Activity);
										AlertDialog alert1 = builder.Create();
										alert1.SetMessage(GetString(Resource.String.networkconnection));
										alert1.SetButton(GetString(Resource.String.manbarcode), (s3, e3) =>
												 {
											var intent = new Intent(Activity, typeof(ListBarcodeOffline));
											StartActivity(intent);
										});
										alert1.Show();
										alert1.GetButton((int)DialogButtonType.Positive).SetBackgroundResource(Resource.Drawable.pl_outline);
									});
								}
							}
					});


				// Choosing No only logs, and the dialog closes by itself.
				alert.SetButton2(GetString(Resource.String.No), (s, e) =>
					 {
						Console.WriteLine("alert dismissed");
					});
				alert.Show();
				alert.GetButton((int)DialogButtonType.Positive).SetBackgroundResource(Resource.Drawable.pl_outline);
				alert.GetButton((int)DialogButtonType.Negative).SetBackgroundResource(Resource.Drawable.pl_outline);
				}
			};

			gridview.ItemClick += ListOnItemClick1;

			return v;
		}
		/// <summary>
		/// Posted to the UI thread by the loading worker once the shared list is non-null.
		/// </summary>
		void BindOfferAdapter()
		{
			this.gridview.Adapter = new OfferListAdapterR(this.Activity, OfferListActivity.myoffer);

		}
		/// <summary>
		/// The button finishes the host activity, then starts the offline barcode list, so Back
		/// does not return to this screen.
		/// </summary>
		void ShowConnectionError()
		{
			AlertDialog alert1 = new AlertDialog.Builder(Activity).Create();
			alert1.SetMessage(GetString(Resource.String.networkconnection));
			alert1.SetButton(GetString(Resource.String.manbarcode), (s, e) =>
			{
				this.Activity.Finish();
				var intent = new Intent(Activity, typeof(ListBarcodeOffline));
				StartActivity(intent);
			});
			alert1.Show();
			alert1.GetButton((int)DialogButtonType.Positive).SetBackgroundResource(Resource.Drawable.pl_outline);
		}
		/// <summary>
		/// The details screen receives the tapped grid position as the string extra "Code",
		/// together with "myoffer" as the source.
		/// </summary>
		private void ListOnItemClick1(object sender, Android.Widget.AdapterView.ItemClickEventArgs itemClickEventArgs)
		{
			var intent = new Intent(Activity, typeof(CatagoryListFilter));
			// Sets the shared static backgroundhomeflag before the details screen opens.
			OfferListActivity.backgroundhomeflag = true;
			intent.PutExtra("Code", itemClickEventArgs.Position.ToString());
			intent.PutExtra("offerorcategory", "myoffer");

			StartActivity(intent);

		}
		
	}
}
