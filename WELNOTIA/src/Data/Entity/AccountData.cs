/*
 * Token and username record for XmlSerializer; element names default to the property names.
 */
using System.Xml.Serialization;

namespace WELNOTIA.Data.Entity
{
    [XmlRoot]
    public class AccountData
    {
        [XmlElementAttribute]
        public string Token { get; set; }

        [XmlElementAttribute]
        public string Username { get; set; }
    }
}
