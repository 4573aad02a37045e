namespace WELNOTIA.Data.Entity
{
    public class CMSRecommendItem
    {
        /// <summary>
        /// 标题
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// 副标题
        /// </summary>
        public string Subtitle { get; set; }

        /// <summary>
        /// 说明文字
        /// </summary>
        public string Overlap { get; set; }

        /// <summary>
        /// 角标图片
        /// </summary>
        public string CornerIcon { get; set; }

        /// <summary>
        /// 封面图片
        /// </summary>
        public string Image { get; set; }

        /// <summary>
        /// PlayChannel
        /// </summary>
        public string Target { get; set; }

        /// <summary>
        /// Link
        /// </summary>
        public string Link { get; set; }
    }
}
