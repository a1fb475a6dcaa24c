using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text.Json;
using System.Threading.Tasks;
using Android.App;
using Android.Views;
using Android.Widget;
using Microsoft.AspNetCore.Builder;
using Portal;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace renroria.Tests
{
    // Each test: a fresh portal stand-in reached through the proxy setting, and a fresh device folder.
    public abstract class AppTest : IDisposable
    {
        protected WebApplication portal;
        /// <summary>
        /// The raw responder from Answer, if any, kept so that a later Answer or Dispose can stop
        /// its listening socket.
        /// </summary>
        TcpListener answering;
        /// <summary>
        /// A new temporary folder for each test instance, so preferences written by one test never
        /// reach another; Dispose deletes it with its contents.
        /// </summary>
        protected readonly string DataFolder = Directory.CreateTempSubdirectory("renroria").FullName;

        protected AppTest()
        {
            StartPortal(null);
        }

        protected void StartPortal(string dataFile)
        {
            // A running portal is stopped first, since the proxy setting below can point at only
            // one server.
            if (portal != null)
            {
                StopPortal();
            }
            // Binding port 0 lets the OS pick a free loopback port; it is read, released and then
            // bound by the portal.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            // Started on a pool thread, away from any looper context set on this thread by an
            // earlier host Start; Result blocks until the portal listens. A null dataFile makes
            // the portal read its default portal.json.
            portal = Task.Run(() => PortalServer.Start(port, dataFile)).Result;
            // Points the process-wide default proxy at this portal, replacing any setting an
            // earlier Answer made.
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + port);
        }

        // In the portal's place: answers each call after delay ms with this body, or with 503 for null.
        protected void Answer(string body, int delay = 0)
        {
            answering?.Stop();
            answering = new TcpListener(IPAddress.Loopback, 0);
            answering.Start();
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + ((IPEndPoint)answering.LocalEndpoint).Port);
            // Captured in a local so that the loop keeps accepting on this listener even after a
            // later Answer replaces the field.
            var listener = answering;
            Task.Run(async () =>
            {
                while (true)
                {
                    var client = await listener.AcceptTcpClientAsync();
                    _ = Task.Run(async () =>
                    {
                        using (client)
                        {
                            var stream = client.GetStream();
                            var head = new StreamReader(stream);
                            // Reads request lines up to the blank line that ends the headers; a
                            // request body is never read.
                            while (!string.IsNullOrEmpty(head.ReadLine()))
                            {
                            }
                            await Task.Delay(delay);
                            // For body "{}" this writes "HTTP/1.1 200 OK", Content-Length: 2,
                            // Connection: close, a blank line, then {}; for null it writes a 503
                            // with Content-Length: 0 and no body.
                            stream.Write(System.Text.Encoding.UTF8.GetBytes((body == null ? "HTTP/1.1 503 Service Unavailable" : "HTTP/1.1 200 OK") + "\r\nContent-Length: "
                                + System.Text.Encoding.UTF8.GetByteCount(body ?? "") + "\r\nConnection: close\r\n\r\n" + body));
                        }
                    });
                }
            });
        }

        // Starts an activity of the app with these preferences already stored on the device.
        protected void Start(Type activity, params (string Key, string Value)[] preferences)
        {
            // Preferences go to disk first, because the host's Reset opens preferences.json in
            // DataFolder when it starts.
            Store(preferences);
            AndroidHost.Start(activity, null, DataFolder);
        }

        protected void Store(params (string Key, string Value)[] preferences)
        {
            // Overwrites the file with one JSON object of the pairs; a repeated key makes
            // ToDictionary throw ArgumentException.
            File.WriteAllText(Path.Combine(DataFolder, "preferences.json"), JsonSerializer.Serialize(preferences.ToDictionary(p => p.Key, p => p.Value)));
        }

        protected static void RunUntil(Func<bool> done)
        {
            // done is checked before each step, so a condition that already holds runs no looper
            // at all; otherwise up to 200 steps of 50 ms run (waited 0 to 9950) before the
            // assertion fails with the screen dump.
            for (int waited = 0; !done(); waited += 50)
            {
                Assert.True(waited < 10000, "timed out; screen:\n" + AndroidHost.Screen());
                AndroidHost.RunFor(50);
            }
        }

        protected static string Text(string id, int n = 0)
        {
            // Find throws InvalidOperationException when there is no nth visible view with this
            // id, and KeyNotFoundException when the app defines no such id.
            return ((TextView)AndroidHost.Find(id, n)).Text;
        }

        protected static string Error(string id)
        {
            return ((TextView)AndroidHost.Find(id)).Error;
        }

        protected static bool Shown(string id)
        {
            try
            {
                // Find never returns null, so this is true whenever it returns; an unknown id name
                // still throws KeyNotFoundException.
                return AndroidHost.Find(id) != null;
            }
            catch (InvalidOperationException)
            {
                return false;
            }
        }

        // The texts of every visible view with that id, in order (list rows).
        protected static List<string> Texts(string id)
        {
            var texts = new List<string>();
            while (true)
            {
                try
                {
                    // Asks for match 0, 1, 2 and so on until Find throws; three rows give Text(id,
                    // 0) to Text(id, 2), then a throw at 3 ends the loop with three texts.
                    texts.Add(Text(id, texts.Count));
                }
                catch (InvalidOperationException)
                {
                    return texts;
                }
            }
        }

        protected static string Pref(string key)
        {
            return AndroidHost.Preferences.GetString(key, null);
        }

        // Off the main looper's thread context, whose queue does not run while the test waits.
        protected void StopPortal()
        {
            Task.Run(() => portal.StopAsync()).Wait();
        }

        public void Dispose()
        {
            // The responder and the portal are stopped before the device folder and everything in
            // it is deleted.
            answering?.Stop();
            StopPortal();
            Directory.Delete(DataFolder, true);
        }
    }
}
