namespace WELNOTIA.Data.Entity
{
    /// <summary>
    /// Numeric fields are int, so an empty or non-numeric element fails deserialization.
    /// total_state, which the service leaves empty for a movie, is a string like state.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("v")]
    public class VodChannelDetail
    {
        /// <summary>
        /// 影片ID
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("vid")]
        public int ID { get; set; }

        /// <summary>
        /// 标题
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("title")]
        public string Title { get; set; }

        /// <summary>
        /// 子标题(当前剧集名)
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("subtitle")]
        public string Subtitle { get; set; }

        /// <summary>
        /// 类型(1:影视, 2:电视剧, 3:综艺, 4: 体育, 5: 动漫, , 6: 教育, 7: 新闻, 8: 直播, 9: 游戏, 0: 其它)
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("type")]
        public int TypeID { get; set; }

        /// <summary>
        /// 视频类型(电影,电视剧,综艺,动漫,纪录,体育,少儿,教育,财经,广告,游戏,新闻,直播,其它,预告)
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("vt")]
        public string VideoType { get; set; }

        /// <summary>
        /// 类目ID
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("cataId")]
        public int CategoryID { get; set; }

        /// <summary>
        /// 类目
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("catalog")]
        public string Category { get; set; }

        /// <summary>
        /// 导演
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("director")]
        public string Director { get; set; }

        /// <summary>
        /// 演员
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("act")]
        public string Actor { get; set; }

        /// <summary>
        /// 年份(存储影片发行年份，所有的都精确到年份，如果无，则存入空白字符串)
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("year")]
        public string Year { get; set; }

        /// <summary>
        /// 地区(存储影片发行地域，存储到地区，如果无地区信息，则存入空白字符串)
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("area")]
        public string Area { get; set; }

        /// <summary>
        /// 图像地址
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("imgurl")]
        public string Image { get; set; }

        /// <summary>
        /// 截屏地址
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("sloturl")]
        public string ScreenShort { get; set; }

        /// <summary>
        /// 电视剧当前更新集数 剧集当前更新至?集，综艺显示最新期数，动漫显示最新期数
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("state")]
        public string CurrentEpisode { get; set; }

        /// <summary>
        /// 电视剧总集数 意味着标记的totalNum值只有电视剧/综艺/体育/动画/纪录片/少儿/教育/新闻资讯 这几种类型才有，
        /// 其他类型将会给空值
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("total_state")]
        public string EpisodeCount { get; set; }

        /// <summary>
        /// 主要用于资讯类影片的备注信息 
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("note")]
        public string Note { get; set; }

        /// <summary>
        /// 影视评分(存储形式:原分值扩大10倍，空值表示负的1，非0到10之间的表示0到100之间的一个整数，无精确的0分)
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("mark")]
        public string Mark { get; set; }

        /// <summary>
        /// 热度，代表观看该视频的用户数
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("hot")]
        public string Hot { get; set; }

        /// <summary>
        /// 总播放量，代表该视频的所有用户观看总计播放量
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("PV")]
        public string PV { get; set; }

        /// <summary>
        /// 是否为虚视频，值：0 为非虚视频，1为虚视频
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("virtual")]
        public int Virtual { get; set; }

        /// <summary>
        /// 比特率，包括160k, 400k，800k,1000k,1300k,2000k. 
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("bitrate")]
        public int Bitrate { get; set; }

        /// <summary>
        /// 清晰度，目前包括flu,hd,sd,hdr,cln,f1080hd 五个档次 ，这个档次的数据默认支持5个档次 
        /// 当 对应影片无更高清晰度或者初次入库时，找不到高清源也进行清晰度区分以免造成播放异常 
        /// 所以，根据multirate接口返回列表数据可能会是5个或者更少其他类型取值：BD/蓝光，UHD/超清
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("resolution")]
        public string Resolution { get; set; }

        /// <summary>
        /// 标志？
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("flag")]
        public string Flag { get; set; }

        /// <summary>
        /// 影视时长(分钟)
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("duration")]
        public int DurationMin { get; set; }

        /// <summary>
        /// 影视时长(秒)
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("durationSecond")]
        public int DurationSecond { get; set; }

        /// <summary>
        /// 影视简介
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("content")]
        public string Content { get; set; }

        /// <summary>
        /// 发布日期(格式为UTC时间格式)
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("onlinetime")]
        public string OnlineTime { get; set; }

        /// <summary>
        /// 是否为付费影片
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("pay")]
        public bool IsPay { get; set; }

        /// <summary>
        /// 定价
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("listPrice")]
        public float ListPrice { get; set; }

        /// <summary>
        /// 促销价
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("promotePrice")]
        public float PromotionalPrice { get; set; }

        /// <summary>
        /// VIP价
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("vipPrice")]
        public float VipPrice { get; set; }

        /// <summary>
        /// 购买有效期(单位：分钟)
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("buyTime")]
        public int BuyTime { get; set; }

        /// <summary>
        /// 试看时间(单位:分钟)
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("freeDuration")]
        public int PilotTime { get; set; }

        /// <summary>
        /// 试看集数
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("freeEpNum")]
        public int PilotEpisode { get; set; }

        /// <summary>
        /// 是否VIP影片
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("vip")]
        public bool IsVIP { get; set; }

        /// <summary>
        /// 是否分段影片(0:表示非分段视频，1:表示分段视频)
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("ftAll")]
        public int FtAll { get; set; }

        /// <summary>
        /// 内容类型(9:表示高清分段视频，8:表示高清视频，7:表示标清分段视频，6:表示标清视频)
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("contype")]
        public int ContentType { get; set; }

        /// <summary>
        /// 影片状态(0:正常，1:缺失，2:待上线，3:已下线，默认状态0)
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("vsValue")]
        public int VideoStatus { get; set; }

        /// <summary>
        /// 影片状态标题
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("vsTitle")]
        public string LastVideoTitle { get; set; }

        /// <summary>
        /// 节目单编号
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("programNO")]
        public string ProgramNO { get; set; }

        /// <summary>
        /// video_list2 子节点数量
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("video_list_count")]
        public int VideoCount { get; set; }

        /// <summary>
        /// video_list2 子节点
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("video_list2")]
        public EPGVideos Videos { get; set; }
    }

    /// <summary>
    /// This maps the same fields as VodChannelDetail, but "virtual" is read from "virtualStatus"
    /// here, and it adds nowplay, willplay and playlink2.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("v")]
    public class EPGChannel
    {
        /// <summary>
        /// 通道编号
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("vid")]
        public int ID { get; set; }

        /// <summary>
        /// 默认视频信息
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("playlink2")]
        public EPGVideo DefaultVideo { get; set; }

        /// <summary>
        /// 标题
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("title")]
        public string Title { get; set; }

        /// <summary>
        /// 子标题(当前剧集名)
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("subtitle")]
        public string Subtitle { get; set; }

        /// <summary>
        /// 类型(1:影视, 2:电视剧, 3:综艺, 4: 体育, 5: 动漫, , 6: 教育, 7: 新闻, 8: 直播, 9: 游戏, 0: 其它)
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("type")]
        public int TypeID { get; set; }

        /// <summary>
        /// 视频类型(电影,电视剧,综艺,动漫,纪录,体育,少儿,教育,财经,广告,游戏,新闻,直播,其它,预告)
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("vt")]
        public string VideoType { get; set; }

        /// <summary>
        /// 类目ID
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("cataId")]
        public int CategoryID { get; set; }

        /// <summary>
        /// 类目
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("catalog")]
        public string Category { get; set; }

        /// <summary>
        /// 导演
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("director")]
        public string Director { get; set; }

        /// <summary>
        /// 演员
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("act")]
        public string Actor { get; set; }

        /// <summary>
        /// 年份(存储影片发行年份，所有的都精确到年份，如果无，则存入空白字符串)
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("year")]
        public string Year { get; set; }

        /// <summary>
        /// 地区(存储影片发行地域，存储到地区，如果无地区信息，则存入空白字符串)
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("area")]
        public string Area { get; set; }

        /// <summary>
        /// 图像地址
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("imgurl")]
        public string Image { get; set; }

        /// <summary>
        /// 截屏地址
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("sloturl")]
        public string ScreenShort { get; set; }

        /// <summary>
        /// 电视剧当前更新集数 剧集当前更新至?集，综艺显示最新期数，动漫显示最新期数
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("state")]
        public string CurrentEpisode { get; set; }

        /// <summary>
        /// 电视剧总集数 意味着标记的totalNum值只有电视剧/综艺/体育/动画/纪录片/少儿/教育/新闻资讯 这几种类型才有，
        /// 其他类型将会给空值
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("total_state")]
        public string EpisodeCount { get; set; }

        /// <summary>
        /// 影片状态(0:正常，1:缺失，2:待上线，3:已下线，默认状态0)
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("vsValue")]
        public int VideoStatus { get; set; }

        /// <summary>
        /// 影片状态标题
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("vsTitle")]
        public string LastVideoTitle { get; set; }

        /// <summary>
        /// 主要用于资讯类影片的备注信息 
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("note")]
        public string Note { get; set; }

        /// <summary>
        /// 影视评分(存储形式:原分值扩大10倍，空值表示负的1，非0到10之间的表示0到100之间的一个整数，无精确的0分)
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("mark")]
        public string Mark { get; set; }

        /// <summary>
        /// 热度，代表观看该视频的用户数
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("hot")]
        public string Hot { get; set; }

        /// <summary>
        /// 总播放量，代表该视频的所有用户观看总计播放量
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("PV")]
        public string PV { get; set; }

        /// <summary>
        /// 比特率，包括160k, 400k，800k,1000k,1300k,2000k. 
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("bitrate")]
        public int Bitrate { get; set; }

        /// <summary>
        /// 清晰度，目前包括flu,hd,sd,hdr,cln,f1080hd 五个档次 ，这个档次的数据默认支持5个档次 
        /// 当 对应影片无更高清晰度或者初次入库时，找不到高清源也进行清晰度区分以免造成播放异常 
        /// 所以，根据multirate接口返回列表数据可能会是5个或者更少其他类型取值：BD/蓝光，UHD/超清
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("resolution")]
        public string Resolution { get; set; }

        /// <summary>
        /// 标志？
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("flag")]
        public string Flag { get; set; }

        /// <summary>
        /// 影视时长(分钟)
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("duration")]
        public int DurationMin { get; set; }

        /// <summary>
        /// 影视时长(秒),如果视频尚未入库会返回0值
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("durationSecond")]
        public int DurationSecond { get; set; }

        /// <summary>
        /// 影视简介
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("content")]
        public string Content { get; set; }

        /// <summary>
        /// 发布日期(格式为UTC时间格式)
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("onlinetime")]
        public string OnlineTime { get; set; }

        /// <summary>
        /// 是否VIP影片
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("vip")]
        public bool IsVIP { get; set; }

        /// <summary>
        /// 是否为付费影片
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("pay")]
        public bool IsPay { get; set; }

        /// <summary>
        /// 推荐类型
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("recType")]
        public string RecommendType { get; set; }

        /// <summary>
        /// 是否分段影片(0:表示非分段视频，1:表示分段视频)
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("ftAll")]
        public int FtAll { get; set; }

        /// <summary>
        /// 内容类型(9:表示高清分段视频，8:表示高清视频，7:表示标清分段视频，6:表示标清视频)
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("contype")]
        public int ContentType { get; set; }

        /// <summary>
        /// 是否为虚视频，值：0 为非虚视频，1为虚视频
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("virtualStatus")]
        public int Virtual { get; set; }

        /// <summary>
        /// 当前节目(该节点数据不稳定，map搜索结果不包含)
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("nowplay")]
        public Parade NowPlay { get; set; }
        
        /// <summary>
        /// 即将开始节目(该节点数据不稳定，map搜索结果不包含)
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("willplay")]
        public Parade NextPlay { get; set; }

        /// <summary>
        /// video_list2 子节点
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("video_list2")]
        public EPGVideos Videos { get; set; }
    }

    /// <summary>
    /// Each channel is a repeated "v" element directly under "vlist".
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("vlist")]
    public class EPGChannelList
    {
        /// <summary>
        /// 频道
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("v")]
        public EPGChannel[] Items { get; set; }
    }

    /// <summary>
    /// Every field is an XML attribute, unlike the element-based channel types.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("playlink2")]
    public class EPGVideo
    {
        /// <summary>
        /// 视频ID
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("id")]
        public int ID { get; set; }

        /// <summary>
        /// 视频标题
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("title")]
        public string Title { get; set; }

        /// <summary>
        /// 视频长度(秒)
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("duration")]
        public int Duration { get; set; }

        /// <summary>
        /// 系列片（电视剧/综艺/动漫.....），截图地址
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("sloturl")]
        public string ScreenShort { get; set; }

        /// <summary>
        /// 是否分段影片(0:表示非分段视频，1:表示分段视频)
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("ftAll")]
        public int FtAll { get; set; }

        /// <summary>
        /// 是否付费影片
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("pay")]
        public bool IsPay { get; set; }

        /// <summary>
        /// 视频添加日期(20150508151000)？
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("date")]
        public string Date { get; set; }
    }

    /// <summary>
    /// maxBytes and maxChars are attributes on the list element itself, not on each video.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("video_list2")]
    public class EPGVideos
    {
        /// <summary>
        /// 最大字节数50
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("maxBytes")]
        public int MaxTitleByte { get; set; }

        /// <summary>
        /// 最大字符数
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("maxChars")]
        public int MaxTitleLength { get; set; }

        /// <summary>
        /// 是否为电视剧/综艺/动漫之类
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("isNumber")]
        public bool IsNumber { get; set; }

        /// <summary>
        /// 视频列表
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("playlink2")]
        public EPGVideo[] Items { get; set; }
    }
}
