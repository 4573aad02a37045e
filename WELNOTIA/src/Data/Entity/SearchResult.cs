using System;

namespace WELNOTIA.Data.Entity
{
    /// <summary>
    /// Scopes and Types may each be null when the reply omits them, so check before iterating.
    /// </summary>
    public class SearchResult
    {
        public Scope[] Scopes { get; set; }
        public EPGType[] Types { get; set; }
        public string[] SuggestKeywords { get; set; }

        /// <summary>
        /// ID follows the table below, and 0 means "other", so an unset ID reads as "other" rather
        /// than as no type.
        /// </summary>
        public class EPGType
        {
            /*
             * ID Values
             * 1=电影 MOV
             * 2=剧集 EPS
             * 3=综艺 AMU
             * 4=体育 SPT
             * 5=动漫 MAT
             * 6=教育 EDC
             * 7=新闻 NEW
             * 8=直播 LIV
             * 9=游戏 GAM
             * 0=其他 OTH
             */
            public int ID { get; set; }
            public string Title { get; set; }
        }

        /// <summary>
        /// ScopeType uses its own table, which is offset from EPGType IDs: movies are 2 here but 1
        /// there.
        /// </summary>
        public class Scope
        {
            /*
             * Scope ScopeType Values
             * 0=首页热门搜索
             * 1=默认视频列表，包含电影/剧集/综艺/体育/动漫/教育/新闻/游戏
             * 2=电影
             * 3=剧集
             * 4=综艺
             * 5=体育
             * 6=动漫
             * 7=教育
             * 8=新闻
             * 9=游戏
             */
            public int Count { get; set; }
            public EPGType[] Types { get; set; }
            public int ScopeType { get; set; }
            public Channel[] Channels { get; set; }
        }

        public class Channel
        {
            public int ID { get; set; }
            public int Type { get; set; }
            public string Catalog { get; set; }
            public string Score { get; set; }
            public int DurationSeconds { get; set; }
            public bool IsVip { get; set; }
            public string Title { get; set; }
            public string Description { get; set; }
            public string Actor { get; set; }
            public string Director { get; set; }
            public string Area { get; set; }
            public string Year { get; set; }
            public string Image { get; set; }
            public string ScreenShort { get; set; }
        }
    }
}
