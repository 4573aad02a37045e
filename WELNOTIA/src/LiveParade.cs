/*
 * Builds schedule entries and live events from entity data. LiveParadeList parses one day's date
 * and creates a LiveParade for each item. Each LiveParade combines that date with its own times of
 * day. LiveEvent can be built from either of two entity shapes, and its Status compares its times
 * against the current clock on every read.
 */
using System;
using PE = WELNOTIA.Data.Entity;

namespace WELNOTIA
{
    public class LiveParade
    {
        public DateTime BeginTime { get; private set; }
        public DateTime EndTime { get; private set; }
        public string Title { get; private set; }

        /// <summary>
        /// Only the time of day of each string is used, added to the list's date. A BeginTime of
        /// "20:30" gives that date at 20:30. An end of "00:30" after a 23:30 start, or an end at
        /// the start's time, lands on the next day.
        /// </summary>
        internal LiveParade(PE.Parade data, DateTime date)
        {
            // Convert.ToDateTime parses with the current culture, so the time strings must be
            // readable in that culture.
            DateTime time = Convert.ToDateTime(data.BeginTime);
            this.BeginTime = date.AddTicks(time.TimeOfDay.Ticks);
            time = Convert.ToDateTime(data.EndTime);
            this.EndTime = date.AddTicks(time.TimeOfDay.Ticks);
            if (this.EndTime <= this.BeginTime)
            {
                this.EndTime = this.EndTime.AddDays(1);
            }
            this.Title = data.Title;
        }
    }

    public class LiveParadeList
    {
        public LiveParade[] Parades { get; private set; }

        public DateTime Date { get; private set; }

        internal LiveParadeList(PE.ParadeItems data)
        {
            // If the parsed Date carries a time of day, every parade in the list is shifted by
            // that amount, because each one adds its own time of day to Date.
            this.Date = Convert.ToDateTime(data.Date);
            if (data.Items == null || data.Items.Length == 0)
            {
                this.Parades = new LiveParade[0];
            }
            else
            {
                this.Parades = new LiveParade[data.Items.Length];
                for (int i = 0; i < data.Items.Length; i++)
                {
                    this.Parades[i] = new LiveParade(data.Items[i], Date);
                }
            }
        }
    }

    public class LiveEvent
    {
        public int LiveChannelID { get; private set; }
        public string Title { get; private set; }
        public DateTime BeginTime { get; private set; }
        public DateTime EndTime { get; private set; }
        public Uri Icon { get; private set; }
        public Uri Image { get; private set; }

        /// <summary>
        /// The last three names are aliases that share the first three values, so Pending ==
        /// NotStarted, and ToString on such a value may print either name.
        /// </summary>
        public enum LiveEventState
        {
            NotStarted,
            Live,
            LiveEnd,
            Pending = NotStarted,
            OnPlay = Live,
            End = LiveEnd
        }

        /// <summary>
        /// Takes the channel from the first stream and the icon from the first catalog, so both
        /// lists must have at least one item. Image is left null for this source.
        /// </summary>
        internal LiveEvent(PE.LiveSection data)
        {
            this.LiveChannelID = data.Streams.Items[0].ChannelID;
            this.BeginTime = Convert.ToDateTime(data.StartTime);
            this.EndTime = Convert.ToDateTime(data.EndTime);
            this.Icon = new Uri(data.Catalogs.Items[0].Image);
            this.Title = data.Title;
        }

        /// <summary>
        /// The recommendation's own ID is used as the live channel ID. Both IconUrl and ImageUrl
        /// must be absolute URIs.
        /// </summary>
        internal LiveEvent(PE.CMSLiveRecommend data)
        {
            this.LiveChannelID = data.ID;
            this.Icon = new Uri(data.IconUrl);
            this.BeginTime = Convert.ToDateTime(data.StartTime);
            this.EndTime = Convert.ToDateTime(data.EndTime);
            this.Title = data.Title;
            this.Image = new Uri(data.ImageUrl);
        }

        /// <summary>
        /// Reading Status again later can give a different answer. At exactly BeginTime the event
        /// is Live, and at exactly EndTime it is LiveEnd.
        /// </summary>
        public LiveEventState Status
        {
            get
            {
                if (BeginTime > DateTime.Now)
                {
                    return LiveEventState.NotStarted;
                }
                else if (EndTime > DateTime.Now)
                {
                    return LiveEventState.Live;
                }
                else
                {
                    return LiveEventState.LiveEnd;
                }
            }
        }
    }
}
