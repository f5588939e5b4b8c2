/*
 * Loads the mainimage of the unfiltered offer selected by OfferDetail.text into the picfragment
 * layout, bounded to 400 by 300. The placeholder is set before the download. A tap stores the
 * shown bitmap in the static imageBitmap and starts ImagePreviewActivity with "numberfragment" set
 * to "0".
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
    public class picfragmentlandscape : Android.Support.V4.App.Fragment
    {
        public static Bitmap imageBitmap;
        public override Android.Views.View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.picfragment, container, false);
            ImageView imageview = view.FindViewById<ImageView>(Resource.Id.imgView);// use ImageView to show picture

            // OfferDetail.text must parse to a valid offers index; "4" selects offers[4]. The
            // client value must be longer than five characters.
            string client = OfferListActivity.offers[Convert.ToInt16(OfferDetail.text)].client.Substring(5);

            var _aq = new Com.Androidquery.AQuery(view);
            var defaultImage = _aq.GetCachedImage(Resource.Drawable.mydefaultimage);
            // mainimage is used here, so the URL is built even for an offer whose images array is
            // empty.
            var urlimage = SplashActivity.urlclients + client + "/" + "viewimage.php?maxwidth=400&maxheight=300&image=xibo_library/" + client + "/" + OfferListActivity.offers[Convert.ToInt16(OfferDetail.text)].mainimage; _aq.Id(Resource.Id.imgView)
            .Image(defaultImage, 0.6f);
            _aq.Id(Resource.Id.imgView)
            .Image(urlimage, true, true, 0, 0, defaultImage, 0, 0.6f);
            imageview.Click += delegate
            {
                // The cast throws for any drawable that is not a BitmapDrawable.
                imageBitmap = ((BitmapDrawable)imageview.Drawable).Bitmap;
                Intent imageintent = new Intent(view.Context, typeof(ImagePreviewActivity));
                // "0" is the slot for mainimage; the landscape fragments for images[0] and
                // images[1] send "1" and "2".
                imageintent.PutExtra("numberfragment", "0");
                StartActivity(imageintent);
            };
            return view;
        }
    }
}
