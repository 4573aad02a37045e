/*
 * Each test drives a view model as its page would: it sets inputs, runs a command, then polls
 * StandIn.Until on a predicate and a description until the view model or the account reaches the
 * awaited state, and only then asserts. LoadCategory, OpenChannel, LoadPlayInfo and LoadSyncList
 * wrap that run-and-wait pattern and fail with the view model's Tips when HasErrors is set.
 * Context.Current and the server StandIn.Start brings up are shared by every test, so a test whose
 * result depends on the account first signs out, signs in or makes a new user. ConsoleCapture and
 * DialogCapture catch the toast text and the dialogs a command shows.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using WELNOTIA.App.ViewModel;
using Xunit;

namespace WELNOTIA.Tests
{
    /// <summary>
    /// The jobs of the app (PLAN.md), each through the view model its page drives, on the Context
    /// that App set up, against the stand-in server.
    /// </summary>
    public class AppJobTests
    {
        /// <summary>
        /// xUnit makes a new instance of this class for each test, so this runs before every test;
        /// a constructor cannot await, so it blocks until the account change begun at start-up has
        /// ended, and no test starts while that sign-in still runs.
        /// </summary>
        public AppJobTests()
        {
            StandIn.Start();
            StandIn.Until(() => !Context.Current.IsAccountChanging, "the sign-in at start to end").GetAwaiter().GetResult();
        }

        // Job 3
        [Fact]
        public async Task ScrollingACategoryLoadsItsChannels()
        {
            // LoadCategory waits only until VodChannels exists; the channels themselves arrive
            // with the explicit LoadMoreItemsAsync below.
            var vm = await LoadCategory("app://wph.welnotia.com/v4/cate/movie?type=1");

            var result = await vm.VodChannels.LoadMoreItemsAsync(20);

            // Twenty items are asked for but the category holds seven, so the result's Count, an
            // unsigned value hence 7u, is 7 and loading stops there.
            Assert.Equal(7u, result.Count);
            Assert.Equal(new[] { "Harbor Lights", "Harbor Lights: Making Of", "Iron Valley", "Iron Valley 2", "欢笑花园", "Silent River", "Iron Valley Trailer" },
                vm.VodChannels.Select(c => c.Title));
            // Tips stays empty when items were found; an empty result sets a text instead, as the
            // search test shows.
            Assert.Equal(string.Empty, vm.VodChannels.Tips);
        }

        // Job 3, on a category whose page has no filter
        [Fact]
        public async Task ScrollingACategoryWithoutAFilterLoadsTheChannelsOfItsType()
        {
            var vm = await LoadCategory("app://wph.welnotia.com/v4/cate/music?type=3");

            await vm.VodChannels.LoadMoreItemsAsync(20);

            // Take(2) checks only the head of the list, the channels of this category's own type.
            Assert.Equal(new[] { "Weekend Stage", "Weekend Stage Highlights" }, vm.VodChannels.Select(c => c.Title).Take(2));
        }

        // Job 6
        [Fact]
        public async Task WatchingAVideoShowsItsEpisodesQualitiesAndChecksVip()
        {
            // Signed out here, so the first checks show what a viewer without an account gets.
            await StandIn.SignOut();
            var series = await OpenChannel(200203, 2002033);
            Assert.Equal("长河", series.Title);
            // All three episodes are listed, and with three episodes a single group titled 1-3
            // covers them.
            Assert.Equal(new[] { 2002031, 2002032, 2002033 }, series.Videos.Select(v => v.ID));
            Assert.True(series.IsGrid);
            Assert.Equal(new[] { "1-3" }, series.Groups.Select(g => g.Title));
            // The video passed to Initial becomes the current one, not the first episode.
            Assert.Equal(2002033, series.CurrentVideo.ID);
            Assert.False(series.CurrentVideo.IsDownload);

            await LoadPlayInfo(series.CurrentVideo);
            Assert.Equal(new[] { "流畅", "高清", "超清" }, series.CurrentVideo.PlayInfos.Select(p => p.Title));
            Assert.Equal(1, series.CurrentVideo.CurrentPlayerInfo.Ft);
            Assert.Equal("media.welnotia.com", series.CurrentVideo.CurrentPlayerInfo.Location.Host);

            await StandIn.SignIn("bob", "bob12345");
            var vip = await OpenChannel(200202, 0);
            Assert.True(vip.IsVIPChannel);
            await LoadPlayInfo(vip.CurrentVideo);
            // Signed in without VIP, the play info loads without errors but refuses play and lists
            // no qualities.
            Assert.False(vip.CurrentVideo.AllowPlay);
            Assert.Empty(vip.CurrentVideo.PlayInfos);

            await StandIn.SignIn("alice", "alice123");
            // The same video view model is loaded again after the switch, so play rights are read
            // from the server on each load and not kept from the previous one.
            await LoadPlayInfo(vip.CurrentVideo);
            Assert.True(vip.CurrentVideo.AllowPlay);
            Assert.Equal(3, vip.CurrentVideo.PlayInfos.Count);
        }

        // Job 7
        [Fact]
        public async Task LeavingAVideoRecordsHistoryAndReopeningResumesIt()
        {
            // A new user starts with empty lists, which the Assert.Single checks below rely on.
            await StandIn.SignInNewUser();
            var vm = await OpenChannel(200201, 0);
            // Index 2 is the third episode, which is why the history entry must carry video
            // 2002013.
            vm.CurrentVideo = vm.Videos[2];
            vm.AddRecentCommand.Execute(TimeSpan.FromSeconds(75));
            // The command returns before the entry is stored, so the test polls the server's
            // Recent list with an async predicate.
            await StandIn.Until(async () => (await Context.Current.CurrentAccount.GetSyncItems(SyncType.Recent)).Any(), "the history entry to reach the server");

            var entry = Assert.Single(await Context.Current.CurrentAccount.GetSyncItems(SyncType.Recent));
            Assert.Equal(200201, entry.ChannelID);
            Assert.Equal(2002013, entry.VideoID);

            // Opened again with video 0, so the current video and its 75 second position can come
            // only from the history entry.
            var reopened = await OpenChannel(200201, 0);
            Assert.Equal(2002013, reopened.CurrentVideo.ID);
            Assert.Equal(TimeSpan.FromSeconds(75), reopened.CurrentVideo.CurrentPosition);
        }

        // Job 8
        [Fact]
        public async Task AddingAFavouriteStoresTheChannelAndSaysSo()
        {
            await StandIn.SignInNewUser();
            var vm = await OpenChannel(100101, 0);
            // The using puts Console.Out back even when the wait below fails, so later tests do
            // not write into this capture.
            using (var console = new ConsoleCapture())
            {
                vm.AddFavoriteCommand.Execute(null);
                await StandIn.Until(() => console.Text.Contains("toast: WELNOTIA: 收藏已经添加"), "the toast");
            }

            var favourite = Assert.Single(await Context.Current.CurrentAccount.GetSyncItems(SyncType.Favorite));
            Assert.Equal(100101, favourite.ChannelID);
            // A favourite added from the channel page carries video 0 and takes its title from the
            // channel.
            Assert.Equal(0, favourite.VideoID);
            Assert.Equal("Harbor Lights", favourite.Title);
        }

        // Job 9
        [Fact]
        public async Task HomePagePreviewShowsThreeLatestFavouritesAndHistory()
        {
            await StandIn.SignInNewUser();
            var account = Context.Current.CurrentAccount;
            // Each add is awaited before the next, so the four favourites reach the server one
            // after another, 200201 last.
            foreach (int channel in new[] { 100101, 100103, 100106, 200201 })
                await account.AddSyncItem(channel, 0, "c" + channel, TimeSpan.Zero, SyncType.Favorite);
            await account.AddSyncItem(200201, 2002012, "Mountain Town 2", TimeSpan.FromSeconds(40), SyncType.Recent);

            var vm = new PreviewSyncViewModel();
            vm.LoadCommand.Execute(null);
            await StandIn.Until(() => !vm.IsLoading, "the preview to load");

            // Four favourites against a preview of three: three are shown and IsMoreFavorite is
            // set; the single history entry fits, so IsMoreRecent stays false.
            Assert.Equal(3, vm.Favorites.Count);
            Assert.True(vm.IsMoreFavorite);
            Assert.Equal(2002012, Assert.Single(vm.Recent).VideoID);
            Assert.False(vm.IsMoreRecent);
            Assert.Equal(string.Empty, vm.FavoriteTips);
        }

        // Job 10
        [Fact]
        public async Task SyncPageListsFavouritesAndSaysWhenHistoryIsEmpty()
        {
            await StandIn.SignInNewUser();
            // Stored as SyncType.VodChannel, yet expected in the favourites list below.
            await Context.Current.CurrentAccount.AddSyncItem(100103, 0, "Iron Valley", TimeSpan.Zero, SyncType.VodChannel);

            var favourites = await LoadSyncList(new FavoritesViewModel());
            var recents = await LoadSyncList(new RecentsViewModel());

            var item = Assert.Single(favourites.SyncItems);
            Assert.Equal(100103, item.ChannelID);
            Assert.Equal("Iron Valley", item.Title);
            Assert.Empty(recents.SyncItems);
            // An empty list sets its Tips text rather than leaving it empty.
            Assert.Equal("还没有记录", recents.Tips);
        }

        // Job 11
        [Fact]
        public async Task DeletingAFavouriteRemovesItFromTheListAndTheServer()
        {
            await StandIn.SignInNewUser();
            await Context.Current.CurrentAccount.AddSyncItem(100101, 0, "Harbor Lights", TimeSpan.Zero, SyncType.Favorite);
            await Context.Current.CurrentAccount.AddSyncItem(100106, 0, "Silent River", TimeSpan.Zero, SyncType.Favorite);
            var vm = await LoadSyncList(new FavoritesViewModel());
            Assert.Equal(2, vm.SyncItems.Count);

            // DeleteCommand takes the selected items as a list, here only the entry for 100101.
            var selected = vm.SyncItems.Where(i => i.ChannelID == 100101).ToList();
            vm.DeleteCommand.Execute(selected);
            // The list reloads after the delete, so the wait needs both the load to end and the
            // count to drop from 2 to 1.
            await StandIn.Until(() => !vm.IsLoading && vm.SyncItems.Count == 1, "the list to reload after the delete");

            Assert.Equal(100106, vm.SyncItems[0].ChannelID);
            // The server's list is read as well, so the delete must reach the account and not only
            // the view model.
            Assert.Equal(new[] { 100106 }, (await Context.Current.CurrentAccount.GetSyncItems(SyncType.Favorite)).Select(i => i.ChannelID));
        }

        // Job 12
        [Fact]
        public async Task SearchShowsFeatureFilmsAndOtherVideosSeparately()
        {
            var vm = new SearchViewModel { Keyword = "iron" };
            vm.SearchCommand.Execute(null);
            // IsShowResult is already set when Execute returns, while the results still load.
            Assert.True(vm.IsShowResult);
            // NonPositiveFilms is made by the search, hence the null check before its count and
            // loading flag are read.
            await StandIn.Until(() => vm.NonPositiveFilms != null && vm.NonPositiveFilms.Count == 1 && !vm.NonPositiveFilms.IsLoading, "the results of \"iron\"");

            Assert.Equal(new[] { "Iron Valley", "Iron Valley 2" }, vm.PositiveFilms.Select(c => c.Title));
            // MaxCount 2 matches the two feature films found for the keyword.
            Assert.Equal(2, vm.PositiveFilms.MaxCount);
            Assert.Equal("Iron Valley Trailer", vm.NonPositiveFilms[0].Title);

            vm.Keyword = "x";
            vm.SearchCommand.Execute(null);
            // A second search on the same view model replaces both lists; with no match, both
            // carry the same not-found text.
            await StandIn.Until(() => vm.NonPositiveFilms.Tips == "没找到你要的内容...", "the empty results of \"x\"");
            Assert.Empty(vm.PositiveFilms);
            Assert.Equal("没找到你要的内容...", vm.PositiveFilms.Tips);
        }

        // Job 13
        [Fact]
        public async Task SearchPageShowsHotKeywordsAndHistoryUntilCleared()
        {
            var vm = new SearchViewModel();
            vm.AutoLoadCommand.Execute(null);
            await StandIn.Until(() => !vm.IsLoading, "the keywords to load");
            Assert.Equal(10, vm.HotKeywords.Count);
            Assert.Equal("Iron Valley", vm.HotKeywords[0]);
            Assert.Equal(string.Empty, vm.HotKeyTips);

            vm.Keyword = "长河";
            vm.SearchCommand.Execute(null);
            // The searched keyword goes to the head of the history, so FirstOrDefault finds it.
            await StandIn.Until(() => vm.SearchRecords.FirstOrDefault() == "长河", "the keyword to enter the history");

            vm.CleanRecordCommand.Execute(null);
            await StandIn.Until(() => vm.SearchRecords.Count == 0, "the history to clear");
            // A fresh view model reads the history again, so the clear must have been stored and
            // not only applied in memory.
            var reopened = new SearchViewModel();
            reopened.AutoLoadCommand.Execute(null);
            await StandIn.Until(() => !reopened.IsLoading, "the keywords to load again");
            Assert.Empty(reopened.SearchRecords);
            Assert.Equal("没有记录", reopened.SearchRecordTips);
        }

        // Job 14
        [Fact]
        public async Task LoginShowsTheServersRefusalThenSignsIn()
        {
            await StandIn.SignOut();
            var vm = new LoginRegViewModel { LoginAccount = "alice", LoginPassword = "wrong-password" };
            using (var dialogs = new DialogCapture())
            {
                vm.LoginCommand.Execute(null);
                // A refused sign-in shows one dialog; the dialog content and Tips carry the same
                // server code 2 in two different formats.
                await StandIn.Until(() => dialogs.Shown.Count == 1, "the failure dialog");
                Assert.Equal("登录失败", dialogs.Shown[0].Title);
                Assert.Equal("Error:2 密码错误", dialogs.Shown[0].Content);
            }
            Assert.Equal("密码错误, 代码2", vm.Tips);
            Assert.True(vm.HasErrors);

            // The same view model retries with the right password; success clears both Tips and
            // HasErrors.
            vm.LoginPassword = "alice123";
            vm.LoginCommand.Execute(null);
            await StandIn.Until(() => Context.Current.CurrentAccount.IsOnline && vm.Tips == string.Empty, "the sign-in");
            Assert.Equal("alice", Context.Current.CurrentAccount.Username);
            Assert.False(vm.HasErrors);
            // Once signed in, the login command can no longer run.
            Assert.False(vm.LoginCommand.CanExecute(null));
        }

        // Job 15
        [Fact]
        public async Task RegisteringByMailOrPhoneSignsTheNewAccountIn()
        {
            await StandIn.SignOut();
            // The name is r, the first ten of the 32 hex digits of a new Guid and the domain, so
            // each run registers a name not used before.
            string mail = "r" + Guid.NewGuid().ToString("N").Substring(0, 10) + "@example.com";
            var byMail = new LoginRegViewModel { RegAccount = mail, RegPassword = "secret1", RegConfirmPassword = "secret1" };
            byMail.RegCommand.Execute(null);
            await StandIn.Until(() => Context.Current.CurrentAccount.Username == mail && byMail.Tips == string.Empty, "the registration by mail");

            await StandIn.SignOut();
            // Random.Next excludes its upper bound, so the suffix has eight digits and the whole
            // number eleven, starting 139.
            string phone = "139" + new Random().Next(10000000, 99999999);
            // IsEmailAccount false makes the same registration treat RegAccount as a phone number.
            var byPhone = new LoginRegViewModel { IsEmailAccount = false, RegAccount = phone, RegPassword = "secret2", RegConfirmPassword = "secret2" };
            byPhone.RegCommand.Execute(null);
            await StandIn.Until(() => Context.Current.CurrentAccount.Username == phone && byPhone.Tips == string.Empty, "the registration by phone");
            Assert.True(Context.Current.CurrentAccount.IsOnline);
        }

        // Job 16
        [Fact]
        public async Task AccountAreaShowsTheProfileOfWhoeverIsSignedIn()
        {
            await StandIn.SignIn("alice", "alice123");
            // The view model is made after the sign-in and loads the profile by itself, with no
            // command run.
            var vm = new AccountViewModel();
            await StandIn.Until(() => vm.NickName == "Alice" && !vm.IsLoading, "alice's profile");
            Assert.Equal("alice", vm.UserName);
            Assert.True(vm.IsLoggedIn);
            Assert.Equal(12, vm.Level);
            Assert.Equal(3400, vm.Experience);
            Assert.Equal("黄金会员", vm.Grade);
            Assert.True(vm.IsVip);

            // The same view model follows the switch to another account and reloads its profile.
            await StandIn.SignIn("bob", "bob12345");
            await StandIn.Until(() => vm.NickName == "Bob" && !vm.IsLoading, "bob's profile");
            Assert.Equal(3, vm.Level);
            Assert.False(vm.IsVip);
        }

        // Job 17
        [Fact]
        public async Task LoggingOffClearsTheProfileAndTheSavedToken()
        {
            await StandIn.SignIn("13800138000", "phone123");
            var vm = new AccountViewModel();
            await StandIn.Until(() => vm.IsVip && !vm.IsLoading, "the profile");
            Assert.True(vm.LogOffCommand.CanExecute(null));

            vm.LogOffCommand.Execute(null);
            await StandIn.Until(() => !vm.IsLoggedIn && !vm.IsVip, "the log-off");
            // Log-off resets the profile: UserName to null, NickName to empty and Level to 0.
            Assert.Null(vm.UserName);
            Assert.Equal(string.Empty, vm.NickName);
            Assert.Equal(0, vm.Level);
            Assert.False(vm.LogOffCommand.CanExecute(null));

            // Login with no credentials leaves the account offline, which shows the saved token
            // was removed along with the profile.
            await Context.Current.Login();
            Assert.False(Context.Current.CurrentAccount.IsOnline);
        }

        // Job 19
        [Fact]
        public async Task LivePageShowsSlidesSchedulesChannelsAndAChannelsProgrammes()
        {
            var vm = new LiveCategoryViewModel();
            vm.AutoLoadCommand.Execute(null);
            await StandIn.Until(() => !vm.IsLoading, "the live page to load");

            Assert.Equal(string.Empty, vm.Tips);
            Assert.Equal(3, vm.SlideItems.Count);
            Assert.Equal(3, vm.Recommends.Count);
            // SportEvents and GameEvents hold groups of events, so SelectMany counts the events
            // across all groups.
            Assert.Equal(3, vm.SportEvents.SelectMany(g => g).Count());
            Assert.Equal(2, vm.GameEvents.SelectMany(g => g).Count());
            Assert.Equal(new[] { "Hunan Local", "Riverside Local" }, vm.LocalTV.Select(c => c.Title));
            Assert.Equal(3, vm.SatelliteTV.Count);

            // The EPG channel is cast to LiveChannel to reach GetParades; a default token is never
            // cancelled.
            var channel = (LiveChannel)await Context.Current.GetEPGChannel(800156);
            var days = await channel.GetParades(default(System.Threading.CancellationToken));
            // Two days of programmes, today and tomorrow, each dated at midnight; tomorrow's
            // fourth programme begins at 18:00.
            Assert.Equal(new[] { DateTime.Today, DateTime.Today.AddDays(1) }, days.Select(d => d.Date));
            Assert.Equal("Night Replay", days[1].Parades[0].Title);
            Assert.Equal(DateTime.Today.AddDays(1).AddHours(18), days[1].Parades[3].BeginTime);
            // The last programme, 22:00 to 24:00, ends on the next day.
            Assert.Equal(DateTime.Today.AddDays(1), days[0].Parades[4].EndTime);
        }

        /// <summary>
        /// The wait ends on either channels or an error, so a failed load fails at once with its
        /// Tips rather than waiting for channels that never come.
        /// </summary>
        internal static async Task<VodCategoryViewModel> LoadCategory(string link)
        {
            var vm = new VodCategoryViewModel();
            vm.Initial(new Uri(link));
            vm.AutoLoadCommand.Execute(null);
            await StandIn.Until(() => vm.VodChannels != null || vm.HasErrors, "the category " + link + " to load");
            Assert.False(vm.HasErrors, vm.Tips);
            return vm;
        }

        /// <summary>
        /// Opens a channel as HalfScreenVodPage does (videoID 0: none asked for).
        /// </summary>
        private static async Task<VodChannelDetailViewModel> OpenChannel(int channelID, int videoID)
        {
            var vm = new VodChannelDetailViewModel();
            if (videoID == 0)
                vm.Initial(channelID);
            else
                vm.Initial(channelID, videoID);
            // IsLoading turns false whether the load worked or not, hence the HasErrors check
            // after the wait.
            vm.LoadCommand.Execute(null);
            await StandIn.Until(() => !vm.IsLoading, "the channel " + channelID + " to load");
            Assert.False(vm.HasErrors, vm.Tips);
            return vm;
        }

        /// <summary>
        /// Called again after a change of account to reload the same video's play info.
        /// </summary>
        private static async Task LoadPlayInfo(VodVideoViewModel video)
        {
            video.LoadCommand.Execute(null);
            await StandIn.Until(() => !video.IsLoading, "the play info of " + video.ID);
            Assert.False(video.HasErrors, video.Tips);
        }

        /// <summary>
        /// Shared by the favourites and history lists through their common SyncViewModel base.
        /// </summary>
        internal static async Task<T> LoadSyncList<T>(T vm) where T : SyncViewModel
        {
            vm.LoadCommand.Execute(null);
            await StandIn.Until(() => !vm.IsLoading, "the list to load");
            Assert.False(vm.HasErrors, vm.Tips);
            return vm;
        }

        /// <summary>
        /// What the toast stand-in writes while the capture lasts.
        /// </summary>
        private sealed class ConsoleCapture : IDisposable
        {
            /// <summary>
            /// Console.Out is read in the field initializer, before the constructor replaces it, so
            /// Dispose can put back the writer in use before.
            /// </summary>
            private readonly TextWriter _original = Console.Out;
            private readonly StringWriter _captured = new StringWriter();
            private readonly TextWriter _writer;

            public ConsoleCapture()
            {
                // Toasts may be written from another thread while the test reads Text, so the
                // StringWriter is written only through a synchronized wrapper.
                _writer = TextWriter.Synchronized(_captured);
                Console.SetOut(_writer);
            }

            /// <summary>The synchronized writer locks itself while writing.</summary>
            public string Text
            {
                get { lock (_writer) return _captured.ToString(); }
            }

            public void Dispose()
            {
                // Only the console is restored; the captured text stays readable after disposal.
                Console.SetOut(_original);
            }
        }
    }
}
