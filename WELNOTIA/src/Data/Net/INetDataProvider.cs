/*
 * Declares, as one interface, the calls the core library makes to the servers. Every member but
 * the two location getters is asynchronous and returns a Task, and every asynchronous member takes
 * a CancellationToken so a caller can abandon a pending request. Implementations are not shown, so
 * callers depend only on these signatures.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using WELNOTIA.Data.Entity;
using WELNOTIA.Security;

namespace WELNOTIA.Data.Net
{
    /// <summary>
    /// 数据API访问者: every call the core library makes to the servers.
    /// </summary>
    public interface INetDataProvider
    {
        /// <summary>
        /// Unlike the other members, the two location getters return a string at once rather than a
        /// Task, and take no CancellationToken.
        /// </summary>
        string GetCMSCategoriesLocation();
        string GetCMSHomeLocation();
        Task<CMSData[]> GetCMSData(string position, int userLevel, CancellationToken cancellationToken);
        Task<CMSLiveRecommendList> GetLiveRecommendList(string date, CancellationToken cancellationToken);
        Task<WELNOTIA.Data.Entity.EPGChannel> GetEPGChannel(int channelID, int userLevel, CancellationToken cancellationToken);
        Task<EPGChannelList> GetEPGChannelList(int channelTypeID, int pageSize, int pageIndex, int userLevel, bool? isPay, bool? isVip, Dictionary<string, string> extendParam, CancellationToken cancellationToken);
        Task<EPGVideos> GetEPGVideos(int channelID, int userLevel, CancellationToken cancellationToken);
        Task<ParadeList> GetLiveParades(int liveChannelID, int userLevel, string date, int startDate, int endDate, CancellationToken cancellationToken);
        /// <summary>
        /// The CancellationToken comes before argsArray because a params array must be the last
        /// parameter, so callers can list any number of search scopes, or none, after the token.
        /// </summary>
        Task<WELNOTIA.Data.Entity.SearchResult> Search(string keyword, int type, int userLevel, CancellationToken cancellationToken, params SearchScopeArg[] argsArray);
        Task<HotKeywords> GetSearchHotKeywords(int userLevel, int pageIndex, int pageSize, CancellationToken cancellationToken);
        Task<LiveCollectionList> GetLiveCollection(int collectionID, string startDate, string endDate, bool isRecommend, CancellationToken cancellationToken);
        /// <summary>
        /// Returns an array of the same PlayInfo type that PlayInfoParsing.GetResult builds from a
        /// play reply.
        /// </summary>
        Task<WELNOTIA.Data.Entity.PlayInfo[]> GetPlayInfo(int videoID, Guid vvid, int userLevel, CancellationToken cancellationToken);
        Task<VIPTVData> GetVIPTV(int userLevel, CancellationToken cancellationToken);
        Task<VIPTVData> GetVIPTVCover(int userLevel, CancellationToken cancellationToken);
        /// <summary>
        /// This is the only member whose CancellationToken is optional; leaving it out means the
        /// request cannot be cancelled.
        /// </summary>
        Task<WAYInfo> GetWAYInfo(string username, string deviceID, TripleDESCryptor cryptor, int keyIndex, string md5Salt, CancellationToken cancellationToken = default(CancellationToken));
        Task<TokenInfo> GetTokenInfoByUsername(string username, string password, CancellationToken cancellationToken);
        Task<UsernameData> GetUsernameByToken(string token, CancellationToken cancellationToken);
        Task<UserProfile> GetUserProfile(string username, string token, CancellationToken cancellationToken);
        Task<VIPStatusInfo> GetVIPStatus(string uername, CancellationToken cancellationToken);
        /// <summary>
        /// Like GetWAYInfo, takes a TripleDESCryptor and a key index, but no salt, and its token is
        /// required.
        /// </summary>
        Task<TokenInfo> Reg(string username, string password, LoginType type, TripleDESCryptor tripleDESCryptor, int keyIndex, CancellationToken cancellationToken);
        Task<CookieInfo> GetCookie(string username, string token, CancellationToken cancellationToken);
        Task<WELNOTIA.Data.Entity.SyncItem[]> GetSyncItem(string username, string token, SyncType syncType, CancellationToken cancellationToken);
        /// <summary>
        /// PostSyncItem and DeleteSyncItem return a bare Task, so callers learn only whether the
        /// call finished or failed.
        /// </summary>
        Task PostSyncItem(string username, string token, WELNOTIA.Data.Entity.SyncItem[] items, SyncType syncType, CancellationToken cancellationToken);
        Task DeleteSyncItem(string username, string token, int[] channelID, SyncType syncType, CancellationToken cancellationToken);
    }
}
