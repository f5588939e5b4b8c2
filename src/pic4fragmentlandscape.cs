/*
 * Shows the third gallery image of an entry in OfferListActivity.offers, chosen by parsing
 * OfferDetail.text, and opens ImagePreviewActivity on tap. It reads the offers list rather than
 * myoffer and sends a fixed numberfragment value.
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
    public class pic4fragmentlandscape : Android.Support.V4.App.Fragment
    {
        public static Bitmap imageBitmap;
        public override Android.Views.View OnCreateView(Android.Views.LayoutInflater inflater, Android.Views.ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.picturelayout, container, false);

            var imageview = view.FindViewById<ImageView>(Resource.Id.buttonpreviewImage);

            var client = OfferListActivity.offers[Convert.ToInt16(OfferDetail.text)].client.Substring(5);

            AQuery aqryDownloadImage = new AQuery(view);

            Bitmap defaultlogoupstateSM = aqryDownloadImage.GetCachedImage(Resource.Drawable.defaultlogoupstate);

           // Requests a smaller 400x300 copy of images[2], so the offer needs at least three
           // images.
           var urlimage = SplashActivity.urlclients + client + "/viewimage.php?maxwidth=400&maxheight=300&image=xibo_library/" + client + "/" + OfferListActivity.offers[Convert.ToInt16(OfferDetail.text)].images[2].image;

            // The placeholder is set first so the view has content and its 0.6 height-to-width
            // ratio before the download; the second call replaces it once the cached image loads.
            aqryDownloadImage.Id(Resource.Id.buttonpreviewImage).Image(defaultlogoupstateSM, 0.6f);
            aqryDownloadImage.Id(Resource.Id.buttonpreviewImage).Image(urlimage, true, true, 0, 0, defaultlogoupstateSM, 0, 0.6f);
            
            imageview.Click += delegate
            {
                imageBitmap = ((BitmapDrawable)imageview.Drawable).Bitmap;
                Intent intent = new Intent(view.Context, typeof(ImagePreviewActivity));
                // The literal "3" is one more than the images index 2 used above.
                intent.PutExtra("numberfragment", "3");
               
                StartActivity(intent);
            };


            return view;
        }
    }
}
