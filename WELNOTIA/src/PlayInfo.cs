namespace WELNOTIA
{
    using System;

    /// <summary>
    /// 播放地址: one quality of a video.
    /// </summary>
    public class PlayInfo
    {
        /// <summary>
        /// 清晰度 0-3 (流畅, 高清, 超清, 蓝光)
        /// </summary>
        public int Ft { get; private set; }

        public DateTime Expiration { get; private set; }

        /// <summary>
        /// The stream on the host the play server named: http://{Sh}/{Rid}?key={Key}
        /// </summary>
        public Uri PlayUri { get; private set; }

        internal PlayInfo(WELNOTIA.Data.Entity.PlayInfo data)
        {
            this.Ft = data.ft;
            this.Expiration = data.Expire;
            this.PlayUri = new Uri("http://" + data.Sh + "/" + Uri.EscapeDataString(data.Rid ?? string.Empty) + "?key=" + Uri.EscapeDataString(data.Key ?? string.Empty));
        }
    }
}
