// Stand-in for the Android support library v4 (Android.Support.V4.Widget, Android.Support.V4.Content
// and the compat helpers of Android.Support.V4.App): the drawer layout, the swipe-to-refresh
// layout (the device's `refresh NAME` pulls it), the drawer toggle of the action bar, and the
// permission helpers (the permissions the app's manifest asks for are granted on this device).
namespace Android.Support.V4.Widget
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Android.Content;
    using Android.Util;
    using Android.Views;

    // The first child is the content; the children after it are drawers, on screen while open.
    public class DrawerLayout : ViewGroup
    {
        bool open;

        public DrawerLayout(Context context) : base(context) { }

        public DrawerLayout(Context context, IAttributeSet attrs) : base(context) { }

        public override IEnumerable<View> Children => open ? base.Children : base.Children.Take(1);

        public override string Describe() => base.Describe() + (open ? " drawer open" : " drawer closed");

        public bool IsDrawerOpen(int drawerGravity) => open;

        // No drawer listener is set by the app, so nobody hears of these.
        public void OpenDrawer(int gravity) => open = true;

        public void CloseDrawers() => open = false;
    }

    public class SwipeRefreshLayout : ViewGroup
    {
        public SwipeRefreshLayout(Context context) : base(context) { }

        public SwipeRefreshLayout(Context context, IAttributeSet attrs) : base(context) { }

        public event EventHandler Refresh;

        public bool Refreshing { get; set; }

        public void SetColorScheme(params int[] colorResIds) { }

        public virtual bool CanChildScrollUp() => false;

        public override string Describe() => base.Describe() + (Refreshing ? " refreshing" : "");

        // The user's pull (the device's `refresh NAME`): refreshes unless a child can still scroll up.
        public void Pull()
        {
            if (Refreshing || CanChildScrollUp())
                return;
            Refreshing = true;
            Refresh?.Invoke(this, EventArgs.Empty);
        }
    }
}

namespace Android.Support.V4.App
{
    using Android.Content;
    using Android.Content.PM;
    using Android.Support.V4.Widget;
    using Android.Views;

    public class ActionBarDrawerToggle : Java.Lang.Object
    {
        readonly DrawerLayout drawerLayout;

        public ActionBarDrawerToggle(Android.App.Activity activity, DrawerLayout drawerLayout, int drawerImageRes, int openDrawerContentDescRes, int closeDrawerContentDescRes)
        {
            this.drawerLayout = drawerLayout;
        }

        public virtual void OnDrawerOpened(View drawerView) { }
        public virtual void OnDrawerClosed(View drawerView) { }

        public void SyncState() { }

        // The action bar's home button opens or closes the drawer.
        public bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item == null || item.ItemId != Android.Resource.Id.Home)
                return false;
            if (drawerLayout.IsDrawerOpen((int)GravityFlags.Left))
                drawerLayout.CloseDrawers();
            else
                drawerLayout.OpenDrawer((int)GravityFlags.Left);
            return true;
        }
    }

    public static class ActivityCompat
    {
        public static bool ShouldShowRequestPermissionRationale(Android.App.Activity activity, string permission) => false;

        // The device grants what the app asks for; the answer comes back like Android's, after the call.
        public static void RequestPermissions(Android.App.Activity activity, string[] permissions, int requestCode)
        {
            var results = new Permission[permissions.Length];
            Android.Device.Device.Post(() => activity.OnRequestPermissionsResult(requestCode, permissions, results));
        }
    }

    // Named by the app in a using alias only.
    public class TaskStackBuilder : Java.Lang.Object
    {
    }
}

namespace Android.Support.V4.Content
{
    using Android.Content.PM;

    public static class ContextCompat
    {
        public static int CheckSelfPermission(Android.Content.Context context, string permission) => (int)Permission.Granted;
    }
}
