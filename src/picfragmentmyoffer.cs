/*
 * Shows the main image of the offer selected in OfferListActivity.myoffer, rather than an entry
 * from its images list, and opens ImagePreviewMyofferActivity when tapped, forwarding
 * CatagoryListFilter.text as the numberfragment extra.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using System.Web;
using Com.Androidquery.Callback;
using Com.Androidquery;
using Android.Graphics.Drawables;
using Android.Support.Design.Widget;
using Android.Support.V7.Widget;
using Android.Support.V7.App;

namespace VelreNex
{
    public class picfragmentmyoffer : Android.Support.V4.App.Fragment
    {
        /// <summary>
        /// Static and assigned only on tap, from the drawable the view holds at that moment.
        /// </summary>
        public static Bitmap imageBitmap;
        public override Android.Views.View OnCreateView(Android.Views.LayoutInflater inflater, Android.Views.ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.picturelayout, container, false);

            var imageview = view.FindViewById<ImageView>(Resource.Id.buttonpreviewImage);

            // The selector text is parsed as a 16-bit index; the client loses its first five
            // characters, e.g. "abcdeXYZ" gives "XYZ".
            var client = OfferListActivity.myoffer[Convert.ToInt16(CatagoryListFilter.text)].client.Substring(5);

            AQuery aqryDownloadImage = new AQuery(view);

            Bitmap defaultlogoupstateSM = aqryDownloadImage.GetCachedImage(Resource.Drawable.defaultlogoupstate);

            // Uses mainimage, so it does not depend on how many gallery images the offer has; the
            // copy is bounded to 600 by 400.
            var urlimage = SplashActivity.urlclients + client + "/viewimage.php?maxwidth=600&maxheight=400&image=xibo_library/" + client + "/" + OfferListActivity.myoffer[Convert.ToInt16(CatagoryListFilter.text)].mainimage;
            
            aqryDownloadImage.Id(Resource.Id.buttonpreviewImage).Image(defaultlogoupstateSM, 0.6f);
            aqryDownloadImage.Id(Resource.Id.buttonpreviewImage).Image(urlimage, true, true, 0, 0, defaultlogoupstateSM, 0, 0.6f);
            
            imageview.Click += delegate
            {
                // Throws InvalidCastException unless the drawable is a BitmapDrawable.
                imageBitmap = ((BitmapDrawable)imageview.Drawable).Bitmap;
                Intent intent = new Intent(view.Context, typeof(ImagePreviewMyofferActivity));
                intent.PutExtra("numberfragment", CatagoryListFilter.text);
             
                StartActivity(intent);
            };


            return view;
        }
    }
}
