/*
 * Plain data classes for a stock query result broken down by branch. OrgStock carries the success
 * flag, code and timestamp around an OrgStockData, which pairs a StockFooter total with a list of
 * per-branch OrgStockInfo rows. Property names are lower camel case, and every scalar, quantity
 * included, is a string or bool, so callers parse numbers themselves.
 */
using log4net;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace belbebex.wpos.App.POS.PosStock
{
    /// <summary>
    /// Envelope for one query result, with the payload in data.
    /// </summary>
    public class OrgStock
    {
        /// <summary>  
        /// 时间戳  
        /// </summary>  
        public string timestamp
        {
            get; set;
        }
        /// <summary>  处理成功返回true
        /// 
        /// </summary>  
        public bool isSuccess
        {
            get; set;
        }
        /// <summary>  
        /// 返回编码
        /// </summary>  
        public String code
        {
            get; set;
        }
        /// <summary>  
        /// 返回数据
        /// </summary>  
        public OrgStockData data
        {
            get; set;
        }
    }

    /// <summary>
    /// footer carries the total and list the rows for each branch; both share the same four fields.
    /// </summary>
    public class OrgStockData
    {
        public StockFooter footer
        {
            get; set;
        }
        public List<OrgStockInfo> list
        {
            get; set;
        }
    }

    public class StockFooter
    {
        /// <summary>
        /// 门店ID
        /// </summary>
        public string branchId
        {
            get; set;
        }
        /// <summary>
        /// 门店编码
        /// </summary>
        public string branchCode
        {
            get; set;
        }
        /// <summary>
        /// 门店名称
        /// </summary>
        public string branchName
        {
            get; set;
        }
        /// <summary>
        /// 总库存数量
        /// </summary>
        public string quantity
        {
            // Kept as text; parse it before summing or comparing.
            get; set;
        }
    }

    /// <summary>
    /// One branch's row, with the same shape as StockFooter.
    /// </summary>
    public class OrgStockInfo
    {
        /// <summary>
        /// 门店ID
        /// </summary>
        public string branchId
        {
            get; set;
        }
        /// <summary>
        /// 门店编码
        /// </summary>
        public string branchCode
        {
            get; set;
        }
        /// <summary>
        /// 门店名称
        /// </summary>
        public string branchName
        {
            get; set;
        }
        /// <summary>
        /// 总库存数量
        /// </summary>
        public string quantity
        {
            get; set;
        }
    }
}
