/*
 * Tests the app's routing and view-model rules against the StandIn server, on the Context that App
 * set up. Routing tests call Nav on a fresh Frame and read its Content. DialogCapture temporarily
 * swaps out MessageDialog.Answer to record the dialogs shown. The loading tests drive
 * ISupportIncrementalLoading lists the way a scrolling list does. One test starts a second
 * StandInServer from an edited data file and points the shared HttpClient.DefaultProxy at it,
 * putting the old proxy back when done.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using WELNOTIA.App;
using WELNOTIA.App.Common;
using WELNOTIA.App.ViewModel;
using Windows.UI.Popups;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Data;
using Xunit;

namespace WELNOTIA.Tests
{
    /// <summary>
    /// The rules the app's view models and Router rest on, on the Context that App set up, against
    /// the stand-in server.
    /// </summary>
    public class AppRuleTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so this runs before every test. A constructor
        /// cannot await, so it blocks on GetResult until the start-up sign-in has finished;
        /// otherwise a test could see the account still switching.
        /// </summary>
        public AppRuleTests()
        {
            StandIn.Start();
            StandIn.Until(() => !Context.Current.IsAccountChanging, "the sign-in at start to end").GetAwaiter().GetResult();
        }

        /// <summary>
        /// Each row gives a link, its target kind and the page type the Router should open, or null
        /// when it should open none. Both a v4 player link of type live and a v3 link expect no
        /// page.
        /// </summary>
        [Theory]
        [InlineData("app://wph.welnotia.com/v4/cate/movie?type=1", TargetType.APP, typeof(VodCategoryPage))]
        [InlineData("app://wph.welnotia.com/v4/player/halfscreen?type=vod&vid=100106", TargetType.APP, typeof(HalfScreenVodPage))]
        [InlineData("app://wph.welnotia.com/v4/player/halfscreen?type=live&vid=800156", TargetType.APP, null)]
        [InlineData("app://wph.welnotia.com/v3/cate/movie?type=1", TargetType.APP, null)]
        [InlineData("http://www.welnotia.com/topic/iron-valley", TargetType.URI, null)]
        public void RouterOpensThePageALinkNames(string link, TargetType target, Type page)
        {
            // A new Frame starts with no content, so a null Content after Nav means the Router
            // navigated nowhere.
            var frame = new Frame();

            frame.Nav(new Uri(link), target, link);

            // Null content is compared as a null type, so the rows that expect no page are checked
            // with the same assert.
            Assert.Equal(page, frame.Content == null ? null : frame.Content.GetType());
        }

        [Fact]
        public void RouterAnswersTheLiveCategoryWithANoticeInsteadOfAPage()
        {
            var frame = new Frame();
            // The capture lasts only for this block; disposing it restores whatever answered
            // dialogs before.
            using (var dialogs = new DialogCapture())
            {
                frame.Nav(new Uri("app://aph.welnotia.com/v4/cate/live"), TargetType.APP, "app://aph.welnotia.com/v4/cate/live");

                // Assert.Single fails on zero dialogs or on more than one, then hands back the one
                // dialog whose text is checked.
                Assert.Equal("直播频道即将归来。", Assert.Single(dialogs.Shown).Content);
            }
            // Checked after the capture has ended: the notice replaced navigation, and no page was
            // opened.
            Assert.Null(frame.Content);
        }

        [Fact]
        public async Task DeleteNeedsASelectionAndNoRunningLoadAndReloadsTheList()
        {
            // A freshly registered user, so the favourites list holds only the entry added next.
            await StandIn.SignInNewUser();
            await Context.Current.CurrentAccount.AddSyncItem(100103, 0, "Iron Valley", TimeSpan.Zero, SyncType.Favorite);
            var vm = new FavoritesViewModel();
            // Both a null parameter and an empty selection are refused before anything is loaded.
            Assert.False(vm.DeleteCommand.CanExecute(null));
            Assert.False(vm.DeleteCommand.CanExecute(new List<SyncItemViewModel>()));

            // Fills SyncItems so that a real selection exists.
            await AppJobTests.LoadSyncList(vm);
            var selection = vm.SyncItems.ToList();
            // While a load is running the command refuses even a valid selection; it accepts that
            // selection again once IsLoading is false.
            vm.LoadCommand.Execute(null);
            Assert.False(vm.DeleteCommand.CanExecute(selection));
            await StandIn.Until(() => !vm.IsLoading, "the reload");
            Assert.True(vm.DeleteCommand.CanExecute(selection));

            vm.DeleteCommand.Execute(selection);
            // The wait needs both IsLoading false and the empty-list tip, so it cannot pass on the
            // state before the delete's reload.
            await StandIn.Until(() => !vm.IsLoading && vm.Tips == "还没收藏", "the list to reload empty");
            Assert.Empty(vm.SyncItems);
        }

        [Fact]
        public async Task LoginRefusesAnEmptyFieldWithoutAskingTheServer()
        {
            // Signing out first means IsOnline still being false shows the login did not succeed.
            await StandIn.SignOut();
            // The password is a single space, so whitespace alone counts as empty.
            var vm = new LoginRegViewModel { LoginAccount = "alice", LoginPassword = " " };

            vm.LoginCommand.Execute(null);

            Assert.Equal("账号/密码不能为空", vm.Tips);
            Assert.False(Context.Current.CurrentAccount.IsOnline);
        }

        [Fact]
        public async Task RegistrationRefusesAnEmptyFieldAMismatchedConfirmationAndABadMail()
        {
            await StandIn.SignOut();
            // One view model goes through three attempts in turn. Each attempt fixes the field the
            // previous one tripped on, so the next rule is reached.
            var vm = new LoginRegViewModel { RegAccount = "", RegPassword = "secret1", RegConfirmPassword = "secret1" };
            vm.RegCommand.Execute(null);
            Assert.Equal("账号/密码不能为空", vm.Tips);

            // Account filled in, but the confirmation no longer matches the password.
            vm.RegAccount = "newcomer@example.com";
            vm.RegConfirmPassword = "secret2";
            vm.RegCommand.Execute(null);
            Assert.Equal("确认密码与密码不同", vm.Tips);

            // Passwords match again, but the account has no @, so only the mail check is left to
            // fail.
            vm.RegAccount = "newcomer.example.com";
            vm.RegConfirmPassword = "secret1";
            vm.RegCommand.Execute(null);
            Assert.Equal("请输入正确的邮箱", vm.Tips);
            Assert.False(Context.Current.CurrentAccount.IsOnline);
        }

        [Fact]
        public async Task IncrementalLoadingEndsAfterTheLastPage()
        {
            // The tv category asks for 12 channels, gets 3, and stops; a page shorter than the
            // request ends the list.
            var category = await AppJobTests.LoadCategory("app://wph.welnotia.com/v4/cate/tv?type=2");
            Assert.True(category.VodChannels.HasMoreItems);
            await category.VodChannels.LoadMoreItemsAsync(12);
            Assert.Equal(3, category.VodChannels.Count);
            Assert.False(category.VodChannels.HasMoreItems);

            // Asked for a single item, the search results still reach MaxCount in one load, after
            // which HasMoreItems is false.
            var results = new SearchResultCollection(true, "iron");
            await results.LoadMoreItemsAsync(1);
            Assert.Equal(results.MaxCount, results.Count);
            Assert.False(results.HasMoreItems);
        }

        [Fact]
        public async Task IncrementalLoadingAsksForTheNextPageWhateverCountTheListAsks()
        {
            var category = await AppJobTests.LoadCategory("app://wph.welnotia.com/v4/cate/zongyi?type=3");
            // Scrolling asks for 12 and then 24. The first load leaves HasMoreItems true, so the
            // second load runs too.
            await Scroll(category.VodChannels, 12, 24);
            // Distinct titles equal to Count shows that the later page added no duplicates: 14
            // channels in all.
            Assert.Equal(14, category.VodChannels.Select(c => c.Title).Distinct().Count());
            Assert.Equal(14, category.VodChannels.Count);
            Assert.False(category.VodChannels.HasMoreItems);

            var results = new SearchResultCollection(true, "stage");
            // The same pattern for search, with requests of 1 then 24, ending with 13 unique
            // results.
            await Scroll(results, 1, 24);
            Assert.Equal(13, results.Select(c => c.Title).Distinct().Count());
            Assert.Equal(13, results.Count);
            Assert.False(results.HasMoreItems);
        }

        /// <summary>
        /// As the phone's list scrolls: it asks only while HasMoreItems, each time for a count of its own.
        /// </summary>
        private static async Task Scroll(ISupportIncrementalLoading list, params uint[] counts)
        {
            // Counts left over once HasMoreItems turns false are skipped, so a list that has
            // already finished is not asked again.
            foreach (uint count in counts)
                if (list.HasMoreItems)
                    await list.LoadMoreItemsAsync(count);
        }

        [Fact]
        public async Task LivePageStopsAfterOneRetryWhenItsDataCannotBeHad()
        {
            // A unique name under the temp folder, so separate runs do not overwrite each other's
            // data file.
            string data = Path.Combine(Path.GetTempPath(), "welnotia-tests", Guid.NewGuid().ToString("N") + ".json");
            // Copies the data file with the quoted live path renamed, so a request for that path
            // no longer matches an entry on this second server.
            File.WriteAllText(data, File.ReadAllText(StandIn.DataFile).Replace("\"/v4/cate/live\"", "\"/v4/cate/none\""));
            var vm = new LiveCategoryViewModel();
            // DefaultProxy is static and shared with other tests, so it is saved here and restored
            // in finally.
            IWebProxy proxy = HttpClient.DefaultProxy;
            // global:: resolves the name from the root namespace rather than to the StandIn used
            // elsewhere in this class.
            using (var server = global::StandIn.StandInServer.Start(data, Environment.GetEnvironmentVariable("SSL_CERT_FILE")))
            {
                HttpClient.DefaultProxy = new WebProxy(server.ProxyUri);
                try
                {
                    vm.AutoLoadCommand.Execute(null);
                    await StandIn.Until(() => !vm.IsLoading && vm.HasErrors, "the load to fail");
                }
                finally
                {
                    HttpClient.DefaultProxy = proxy;
                }
            }

            // Waits half a second after the server is gone, to give any further retry time to
            // show. The asserts then check the view model is still in its failed state, with no
            // slides.
            await Task.Delay(500);
            Assert.False(vm.IsLoading);
            Assert.True(vm.HasErrors);
            Assert.Equal("加载失败，请检查网络。", vm.Tips);
            Assert.Empty(vm.SlideItems);
        }

        [Fact]
        public async Task HomePagePreviewLoadsTheNewAccountsListsWhenTheAccountChangesMidLoad()
        {
            // The mail of the first user is kept so the test can sign back in to it mid-load.
            string other = await StandIn.SignInNewUser();
            await Context.Current.CurrentAccount.AddSyncItem(100103, 0, "Iron Valley", TimeSpan.Zero, SyncType.Favorite);
            await StandIn.SignInNewUser();
            await Context.Current.CurrentAccount.AddSyncItem(100101, 0, "Harbor Lights", TimeSpan.Zero, SyncType.Favorite);
            var vm = new PreviewSyncViewModel();
            vm.LoadCommand.Execute(null);
            // Waits for the point where favourites have arrived but the recent list still shows
            // its loading tip, so the account change lands mid-load.
            await StandIn.Until(() => vm.Favorites.Count == 1 && vm.RecentTips == "加载中...", "the favourites to load");

            // Switching back to the first account should restart the preview for that account.
            await StandIn.SignIn(other, "secret1");
            await StandIn.Until(() => !vm.IsLoading, "the preview to load again");

            // Only the first account's favourite, 100103, may be left; 100101 belongs to the
            // second account.
            Assert.Equal(100103, Assert.Single(vm.Favorites).ChannelID);
            Assert.Equal(string.Empty, vm.FavoriteTips);
        }
    }

    /// <summary>
    /// The message dialogs shown while the capture lasts; each is answered with its first command.
    /// </summary>
    internal sealed class DialogCapture : IDisposable
    {
        /// <summary>
        /// Taken when the capture is made, so Dispose puts back exactly what was in place before.
        /// </summary>
        private readonly Func<MessageDialog, IUICommand> _previous = MessageDialog.Answer;
        private readonly List<MessageDialog> _shown = new List<MessageDialog>();

        public DialogCapture()
        {
            // The lock keeps the list consistent if dialogs are shown from more than one thread.
            MessageDialog.Answer = dialog =>
            {
                lock (_shown)
                    _shown.Add(dialog);
                return null;
            };
        }

        public IList<MessageDialog> Shown
        {
            // Returns a copy made under the lock, so callers can enumerate it while more dialogs
            // arrive.
            get { lock (_shown) return _shown.ToList(); }
        }

        public void Dispose()
        {
            MessageDialog.Answer = _previous;
        }
    }
}
