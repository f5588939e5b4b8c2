/*
 * Lists nearby offers in a grid inside the offers pager. On the first view creation, while
 * resumeindex is 0, a worker thread fetches two lists from the web service and stores them in
 * OfferListActivity.offers (read by the map tab) and offersnearby (bound here). Later creations
 * reuse offersnearby. Pull-to-refresh, or a location change made in ProdutosTab, resets
 * resumeindex to 0 and detaches and reattaches this fragment, so OnCreateView runs again and
 * fetches again.
 */
using System;
using Android.App;
using Android.OS;
using Android.Widget;
using Android.Views;
using Android.Content;
using Android.Graphics;
using Android.Util;

using Java.Lang;

namespace VelreNex
{
	[Activity(Label = "OfferLists")]
	public class OfferLists : Android.Support.V4.App.DialogFragment
	{	
		
		/// <summary>
		/// Counts finished load attempts. Zero means the next OnCreateView fetches.
		/// ProdutosTab.SetupMapIfNeeded only runs while it is below 3, and location changes in
		/// ProdutosTab reset it to 0.
		/// </summary>
		public static int resumeindex;



		Android.Support.V4.Widget.SwipeRefreshLayout refresher;
		/// <summary>
		/// Set true when the last fetch threw and false when it returned a nearby list.
		/// </summary>
		private bool loadfailed;
		public static MyWebService.offervar[] offer;


		/// <summary>
		/// Runs on a pool thread, so the 3-second sleep does not block the UI. Everything after it
		/// is posted to the UI thread, and the post is skipped if the fragment no longer has an
		/// activity.
		/// </summary>
		void SlowMethod()
		{
			if (Plugin.Connectivity.CrossConnectivity.Current.IsConnected) {
				System.Threading.Thread.Sleep(3000);
				Activity?.RunOnUiThread(() =>
					{
						var geolocation = new MyWebService.geo();
						var offerfilter = new MyWebService.filter();
						if (SplashActivity.lang == "1" || SplashActivity.lang == "6")
						{
							geolocation.latit = SplashActivity.latitmain.ToString();
							geolocation.longit = SplashActivity.longitmain.ToString();
						}
						else {
							geolocation.latit = SplashActivity.latitmain.ToString();
							geolocation.longit = SplashActivity.longitmain.ToString();
						}




						offerfilter.name = OfferListActivity.querystring;
						offerfilter.industry = "";
						// resumeindex and offersnearby are cleared before the detach/attach, so
						// the rebuilt view takes the fetching branch instead of the cached list.
						resumeindex = 0;
						OfferListActivity.offersnearby = null;
						FragmentManager.BeginTransaction().Detach(this).Attach(this).Commit();

						OfferListActivity.querystring = "";
					

						// Stops the pull-to-refresh spinner once the reload has been scheduled.
						refresher.Refreshing = false;

					});

			} else {
				Activity.RunOnUiThread(() =>
					{
						var builder = new AlertDialog.Builder(this.Activity);
						builder.SetMessage(GetString(Resource.String.Nointernetconnection));
						builder.Show();
						refresher.Refreshing = false;
					});
			}
		}
		/// <summary>
		/// Hands the work to the thread pool and returns at once, leaving the spinner running until
		/// SlowMethod stops it.
		/// </summary>
		async void HandleRefresh(object sender, System.EventArgs e)
		{	


			System.Threading.ThreadPool.QueueUserWorkItem(o => SlowMethod());

		}


		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			var view = inflater.Inflate(Resource.Layout.offerslist, null);
			if (Plugin.Connectivity.CrossConnectivity.Current.IsConnected) {

				refresher = view.FindViewById<Android.Support.V4.Widget.SwipeRefreshLayout> (Resource.Id.refresher);
				refresher.SetColorScheme (Resource.Color.xam_dark_blue, Resource.Color.xam_purple, Resource.Color.xam_gray, Resource.Color.xam_yellow);
				refresher.Refresh += HandleRefresh;

				// A null longitude means no location is known yet. The button opens the system
				// location settings and then ends this app's process, so the app starts fresh on
				// its next launch.
				if (SplashActivity.longit == null) {

					var new_dialog = new AlertDialog.Builder (this.Activity).Create ();
					new_dialog.SetMessage (GetString (Resource.String.Nointernetconnection));
					new_dialog.SetButton (GetString (Resource.String.tryagain), (s, e) => {
						this.StartActivity(new Intent (Android.Provider.Settings.ActionLocationSourceSettings));
						System.GC.Collect();
						Android.OS.Process.KillProcess (Android.OS.Process.MyPid());
					});
					new_dialog.Show ();
					// AlertDialog buttons exist only after Show, so the positive button is styled
					// afterwards.
					new_dialog.GetButton((int)DialogButtonType.Positive).SetBackgroundResource(Resource.Drawable.alertbutton);
				} else {

					var geolocation = new MyWebService.geo();
					var offerfilter = new MyWebService.filter();
					if (SplashActivity.lang == "1" || SplashActivity.lang == "6")
					{
						geolocation.latit = SplashActivity.latitmain.ToString();
						geolocation.longit = SplashActivity.longitmain.ToString();
					}
					else {
						geolocation.latit = SplashActivity.latitmain.ToString();
						geolocation.longit = SplashActivity.longitmain.ToString();
					}
					offerfilter.name = OfferListActivity.querystring;
					offerfilter.industry = "";
				
					var gridview = view.FindViewById<GridView>(Resource.Id.mylist);
					Android.Util.DisplayMetrics metrics = this.Resources.DisplayMetrics;
					var diagonalInches = System.Math.Sqrt(System.Math.Pow(metrics.WidthPixels / metrics.Xdpi, 2) +System.Math.Pow(metrics.HeightPixels / metrics.Ydpi, 2));

					if (diagonalInches >= 7.0)
					{
						gridview.SetNumColumns(2);
					}
					else {
						gridview.SetNumColumns(1);
					}



					gridview.SetPadding(5, 5, 5, 0);

					// First creation: fetch now. When the thread finishes, resumeindex becomes 1,
					// so a later recreation of the same page goes to the cached branch below.
					if (resumeindex < 1) {

						// The progress dialog cannot be cancelled by the user; the worker thread
						// dismisses it in both the success and the failure path.
						var progressDialog = new ProgressDialog (this.Activity, Resource.Style.AppTheme1);
						progressDialog.SetMessage(GetString(Resource.String.retrivingdata));
						progressDialog.SetCancelable(false);

						progressDialog.Show();
						new System.Threading.Thread (new System.Threading.ThreadStart(() => {
							try {
								// The first call fills the list the map tab turns into markers;
								// the second fills the list this grid shows.
								OfferListActivity.offers = SplashActivity.myServpref.offermethodR("", geolocation, offerfilter, "20000", SplashActivity.email);
								OfferListActivity.offersnearby = SplashActivity.myServpref.offermethodnotificationR("", geolocation, offerfilter, "100", SplashActivity.androidid, SplashActivity.email);
								// A null nearby list leaves the grid without an adapter and shows
								// no message.
								if (OfferListActivity.offersnearby != null) {
									loadfailed = false;
									// The adapter is set on the UI thread because views may only
									// be changed there.
									Activity?.RunOnUiThread(() => {
										gridview.Adapter = new OfferListAdapter(this.Activity, OfferListActivity.offersnearby);
									});
								}
								progressDialog.Dismiss();
							} catch {
								// Any fetch failure shows the expired dialog, which moves the user
								// to the offline barcode list; a screen already left shows nothing.
								loadfailed = true;
								progressDialog.Dismiss();
								Activity?.RunOnUiThread(() => ShowExpiredDialog());
							}
							// Counted after success and failure alike, so a failed load is not
							// retried on recreation; only a refresh or a location change sets the
							// counter back to 0.
							resumeindex = resumeindex + 1;
						})).Start();
					} 
					else {
						// Cached list from an earlier load; null if that load failed, which leaves
						// the grid empty.
						if (OfferListActivity.offersnearby != null)
							gridview.Adapter = new OfferListAdapter(this.Activity, OfferListActivity.offersnearby);
					}

					gridview.ItemClick += ListOnItemClick;
				}

			} else {
				Activity.RunOnUiThread(() => {

					var builder = new AlertDialog.Builder(this.Activity);
					builder.SetMessage(GetString(Resource.String.Nointernetconnection));
					builder.Show();
					if (refresher != null) {
						refresher.Refreshing = false;
					}
				});

			}

			return view;
		}

		/// <summary>
		/// Opens OfferDetail with the tapped grid position as the string extra "Code". Any
		/// exception while starting it is caught and ignored.
		/// </summary>
		void ListOnItemClick(object sender, AdapterView.ItemClickEventArgs itemClickEventArgs)
		{
			try{
				Intent intentOfferDetail = new Intent (this.Activity, typeof(OfferDetail));
				OfferListActivity.backgroundhomeflag = true;

				intentOfferDetail.PutExtra("Code", itemClickEventArgs.Position.ToString());  
				this.StartActivity (intentOfferDetail);
				System.GC.Collect();
			}catch(System.Exception e){
				e.GetType ();
			}

		}
		/// <summary>
		/// Its only button finishes the host activity and opens ListBarcodeOffline. The button is
		/// styled after Show, since it does not exist before.
		/// </summary>
		void ShowExpiredDialog()
		{
			var new_dialog = new AlertDialog.Builder (this.Activity).Create();
			new_dialog.SetMessage(GetString(Resource.String.expired));
			new_dialog.SetButton(GetString(Resource.String.tryagain), delegate {
				this.Activity.Finish();
				var intentListingBarcode = new Intent (this.Activity, typeof(ListBarcodeOffline));
				this.StartActivity (intentListingBarcode);
			});

			new_dialog.Show();
			new_dialog.GetButton((int)DialogButtonType.Positive).SetBackgroundResource(Resource.Drawable.alertbutton);
		}

	}
}
