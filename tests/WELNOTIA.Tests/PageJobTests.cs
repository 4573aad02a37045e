/*
 * Drives page-level jobs the way the phone does: through App, the root Frame in Window.Current,
 * reflection-invoked XAML handlers, button clicks, protocol activation and the hardware Back key.
 * The root Frame is shared by all tests, so each test that navigates deeper goes back when done.
 * Helpers show the home page and wait for it to load, tap items, and open a category from its home
 * tile. Other tests check the first-start backup and its retry, filters, links, web pages, and
 * leaving the app.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using WELNOTIA.App;
using WELNOTIA.App.Common;
using WELNOTIA.App.Controls;
using WELNOTIA.App.ViewModel;
using Windows.ApplicationModel.Activation;
using Windows.Phone.UI.Input;
using Windows.Storage;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Input;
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
        /// <summary>
        /// The Frame App placed as the window's content; each test navigates this same instance.
        /// </summary>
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
        /// Navigates to MainPage and takes its HomePageViewModel from DataContext. It returns only
        /// once loading has ended with at least one recommend group.
        /// </summary>
        private static async Task<HomePageViewModel> ShowTheHomePage()
        {
            RootFrame.Navigate(typeof(MainPage));
            var home = (HomePageViewModel)((MainPage)RootFrame.Content).DataContext;
            await StandIn.Until(() => !home.IsLoading && home.RecommendGroups.Count > 0, "the home page to load");
            return home;
        }

        /// <summary>
        /// A tap as the page's XAML hands it to the named handler, with the tapped item in the
        /// arguments (the stand-in realises no item templates, so nothing else can be tapped).
        /// </summary>
        private static void Tap(Page page, string handler, object sender, object args)
        {
            // Finds the non-public instance handler by name and calls it as the XAML event would,
            // with the given sender and arguments.
            page.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(page, new[] { sender, args });
        }

        private static void TapItem(object item)
        {
            // Item_ItemClick is called with a null sender; only the clicked item is passed in.
            Tap((Page)RootFrame.Content, "Item_ItemClick", null, new ItemClickEventArgs { ClickedItem = item });
        }

        /// <summary>
        /// Taps the home page's tile of the category; the test goes back from the category page
        /// when done, which lets the page go (it is cached until then).
        /// </summary>
        private static async Task<VodCategoryViewModel> OpenCategory(string title)
        {
            var home = await ShowTheHomePage();
            TapItem(home.Categories.Single(c => c.Title == title));
            var vm = (VodCategoryViewModel)Assert.IsType<VodCategoryPage>(RootFrame.Content).DataContext;
            await StandIn.Until(() => vm.VodChannels != null || vm.HasErrors, "the category " + title + " to load");
            // The view model's Tips is the failure message if the category failed to load.
            Assert.False(vm.HasErrors, vm.Tips);
            return vm;
        }

        [Fact]
        public async Task TheFirstStartBacksUpTheDownloadsThenTheHomePageLoadsFromTheServer()
        {
            // The app first opened on the backup page, moved the data version to 1, and left no
            // BackupFile entry in the back stack.
            Assert.IsType<BackupFile>(StandIn.FirstPage);
            Assert.Equal(1u, ApplicationData.Current.Version);
            Assert.DoesNotContain(RootFrame.BackStack, entry => entry.SourcePageType == typeof(BackupFile));

            // The download was moved into the videos library's backup folder, and LocalFolder ends
            // up with no files at all.
            string backup = Path.Combine(Environment.GetEnvironmentVariable("WP_APPDATA"), "VideosLibrary", "WELNOTIA_Backup", "episode.mp4");
            Assert.Equal("video", File.ReadAllText(backup));
            Assert.Empty(Directory.GetFiles(Path.Combine(Environment.GetEnvironmentVariable("WP_APPDATA"), "LocalFolder"), "*", SearchOption.AllDirectories));

            var home = await ShowTheHomePage();
            Assert.Equal(new[] { "电影", "电视剧", "综艺", "体育", "VIP", "直播", "商城" }, home.Categories.Select(c => c.Title));
            Assert.Equal(3, home.SlideItems.Count);
            Assert.Equal("4K", home.SlideItems[0].Overlap);
            Assert.Equal(new[] { "热门电影", "热播剧", "体育", "专题：Iron Valley" }, home.RecommendGroups.Select(g => g.Title));
            Assert.True(home.RecommendGroups[3].IsShowBanner);
            Assert.Equal(string.Empty, home.Tips);
            // After a successful load, AutoLoadCommand can no longer run.
            Assert.False(home.AutoLoadCommand.CanExecute(null));
        }

        // Job 21: a move that fails (here the videos library is too deep for the long name) offers
        // Retry, and the retry keeps what the first attempt moved.
        [Fact]
        public async Task RetryingAFailedBackupKeepsTheFilesAlreadyMoved()
        {
            string appData = Environment.GetEnvironmentVariable("WP_APPDATA");
            string transfers = Path.Combine(appData, "LocalFolder", "Shared", "Transfers");
            string videos = Path.Combine(appData, "Deep");
            // Adds 200-character folders under "Deep" until the path is at least 3850 characters
            // long. The short a.mp4 still fits under it, but the 250-character name is meant to
            // fail.
            while (videos.Length < 3850)
                videos = Path.Combine(videos, new string('v', 200));
            Directory.CreateDirectory(transfers);
            File.WriteAllText(Path.Combine(transfers, "a.mp4"), "video");
            File.WriteAllText(Path.Combine(transfers, new string('b', 250) + ".mp4"), "video");
            // Points the videos library at the deep folder; the variable is cleared in finally.
            Environment.SetEnvironmentVariable("WP_VIDEOS", videos);
            try
            {
                RootFrame.Navigate(typeof(BackupFile));
                var retry = (Button)((Page)RootFrame.Content).FindName("RetryBtn");
                await StandIn.Until(() => retry.Visibility == Visibility.Visible, "the failed backup to offer Retry");
                retry.PerformClick();
                // Clicking Retry hides the button at once, before the retry runs.
                Assert.Equal(Visibility.Collapsed, retry.Visibility);
                await StandIn.Until(() => retry.Visibility == Visibility.Visible, "the retry to end");
                // The retry fails again on the long name, yet the a.mp4 moved by the first attempt
                // is still there.
                Assert.Equal("video", File.ReadAllText(Path.Combine(videos, "WELNOTIA_Backup", "a.mp4")));
            }
            finally
            {
                Environment.SetEnvironmentVariable("WP_VIDEOS", null);
                Directory.Delete(Path.Combine(appData, "LocalFolder", "Shared"), true);
                Directory.Delete(Path.Combine(appData, "Deep"), true);
                // Leaves BackupFile so the shared frame returns to where it was.
                RootFrame.GoBack();
            }
        }

        // Job 2
        [Fact]
        public async Task ACategoryTileOpensItsPageWithSlidesGroupsFiltersAndChannels()
        {
            await StandIn.SignInNewUser();
            var movies = await OpenCategory("电影");
            Assert.Equal("电影", movies.Title);
            Assert.Equal(new[] { "Iron Valley 2", "Harbor Lights" }, movies.SlideItems.Select(s => s.Title));
            Assert.Equal(new[] { "动作", "经典" }, movies.RecommendGroups.Select(g => g.Title));
            Assert.Equal(new[] { "类型", "地区", "年代" }, movies.FilterDimensions.Select(d => d.Dimension.Title));
            Assert.False(movies.IsShortVideo);
            Assert.Empty(movies.LiveEvents);

            // Loads 20 channels so there is a first channel to tap.
            await movies.VodChannels.LoadMoreItemsAsync(20);
            TapItem(movies.VodChannels[0]);
            var player = Assert.IsType<HalfScreenVodPage>(RootFrame.Content);
            await StandIn.Until(() => ((VodChannelDetailViewModel)player.DataContext).Title == movies.VodChannels[0].Title, "the tapped channel to open");
            // Two steps back: from the player, then from the movie category page.
            RootFrame.GoBack();
            RootFrame.GoBack();

            var sports = await OpenCategory("体育");
            Assert.Equal("体育", sports.Title);
            // Sports is marked short-video and has live events, unlike movies.
            Assert.True(sports.IsShortVideo);
            Assert.NotEmpty(sports.LiveEvents);
            Assert.Equal(new[] { "精彩赛事" }, sports.RecommendGroups.Select(g => g.Title));
            RootFrame.GoBack();
        }

        // Job 4: the tags picked in the flyout apply when it is confirmed, and are dropped when
        // it closes otherwise.
        [Fact]
        public async Task FilterTagsNarrowTheChannelsOnlyWhenTheFlyoutIsConfirmed()
        {
            var vm = await OpenCategory("电影");
            var page = (Page)RootFrame.Content;
            var filterBtn = (AppBarButton)page.FindName("filterBtn");
            var flyout = (PickerFlyout)FlyoutBase.GetAttachedFlyout((FrameworkElement)page.FindName("channelsContainer"));
            // Turns a tag title into the SelectionChanged call the flyout's list would make, with
            // a container holding the dimension as sender.
            Action<DimensionViewModel, string> pick = (dimension, tag) => Tap(page, "FilterDimension_SelectionChanged",
                new FilterDimensionContainer { Dimension = dimension }, new SelectionChangedEventArgs(null, new List<object> { dimension.Dimension.Tags.Single(t => t.Title == tag) }));

            filterBtn.PerformClick();
            // Picking a decade adds a dimension for that decade at index 3, which the next pick
            // uses.
            pick(vm.FilterDimensions[2], "2010年代");
            Assert.Equal("2010年代", vm.FilterDimensions[3].Dimension.Title);
            pick(vm.FilterDimensions[3], "2015");
            var before = vm.VodChannels;
            // Confirming replaces VodChannels with a new filtered collection.
            flyout.PerformConfirm();
            Assert.NotSame(before, vm.VodChannels);
            await vm.VodChannels.LoadMoreItemsAsync(12);
            Assert.Equal(new[] { "Iron Valley 2", "Iron Valley Trailer" }, vm.VodChannels.Select(c => c.Title));

            var filtered = vm.VodChannels;
            filterBtn.PerformClick();
            pick(vm.FilterDimensions[0], "剧情");
            // Hiding without confirming drops the pick, so dimension 0 goes back to its first tag.
            flyout.Hide();
            Assert.Equal("全部", vm.FilterDimensions[0].SelectedTag.Title);
            filterBtn.PerformClick();
            // Confirming with nothing changed keeps the same collection instance; no reload takes
            // place.
            flyout.PerformConfirm();
            Assert.Same(filtered, vm.VodChannels);
            RootFrame.GoBack();
        }

        // Job 5
        [Fact]
        public async Task LinksFromSlidesAndGroupHeadersOpenTheirPages()
        {
            var home = await ShowTheHomePage();
            await StandIn.SignInNewUser();
            var page = (Page)RootFrame.Content;

            // The first slide opens the player page.
            Tap(page, "Flip_ItemClicked", null, new Flip.FlipItemClickArgs(home.SlideItems[0]));
            Assert.IsType<HalfScreenVodPage>(RootFrame.Content);

            var group = home.RecommendGroups.First(g => g.IsShowHeaderLink);
            // The first group with a header link opens a category page when its header is tapped.
            Tap(page, "RecommendGroup_HeaderTapped", new CMSGroupContainer { DataContext = group }, new TappedRoutedEventArgs());
            Assert.IsType<VodCategoryPage>(RootFrame.Content);
            RootFrame.GoBack();
        }

        // Job 5: a player link whose first parameter is the channel's vid opens that channel.
        [Fact]
        public async Task APlayerLinkOpensItsChannelWhateverItsParametersOrder()
        {
            await StandIn.SignInNewUser();
            // vid comes before type here, the reverse of the Router test rows.
            var link = new Uri("app://wph.welnotia.com/v4/player/halfscreen?vid=100106&type=vod");
            RootFrame.Nav(link, TargetType.APP, link.ToString());

            var detail = (VodChannelDetailViewModel)Assert.IsType<HalfScreenVodPage>(RootFrame.Content).DataContext;
            await StandIn.Until(() => detail.Title == "Silent River", "the linked channel to open");
            RootFrame.GoBack();
        }

        // Job 4: a dimension's container may get its template before its binding gives it the
        // dimension.
        [Fact]
        public void AFilterDimensionTakesItsTemplateBeforeItsDimension()
        {
            // Gets the container's style from app resources, keyed by type, and uses the template
            // from its only setter.
            var style = (Style)Application.Current.Resources[typeof(FilterDimensionContainer)];
            var container = new FilterDimensionContainer { Template = (ControlTemplate)((Setter)style.Setters.Single()).Value };

            // Applying the template with no Dimension set yet must succeed and leave SelectedTag
            // null.
            Assert.True(container.ApplyTemplate());
            Assert.Null(container.SelectedTag);
        }

        [Fact]
        public async Task TheVipPageOpensThePayPageWithTheAccountCookieOnlyWhenSignedIn()
        {
            await StandIn.SignIn("alice", "alice123");
            // AboutUs goes first so there is a page for the frame to stay on or go back to.
            RootFrame.Navigate(typeof(AboutUs));
            RootFrame.Navigate(typeof(VIPWebPage));

            var webView = (WebView)((Page)RootFrame.Content).FindName("webView");
            Assert.Equal(new Uri("https://pay.vip.example/"), webView.Source);
            // The pay page's address carries exactly one cookie, and its value is the signed-in
            // account's Cookie.
            var cookie = new HttpBaseProtocolFilter().CookieManager.GetCookies(webView.Source).Single();
            Assert.Equal(Context.Current.CurrentAccount.Cookie, cookie.Value);

            await StandIn.SignOut();
            RootFrame.Navigate(typeof(AboutUs));
            RootFrame.Navigate(typeof(VIPWebPage));
            // When signed out, the VIP page does not stay; the frame shows AboutUs again.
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
            // Activates the app by protocol: the host 200201 names the channel and pid names the
            // episode.
            Application.Current.Activate(new ProtocolActivatedEventArgs(new Uri("vod://200201?pid=2002012"), ApplicationExecutionState.Running));

            var page = Assert.IsType<HalfScreenVodPage>(RootFrame.Content);
            var detail = (VodChannelDetailViewModel)page.DataContext;
            await StandIn.Until(() => detail.CurrentVideo != null && detail.CurrentVideo.ID == 2002012, "the linked episode to be current");
            Assert.Equal("Mountain Town", detail.Title);
            // The home page sits under the player, so Back from the player leads there.
            Assert.Equal(typeof(MainPage), RootFrame.BackStack.Last().SourcePageType);

            // Leaving the player records the episode in this account's history.
            RootFrame.Navigate(typeof(AboutUs));
            // Until accepts an async condition; it polls the account's history until the episode
            // appears.
            await StandIn.Until(async () => (await Context.Current.CurrentAccount.GetSyncItems(SyncType.Recent)).Any(i => i.VideoID == 2002012), "the history entry");
        }

        [Fact]
        public async Task BackTwiceOnTheHomePageLeavesTheApp()
        {
            await ShowTheHomePage();
            // With an empty back stack, Back cannot be used for navigation and must reach the exit
            // handling.
            RootFrame.BackStack.Clear();
            var exitHint = (Popup)((Page)RootFrame.Content).FindName("ExitPopup");

            // The first press only opens the exit hint; the app is still running.
            HardwareButtons.PressBack();
            Assert.True(exitHint.IsOpen);
            Assert.False(Application.Current.HasExited);

            // A second press while the hint is open exits the app.
            HardwareButtons.PressBack();
            Assert.True(Application.Current.HasExited);
        }
    }
}
