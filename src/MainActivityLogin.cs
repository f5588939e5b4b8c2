/*
 * Hosts the sign-in screen: a pager with the Login page first and Signin second, under an action
 * bar whose home button closes the activity. OnCreate copies the Code and Codetitle extras into
 * static fields. When BarcodeActivity.barcodeflag is already set, it calls Finish yet still builds
 * the pager, because Finish only schedules the close.
 */
using System;

using Android.App;
using Android.Content;
using Android.Support.V4.App; // Fragments
using Android.OS;
using Android.Views;
using Android.Content.PM;
using Android.Support.V4.View;
using TaskStackBuilder = Android.Support.V4.App.TaskStackBuilder;
using Newtonsoft.Json;

namespace VelreNex
{
	[Activity(Label = "", Theme="@style/MyTheme" , Icon="@drawable/icon")]
	public class MainActivityLogin : FragmentActivity
	{
		/// <summary>
		/// Static copies of the extras, each "Data not available" when the extra is missing,
		/// readable from other classes.
		/// </summary>
		public static string text="";
		public static string codetitle="";
		protected override void OnPause ()
		{
			base.OnPause ();
			// Cleared on every pause, including when a page of this screen opens another activity.
			OfferListActivity.backgroundhomeflag=false;
		}
		public override bool OnOptionsItemSelected(IMenuItem item)
		{
			int id = item.ItemId;
			if (id == Android.Resource.Id.Home) {
				GC.Collect ();
				Finish ();
				return true;
			}
			return base.OnOptionsItemSelected(item);
		}
		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);



			text= this.Intent.GetStringExtra ("Code") ?? "Data not available";
			codetitle= this.Intent.GetStringExtra ("Codetitle") ?? "Data not available";

			this.ActionBar.SetHomeButtonEnabled (true);
			this.ActionBar.SetDisplayHomeAsUpEnabled (true);
			this.ActionBar.SetDisplayShowHomeEnabled (true);

			if (BarcodeActivity.barcodeflag) {
				this.Finish ();
			}
			this.SetContentView(Resource.Layout.mainactivitylogin);
			var adapter = 
				new GenericFragmentPagerAdapter(
					this.SupportFragmentManager,
					new Android.Support.V4.App.Fragment[] {
						new Login (),
						new Signin()
					});
			var pager = this.FindViewById<ViewPager>(Resource.Id.viewpager);

			pager.Adapter = adapter;

			this.ActionBar.SetIcon(Android.Resource.Color.Transparent);
		}





	}
}
