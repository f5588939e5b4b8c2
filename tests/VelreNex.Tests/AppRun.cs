extern alias server;
using System;
using System.IO;
using System.Reflection;
using Android.Device;
using Xunit;
using Backend = server::VelreNex.Server.Backend;

// The app's static state and the device are one per process: tests run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VelreNex.Tests
{
    // Runs the app as ./start.sh does: the back-end replacement on a free loopback port, then the
    // device with the app's dll, the network map to that server, a location and a new data folder.
    public sealed class AppRun : IDisposable
    {
        public Backend Server { get; private set; }
        public Device Device { get; }
        public string Data { get; }

        // Devices of earlier tests leave threads behind (timers, picture loads): keep pool threads at hand.
        static AppRun() => System.Threading.ThreadPool.SetMinThreads(64, 64);

        public AppRun(string location = "35.70,51.40", bool server = true, bool online = true, string data = null)
        {
            // Without a server the app's requests go to a loopback port that nothing listens on.
            string port = NewPort().ToString();
            if (server) Server = Backend.Start(int.Parse(port));
            // The first request to a new server's ASP.NET domain can stall: wait until the server answers.
            for (int i = 0; server; i++)
                try { new MyWebService.fendevio { Url = Server.Url + "webservice/soap_server.php", Timeout = 5000 }.userinf1("warm-up"); break; }
                catch (System.Net.WebException) when (i < 5) { }
            Data = data ?? Path.Combine(Path.GetTempPath(), "velrenex-test-" + Guid.NewGuid().ToString("N"));
            var settings = new System.Collections.Generic.List<string> {
                "--net", "app.example=127.0.0.1:" + port, "--net", "app3.offers-service.example=127.0.0.1:" + port, "--data", Data };
            if (location != null) settings.AddRange(new[] { "--location", location });
            if (!online) settings.Add("--offline");
            NewProcess();
            Device = Device.Start(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "VelreNex.dll"), settings.ToArray());
        }

        // A free loopback port that no earlier test used: the client's pooled connections to a
        // stopped server's port must not meet a new server there.
        static readonly System.Collections.Generic.HashSet<int> usedPorts = new System.Collections.Generic.HashSet<int>();
        static int NewPort()
        {
            while (true)
            {
                var probe = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
                probe.Start();
                int port = ((System.Net.IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
                if (usedPorts.Add(port)) return port;
            }
        }

        // Each launch is a new process of the app, as on a phone: the app's static fields start afresh.
        static void NewProcess()
        {
            foreach (var type in typeof(Resource).Assembly.GetTypes())
            {
                if (type.IsGenericTypeDefinition) continue;
                foreach (var field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                    if (!field.IsLiteral) field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
                type.TypeInitializer?.Invoke(null, null);
            }
        }

        // Runs one device command and returns what it printed.
        public string Run(string command) => Device.Run(command);

        // Waits (bounded) until the screen shows the text, and returns the screen.
        public string WaitFor(string text)
        {
            string waited = Run("wait " + text);
            Assert.True(waited.Contains("shown: " + text), waited);
            return Run("screen");
        }

        public void StopServer()
        {
            Server?.Dispose();
            Server = null;
        }

        public void Dispose()
        {
            Device.Stop();
            StopServer();
        }
    }
}
