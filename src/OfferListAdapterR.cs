/*
 * Turns an array of offers from MyWebService into rows of an Android list, and draws a card of
 * stars for offers whose type is "reward_program". The constructor copies each offer into an
 * itemstypeR, builds its image address and measures the screen diagonal once. Count, GetItemId and
 * GetView then serve the list; GetView reuses inflated rows through a MyViewHolder kept in each
 * row's Tag. Every bind resets the visibility of the stars and of the badge, because a recycled
 * row still holds the state of the offer it showed before. GetItemAtPosition and Remove work on
 * the same items list that Count reports.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Views;
using Android.Widget;
using Java.Lang;
using Com.Androidquery;
using VelreNex;

namespace VelreNex
{
	/// <summary>
	/// Offer list adapter r.
	/// </summary>
	public class OfferListAdapterR : BaseAdapter
	{
		/// <summary>
		/// The activity that owns the list. GetView uses it to inflate rows, to read display
		/// metrics and to load string resources, so it must stay valid while the adapter is
		/// attached.
		/// </summary>
		Activity context;
		/// <summary>
		/// The rows in display order. Count, GetView, GetItemAtPosition and Remove all index into
		/// this list, so a position from the list view maps straight to an index here. It is
		/// public, so callers can change it outside Remove as well; the adapter only reflects such
		/// changes when the list next asks for its rows.
		/// </summary>
		public List<itemstypeR> items;
        /// <summary>
        /// The screen diagonal in inches, computed once in the constructor. GetView rounds it to
        /// one decimal place to pick the top margin of the reward layout, so every row of one
        /// adapter falls into the same size range.
        /// </summary>
        public double inch;
		/// <summary>
		/// Initializes a new instance of the <see cref="VelreNex.OfferListAdapterR"/> class.
		/// </summary>
		/// <param name="context">Context.</param>
		/// <param name="results">NewOffersData Results.</param>
		public OfferListAdapterR (Activity context, MyWebService.offervarR[] results)
		{
		// The constructor keeps the activity, fills items from results in their original order and
		// computes the diagonal before any row is drawn. All of this happens before the list first
		// asks for Count.
		this.context = context;
		// Starts empty; an offer is added only if building its itemstypeR succeeds.
		items = new List<itemstypeR>();
        // The display metrics supply the pixel size and the physical pixel density on each axis,
        // which are what the diagonal below needs.
        var metrics = context.Resources.DisplayMetrics;
        // Pixels divided by dots per inch give inches on each axis, and the diagonal follows from
        // Pythagoras. Example: 1080 by 1920 pixels at an Xdpi and Ydpi of 480 gives 2.25 and 4.0
        // inches, so sqrt(5.0625 + 16) is about 4.59 inches. The int pixel count divided by the
        // float dpi is float division, so no fraction is lost.
        inch = System.Math.Sqrt(System.Math.Pow(metrics.WidthPixels / metrics.Xdpi, 2) + System.Math.Pow(metrics.HeightPixels / metrics.Ydpi, 2));
       
			// Walks results in order, so items keeps the same order as the array. The loop itself
			// is outside the try block, so only the work done for a single offer is caught.
			foreach (MyWebService.offervarR offers in results) {
				// Any exception while building one offer, such as from Substring or a null client,
				// is swallowed. That offer is then left out and the loop carries on with the next
				// one.
				try {
					
						// Copies the offer's fields as they are and builds path by joining
						// SplashActivity.urlclients, the client value without its first five
						// characters, and a viewimage.php query asking for at most 1200 by 800
						// pixels. For a client of "abcde42" the segment "42" appears twice: as the
						// folder before viewimage.php and inside the image parameter before
						// mainimage. A client shorter than five characters makes Substring throw,
						// so that offer is skipped.
						items.Add (new itemstypeR {
							name = offers.name,
							mainmage = offers.mainimage,
							description = offers.description,
							discountamount = offers.discountamount,
							path =SplashActivity.urlclients+ offers.client.Substring(5) + "/viewimage.php?maxwidth=1200&maxheight=800&image=xibo_library/" + offers.client.Substring(5) + "/" + offers.mainimage,
							enddate = offers.enddate,
							type=offers.type,
							numclaim=offers.numclaim,
							redeem=offers.redeem

						});


			
				} catch (System.Exception) {
				}
			}
		}
		/// <summary>
		/// Gets the count.
		/// </summary>
		/// <value>The count.</value>
		public override int Count {
			// Reports how many rows the list shows. It reads items on every call, so a Remove is
			// counted the next time the list asks.
			get {
				return items.Count;
			}
		}
		/// <summary>
		/// Gets the item.
		/// </summary>
		/// <returns>The item.</returns>
		/// <param name="position">Position.</param>
		public override Java.Lang.Object GetItem (int position)
		{
			// Returns the position itself, converted to a Java object, not the offer. Callers that
			// need the data use GetItemAtPosition.
			return position;
		}
		/// <summary>
		/// Gets the item identifier.
		/// </summary>
		/// <returns>The item identifier.</returns>
		/// <param name="position">Position.</param>
		public override long GetItemId (int position)
		{

			// The row id is the position, so ids shift when Remove takes out an earlier row.
			return position;

		}
		/// <summary>
		/// Gets the view.
		/// </summary>
		/// <returns>The view.</returns>
		/// <param name="position">Position.</param>
		/// <param name="convertView">Convert view.</param>
		/// <param name="parent">Parent.</param>
		public override Android.Views.View GetView (int position, Android.Views.View convertView, ViewGroup parent)
		{

			// GetView builds or reuses a row, places the reward layout, draws the star card or
			// hides it, sets the texts and starts the image load. The holder starts as null so
			// that a missing or foreign Tag leads to a fresh inflate below.
			MyViewHolder holder = null;

			// convertView is a row the list gives back for reuse; it is null when no row is free.
			var view = convertView;
			// The item is read before any view work, so a position outside items throws here.
			itemstypeR item = items [position];
			// A reused row carries its holder in Tag. If Tag holds something else, the cast gives
			// null and the row is inflated anew.
			if (view != null) {
				holder = view.Tag as MyViewHolder;

			}

			// Runs on first use or when no usable holder was found. It inflates SampleRowR and
			// looks up every child once, so later binds skip the FindViewById calls.
			if (holder == null) {
				holder = new MyViewHolder ();
                // The row is inflated with a null parent, so it is not attached to the list here;
                // the list view attaches the row that GetView returns.
                view = context.LayoutInflater.Inflate(Resource.Layout.SampleRowR, null);
				// The customerName and customerAddress views hold the offer's name and
				// description, and textR holds the status line chosen later in this method.
				holder.Name = view.FindViewById<TextView> (Resource.Id.customerName);
				holder.Description = view.FindViewById<TextView> (Resource.Id.customerAddress);
                holder.textR = view.FindViewById<TextView>(Resource.Id.textR);
				holder.Image = view.FindViewById<ImageView> (Resource.Id.customerImage);
                // The ten star slots, in order. The switch below shows the first numclaim of them
                // and fills the first redeem of those with the yellow drawable.
                holder.Imagereward1 = view.FindViewById<ImageView>(Resource.Id.imagereward1);
                holder.Imagereward2 = view.FindViewById<ImageView>(Resource.Id.imagereward2);
                holder.Imagereward3 = view.FindViewById<ImageView>(Resource.Id.imagereward3);
                holder.Imagereward4 = view.FindViewById<ImageView>(Resource.Id.imagereward4);
                holder.Imagereward5 = view.FindViewById<ImageView>(Resource.Id.imagereward5);
                holder.Imagereward6 = view.FindViewById<ImageView>(Resource.Id.imagereward6);
                holder.Imagereward7 = view.FindViewById<ImageView>(Resource.Id.imagereward7);
                holder.Imagereward8 = view.FindViewById<ImageView>(Resource.Id.imagereward8);
                holder.Imagereward9 = view.FindViewById<ImageView>(Resource.Id.imagereward9);
                holder.Imagereward10 = view.FindViewById<ImageView>(Resource.Id.imagereward10);
                // This view is hidden on every bind below and is not set anywhere else in this
                // adapter.
                holder.Imagerewardnearby = view.FindViewById<ImageView>(Resource.Id.imagerewardnearby);
                // The badge that sits beside the stars. It is shown at partial alpha, and at full
                // alpha once every star is filled.
                holder.Imagereward = view.FindViewById<ImageView>(Resource.Id.imagereward);
                // layoutReward and linearLayoutreward are the two containers whose layout params
                // are changed on every bind.
                holder.LayoutR = view.FindViewById<LinearLayout>(Resource.Id.layoutReward);
                holder.linearLayoutreward = view.FindViewById<LinearLayout>(Resource.Id.linearLayoutreward);
				// Stores the holder on the row, so the next reuse of this row finds it in Tag.
				view.Tag = holder;
			
			}

            // Hidden on every bind, so a recycled row never shows it.
            holder.Imagerewardnearby.Visibility = ViewStates.Gone;

            // The params object is cast to LinearLayout.LayoutParams, so the row layout has to
            // give linearLayoutreward a LinearLayout parent, or the cast throws.
            LinearLayout.LayoutParams paramsRR = (LinearLayout.LayoutParams)holder.linearLayoutreward.LayoutParameters;

            // This params object also comes from a LinearLayout parent; only its width is changed
            // below.
            LinearLayout.LayoutParams paramsIR = (LinearLayout.LayoutParams)holder.LayoutR.LayoutParameters;
            const int DPI_VALUE = 110;
            float scale1 = context.Resources.DisplayMetrics.Density;
            // Converts 110 dp to pixels, truncating the fraction. Example: a density of 2.625
            // gives 288.75, which becomes 288.
            int dpAsPixels1 = (int)(DPI_VALUE * scale1);

            // SplashActivity.lang is compared as a string; only the value "4" makes the
            // layoutReward container wider.
            if (SplashActivity.lang == "4")
            {
                // Adds 30 times the density rounded to a whole number. Convert.ToInt16 rounds
                // halves to even, so a density of 1.5 adds 60 and 2.5 also adds 60. Example: at
                // 2.625 the width is 288 + 30 * 3 = 378 pixels.
                paramsIR.Width = dpAsPixels1 + 30 * Convert.ToInt16(scale1);
            }
            else
            {
                // Every other language value keeps the plain 110 dp width.
                paramsIR.Width = dpAsPixels1;
            }

            // These params move the badge; each case in the switch writes its margins and assigns
            // them back to the badge.
            LinearLayout.LayoutParams paramsR = (LinearLayout.LayoutParams)holder.Imagereward.LayoutParameters;
            const int NEGATIVE_DPI_VALUE_M = -60;
            float scale = context.Resources.DisplayMetrics.Density;
            // The top offset base is -60 dp in pixels, truncated toward zero. Example: at density
            // 2.0 it is -120, and at 2.625 it is (int)-157.5, which is -157.
            int dpAsPixels = (int)(NEGATIVE_DPI_VALUE_M*scale);

            // Picks an extra pixel offset for the reward layout from the rounded diagonal. The
            // ranges do not overlap, so their order does not matter. A diagonal below 4, from 6 up
            // to 7, or 11 and above matches none of them, and the margins stay as they were.
            // Math.Round rounds halves to even, so 4.45 becomes 4.4 and 4.46 becomes 4.5.
            if (System.Math.Round(inch, 1) >= 7 && System.Math.Round(inch, 1) < 8)
            {
                // The diagonal is from 7 up to but not including 8: the top margin is the base
                // plus 20 raw pixels. At density 2 this gives -120 + 20 = -100.
                paramsRR.SetMargins(0, dpAsPixels + 20, 0, 0);
                holder.linearLayoutreward.LayoutParameters = paramsRR;
            }
            else if (System.Math.Round(inch, 1) >= 4.5 && System.Math.Round(inch, 1) < 5)
            {
                // The diagonal is from 4.5 up to 5, as in the 1080 by 1920 example (4.59, rounded
                // to 4.6): the top margin is the base minus 20. At density 3 this gives -180 - 20
                // = -200.
                paramsRR.SetMargins(0, dpAsPixels - 20, 0, 0);
                holder.linearLayoutreward.LayoutParameters = paramsRR;
            }
            else if (System.Math.Round(inch, 1) >= 5 && System.Math.Round(inch, 1) < 6)
            {
                // The diagonal is from 5 up to 6: the top margin is the base minus 40 raw pixels,
                // so -160 at density 2.
                paramsRR.SetMargins(0, dpAsPixels - 40, 0, 0);
                holder.linearLayoutreward.LayoutParameters = paramsRR;
            }
            else if (System.Math.Round(inch, 1) >= 4 && System.Math.Round(inch, 1) < 4.5)
            {
                // The diagonal is from 4 up to 4.5: this uses the same +20 offset as the 7 to 8
                // range, so -100 at density 2.
                paramsRR.SetMargins(0, dpAsPixels + 20, 0, 0);
                holder.linearLayoutreward.LayoutParameters = paramsRR;
            }
            else if (System.Math.Round(inch, 1) >= 8 && System.Math.Round(inch, 1) < 11)
            {
                // The diagonal is from 8 up to 11: the largest pull upward, the base minus 60, so
                // -180 at density 2. The offsets of 20, 40 and 60 are not scaled by density.
                paramsRR.SetMargins(0, dpAsPixels - 60, 0, 0);
                holder.linearLayoutreward.LayoutParameters = paramsRR;
            }

            // Only the exact type string "reward_program" gets the star card; any other type, or a
            // null type, takes the else branch, which hides linearLayoutreward.
            if (item.type == "reward_program")
            {
            const int NEGATIVE_DPI_VALUE = 30;
            float scale2 = context.Resources.DisplayMetrics.Density;
            // One badge step is 30 dp in pixels. The constant is named NEGATIVE, but its value is
            // positive; the cases negate it for the top margin. Example: at density 2 a step is 60
            // pixels.
            int dpAsPixels2 = (int)(NEGATIVE_DPI_VALUE * scale2);
            // numclaim and redeem become Int16 values. A null becomes 0, and a value that cannot
            // be turned into an Int16, such as text or a number above 32767, throws out of
            // GetView, because no try surrounds it.
            Int16 TotalRewards = System.Convert.ToInt16(item.numclaim);
                Int16 UsedRewards = System.Convert.ToInt16(item.redeem);
                // Redeem above numclaim is shown as a full card.
                if (UsedRewards > TotalRewards)
                {
                    // Example: numclaim 5 with redeem 7 leaves UsedRewards at 5, so all five stars
                    // are yellow and the badge is fully opaque.
                    UsedRewards = TotalRewards;
                }
                // -1 is turned into zero stars filled. This runs after the clamp, so a numclaim of
                // -1 also brings UsedRewards to 0, though that total still falls to the default
                // case. Values below -1 stay as they are and match no inner branch, so no star
                // drawable or badge margin is set on that bind.
                if (UsedRewards == -1)
                {
                    UsedRewards = 0;
                }
                // The badge starts hidden on every bind, so a recycled row from a reward offer
                // does not show its badge for a total that reaches the default case. Cases 1 to 10
                // make it visible again.
                holder.Imagereward.Visibility = ViewStates.Gone;
                // Alpha 100 on the 0 to 255 scale, about 39 percent opaque. The cases raise it to
                // 255 only when UsedRewards equals TotalRewards.
                holder.Imagereward.SetAlpha(100);
                // Totals outside 1..10 take the default: the stars are hidden and so is the badge.
                switch (TotalRewards)
                {
                    // Putting default first does not change matching: C# tests the case labels
                    // whatever their order, so totals 1 to 10 still reach their own cases.
                    default:
                        foreach (var star in new[] { holder.Imagereward1, holder.Imagereward2, holder.Imagereward3, holder.Imagereward4, holder.Imagereward5, holder.Imagereward6, holder.Imagereward7, holder.Imagereward8, holder.Imagereward9, holder.Imagereward10 })
                            star.Visibility = ViewStates.Gone;
                        break;
                    // Each case from 1 to 10 sets the visibility of all ten stars and of the
                    // badge, so nothing is left over from a recycled row. It then picks the inner
                    // branch equal to UsedRewards, which after the clamp is never above the total.
                    case 1:
                        holder.Imagereward1.Visibility = ViewStates.Visible;
                        holder.Imagereward2.Visibility = ViewStates.Gone;
                        holder.Imagereward3.Visibility = ViewStates.Gone;
                        holder.Imagereward4.Visibility = ViewStates.Gone;
                        holder.Imagereward5.Visibility = ViewStates.Gone;
                        holder.Imagereward6.Visibility = ViewStates.Gone;
                        holder.Imagereward7.Visibility = ViewStates.Gone;
                        holder.Imagereward8.Visibility = ViewStates.Gone;
                        holder.Imagereward9.Visibility = ViewStates.Gone;
                        holder.Imagereward10.Visibility = ViewStates.Gone;
                        holder.Imagereward.Visibility = ViewStates.Visible;
                        // Nothing used: the single star shows the empty drawable, and the badge
                        // stays at alpha 100.
                        if (UsedRewards == 0)
                        {
                            
                            holder.Imagereward1.SetImageResource(Resource.Drawable.starempty);
                            // The badge moves one step right and one step up. At density 2 that is
                            // a left margin of 60 and a top margin of -60 pixels. Assigning the
                            // params back makes the badge pick up the new margins.
                            paramsR.SetMargins(dpAsPixels2, dpAsPixels2*-1, 0, 0);
                            holder.Imagereward.LayoutParameters = paramsR;
                             }
                        else if (UsedRewards == 1)
                        {
                            
                            // The one star is used, so the card is full: the yellow star and the
                            // fully opaque badge below.
                            holder.Imagereward1.SetImageResource(Resource.Drawable.staryellow);
                            paramsR.SetMargins(dpAsPixels2, dpAsPixels2 * -1, 0, 0);
                            holder.Imagereward.LayoutParameters = paramsR;
                            // Raised from 100 to fully opaque only because every star is filled.
                            holder.Imagereward.SetAlpha(255);
                        }
                        break;

                    // Total 2: two stars are shown and the badge moves two steps right. At density
                    // 2 that is 120 pixels left and -60 up, whichever branch runs.
                    case 2:
                        holder.Imagereward1.Visibility = ViewStates.Visible;
                        holder.Imagereward2.Visibility = ViewStates.Visible;
                        holder.Imagereward3.Visibility = ViewStates.Gone;
                        holder.Imagereward4.Visibility = ViewStates.Gone;
                        holder.Imagereward5.Visibility = ViewStates.Gone;
                        holder.Imagereward6.Visibility = ViewStates.Gone;
                        holder.Imagereward7.Visibility = ViewStates.Gone;
                        holder.Imagereward8.Visibility = ViewStates.Gone;
                        holder.Imagereward9.Visibility = ViewStates.Gone;
                        holder.Imagereward10.Visibility = ViewStates.Gone;
                        holder.Imagereward.Visibility = ViewStates.Visible;
                        if (UsedRewards == 0)
                        {
                            holder.Imagereward1.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward2.SetImageResource(Resource.Drawable.starempty);
                            // Zero used of two: both stars are empty. The margins are the same in
                            // every branch of this case, so only the drawables differ.
                            paramsR.SetMargins(dpAsPixels2 * 2, dpAsPixels2 * -1, 0, 0);
                            holder.Imagereward.LayoutParameters = paramsR;
                            
                        }
                        else if (UsedRewards == 1)
                        {
                            holder.Imagereward1.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward2.SetImageResource(Resource.Drawable.starempty);
                            paramsR.SetMargins(dpAsPixels2 * 2, dpAsPixels2 * -1, 0, 0);
                            holder.Imagereward.LayoutParameters = paramsR;
                        }
                        else if (UsedRewards == 2)
                        {
                            // Two of two: both stars are yellow and the badge is raised to full
                            // alpha.
                            holder.Imagereward1.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward2.SetImageResource(Resource.Drawable.staryellow);
                            paramsR.SetMargins(dpAsPixels2* 2, dpAsPixels2 * -1, 0, 0);
                            holder.Imagereward.LayoutParameters = paramsR;
                            holder.Imagereward.SetAlpha(255);
                        }
                        break;
                    // Total 3: three stars, and the badge moves three steps right. At density 2
                    // that is 180 pixels left and -60 up.
                    case 3:
                        holder.Imagereward1.Visibility = ViewStates.Visible;
                        holder.Imagereward2.Visibility = ViewStates.Visible;
                        holder.Imagereward3.Visibility = ViewStates.Visible;
                        holder.Imagereward4.Visibility = ViewStates.Gone;
                        holder.Imagereward5.Visibility = ViewStates.Gone;
                        holder.Imagereward6.Visibility = ViewStates.Gone;
                        holder.Imagereward7.Visibility = ViewStates.Gone;
                        holder.Imagereward8.Visibility = ViewStates.Gone;
                        holder.Imagereward9.Visibility = ViewStates.Gone;
                        holder.Imagereward10.Visibility = ViewStates.Gone;
                        holder.Imagereward.Visibility = ViewStates.Visible;
                        if (UsedRewards == 0)
                        {
                            holder.Imagereward1.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward2.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward3.SetImageResource(Resource.Drawable.starempty);
                            paramsR.SetMargins(dpAsPixels2 * 3, dpAsPixels2 * -1, 0, 0);
                            holder.Imagereward.LayoutParameters = paramsR;
                        }
                        else if (UsedRewards == 1)
                        {
                            // Exactly the first UsedRewards stars get staryellow, and the rest up
                            // to the total get starempty. For 1 of 3 that is yellow, empty, empty.
                            holder.Imagereward1.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward2.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward3.SetImageResource(Resource.Drawable.starempty);
                            paramsR.SetMargins(dpAsPixels2 * 3, dpAsPixels2 * -1, 0, 0);
                            holder.Imagereward.LayoutParameters = paramsR;
                        }
                        else if (UsedRewards == 2)
                        {
                            holder.Imagereward1.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward2.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward3.SetImageResource(Resource.Drawable.starempty);
                            paramsR.SetMargins(dpAsPixels2 * 3, dpAsPixels2 * -1, 0, 0);
                            holder.Imagereward.LayoutParameters = paramsR;
                        }
                        else if (UsedRewards == 3)
                        {
                            // All three are used, so this is the only branch of the case that
                            // raises the badge alpha.
                            holder.Imagereward1.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward2.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward3.SetImageResource(Resource.Drawable.staryellow);
                            paramsR.SetMargins(dpAsPixels2 * 3, dpAsPixels2 * -1, 0, 0);
                            holder.Imagereward.LayoutParameters = paramsR;
                            holder.Imagereward.SetAlpha(255);
                        }
                        break;
                    // Total 4: four stars, and the badge moves four steps right, 240 pixels at
                    // density 2. The step count equals the total here, but from total 5 on it
                    // follows the total modulo 5.
                    case 4:
                        holder.Imagereward1.Visibility = ViewStates.Visible;
                        holder.Imagereward2.Visibility = ViewStates.Visible;
                        holder.Imagereward3.Visibility = ViewStates.Visible;
                        holder.Imagereward4.Visibility = ViewStates.Visible;
                        holder.Imagereward5.Visibility = ViewStates.Gone;
                        holder.Imagereward6.Visibility = ViewStates.Gone;
                        holder.Imagereward7.Visibility = ViewStates.Gone;
                        holder.Imagereward8.Visibility = ViewStates.Gone;
                        holder.Imagereward9.Visibility = ViewStates.Gone;
                        holder.Imagereward10.Visibility = ViewStates.Gone;
                        holder.Imagereward.Visibility = ViewStates.Visible;
                        if (UsedRewards == 0)
                        {
                            holder.Imagereward1.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward2.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward3.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward4.SetImageResource(Resource.Drawable.starempty);
                            paramsR.SetMargins(dpAsPixels2 * 4, dpAsPixels2 * -1, 0, 0);
                            holder.Imagereward.LayoutParameters = paramsR;
                        }
                        else if (UsedRewards == 1)
                        {
                            holder.Imagereward1.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward2.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward3.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward4.SetImageResource(Resource.Drawable.starempty);
                            paramsR.SetMargins(dpAsPixels2 * 4, dpAsPixels2 * -1, 0, 0);
                            holder.Imagereward.LayoutParameters = paramsR;
                        }
                        else if (UsedRewards == 2)
                        {
                            // Two of four: stars one and two are yellow, and stars three and four
                            // are empty.
                            holder.Imagereward1.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward2.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward3.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward4.SetImageResource(Resource.Drawable.starempty);
                            paramsR.SetMargins(dpAsPixels2 * 4, dpAsPixels2 * -1, 0, 0);
                            holder.Imagereward.LayoutParameters = paramsR;
                        }
                        else if (UsedRewards == 3)
                        {
                            holder.Imagereward1.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward2.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward3.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward4.SetImageResource(Resource.Drawable.starempty);
                            paramsR.SetMargins(dpAsPixels2 * 4, dpAsPixels2 * -1, 0, 0);
                            holder.Imagereward.LayoutParameters = paramsR;
                        }
                        else if (UsedRewards == 4)
                        {
                            // Four of four: every shown star is yellow and the badge becomes fully
                            // opaque.
                            holder.Imagereward1.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward2.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward3.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward4.SetImageResource(Resource.Drawable.staryellow);
                            paramsR.SetMargins(dpAsPixels2 * 4, dpAsPixels2 * -1, 0, 0);
                            holder.Imagereward.LayoutParameters = paramsR;
                            holder.Imagereward.SetAlpha(255);
                        }
                        break;

                    // Total 5: five stars. Unlike totals 1 to 4, the badge margins are all zero
                    // here, with no left step and no upward shift.
                    case 5:
                        holder.Imagereward1.Visibility = ViewStates.Visible;
                        holder.Imagereward2.Visibility = ViewStates.Visible;
                        holder.Imagereward3.Visibility = ViewStates.Visible;
                        holder.Imagereward4.Visibility = ViewStates.Visible;
                        holder.Imagereward5.Visibility = ViewStates.Visible;
                        holder.Imagereward6.Visibility = ViewStates.Gone;
                        holder.Imagereward7.Visibility = ViewStates.Gone;
                        holder.Imagereward8.Visibility = ViewStates.Gone;
                        holder.Imagereward9.Visibility = ViewStates.Gone;
                        holder.Imagereward10.Visibility = ViewStates.Gone;
                        holder.Imagereward.Visibility = ViewStates.Visible;
                        if (UsedRewards == 0)
                        {
                            holder.Imagereward1.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward2.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward3.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward4.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward5.SetImageResource(Resource.Drawable.starempty);
                            // Margins are cleared to 0 rather than left alone, because the params
                            // object may still hold margins set by an earlier bind.
                            paramsR.SetMargins(0, 0, 0, 0);
                            holder.Imagereward.LayoutParameters = paramsR;
                        }
                        else if (UsedRewards == 1)
                        {
                            holder.Imagereward1.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward2.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward3.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward4.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward5.SetImageResource(Resource.Drawable.starempty);
                            paramsR.SetMargins(0, 0, 0, 0);
                            holder.Imagereward.LayoutParameters = paramsR;
                        }
                        else if (UsedRewards == 2)
                        {
                            holder.Imagereward1.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward2.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward3.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward4.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward5.SetImageResource(Resource.Drawable.starempty);
                            paramsR.SetMargins(0, 0, 0, 0);
                            holder.Imagereward.LayoutParameters = paramsR;
                        }
                        else if (UsedRewards == 3)
                        {
                            holder.Imagereward1.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward2.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward3.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward4.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward5.SetImageResource(Resource.Drawable.starempty);
                            paramsR.SetMargins(0, 0, 0, 0);
                            holder.Imagereward.LayoutParameters = paramsR;
                        }
                        else if (UsedRewards == 4)
                        {
                            holder.Imagereward1.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward2.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward3.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward4.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward5.SetImageResource(Resource.Drawable.starempty);
                            paramsR.SetMargins(0, 0, 0, 0);
                            holder.Imagereward.LayoutParameters = paramsR;
                        }
                        else if (UsedRewards == 5)
                        {
                            // Five of five: all five stars are yellow and the badge alpha is
                            // raised to 255.
                            holder.Imagereward1.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward2.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward3.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward4.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward5.SetImageResource(Resource.Drawable.staryellow);
                            paramsR.SetMargins(0, 0, 0, 0);
                            holder.Imagereward.LayoutParameters = paramsR;
                            holder.Imagereward.SetAlpha(255);
                        }
                        break;
                    // Total 6: six stars. The badge step count starts again at one, the same as
                    // total 1, so at density 2 the margins are 60 left and -60 up.
                    case 6:
                        holder.Imagereward1.Visibility = ViewStates.Visible;
                        holder.Imagereward2.Visibility = ViewStates.Visible;
                        holder.Imagereward3.Visibility = ViewStates.Visible;
                        holder.Imagereward4.Visibility = ViewStates.Visible;
                        holder.Imagereward5.Visibility = ViewStates.Visible;
                        holder.Imagereward6.Visibility = ViewStates.Visible;
                        holder.Imagereward7.Visibility = ViewStates.Gone;
                        holder.Imagereward8.Visibility = ViewStates.Gone;
                        holder.Imagereward9.Visibility = ViewStates.Gone;
                        holder.Imagereward10.Visibility = ViewStates.Gone;
                        holder.Imagereward.Visibility = ViewStates.Visible;
                        if (UsedRewards == 0)
                        {
                            holder.Imagereward1.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward2.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward3.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward4.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward5.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward6.SetImageResource(Resource.Drawable.starempty);
                            // Same margins in every branch of total 6: one step right, one step
                            // up.
                            paramsR.SetMargins(dpAsPixels2, dpAsPixels2 * -1, 0, 0);
                            holder.Imagereward.LayoutParameters = paramsR;
                        }
                        else if (UsedRewards == 1)
                        {
                            holder.Imagereward1.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward2.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward3.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward4.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward5.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward6.SetImageResource(Resource.Drawable.starempty);
                            paramsR.SetMargins(dpAsPixels2, dpAsPixels2 * -1, 0, 0);
                            holder.Imagereward.LayoutParameters = paramsR;
                        }
                        else if (UsedRewards == 2)
                        {
                            holder.Imagereward1.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward2.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward3.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward4.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward5.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward6.SetImageResource(Resource.Drawable.starempty);
                            paramsR.SetMargins(dpAsPixels2, dpAsPixels2 * -1, 0, 0);
                            holder.Imagereward.LayoutParameters = paramsR;
                        }
                        else if (UsedRewards == 3)
                        {
                            holder.Imagereward1.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward2.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward3.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward4.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward5.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward6.SetImageResource(Resource.Drawable.starempty);
                            paramsR.SetMargins(dpAsPixels2, dpAsPixels2 * -1, 0, 0);
                            holder.Imagereward.LayoutParameters = paramsR;
                        }
                        else if (UsedRewards == 4)
                        {
                            holder.Imagereward1.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward2.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward3.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward4.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward5.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward6.SetImageResource(Resource.Drawable.starempty);
                            paramsR.SetMargins(dpAsPixels2, dpAsPixels2 * -1, 0, 0);
                            holder.Imagereward.LayoutParameters = paramsR;
                        }
                        else if (UsedRewards == 5)
                        {
                            // Five of six: stars one to five are yellow and the sixth is empty.
                            // The badge stays at alpha 100 because the card is not full.
                            holder.Imagereward1.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward2.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward3.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward4.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward5.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward6.SetImageResource(Resource.Drawable.starempty);
                            paramsR.SetMargins(dpAsPixels2, dpAsPixels2 * -1, 0, 0);
                            holder.Imagereward.LayoutParameters = paramsR;
                        }
                        else if (UsedRewards == 6)
                        {
                            // Six of six: the full card and the fully opaque badge.
                            holder.Imagereward1.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward2.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward3.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward4.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward5.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward6.SetImageResource(Resource.Drawable.staryellow);
                            paramsR.SetMargins(dpAsPixels2, dpAsPixels2 * -1, 0, 0);
                            holder.Imagereward.LayoutParameters = paramsR;
                            holder.Imagereward.SetAlpha(255);
                        }
                        break;
                    // Total 7: seven stars, with the badge two steps right as for total 2, so 120
                    // left and -60 up at density 2.
                    case 7:
                        holder.Imagereward1.Visibility = ViewStates.Visible;
                        holder.Imagereward2.Visibility = ViewStates.Visible;
                        holder.Imagereward3.Visibility = ViewStates.Visible;
                        holder.Imagereward4.Visibility = ViewStates.Visible;
                        holder.Imagereward5.Visibility = ViewStates.Visible;
                        holder.Imagereward6.Visibility = ViewStates.Visible;
                        holder.Imagereward7.Visibility = ViewStates.Visible;
                        holder.Imagereward8.Visibility = ViewStates.Gone;
                        holder.Imagereward9.Visibility = ViewStates.Gone;
                        holder.Imagereward10.Visibility = ViewStates.Gone;
                        holder.Imagereward.Visibility = ViewStates.Visible;
                        if (UsedRewards == 0)
                        {
                            holder.Imagereward1.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward2.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward3.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward4.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward5.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward6.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward7.SetImageResource(Resource.Drawable.starempty);
                            // Zero of seven: all seven slots are empty. Slots eight to ten were
                            // hidden above, so they are not given a drawable here.
                            paramsR.SetMargins(dpAsPixels2 * 2, dpAsPixels2 * -1, 0, 0);
                            holder.Imagereward.LayoutParameters = paramsR;
                        }
                        else if (UsedRewards == 1)
                        {
                            holder.Imagereward1.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward2.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward3.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward4.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward5.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward6.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward7.SetImageResource(Resource.Drawable.starempty);
                            paramsR.SetMargins(dpAsPixels2 * 2, dpAsPixels2 * -1, 0, 0);
                            holder.Imagereward.LayoutParameters = paramsR;
                        }
                        else if (UsedRewards == 2)
                        {
                            holder.Imagereward1.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward2.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward3.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward4.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward5.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward6.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward7.SetImageResource(Resource.Drawable.starempty);
                            paramsR.SetMargins(dpAsPixels2 * 2, dpAsPixels2 * -1, 0, 0);
                            holder.Imagereward.LayoutParameters = paramsR;
                        }
                        else if (UsedRewards == 3)
                        {
                            holder.Imagereward1.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward2.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward3.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward4.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward5.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward6.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward7.SetImageResource(Resource.Drawable.starempty);
                            paramsR.SetMargins(dpAsPixels2 * 2, dpAsPixels2 * -1, 0, 0);
                            holder.Imagereward.LayoutParameters = paramsR;
                        }
                        else if (UsedRewards == 4)
                        {
                            holder.Imagereward1.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward2.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward3.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward4.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward5.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward6.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward7.SetImageResource(Resource.Drawable.starempty);
                            paramsR.SetMargins(dpAsPixels2 * 2, dpAsPixels2 * -1, 0, 0);
                            holder.Imagereward.LayoutParameters = paramsR;
                        }
                        else if (UsedRewards == 5)
                        {
                            holder.Imagereward1.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward2.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward3.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward4.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward5.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward6.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward7.SetImageResource(Resource.Drawable.starempty);
                            paramsR.SetMargins(dpAsPixels2 * 2, dpAsPixels2 * -1, 0, 0);
                            holder.Imagereward.LayoutParameters = paramsR;
                        }
                        else if (UsedRewards == 6)
                        {
                            holder.Imagereward1.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward2.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward3.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward4.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward5.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward6.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward7.SetImageResource(Resource.Drawable.starempty);
                            paramsR.SetMargins(dpAsPixels2 * 2, dpAsPixels2 * -1, 0, 0);
                            holder.Imagereward.LayoutParameters = paramsR;
                        }
                        else if (UsedRewards == 7)
                        {
                            // Seven of seven: every shown star is yellow and the badge becomes
                            // fully opaque.
                            holder.Imagereward1.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward2.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward3.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward4.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward5.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward6.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward7.SetImageResource(Resource.Drawable.staryellow);
                            paramsR.SetMargins(dpAsPixels2 * 2, dpAsPixels2 * -1, 0, 0);
                            holder.Imagereward.LayoutParameters = paramsR;
                            holder.Imagereward.SetAlpha(255);
                        }
                        break;
                    // Total 8: eight stars, with the badge three steps right as for total 3, so
                    // 180 pixels left at density 2.
                    case 8:
                        holder.Imagereward1.Visibility = ViewStates.Visible;
                        holder.Imagereward2.Visibility = ViewStates.Visible;
                        holder.Imagereward3.Visibility = ViewStates.Visible;
                        holder.Imagereward4.Visibility = ViewStates.Visible;
                        holder.Imagereward5.Visibility = ViewStates.Visible;
                        holder.Imagereward6.Visibility = ViewStates.Visible;
                        holder.Imagereward7.Visibility = ViewStates.Visible;
                        holder.Imagereward8.Visibility = ViewStates.Visible;
                        holder.Imagereward9.Visibility = ViewStates.Gone;
                        holder.Imagereward10.Visibility = ViewStates.Gone;
                        holder.Imagereward.Visibility = ViewStates.Visible;
                        if (UsedRewards == 0)
                        {
                            holder.Imagereward1.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward2.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward3.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward4.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward5.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward6.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward7.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward8.SetImageResource(Resource.Drawable.starempty);
                            // The same three-step margin is applied in every branch of total 8.
                            paramsR.SetMargins(dpAsPixels2 * 3, dpAsPixels2 * -1, 0, 0);
                            holder.Imagereward.LayoutParameters = paramsR;
                        }
                        else if (UsedRewards == 1)
                        {
                            holder.Imagereward1.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward2.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward3.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward4.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward5.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward6.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward7.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward8.SetImageResource(Resource.Drawable.starempty);
                            paramsR.SetMargins(dpAsPixels2 * 3, dpAsPixels2 * -1, 0, 0);
                            holder.Imagereward.LayoutParameters = paramsR;
                        }
                        else if (UsedRewards == 2)
                        {
                            holder.Imagereward1.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward2.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward3.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward4.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward5.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward6.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward7.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward8.SetImageResource(Resource.Drawable.starempty);
                            paramsR.SetMargins(dpAsPixels2 * 3, dpAsPixels2 * -1, 0, 0);
                            holder.Imagereward.LayoutParameters = paramsR;
                        }
                        else if (UsedRewards == 3)
                        {
                            holder.Imagereward1.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward2.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward3.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward4.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward5.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward6.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward7.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward8.SetImageResource(Resource.Drawable.starempty);
                            paramsR.SetMargins(dpAsPixels2 * 3, dpAsPixels2 * -1, 0, 0);
                            holder.Imagereward.LayoutParameters = paramsR;
                        }
                        else if (UsedRewards == 4)
                        {
                            holder.Imagereward1.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward2.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward3.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward4.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward5.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward6.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward7.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward8.SetImageResource(Resource.Drawable.starempty);
                            paramsR.SetMargins(dpAsPixels2 * 3, dpAsPixels2 * -1, 0, 0);
                            holder.Imagereward.LayoutParameters = paramsR;
                        }
                        else if (UsedRewards == 5)
                        {
                            holder.Imagereward1.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward2.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward3.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward4.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward5.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward6.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward7.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward8.SetImageResource(Resource.Drawable.starempty);
                            paramsR.SetMargins(dpAsPixels2 * 3, dpAsPixels2 * -1, 0, 0);
                            holder.Imagereward.LayoutParameters = paramsR;
                        }
                        else if (UsedRewards == 6)
                        {
                            holder.Imagereward1.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward2.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward3.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward4.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward5.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward6.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward7.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward8.SetImageResource(Resource.Drawable.starempty);
                            paramsR.SetMargins(dpAsPixels2 * 3, dpAsPixels2 * -1, 0, 0);
                            holder.Imagereward.LayoutParameters = paramsR;
                        }
                        else if (UsedRewards == 7)
                        {
                            holder.Imagereward1.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward2.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward3.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward4.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward5.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward6.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward7.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward8.SetImageResource(Resource.Drawable.starempty);
                            paramsR.SetMargins(dpAsPixels2 * 3, dpAsPixels2 * -1, 0, 0);
                            holder.Imagereward.LayoutParameters = paramsR;
                        }
                        else if (UsedRewards == 8)
                        {
                            // Eight of eight: the only branch of this case that sets alpha 255.
                            holder.Imagereward1.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward2.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward3.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward4.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward5.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward6.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward7.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward8.SetImageResource(Resource.Drawable.staryellow);
                            paramsR.SetMargins(dpAsPixels2 * 3, dpAsPixels2 * -1, 0, 0);
                            holder.Imagereward.LayoutParameters = paramsR;
                            holder.Imagereward.SetAlpha(255);
                        }
                        break;
                    // Total 9: nine stars, with the badge four steps right as for total 4, so 240
                    // left and -60 up at density 2.
                    case 9:
                        holder.Imagereward1.Visibility = ViewStates.Visible;
                        holder.Imagereward2.Visibility = ViewStates.Visible;
                        holder.Imagereward3.Visibility = ViewStates.Visible;
                        holder.Imagereward4.Visibility = ViewStates.Visible;
                        holder.Imagereward5.Visibility = ViewStates.Visible;
                        holder.Imagereward6.Visibility = ViewStates.Visible;
                        holder.Imagereward7.Visibility = ViewStates.Visible;
                        holder.Imagereward8.Visibility = ViewStates.Visible;
                        holder.Imagereward9.Visibility = ViewStates.Visible;
                        holder.Imagereward10.Visibility = ViewStates.Gone;
                        holder.Imagereward.Visibility = ViewStates.Visible;
                        if (UsedRewards == 0)
                        {
                            holder.Imagereward1.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward2.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward3.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward4.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward5.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward6.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward7.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward8.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward9.SetImageResource(Resource.Drawable.starempty);
                            // Every branch of total 9 uses the four-step margin.
                            paramsR.SetMargins(dpAsPixels2 * 4, dpAsPixels2 * -1, 0, 0);
                            holder.Imagereward.LayoutParameters = paramsR;
                        }
                        else if (UsedRewards == 1)
                        {
                            holder.Imagereward1.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward2.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward3.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward4.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward5.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward6.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward7.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward8.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward9.SetImageResource(Resource.Drawable.starempty);
                            paramsR.SetMargins(dpAsPixels2 * 4, dpAsPixels2 * -1, 0, 0);
                            holder.Imagereward.LayoutParameters = paramsR;
                        }
                        else if (UsedRewards == 2)
                        {
                            holder.Imagereward1.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward2.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward3.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward4.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward5.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward6.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward7.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward8.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward9.SetImageResource(Resource.Drawable.starempty);
                            paramsR.SetMargins(dpAsPixels2 * 4, dpAsPixels2 * -1, 0, 0);
                            holder.Imagereward.LayoutParameters = paramsR;
                        }
                        else if (UsedRewards == 3)
                        {
                            holder.Imagereward1.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward2.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward3.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward4.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward5.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward6.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward7.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward8.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward9.SetImageResource(Resource.Drawable.starempty);
                            paramsR.SetMargins(dpAsPixels2 * 4, dpAsPixels2 * -1, 0, 0);
                            holder.Imagereward.LayoutParameters = paramsR;
                        }
                        else if (UsedRewards == 4)
                        {
                            holder.Imagereward1.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward2.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward3.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward4.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward5.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward6.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward7.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward8.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward9.SetImageResource(Resource.Drawable.starempty);
                            paramsR.SetMargins(dpAsPixels2 * 4, dpAsPixels2 * -1, 0, 0);
                            holder.Imagereward.LayoutParameters = paramsR;
                        }
                        else if (UsedRewards == 5)
                        {
                            holder.Imagereward1.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward2.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward3.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward4.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward5.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward6.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward7.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward8.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward9.SetImageResource(Resource.Drawable.starempty);
                            paramsR.SetMargins(dpAsPixels2 * 4, dpAsPixels2 * -1, 0, 0);
                            holder.Imagereward.LayoutParameters = paramsR;
                        }
                        else if (UsedRewards == 6)
                        {
                            holder.Imagereward1.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward2.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward3.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward4.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward5.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward6.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward7.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward8.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward9.SetImageResource(Resource.Drawable.starempty);
                            paramsR.SetMargins(dpAsPixels2 * 4, dpAsPixels2 * -1, 0, 0);
                            holder.Imagereward.LayoutParameters = paramsR;
                        }
                        else if (UsedRewards == 7)
                        {
                            holder.Imagereward1.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward2.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward3.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward4.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward5.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward6.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward7.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward8.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward9.SetImageResource(Resource.Drawable.starempty);
                            paramsR.SetMargins(dpAsPixels2 * 4, dpAsPixels2 * -1, 0, 0);
                            holder.Imagereward.LayoutParameters = paramsR;
                        }
                        else if (UsedRewards == 8)
                        {
                            holder.Imagereward1.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward2.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward3.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward4.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward5.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward6.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward7.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward8.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward9.SetImageResource(Resource.Drawable.starempty);
                            paramsR.SetMargins(dpAsPixels2 * 4, dpAsPixels2 * -1, 0, 0);
                            holder.Imagereward.LayoutParameters = paramsR;
                        }
                        else if (UsedRewards == 9)
                        {
                            // Nine of nine: all nine stars are yellow and the badge is fully
                            // opaque.
                            holder.Imagereward1.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward2.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward3.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward4.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward5.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward6.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward7.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward8.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward9.SetImageResource(Resource.Drawable.staryellow);
                            paramsR.SetMargins(dpAsPixels2 * 4, dpAsPixels2 * -1, 0, 0);
                            holder.Imagereward.LayoutParameters = paramsR;
                            holder.Imagereward.SetAlpha(255);
                        }
                        break;
                    // Total 10: all ten stars are visible, and, as for total 5, the badge margins
                    // are cleared to zero.
                    case 10:
                        holder.Imagereward1.Visibility = ViewStates.Visible;
                        holder.Imagereward2.Visibility = ViewStates.Visible;
                        holder.Imagereward3.Visibility = ViewStates.Visible;
                        holder.Imagereward4.Visibility = ViewStates.Visible;
                        holder.Imagereward5.Visibility = ViewStates.Visible;
                        holder.Imagereward6.Visibility = ViewStates.Visible;
                        holder.Imagereward7.Visibility = ViewStates.Visible;
                        holder.Imagereward8.Visibility = ViewStates.Visible;
                        holder.Imagereward9.Visibility = ViewStates.Visible;
                        holder.Imagereward10.Visibility = ViewStates.Visible;
                        holder.Imagereward.Visibility = ViewStates.Visible;
                        if (UsedRewards == 0)
                        {
                            holder.Imagereward1.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward2.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward3.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward4.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward5.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward6.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward7.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward8.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward9.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward10.SetImageResource(Resource.Drawable.starempty);
                            // Zero margins again, so a recycled row that had shifted margins is
                            // put back.
                            paramsR.SetMargins(0, 0, 0, 0);
                            holder.Imagereward.LayoutParameters = paramsR;
                        }
                        else if (UsedRewards == 1)
                        {
                            holder.Imagereward1.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward2.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward3.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward4.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward5.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward6.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward7.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward8.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward9.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward10.SetImageResource(Resource.Drawable.starempty);
                            paramsR.SetMargins(0, 0, 0, 0);
                            holder.Imagereward.LayoutParameters = paramsR;
                        }
                        else if (UsedRewards == 2)
                        {
                            holder.Imagereward1.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward2.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward3.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward4.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward5.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward6.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward7.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward8.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward9.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward10.SetImageResource(Resource.Drawable.starempty);
                            paramsR.SetMargins(0, 0, 0, 0);
                            holder.Imagereward.LayoutParameters = paramsR;
                        }
                        else if (UsedRewards == 3)
                        {
                            holder.Imagereward1.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward2.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward3.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward4.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward5.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward6.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward7.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward8.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward9.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward10.SetImageResource(Resource.Drawable.starempty);
                            paramsR.SetMargins(0, 0, 0, 0);
                            holder.Imagereward.LayoutParameters = paramsR;
                        }
                        else if (UsedRewards == 4)
                        {
                            holder.Imagereward1.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward2.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward3.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward4.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward5.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward6.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward7.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward8.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward9.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward10.SetImageResource(Resource.Drawable.starempty);
                            paramsR.SetMargins(0, 0, 0, 0);
                            holder.Imagereward.LayoutParameters = paramsR;
                        }
                        else if (UsedRewards == 5)
                        {
                            holder.Imagereward1.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward2.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward3.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward4.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward5.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward6.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward7.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward8.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward9.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward10.SetImageResource(Resource.Drawable.starempty);
                            paramsR.SetMargins(0, 0, 0, 0);
                            holder.Imagereward.LayoutParameters = paramsR;
                        }
                        else if (UsedRewards == 6)
                        {
                            holder.Imagereward1.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward2.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward3.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward4.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward5.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward6.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward7.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward8.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward9.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward10.SetImageResource(Resource.Drawable.starempty);
                            paramsR.SetMargins(0, 0, 0, 0);
                            holder.Imagereward.LayoutParameters = paramsR;
                        }
                        else if (UsedRewards == 7)
                        {
                            holder.Imagereward1.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward2.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward3.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward4.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward5.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward6.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward7.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward8.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward9.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward10.SetImageResource(Resource.Drawable.starempty);
                            paramsR.SetMargins(0, 0, 0, 0);
                            holder.Imagereward.LayoutParameters = paramsR;
                        }
                        else if (UsedRewards == 8)
                        {
                            holder.Imagereward1.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward2.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward3.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward4.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward5.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward6.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward7.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward8.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward9.SetImageResource(Resource.Drawable.starempty);
                            holder.Imagereward10.SetImageResource(Resource.Drawable.starempty);
                            paramsR.SetMargins(0, 0, 0, 0);
                            holder.Imagereward.LayoutParameters = paramsR;
                        }
                        else if (UsedRewards == 9)
                        {
                            holder.Imagereward1.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward2.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward3.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward4.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward5.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward6.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward7.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward8.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward9.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward10.SetImageResource(Resource.Drawable.starempty);
                            paramsR.SetMargins(0, 0, 0, 0);
                            holder.Imagereward.LayoutParameters = paramsR;
                        }
                        else if (UsedRewards == 10)
                        {
                            // Ten of ten: every slot is yellow.
                            holder.Imagereward1.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward2.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward3.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward4.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward5.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward6.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward7.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward8.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward9.SetImageResource(Resource.Drawable.staryellow);
                            holder.Imagereward10.SetImageResource(Resource.Drawable.staryellow);
                            paramsR.SetMargins(0, 0, 0, 0);
                            holder.Imagereward.LayoutParameters = paramsR;
                            // The full card raises the badge to full alpha; every other branch of
                            // this case leaves it at 100.
                            holder.Imagereward.SetAlpha(255);
                        }
                        break;



                }
            
                       
                // The reward container is shown for every reward offer, even when the total fell
                // to the default case and all the stars are hidden.
                holder.linearLayoutreward.Visibility = ViewStates.Visible;
                // The status text uses the raw redeem and numclaim values, not the clamped ones.
                // Redeem at or above numclaim chooses redeem_last: for example 5 of 5, or 7 of 5.
                // A null redeem converts to 0 here, so with numclaim 0 it also chooses
                // redeem_last.
                if (System.Convert.ToInt16(item.redeem) >= System.Convert.ToInt16(item.numclaim))
                {
                    holder.textR.Text = context.GetString(Resource.String.redeem_last);
                }
                else if (item.redeem != null && System.Convert.ToInt16(item.redeem) < System.Convert.ToInt16(item.numclaim))
                {
                    // A non-null redeem below numclaim, for example 2 of 5 or -1 of 5, chooses the
                    // Reward string.
                    holder.textR.Text = context.GetString(Resource.String.Reward);
                }
                else if (item.redeem == null)
                {
                    // This is reached only when redeem is null and numclaim is above 0, because a
                    // null redeem counts as 0 in the first test.
                    holder.textR.Text = context.GetString(Resource.String.Reward_use);
                }
            }
            else
            {
                // Hides the reward container for any other offer type; the star views are left as
                // they are, out of sight.
                holder.linearLayoutreward.Visibility = ViewStates.Gone;
                // A non-null redeem of any value chooses Reward.
                if (item.redeem != null)
                {
                    holder.textR.Text = context.GetString(Resource.String.Reward);
                }
                else if (System.Convert.ToInt16(item.redeem) < 0 || item.redeem == null)
                {
                    // This is reached only with a null redeem. The conversion gives 0, so the
                    // first test is false and the null test makes it true, which leads to
                    // Reward_use.
                    holder.textR.Text = context.GetString(Resource.String.Reward_use);
                }
            }


            // Html.FromHtml parses markup in the name, and ToString keeps only the text, so tags
            // are not shown in the row.
            holder.Name.Text = Html.FromHtml(item.name).ToString ();
			// The description is turned into plain text the same way before it goes into the
			// second text view.
			holder.Description.Text = Html.FromHtml(item.description).ToString();

           
          


			// Bound to the row being returned; the image target is given directly as holder.Image.
			var aq = new AQuery (view);

			// The arguments turn on the memory and file caches and pass 0 for the target width and
			// the fallback image. They pass no preset bitmap, -1 for the animation, and 0.65 as
			// the height-to-width ratio of the image view. At 1000 pixels wide, the view would be
			// 650 pixels tall.
			aq.Id (holder.Image).Image (item.path, true, true, 0, 0, null, -1, 0.65f);


			// The same row object is returned whether it was reused or newly inflated; its holder
			// travels with it in Tag.
			return view;
		}
		/// <summary>
		/// Gets the item at position.
		/// </summary>
		/// <returns>The item at position.</returns>
		/// <param name="position">Position.</param>
		public itemstypeR GetItemAtPosition (int position)
		{
			// Returns the offer itself, unlike GetItem. A position outside items throws.
			return items [position];
		}
		/// <summary>
		/// Remove the specified position.
		/// </summary>
		/// <param name="position">Position.</param>
		public void Remove (int position)
		{
			// Removes the offer from items only; this method does not notify the list, so the
			// change shows once the list view next asks for Count and its rows.
			items.RemoveAt (position);
		}


	}
}
