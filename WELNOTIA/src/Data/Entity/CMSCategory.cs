/*
 * Plain settable record of a category's title, icon, target and link strings.
 */
namespace WELNOTIA.Data.Entity
{
    public class CMSCategory
    {
        public string Title { get; set; }
        public string Icon { get; set; }
        public string Target { get; set; }
        public string Link { get; set; }
    }
}
