/*
 * Shows the fifth entry of the current offer's images in a fragment. It fetches a 600x400 copy
 * from the client's viewimage.php and shows a cached placeholder meanwhile. Tapping stores the
 * shown bitmap in the static imageBitmap and opens ImagePreviewActivity with the offer index.
 */
using System;
using Android.Content;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using Android.Gestures;
using Java.Nio.Channels;
using Java.IO;
using Android.Graphics;
using Com.Androidquery;

namespace VelreNex
{
	public class pic6fragment : Fragment
	{
        public static Bitmap imageBitmap;
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.fragmentlayout, container, false);
            ImageView imageview = view.FindViewById<ImageView>(Resource.Id.img);
            // The offer is chosen by parsing OfferDetail.text as a short. The first five
            // characters of its client string are removed to form the path segment.
            string client = OfferListActivity.offersnearby[System.Convert.ToInt16(OfferDetail.text)].client.Substring(5);
            AQuery aq = new AQuery(view);
            Bitmap defaultImage = aq.GetCachedImage(Resource.Drawable.picture);
            // images[4] throws unless the offer has at least five images.
            string url = SplashActivity.urlclients + client + "/viewimage.php?maxwidth=600&maxheight=400&image=xibo_library/" + client + "/" + OfferListActivity.offersnearby[System.Convert.ToInt16(OfferDetail.text)].images[4].image;
            aq.Id(Resource.Id.img).Image(defaultImage, 0.6f);
            aq.Id(Resource.Id.img).Image(url, true, true, 0, 0, defaultImage, 0, 0.6f);

            imageview.Click += delegate
            {
                // This reads whatever the view shows at tap time, so it may be the placeholder if
                // the download is still running.
                imageBitmap = ((BitmapDrawable)imageview.Drawable).Bitmap;
                var imagePreview = new Intent(view.Context, typeof(ImagePreviewActivity));
                imagePreview.PutExtra("numberfragment", OfferDetail.text);
                StartActivity(imagePreview);
            };
            return view;
        }
	}
}
