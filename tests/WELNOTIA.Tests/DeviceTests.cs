/*
 * Tests the core library through the real NetDataProvider and StorageProvider against the StandIn
 * server. Tests cover token sign-in, registration and sync errors, the offline history queue and
 * its upload, choosing a category by link, and reading caches back through a new StorageProvider.
 * The constructor only starts StandIn and, unlike the app test classes, does not wait for a
 * sign-in to end.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Xunit;

namespace WELNOTIA.Tests
{
    /// <summary>
    /// The core library's rules through the real NetDataProvider and StorageProvider, against the
    /// stand-in server.
    /// </summary>
    public class DeviceTests
    {
        public DeviceTests()
        {
            StandIn.Start();
        }

        [Fact]
        public async Task SignsBackInFromTheSavedTokenOnlyWhileOneIsSaved()
        {
            // Signing in and then out leaves no saved token, so Login finds nothing and stays
            // signed out.
            await StandIn.SignIn("bob", "bob12345");
            await StandIn.SignOut();
            Assert.Null(Context.Current.CurrentAccount.Username);
            await Context.Current.Login();
            Assert.Null(Context.Current.CurrentAccount.Username);

            // A fresh sign-in saves the token again, and Login then restores bob from it.
            await StandIn.SignIn("bob", "bob12345");
            await Context.Current.Login();
            Assert.Equal("bob", Context.Current.CurrentAccount.Username);
        }

        [Fact]
        public async Task RegistrationRefusesATakenName()
        {
            // SignInNewUser returns the mail it registered, so registering that mail again must
            // fail, with code 5.
            string mail = await StandIn.SignInNewUser();

            var ex = await Assert.ThrowsAsync<AccountException>(() => Context.Current.Reg(mail, "secret1", LoginType.Email));
            Assert.Equal(5, ex.ErrorCode);
        }

        [Fact]
        public async Task SyncWithAWrongTokenBecomesAccountException401()
        {
            // Built directly with an invalid token; the server's 401 reaches the caller as an
            // AccountException carrying that code.
            var account = new Account("alice", "not-a-token", string.Empty);

            var ex = await Assert.ThrowsAsync<AccountException>(() => account.GetSyncItems(SyncType.Favorite));
            Assert.Equal(401, ex.ErrorCode);
        }

        [Fact]
        public async Task OfflineQueueKeepsOneEntryPerChannelAndIsUploadedOnTheNextOnlineRead()
        {
            await StandIn.SignOut();
            var offline = Context.Current.CurrentAccount;
            // Clears these channels first, so entries left by earlier tests do not change the
            // counts.
            await offline.RemoveSyncItem(new[] { 100101, 100103, 200201 }, SyncType.Recent);
            await offline.AddSyncItem(100101, 1001011, "Harbor Lights", TimeSpan.FromSeconds(30), SyncType.Recent);
            await offline.AddSyncItem(200201, 2002012, "Mountain Town", TimeSpan.FromSeconds(40), SyncType.Recent);
            // A second add for 100101 keeps one entry but moves its position from 30 to 90
            // seconds.
            await offline.AddSyncItem(100101, 1001011, "Harbor Lights", TimeSpan.FromSeconds(90), SyncType.Recent);
            await offline.AddSyncItem(100103, 1001031, "Iron Valley", TimeSpan.Zero, SyncType.Recent);
            await offline.RemoveSyncItem(new[] { 100103 }, SyncType.Recent);

            var queued = await offline.GetSyncItems(SyncType.Recent);
            // After the removal of 100103, two channels are left: 100101 and 200201.
            Assert.Equal(new[] { 100101, 200201 }, queued.Select(i => i.ChannelID).OrderBy(i => i));
            Assert.Equal(TimeSpan.FromSeconds(90), queued.Single(i => i.ChannelID == 100101).Position);

            // Signing in makes the next online read upload the queued entries.
            await StandIn.SignIn("13800138000", "phone123");
            var online = await Context.Current.CurrentAccount.GetSyncItems(SyncType.Recent);
            Assert.Contains(online, i => i.ChannelID == 200201 && i.VideoID == 2002012 && i.Title == "Mountain Town");
            Assert.Contains(online, i => i.ChannelID == 100101 && i.Position == TimeSpan.FromSeconds(90));
            // A new StorageProvider finds the local queue empty, so the upload also cleared it.
            Assert.Empty(await new Device.WINRT.StorageProvider().GetSyncItem(SyncType.Recent));
        }

        [Fact]
        public async Task BuildCategoryChoosesTheCategoryByItsLink()
        {
            Assert.IsType<HomepageCategory>(await Category.BuildCategory(new Uri("app://wph.welnotia.com/v4/home")));
            Assert.IsType<VodCategory>(await Category.BuildCategory(new Uri("app://wph.welnotia.com/v4/cate/movie?type=1")));
            Assert.IsType<SportCategory>(await Category.BuildCategory(new Uri("app://wph.welnotia.com/v4/cate/sports?type=4")));

            // After Load, the VIP category's first group uses template t_slide_1, and every later
            // group has items.
            var vip = Assert.IsType<VIPCategory>(await Category.BuildCategory(new Uri("app://wph.welnotia.com/v4/cate/viptv?type=75099")));
            await vip.Load();
            Assert.Equal("t_slide_1", vip.VIPRecommendGroups[0].TemplateID);
            Assert.True(vip.VIPRecommendGroups.Skip(1).All(g => g.Items.Length > 0));
        }

        [Fact]
        public async Task CachesAreReadBackByANewStorageProvider()
        {
            // The online read fills the cache, so a cache read right after returns the same
            // titles.
            var online = await Context.Current.GetCategories(DataSource.Online);
            var cached = await Context.Current.GetCategories(DataSource.Cache);
            Assert.Equal(online.Select(c => c.Title), cached.Select(c => c.Title));

            var location = new Uri("app://wph.welnotia.com/v4/cate/movie?type=1");
            var loaded = (VodCategory)await Category.BuildCategory(location);
            await loaded.Load();

            // The recommend cache is keyed by the link string and is read back by a separate
            // StorageProvider instance.
            var fromCache = await new Device.WINRT.StorageProvider().GetRecommend(location.ToString());
            Assert.Equal(loaded.RecommendGroups.Select(g => g.Title), fromCache.Select(g => g.Title));
        }

        [Fact]
        public void ASearchReplyWithoutAResultIsAnEmptyResult()
        {
            // A reply with no result gives empty collections rather than null ones.
            var result = Device.WINRT.SearchParsing.GetResult("{\"errorCode\":0,\"message\":\"\"}");
            Assert.Empty(result.SuggestKeywords);
            Assert.Empty(result.Types);
            Assert.Empty(result.Scopes);
        }
    }
}
