// Stand-in for Android (Mono.Android): Android.OS build facts, handler, looper and process of the device.
using System;

namespace Android.OS
{
    public enum BuildVersionCodes { Lollipop = 21, M = 23, N = 24 }

    public static class Build
    {
        public static class VERSION
        {
            public static BuildVersionCodes SdkInt => BuildVersionCodes.M;
            public static string Sdk => ((int)SdkInt).ToString();
        }
    }

    public class Looper : Java.Lang.Object
    {
        public static Looper MainLooper { get; } = new Looper();
    }

    // Runs work on the device's main thread.
    public class Handler : Java.Lang.Object
    {
        public Handler() { }
        public Handler(Looper looper) { }
        public bool Post(Action action) { Device.Device.Post(action); return true; }
        public bool PostDelayed(Action action, long delayMillis)
        {
            System.Threading.Tasks.Task.Delay((int)delayMillis).ContinueWith(_ => Device.Device.Post(action));
            return true;
        }
    }

    public static class Process
    {
        public static int MyPid() => System.Diagnostics.Process.GetCurrentProcess().Id;
        public static void KillProcess(int pid) => Device.Device.Current?.Quit();
    }
}
