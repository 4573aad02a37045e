using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using StandIn;
using WELNOTIA.Device.WINRT;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace WELNOTIA.Tests
{
    /// <summary>
    /// Starts the stand-in server once per test run, points HttpClient at it as the proxy, gives the
    /// run its own app data folder, and initialises the one Context of the process.
    /// SSL_CERT_FILE must name the certificate path before the test process starts.
    /// </summary>
    internal static class StandIn
    {
        private static readonly object _lock = new object();
        private static StandInServer _server;

        public static string DataFile
        {
            get { return Path.Combine(AppContext.BaseDirectory, "data.json"); }
        }

        public static void Start()
        {
            lock (_lock)
            {
                if (_server != null)
                    return;

                Environment.SetEnvironmentVariable("WP_APPDATA", Path.Combine(Path.GetTempPath(), "welnotia-tests", Guid.NewGuid().ToString("N")));
                string certificate = Environment.GetEnvironmentVariable("SSL_CERT_FILE");
                if (string.IsNullOrEmpty(certificate))
                    throw new InvalidOperationException("SSL_CERT_FILE must name the stand-in server's certificate file (see README).");

                _server = StandInServer.Start(DataFile, certificate);
                HttpClient.DefaultProxy = new WebProxy(_server.ProxyUri);

                JsonNode keys = JsonNode.Parse(File.ReadAllText(DataFile), null, new JsonDocumentOptions { CommentHandling = JsonCommentHandling.Skip })["keys"];
                Context.Initial(
                    new NetDataProvider("test", Platform.WindowsPhone, 1, "1.0", "welnotia.test"),
                    new StorageProvider(),
                    new Config(
                        keys["keySet"].AsArray().Select(k => Convert.FromBase64String((string)k)).ToArray(),
                        Convert.FromBase64String((string)keys["iv"]),
                        (string)keys["hashSalt"],
                        "test-device"));
            }
        }

        public static async Task SignIn(string username, string password)
        {
            Start();
            await Context.Current.Login(username, password);
        }

        public static async Task SignOut()
        {
            Start();
            await Context.Current.LogOff();
        }
    }
}
