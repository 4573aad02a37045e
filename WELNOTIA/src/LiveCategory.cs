/*
 * Builds the data behind the live category page. Load fetches, in order, a recommendation list for
 * today's date, the CMS blocks for this category, two live-event collections and two EPG channel
 * lists, then fills the public arrays from them. The properties have private setters and are
 * assigned only by Load, so they stay null until it has run. Every request is awaited before the
 * next starts and shares the one cancellation token. GetLiveEvent flattens nested collections into
 * events that have not yet ended, and GetLiveChannel wraps each channel item one to one.
 */
using WELNOTIA.Data.Entity;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace WELNOTIA
{
    public class LiveCategory : Category
    {
        public Recommend[] Sliders
        {
            get;
            private set;
        }

        /// <summary>
        /// 直播节目预告
        /// </summary>
        public LiveEvent[] LiveEvents
        {
            get;
            private set;
        }
        /// <summary>
        /// 体育
        /// </summary>
        public LiveEvent[] Sports
        {
            get;
            private set;
        }
        /// <summary>
        /// 游戏
        /// </summary>
        public LiveEvent[] Game
        {
            get;
            private set;
        }
        /// <summary>
        /// 地方台
        /// </summary>
        public LiveChannel[] LocalTV
        {
            get;
            private set;
        }
        /// <summary>
        /// 卫视台
        /// </summary>
        public LiveChannel[] SatelliteTV
        {
            get;
            private set;
        }

        /// <summary>
        /// The fixed app URI goes to the base constructor, and the internal access means only code
        /// in this assembly can create the category.
        /// </summary>
        internal LiveCategory()
            : base(new Uri("app://aph.welnotia.com/v4/cate/live"))
        {

        }

        /// <summary>
        /// The delegate is empty, so this finishes with no effect, and all data comes from Load.
        /// </summary>
        internal override async Task Initial()
        {
            await Task.Run(() =>
            {

            });
        }

        /// <summary>
        /// The date is the local date in year-month-day form. The IsBlock flag is sent as 0 when
        /// set and 1 otherwise, here and again in GetLiveChannel.
        /// </summary>
        public override async Task Load(CancellationToken token = default(CancellationToken))
        {
            //CMS推荐 猜你喜欢
            var liveRecommendList = await Context.Current.NetDataProvider.GetLiveRecommendList(DateTime.Now.ToString("yyyy-MM-dd"), token);
            //cms版块
            var cmsDatas = await Context.Current.NetDataProvider.GetCMSData(Location.ToString(), Context.Current.CurrentAccount.IsBlock ? 0 : 1, token);

            //直播(体育)
            this.Sports = await GetLiveEvent(44, token);
            //直播(游戏)
            this.Game = await GetLiveEvent(5, token);
            //地方台 湖南
            this.LocalTV = await GetLiveChannel(156, token);
            //卫视台 卫视一套
            this.SatelliteTV = await GetLiveChannel(164, token);


            //幻灯片
            List<CMSRecommendGroup> cmsRecommendGroups = new List<CMSRecommendGroup>();
            foreach (var data in cmsDatas)
            {
                // The is-check rejects both null and any other data type, so the cast below cannot
                // yield null.
                if (data.Data != null && data.Data is CMSRecommendGroup)
                {
                    var cmsRecommendGroup = data.Data as CMSRecommendGroup;
                    if (cmsRecommendGroup.TemplateID == "t_slide_1")
                    {
                        cmsRecommendGroups.Add(cmsRecommendGroup);
                        // Only the first group with template "t_slide_1" feeds the slideshow; the
                        // break skips any later match. If none matches, Sliders keeps its previous
                        // value, which is null before the first load.
                        this.Sliders = new RecommendGroup(cmsRecommendGroup).Items;
                        break;
                    }
                }
            }

            //节目预告
            var events = new List<LiveEvent>();
            // If the list or its items are null, LiveEvents becomes an empty array, not null.
            if (liveRecommendList != null && liveRecommendList.Items != null)
            {
                foreach (var item in liveRecommendList.Items)
                {
                    events.Add(new LiveEvent(item));
                }
            }
            this.LiveEvents = events.ToArray();
        }

        private async Task<LiveEvent[]> GetLiveEvent(int id, CancellationToken token)
        {
            // Sends the given id with fixed paging arguments, so each category gets the same
            // request shape.
            var liveCollectionList = await Context.Current.NetDataProvider.GetLiveCollection(id, "0", "3", false, token);

            List<LiveEvent> liveEvents = new List<LiveEvent>();
            // Each nesting level is null-checked, and a null at any level skips that branch
            // without failing the whole list.
            if (liveCollectionList != null && liveCollectionList.Items != null)
            {
                foreach (var liveCollection in liveCollectionList.Items)
                {
                    if (liveCollection != null && liveCollection.SectionsList != null)
                    {
                        foreach (var sections in liveCollection.SectionsList)
                        {
                            if (sections != null && sections.Items != null)
                            {
                                foreach (var section in sections.Items)
                                {
                                    var liveEvent = new LiveEvent(section);
                                    // Only events ending after the current moment are kept. One
                                    // that ends exactly now is dropped, and DateTime.Now is read
                                    // afresh for each item.
                                    if (liveEvent.EndTime > DateTime.Now)
                                    {
                                        liveEvents.Add(liveEvent);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return liveEvents.ToArray();
        }

        private async Task<LiveChannel[]> GetLiveChannel(int channelID, CancellationToken token)
        {
            var epgChannel = await Context.Current.NetDataProvider.GetEPGChannelList(channelID, 100, 1, Context.Current.CurrentAccount.IsBlock ? 0 : 1, false, false, null, token);
            // A null response, null items or zero items all give an empty array, so callers never
            // get null from here.
            if (epgChannel != null && epgChannel.Items != null && epgChannel.Items.Length > 0)
            {
                var channelArray = new LiveChannel[epgChannel.Items.Length];
                // Output index matches input index, so channel order follows the response.
                for (var i = 0; i < epgChannel.Items.Length; i++)
                {
                    channelArray[i] = new LiveChannel(epgChannel.Items[i]);
                }
                return channelArray;
            }

            return new LiveChannel[] { };
        }
    }
}
