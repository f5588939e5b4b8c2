/*
 * Loads the first extra image of the filtered offer chosen by CatagoryListFilter.text into the
 * picfragment layout, bounded to 600 by 400, and opens ImagePreviewActivityCategory on a tap. The
 * placeholder is set directly before the network load starts, so the view has a picture at once.
 * On a tap the fragment passes the shown bitmap through the static imageBitmap and the offer index
 * through the "numberfragment" extra.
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
    public class pic2fragmentcatagory : Android.Support.V4.App.Fragment
    {
        /// <summary>
        /// Static, so it holds the bitmap from the last tap on any instance of this class.
        /// </summary>
        public static Bitmap imageBitmap;
        public override Android.Views.View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.picfragment, container, false);
            ImageView imageview = view.FindViewById<ImageView>(Resource.Id.imgView);// use ImageView to show picture

            string client = OfferListActivity.offersfiltered[Convert.ToInt16(CatagoryListFilter.text)].client.Substring(5);

            var _aq = new Com.Androidquery.AQuery(view);
            var defaultImage = _aq.GetCachedImage(Resource.Drawable.mydefaultimage);
            // The placeholder is set with the 0.6 ratio first, so the view is sized and filled
            // before the download below replaces it.
            var urlimage = SplashActivity.urlclients + client + "/" + "viewimage.php?maxwidth=600&maxheight=400&image=xibo_library/" + client + "/" +OfferListActivity.offersfiltered[Convert.ToInt16(CatagoryListFilter.text)].images[0].image; _aq.Id(Resource.Id.imgView)
            .Image(defaultImage, 0.6f);
            _aq.Id(Resource.Id.imgView)
            .Image(urlimage, true, true, 0, 0, defaultImage, 0, 0.6f);
            imageview.Click += delegate
            {
                // If the current drawable is not a BitmapDrawable, this cast throws.
                imageBitmap = ((BitmapDrawable)imageview.Drawable).Bitmap;
                Intent imageintent = new Intent(view.Context, typeof(ImagePreviewActivityCategory));
                // The extra carries the offer index, not an image position, so each category
                // fragment for the same offer sends the same value.
                imageintent.PutExtra("numberfragment", CatagoryListFilter.text);
                StartActivity(imageintent);
            };
            return view;
        }
    }
}
