/*
 * Hot search keyword list as XML: a keywords root of repeated keyword elements, each with count
 * and type attributes and the keyword itself as element text.
 */
namespace WELNOTIA.Data.Entity
{
    [System.Xml.Serialization.XmlRootAttribute("keyword")]
    public class Keyword
    {
        [System.Xml.Serialization.XmlAttributeAttribute("count")]
        public int Count { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("type")]
        public int TypeID { get; set; }

        [System.Xml.Serialization.XmlTextAttribute]
        public string Content { get; set; }
    }

    [System.Xml.Serialization.XmlRootAttribute("keywords")]
    public class HotKeywords
    {
        [System.Xml.Serialization.XmlElement("keyword")]
        public Keyword[] Items { get; set; }
    }
}
