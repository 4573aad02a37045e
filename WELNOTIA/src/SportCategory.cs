/*
 * Extends the video-on-demand category with a live-event query: it first runs the base CMS load,
 * then fetches one live collection and flattens its items, their sections and each section's
 * entries into LiveEvent objects, keeping only events that have not yet ended.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

using WELNOTIA.Data.Entity;

namespace WELNOTIA
{
    public class SportCategory : VodCategory
    {
        public SportCategory(Uri location) : base(location) { }

        /// <summary>
        /// 取得直播事件
        /// </summary>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        public async Task<LiveEvent[]> GetLiveEvent(CancellationToken cancellationToken = default(CancellationToken))
        {
            // Running the base load first sets IsLoad, so GetEpgChannel also works on this
            // category afterwards.
            await base.Load(cancellationToken);

            LiveCollectionList result = await Context.Current.NetDataProvider.GetLiveCollection(44, "0", "1", true,cancellationToken);

            var liveEvents = new List<LiveEvent>();

            // A null result, item list, section list or section is skipped at its level, so a
            // partial or empty response gives an empty array instead of an exception.
            if (result != null && result.Items != null)
                foreach (var item in result.Items)
                    if (item != null && item.SectionsList != null)
                    {
                        foreach (var section in item.SectionsList)
                            if (section != null && section.Items != null)
                            {
                                foreach (var el in section.Items)
                                {
                                    var liveEvent = new LiveEvent(el);
                                    // Compared against local time, so an event whose EndTime is
                                    // ten minutes before now is dropped.
                                    if (liveEvent.EndTime > DateTime.Now)
                                        liveEvents.Add(liveEvent);
                                }
                            }
                    }

            return liveEvents.ToArray();
        }
    }
}
