// Stand-in for Android (Mono.Android): Android.OS build facts and the process of the device.
using System;

namespace Android.OS
{
    public enum BuildVersionCodes { M = 23 }

    public static class Build
    {
        public static class VERSION
        {
            public static BuildVersionCodes SdkInt => BuildVersionCodes.M;
            public static string Sdk => ((int)SdkInt).ToString();
        }
    }

    public static class Process
    {
        public static int MyPid() => System.Diagnostics.Process.GetCurrentProcess().Id;
        public static void KillProcess(int pid) => Device.Device.Current?.Quit();
    }
}
