// Stand-in for Android: the device: main thread, activities, dialogs, notifications and the command loop.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;

namespace Android.Device
{
    // Something the `screen` command shows and `tap NAME` taps (map markers, sign-in screens...).
    public interface IScreenItem
    {
        string Name { get; }
        string ScreenText { get; }
        void Tap();
    }

    public sealed partial class Device
    {
        public static Device Current { get; private set; }
        public static Assembly AppAssembly { get; private set; }
        // Set by the support library's fragment code: creates the fragment of a <fragment> element and returns its view.
        public static Func<Context, string, int, string, View> FragmentInflater;
        // Set by the push service stand-in: delivers a `push KEY=VALUE ...` message to the app.
        public static Action<IDictionary<string, string>> PushHandler;

        readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();
        readonly Thread main;
        readonly StringBuilder output = new StringBuilder();
        readonly List<Activity> activities = new List<Activity>();
        readonly List<Dialog> dialogs = new List<Dialog>();
        // Toasts with the time they were shown: the screen shows them for 4 seconds.
        readonly List<KeyValuePair<DateTime, string>> toasts = new List<KeyValuePair<DateTime, string>>();
        readonly SortedDictionary<int, Notification> notifications = new SortedDictionary<int, Notification>();
        readonly List<KeyValuePair<object, IScreenItem>> items = new List<KeyValuePair<object, IScreenItem>>();
        readonly Dictionary<string, Java.Lang.Object> services = new Dictionary<string, Java.Lang.Object>();
        bool quit;
        int pendingLaunches;

        public static bool IsMainThread => Current != null && Thread.CurrentThread == Current.main;
        public Activity Top { get { lock (activities) return activities.LastOrDefault(); } }
        public bool Quitted => quit;

        Device()
        {
            main = new Thread(Loop) { Name = "main", IsBackground = true };
            main.Start();
        }

        void Loop()
        {
            // `await` on the main thread comes back to the main thread, as on Android.
            SynchronizationContext.SetSynchronizationContext(new MainThreadContext(this));
            foreach (var work in queue.GetConsumingEnumerable())
                try { work(); }
                catch (Exception e) { Crash(e); }
        }

        sealed class MainThreadContext : SynchronizationContext
        {
            readonly Device device;
            public MainThreadContext(Device device) { this.device = device; }
            public override void Post(SendOrPostCallback d, object state) => device.Enqueue(() => d(state));
            public override void Send(SendOrPostCallback d, object state) => device.OnMain(() => d(state));
            public override SynchronizationContext CreateCopy() => this;
        }

        void Crash(Exception e)
        {
            if (e is TargetInvocationException t && t.InnerException != null) e = t.InnerException;
            Print("crash: " + e.GetType().FullName + ": " + e.Message);
            Print(e.StackTrace);
        }

        public void Print(string line) { lock (output) output.AppendLine(line); }

        // Runs work on the main thread after what is already queued.
        // Work posted once the device has stopped is dropped.
        public static void Post(Action work) => Current?.Enqueue(work);
        // Runs work now when on the main thread, else posts it.
        public static void RunOnMain(Action work) { if (IsMainThread) work(); else Post(work); }

        public void Enqueue(Action work)
        {
            try { if (!quit) queue.Add(work); }
            catch (InvalidOperationException) { }
        }
        // Runs work on this device's main thread (now when already on it); nothing once it has stopped.
        public void RunOnMainThread(Action work) { if (Thread.CurrentThread == main) work(); else Enqueue(work); }

        // Starts the device for an app: settings as on the command line (--net, --location, --offline, --data).
        public static Device Start(string appDllPath, params string[] settings)
        {
            Current?.Stop();
            ApplySettings(settings);
            DeviceState.AppFolder = Path.GetDirectoryName(Path.GetFullPath(appDllPath));
            AppAssembly = Assembly.LoadFrom(Path.GetFullPath(appDllPath));
            // A test runner may hand a shadow copy of the dll: the resources lie beside the original.
            if (!Directory.Exists(Path.Combine(DeviceState.AppFolder, "Resources")))
                DeviceState.AppFolder = Path.GetDirectoryName(new Uri(AppAssembly.CodeBase).LocalPath);
            ResourceTable.Reset();
            Android.Locations.LocationManager.Reset();
            var d = Current = new Device();
            d.OnMain(() =>
            {
                var launcher = AppAssembly.GetTypes().FirstOrDefault(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true)
                    ?? throw new InvalidOperationException("no activity with MainLauncher = true in " + appDllPath);
                d.StartActivity(Application.Context, new Intent(Application.Context, launcher));
            });
            return d;
        }

        static void ApplySettings(string[] settings)
        {
            DeviceState.Connected = true;
            DeviceState.Latitude = DeviceState.Longitude = null;
            for (int i = 0; i < settings.Length; i++)
            {
                switch (settings[i])
                {
                    case "--net":
                        var parts = settings[++i].Split('=');
                        lock (hosts)
                        {
                            if (!hosts.ContainsKey(parts[0]))
                            {
                                WebRequest.RegisterPrefix("http://" + parts[0] + "/", creator);
                                WebRequest.RegisterPrefix("https://" + parts[0] + "/", creator);
                            }
                            hosts[parts[0]] = "http://" + parts[1];
                        }
                        break;
                    case "--location":
                        var ll = settings[++i].Split(',');
                        DeviceState.Latitude = double.Parse(ll[0], System.Globalization.CultureInfo.InvariantCulture);
                        DeviceState.Longitude = double.Parse(ll[1], System.Globalization.CultureInfo.InvariantCulture);
                        break;
                    case "--offline": DeviceState.Connected = false; break;
                    case "--data": DeviceState.DataFolder = Path.GetFullPath(settings[++i]); break;
                    default: throw new ArgumentException("unknown device setting " + settings[i]);
                }
            }
            // The app's own files (System.Environment.SpecialFolder.ApplicationData) live in the data folder too.
            var config = Path.Combine(DeviceState.DataFolder, "files");
            Directory.CreateDirectory(config);
            // The public Pictures folder of external storage exists on a device.
            Directory.CreateDirectory(Android.OS.Environment.GetExternalStoragePublicDirectory(Android.OS.Environment.DirectoryPictures).Path);
            System.Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", config);
        }

        // The network map: host -> "http://127.0.0.1:PORT" (a prefix is registered once per process, so later starts only change the map).
        static readonly Dictionary<string, string> hosts = new Dictionary<string, string>();
        static readonly WebRequestCreator creator = new WebRequestCreator();

        // Sends a host's requests to the local server; fails as an offline device does.
        sealed class WebRequestCreator : IWebRequestCreate
        {
            public WebRequest Create(Uri uri)
            {
                if (!DeviceState.Connected) throw new WebException("Unable to resolve host \"" + uri.Host + "\": no network", WebExceptionStatus.NameResolutionFailure);
                string target;
                lock (hosts) target = hosts[uri.Host];
                return WebRequest.CreateHttp(target + uri.PathAndQuery);
            }
        }

        // Runs work on the main thread and waits for it and for what it posted.
        void OnMain(Action work)
        {
            if (IsMainThread) { work(); return; }
            var done = new ManualResetEventSlim();
            int rounds = 0;
            Action drained = null;
            drained = () => { if (queue.Count > 0 && ++rounds < 10000) queue.Add(drained); else done.Set(); };
            queue.Add(() => { try { work(); } finally { queue.Add(drained); } });
            done.Wait();
        }

        // Runs one command line and returns what the device printed since the last one.
        public string Run(string commandLine)
        {
            if (!quit) OnMain(() => { try { Command(commandLine.Trim()); } catch (ArgumentException e) { Print("error: " + e.Message); } });
            lock (output) { var s = output.ToString(); output.Clear(); return s; }
        }

        public void Quit() { quit = true; }

        public void Stop()
        {
            quit = true;
            queue.CompleteAdding();
            if (Current == this) Current = null;
            // A main thread still stuck in the app's work (a busy wait) is ended, as Android ends the app's process.
            if (Thread.CurrentThread != main && !main.Join(2000))
                try { main.Abort(); } catch (PlatformNotSupportedException) { }
        }

        // ---- activities, services and intents ----

        public void StartActivity(Context from, Intent intent)
        {
            var type = intent.Component;
            if (type == null || !typeof(Activity).IsAssignableFrom(type))
            {
                var inner = intent.Extras?.GetValue(Intent.ExtraIntent) as Intent;
                var opened = inner != null ? intent.Action + " \"" + intent.Extras.GetString(Intent.ExtraTitle) + "\" " + inner : intent.ToString();
                Print("opened: " + opened.Replace("\r", "").Replace("\n", "\\n"));
                return;
            }
            Interlocked.Increment(ref pendingLaunches);
            Post(() => { Interlocked.Decrement(ref pendingLaunches); Launch(type, intent); });
        }

        void Launch(Type type, Intent intent)
        {
            var below = Top;
            if ((intent.Flags & ActivityFlags.ClearTop) != 0)
            {
                int i;
                lock (activities) i = activities.FindIndex(a => a.GetType() == type);
                if (i >= 0) while (Top != null && activities.Count > i) { var a = Top; Remove(a); a.PerformDestroy(); }
                below = Top;
            }
            if (below != null && !below.IsFinishing) below.PerformPause();
            var activity = (Activity)Activator.CreateInstance(type);
            activity.Owner = this;
            activity.Attach(Application.Current);
            activity.Intent = intent;
            var label = type.GetCustomAttribute<ActivityAttribute>()?.Label;
            if (label != null) activity.Title = label.StartsWith("@string/") ? ResourceTable.GetString(ResourceTable.IdOf("string", label.Substring(8), true)) : label;
            lock (activities) activities.Add(activity);
            activity.PerformCreate(null);
            if (activity.IsFinishing) return;
            activity.PerformStart();
            activity.PerformResume();
            if (below != null && !below.IsFinishing) below.PerformStop();
            // As on Android, the options menu is made once the activity is shown.
            if (!activity.IsFinishing) Menu(activity);
        }

        public void Finish(Activity activity) => Post(() =>
        {
            bool wasTop = Top == activity;
            if (!Remove(activity)) return;
            if (wasTop) activity.PerformPause();
            var top = Top;
            if (wasTop && top != null) { top.PerformRestart(); top.PerformStart(); top.PerformResume(); }
            if (wasTop) activity.PerformStop();
            activity.PerformDestroy();
            if (top == null && pendingLaunches == 0) Print("closed: the app has no window");
        });

        bool Remove(Activity activity)
        {
            lock (activities) if (!activities.Remove(activity)) return false;
            lock (dialogs) dialogs.RemoveAll(d => OwnerOf(d.Context) == activity);
            return true;
        }

        public ComponentName StartService(Context from, Intent intent)
        {
            var type = intent.Component;
            Post(() =>
            {
                var service = (Service)Activator.CreateInstance(type);
                service.Attach(Application.Current);
                service.OnCreate();
                service.OnStartCommand(intent, 0, 1);
            });
            return new ComponentName(from, type);
        }

        static readonly Dictionary<string, string> serviceTypes = new Dictionary<string, string>
        {
            [Context.ConnectivityService] = "Android.Net.ConnectivityManager",
            [Context.LocationService] = "Android.Locations.LocationManager",
            [Context.WifiService] = "Android.Net.Wifi.WifiManager",
            [Context.NotificationService] = "Android.App.NotificationManager",
        };

        // The system services, one of each, made from the device's own classes.
        public static Java.Lang.Object GetSystemService(string name)
        {
            var d = Current;
            if (d == null) return null;
            lock (d.services)
            {
                if (d.services.TryGetValue(name, out var s)) return s;
                var type = serviceTypes.TryGetValue(name, out var tn) ? typeof(Device).Assembly.GetType(tn) : null;
                if (type == null) return null;
                return d.services[name] = (Java.Lang.Object)Activator.CreateInstance(type, true);
            }
        }

        // ---- what the screen shows ----

        public void ShowDialog(Dialog dialog) { lock (dialogs) { dialogs.Remove(dialog); dialogs.Add(dialog); } }
        public void DismissDialog(Dialog dialog) { lock (dialogs) dialogs.Remove(dialog); }
        public void ShowToast(string text) { lock (toasts) toasts.Add(new KeyValuePair<DateTime, string>(DateTime.UtcNow, text)); Print("toast: " + text); }

        public void Notify(int id, Notification notification)
        {
            lock (notifications) notifications[id] = notification;
            Print(Describe(notification));
        }

        // Registers something the screen shows while its owner (an activity, a view, or null for always) is on screen.
        public static void Register(object owner, IScreenItem item) { var d = Current; if (d != null) lock (d.items) d.items.Add(new KeyValuePair<object, IScreenItem>(owner, item)); }
        public static void Unregister(IScreenItem item) { var d = Current; if (d != null) lock (d.items) d.items.RemoveAll(kv => kv.Value == item); }
    }
}
