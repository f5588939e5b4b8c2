// Stand-in for Android (Mono.Android): the action bar of an activity's window.
using System;
using Android.Views;
using Android.Widget;

namespace Android.App
{
    [Flags]
    public enum ActionBarDisplayOptions { UseLogo = 1, ShowHome = 2, HomeAsUp = 4, ShowTitle = 8, ShowCustom = 16 }

    public class ActionBar : Java.Lang.Object
    {
        readonly Activity activity;
        internal ActionBar(Activity activity) { this.activity = activity; }

        // The bar's title view (framework id action_bar_title) sits in the window's decor view.
        internal TextView TitleView => (TextView)activity.Window.DecorView.FindViewById(Device.ResourceTable.FrameworkId("action_bar_title"));

        public string Title { get => TitleView.Text; set => TitleView.Text = value; }
        public ActionBarDisplayOptions DisplayOptions { get; private set; } = ActionBarDisplayOptions.ShowHome | ActionBarDisplayOptions.ShowTitle;
        public View CustomView { get; private set; }

        void Option(ActionBarDisplayOptions option, bool on) => DisplayOptions = on ? DisplayOptions | option : DisplayOptions & ~option;
        public void SetDisplayOptions(ActionBarDisplayOptions options, ActionBarDisplayOptions mask) => DisplayOptions = (DisplayOptions & ~mask) | (options & mask);
        public void SetDisplayHomeAsUpEnabled(bool on) => Option(ActionBarDisplayOptions.HomeAsUp, on);
        public void SetDisplayShowHomeEnabled(bool on) => Option(ActionBarDisplayOptions.ShowHome, on);
        public void SetDisplayShowTitleEnabled(bool on) => Option(ActionBarDisplayOptions.ShowTitle, on);
        public void SetDisplayUseLogoEnabled(bool on) => Option(ActionBarDisplayOptions.UseLogo, on);
        /// <summary>
        /// Empty here; Android sets whether home can be tapped.
        /// </summary>
        public void SetHomeButtonEnabled(bool on) { }
        /// <summary>
        /// Ignores the icon, which Android shows.
        /// </summary>
        public void SetIcon(int resId) { }
        /// <summary>
        /// Drops the layout parameters Android would apply.
        /// </summary>
        public void SetCustomView(View view, LayoutParams layoutParams) => SetCustomView(view);
        // The custom view sits in the bar beside the title, so the screen shows it.
        public void SetCustomView(View view)
        {
            var bar = (ViewGroup)TitleView.Parent;
            if (CustomView != null) bar.RemoveView(CustomView);
            CustomView = view;
            // Shown even without ShowCustom, which Android requires for a custom view.
            if (view != null) bar.AddView(view);
        }

        public class LayoutParams : ViewGroup.MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
            public LayoutParams(int width, int height, GravityFlags gravity) : base(width, height) { Gravity = gravity; }
            public GravityFlags Gravity { get; set; }
        }
    }
}
