/*
 * Base for paged requests. It holds a total row count, a page size that defaults to 20 and a
 * current page that defaults to 1, and derives the page count from them.
 */
namespace belbebex.wpos.App.Components.PosStock.Model
{
    public class BasePageModel
    {
        /// <summary>
        /// 总记录数
        /// </summary>
        public int TotalRows { get; set; }
        /// <summary>
        /// 每页显示的行数
        /// </summary>
        private int pageSize = 20;
        public int PageSize
        {
            get { return pageSize; }
            set 
            {
                pageSize = value; 
            }
        }
        /// <summary>
        /// 当前页
        /// </summary>
        private int currPage = 1;
        public int CurrPage
        {
            get { return currPage; }
            set { currPage = value; }
        }
        /// <summary>
        /// 总页数
        /// </summary>
        public int PageTotal
        {
            get
            {
                if (PageSize == 0)
                {
                    return 0;
                }
                // Ceiling division: 45 rows at 20 per page gives 45/20 = 2 with remainder 5, so 3
                // pages. Zero rows gives 0, and a PageSize of 0 returns 0 before any division.
                int pageTotal = (int)(TotalRows / PageSize);
                if (TotalRows % PageSize != 0)
                {
                    pageTotal++;
                }
                return pageTotal;
            }
        }
    }
}
