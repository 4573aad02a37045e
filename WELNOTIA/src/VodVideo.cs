namespace WELNOTIA
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Threading;
    using System.Threading.Tasks;

    public class VodVideo
    {
        public int ID { get; private set; }

        public string Title { get; private set; }

        public Uri ScreenShort { get; private set; }

        /// <summary>
        /// 添加日期; default(DateTime) when the date is missing or unreadable.
        /// </summary>
        public DateTime Date { get; private set; }

        /// <summary>
        /// data must not be null, because its members are read with no check.
        /// </summary>
        internal VodVideo(WELNOTIA.Data.Entity.EPGVideo data)
        {
            this.ID = data.ID;
            this.Title = data.Title;
            // ScreenShort stays null unless the value is an absolute, well-formed URI. This way
            // blank or relative values never reach the Uri constructor, which would throw.
            if (!string.IsNullOrWhiteSpace(data.ScreenShort) && Uri.IsWellFormedUriString(data.ScreenShort, UriKind.Absolute))
            {
                this.ScreenShort = new Uri(data.ScreenShort);
            }

            DateTime date;
            // The exact compact form is tried first, then a culture-dependent parse. If both fail,
            // Date keeps its default value.
            if (DateTime.TryParseExact(data.Date, "yyyyMMddHHmmss", CultureInfo.InvariantCulture, DateTimeStyles.None, out date) || DateTime.TryParse(data.Date, out date))
            {
                this.Date = date;
            }
        }

        /// <summary>
        /// Play info is looked up through Context.Current by this episode's ID.
        /// </summary>
        public Task<PlayInfo[]> GetPlayInfo(CancellationToken cancellationToken = default(CancellationToken))
        {
            return Context.Current.GetPlayInfo(this.ID, cancellationToken);
        }
    }

    /// <summary>
    /// 剧集列表
    /// </summary>
    public class VodVideoCollection
    {
        public IEnumerable<VodVideo> AllVideos { get; private set; }

        public int MaxTitleLength { get; private set; }

        /// <summary>
        /// 是否为电视剧/综艺/动漫之类 (episodes named by number).
        /// </summary>
        public bool IsNumber { get; private set; }

        internal VodVideoCollection(WELNOTIA.Data.Entity.EPGVideos data)
        {
            var videos = new List<VodVideo>();
            // A null data gives an empty collection with MaxTitleLength 0 and IsNumber false.
            if (data != null)
            {
                this.MaxTitleLength = data.MaxTitleLength;
                this.IsNumber = data.IsNumber;
                if (data.Items != null)
                {
                    foreach (var item in data.Items)
                        videos.Add(new VodVideo(item));
                }
            }
            // The videos stay in the order the server listed them.
            this.AllVideos = videos.ToArray();
        }
    }
}
