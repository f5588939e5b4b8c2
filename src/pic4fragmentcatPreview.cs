/*
 * Shows images[2] of the filtered offer chosen by CatagoryListFilter.text, bounded to 800 by 600,
 * in the picpreview layout, and finishes the hosting activity on a tap. The offer must have at
 * least three images for the URL to be built.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Support.V4.App;
using Android.Support.V4.Content;
using Android.Support.V4.Graphics;
using Android.Support.V4.View;

namespace VelreNex
{
    public class pic4fragmentcatPreview : Android.Support.V4.App.Fragment
    {
        public static Bitmap imageBitmap;
        public override Android.Views.View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.picpreview, container, false);
            ImageView imageview = view.FindViewById<ImageView>(Resource.Id.imgView);// use ImageView to show picture

            // Substring(5) removes the first five characters, so "abcdefghi" yields "fghi".
            string client = OfferListActivity.offersfiltered[Convert.ToInt16(CatagoryListFilter.text)].client.Substring(5);

            var _aq = new Com.Androidquery.AQuery(view);
            var defaultImage = _aq.GetCachedImage(Resource.Drawable.mydefaultimage);
            // AQuery fetches this URL with memory and file caching and shows defaultImage until
            // the bitmap arrives.
            var urlimage = SplashActivity.urlclients + client + "/" + "viewimage.php?maxwidth=800&maxheight=600&image=xibo_library/" + client + "/" + OfferListActivity.offersfiltered[Convert.ToInt16(CatagoryListFilter.text)].images[2].image; _aq.Id(Resource.Id.imgView)
            .Image(urlimage, true, true, 0, 0, defaultImage, 0, 0.6f);
            // The tap only ends the current activity.
            imageview.Click += (object sender, EventArgs e) =>
            {
                Activity.Finish();
            };
            return view;
        }
    }
}
