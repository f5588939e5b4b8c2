/*
 * Lets the pull-to-refresh gesture start only when no view in the first child's tree can still
 * scroll up. CanChildScrollUp walks that subtree depth-first and checks each view.
 */
using System.Collections.Generic;
using System.Linq;


using Android.Content;
using Android.Support.V4.Widget;
using Android.Support.V4.View;
using Android.Util;
using Android.Views;
namespace swipetorefresh
{
	public class ScrollChildSwipeRefreshLayout : SwipeRefreshLayout
	{
		public ScrollChildSwipeRefreshLayout (Context context) : 
			base (context)
		{
		}

		public ScrollChildSwipeRefreshLayout (Context context, IAttributeSet attrs) : 
			base (context, attrs)
		{
		}

		public override bool CanChildScrollUp ()
		{
			// Any stops at the first view that can scroll up (direction -1). With no child the
			// sequence is empty, the result is false, and pulling can refresh.
			return this.GetChildrenRecursively (this.GetChildAt (0)).Any (v =>
				ViewCompat.CanScrollVertically (v, -1));
		}
		public IEnumerable<View> GetChildrenRecursively (View v)
		{
			// A null view yields nothing. Each view comes before its descendants.
			if (v == null)
				yield break;
			else
				yield return v;

			var grp = v as ViewGroup;
			// A leaf view ends this branch here.
			if (grp == null) {
				yield break;
			}

			// Recursion goes as deep as the view hierarchy.
			for (var i = 0 ; i < grp.ChildCount ; i++) 
				foreach (var c in GetChildrenRecursively (grp.GetChildAt (i)))
					yield return c;
		}
	
	
	}
}
