/*
 * XmlSerializer shapes for a live recommendation feed: a liveList root whose repeated live
 * children each become one CMSLiveRecommend.
 */
namespace WELNOTIA.Data.Entity
{
    [System.Xml.Serialization.XmlRootAttribute("live")]
    public class CMSLiveRecommend
    {
        /// <summary>
        /// The id text must parse as an int or deserialization throws; the time fields stay raw
        /// strings.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("id")]
        public int ID { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("title")]
        public string Title { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("startTime")]
        public string StartTime { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("endTime")]
        public string EndTime { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("img")]
        public string ImageUrl { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("icon")]
        public string IconUrl { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("vtype")]
        public string VType { get; set; }
    }

    [System.Xml.Serialization.XmlRootAttribute("liveList")]
    public class CMSLiveRecommendList
    {
        /// <summary>
        /// XmlElement on an array means the live elements sit directly under liveList, with no
        /// wrapper element between them.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("live")]
        public CMSLiveRecommend[] Items { get; set; }
    }
}
