// Stand-in for Android (Mono.Android): Android.App.Activity, a window of the app run by the device.
using System;
using Android.Content;
using Android.OS;
using Android.Views;

namespace Android.App
{
    public class Activity : ContextThemeWrapper
    {
        public Activity()
        {
            Window = new Window(this);
            ActionBar = new ActionBar(this);
        }

        public virtual Intent Intent { get; set; }
        public Window Window { get; }
        public ActionBar ActionBar { get; }
        public bool IsFinishing { get; private set; }
        public virtual LayoutInflater LayoutInflater => new LayoutInflater(this);
        public MenuInflater MenuInflater => new MenuInflater(this);
        public FragmentManager FragmentManager { get; } = new FragmentManager();
        // The options menu the device built for this activity (null until shown).
        public IMenu OptionsMenu { get; internal set; }
        public string Title { get => ActionBar.Title; set => ActionBar.Title = value; }
        public Android.Content.PM.ScreenOrientation RequestedOrientation { get; set; }
        public virtual void OnConfigurationChanged(Android.Content.Res.Configuration newConfig) { }
        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, Android.Content.PM.Permission[] grantResults) { }

        protected virtual void OnCreate(Bundle savedInstanceState) { }
        protected virtual void OnPostCreate(Bundle savedInstanceState) { }
        protected virtual void OnStart() { }
        protected virtual void OnRestart() { }
        protected virtual void OnResume() { }
        protected virtual void OnPause() { }
        protected virtual void OnStop() { }
        protected virtual void OnDestroy() { }
        protected virtual void OnSaveInstanceState(Bundle outState) { }
        public virtual void OnBackPressed() => Finish();
        public virtual bool OnCreateOptionsMenu(IMenu menu) => true;
        public virtual bool OnOptionsItemSelected(IMenuItem item) => false;

        // Lifecycle entry points for the device.
        internal void PerformCreate(Bundle b) { OnCreate(b); OnPostCreate(b); }
        internal void PerformStart() => OnStart();
        internal void PerformRestart() => OnRestart();
        internal void PerformResume() => OnResume();
        internal void PerformPause() => OnPause();
        internal void PerformStop() => OnStop();
        internal void PerformDestroy() => OnDestroy();

        public virtual void SetContentView(int layoutResId) => Window.SetContentView(LayoutInflater.Inflate(layoutResId, null));
        public virtual void SetContentView(View view) => Window.SetContentView(view);
        public virtual View FindViewById(int id) => Window.DecorView.FindViewById(id);
        public T FindViewById<T>(int id) where T : View => (T)FindViewById(id);

        public virtual void Finish() { IsFinishing = true; (Owner ?? Device.Device.Current)?.Finish(this); }
        // The device that runs this activity: work from other threads goes to its main thread.
        internal Device.Device Owner;
        public void RunOnUiThread(Action action) { if (Owner != null) Owner.RunOnMainThread(action); else Device.Device.RunOnMain(action); }
        public void InvalidateOptionsMenu() => OptionsMenu = null;
    }

    public class Application : ContextWrapper
    {
        internal static Application Current = new Application();
        public static Context Context => Current;
    }

    public abstract class Service : ContextWrapper
    {
        public virtual void OnCreate() { }
        public virtual StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId) => StartCommandResult.Sticky;
        public virtual void OnDestroy() { }
        public abstract IBinder OnBind(Intent intent);
        /// <summary>
        /// Empty here, so the service keeps running; on Android this stops it.
        /// </summary>
        public void StopSelf() { }
    }

    public enum StartCommandResult { NotSticky = 2, Sticky = 1, RedeliverIntent = 3 }
    [Flags] public enum StartCommandFlags { Redelivery = 1, Retry = 2 }

    // Android.App.Fragment, named by the app only in a using alias.
    public class Fragment : Java.Lang.Object { }

    public class FragmentManager : Java.Lang.Object
    {
        /// <summary>
        /// Does nothing, where Android pops the top back-stack entry.
        /// </summary>
        public void PopBackStack() { }
        /// <summary>
        /// Always false here; Android returns true when it popped an entry.
        /// </summary>
        public bool PopBackStackImmediate() => false;
    }
}

namespace Android.OS
{
    public interface IBinder { }
}
