// 云端后台替身（无法获得的云服务器的替身）的库存接口：结账前的库存校验，按存储中商户 stock 表里
// 各门店每种商品的库存数量（{"branchId":2001,"goodsId":100,"quantity":100}）作答。
using System;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace CloudStandIn
{
    public class StockApi
    {
        /// <summary>
        /// 库存校验（rest/storeWS/queryIsAllowSell，paramsJson={"goodsInfo":[{"id":"100","quantity":2}]}）：
        /// 收银机所在门店允许负库存销售时全部放行；否则 data 列出本门店库存不够所要数量的商品及其剩余数量。
        /// 本门店 stock 里没有记录的商品不管库存。
        /// </summary>
        public JObject QueryIsAllowSell(JObject tenant, JObject pos, string paramsJson)
        {
            var shortGoods = new JArray();
            string allowNegative = CloudStore.Str(CloudStore.BranchOf(tenant, pos)?["isAllowNegativeStockSell"]);
            if (allowNegative == "" || allowNegative == "0" || allowNegative.Equals("false", StringComparison.OrdinalIgnoreCase))
            {
                string branchId = CloudStore.Str(pos["branchId"]);
                foreach (var wanted in JObject.Parse(paramsJson ?? "{}")["goodsInfo"] ?? new JArray())
                {
                    string goodsId = CloudStore.Str(wanted["id"]);
                    var stock = CloudStore.Items(tenant, "stock").FirstOrDefault(s =>
                        CloudStore.Str(s["branchId"]) == branchId && CloudStore.Str(s["goodsId"]) == goodsId);
                    if (stock != null && (decimal)stock["quantity"] < (decimal)wanted["quantity"])
                    {
                        shortGoods.Add(new JObject { ["goodsId"] = goodsId, ["quantity"] = stock["quantity"] });
                    }
                }
            }
            return new JObject { ["result"] = "SUCCESS", ["isSuccess"] = true, ["data"] = shortGoods };
        }
    }
}
