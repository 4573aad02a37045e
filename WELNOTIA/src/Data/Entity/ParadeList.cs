/*
 * XmlSerializer shapes for a channel's program schedule: a v root carrying vid, then parade_list
 * groups keyed by a date attribute. Each group holds parade entries whose begin and end times are
 * attributes and whose title is the element text.
 */
namespace WELNOTIA.Data.Entity
{
    [System.Xml.Serialization.XmlRootAttribute("v")]
    public class ParadeList
    {
        /// <summary>
        /// 通道ID
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("vid")]
        public int ID { get; set; }

        /// <summary>
        /// parade_list
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("parade_list")]
        public ParadeItems[] Parades { get; set; }
    }

    [System.Xml.Serialization.XmlRootAttribute("parade_list")]
    public class ParadeItems
    {
        /// <summary>
        /// 日期
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("date")]
        public string Date { get; set; }

        /// <summary>
        /// Repeated parade elements sit directly inside parade_list with no wrapper element.
        /// </summary>
        [System.Xml.Serialization.XmlElement("parade")]
        public Parade[] Items { get; set; }
    }

    /// <summary>
    /// Has no XmlRoot and is also bound to EPGChannel's nowplay and willplay elements; XmlText maps
    /// the element's own text content to Title.
    /// </summary>
    public class Parade
    {
        /// <summary>
        /// 节目结束时间(20150508151000)
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("end_time")]
        public string EndTime { get; set; }

        /// <summary>
        /// 节目开始时间(20150508151000)
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("begin_time")]
        public string BeginTime { get; set; }

        /// <summary>
        /// 节目标题
        /// </summary>
        [System.Xml.Serialization.XmlText]
        public string Title { get; set; }
    }
}
