using WELNOTIA.Data.Entity;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace WELNOTIA
{
    /// <summary>
    /// CMS分類
    /// </summary>
    public abstract class Category
    {
        /// <summary>
        /// ID
        /// </summary>
        /// <value>The identifier.</value>
        public string ID { get; private set; }

        /// <summary>
        /// API位置 
        /// </summary>
        /// <value>The location.</value>
        public Uri Location { get; private set; }

        /// <summary>Initializes this instance.</summary>
        /// <returns>Task.</returns>
        internal abstract Task Initial();

        /// <summary>Initializes a new instance of the <see cref="Category" /> class.</summary>
        /// <param name="location">The location.</param>
        protected Category(Uri location)
        {
            Location = location;
            // The ID is the last path segment; an address ending in a slash gives "/" as the ID.
            ID = Location.Segments[Location.Segments.Length - 1];
        }

        /// <summary>Loads the specified token.</summary>
        /// <param name="token">The token.</param>
        /// <returns>Task.</returns>
        public abstract Task Load(CancellationToken token = default(CancellationToken));

        /// <summary>產生Category</summary>
        /// <param name="location">The location.</param>
        /// <returns>Category.</returns>
        public static async Task<Category> BuildCategory(Uri location)
        {
            // Order matters: the home page check runs first, so a home address that also carries
            // "?type=" still builds a HomepageCategory.
            if(location.LocalPath.Contains("/v4/home")) //首頁
            {
                var cate = new HomepageCategory(location);
                await cate.Initial();
                return cate;
            }
            else if(location.Query.Contains("?type="))
            {
                Category cate = null;
                //體育類型
                if(location.Segments[3] == "sports")
                {
                    cate = new SportCategory(location);
                }
                else if(location.Segments[3] == "viptv")
                {
                    cate = new VIPCategory(location);
                }
                else
                {
                    cate = new VodCategory(location);
                }

                // Initial runs before the category is returned, so callers receive an instance
                // that is already set up.
                await cate.Initial();
                return cate;
            }
            else if(location.LocalPath.EndsWith("cate/live"))
            {
                // Live categories skip Initial.
                return new LiveCategory();
            }

            // Unrecognised addresses give null, so callers must check the result.
            return null;
        }
    }

    /// <summary>
    /// 分類項目
    /// </summary>
    public class CategoryItem
    {
        /// <summary>
        /// ID
        /// </summary>
        /// <value>The identifier.</value>
        public string ID { get; private set; }

        /// <summary>
        /// 標題
        /// </summary>
        /// <value>The title.</value>
        public string Title { get; private set; }

        /// <summary>
        /// 圖檔
        /// </summary>
        /// <value>The icon.</value>
        public Uri Icon { get; private set; }

        /// <summary>
        /// 目標類別
        /// </summary>
        /// <value>The type of the target.</value>
        public TargetType TargetType { get; private set; }

        /// <summary>
        /// API位置 
        /// </summary>
        /// <value>The location.</value>
        public Uri Location { get; private set; }

        /// <summary>Initializes a new instance of the <see cref="CategoryItem" /> class.</summary>
        /// <param name="data">The data.</param>
        internal CategoryItem(CMSCategory data)
        {
            Title = data.Title;
            // Icon, TargetType and Location stay at their defaults when the source field is empty,
            // so each may be null or the default enum value.
            if(!string.IsNullOrEmpty(data.Icon))
            {
                Icon = new Uri(data.Icon);
            }
            if(string.IsNullOrWhiteSpace(data.Target) == false)
            {
                TargetType = Context.ConvertTargetType(data.Target);
            }
            if(string.IsNullOrWhiteSpace(data.Link) == false)
            {
                Location = new Uri(data.Link);
            }

            if(Location != null)
            {
                // The ID is set only when a link exists; otherwise it stays null.
                ID = Location.Segments[Location.Segments.Length - 1];
            }
        }
    }
}
