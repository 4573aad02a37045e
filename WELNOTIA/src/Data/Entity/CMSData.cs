/*
 * Record pairing an ID and template ID with an untyped data payload.
 */
namespace WELNOTIA.Data.Entity
{
    public class CMSData
    {
        public string ID { get; set; }
        public string TemplateID { get; set; }
        public object Data { get; set; }

    }
}
