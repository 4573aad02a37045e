/*
 * Tag node whose SubTags array nests further CMSTag nodes, forming a tree of any depth.
 */
namespace WELNOTIA.Data.Entity
{
    public class CMSTag
    {
        public string ID { get; set; }
        public string Title { get; set; }
        public string Param { get; set; }
        public string Position { get; set; }
        public CMSTag[] SubTags { get; set; }
    }
}
