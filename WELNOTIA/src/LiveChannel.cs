/*
 * A live channel that records the titles of the current and next programme and fetches its
 * programme schedule on request, wrapping each returned day in a LiveParadeList.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using PE = WELNOTIA.Data.Entity;
using WELNOTIA.Data.Net;
using System.Collections.Generic;

namespace WELNOTIA
{
    public class LiveChannel : EPGChannel
    {
        internal LiveChannel(PE.EPGChannel data)
            : base(data)
        {
            // NowPlay and NextPlay must both be non-null, or construction throws.
            this.CurrentPlay = data.NowPlay.Title;
            this.NextPlay = data.NextPlay.Title;

        }

        public string CurrentPlay { get; private set; }
        public string NextPlay { get; private set; }

        public async Task<LiveParadeList[]> GetParades(CancellationToken cancellationToken)
        {
            // The date is today in local time, formatted as yyyy-MM-dd. The block flag is 0 for a
            // blocked account and 1 otherwise.
            var data = await Context.Current.NetDataProvider.GetLiveParades(this.ID, Context.Current.CurrentAccount.IsBlock ? 0 : 1, DateTime.Now.ToString("yyyy-MM-dd"), 0, 2, cancellationToken);
            // A missing or empty response yields an empty array rather than null.
            if (data == null || data.Parades == null || data.Parades.Length == 0)
            {
                return new LiveParadeList[0];
            }
            var paradeLists = new List<LiveParadeList>();
            foreach (var item in data.Parades)
            {
                paradeLists.Add(new LiveParadeList(item));
            }
            return paradeLists.ToArray();
        }
    }
}
