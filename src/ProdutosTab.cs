/*
 * Map tab of the offers pager. It hosts a single SupportMapFragment, tagged "map", in
 * OfferListActivity.act's fragment manager. It puts a marker for each display of each offer in
 * OfferListActivity.offers, waiting on a pool thread until another tab's load fills that list, and
 * centres on SplashActivity.latitmain/longitmain. Tapping an info window collects the matching
 * offers and opens OfferListfromMap. The my-location button and the address search both move the
 * shared coordinates, clear the cached offer lists, reset OfferLists.resumeindex and detach and
 * reattach pager pages so they load again.
 */
using System;
using Android.Content;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Java.Lang;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Text;
using Android.Locations;
using Android;
using Android.App;
using System.Linq;
using UK.CO.Chrisjenx.Calligraphy;


namespace VelreNex
{
	
	public class ProdutosTab : Android.Support.V4.App.Fragment, GoogleMap.IOnInfoWindowClickListener
	{
		GoogleMap _map;
		SupportMapFragment _mapFragment;
		EditText searchtext;
	
		TextView list;
		/// <summary>
		/// Inflated once and reused across OnCreateView calls, so the map container survives the
		/// pager recreating the tab.
		/// </summary>
		View view;
		/// <summary>
		/// Set once the my-location click handler has been added, so later resumes do not add it
		/// again.
		/// </summary>
		bool mylocationset;

		public override void OnCreate (Bundle p0)
		{
			base.OnCreate (p0);


		}


						
		public override View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{

			// A view can have only one parent, so the cached view is removed from its old
			// container before it is returned again.
			if (view != null) {
				var parent =  view.Parent as ViewGroup;
				if (parent != null) {
					parent.RemoveView (view);
				}

			}

			try {
				if (view == null) {	
					view = inflater.Inflate (Resource.Layout.mapfragment, container, false);

					var btnSet0 = view.FindViewById<Button> (Resource.Id.findbutton);
					btnSet0.Click += ShowSearchDialog;



					InitMapFragment ();

				}
			} catch (InflateException ) {
			}
			return view;
		}



		private async void InputSearchOnTextChanged(object sender, Android.Text.TextChangedEventArgs args)
		{

		}


		public override void OnActivityCreated (Bundle savedInstanceState)
		{
			base.OnActivityCreated (savedInstanceState);
	
		}
		/// <summary>
		/// Looks up the "map" tag first, so repeated calls add at most one map fragment. The commit
		/// only schedules the add, so the new fragment's Map can still be null right afterwards.
		/// </summary>
		void InitMapFragment()
		{

			_mapFragment = OfferListActivity.act.SupportFragmentManager.FindFragmentByTag ("map") as SupportMapFragment;	
			if (_mapFragment == null) {
				
				GoogleMapOptions mapOptions = new GoogleMapOptions ().InvokeMapType (GoogleMap.MapTypeNormal).InvokeZoomControlsEnabled (true);	


				var ft =	OfferListActivity.act.SupportFragmentManager.BeginTransaction();
				_mapFragment = SupportMapFragment.NewInstance(mapOptions);
				ft.Add(Resource.Id.map, _mapFragment, "map");
				ft.Commit();
			}



		}

		public override void OnPause ()
		{	

			base.OnPause ();

		}

		public override void OnResume ()
		{
			base.OnResume ();	
		
			SetupMapIfNeeded();

			try{
				// If _map is still null, or enabling the location layer throws, the outer catch
				// swallows it before mylocationset is set, so the next resume tries again.
				_map.MyLocationEnabled = true;
				// The handler is added once, on the first resume with a map; the map keeps it.
				if (mylocationset)
					return;
				mylocationset = true;
				_map.MyLocationButtonClick += delegate(object s, GoogleMap.MyLocationButtonClickEventArgs e) {	

				// Clears the nearby cache and the category page's load counter so both reload for
				// the new position.
				OfferListActivity.offersnearby = null;
				CategoryList.resumeindexcategory = 0;

				try {
					
					OfferListActivity.buttonsearchmapset = false;
					OfferListActivity.offersfiltered = null;
						
					// MyLocation is null when there is no fix yet; the exception ends the handler
					// in the inner catch.
					SplashActivity.latitmain = _map.MyLocation.Latitude.ToString ();
					SplashActivity.longitmain = _map.MyLocation.Longitude.ToString ();


					LatLng ll = new LatLng (_map.MyLocation.Latitude, _map.MyLocation.Longitude);

					// "android:switcher:<pager id>:<position>" is the tag FragmentPagerAdapter
					// gives its pages. Detach and attach make page 3 rebuild its view, and because
					// Commit only schedules the work, the resumeindex reset on the next line is
					// already in place when OfferLists.OnCreateView runs.
					Android.Support.V4.App.Fragment fragment = OfferListActivity.act.SupportFragmentManager.FindFragmentByTag("android:switcher:" + Resource.Id.pager + ":" + 3);
					OfferListActivity.act.SupportFragmentManager.BeginTransaction().Detach(fragment).Attach(fragment).Commit();
					OfferLists.resumeindex = 0;


					fragment = OfferListActivity.act.SupportFragmentManager.FindFragmentByTag("android:switcher:" + Resource.Id.pager + ":" + 0);
					if (fragment != null) {
						OfferListActivity.act.SupportFragmentManager.BeginTransaction().Detach(fragment).Attach(fragment).Commit();
					}

					fragment = OfferListActivity.act.SupportFragmentManager.FindFragmentByTag("android:switcher:" + Resource.Id.pager + ":" + 1);
					if (fragment != null) {
						OfferListActivity.act.SupportFragmentManager.BeginTransaction().Detach(fragment).Attach(fragment).Commit();
					}
				// Zoom 13 is the same level SetupMapIfNeeded uses for the initial centring.
				_map.AnimateCamera(CameraUpdateFactory.NewLatLngZoom(ll,13));
				} catch(System.Exception es){
					es.GetType (); 
				}
			};
			}catch(System.Exception e){
				e.GetType ();
			}

		}

		/// <summary>
		/// Collects every offer that has a display whose business and display number, HTML-decoded
		/// as the markers show them, match the marker's title and snippet.
		/// </summary>
		public void OnInfoWindowClick(Marker marker)
		{
			// After a failed load there are no offers to list until the next load.
			if (OfferListActivity.offers == null)
				return;
			int icount=0;
			// The array has one slot per offer, and icount is the next free slot. An offer is
			// stored once for each of its displays that matches, so with 5 offers of which 2
			// match, indices 0 and 1 are filled and 2–4 stay null.
			OfferListActivity.offerfordisplay = new MyWebService.offervar[OfferListActivity.offers.Length];
			foreach (var offeritem in OfferListActivity.offers) {
				foreach (var withdisplay in offeritem.displays) {		
					// AddMarkersToMap got HTML-decoded text, so the stored strings are decoded the
					// same way before comparing. Trimming both sides ignores surrounding
					// whitespace.
					if ((Html.FromHtml (withdisplay.business).ToString ().Trim () == marker.Title.Trim ()) && (Html.FromHtml (withdisplay.num_display).ToString ().Trim() == marker.Snippet.Trim())) {
						OfferListActivity.offerfordisplay [icount] = offeritem;
						icount = icount + 1;
					}
				}
			}
			// The raw marker strings are passed on; OfferListfromMap decodes them again for its
			// title.
			var intentOfferListfromMap = new Intent(OfferListActivity.act, typeof(OfferListfromMap));
			intentOfferListfromMap.PutExtra("Codedisplay",marker.Snippet);  
			intentOfferListfromMap.PutExtra("Codebusiness",marker.Title);
			StartActivity(intentOfferListfromMap);
		}
		/// <summary>
		/// Title carries the business and snippet the display number; OnInfoWindowClick matches on
		/// these two strings.
		/// </summary>
		void AddMarkersToMap (string name, string business,int icounter, double lititute,double longitute, string iconnamne)
		{
			var marker = _map.AddMarker (new MarkerOptions().SetPosition (new LatLng (lititute, longitute)).SetTitle (business).SetSnippet(name));
			try{
				// The icon is found by reflection on the Resource.Drawable field named by
				// iconnamne. A missing name makes GetField return null, and the resulting
				// exception falls back to the app icon.
				marker.SetIcon(BitmapDescriptorFactory.FromResource((int)typeof(Resource.Drawable).GetField(iconnamne).GetValue(null))); 
			}catch(System.Exception er){
				er.GetType ();
				marker.SetIcon (BitmapDescriptorFactory.FromResource (Resource.Drawable.icon));
			}
			_map.SetInfoWindowAdapter(new CustomMarkerPopupAdapter(Activity.LayoutInflater));

		}

		/// <summary>
		/// Adds markers and centres the camera. It returns early while the map is not ready, and
		/// defers itself while offers are not loaded.
		/// </summary>
		void SetupMapIfNeeded ()
		{

			try{
				// Runs only while OfferLists.resumeindex is below 3; that counter grows by one per
				// finished list load and is reset to 0 by location changes.
				if (OfferLists.resumeindex < 3) {				
					{
						InitMapFragment ();
						if (_map == null) {
							// _map is fetched once and kept; if the fragment's map is not ready,
							// it stays null and nothing below runs on this call.
							_map = _mapFragment.Map;

						}
						if (_map != null) {
							
							_map.SetOnInfoWindowClickListener(this);
							_map.SetInfoWindowAdapter(new CustomMarkerPopupAdapter(Activity.LayoutInflater));

							// The offers come from the around-me tab's load on another thread: until
							// they are there, a pool thread waits (while this screen is open) and then
							// adds the markers on the UI thread.
							if (OfferListActivity.offers == null) {
								// The activity is captured before queuing because the wait thread
								// keeps checking it after this call has returned. The thread polls
								// every 10 ms.
								var activity = Activity;
								System.Threading.ThreadPool.QueueUserWorkItem (o => {
									while (OfferListActivity.offers == null && !activity.IsFinishing)
										System.Threading.Thread.Sleep (10);
									if (!activity.IsFinishing)
										activity.RunOnUiThread (SetupMapIfNeeded);
								});
								return;
							}

							LatLngBounds.Builder builder = new LatLngBounds.Builder ();


							int icounter = 0;
							foreach (var iconitem in OfferListActivity.offers) {
								foreach(var disp in iconitem.displays){
									// A display whose coordinates fail to parse, or whose marker
									// fails, is skipped; the other displays still get markers.
									try{
										// The service sends coordinates with a '.' decimal point,
										// so they parse with the invariant culture.
										if (SplashActivity.lang == "1" || SplashActivity.lang == "6") {
											double lat = double.Parse (disp.latitude, System.Globalization.CultureInfo.InvariantCulture);
											double longi = double.Parse (disp.longitude, System.Globalization.CultureInfo.InvariantCulture);
											builder.Include (new LatLng (lat, longi));
											AddMarkersToMap (Html.FromHtml (disp.num_display.ToString()).ToString (), Html.FromHtml (disp.business.ToString()).ToString (), icounter, lat,longi,iconitem.iconname);
											icounter = icounter + 1;
										} else {
											double lat = double.Parse (disp.latitude, System.Globalization.CultureInfo.InvariantCulture);
											double longi = double.Parse (disp.longitude, System.Globalization.CultureInfo.InvariantCulture);
											builder.Include (new LatLng (lat, longi));
											AddMarkersToMap (Html.FromHtml (disp.num_display.ToString()).ToString (), Html.FromHtml (disp.business.ToString()).ToString (), icounter, lat,longi,iconitem.iconname);	
											icounter = icounter + 1;
										}
									} catch (System.Exception ) {
									}
								}
							}

							try {

							LatLng ll = new LatLng (Convert.ToDouble (SplashActivity.latitmain), Convert.ToDouble (SplashActivity.longitmain));


							_map.AnimateCamera (CameraUpdateFactory.NewLatLngZoom (ll, 13));


							} catch(System.Exception eq){
								eq.GetType ();
								LatLng ll = new LatLng (Convert.ToDouble (SplashActivity.latitmain), Convert.ToDouble (SplashActivity.longitmain));


								_map.AnimateCamera (CameraUpdateFactory.NewLatLngZoom (ll, 13));
							}

						}
					}
				}
			}catch(System.Exception e)
			{
				e.GetType ();
			}
		}

		public ProdutosTab()
		{
		}

		/// <summary>
		/// Shows a text field in a transparent-themed dialog; its positive button runs
		/// SearchAddress with whatever was typed.
		/// </summary>
		async void ShowSearchDialog(object a, EventArgs c)
		{
			var search_dialog = new AlertDialog.Builder(new ContextThemeWrapper(Activity, Resource.Style.TransparentTheme)).Create();

			View search_dialog_view = LayoutInflater.From(Activity).Inflate(Resource.Layout.alertsearch, null);
			searchtext = search_dialog_view.FindViewById<EditText>(Resource.Id.searchtext);
			searchtext.TextChanged += InputSearchOnTextChanged;
			search_dialog.SetView(search_dialog_view);
			search_dialog.SetButton(GetString(Resource.String.tryagain), SearchAddress);
			search_dialog.Show();
			search_dialog.GetButton((int)DialogButtonType.Positive).SetBackgroundResource(Resource.Drawable.alertbutton);
		}
		/// <summary>
		/// An empty search does nothing. Otherwise the geocoder is asked for up to 10 matches and
		/// only the first is used. Unlike the my-location button, this also clears offers, so page
		/// 3's reload refills the list the map reads.
		/// </summary>
		async void SearchAddress(object ss1, DialogClickEventArgs e1)
		{
			try{

				if(searchtext.Text!=""){
					// The search flag is set before geocoding, so it stays set even when no
					// address is found.
					OfferListActivity.buttonsearchmapset =true;
					CategoryList.resumeindexcategory = 0;

					var geocoder = new Geocoder(Activity);
					var addressList = await geocoder.GetFromLocationNameAsync(searchtext.Text, 10);
					var address = addressList.FirstOrDefault();
					if (address != null)
					{
						OfferListActivity.offersnearby = null;
						OfferListActivity.offers = null;
						OfferListActivity.offersfiltered = null;

						SplashActivity.latitmain = address.Latitude.ToString ();
						SplashActivity.longitmain = address.Longitude.ToString ();


						LatLng ll = new LatLng (address.Latitude, address.Longitude);


						// Pages 3 and 1 are rebuilt here, the same way the my-location handler
						// rebuilds them.
						Android.Support.V4.App.Fragment fragment = OfferListActivity.act.SupportFragmentManager.FindFragmentByTag("android:switcher:" + Resource.Id.pager + ":" + 3);
						OfferListActivity.act.SupportFragmentManager.BeginTransaction().Detach(fragment).Attach(fragment).Commit();
						OfferLists.resumeindex = 0;


						fragment = OfferListActivity.act.SupportFragmentManager.FindFragmentByTag("android:switcher:" + Resource.Id.pager + ":" + 1);
						if (fragment != null) {
							OfferListActivity.act.SupportFragmentManager.BeginTransaction().Detach(fragment).Attach(fragment).Commit();
						}
						
						// The search result is shown at zoom 12, one step wider than the
						// my-location view.
						_map.AnimateCamera(CameraUpdateFactory.NewLatLngZoom(ll,12));
					} else {
						Activity.RunOnUiThread(() =>
							{
								new AlertDialog.Builder(Activity).SetMessage(GetString(Resource.String.searcherror)).Show();
							});



					}
				}
			}catch(System.Exception e)
			{
				// A failure while geocoding or during the page updates shows the search error
				// dialog with a button that only closes it.
				e.GetType ();
				Activity.RunOnUiThread(() => {

					var new_dialog = new AlertDialog.Builder( Activity).Create();
					new_dialog.SetMessage(GetString(Resource.String.searcherror));
					new_dialog.SetButton(GetString(Resource.String.tryagain), (s, e2) => { });
					new_dialog.Show();
					new_dialog.GetButton((int)DialogButtonType.Positive).SetBackgroundResource(Resource.Drawable.alertbutton);
				});


			}


		}

	}
	}
