// Stand-in for Android (Mono.Android): Android.Views.View, a view object that holds its state.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;

namespace Android.Views
{
    public enum ViewStates { Visible = 0, Invisible = 4, Gone = 8 }

    [Flags]
    public enum GravityFlags { NoGravity = 0, Left = 3, Right = 5, Top = 48, Bottom = 80, CenterVertical = 16, CenterHorizontal = 1, Center = 17, Start = 8388611, End = 8388613, FillHorizontal = 7, FillVertical = 112, Fill = 119 }

    public enum DescendantFocusability { BeforeDescendants = 131072, AfterDescendants = 262144, BlockDescendants = 393216 }

    public interface IViewParent { }

    public class View : Java.Lang.Object
    {
        public View(Context context) { Context = context; }
        public View(Context context, Android.Util.IAttributeSet attrs) : this(context) { }

        public Context Context { get; }
        public virtual int Id { get; set; } = -1;
        public virtual ViewStates Visibility { get; set; }
        public virtual bool Enabled { get; set; } = true;
        public bool Selected { get; set; }
        public Java.Lang.Object Tag { get; set; }
        public IViewParent Parent { get; internal set; }
        public ViewGroup.LayoutParams LayoutParameters { get; set; }
        public int BackgroundResource { get; private set; }
        // Sizes in pixels: a fixed size from the layout, else the screen's width and the height its lines take.
        public int Width => LayoutParameters != null && LayoutParameters.Width > 0 ? LayoutParameters.Width : 1080;
        public int Height => LayoutParameters != null && LayoutParameters.Height > 0 ? LayoutParameters.Height : DrawnHeight;
        public ViewTreeObserver ViewTreeObserver { get; } = new ViewTreeObserver();

        public event EventHandler Click;

        public virtual bool PerformClick()
        {
            if (Click == null) return false;
            Click(this, EventArgs.Empty);
            return true;
        }
        internal bool HasClick => Click != null;

        public Android.Graphics.Drawables.Drawable Background { get; set; }
        public void SetBackgroundResource(int resId) { BackgroundResource = resId; Background = new Device.ResourceDrawable(resId); }

        // Draws the lines of this view and the views below it, and an image view's bitmap below its line: a picture of the screen.
        public void Draw(Android.Graphics.Canvas canvas)
        {
            canvas.DrawColor(Android.Graphics.Color.White);
            var paint = new Android.Graphics.Paint { Color = Android.Graphics.Color.Black, TextSize = 28 };
            float y = 40;
            foreach (var line in Device.Device.Lines(this))
            {
                canvas.DrawText(line.Key, 10, y, paint);
                y += 36;
                if ((line.Value as Android.Widget.ImageView)?.Image is Android.Graphics.Bitmap bitmap)
                {
                    canvas.DrawBitmap(bitmap, 10, y - 20, null);
                    y += bitmap.Height;
                }
            }
        }

        // The height the drawn picture takes.
        int DrawnHeight => 40 + Device.Device.Lines(this).Sum(l => 36 + ((l.Value as Android.Widget.ImageView)?.Image is Android.Graphics.Bitmap b ? b.Height : 0));

        public void SetPadding(int left, int top, int right, int bottom) { }
        public void SetMinimumWidth(int w) { }
        public void SetMinimumHeight(int h) { }
        public void ScrollTo(int x, int y) { }
        public bool RequestFocus() => true;

        public View FindViewById(int id) => id == -1 ? null : FindViewTraversal(id);
        public T FindViewById<T>(int id) where T : View => (T)FindViewById(id);
        protected internal virtual View FindViewTraversal(int id) => Id == id ? this : null;

        // The views in the tree below this one, the device's `screen` and `tap` walk them.
        public virtual IEnumerable<View> Children => new View[0];

        // What the device's `screen` prints for this view, after its id name and type.
        public virtual string Describe()
        {
            var s = "";
            if (!Enabled) s += " disabled";
            if (BackgroundResource != 0) s += " background=" + Device.ResourceTable.NameOf(BackgroundResource);
            return s;
        }
    }

    public class ViewTreeObserver : Java.Lang.Object
    {
        public bool IsAlive => true;
        public interface IOnGlobalLayoutListener { void OnGlobalLayout(); }
    }

    public class ContextThemeWrapper : ContextWrapper
    {
        public ContextThemeWrapper() { }
        public ContextThemeWrapper(Context @base, int themeResId) : base(@base) { }
    }

    public class InflateException : Exception
    {
        public InflateException(string message) : base(message) { }
        public InflateException(string message, Exception inner) : base(message, inner) { }
    }
}
