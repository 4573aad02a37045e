namespace WELNOTIA.Data.Entity
{
    /// <summary>
    /// 直播聚合列表根节点
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("collections")]
    public class LiveCollectionList
    {
        /// <summary>
        /// 子节点
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("collection")]
        public LiveCollection[] Items { get; set; }
    }

    /// <summary>
    /// 聚合信息
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("collection")]
    public class LiveCollection
    {
        /// <summary>
        /// 聚合ID
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("id")]
        public int ID { get; set; }

        /// <summary>
        /// 标题
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("title")]
        public string Title { get; set; }

        /// <summary>
        /// 图片地址
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("image")]
        public string ImageUrl { get; set; }

        /// <summary>
        /// 描述
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("discription")]
        public string Description { get; set; }

        /// <summary>
        /// 服务器时间
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("server_time")]
        public string ServerTime { get; set; }

        /// <summary>
        /// 节目单时间段
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("sections")]
        public LiveSections[] SectionsList { get; set; }

    }

    /// <summary>
    /// 节目时段
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("Sections")]
    public class LiveSections
    {
        /// <summary>
        /// 单日日期(格式:2015-01-01)
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("day")]
        public string Date { get; set; }
        
        /// <summary>
        /// 节目列表
        /// </summary>
        [System.Xml.Serialization.XmlElement("section")]
        public LiveSection[] Items { get; set; }
    }

    /// <summary>
    /// 节目信息
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("Section")]
    public class LiveSection
    {
        /// <summary>
        /// 节目单ID
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("id")]
        public int ID { get; set; }

        /// <summary>
        /// 节目开始时间(格式:10:00)
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("start_time")]
        public string StartTime { get; set; }
        /// <summary>
        /// 节目结束时间(格式:12:30:00)
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("end_time")]
        public string EndTime { get; set; }
        /// <summary>
        /// 节目标题
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("title")]
        public string Title { get; set; }

        /// <summary>
        /// 是否为精彩推荐
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("is_recommend")]
        public bool IsRecommend { get; set; }
        
        /// <summary>
        /// 是否为VIP/付费节目
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("vip_pay")]
        public bool IsVIPOrPay { get; set; }

        /// <summary>
        /// 是否为可见节目
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("visible")]
        public bool IsVisible { get; set; }
        
        /// <summary>
        /// 栏目
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("catalogs")]
        public LiveCatalogs Catalogs { get; set; }

        /// <summary>
        /// 源
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("streams")]
        public LiveStreams Streams { get; set; }

        /// <summary>
        /// 栏目列表
        /// </summary>
        [System.Xml.Serialization.XmlRootAttribute("catalogs")]
        public class LiveCatalogs
        {
            /// <summary>
            /// 栏目
            /// </summary>
            [System.Xml.Serialization.XmlElementAttribute("catalog")]
            public LiveCatalog[] Items { get; set; }
        }

        /// <summary>
        /// 栏目信息
        /// </summary>
        [System.Xml.Serialization.XmlRootAttribute("catalog")]
        public class LiveCatalog
        {
            /// <summary>
            /// 栏目ID
            /// </summary>
            [System.Xml.Serialization.XmlAttribute("id")]
            public int ID { get; set; }
            /// <summary>
            /// 栏目标题
            /// </summary>
            [System.Xml.Serialization.XmlElementAttribute("title")]
            public string Title { get; set; }
            /// <summary>
            /// 栏目图片地址
            /// </summary>
            [System.Xml.Serialization.XmlElementAttribute("image")]
            public string Image { get; set; }
        }

        /// <summary>
        /// 播放源列表
        /// </summary>
        [System.Xml.Serialization.XmlRootAttribute("streams")]
        public class LiveStreams
        {
            /// <summary>
            /// 播放源
            /// </summary>
            [System.Xml.Serialization.XmlElementAttribute("stream")]
            public LiveStream[] Items { get; set; }
        }

        /// <summary>
        /// 播放源信息
        /// </summary>
        [System.Xml.Serialization.XmlRootAttribute("stream")]
        public class LiveStream
        {
            /// <summary>
            /// 源ID
            /// </summary>
            [System.Xml.Serialization.XmlElementAttribute("id")]
            public int ID { get; set; }

            /// <summary>
            /// 源标题
            /// </summary>
            [System.Xml.Serialization.XmlElementAttribute("title")]
            public string Title { get; set; }

            /// <summary>
            /// 源播放频道ID
            /// </summary>
            [System.Xml.Serialization.XmlElementAttribute("channel_id")]
            public int ChannelID { get; set; }
        }
    }
}
