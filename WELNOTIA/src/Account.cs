/*
 * Represents an account, either signed in or offline, and keeps lists of sync items for each type,
 * each holding a channel, a video, a title and a position. The IsOnline flag is set only by the
 * three-argument constructor and decides every branch. Online calls go to
 * Context.Current.NetDataProvider with Username and Token. Offline calls read and rewrite the
 * whole local list through Context.Current.StorageProvider. Reading items while online first
 * pushes any locally stored items and clears them, then downloads from the server. An HTTP 401
 * becomes an AccountException, and other HTTP errors are rethrown.
 */
using WELNOTIA.Data.Entity;
using WELNOTIA.Data.Net;
using WELNOTIA.Utility;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Collections.Generic;

namespace WELNOTIA
{
    public class Account
    {
        public String Username { get; private set; }
        internal String Token { get; private set; }
        public String Cookie { get; private set; }
        public bool IsOnline { get; private set; }
        public bool IsBlock { get; private set; }

        /// <summary>
        /// Offline account with no Username or Token, so GetAccountProfile returns null and every
        /// sync call works only on local storage.
        /// </summary>
        internal Account()
        {
            IsOnline = false;
            IsBlock = false;
        }
        /// <summary>
        /// Online account; GetWAYInfo is started without being awaited, so IsBlock can still be
        /// false when the constructor returns and may change later.
        /// </summary>
        internal Account(string username, string token, string cookie)
        {
            Username = username;
            Token = token;
            IsOnline = true;
            IsBlock = false;
            Cookie = cookie;
            GetWAYInfo();
        }
        /// <summary>
        /// Fire-and-forget async void; any exception is swallowed by the empty catch, which leaves
        /// IsBlock at its current value.
        /// </summary>
        private async void GetWAYInfo()
        {
            try
            {
                var cryptor = Context.Current.GenerateWELNOTIACryptor();
                var w = await Context.Current.NetDataProvider.GetWAYInfo(Username, Context.Current.SecurityConfig.DeviceID, cryptor, cryptor.KeyIndex, Context.Current.SecurityConfig.HashSalt);

                // IsBlock is the inverse of the reply's IsCool flag.
                IsBlock = !w.IsCool;
            }
            catch { }

        }

        /// <summary>
        /// 获取账户信息
        /// </summary>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        public async Task<AccountProfile> GetAccountProfile(CancellationToken cancellationToken = default(CancellationToken))
        {
            // An offline account has no token to send, so null is returned instead of throwing.
            if (!IsOnline)
                return null;
            var p = await Context.Current.NetDataProvider.GetUserProfile(Username, Token, cancellationToken);            
            // A nonzero ErrorCode throws before the VIP request is made.
            if (p.ErrorCode != 0)
                throw new AccountException(p.ErrorCode, p.Message);
            var vip = await Context.Current.NetDataProvider.GetVIPStatus(Username, cancellationToken);
            if (vip.ErrorCode != 0)
                throw new AccountException(vip.ErrorCode, vip.Message);
            // The profile is built from both replies.
            return new AccountProfile(p, vip);
        }

        #region 大账户数据同步

        /// <summary>
        /// 同步本地存储的数据
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        private async Task Sync(SyncType type, CancellationToken cancellationToken = default(CancellationToken))
        {
            try
            {
                // Offline there is nothing to push, so local items stay stored until a later
                // online call.
                if (IsOnline)//向服务端同步数据
                {
                    var items = await Context.Current.StorageProvider.GetSyncItem(type);
                    if (items != null && items.Length > 0)
                    {
                        await Context.Current.NetDataProvider.PostSyncItem(Username, Token, items, type,cancellationToken);
                        // The local list is emptied only after PostSyncItem completes; if the post
                        // throws, the items remain for the next attempt.
                        await Context.Current.StorageProvider.SaveSyncItem(new Data.Entity.SyncItem[] { }, type);
                    }
                }
            }
            catch (HttpRequestException ex)
            {
                // A 401 becomes AccountException with code 401 so callers can tell expired
                // credentials apart from other HTTP failures.
                if (ex.StatusCode == System.Net.HttpStatusCode.Unauthorized)
                    throw new AccountException((int)ex.StatusCode, ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// 添加一个同步数据项目
        /// </summary>
        /// <returns></returns>
        public async Task AddSyncItem(
                    int channelID,
                    int videoID,
                    string title,
                    TimeSpan position,
                    SyncType type,
                    CancellationToken cancellationToken = default(CancellationToken)
            )
        {
            // ChannelID is the key used to replace and remove items, so zero is rejected.
            if (channelID == 0)
                throw new ArgumentException();
            // Position is truncated to whole seconds, for example 90.7 s becomes 90. ModifyTime is
            // local time in milliseconds, and GetSyncItems sorts on it.
            var item = new Data.Entity.SyncItem()
            {
                ChannelID = channelID,
                VideoID = videoID,
                Position = (int)position.TotalSeconds,
                Title = title,
                ModifyTime = UnixTimestamp.ToMilliseconds(DateTime.Now),
                VideoType = 3,
                Subtitle = title
            };
            var syncItems = new List<Data.Entity.SyncItem>();
            syncItems.Add(item);

            try
            {
                        
                
                // Online, only this one item is sent; the server call receives no local items.
                if (IsOnline)//直接向服务端发送.
                {
                    await Context.Current.NetDataProvider.PostSyncItem(Username, Token
                        , syncItems.ToArray(), type, cancellationToken);
                }
                else
                {
                    var items = await Context.Current.StorageProvider.GetSyncItem(type);
                    if (items != null && items.Length > 0)
                    {
                        // The new item stays first, and a stored item is kept only if its channel
                        // differs, so each channel keeps one item. For example, stored channels
                        // [5, 7] plus a new item for 5 are saved as [new 5, 7].
                        foreach (var i in items)//删除重复的项目.
                        {
                            if (i.ChannelID != item.ChannelID)
                                syncItems.Add(i);
                        }
                    }
                    // The whole list is rewritten, not appended.
                    await Context.Current.StorageProvider.SaveSyncItem(syncItems.ToArray(), type);

                }
            }
            catch (HttpRequestException ex)
            {
                if (ex.StatusCode == System.Net.HttpStatusCode.Unauthorized)
                    throw new AccountException((int)ex.StatusCode, ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// 删除转换同步数据项目
        /// </summary>
        /// <param name="channelIDs"></param>
        /// <returns></returns>
        public async Task RemoveSyncItem(int[] channelIDs, SyncType type,
            CancellationToken cancellationToken = default(CancellationToken))
        {
            // A null or empty list returns at once, without touching the server or storage.
            if (channelIDs == null || channelIDs.Length == 0)
                return;

            
            try
            {
                if (IsOnline)//直接向服务端删除
                {
                    await Context.Current.NetDataProvider.DeleteSyncItem(
                            Username, Token, channelIDs, type, cancellationToken);
                }

                else
                {
                    var items = new List<Data.Entity.SyncItem>();
                    var syncItems = await Context.Current.StorageProvider.GetSyncItem(type);
                    // If nothing is stored, there is nothing to rewrite.
                    if (syncItems == null || syncItems.Length == 0)
                        return;
                    //去掉传来的频道同类项目
                    foreach (var i in syncItems)
                    {
                        // Every item whose channel appears in channelIDs is dropped; the remainder
                        // replaces the stored list.
                        if (!channelIDs.Contains(i.ChannelID))
                            items.Add(i);
                    }
                    await Context.Current.StorageProvider.SaveSyncItem(
                               items.ToArray(), type);

                }
            }
            catch (HttpRequestException ex)
            {
                if (ex.StatusCode == System.Net.HttpStatusCode.Unauthorized)
                    throw new AccountException((int)ex.StatusCode, ex.Message);
                throw ex;
            }

        }

        /// <summary>
        /// 获取转换会话历史.
        /// </summary>
        /// <param name="type"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        public async Task<SyncItem[]> GetSyncItems(SyncType type,
            CancellationToken cancellationToken = default(CancellationToken))
        {
            try
            {
                if (IsOnline)
                {
                    // Pushing queued local items first makes the downloaded list include changes
                    // made offline.
                    await Sync(type, cancellationToken);
                    var items = await Context.Current.NetDataProvider.GetSyncItem(Username, Token, type
                        , cancellationToken);
                    // A null reply from the server gives null; an empty array gives an empty
                    // result.
                    if (items != null)
                    {
                        SyncItem[] results = new SyncItem[items.Length];
                        // Newest first by ModifyTime; each entry is copied into a new SyncItem
                        // through its constructor.
                        var oItems = items.OrderByDescending(x => x.ModifyTime);
                        for (var i = 0; i < oItems.Count(); i++)
                        {
                            results[i] = new SyncItem(oItems.ElementAt(i));
                        }
                        return results;
                    }
                    return null;
                }
                else
                {
                    // Offline reads the local list and applies the same newest-first ordering and
                    // copying.
                    var items = await Context.Current.StorageProvider.GetSyncItem(type);
                    if (items != null)
                    {
                        SyncItem[] results = new SyncItem[items.Length];
                        var oItems = items.OrderByDescending(x => x.ModifyTime);
                        for (var i = 0; i < oItems.Count(); i++)
                        {
                            results[i] = new SyncItem(oItems.ElementAt(i));
                        }
                        return results;
                    }
                    return null;
                }
            }
            catch (HttpRequestException ex)
            {
                // The same 401 mapping as in the write methods applies to reads.
                if (ex.StatusCode == System.Net.HttpStatusCode.Unauthorized)
                    throw new AccountException((int)ex.StatusCode, ex.Message);
                throw ex;
            }

        }

        #endregion
    }
}
