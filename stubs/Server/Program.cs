// Stand-in (replacement) for the app's back-end server: `Server.exe [--port N]` serves the SOAP web
// service at /webservice/soap_server.php and the offer pictures under /client/ on 127.0.0.1.
// ASP.NET is hosted in this process; other programs start it with Backend.Start.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Web;
using System.Web.Hosting;

namespace VelreNex.Server
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            int port = 8080;
            int i = Array.IndexOf(args, "--port");
            if (i >= 0 && i + 1 < args.Length)
            {
                port = int.Parse(args[i + 1]);
            }
            var server = Backend.Start(port);
            Console.WriteLine("Server listening on " + server.Url);
            Thread.Sleep(Timeout.Infinite);
        }
    }

    // A running server with fresh seed data: its port, and Dispose to stop it.
    public sealed class Backend : IDisposable
    {
        private readonly Host host;

        public int Port { get; }

        public string Url => "http://127.0.0.1:" + Port + "/";

        private Backend(Host host, int port)
        {
            this.host = host;
            Port = port;
        }

        // Starts a server on 127.0.0.1:port; port 0 picks a free one.
        public static Backend Start(int port = 0)
        {
            if (port == 0)
            {
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
            }
            // ASP.NET runs a folder holding the .asmx page, with this assembly in its bin folder (as a .dll,
            // where ASP.NET looks for the page's class): one folder for each build of this assembly.
            var assembly = typeof(Host).Assembly;
            string dir = Path.Combine(Path.GetTempPath(), "velrenex-server-" + assembly.ManifestModule.ModuleVersionId.ToString("N"));
            if (!Directory.Exists(dir))
            {
                string staging = dir + "-" + Guid.NewGuid().ToString("N");
                Directory.CreateDirectory(Path.Combine(staging, "bin"));
                File.WriteAllText(Path.Combine(staging, "soap_server.asmx"), "<%@ WebService Class=\"" + typeof(Service).FullName + "\" %>");
                File.Copy(assembly.Location, Path.Combine(staging, "bin", assembly.GetName().Name + ".dll"));
                try
                {
                    Directory.Move(staging, dir);
                }
                catch (IOException)
                {
                    Directory.Delete(staging, true);  // another start made it first
                }
            }
            var host = (Host)ApplicationHost.CreateApplicationHost(typeof(Host), "/", dir);
            host.Listen(port);
            return new Backend(host, port);
        }

        public void Dispose() => host.Stop();
    }

    // Lives in ASP.NET's application domain, with the listener and the server's data.
    public sealed class Host : MarshalByRefObject
    {
        private HttpListener listener;

        public override object InitializeLifetimeService() => null;

        public void Listen(int port)
        {
            Store.Load();
            listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            // The ASP.NET domain stays: unloading domains under Mono can abort other threads or the process.
            listener.Close();
        }

        private void Serve()
        {
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                string path = context.Request.Url.AbsolutePath;
                if (path == "/webservice/soap_server.php")
                {
                    HttpRuntime.ProcessRequest(new Worker(context));
                }
                else
                {
                    ThreadPool.QueueUserWorkItem(_ => Pictures.Answer(context));
                }
            }
        }
    }

    // One HttpListener request handed to ASP.NET as the .asmx page; the answer is written back at its end.
    internal sealed class Worker : SimpleWorkerRequest
    {
        private readonly HttpListenerContext context;
        private readonly byte[] body;
        private readonly MemoryStream answer = new MemoryStream();

        public Worker(HttpListenerContext context)
            : base("soap_server.asmx", context.Request.Url.Query.TrimStart('?'), TextWriter.Null)
        {
            this.context = context;
            using (var stream = new MemoryStream())
            {
                context.Request.InputStream.CopyTo(stream);
                body = stream.ToArray();
            }
        }

        public override string GetHttpVerbName() => context.Request.HttpMethod;
        public override string GetKnownRequestHeader(int index) => context.Request.Headers[GetKnownRequestHeaderName(index)];
        public override string GetUnknownRequestHeader(string name) => context.Request.Headers[name];
        public override string[][] GetUnknownRequestHeaders() =>
            context.Request.Headers.AllKeys.Where(k => GetKnownRequestHeaderIndex(k) < 0).Select(k => new[] { k, context.Request.Headers[k] }).ToArray();
        public override byte[] GetPreloadedEntityBody() => body;
        public override int GetPreloadedEntityBodyLength() => body.Length;
        public override int GetTotalEntityBodyLength() => body.Length;
        public override bool IsEntireEntityBodyIsPreloaded() => true;
        public override int ReadEntityBody(byte[] buffer, int size) => 0;
        public override void SendStatus(int statusCode, string statusDescription) => context.Response.StatusCode = statusCode;
        public override void SendUnknownResponseHeader(string name, string value) { }
        public override void SendResponseFromMemory(byte[] data, int length) => answer.Write(data, 0, length);
        public override void FlushResponse(bool finalFlush) { }

        public override void SendKnownResponseHeader(int index, string value)
        {
            if (index == HeaderContentType)
            {
                context.Response.ContentType = value;
            }
        }

        public override void EndOfRequest()
        {
            context.Response.ContentLength64 = answer.Length;
            answer.WriteTo(context.Response.OutputStream);
            context.Response.Close();
        }
    }
}
