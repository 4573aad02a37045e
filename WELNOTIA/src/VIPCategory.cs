/*
 * Keeps the VIP theatre's recommend groups, built from one VIPTVData object that holds covers and
 * tabs. Initial restores them from local storage without calling the base Initial, so only
 * VIPRecommendGroups is filled there. Load runs the base CMS load, fetches the VIP data and its
 * covers in two network requests, merges the covers in, saves the merged data and rebuilds the
 * groups. Both paths build the list the same way: the covers as the first group, then one group
 * per tab that has videos.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

using WELNOTIA.Data.Entity;

namespace WELNOTIA
{
    /// <summary>
    /// VIP剧场类
    /// </summary>
    public class VIPCategory : VodCategory
    {
        /// <summary>
        /// Replaced as a whole by each Initial or Load and null until one of them has completed.
        /// </summary>
        public RecommendGroup[] VIPRecommendGroups { get; private set; }

        public VIPCategory(Uri location) : base(location) { }
        #region async method

        /// <summary>
        /// 初始化VIP分类
        /// </summary>
        /// <returns></returns>
        internal override async Task Initial()
        {
            VIPTVData vipData = await Context.Current.StorageProvider.GetVIPTV();

            var recommendGroupList = new List<RecommendGroup>();
            // If storage returned nothing, the property becomes an empty array rather than keeping
            // earlier groups.
            if (vipData != null)
            {
                if (vipData.Covers != null)
                    recommendGroupList.Add(new RecommendGroup(vipData.Covers));
                if (vipData.Tabs != null && vipData.Tabs.Items != null)
                    foreach (var item in vipData.Tabs.Items)
                    {
                        var rg = new RecommendGroup(item);
                        // A group is built for every tab but kept only when its video list has at
                        // least one item; tabs with 3 videos, 0 videos and a null list give just
                        // one tab group, plus the cover group if covers exist.
                        if (item.VideoList != null && item.VideoList.Items != null && item.VideoList.Items.Length > 0)
                            recommendGroupList.Add(rg);
                    }
            }

            this.VIPRecommendGroups = recommendGroupList.ToArray();
        }

        /// <summary>
        /// 异步加载所有分类数据
        /// </summary>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        public override async Task Load(CancellationToken cancellationToken = default(CancellationToken))
        {
            await base.Load(cancellationToken);

            // Blocked accounts send 0 and others 1, the same flag the base CMS request uses.
            VIPTVData vipData = await Context.Current.NetDataProvider.GetVIPTV(Context.Current.CurrentAccount.IsBlock ? 0 : 1,cancellationToken);
            VIPTVData vipCoverData = await Context.Current.NetDataProvider.GetVIPTVCover(Context.Current.CurrentAccount.IsBlock ? 0 : 1,cancellationToken);
            var recommendGroupList = new List<RecommendGroup>();

            // The covers from the separate request replace those in the main data only when both
            // requests returned something; otherwise the main data keeps its own Covers.
            if (vipCoverData != null && vipData != null)
                vipData.Covers = vipCoverData.Covers;
            // The merged data is saved before the groups are built, even when it is null, and
            // Initial reads this saved copy later.
            await Context.Current.StorageProvider.SaveVIPTV(vipData);


            if (vipData != null)
            {
                if (vipData.Covers != null)
                    recommendGroupList.Add(new RecommendGroup(vipData.Covers));
                if (vipData.Tabs != null && vipData.Tabs.Items != null)
                    foreach (var item in vipData.Tabs.Items)
                    {
                        var rg = new RecommendGroup(item);
                        if (item.VideoList != null && item.VideoList.Items != null && item.VideoList.Items.Length > 0)
                            recommendGroupList.Add(rg);
                    }
            }

            this.VIPRecommendGroups = recommendGroupList.ToArray();
        }

        #endregion
    }
}
