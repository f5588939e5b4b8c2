// Stand-in for Android (Mono.Android): layouts and scroll views (children kept, nothing measured).
using Android.Content;
using Android.Views;

namespace Android.Widget
{
    public enum Orientation { Horizontal = 0, Vertical = 1 }

    public class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context) : base(context) { }
        public FrameLayout(Context context, Android.Util.IAttributeSet attrs) : base(context, attrs) { }
    }

    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context) { }
        public LinearLayout(Context context, Android.Util.IAttributeSet attrs) : base(context, attrs) { }
        public Orientation Orientation { get; set; }
        public float WeightSum { get; set; }

        /// <summary>
        /// Null params give wrap-content on both sides here; Android's vertical LinearLayout gives
        /// match-parent width.
        /// </summary>
        protected internal override ViewGroup.LayoutParams GenerateLayoutParams(ViewGroup.LayoutParams p) =>
            p is LayoutParams own ? own : new LayoutParams(p?.Width ?? ViewGroup.LayoutParams.WrapContent, p?.Height ?? ViewGroup.LayoutParams.WrapContent);
        protected override bool CheckLayoutParams(ViewGroup.LayoutParams p) => p is LayoutParams;

        public new class LayoutParams : MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
            public LayoutParams(int width, int height, float weight) : base(width, height) { Weight = weight; }
            public LayoutParams(ViewGroup.LayoutParams source) : base(source) { }
            public float Weight { get; set; }
            public GravityFlags Gravity { get; set; }
        }
    }

    /// <summary>
    /// Android's ScrollView throws on a second child; this one takes any number.
    /// </summary>
    public class ScrollView : FrameLayout
    {
        public ScrollView(Context context) : base(context) { }
        public ScrollView(Context context, Android.Util.IAttributeSet attrs) : base(context, attrs) { }
    }

    // The share action of a menu item; the app only declares one.
    public class ShareActionProvider : Java.Lang.Object { }
}
