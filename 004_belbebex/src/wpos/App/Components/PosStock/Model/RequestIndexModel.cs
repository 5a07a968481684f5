/*
 * Query parameters for listing stock bills. They add bill type, branch, status, ids, code filters,
 * employee and online flag to the paging fields of BasePageModel. The date properties have no
 * setters and are computed from the clock on every read. Start dates lie three months before now
 * and end dates are now, each in three formats.
 */
using System;

namespace belbebex.wpos.App.Components.PosStock.Model
{
    public class RequestIndexModel:BasePageModel
    {
        public int billType { get; set; }
        public string branchId { get; set; }
        /// <summary>
        /// 开始日期，yyyy-MM-dd HH:mm:ss
        /// </summary>
        public string startDate2Second {
            get {
                // Every read takes the clock anew, so two reads of a date can differ by the time
                // that passed between them.
                DateTime dt = DateTime.Now;
                // AddMonths keeps the day where it can and otherwise clamps it to the month's end,
                // so 31 May gives 28 or 29 February.
                dt = dt.AddMonths(-3);
                return dt.ToString("yyyy-MM-dd HH:mm:ss");
            }
        }
        /// <summary>
        /// 开始日期，yyyy-MM-dd HH:mm
        /// </summary>
        public string startDate2Minute
        {
            get
            {
                DateTime dt = DateTime.Now;
                dt = dt.AddMonths(-3);
                return dt.ToString("yyyy-MM-dd HH:mm");
            }
        }
        /// <summary>
        /// 开始日期，yyyy-MM-dd
        /// </summary>
        public string startDate2Day
        {
            get
            {
                DateTime dt = DateTime.Now;
                dt = dt.AddMonths(-3);
                return dt.ToString("yyyy-MM-dd");
            }
        }
       
        /// <summary>
        /// 结束日期，yyyy-MM-dd
        /// </summary>
        public string endDate2Day {
            get {
                return DateTime.Now.ToString("yyyy-MM-dd");
            }
        }
        /// <summary>
        /// 结束日期，yyyy-MM-dd HH:mm
        /// </summary>
        public string endDate2Minute
        {
            get
            {
                return DateTime.Now.ToString("yyyy-MM-dd HH:mm");
            }
        }
        /// <summary>
        /// 结束日期，yyyy-MM-dd HH:mm:ss
        /// </summary>
        public string endDate2Second
        {
            get
            {
                return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            }
        }
        public int status { get; set; }
        /// <summary>
        /// 通过搜索按钮未同步的单据已经添加至列表，需要排除这部分单据.
        /// </summary>
        bool isAddTotalItem = true;
        public bool IsAddTotalItem
        {
            get { return isAddTotalItem; }
            set { isAddTotalItem = value; }
        }
        public int localId { get; set; }
        public int remoteId { get; set; }
        public string codeLike { get; set; }
        public string currBillCode { get; set; }

        public int empId { get; set; }

        public bool IsOnline { get; set; }
    }
}
