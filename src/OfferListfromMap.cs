/*
 * Shows, in a grid, the offers that ProdutosTab.OnInfoWindowClick gathered into
 * OfferListActivity.offerfordisplay for one map marker. The marker's title and snippet arrive as
 * the Codebusiness and Codedisplay extras and become the action bar title. Tapping an offer opens
 * OfferDetailMap with the tapped position, and the Home arrow closes the screen.
 */
using System;
using Android.App;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.OS;
using Android.Text;
using Android.Widget;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Java.Lang;
using UK.CO.Chrisjenx.Calligraphy;


namespace VelreNex
{
	[Activity(Label = "Offers from Map", Theme="@style/MyTheme")]
	public class OfferListfromMap : Android.Support.V4.App.FragmentActivity
	{

		int i;

		protected override void OnResume()
		{
			base.OnResume();
			System.GC.Collect();
			// When BarcodeActivity.barcodeflag is set, returning to this screen closes it at once
			// instead of showing it again.
			if (BarcodeActivity.barcodeflag == true) {
				this.Finish ();
			}
		}

		private string textdisplay;
		private string textbusiness;
		/// <summary>
		/// Great-circle distance by the spherical law of cosines. The arc comes back in degrees,
		/// and each degree is 60 nautical miles, or 60 × 1.1515 = 69.09 statute miles. A unit of
		/// "1" keeps miles and any other value converts to kilometres, so a 1° arc gives 69.09 or
		/// about 111.19.
		/// </summary>
		double distance(double lat1, double lon1, double lat2, double lon2, string unit) {
			double theta = lon1 - lon2;
			double dist = System.Math.Sin(deg2rad(lat1)) * System.Math.Sin(deg2rad(lat2)) + System.Math.Cos(deg2rad(lat1)) * System.Math.Cos(deg2rad(lat2)) * System.Math.Cos(deg2rad(theta));
			dist = System.Math.Acos(dist);
			dist = rad2deg(dist);
			dist = dist * 60 * 1.1515;
			if (unit != "1") {
				dist = dist * 1.609344;
			}
			return (dist);
		}
		double deg2rad(double deg) {
			return (deg * System.Math.PI / 180.0);
		}
		double rad2deg(double rad) {
			return (rad / System.Math.PI * 180.0);
		}

		protected override void OnPause()
		{
			base.OnPause();

			OfferListActivity.backgroundhomeflag = false;
		}
		protected override void AttachBaseContext(Context @base)
		{
			base.AttachBaseContext(CalligraphyContextWrapper.Wrap(@base));
		}
		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);


			// The default font is registered here; AttachBaseContext wraps the context so
			// Calligraphy applies it to the inflated views.
			CalligraphyConfig.InitDefault(new CalligraphyConfig.Builder()
				.SetDefaultFontPath("Fonts/B Traffic_YasDL.com_0.ttf")
				.SetFontAttrId(Resource.Attribute.fontPath)
				.Build());



			SetContentView(Resource.Layout.offerslistfrommap);

			this.ActionBar.SetDisplayShowHomeEnabled (true);
			this.ActionBar.SetDisplayHomeAsUpEnabled(true);




			textdisplay = Intent.GetStringExtra("Codedisplay") ?? "Data not available";
			textbusiness = Intent.GetStringExtra("Codebusiness") ?? "Data not available";

			// Both extras may carry HTML entities, so they are decoded before they are joined as
			// "business display".
			this.ActionBar.Title = Html.FromHtml (textbusiness).ToString() + " " +  Html.FromHtml (textdisplay).ToString();


			var gridView = FindViewById<GridView>(Resource.Id.mylist);


			var metrics = Resources.DisplayMetrics;
			// Pixels divided by dpi give inches per side. For example, 1200×1920 px at 240 dpi is
			// 5 × 8 in, a diagonal of about 9.43, so the grid gets two columns; phones under 7 in
			// get one.
			var diagonalInches = System.Math.Sqrt(System.Math.Pow(metrics.WidthPixels / metrics.Xdpi, 2) +System.Math.Pow(metrics.HeightPixels / metrics.Ydpi, 2));

			if (diagonalInches >= 7.0)
			{
				gridView.SetNumColumns(2);
			}
			else {
				gridView.SetNumColumns(1);
			}


			gridView.SetPadding(5, 5, 5, 0);

			gridView.Adapter = new OfferListAdapter(this, OfferListActivity.offerfordisplay);

			gridView.ItemClick += ListOnItemClick;
		



			this.ActionBar.SetIcon (global::Android.Resource.Color.Transparent);
		}

		void ListOnItemClick(object sender, AdapterView.ItemClickEventArgs itemClickEventArgs)
		{
			var intentOfferList = new Intent(this, typeof(OfferDetailMap));
			// The flag is set before the detail screen starts; this activity's OnPause clears it
			// again.
			OfferListActivity.backgroundhomeflag = true;
			// The grid position goes as a string under "Code"; it is the index into
			// offerfordisplay that this grid's adapter was built from.
			intentOfferList.PutExtra("Code",  itemClickEventArgs.Position.ToString());  
			intentOfferList.PutExtra("TextDisplay", textdisplay); 
			this.StartActivity(intentOfferList);
		}

		public override bool OnOptionsItemSelected(IMenuItem item)
		{
			var id = item.ItemId;
			if (id == Android.Resource.Id.Home) {
				this.Finish ();
			}
			return base.OnOptionsItemSelected (item);
		}

	}
}
