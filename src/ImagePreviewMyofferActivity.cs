/*
 * Shows a landscape pager of preview fragments for one offer, chosen by the "numberfragment"
 * extra. OnCreate reads that extra as an index into OfferListActivity.myoffer and counts that
 * offer's images. It then builds a GenericFragmentPagerAdapter with one page more than the image
 * count and stores it in the static adapter field before attaching it to the pager.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

using Android.Support.V4.View;
using Android.Support.V4.App; // Fragments
using Android.Graphics;

namespace VelreNex
{
	[Activity (Label = "ImagePreviewActivity", Theme = "@style/MyThemeNoTitlebar", ScreenOrientation=Android.Content.PM.ScreenOrientation.Landscape)]
	public class ImagePreviewMyofferActivity : FragmentActivity
	{
		/// <summary>
		/// Static, so each OnCreate that reaches a case of the switch replaces it, and it keeps the
		/// last adapter built.
		/// </summary>
		public static GenericFragmentPagerAdapter adapter;
		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);


			SetContentView(Resource.Layout.myofferpreviewpic);


			var imagepreview=FindViewById<ImageView> (Resource.Id.somethingToZoom);


			ViewPager viewPager = FindViewById<ViewPager> (Resource.Id.viewpager);

			// When the extra is missing, this placeholder makes Convert.ToInt16 throw, so the
			// count below falls back to 0.
			string fragmentnumver= this.Intent.GetStringExtra ("numberfragment") ?? "Data not available";

			int imagecounters;
			// Any failure lands in the catch and gives a count of 0, which still yields one page.
			// Failures include a missing or non-numeric extra, an index out of range, or a null
			// myoffer or images.
			try{
				imagecounters=OfferListActivity.myoffer[Convert.ToInt16(fragmentnumver)].images.Length;
			} catch(Exception)
			{
				imagecounters=0;
			}
			// The page count is imagecounters + 1; for example, 3 images give four fragments, pic
			// through pic4. Counts above 5 reach default, which sets no adapter, so the pager
			// stays empty.
			switch (imagecounters) {
			case 0:
				adapter = new GenericFragmentPagerAdapter (this.SupportFragmentManager, new Android.Support.V4.App.Fragment[] { new picfragmentmyofferPreview () });

				viewPager.Adapter = adapter;
				break;
			case 1:

				adapter = new GenericFragmentPagerAdapter (this.SupportFragmentManager, new Android.Support.V4.App.Fragment[] { new picfragmentmyofferPreview (), new pic2fragmentmyofferPreview () });

				viewPager.Adapter = adapter;
				break;
			case 2:
				adapter = new GenericFragmentPagerAdapter (this.SupportFragmentManager, new Android.Support.V4.App.Fragment[] { new picfragmentmyofferPreview (), new pic2fragmentmyofferPreview (),new pic3fragmentmyofferPreview () });

				viewPager.Adapter = adapter;
				break;
			case 3:
				adapter = new GenericFragmentPagerAdapter (this.SupportFragmentManager, new Android.Support.V4.App.Fragment[] { new picfragmentmyofferPreview (), new pic2fragmentmyofferPreview (),new pic3fragmentmyofferPreview (),new pic4fragmentmyofferPreview()});

				viewPager.Adapter = adapter;
				break;
			case 4:
				adapter = new GenericFragmentPagerAdapter (this.SupportFragmentManager, new Android.Support.V4.App.Fragment[] { new picfragmentmyofferPreview (), new pic2fragmentmyofferPreview (),new pic3fragmentmyofferPreview (),new pic4fragmentmyofferPreview(),new pic5fragmentmyofferPreview()});

				viewPager.Adapter = adapter;
				break;
			case 5:
				adapter = new GenericFragmentPagerAdapter (this.SupportFragmentManager, new Android.Support.V4.App.Fragment[] { new picfragmentmyofferPreview (), new pic2fragmentmyofferPreview (),new pic3fragmentmyofferPreview (),new pic4fragmentmyofferPreview(),new pic5fragmentmyofferPreview (),new pic6fragmentmyofferPreview ()});

				viewPager.Adapter = adapter;
				break;
			default:
				break;
			}

		}
	}
}
