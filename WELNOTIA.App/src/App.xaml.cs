using System;
using System.Linq;
using Windows.ApplicationModel;
using Windows.ApplicationModel.Activation;
using Windows.Storage;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using WELNOTIA.Device.WINRT;
using UmengSDK;

namespace WELNOTIA.App
{
    /// <summary>
    /// The start the phone calls: it sets up the core library, the root frame and the first page,
    /// and signs back in from the saved token.
    /// </summary>
    public sealed partial class App : Application
    {
        #region settings

        // The stand-in server holds the same keys.
        private const string Auth = "d41d8cd98f00b204e9800998ecf8427e";
        private const string AppVersion = "4.0.0";
        private const string AppID = "com.welnotia.wph";
        private const int MarketingChannelID = 1;
        private const string UmengAppKey = "welnotia-wph";
        private const string DeviceID = "welnotia-wph-device";
        private static readonly string[] KeySet = { "665jnyQAaDoCP1HeOLkp9KHK5fJqqqJT", "YIfzO20T0MdQCYt6EpMXBjUWp7t14liz", "Lr8y8yYZ4WVAWu7Yn8FCbS9KWwRKCJ1d" };
        private const string IV = "THPjZUJy7yI=";
        private const string HashSalt = "13a53db2ba6e91bb";

        /// <summary>
        /// The app data version that BackupFile sets once the old downloads are backed up.
        /// </summary>
        internal const uint BackupDataVersion = 1;

        #endregion

        public App()
        {
            this.InitializeComponent();
            this.Suspending += this.OnSuspending;
        }

        protected override void OnLaunched(LaunchActivatedEventArgs e)
        {
            Frame rootFrame = this.CreateRootFrame();
            if (rootFrame.Content == null)
            {
                rootFrame.Navigate(ApplicationData.Current.Version < BackupDataVersion ? typeof(BackupFile) : typeof(MainPage), e.Arguments);
            }
            Window.Current.Activate();
        }

        /// <summary>
        /// A vod:// or live:// link opens the app on MainPage, which hands the link on.
        /// </summary>
        protected override void OnActivated(IActivatedEventArgs args)
        {
            if (args.Kind != ActivationKind.Protocol)
                return;

            Frame rootFrame = this.CreateRootFrame();
            if (!(rootFrame.Content is MainPage))
            {
                rootFrame.Navigate(typeof(MainPage));
            }
            Window.Current.Activate();
            (rootFrame.Content as MainPage).NavigateToProtocolPage((args as ProtocolActivatedEventArgs).Uri);
        }

        private Frame CreateRootFrame()
        {
            Frame rootFrame = Window.Current.Content as Frame;
            if (rootFrame != null)
                return rootFrame;

            Context.Initial(
                new NetDataProvider(Auth, Platform.WindowsPhone, MarketingChannelID, AppVersion, AppID),
                new StorageProvider(),
                new Config(KeySet.Select(Convert.FromBase64String).ToArray(), Convert.FromBase64String(IV), HashSalt, DeviceID));
            UmengAnalytics.StartTrack(UmengAppKey);

            rootFrame = new Frame();
            Window.Current.Content = rootFrame;
            this.SignIn();
            return rootFrame;
        }

        private async void SignIn()
        {
            try
            {
                await Context.Current.Login();
            }
            catch (Exception ex)
            {
                UmengAnalytics.TrackException(ex, "");
            }
        }

        private void OnSuspending(object sender, SuspendingEventArgs e)
        {
            UmengAnalytics.EndTrack();
        }
    }
}
