using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using WELNOTIA.App;
using WELNOTIA.App.ViewModel;
using Windows.ApplicationModel.Activation;
using Windows.Phone.UI.Input;
using Windows.Storage;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.Web.Http.Filters;
using Xunit;

namespace WELNOTIA.Tests
{
    /// <summary>
    /// The page-level jobs, driven through App, the root Frame and the phone stand-in as the phone
    /// drives them.
    /// </summary>
    public class PageJobTests
    {
        private static Frame RootFrame
        {
            get { return (Frame)Window.Current.Content; }
        }

        public PageJobTests()
        {
            StandIn.Start();
            StandIn.Until(() => !Context.Current.IsAccountChanging, "the sign-in at start to end").GetAwaiter().GetResult();
        }

        /// <summary>
        /// The first start shows the backup page; the user taps Done when it offers it.
        /// </summary>
        private static async Task PassTheBackupPage()
        {
            var done = (Button)StandIn.FirstPage.FindName("DoBtn");
            await StandIn.Until(() => done.Visibility == Visibility.Visible || ApplicationData.Current.Version == 1, "the backup page to offer Done");
            if (ApplicationData.Current.Version == 1)
                return;
            done.PerformClick();
            await StandIn.Until(() => RootFrame.Content is MainPage, "the home page after the backup");
            Assert.Equal(1u, ApplicationData.Current.Version);
            Assert.Empty(RootFrame.BackStack);
        }

        private static async Task<HomePageViewModel> ShowTheHomePage()
        {
            await PassTheBackupPage();
            RootFrame.Navigate(typeof(MainPage));
            var home = (HomePageViewModel)((MainPage)RootFrame.Content).DataContext;
            await StandIn.Until(() => !home.IsLoading && home.RecommendGroups.Count > 0, "the home page to load");
            return home;
        }

        [Fact]
        public async Task TheFirstStartBacksUpTheDownloadsThenTheHomePageLoadsFromTheServer()
        {
            Assert.IsType<BackupFile>(StandIn.FirstPage);
            await PassTheBackupPage();

            string backup = Path.Combine(Environment.GetEnvironmentVariable("WP_APPDATA"), "VideosLibrary", "WELNOTIA_Backup", "episode.mp4");
            Assert.Equal("video", File.ReadAllText(backup));
            Assert.Empty(Directory.GetFiles(Path.Combine(Environment.GetEnvironmentVariable("WP_APPDATA"), "LocalFolder"), "*", SearchOption.AllDirectories));

            var home = await ShowTheHomePage();
            Assert.Equal(7, home.Categories.Count);
            Assert.Equal(3, home.SlideItems.Count);
            Assert.NotEmpty(home.RecommendGroups);
        }

        [Fact]
        public async Task LinksFromSlidesAndGroupHeadersOpenTheirPages()
        {
            var home = await ShowTheHomePage();
            await StandIn.SignInNewUser();

            home.SlideItems[0].NavCommand.Execute(null);
            Assert.IsType<HalfScreenVodPage>(RootFrame.Content);

            home.RecommendGroups.First(g => g.IsShowHeaderLink).HeaderNavCommand.Execute(null);
            Assert.IsType<VodCategoryPage>(RootFrame.Content);
        }

        [Fact]
        public async Task TheVipPageOpensThePayPageWithTheAccountCookieOnlyWhenSignedIn()
        {
            await StandIn.SignIn("alice", "alice123");
            RootFrame.Navigate(typeof(AboutUs));
            RootFrame.Navigate(typeof(VIPWebPage));

            var webView = (WebView)((Page)RootFrame.Content).FindName("webView");
            Assert.Equal(new Uri("https://pay.vip.example/"), webView.Source);
            var cookie = new HttpBaseProtocolFilter().CookieManager.GetCookies(webView.Source).Single();
            Assert.Equal(Context.Current.CurrentAccount.Cookie, cookie.Value);

            await StandIn.SignOut();
            RootFrame.Navigate(typeof(AboutUs));
            RootFrame.Navigate(typeof(VIPWebPage));
            Assert.IsType<AboutUs>(RootFrame.Content);
        }

        [Fact]
        public void AWebLinkOpensInTheInAppBrowser()
        {
            RootFrame.Navigate(typeof(WebPage), "http://www.welnotia.com/mall");

            var webView = (WebView)((Page)RootFrame.Content).FindName("WebView");
            Assert.Equal(new Uri("http://www.welnotia.com/mall"), webView.Source);
        }

        [Fact]
        public async Task AVodLinkOpensTheAppOnThePlayerAtThatVideo()
        {
            await StandIn.SignInNewUser();
            Application.Current.Activate(new ProtocolActivatedEventArgs(new Uri("vod://200201?pid=2002012"), ApplicationExecutionState.Running));

            var page = Assert.IsType<HalfScreenVodPage>(RootFrame.Content);
            var detail = (VodChannelDetailViewModel)page.DataContext;
            await StandIn.Until(() => detail.CurrentVideo != null && detail.CurrentVideo.ID == 2002012, "the linked episode to be current");
            Assert.Equal("Mountain Town", detail.Title);
            Assert.Equal(typeof(MainPage), RootFrame.BackStack.Last().SourcePageType);

            // Leaving the player records the episode in this account's history.
            RootFrame.Navigate(typeof(AboutUs));
            await StandIn.Until(async () => (await Context.Current.CurrentAccount.GetSyncItems(SyncType.Recent)).Any(i => i.VideoID == 2002012), "the history entry");
        }

        [Fact]
        public async Task BackTwiceOnTheHomePageLeavesTheApp()
        {
            await ShowTheHomePage();
            RootFrame.BackStack.Clear();
            var exitHint = (Popup)((Page)RootFrame.Content).FindName("ExitPopup");

            HardwareButtons.PressBack();
            Assert.True(exitHint.IsOpen);
            Assert.False(Application.Current.HasExited);

            HardwareButtons.PressBack();
            Assert.True(Application.Current.HasExited);
        }
    }
}
