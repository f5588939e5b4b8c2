/*
 * Shows the second image of the selected offer at an 800x600 server size in noimagelayout, and
 * closes the hosting activity when the picture is tapped.
 */
using System;
using Android.OS;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using Com.Androidquery.Util;
using Java.Util;
using Java.Lang;
using Android.Support.V4.App;
using Fragment = Android.App.Fragment;
using Android.Support.V4.Widget;
using Android.Support.V7.Widget;
using Java.Nio;
using Java.IO;
using Java.Interop;
using Android.App;
using Javax.Xml.Validation;
using Org.Xml.Sax;
using Android.Support.V4.View;
using Com.Androidquery.Callback;
using Com.Androidquery;

namespace VelreNex
{
    public class pic3fragmenttonmapPreview : Android.Support.V4.App.Fragment
    {
        public static Bitmap imageBitmap;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.noimagelayout, container, false);

            var imageview = view.FindViewById<ImageView>(Resource.Id.imageOfferDetails);

            // Substring(5) keeps everything after the fifth character, so "abcdeshop" becomes
            // "shop". A client shorter than five characters throws.
            var client = OfferListActivity.offerfordisplay[Convert.ToInt16(OfferDetailMap.text)].client.Substring(5);
            var aq = new AQuery(view);
            Bitmap defaultImage = aq.GetCachedImage(Resource.Drawable.gala);

            // The request uses the larger 800x600 bounds of the preview. images[1] needs at least
            // two images on the offer, or indexing throws.
            var URL = SplashActivity.urlclients + client + "/viewimage.php?maxwidth=800&maxheight=600&image=xibo_library/" + client + "/" + OfferListActivity.offerfordisplay[Convert.ToInt16(OfferDetailMap.text)].images[1].image;

            // Only this call sets the image. Its preset defaultImage covers the wait, and 0.6f
            // makes the height six tenths of the width.
            aq.Id(Resource.Id.imageOfferDetails).Image(URL, true, true, 0, 0, defaultImage, 0, 0.6f);


            imageview.Click += delegate
            {

                this.Activity.Finish();


            };

            return view;
        }
    }
}
