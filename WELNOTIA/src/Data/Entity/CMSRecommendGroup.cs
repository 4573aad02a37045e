/*
 * A titled recommendation group with its link, source and template ID, holding its entries in the
 * Itmes array.
 */
namespace WELNOTIA.Data.Entity
{
    public class CMSRecommendGroup
    {
        public string Title { get; set; }

        /// <summary>
        /// Open Target
        /// </summary>
        public string Target { get; set; }

        public string Link { get; set; }

        public string Source { get; set; }

        public string TemplateID { get; set; }

        public CMSRecommendItem[] Itmes { get; set; }
    }
}
