// Stand-in for Android (Mono.Android): an activity's window: action bar title view and content frame.
using Android.Content;
using Android.Widget;

namespace Android.Views
{
    public class Window : Java.Lang.Object
    {
        readonly FrameLayout content;

        public Window(Context context)
        {
            var decor = new LinearLayout(context) { Orientation = Orientation.Vertical };
            var bar = new LinearLayout(context) { Id = Device.ResourceTable.FrameworkId("action_bar") };
            bar.AddView(new TextView(context) { Id = Device.ResourceTable.FrameworkId("action_bar_title") });
            decor.AddView(bar);
            content = new FrameLayout(context) { Id = Resource.Id.Content };
            decor.AddView(content);
            DecorView = decor;
        }

        public View DecorView { get; }

        public void SetContentView(View view)
        {
            content.RemoveAllViews();
            content.AddView(view, new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent));
        }
        /// <summary>
        /// The resource is ignored here; Android sets the window's animation style.
        /// </summary>
        public void SetWindowAnimations(int resId) { }
    }
}
