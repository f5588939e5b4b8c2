using System;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using Android.Gestures;
using System.IO;
using Java.Nio.Channels;
using Java.IO;
using Android.Graphics.Drawables;
using Android.Graphics;
using Com.Androidquery;

namespace VelreNex
{
  /// <summary>
  /// Full-screen preview page for images[0]; a tap closes the whole hosting activity.
  /// </summary>
  public class pic2fragmentPreview : Fragment {
      // Field.Class.Attribute.Brief: The second pic of a random order in offer details - File: picfragment2Preview.cs
      // Field.Class.Attribute.Description: represents the second pic of a random order in offer details - File: pic2fragmentPreview.cs
      // Field.Class.Attribute.Name: imageBitmap - File: pic2fragmentPreview.cs
      public static Bitmap imageBitmap;
       // Method.Class.Attribute.Name: OnCreateView - File: pic2fragmentPreview.cs
      // Method.Class.Attribute.Brief: By this method we create our view - File: pic2fragmentPreview.cs
      // Method.Class.Attribute.Description: By this method , we inflate the layout from layout folder and create an instance of it - File: pic2framgmentPreview.cs
      // Method.Class.Attribute.Param.inflater: The layout inflator instance called when the layout is being parsed. - File: pic2fragmentPreview.cs
      // Method.Class.Attribute.Param.container: If non-null, this is the parent view that the fragment's UI should be attached to. - File: pic2fragmentPreview.cs
      // Method.Class.Attribute.Param.savedInstanceState: If non-null, this fragment is being re-constructed from a previous saved state as given here. - File: pic2fragmentPreview.cs
      public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState){
          View view = inflater.Inflate (Resource.Layout.fragmentlayoutpreview, container, false);
            ImageView imageview = view.FindViewById<ImageView> (Resource.Id.img);
          // OfferDetail.text must still hold the index of the offer shown in the detail screen,
          // and must parse as a short.
          string client = OfferListActivity.offersnearby[System.Convert.ToInt16(OfferDetail.text)].client.Substring(5);
          AQuery aq = new AQuery(view);
          Bitmap defaultImage = aq.GetCachedImage(Resource.Drawable.picture);
          // Needs at least one entry in images, or the index throws. The server is asked for at
          // most 800x600.
          string url = SplashActivity.urlclients + client + "/viewimage.php?maxwidth=800&maxheight=600&image=xibo_library/" + client + "/" + OfferListActivity.offersnearby[System.Convert.ToInt16(OfferDetail.text)].images[0].image;
          aq.Id(Resource.Id.img).Image(url, true, true, 0, 0, defaultImage, 0, 0.6f);

            imageview.Click += delegate {
                // Finishes the activity rather than popping the fragment, so a tap returns to the
                // offer detail.
                Activity.Finish();
            };
                return view;
      }
  }
}
