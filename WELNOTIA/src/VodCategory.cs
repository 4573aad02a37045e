/*
 * Models a video-on-demand category addressed by a URI whose query may carry a type= value used as
 * the default EPG type. Initial restores recommend groups from local storage keyed by the location
 * string. Load fetches CMS data from the network, turns its recommend groups into RecommendGroup
 * objects, saves them under the same key and builds the Filter from a dimension array.
 * GetEpgChannel requires a finished Load and requests one page of channels, shaped by the filter's
 * selected tags.
 */
using WELNOTIA.Data.Entity;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace WELNOTIA
{
    public class VodCategory : Category
    {
        /// <summary>
        /// Zero unless the query has a type= pair; type= filter tags override it per request
        /// without changing this field.
        /// </summary>
        private int _defaultEPGTypeID;

        public bool IsLoad { get; private set; }

        /// <summary>
        /// 所有视频推荐分类
        /// </summary>
        public RecommendGroup[] RecommendGroups { get; private set; }

        /// <summary>
        /// 视频筛选标签
        /// </summary>
        public Filter Filter { get; private set; }

        #region async method

        internal VodCategory(Uri location) : base(location)
        {
            // Remove drops the leading '?' and throws when the URI has no query at all.
            var pairs = this.Location.Query.Remove(0, 1).Split('&');
            foreach (var pair in pairs)
            {
                // For "?type=12&x=1" this stores 12; if type= appears twice the last value wins,
                // and a non-numeric value makes Convert.ToInt32 throw.
                if (pair.StartsWith("type="))
                    _defaultEPGTypeID = Convert.ToInt32(pair.Split('=')[1]);
            }
        }

        internal override async Task Initial()
        {
            CMSRecommendGroup[] recommendResult = await Context.Current.StorageProvider.GetRecommend(this.Location.ToString());
            // When storage has nothing for this location, RecommendGroups keeps its current value.
            if (recommendResult != null)
            {
                var recommendGroupList = new List<RecommendGroup>();
                foreach (var item in recommendResult)
                    recommendGroupList.Add(new RecommendGroup(item));

                this.RecommendGroups = recommendGroupList.ToArray();
            }

        }

        /// <summary>
        /// 异步加载所有分类数据
        /// </summary>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        public override async Task Load(CancellationToken cancellationToken = default(CancellationToken))
        {
            CMSData[] cmsResult = await Context.Current.NetDataProvider.GetCMSData(this.Location.ToString(), Context.Current.CurrentAccount.IsBlock ? 0 : 1, cancellationToken);

            var recommendGroupList = new List<RecommendGroup>();
            var recommendResultList = new List<CMSRecommendGroup>();
            // Data that is neither a recommend group nor a dimension array is ignored; only the
            // first dimension array builds a Filter, and because Filter is never reset, later Load
            // calls keep the existing filter and its selected tags.
            foreach (var cmsData in cmsResult)
                if (cmsData.Data != null)
                    if (cmsData.Data is CMSRecommendGroup)
                    {
                        var item = cmsData.Data as CMSRecommendGroup;
                        recommendResultList.Add(item);
                        recommendGroupList.Add(new RecommendGroup(item));
                    }
                    else if (cmsData.Data is CMSDimension[] && this.Filter == null)
                        this.Filter = new Filter(cmsData.Data as CMSDimension[]);

            // Only the recommend groups are cached; the filter is rebuilt from the network.
            await Context.Current.StorageProvider.SaveRecommend(this.Location.ToString(), recommendResultList.ToArray());

            this.RecommendGroups = recommendGroupList.ToArray();

            // Set only after the fetch and save succeed, so an exception earlier leaves it false.
            this.IsLoad = true;
        }

        /// <summary>
        /// 异步取得单页节目列表
        /// </summary>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        public async Task<VodChannel[]> GetEpgChannel(int pageSize, int pageIndex, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Throws until Load has completed at least once.
            if (this.IsLoad == false)
                throw new InvalidOperationException();

            int defaultEpgTypeId = this._defaultEPGTypeID;
            var tagParam = new System.Collections.Generic.Dictionary<string, string>();
            // A type= tag replaces the EPG type id, and other key=value tags are grouped by key,
            // with values for the same key joined without a separator, so ntag=a and ntag=b send
            // "ab"; tags without '=' are ignored.
            foreach (var tag in this.Filter != null ? this.Filter.SelectedTags : new Filter.Tag[0])
                if (tag.Param.StartsWith("type="))
                {
                    var paramArr = tag.Param.Split('=');
                    defaultEpgTypeId = Convert.ToInt32(paramArr[1]);
                }
                else if (tag.Param.Contains('='))
                {
                    var paramArr = tag.Param.Split('=');
                    if (paramArr[0] == "ntag")
                    {
                        if (tagParam.ContainsKey("ntag"))
                            tagParam["ntag"] += paramArr[1];
                        else
                            tagParam.Add("ntag", paramArr[1]);
                    }
                    else
                    {
                        if (tagParam.ContainsKey(paramArr[0]))
                            tagParam[paramArr[0]] += paramArr[1];
                        else
                            tagParam.Add(paramArr[0], paramArr[1]);
                    }
                }

            VodChannel[] dramaList;
            // A request for 500 items sends 200.
            if (pageSize > 200)//接口最大是200
                pageSize = 200;

            EPGChannelList result = await Context.Current.NetDataProvider.GetEPGChannelList(defaultEpgTypeId, pageSize, pageIndex, Context.Current.CurrentAccount.IsBlock ? 0 : 1, null, null, tagParam, cancellationToken);

            // A missing or empty response yields an empty array, never null, and each returned
            // item becomes one VodChannel in the same order.
            if (result == null || result.Items == null || result.Items.Length == 0)
                dramaList = new VodChannel[0];
            else
            {
                dramaList = new VodChannel[result.Items.Length];

                for (int i = 0; i < result.Items.Length; i++)
                    dramaList[i] = new VodChannel(result.Items[i]);
            }
            return dramaList;
        }

        #endregion
    }
}
