/*
 * Titled group of CMSTag entries; DefaultTagID is a plain string, not checked against Tags.
 */
namespace WELNOTIA.Data.Entity
{
    public class CMSDimension
    {
        public string ID { get; set; }
        public string Title { get; set; }
        public string DefaultTagID { get; set; }
        public CMSTag[] Tags { get; set; }

    }
}
