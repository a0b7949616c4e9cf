// Stand-in for the CARL licensing web service (the licensing server, which can't be had), not the project's code.
// It always refuses: every request (Ping, SyncLicenseEx3, Notification or a plain GET) is answered 403 Forbidden.
using System;
using System.Net;
using System.Threading;

namespace CarlLicensing
{
    /// <summary>
    /// Listens on a URL prefix of this machine (the service's VssConfig CARLUrl points at it) and
    /// refuses each request.
    /// </summary>
    public sealed class LicensingServer : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly Thread _thread;
        private int _refused;

        public LicensingServer(string prefix)
        {
            _listener.Prefixes.Add(prefix);
            _listener.Start();
            _thread = new Thread(Serve) { IsBackground = true };
            _thread.Start();
        }

        /// <summary>
        /// The number of requests refused so far.
        /// </summary>
        public int Refused
        {
            get { return _refused; }
        }

        private void Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try { context = _listener.GetContext(); } catch (Exception) { return; }
                Interlocked.Increment(ref _refused);
                Console.WriteLine("{0:o} refused {1} {2}", DateTime.Now, context.Request.HttpMethod, context.Request.Headers["SOAPAction"] ?? context.Request.Url.AbsolutePath);
                context.Response.StatusCode = (int)HttpStatusCode.Forbidden;
                context.Response.Close();
            }
        }

        public void Dispose()
        {
            _listener.Close();
            _thread.Join(10000);
        }

        /// <summary>
        /// CarlLicensing.exe http://127.0.0.1:PORT/carl/ : refuses until stopped.
        /// </summary>
        public static void Main(string[] args)
        {
            using (new LicensingServer(args.Length > 0 ? args[0] : "http://127.0.0.1:18097/carl/"))
            {
                Console.WriteLine("CARL stand-in listening; it refuses every request.");
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
