// Stand-in for Android: the device that runs an app: `Android.exe APP.dll [--net host=127.0.0.1:PORT] [--location LAT,LON] [--offline] [--data DIR]`, then commands on stdin.
using System;
using System.Linq;

namespace Android
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length == 0) { Console.Error.WriteLine("usage: Android.exe APP.dll [--net HOST=127.0.0.1:PORT]... [--location LAT,LON] [--offline] [--data DIR]"); return 2; }
            var device = Device.Device.Start(args[0], args.Skip(1).ToArray());
            Console.Write(device.Run(""));
            string line;
            while (!device.Quitted && (line = Console.ReadLine()) != null)
            {
                Console.Write(device.Run(line));
                Console.Out.Flush();
            }
            device.Stop();
            return 0;
        }
    }
}
