/*
 * Shows the first entry of the selected offer's images list at a 600x400 server size, and opens
 * ImagePreviewActivityOnMap when it is tapped. OnCreateView finds the offer through
 * OfferDetailMap.text, sets a placeholder, starts the download and wires a click. The click copies
 * the shown bitmap into the static imageBitmap.
 */
using System;
using Android.OS;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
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
    public class pic2fragmentonmap : Android.Support.V4.App.Fragment
    {

       public static Bitmap imageBitmap;


        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.imagelayouonmap, container, false);

            var imageview = view.FindViewById<ImageView>(Resource.Id.imageOfferDetails);
            var client = OfferListActivity.offerfordisplay[Convert.ToInt16(OfferDetailMap.text)].client.Substring(5);
            var aq = new AQuery(view);
            Bitmap defaultImage = aq.GetCachedImage(Resource.Drawable.gala);
            // images[0] must exist, so an offer with no entries in images throws here. The client
            // folder appears twice: once after urlclients and once under xibo_library.
            var URL2 = SplashActivity.urlclients + client + "/viewimage.php?maxwidth=600&maxheight=400&image=xibo_library/" + client + "/" + OfferListActivity.offerfordisplay[Convert.ToInt16(OfferDetailMap.text)].images[0].image;

            aq.Id(Resource.Id.imageOfferDetails).Image(defaultImage, 0.6f);
            aq.Id(Resource.Id.imageOfferDetails).Image(URL2, true, true, 0, 0, defaultImage, 0, 0.6f);


            // A single Intent is built per view and reused on every tap; PutExtra overwrites
            // numberfragment each time with the current text.
            var newtab = new Intent(view.Context, typeof(ImagePreviewActivityOnMap));

            imageview.Click += delegate
            {

                // The cast needs a BitmapDrawable. A tap before the download ends captures the
                // placeholder bitmap instead.
                imageBitmap = ((BitmapDrawable)imageview.Drawable).Bitmap;

                newtab.PutExtra("numberfragment", OfferDetailMap.text);
                StartActivity(newtab);



            };




            return view;
        }
    }
}
