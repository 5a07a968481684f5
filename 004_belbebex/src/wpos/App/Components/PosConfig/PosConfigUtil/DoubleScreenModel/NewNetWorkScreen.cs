/*
 * Models media records for networked screens: NewNetWorkScreen holds a list, and each Data entry
 * carries ids, media type, resource URL, sort code, validity dates and audit fields.
 */
using System;
using System.Collections.Generic;

namespace belbebex.wpos.App.Components.PosConfig.PosConfigUtil.DoubleScreenModel
{
    public class NewNetWorkScreen
    {
        /// <summary>
        /// The public field and the data property share one list, so a change made through either
        /// one shows in both, and the list starts empty rather than null.
        /// </summary>
        public List<Data> mdata = new List<Data>();
        public List<Data> data { get { return mdata; } set { mdata = value; } }
    }
    public class Data
    {
        public string branchId { get; set; }
        public string updatedBy { get; set; }
        public string plays { get; set; }
        public int bannerId { get; set; }
        public DateTime endDate { get; set; }
        public string mediaType { get; set; }
        public int sortCode { get; set; }
        public string content { get; set; }
        public int hits { get; set; }
        public DateTime createdAt { get; set; }
        public DateTime beginDate { get; set; }
        public bool isDeleted { get; set; }
        public string resourceUrl { get; set; }
        public int createdBy { get; set; }
        public string tenantId { get; set; }
        public string name { get; set; }
        public int id { get; set; }
        public string jumptoUrl { get; set; }
        public string useBranchId { get; set; }
        public DateTime updatedAt { get; set; }
    }
}
