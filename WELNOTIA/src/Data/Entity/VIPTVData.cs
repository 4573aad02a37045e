/*
 * XmlSerializer shapes for a VIP page document: a root element holding a tabs element, each tab
 * with its own vlist of videos, and a list element of cover entries. Deserializing VIPTVData walks
 * root, then tabs/tab/vlist/v for videos and list/c for covers, building every nested object in
 * one pass. Numeric elements such as vid, jumpkind, index and clickid are bound to int, so an
 * empty or non-numeric value there makes deserialization throw; score is kept as a string and is
 * never parsed.
 */
using System;

namespace WELNOTIA.Data.Entity
{
    /// <summary>
    /// Root name c matches the element name VIPCoverList uses for its items, so the same shape also
    /// deserializes as a standalone document.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("c")]
    public class VIPCover
    {
        /// <summary>
        /// ID
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("vid")]
        public int ID { get; set; }

        /// <summary>
        /// 跳转类型？？
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("jumpkind")]
        public int JumpKind { get; set; }

        /// <summary>
        /// 地址
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("url")]
        public string Url { get; set; }

        /// <summary>
        /// 标题
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("title")]
        public string Title { get; set; }

        /// <summary>
        /// 图片地址
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("cover_imgurl")]
        public string Image { get; set; }
    }

    /// <summary>
    /// Covers are repeated c elements directly under list, with no extra wrapper element.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("list")]
    public class VIPCoverList
    {
        /// <summary>
        /// 封面列表
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("c")]
        public VIPCover[] Items { get; set; }
    }

    /// <summary>
    /// Shares the v root name with ParadeList, VodChannelDetail and EPGChannel, so a serializer
    /// must be built for the intended type; the root name alone does not tell them apart.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("v")]
    public class VIPVideo
    {
        /// <summary>
        /// ID
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("vid")]
        public int ID { get; set; }

        /// <summary>
        /// 标题
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("title")]
        public string Title { get; set; }

        /// <summary>
        /// 副标题
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("subtitle")]
        public string Subtitle { get; set; }

        /// <summary>
        /// 图片地址
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("cover_imgurl")]
        public string Image { get; set; }

        /// <summary>
        /// 截屏图片地址
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("sloturl")]
        public string ScreenShort { get; set; }

        /// <summary>
        /// 评分,恒为0
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("score")]
        public string Score { get; set; }
    }

    [System.Xml.Serialization.XmlRootAttribute("vlist")]
    public class VIPVideoList
    {
        /// <summary>
        /// 视频列表
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("v")]
        public VIPVideo[] Items { get; set; }
    }

    /// <summary>
    /// The Items array of VIPTabList keeps document order; nothing in these types sorts tabs by
    /// Index.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("tab")]
    public class VIPTab
    {
        /// <summary>
        /// 排序索引
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("index")]
        public int Index { get; set; }

        /// <summary>
        /// 标签名
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("name")]
        public string Name { get; set; }

        /// <summary>
        /// ID
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("clickid")]
        public int ID { get; set; }

        /// <summary>
        /// 视频列表
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("vlist")]
        public VIPVideoList VideoList { get; set; }
    }

    [System.Xml.Serialization.XmlRootAttribute("tabs")]
    public class VIPTabList
    {
        /// <summary>
        /// 标签
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("tab")]
        public VIPTab[] Items { get; set; }
    }

    /// <summary>
    /// Entry point for a whole VIP page; either child property is left null when its element is
    /// absent.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("root")]
    public class VIPTVData
    {
        /// <summary>
        /// Unlike the flattened arrays in this file, tabs is a wrapper element: the tab items sit
        /// one level further down inside VIPTabList.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("tabs")]
        public VIPTabList Tabs { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("list")]
        public VIPCoverList Covers { get; set; }
    }
}
