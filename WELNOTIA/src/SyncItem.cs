namespace WELNOTIA
{
    using System;
    using WELNOTIA.Utility;

    /// <summary>
    /// 同步项目: a favourite or a history entry.
    /// </summary>
    public class SyncItem
    {
        public int ChannelID { get; private set; }

        public int VideoID { get; private set; }

        public string Title { get; private set; }

        public string Subtitle { get; private set; }

        public DateTime ModifyTime { get; private set; }

        public TimeSpan Position { get; private set; }

        public TimeSpan Duration { get; private set; }

        /// <summary>
        /// Video type 4 is a live channel.
        /// </summary>
        public bool IsLive { get; private set; }

        internal SyncItem(WELNOTIA.Data.Entity.SyncItem data)
        {
            this.ChannelID = data.ChannelID;
            this.VideoID = data.VideoID;
            this.Title = data.Title;
            this.Subtitle = data.Subtitle;
            this.ModifyTime = UnixTimestamp.FromMilliseconds(data.ModifyTime);
            this.Position = TimeSpan.FromSeconds(data.Position);
            this.Duration = TimeSpan.FromSeconds(data.Duration);
            this.IsLive = data.VideoType == 4;
        }
    }
}
