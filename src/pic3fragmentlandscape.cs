/*
 * Loads images[1] of the unfiltered offer selected by OfferDetail.text, bounded to 400 by 300,
 * into the picfragment layout. The placeholder is set first and then replaced by the download. A
 * tap saves the current bitmap in the static imageBitmap and starts ImagePreviewActivity with
 * "numberfragment" set to "2".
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
    public class pic3fragmentlandscape : Android.Support.V4.App.Fragment
    {
        public static Bitmap imageBitmap;
        public override Android.Views.View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.picfragment, container, false);
            ImageView imageview = view.FindViewById<ImageView>(Resource.Id.imgView);// use ImageView to show picture

            // OfferDetail.text is parsed with Convert.ToInt16, so "2" selects offers[2] and
            // non-numeric text throws.
            string client = OfferListActivity.offers[Convert.ToInt16(OfferDetail.text)].client.Substring(5);

            var _aq = new Com.Androidquery.AQuery(view);
            var defaultImage = _aq.GetCachedImage(Resource.Drawable.mydefaultimage);
            // The offer must have at least two images, or images[1] throws while the URL is built.
            var urlimage = SplashActivity.urlclients + client + "/" + "viewimage.php?maxwidth=400&maxheight=300&image=xibo_library/" + client + "/" + OfferListActivity.offers[Convert.ToInt16(OfferDetail.text)].images[1].image; _aq.Id(Resource.Id.imgView)
            .Image(defaultImage, 0.6f);
            _aq.Id(Resource.Id.imgView)
            .Image(urlimage, true, true, 0, 0, defaultImage, 0, 0.6f);
            imageview.Click += delegate
            {
                // If the drawable is not a BitmapDrawable, the cast fails.
                imageBitmap = ((BitmapDrawable)imageview.Drawable).Bitmap;
                Intent imageintent = new Intent(view.Context, typeof(ImagePreviewActivity));
                // "2" follows the fixed slot numbering: "0" is mainimage, "1" is images[0] and "2"
                // is images[1].
                imageintent.PutExtra("numberfragment", "2");
                StartActivity(imageintent);
            };
            return view;         
        }        
    }
}
