/*
 * Turns the web service's offer array into a list of itemstype records and serves them to an
 * Android list view. The constructor measures the screen diagonal in inches once. GetView uses
 * that size to pick a negative top margin for the reward strip, shows or hides the reward image by
 * offer type, and reuses rows through a MyViewHolder kept in each view's Tag. Count,
 * GetItemAtPosition and Remove all work on the same items list.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Net;
using Android.OS;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Widget;
using Com.Androidquery;
using Java.IO;
using Java.Lang;
using Java.Net;
using Java.Util.Concurrent;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;

namespace VelreNex
{
  public class OfferListAdapter : BaseAdapter
  {
    // Field.Class.Attribute.Name: context - File: OfferListAdapter.cs
    private Activity context;

    // Field.Class.Attribute.Brief: Offers List - File: OfferListAdapter.cs
    // Field.Class.Attribute.Description: A variable of the type List , which represents a list of offers with properties such as the name, the image, the descrip - File: OfferListAdapter.cs
    public List<itemstype> items;

    // Field.Class.Attribute.Name: inch - File: OfferListAdapter.cs
    public double inch;

    public OfferListAdapter(Activity context,MyWebService.offervar[] results)
        {
      this.context = context;
            items = new List<itemstype>();
      DisplayMetrics dm = this.context.Resources.DisplayMetrics;
      // Width and height are divided by their own dpi to get inches, then combined with
      // Pythagoras. For example, 1080x1920 pixels at 480 dpi gives 2.25 and 4.0 inches, so the
      // diagonal is sqrt(21.0625), about 4.59.
      inch = System.Math.Sqrt(System.Math.Pow(dm.WidthPixels / dm.Xdpi, 2) + System.Math.Pow(dm.HeightPixels / dm.Ydpi, 2));
      foreach (var item in results)
      {
        // An offer whose fields throw while the record is built is dropped silently. For example,
        // a client string shorter than five characters makes Substring(5) throw. That offer is
        // then missing from the list.
        try { 
                // path asks the client's viewimage.php for the main image, scaled to at most
                // 1200x800. It uses the client string with its first five characters removed.
                items.Add(new itemstype { name=item.name, mainmage=item.mainimage, description=item.description, discountamount=item.discountamount, path= SplashActivity.urlclients+item.client.Substring(5) + "/viewimage.php?maxwidth=1200&maxheight=800&image=xibo_library/" + item.client.Substring(5) + "/" + item.mainimage, type=item.type, enddate= item.enddate });
                    }
        catch (System.Exception)
                    {
        }
      }

    }

    public override int Count
    {
      get { return items.Count; }
    }
    
    /// <summary>
    /// This returns the position boxed as a Java object, not the offer. Use GetItemAtPosition to
    /// get the itemstype.
    /// </summary>
    public override Java.Lang.Object GetItem(int position)
    {
      return position;
    }

    public override long GetItemId(int position)
    {
      return position;
    }

    public override View GetView(int position, View convertView, ViewGroup parent)
    {
      View view = convertView; // re-use an existing view, if one is available
      itemstype item = items [position];
      MyViewHolder holder = null ;
      // A recycled row carries its holder in Tag. A missing or foreign Tag falls through to a
      // fresh inflate.
      if ( view != null )
        holder = view.Tag as MyViewHolder;

      if (holder == null)
      {
                view = context.LayoutInflater.Inflate(Resource.Layout.offersrow, null);
                holder = new MyViewHolder();
        holder.Name = view.FindViewById(Resource.Id.offername) as TextView;
        holder.Description = view.FindViewById(Resource.Id.offerdescription) as TextView;
        holder.Image = view.FindViewById(Resource.Id.imagesource) as ImageView;
        holder.linearLayoutrewardnearby = view.FindViewById(Resource.Id.linearLayoutrewardnearby) as LinearLayout;
        holder.LayoutR = view.FindViewById(Resource.Id.LayoutR) as LinearLayout;
        // The reward image is looked up by the Imagereward id and kept in Imagerewardnearby.
        holder.Imagerewardnearby = view.FindViewById(Resource.Id.Imagereward) as ImageView;
        // LayoutR is hidden once, when the row is created. Nothing later shows it again, so reused
        // rows keep it hidden.
        holder.LayoutR.Visibility = Android.Views.ViewStates.Gone;
        view.Tag = holder;
      }

            //Fill in your items
            LinearLayout.LayoutParams layoutParams = (LinearLayout.LayoutParams)holder.linearLayoutrewardnearby.LayoutParameters;
            int distance = -270;
            float density = context.Resources.DisplayMetrics.Density;
            // The base offset is -270 dp converted to pixels. At density 3.0 that gives -810. The
            // 4.59-inch screen above rounds to 4.6 and takes the 4.5–5 branch, so the margin is
            // -890. Diagonals below 4, from 6 up to 7, or 11 and above leave the margin unchanged.
            int pixels = (int)(distance * density);
            if (System.Math.Round(inch, 1) >= 7 && System.Math.Round(inch, 1) < 8)
            {
                layoutParams.SetMargins(0, pixels, 0, 0);
                holder.linearLayoutrewardnearby.LayoutParameters = layoutParams;
            }
            else if (System.Math.Round(inch, 1) >= 4.5 && System.Math.Round(inch, 1) < 5)
            {
                layoutParams.SetMargins(0, pixels - 80, 0, 0);
                holder.linearLayoutrewardnearby.LayoutParameters = layoutParams;
            }
            else if (System.Math.Round(inch, 1) >= 5 && System.Math.Round(inch, 1) < 6)
            {
                layoutParams.SetMargins(0,pixels - 100, 0, 0);
                holder.linearLayoutrewardnearby.LayoutParameters = layoutParams;
            }
            else if (System.Math.Round(inch, 1) >= 4 && System.Math.Round(inch, 1) < 4.5)
            {
                layoutParams.SetMargins(0, pixels - 20, 0, 0);
                holder.linearLayoutrewardnearby.LayoutParameters = layoutParams;
            }
            else if (System.Math.Round(inch, 1) >= 8 && System.Math.Round(inch, 1) < 11)
            {
                layoutParams.SetMargins(0, pixels - 120, 0, 0);
                holder.linearLayoutrewardnearby.LayoutParameters = layoutParams;
            }
            // The image is hidden or shown on every call, because a recycled row may still hold
            // the previous offer's state.
            if (item.type == "reward_program")
            {
                holder.Imagerewardnearby.Visibility = Android.Views.ViewStates.Visible;
                holder.Imagerewardnearby.SetImageResource(Resource.Drawable.rewardmessage);
            }
            else{
                 holder.Imagerewardnearby.Visibility = Android.Views.ViewStates.Gone;
            }

            // Html.FromHtml turns HTML entities and tags in the server text into plain display
            // text.
            holder.Name.Text = Html.FromHtml (item.name).ToString();
      holder.Description.Text = Html.FromHtml(item.description).ToString();
            // AQuery downloads path into the row image with memory and file caching on, at a 0.65
            // height-to-width ratio.
            new AQuery(view).Id(holder.Image).Image(item.path, true, true, 0, 0, null, -1, 0.65f);

            return view;
    }

    // Field.Class.Attribute.Name: GetItemAtPosition - File: OfferListAdapter.cs
    public itemstype GetItemAtPosition(int position)
    {
      return items [position];
    }

    /// <summary>
    /// This changes only the list. The view shows the change after the adapter is notified, for
    /// example with NotifyDataSetChanged.
    /// </summary>
    public void Remove(int position)
    {
      items.RemoveAt(position);
    }
  }
}
