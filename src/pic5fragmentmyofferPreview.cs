/*
 * Shows the fourth gallery image of the selected personal offer at an 800x600 bound in the
 * picfrommyoffer layout and closes the host activity when tapped.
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
    public class pic5fragmentmyofferPreview : Android.Support.V4.App.Fragment
    {
        public static Bitmap imageBitmap;
        public override Android.Views.View OnCreateView(Android.Views.LayoutInflater inflater, Android.Views.ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.picfrommyoffer, container, false);

            var imageview = view.FindViewById<ImageView>(Resource.Id.buttonpreviewImage);
            
            // The selector text is parsed as an index into OfferListActivity.myoffer; the client
            // loses its first five characters.
            var client = OfferListActivity.myoffer[Convert.ToInt16(CatagoryListFilter.text)].client.Substring(5);

            AQuery aqryDownloadImage = new AQuery(view);
            Bitmap defaultlogoupstateSM = aqryDownloadImage.GetCachedImage(Resource.Drawable.defaultlogoupstate);

            // Needs at least four images for index 3.
            var urlimage = SplashActivity.urlclients + client + "/viewimage.php?maxwidth=800&maxheight=600&image=xibo_library/" + client + "/" + OfferListActivity.myoffer[Convert.ToInt16(CatagoryListFilter.text)].images[3].image;

            // One call only: memory and file caching, target width 0, the placeholder as preset
            // while loading, and a 0.6 height-to-width ratio.
            aqryDownloadImage.Id(Resource.Id.buttonpreviewImage).Image(urlimage, true, true, 0, 0, defaultlogoupstateSM, 0, 0.6f);

            imageview.Click += delegate
            {
                Activity.Finish();
            };
          
            return view;
        }
    }
}
