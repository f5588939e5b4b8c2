/*
 * Hosts landscape image-preview screens built on one pager adapter. GenericFragmentPagerAdapter
 * serves a fixed array of support fragments and gives its first page a different title from the
 * rest. Each of the three activities reads the "numberfragment" extra as an index into a static
 * offer list on OfferListActivity and counts that offer's images. It then builds an adapter with
 * one more fragment than the image count and stores it both in a field of the activity and on the
 * ViewPager. Any parse or lookup failure falls back to a single fragment.
 */
using System;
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
	public class GenericFragmentPagerAdapter : FragmentPagerAdapter {
		/// <summary>
		/// Stored as passed; Count and GetItem index into it, so a position past its length throws.
		/// </summary>
		private readonly Android.Support.V4.App.Fragment[] _fragments;

		public GenericFragmentPagerAdapter(Android.Support.V4.App.FragmentManager fm, params Android.Support.V4.App.Fragment[] fragments) : base(fm)
		{
			_fragments = fragments;
		}

		public override int Count {
			get { return _fragments.Length; }
		}

		/// <summary>
		/// FragmentPagerAdapter asks for an item only when the fragment manager holds none for that
		/// position, and the same array instance is returned each time.
		/// </summary>
		public override Android.Support.V4.App.Fragment GetItem(int position) {
			return _fragments[position];
		}

		/// <summary>
		/// Position 0 gets the login title and every other position gets the registration title;
		/// when SplashActivity.country is "Iran", fixed Persian text is used, otherwise the string
		/// resources.
		/// </summary>
		public override Java.Lang.ICharSequence GetPageTitleFormatted(int position)
		{
			string txt = "";
			if (position == 0) 
			{
				if (SplashActivity.country == "Iran") {
					txt = "ورود"; 
				} else {
					txt = Android.App.Application.Context.GetString(Resource.String.login); 
				}
			} 
			else 
			{
				if (SplashActivity.country == "Iran") {
					txt = "ثبت نام"; 
				} else {
					txt = Android.App.Application.Context.GetString(Resource.String.registernow); 
				}

			} 
			// Wrapped in Java.Lang.String because the pager expects a Java ICharSequence.
			return new Java.Lang.String(txt);
		}
	}
	[Activity (Label = "ImagePreviewActivity",  ScreenOrientation = ScreenOrientation.Landscape, Theme = "@style/MyThemeNoTitlebar")]
	public class ImagePreviewActivity : FragmentActivity
	{
		/// <summary>
		/// Each screen's own, so a closed screen's fragments go with it.
		/// </summary>
		public GenericFragmentPagerAdapter adapter;

		/// <summary>
		/// If the device reports portrait, the activity requests landscape again, keeping the
		/// preview in landscape.
		/// </summary>
		public override void OnConfigurationChanged(Android.Content.Res.Configuration newConfig)
		{
			base.OnConfigurationChanged(newConfig);
			
			if (newConfig.Orientation == Android.Content.Res.Orientation.Portrait )
			{
				RequestedOrientation = ScreenOrientation.Landscape;
			}
		}
		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			// SetContentView must run before FindViewById, or the ViewPager lookup returns null.
			SetContentView (Resource.Layout.ImagePreview);
			var viewPager = FindViewById<ViewPager> (Resource.Id.viewPager);

			// A missing extra becomes non-numeric text, so Convert.ToInt16 throws below and number
			// falls back to 0.
			string value = Intent.GetStringExtra("numberfragment") ?? "Data not available";

			int number;
			try
			{
				// Throws for a bad index, a null list or null images; all of these are caught and
				// treated as no images.
				number = OfferListActivity.offersnearby[(Convert.ToInt16(value))].images.Length;
			}
			catch (System.Exception ) {
				number = 0;
			}

			// The fragment count is the image count plus one: 0 images gives one fragment, and 3
			// images gives four (picfragmentPreview through pic4fragmentPreview). More than five
			// images matches no case, so the ViewPager gets no adapter and the field stays null.
			switch (number) {
			case 0:
				
				adapter = new GenericFragmentPagerAdapter (this.SupportFragmentManager, new Android.Support.V4.App.Fragment[]{ new picfragmentPreview() });
				// Setting Adapter makes the pager request its fragments through GetItem.
				viewPager.Adapter = adapter;
				break;
			case 1:
				
				adapter = new GenericFragmentPagerAdapter (this.SupportFragmentManager, new Android.Support.V4.App.Fragment[]{ new picfragmentPreview(), new pic2fragmentPreview()});
				viewPager.Adapter = adapter;
				break;
			case 2:
				
				adapter = new GenericFragmentPagerAdapter (this.SupportFragmentManager, new Android.Support.V4.App.Fragment[]{ new picfragmentPreview(), new pic2fragmentPreview(), new pic3fragmentPreview()});
				viewPager.Adapter = adapter;
				break;
			case 3:
				
				adapter = new GenericFragmentPagerAdapter (this.SupportFragmentManager, new Android.Support.V4.App.Fragment[]{ new picfragmentPreview(), new pic2fragmentPreview(), new pic3fragmentPreview(), new pic4fragmentPreview()});
				viewPager.Adapter = adapter;
				break;
			case 4:
				
				adapter = new GenericFragmentPagerAdapter (this.SupportFragmentManager, new Android.Support.V4.App.Fragment[]{ new picfragmentPreview(), new pic2fragmentPreview(), new pic3fragmentPreview(), new pic4fragmentPreview(), new pic5fragmentPreview()});
				viewPager.Adapter = adapter;
				break;
			case 5:
				
				adapter = new GenericFragmentPagerAdapter (this.SupportFragmentManager, new Android.Support.V4.App.Fragment[]{ new picfragmentPreview(), new pic2fragmentPreview(), new pic3fragmentPreview(), new pic4fragmentPreview(), new pic5fragmentPreview(), new pic6fragmentPreview()});
				viewPager.Adapter = adapter;
				break;

			default:break;
			}
		}
	}

	[Activity (Label = "ImagePreviewActivityCategory",  ScreenOrientation = ScreenOrientation.Landscape, Theme = "@style/MyThemeNoTitlebar")]
	public class ImagePreviewActivityCategory : FragmentActivity
	{
		/// <summary>
		/// Separate from ImagePreviewActivity.adapter, so the two screens don't overwrite each
		/// other's adapter.
		/// </summary>
		public GenericFragmentPagerAdapter adapter;

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			SetContentView (Resource.Layout.ImagePreview);
			var backToPreviousActivity_ImageView = FindViewById<ImageView> (Resource.Id.btn_backToPreviousActivity_ImageView);
			var viewPager = FindViewById<ViewPager> (Resource.Id.viewPager);

			string value = Intent.GetStringExtra("numberfragment") ?? "Data not available";

			int number;
			try
			{
				// Same index lookup as ImagePreviewActivity, but against
				// OfferListActivity.offersfiltered, and it builds the cat fragment classes.
				number = OfferListActivity.offersfiltered[(Convert.ToInt16(value))].images.Length;
			}
			catch (System.Exception ) {
				number = 0;
			}

			// Same mapping: an images.Length of 2 yields three fragments, and above five no
			// adapter is set.
			switch (number) {
			case 0:

				adapter = new GenericFragmentPagerAdapter (this.SupportFragmentManager, new Android.Support.V4.App.Fragment[]{ new picfragmentcatPreview() });
				viewPager.Adapter = adapter;
				break;
			case 1:

				adapter = new GenericFragmentPagerAdapter (this.SupportFragmentManager, new Android.Support.V4.App.Fragment[]{ new picfragmentcatPreview(), new pic2fragmentcatPreview()});
				viewPager.Adapter = adapter;
				break;
			case 2:

				adapter = new GenericFragmentPagerAdapter (this.SupportFragmentManager, new Android.Support.V4.App.Fragment[]{ new picfragmentcatPreview(), new pic2fragmentcatPreview(), new pic3fragmentcatPreview()});
				viewPager.Adapter = adapter;
				break;
			case 3:

				adapter = new GenericFragmentPagerAdapter (this.SupportFragmentManager, new Android.Support.V4.App.Fragment[]{ new picfragmentcatPreview(), new pic2fragmentcatPreview(), new pic3fragmentcatPreview(), new pic4fragmentcatPreview()});
				viewPager.Adapter = adapter;
				break;
			case 4:

				adapter = new GenericFragmentPagerAdapter (this.SupportFragmentManager, new Android.Support.V4.App.Fragment[]{ new picfragmentcatPreview(), new pic2fragmentcatPreview(), new pic3fragmentcatPreview(), new pic4fragmentcatPreview(), new pic5fragmentcatPreview()});
				viewPager.Adapter = adapter;
				break;
			case 5:

				adapter = new GenericFragmentPagerAdapter (this.SupportFragmentManager, new Android.Support.V4.App.Fragment[]{ new picfragmentcatPreview(), new pic2fragmentcatPreview(), new pic3fragmentcatPreview(), new pic4fragmentcatPreview(), new pic5fragmentcatPreview(), new pic6fragmentcatPreview()});
				viewPager.Adapter = adapter;
				break;

			default:break;
			}

		}
	}
	/// <summary>
	/// Has no OnConfigurationChanged override, so its orientation rests only on the declared
	/// ScreenOrientation attribute.
	/// </summary>
	[Activity (Label = "@string/imagepreview",  ScreenOrientation = ScreenOrientation.Landscape, Theme = "@style/MyThemeNoTitlebar")]
	public class ImagePreviewActivityOnMap : FragmentActivity
	{
		public GenericFragmentPagerAdapter adapter;
		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			SetContentView (Resource.Layout.ImagePreview);
			var viewPager = FindViewById<ViewPager> (Resource.Id.viewPager);
			string value = Intent.GetStringExtra("numberfragment") ?? "Data not available";
			int number;
			try
			{
				// Reads OfferListActivity.offerfordisplay; the same fallback to 0 applies, giving
				// a single picfragmenttonmapPreview.
				number = OfferListActivity.offerfordisplay[(Convert.ToInt16(value))].images.Length;
			}
			catch (System.Exception ) {
				number = 0;
			}
			switch (number) {
			case 0:

				adapter = new GenericFragmentPagerAdapter (this.SupportFragmentManager, new Android.Support.V4.App.Fragment[]{ new picfragmenttonmapPreview() });
				viewPager.Adapter = adapter;
				break;
			case 1:

				adapter = new GenericFragmentPagerAdapter (this.SupportFragmentManager, new Android.Support.V4.App.Fragment[]{ new picfragmenttonmapPreview(), new pic2fragmenttonmapPreview()});
				viewPager.Adapter = adapter;
				break;
			case 2:

				adapter = new GenericFragmentPagerAdapter (this.SupportFragmentManager, new Android.Support.V4.App.Fragment[]{ new picfragmenttonmapPreview(), new pic2fragmenttonmapPreview(), new pic3fragmenttonmapPreview()});
				viewPager.Adapter = adapter;
				break;
			case 3:

				adapter = new GenericFragmentPagerAdapter (this.SupportFragmentManager, new Android.Support.V4.App.Fragment[]{ new picfragmenttonmapPreview(), new pic2fragmenttonmapPreview(), new pic3fragmenttonmapPreview(), new pic4fragmenttonmapPreview()});
				viewPager.Adapter = adapter;
				break;
			case 4:

				adapter = new GenericFragmentPagerAdapter (this.SupportFragmentManager, new Android.Support.V4.App.Fragment[]{ new picfragmenttonmapPreview(), new pic2fragmenttonmapPreview(), new pic3fragmenttonmapPreview(), new pic4fragmenttonmapPreview(), new pic5fragmenttonmapPreview()});
				viewPager.Adapter = adapter;
				break;
			case 5:

				adapter = new GenericFragmentPagerAdapter (this.SupportFragmentManager, new Android.Support.V4.App.Fragment[]{ new picfragmenttonmapPreview(), new pic2fragmenttonmapPreview(), new pic3fragmenttonmapPreview(), new pic4fragmenttonmapPreview(), new pic5fragmenttonmapPreview(), new pic6fragmenttonmapPreview()});
				viewPager.Adapter = adapter;
				break;

			default:break;
			}
		}
	}
}
