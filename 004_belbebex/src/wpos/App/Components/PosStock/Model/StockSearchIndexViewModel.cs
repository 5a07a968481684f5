/*
 * Holds the stock search screen state: the search request, the totals for quantity, cost and stock
 * amount, and the rows of the current page.
 */
using System.Collections.Generic;

namespace belbebex.wpos.App.Components.PosStock.Model
{
    public class StockSearchIndexViewModel
    {
        RequestStockSearchModel requestModel;
        public RequestStockSearchModel RequestModel
        {
            get
            {
                // Created on first access, so the request is never returned as null.
                if (requestModel == null)
                {
                    requestModel = new RequestStockSearchModel();
                }
                return requestModel;
            }
            set { requestModel = value; }
        }
        /// <summary>
        /// 总的数量
        /// </summary>
        decimal totalQuantity;
        public decimal TotalQuantity {
            get {
                return totalQuantity;
            }
            set {
                totalQuantity = value;
            }
        }
        /// <summary>
        /// The cost and amount totals are kept as strings, while the quantity total is a decimal.
        /// </summary>
        string totalCostPrice;
        /// <summary>
        /// 总的成本价
        /// </summary>
        public string TotalCostPrice {
            get
            {
                return totalCostPrice;
            }
            set
            {
                totalCostPrice = value;
            }
        }
        string totalAmount;
        /// <summary>
        /// 总的库存金额
        /// </summary>
        public string TotalAmount {
            get
            {
                return totalAmount;
            }
            set
            {
                totalAmount = value;
            }
        }
        List<StockInfoModel> pageModelList;
        /// <summary>
        /// Unlike RequestModel, this list is not created lazily. It stays null until a page is
        /// assigned, so readers need a null check.
        /// </summary>
        public List<StockInfoModel> PageModelList {
            get {
                return pageModelList;
            }
            set
            {
                pageModelList = value;
            }
        }
    }
}
