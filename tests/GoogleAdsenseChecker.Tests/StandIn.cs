/*
 * StandIn writes a tab-separated data file of account, content, domain, search and payment rows
 * dated back from today, starts an AdSenseServer over it on the first call only, and points the
 * program's Settings at it. FakeServer and VersionFileProxy give single tests their own loopback
 * endpoints, each served by a background thread. FakeServer answers every HTTP request with the
 * text a test-supplied function returns. VersionFileProxy acts as a web proxy that records request
 * lines and answers with a version text, and it can hold its answers back through a reset event.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using GoogleAdsenseChecker.Properties;
using Stubs;

namespace GoogleAdsenseChecker.Tests
{
    /// <summary>
    /// The AdSense stand-in, started once on a free loopback port over data written here, and the
    /// settings that point the program at it.
    /// </summary>
    internal static class StandIn
    {
        /// <summary>
        /// These two values go into the account row. PointProgramAtIt may put a different password
        /// into the settings than the one in that row.
        /// </summary>
        public const string Email = "publisher@example.com";
        public const string Password = "secret";
        private static AdSenseServer server;
        private static string address;

        /// <summary>Days back from today with figures for every product.</summary>
        public static readonly int[] Days = { 0, 1, 2, 5, 9, 40 };
        /// <summary>Payments, days back from today.</summary>
        public static readonly int[] PaymentDays = { 20, 50, 200 };

        public static decimal ContentEarnings(int daysBack)
        {
            // Earnings grow by one per day back so rows can be told apart; for example, 5 days
            // back gives 6.25.
            return 1.25m + daysBack;
        }

        public static void PointProgramAtIt(string password = Password)
        {
            // The server and its data file are made only on the first call. Later calls reuse the
            // address and only rewrite the settings.
            if (server == null)
            {
                // The en-US culture formats decimals with a dot, so 1.25 is written rather than
                // 1,25, whatever the thread culture is.
                CultureInfo us = new CultureInfo("en-US");
                StringBuilder data = new StringBuilder("account\t" + Email + "\t" + Password + "\n");
                foreach (int back in Days)
                {
                    // Dates are fixed relative to today at the moment of the first call.
                    string date = DateTime.Today.AddDays(-back).ToString("yyyy-MM-dd");
                    data.AppendFormat(us, "content\t{0}\t{1}\t{2}\t{3}\n", date, 1000 + back, 10 + back, ContentEarnings(back));
                    data.AppendFormat(us, "domains\t{0}\t{1}\t{2}\t{3}\t{4}\n", date, 300, 200, 100, 0.5m);
                    data.AppendFormat(us, "search\t{0}\t{1}\t{2}\t{3}\n", date, 50, 5, 0.25m);
                }
                foreach (int back in PaymentDays)
                {
                    data.AppendFormat(us, "payment\t{0}\tPayment {1}\t{2}\n", DateTime.Today.AddDays(-back).ToString("yyyy-MM-dd"), back, 10m);
                }
                string file = Path.GetTempFileName();
                File.WriteAllText(file, data.ToString());
                // FreePort releases its port before the server binds it.
                int port = FreePort();
                server = new AdSenseServer(port, file);
                server.Start();
                address = "http://127.0.0.1:" + port;
            }
            Settings.Default.Username = Email;
            // The settings hold the password in encrypted form, so it is passed through
            // Utilities.EncryptString first.
            Settings.Default.Password = Utilities.EncryptString(password);
            Settings.Default["GoogleServer"] = address;
            Settings.Default.CheckForUpdates = false;
        }

        public static int FreePort()
        {
            // Port 0 lets the system choose a free loopback port. The listener is stopped so the
            // caller can bind that port.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }
    }

    /// <summary>
    /// A loopback HTTP server whose answers the test writes.
    /// </summary>
    internal sealed class FakeServer : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        public readonly string Address;

        public FakeServer(Func<HttpListenerRequest, HttpListenerResponse, string> answer, Encoding encoding = null)
        {
            // HttpListener requires each prefix to end with a slash.
            Address = "http://127.0.0.1:" + StandIn.FreePort() + "/";
            listener.Prefixes.Add(Address);
            listener.Start();
            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    try
                    {
                        // GetContext throws once Dispose closes the listener, and this ends the
                        // thread.
                        context = listener.GetContext();
                    }
                    catch (Exception)
                    {
                        return;
                    }
                    // The answer function may set the status and headers on the response before it
                    // returns the body. The encoding defaults to UTF-8.
                    byte[] body = (encoding ?? Encoding.UTF8).GetBytes(answer(context.Request, context.Response));
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    context.Response.Close();
                }
            }) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            listener.Close();
        }
    }

    /// <summary>
    /// A loopback web proxy that answers every request with the version file's text and keeps
    /// the request lines it was sent.
    /// </summary>
    internal sealed class VersionFileProxy : IDisposable
    {
        /// <summary>
        /// Port 0 lets the system choose the port, which the Proxy property reads back.
        /// </summary>
        private readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        public readonly List<string> Requests = new List<string>();
        public string Version;
        /// <summary>Reset, the proxy holds its answers until it is set again.</summary>
        public readonly ManualResetEvent Answering = new ManualResetEvent(true);

        public VersionFileProxy(string version)
        {
            Version = version;
            listener.Start();
            new Thread(() =>
            {
                while (true)
                {
                    try
                    {
                        using (TcpClient client = listener.AcceptTcpClient())
                        using (StreamReader reader = new StreamReader(client.GetStream()))
                        {
                            Requests.Add(reader.ReadLine());
                            while (reader.ReadLine() != "")
                            {
                            }
                            // This blocks while Answering is reset, so a test can observe the
                            // program waiting for its answer.
                            Answering.WaitOne();
                            // Content-Length uses the character count, which equals the byte count
                            // for ASCII text.
                            byte[] answer = Encoding.ASCII.GetBytes("HTTP/1.0 200 OK\r\nContent-Length: " + Version.Length + "\r\nConnection: close\r\n\r\n" + Version);
                            client.GetStream().Write(answer, 0, answer.Length);
                        }
                    }
                    catch (Exception)
                    {
                        // AcceptTcpClient throws after Dispose stops the listener, and this ends
                        // the thread.
                        return;
                    }
                }
            }) { IsBackground = true }.Start();
        }

        public WebProxy Proxy
        {
            // The second argument bypasses the proxy for local addresses. A new WebProxy is made
            // on every read.
            get { return new WebProxy("http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port, true); }
        }

        public void Dispose()
        {
            listener.Stop();
        }
    }
}
