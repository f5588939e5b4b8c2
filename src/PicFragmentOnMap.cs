/*
 * Shows the main image of the offer chosen by OfferDetailMap.text at a 600x400 server size, and
 * opens ImagePreviewActivityOnMap when it is tapped. OnCreateView builds the image URL, paints a
 * placeholder, starts the download and wires the click. On a tap, the click handler stores the
 * shown bitmap in the static imageBitmap, then starts the activity.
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
    public class PicFragmentOnMap : Android.Support.V4.App.Fragment
    {

        public static Bitmap imageBitmap;


        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.imagelayouonmap, container, false);

            var  imageview = view.FindViewById<ImageView>(Resource.Id.imageOfferDetails);
             var  aq = new AQuery(view);
            Bitmap defaultImage = aq.GetCachedImage(Resource.Drawable.gala);
            // OfferDetailMap.text is parsed as a 16-bit index, so "2" picks the third offer.
            // Substring(5) then drops the first five characters, turning "abcdeshop" into "shop",
            // and it throws if client is shorter than five characters.
            var   client = OfferListActivity.offerfordisplay[Convert.ToInt16(OfferDetailMap.text)].client.Substring(5);
            var  URL = SplashActivity.urlclients + client + "/viewimage.php?maxwidth=600&maxheight=400&image=xibo_library/" + client + "/" + OfferListActivity.offerfordisplay[Convert.ToInt16(OfferDetailMap.text)].mainimage;

            // The cached gala bitmap is set first, so the view shows something before the download
            // started on the next line finishes.
            aq.Id(Resource.Id.imageOfferDetails).Image(defaultImage, 0.6f);
            aq.Id(Resource.Id.imageOfferDetails).Image(URL, true, true, 0, 0, defaultImage, 0, 0.6f);


          

            var newtab = new Intent(view.Context, typeof(ImagePreviewActivityOnMap));

            imageview.Click += delegate
            {

                imageBitmap = ((BitmapDrawable)imageview.Drawable).Bitmap;

                newtab.PutExtra("numberfragment", OfferDetailMap.text);
                StartActivity(newtab);



            };
          
            return view;
        }
    }

   


}
