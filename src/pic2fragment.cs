using System;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using Com.Androidquery;

namespace VelreNex
{
  /// <summary>
  /// Detail pager page for the offer's first extra image, images[0]; tapping it opens
  /// ImagePreviewActivity.
  /// </summary>
  public class pic2fragment : Fragment {
      // Field.Class.Attribute.Brief: The second pic in a random order in offer details - File: pic2fragment.cs
      // Field.Class.Attribute.Name: imageBitmap - File: pic2fragment.cs
      public static Bitmap imageBitmap;
       // Method.Class.Attribute.Name: OnCreateView - File: pic2fragment.cs
      // Method.Class.Attribute.Brief: By this method we create our view - File: pic2fragment.cs
      // Method.Class.Attribute.Description: By this method , we inflate the layout from layout folder and create an instance of it - File: pic2fragment.cs
      // Method.Class.Attribute.Param.inflater: The layout inflator instance called when the layout is being parsed. - File: pic2fragment.cs
      // Method.Class.Attribute.Param.container: If non-null, this is the parent view that the fragment's UI should be attached to. - File: pic2fragment.cs
      // Method.Class.Attribute.Param.savedInstanceState: If non-null, this fragment is being re-constructed from a previous saved state as given here. - File: pic2fragment.cs
      public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState){
          View view = inflater.Inflate (Resource.Layout.fragmentlayout, container, false);
            ImageView imageview = view.FindViewById<ImageView> (Resource.Id.img);
          // OfferDetail.text holds the index of the chosen offer in
          // OfferListActivity.offersnearby, so it must parse as a short and be within range.
          string client = OfferListActivity.offersnearby[System.Convert.ToInt16(OfferDetail.text)].client.Substring(5);
          AQuery aq = new AQuery(view);
          Bitmap defaultImage = aq.GetCachedImage(Resource.Drawable.picture);
          // Needs the offer to have at least one entry in images, or the index throws. The server
          // is asked for at most 600x400.
          string url = SplashActivity.urlclients + client +"/viewimage.php?maxwidth=600&maxheight=400&image=xibo_library/"+ client +"/"+ OfferListActivity.offersnearby[System.Convert.ToInt16(OfferDetail.text)].images[0].image;
            // Shows the placeholder at once, so the image is not blank while the download runs.
            aq.Id(Resource.Id.img).Image(defaultImage, 0.6f);
            aq.Id(Resource.Id.img).Image(url, true, true, 0,0, defaultImage, 0, 0.6f);

            imageview.Click += delegate
          {
                // Stores the shown bitmap in a static field so the preview screen can reach it.
                // This is the placeholder if the download has not finished.
                imageBitmap = ((BitmapDrawable)imageview.Drawable).Bitmap;
                var imagePreview = new Intent(view.Context, typeof(ImagePreviewActivity));
                // Passes the offer index on so the preview can find the same offer.
                imagePreview.PutExtra("numberfragment",OfferDetail.text);
              StartActivity(imagePreview);
          };
          return view;
      }
  }
}
