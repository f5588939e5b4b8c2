/*
 * Loads the mainimage of the filtered offer chosen by CatagoryListFilter.text into the picfragment
 * layout, bounded to 600 by 400. The placeholder appears first and the download replaces it. A tap
 * stores the shown bitmap in the static imageBitmap and opens ImagePreviewActivityCategory with
 * the offer index as "numberfragment".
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
    public class picfragmentcategory : Android.Support.V4.App.Fragment
    {
        /// <summary>
        /// Static, so each tap on any instance overwrites the previous bitmap.
        /// </summary>
        public static Bitmap imageBitmap;
        public override Android.Views.View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.picfragment, container, false);
            ImageView imageview = view.FindViewById<ImageView>(Resource.Id.imgView);// use ImageView to show picture

            // An out-of-range index or a client value of five characters or fewer throws here.
            string client = OfferListActivity.offersfiltered[Convert.ToInt16(CatagoryListFilter.text)].client.Substring(5);

            var _aq = new Com.Androidquery.AQuery(view);
            var defaultImage = _aq.GetCachedImage(Resource.Drawable.mydefaultimage);
            // Uses mainimage, so no images entry is needed. The placeholder at ratio 0.6 fills the
            // view before the URL load.
            var urlimage = SplashActivity.urlclients + client + "/" + "viewimage.php?maxwidth=600&maxheight=400&image=xibo_library/" + client + "/" + OfferListActivity.offersfiltered[Convert.ToInt16(CatagoryListFilter.text)].mainimage; _aq.Id(Resource.Id.imgView)
            .Image(defaultImage, 0.6f);
            _aq.Id(Resource.Id.imgView)
            .Image(urlimage, true, true, 0, 0, defaultImage, 0, 0.6f);
            imageview.Click += delegate
            {
                // Throws if the drawable is not a BitmapDrawable.
                imageBitmap = ((BitmapDrawable)imageview.Drawable).Bitmap;
                Intent imageintent = new Intent(view.Context, typeof(ImagePreviewActivityCategory));
                // The offer index is sent, matching the other category fragments of the same
                // offer.
                imageintent.PutExtra("numberfragment", CatagoryListFilter.text);
                StartActivity(imageintent);
            };
            return view;
        }
    }
}
