/*
 * Immutable paging and scope request arguments: values are set once in the constructor and not
 * validated, so zero or negative sizes and indexes pass through.
 */
namespace WELNOTIA.Data.Net
{
    /// <summary>
    /// 搜索返回范围描述
    /// </summary>
    public class SearchScopeArg
    {
        public int PageSize { get; private set; }
        public int PageIndex { get; private set; }
        /// <summary>
        /// 参见 SearchScope.Scopes[x].ScopeType Values
        /// </summary>
        public int ScopeType { get; private set; }

        public SearchScopeArg(int pageSize, int pageIndex, int scopeType)
        {
            this.PageSize = pageSize;
            this.PageIndex = pageIndex;
            this.ScopeType = scopeType;
        }
    }
}
