using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using StandIn;
using Windows.ApplicationModel.Activation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace WELNOTIA.Tests
{
    /// <summary>
    /// Starts the stand-in server once per test run, points HttpClient at it as the proxy, gives the
    /// run its own app data folder, and launches the app as the phone does, which initialises the
    /// one Context of the process, then passes the backup page of the first start.
    /// SSL_CERT_FILE must name the certificate path before the test process starts.
    /// </summary>
    internal static class StandIn
    {
        private static readonly object _lock = new object();
        private static StandInServer _server;

        /// <summary>
        /// The page the app showed first when it was launched (the backup page).
        /// </summary>
        public static Page FirstPage { get; private set; }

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

                string appData = Path.Combine(Path.GetTempPath(), "welnotia-tests", Guid.NewGuid().ToString("N"));
                Environment.SetEnvironmentVariable("WP_APPDATA", appData);
                // A download that the app's older version left behind, for the backup at first start.
                Directory.CreateDirectory(Path.Combine(appData, "LocalFolder", "Shared", "Transfers"));
                File.WriteAllText(Path.Combine(appData, "LocalFolder", "Shared", "Transfers", "episode.mp4"), "video");
                string certificate = Environment.GetEnvironmentVariable("SSL_CERT_FILE");
                if (string.IsNullOrEmpty(certificate))
                    throw new InvalidOperationException("SSL_CERT_FILE must name the stand-in server's certificate file (see README).");

                try
                {
                    _server = StandInServer.Start(DataFile, certificate);
                }
                catch (IOException e)
                {
                    // The run stops here rather than writing over a file that is not the stand-in's.
                    Console.Error.WriteLine(e.Message);
                    Environment.Exit(1);
                }
                HttpClient.DefaultProxy = new WebProxy(_server.ProxyUri);

                Application.Start(p => new WELNOTIA.App.App());
                Application.Current.Launch(new LaunchActivatedEventArgs(string.Empty, ApplicationExecutionState.NotRunning));
                FirstPage = ((Frame)Window.Current.Content).Content as Page;
                // On the first start the user taps Done once the backup page offers it.
                var done = (Button)FirstPage.FindName("DoBtn");
                Until(() => done.Visibility == Visibility.Visible, "the backup page to offer Done").GetAwaiter().GetResult();
                done.PerformClick();
                Until(() => ((Frame)Window.Current.Content).Content is WELNOTIA.App.MainPage, "the home page after the backup").GetAwaiter().GetResult();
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

        /// <summary>
        /// Registers and signs in a new e-mail account, so a test starts with empty favourites and
        /// history on the server.
        /// </summary>
        public static async Task<string> SignInNewUser()
        {
            Start();
            string mail = "u" + Guid.NewGuid().ToString("N").Substring(0, 12) + "@example.com";
            await Context.Current.Reg(mail, "secret1", LoginType.Email);
            return mail;
        }

        /// <summary>
        /// Waits (up to 10 s) for what a view model's asynchronous work leads to; throws if it does
        /// not come. A condition that throws while collections are still changing counts as not yet
        /// met.
        /// </summary>
        public static Task Until(Func<bool> condition, string what)
        {
            return Until(() => Task.FromResult(condition()), what);
        }

        public static async Task Until(Func<Task<bool>> condition, string what)
        {
            DateTime deadline = DateTime.UtcNow.AddSeconds(10);
            while (true)
            {
                try
                {
                    if (await condition())
                        return;
                }
                catch (Exception) when (DateTime.UtcNow < deadline)
                {
                }
                if (DateTime.UtcNow >= deadline)
                    throw new TimeoutException("Not reached within 10 s: " + what);
                await Task.Delay(20);
            }
        }
    }
}
