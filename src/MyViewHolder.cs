/*
 * Holds the child views of one offer row so OfferListAdapter can look them up once per inflated
 * row and reuse them. OfferListAdapter stores the holder in the row view's Tag and fills only some
 * of its properties.
 */
using System;
using Java.Lang;
using Android.Widget;

namespace VelreNex
{
  /// <summary>
  /// It derives from Java.Lang.Object because View.Tag only accepts Java objects.
  /// </summary>
  public class MyViewHolder : Java.Lang.Object
  {
    public TextView Name { get; set; }
    public TextView textR { get; set; }
    public LinearLayout LayoutR { get; set; }
    public LinearLayout linearLayoutreward { get; set; }
    public LinearLayout linearLayoutrewardnearby { get; set; }
    public TextView Description { get; set; }
    public ImageView Image { get; set; }
    public ImageView Imagereward1 { get; set; }
    public ImageView Imagereward2 { get; set; }
    public ImageView Imagereward3 { get; set; }
    public ImageView Imagereward4 { get; set; }
    public ImageView Imagereward5 { get; set; }
    public ImageView Imagereward6 { get; set; }
    public ImageView Imagereward7 { get; set; }
    public ImageView Imagereward8 { get; set; }
    public ImageView Imagereward9 { get; set; }
    public ImageView Imagereward10 { get; set; }
    public ImageView Imagereward { get; set; }
    public ImageView Imagerewardnearby { get; set; }
  }
}
