// Stand-in for Android (Mono.Android): Android.Views.ViewGroup, a view holding child views.
using System.Collections.Generic;
using Android.Content;

namespace Android.Views
{
    public class ViewGroup : View, IViewParent
    {
        readonly List<View> children = new List<View>();

        public ViewGroup(Context context) : base(context) { }
        public ViewGroup(Context context, Android.Util.IAttributeSet attrs) : base(context, attrs) { }

        public int ChildCount => children.Count;
        public DescendantFocusability DescendantFocusability { get; set; }
        public View GetChildAt(int index) => index >= 0 && index < children.Count ? children[index] : null;
        public override IEnumerable<View> Children => children.ToArray();

        public virtual void AddView(View child) => AddView(child, -1, child.LayoutParameters);
        public void AddView(View child, int index) => AddView(child, index, child.LayoutParameters);
        public void AddView(View child, LayoutParams lp) => AddView(child, -1, lp);
        public virtual void AddView(View child, int index, LayoutParams lp)
        {
            // Android throws Java.Lang.IllegalStateException for this, where this stub throws
            // InvalidOperationException.
            if (child.Parent != null) throw new System.InvalidOperationException("The specified child already has a parent.");
            child.LayoutParameters = CheckLayoutParams(lp) ? lp : GenerateLayoutParams(lp);
            child.Parent = this;
            if (index < 0 || index > children.Count) children.Add(child); else children.Insert(index, child);
        }
        public virtual void RemoveView(View view) { if (children.Remove(view)) view.Parent = null; }
        public virtual void RemoveAllViews() { foreach (var c in children) c.Parent = null; children.Clear(); }

        // The layout params this group gives a child (LinearLayout gives LinearLayout.LayoutParams).
        protected internal virtual LayoutParams GenerateLayoutParams(LayoutParams p) =>
            new MarginLayoutParams(p?.Width ?? LayoutParams.WrapContent, p?.Height ?? LayoutParams.WrapContent);
        /// <summary>
        /// Android's base ViewGroup accepts any non-null params, and its GenerateLayoutParams
        /// returns them unchanged; here params of any other type are rebuilt as MarginLayoutParams,
        /// keeping only width and height.
        /// </summary>
        protected virtual bool CheckLayoutParams(LayoutParams p) => p is MarginLayoutParams;

        protected internal override View FindViewTraversal(int id)
        {
            if (Id == id) return this;
            foreach (var c in children)
            {
                var v = c.FindViewTraversal(id);
                if (v != null) return v;
            }
            return null;
        }

        public class LayoutParams : Java.Lang.Object
        {
            public const int MatchParent = -1, FillParent = -1, WrapContent = -2;
            public LayoutParams(int width, int height) { Width = width; Height = height; }
            public int Width { get; set; }
            public int Height { get; set; }
        }

        public class MarginLayoutParams : LayoutParams
        {
            public MarginLayoutParams(int width, int height) : base(width, height) { }
            public MarginLayoutParams(LayoutParams source) : base(source.Width, source.Height) { }
            public int LeftMargin, TopMargin, RightMargin, BottomMargin;
            public void SetMargins(int left, int top, int right, int bottom) { LeftMargin = left; TopMargin = top; RightMargin = right; BottomMargin = bottom; }
        }
    }
}
