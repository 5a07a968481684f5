/*
 * Loads one page of branch stock from the server and maps the rows to StockInfoModel entries for
 * the stock search view. Besides returning the rows, it writes the total row count back to the
 * request model and the footer totals to the view model. Cost and amount values are replaced with
 * a mask when the user lacks the purchase-price right, but quantities are always shown.
 */
using Newtonsoft.Json.Linq;
using belbebex.wpos.App.Components.PosStock.Model;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.pos.utils;
using belbebex.pos.extension;
using System.Collections.Generic;

namespace belbebex.wpos.App.Components.PosStock.Services
{
    public class StockSearchService
    {
        /// <summary>
        /// A missing or unparseable reply returns an empty list and leaves the totals on the view
        /// model unchanged.
        /// </summary>
        public List<StockInfoModel> GetPageList(StockSearchIndexViewModel viewModel)
        {
            List<StockInfoModel> list = new List<StockInfoModel>();
            string requestData = PosApi.GetStockList(JsonUtil.ObjectToJson(new
            {
                tenantId = CurrUserLogin.PosTenantId,
                branchId = CurrUserLogin.BranchId,
                goodsNameOrCodeLike = viewModel.RequestModel.GoodsNameOrCodeLike,
                isUseHQGoods = (CurrUserLogin.IsUseHQGoods ? 1 : 0),
                currPage = viewModel.RequestModel.CurrPage,
                pageSize = viewModel.RequestModel.PageSize
            }, "yyyy-MM-dd HH:mm:ss"));
            if (!string.IsNullOrEmpty(requestData))
            {
                JObject jObject = JsonUtil.JsonToJObject(requestData);
                if (jObject != null)
                {
                    JObject jObject2 = (JObject)jObject["data"];
                    if (jObject2 != null)
                    {
                        // TotalRows is written back to the request model so the view can work out
                        // how many pages there are.
                        viewModel.RequestModel.TotalRows = jObject2["total"].Obj2Int();
                        JArray jArray = (JArray)jObject2["footer"];
                        // Only the first footer entry is read, and it supplies the totals for the
                        // whole query.
                        if (jArray != null && jArray.Count > 0)
                        {
                            JObject jObject3 = (JObject)jArray[0];
                            if (jObject3 != null)
                            {
                                viewModel.TotalQuantity = jObject3["quantity"].Obj2Decimal();
                                viewModel.TotalCostPrice = GetShowValue(jObject3["avgAmount"].Obj2String());
                                viewModel.TotalAmount = GetShowValue(jObject3["storeAmount"].Obj2String());
                            }
                        }
                        JArray jArray2 = (JArray)jObject2["rows"];
                        if (jArray2 != null && jArray2.Count > 0)
                        {
                            foreach (JToken item in jArray2)
                            {
                                StockInfoModel stockInfoModel = new StockInfoModel();
                                stockInfoModel.CatName = item["categoryName"].Obj2String();
                                stockInfoModel.CostPrice = GetShowValue(item["avgAmount"].Obj2String());
                                stockInfoModel.GoodsCode = item["goodsCode"].Obj2String();
                                stockInfoModel.GoodsName = item["goodsName"].Obj2String();
                                stockInfoModel.StockAmount = GetShowValue(item["storeAmount"].Obj2String());
                                stockInfoModel.StockQuantity = item["quantity"].Obj2Decimal();
                                stockInfoModel.unitName = item["unitName"].Obj2String();
                                stockInfoModel.BarCode = item["barCode"].Obj2String();
                                list.Add(stockInfoModel);
                            }
                        }
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// Returns the value unchanged when the current user has the purchase-price right;
        /// otherwise it returns "***".
        /// </summary>
        public string GetShowValue(string currRowValue)
        {
            string result = string.Empty;
            result = ((!CurrUserLogin.CurrentUserRight.IsPurchasePriceRight) ? "***" : currRowValue);
            return result;
        }
    }
}
