using System;

namespace WELNOTIA.Data.Entity
{
    /// <summary>
    /// 影片播放信息
    /// </summary>
    public class PlayInfo
    {
        /// <summary>
        /// 影片校验值
        /// </summary>
        public string Sh { get; set; }

        /// <summary>
        /// 服务器时间
        /// </summary>
        public DateTime St { get; set; }

        /// <summary>
        /// 缓冲时间
        /// </summary>
        public int Bwt { get; set; }

        /// <summary>
        /// 码流比特率
        /// </summary>
        public int Bitrate { get; set; }

        /// <summary>
        /// Rid, ft and Expire carry no documented meaning here, so keep their names and types as
        /// they are.
        /// </summary>
        public string Rid { get; set; }

        public int ft { get; set; }

        /// <summary>
        /// 文件长度(字节)
        /// </summary>
        public ulong FileSize { get; set; }

        /// <summary>
        /// 影片总时间(秒)
        /// </summary>
        public double TotalDuration { get; set; }

        /// <summary>
        /// 密钥
        /// </summary>
        public string Key { get; set; }

        public DateTime Expire { get; set; }

        /// <summary>
        /// 当前分辨率格式
        /// </summary>
        /// <example>
        /// HD,FHD;"HD"-高清，"FHD"-超清
        /// </example>
        public string Format { get; set; }
    }
}
