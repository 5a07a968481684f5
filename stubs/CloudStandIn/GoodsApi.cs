// 云端后台替身（无法获得的云服务器的替身）的商品接口：无码商品（insertDefaultSaleGoods）、商品新增与修改
// （addGoodsAndMenu，连同条码）、新条码与称重 PLU 的取号，商品库按条码查商品（getGoodsByBarcode，存储的 goodsLibrary），线上点餐沽清（qryGoodsStock/goodsStockSetup，存在商户的
// goodsStock 中），以及上传的销售与退货按收银机所在门店记入商户 stock 中管库存（isStore）商品的库存。
// 商品与条码就是商户 tables 的 Goods、GoodsBarCodeR 行，改过的行记上此刻的 lastUpdateAt，下一次同步就下发。
using System;
using System.Collections.Specialized;
using System.Globalization;
using System.Linq;
using System.Web;
using Newtonsoft.Json.Linq;

namespace CloudStandIn
{
    public class GoodsApi
    {
        /// <summary>收银机认作无码商品的商品编码</summary>
        private const string UncodedGoodsCode = "00000000";

        private readonly CloudStore _store;

        public GoodsApi(CloudStore store)
        {
            _store = store;
        }

        /// <summary>/services 的商品动作（rest/goods/...）；不是商品动作时返回 null</summary>
        public JObject Services(JObject tenant, JObject pos, NameValueCollection param)
        {
            switch (param["appName"] + "/" + param["controllerName"] + "/" + param["actionName"])
            {
                case "rest/goods/insertDefaultSaleGoods":
                    return InsertDefaultSaleGoods(tenant);
                case "rest/goods/addGoodsAndMenu":
                    return AddGoodsAndMenu(tenant, pos, param["paramsJson"]);
                case "rest/goods/getBarCode":
                    return GetBarCode(tenant);
                case "rest/goods/getNextPlu":
                    return GetNextPlu(tenant);
                case "goods/libGoodsQuery/getGoodsByBarcode":
                    return GetGoodsByBarcode(param["paramsJson"]);
            }
            return null;
        }

        /// <summary>无码商品（rest/goods/insertDefaultSaleGoods）：商户还没有编码 00000000 的商品时新建，data 为这一行</summary>
        private JObject InsertDefaultSaleGoods(JObject tenant)
        {
            JObject goods = CloudStore.Table(tenant, "Goods").FirstOrDefault(g => CloudStore.Str(g["goodsCode"]) == UncodedGoodsCode);
            if (goods == null)
            {
                JObject unit = CloudStore.Table(tenant, "GoodsUnit").FirstOrDefault();
                string now = DateTime.Now.ToString(CloudStore.TimeFormat);
                goods = new JObject
                {
                    ["id"] = NextId(tenant, "Goods"), ["goodsCode"] = UncodedGoodsCode, ["goodsName"] = "无码商品", ["barCode"] = "",
                    ["mnemonic"] = "WMSP", ["categoryId"] = 0, ["goodsUnitId"] = unit?["id"] ?? 0, ["goodsUnitName"] = unit?["unitName"] ?? "",
                    ["salePrice"] = 0, ["vipPrice"] = 0, ["purchasingPrice"] = 0, ["isWeigh"] = 0, ["isStore"] = 0, ["goodsStatus"] = 0,
                    ["isChangeprice"] = 1, ["isAllowChangePrice"] = true, ["isAllowVipDiscount"] = true, ["photo"] = "", ["standardName"] = "",
                    ["isDeleted"] = false, ["createAt"] = now, ["lastUpdateAt"] = now
                };
                AddRow(tenant, "Goods", goods);
                _store.Save();
            }
            return new JObject { ["result"] = "SUCCESS", ["isSuccess"] = true, ["data"] = goods };
        }

        /// <summary>
        /// 商品新增与修改（rest/goods/addGoodsAndMenu）：带 id 时改那一行，否则新建一行（商品编码为六位流水）；
        /// barCodeList 中没有 id 的条码新建、有 id 的改，delBarCodeList 中的标为删除。新建的管库存商品按 store 记下本门店的库存。
        /// </summary>
        private JObject AddGoodsAndMenu(JObject tenant, JObject pos, string paramsJson)
        {
            string json = paramsJson ?? "{}";
            JObject args = JObject.Parse(json.TrimStart().StartsWith("{") ? json : HttpUtility.UrlDecode(json));
            string id = CloudStore.Str(args["id"]);
            string now = DateTime.Now.ToString(CloudStore.TimeFormat);
            JObject goods = null;
            if (id != "")
            {
                goods = CloudStore.Table(tenant, "Goods").FirstOrDefault(g => CloudStore.Str(g["id"]) == id);
                if (goods == null)
                {
                    return Fail("商品不存在");
                }
            }
            string barCode = CloudStore.Str(args["barCode"]);
            if (barCode != "" && CloudStore.Table(tenant, "GoodsBarCodeR").Any(b => CloudStore.Str(b["barCode"]) == barCode
                    && CloudStore.Str(b["goodsId"]) != id && !IsTrue(b["isDeleted"])))
            {
                return Fail("条码 " + barCode + " 已被其他商品使用");
            }
            if (goods == null)
            {
                int code = CloudStore.Table(tenant, "Goods").Select(g => CloudStore.ToInt(CloudStore.Str(g["goodsCode"])))
                    .Where(c => c < 1000000).DefaultIfEmpty(0).Max() + 1;
                goods = new JObject
                {
                    ["id"] = NextId(tenant, "Goods"), ["goodsCode"] = code.ToString("000000"), ["mnemonic"] = "", ["photo"] = "", ["standardName"] = "",
                    ["isDeleted"] = false, ["createAt"] = now
                };
                AddRow(tenant, "Goods", goods);
                id = CloudStore.Str(goods["id"]);
                if (IsTrue(args["isStore"]))
                {
                    CloudStore.Add(tenant, "stock", new JObject
                    {
                        ["branchId"] = pos["branchId"], ["goodsId"] = goods["id"], ["quantity"] = CloudStore.Dec(args["store"])
                    });
                }
            }
            goods["goodsName"] = args["goodsName"];
            goods["barCode"] = barCode;
            goods["categoryId"] = CloudStore.ToInt(CloudStore.Str(args["categoryId"]));
            goods["goodsUnitId"] = CloudStore.ToInt(CloudStore.Str(args["goodsUnitId"]));
            goods["goodsUnitName"] = CloudStore.Table(tenant, "GoodsUnit").FirstOrDefault(u => CloudStore.Str(u["id"]) == CloudStore.Str(args["goodsUnitId"]))?["unitName"] ?? "";
            foreach (string price in new[] { "salePrice", "vipPrice", "vipPrice1", "vipPrice2", "vipPrice3", "vipPrice4", "shippingPrice1", "purchasingPrice", "tare", "unitRelation" })
            {
                if (args[price] != null)
                {
                    goods[price] = CloudStore.Dec(args[price]);
                }
            }
            foreach (string flag in new[] { "goodsStatus", "isForPoints", "isTakeout", "isStore", "isWeigh", "isPricetag", "isRecommended", "isNewgood", "isChangeprice", "priceType" })
            {
                goods[flag] = CloudStore.ToInt(CloudStore.Str(args[flag]));
            }
            // 收银机读这两项为 "true"/"false"
            goods["isAllowChangePrice"] = IsTrue(args["isAllowChangePrice"]);
            goods["isAllowVipDiscount"] = IsTrue(args["isAllowVipDiscount"]);
            goods["weighPlu"] = CloudStore.Str(args["weighPlu"]) == "" ? "0" : CloudStore.Str(args["weighPlu"]);
            goods["lastUpdateAt"] = now;

            var barCodes = CloudStore.Table(tenant, "GoodsBarCodeR");
            foreach (JObject deleted in (args["delBarCodeList"] as JArray ?? new JArray()).OfType<JObject>())
            {
                JObject row = barCodes.FirstOrDefault(b => CloudStore.Str(b["id"]) == CloudStore.Str(deleted["id"]));
                if (row != null)
                {
                    row["isDeleted"] = true;
                    row["lastUpdateAt"] = now;
                }
            }
            var kept = (args["barCodeList"] as JArray ?? new JArray()).OfType<JObject>().ToList();
            if (barCode != "" && kept.All(b => CloudStore.Str(b["barCode"]) != barCode))
            {
                kept.Insert(0, new JObject { ["barCode"] = barCode });
            }
            foreach (JObject wanted in kept)
            {
                // 带 id 的是已有的条码（可能改了号），不带的按商品与条码找，找不到就新建
                JObject row = CloudStore.Str(wanted["id"]) != ""
                    ? barCodes.FirstOrDefault(b => CloudStore.Str(b["id"]) == CloudStore.Str(wanted["id"]))
                    : barCodes.FirstOrDefault(b => CloudStore.Str(b["goodsId"]) == id && CloudStore.Str(b["barCode"]) == CloudStore.Str(wanted["barCode"]));
                if (row == null)
                {
                    row = new JObject { ["id"] = NextId(tenant, "GoodsBarCodeR"), ["goodsId"] = goods["id"], ["tenantId"] = CloudStore.Str(tenant["id"]), ["createAt"] = now };
                    AddRow(tenant, "GoodsBarCodeR", row);
                    barCodes.Add(row);
                }
                else if (CloudStore.Str(row["barCode"]) == CloudStore.Str(wanted["barCode"]) && !IsTrue(row["isDeleted"]))
                {
                    continue;
                }
                row["barCode"] = wanted["barCode"];
                row["isDeleted"] = false;
                row["lastUpdateAt"] = now;
            }
            _store.Save();
            return new JObject { ["result"] = "SUCCESS", ["isSuccess"] = true, ["data"] = goods["id"] };
        }

        /// <summary>新条码（rest/goods/getBarCode）：店内码段 200 开头、带校验位、还没有商品用过的第一个 13 位条码</summary>
        private static JObject GetBarCode(JObject tenant)
        {
            var used = CloudStore.Table(tenant, "GoodsBarCodeR").Select(b => CloudStore.Str(b["barCode"]))
                .Concat(CloudStore.Table(tenant, "Goods").Select(g => CloudStore.Str(g["barCode"]))).ToList();
            for (int serial = 1; ; serial++)
            {
                string body = "200" + serial.ToString("000000000");
                int sum = body.Select((c, i) => (c - '0') * (i % 2 == 0 ? 1 : 3)).Sum();
                string code = body + (10 - sum % 10) % 10;
                if (!used.Contains(code))
                {
                    return new JObject { ["result"] = "SUCCESS", ["isSuccess"] = true, ["data"] = code };
                }
            }
        }

        /// <summary>
        /// 商品库按条码查商品（goods/libGoodsQuery/getGoodsByBarcode，paramsJson 的 barcode）：存储的 goodsLibrary 中
        /// 这个条码的 name、price、categoryName、unitName，收银机拿来预填快速建档；查不到时 result 为 "false"，收银员自己填
        /// </summary>
        private JObject GetGoodsByBarcode(string paramsJson)
        {
            string json = paramsJson ?? "{}";
            string barcode = CloudStore.Str(JObject.Parse(json.TrimStart().StartsWith("{") ? json : HttpUtility.UrlDecode(json))["barcode"]).Trim();
            JObject goods = CloudStore.Items(_store.Root, "goodsLibrary").FirstOrDefault(g => barcode != "" && CloudStore.Str(g["barCode"]) == barcode);
            if (goods == null)
            {
                return new JObject { ["result"] = "false", ["isSuccess"] = false, ["message"] = "商品库中没有条码 " + barcode };
            }
            return new JObject
            {
                ["result"] = "true", ["isSuccess"] = true,
                ["data"] = new JObject { ["name"] = goods["name"], ["price"] = goods["price"], ["categoryName"] = goods["categoryName"], ["unitName"] = goods["unitName"] }
            };
        }

        /// <summary>称重 PLU（rest/goods/getNextPlu）：商户商品已用的最大 weighPlu 加一</summary>
        private static JObject GetNextPlu(JObject tenant)
        {
            int next = CloudStore.Table(tenant, "Goods").Select(g => CloudStore.ToInt(CloudStore.Str(g["weighPlu"]))).DefaultIfEmpty(0).Max() + 1;
            return new JObject { ["result"] = "SUCCESS", ["isSuccess"] = true, ["data"] = next.ToString() };
        }

        /// <summary>
        /// 线上点餐沽清：goodsStockSetup 按 goodsStockList（[{goodsId, onlineStockDeductWay, onlineGoodsStock}]）记下本门店各商品的
        /// 扣减方式与数量（1 为按设定数量沽清）；qryGoodsStock 按 goodsIds（逗号分隔）读回 {goodsId, stockDeductWay, stock}。
        /// </summary>
        public JObject OnlineGoodsStock(JObject tenant, JObject pos, NameValueCollection param)
        {
            string branchId = CloudStore.Str(pos["branchId"]);
            if (param["acn"] == "goodsStockSetup")
            {
                string json = param["goodsStockList"] ?? "[]";
                foreach (JObject setup in JArray.Parse(json.TrimStart().StartsWith("[") ? json : HttpUtility.UrlDecode(json)).OfType<JObject>())
                {
                    string goodsId = CloudStore.Str(setup["goodsId"]);
                    JObject row = CloudStore.Items(tenant, "goodsStock").FirstOrDefault(s => CloudStore.Str(s["branchId"]) == branchId && CloudStore.Str(s["goodsId"]) == goodsId);
                    if (row == null)
                    {
                        row = new JObject { ["branchId"] = pos["branchId"], ["goodsId"] = CloudStore.ToInt(goodsId) };
                        CloudStore.Add(tenant, "goodsStock", row);
                    }
                    row["stockDeductWay"] = CloudStore.ToInt(CloudStore.Str(setup["onlineStockDeductWay"]));
                    row["stock"] = CloudStore.ToInt(CloudStore.Str(setup["onlineGoodsStock"]));
                }
                _store.Save();
                return new JObject { ["result"] = "SUCCESS", ["isSuccess"] = true };
            }
            var ids = (param["goodsIds"] ?? "").Split(',').Select(i => i.Trim()).ToList();
            return new JObject
            {
                ["result"] = "SUCCESS", ["isSuccess"] = true,
                ["data"] = new JArray(CloudStore.Items(tenant, "goodsStock").Where(s => CloudStore.Str(s["branchId"]) == branchId && ids.Contains(CloudStore.Str(s["goodsId"])))
                    .Select(s => new JObject { ["goodsId"] = s["goodsId"], ["stockDeductWay"] = s["stockDeductWay"], ["stock"] = s["stock"] }))
            };
        }

        /// <summary>
        /// 销售上传：先交给 PosDataApi 存下；第一次收到的这张单（不是同一 localId 的重传）按收银机所在门店记库存：
        /// 管库存（isStore）的商品，销售减去、退货（整单或行退货标记）加回数量的绝对值，门店没有这件商品的库存记录时新建
        /// </summary>
        public JObject UploadSale(JObject tenant, JObject pos, PosDataApi posData, string json)
        {
            JObject body = null;
            try
            {
                body = JToken.Parse(json ?? "") as JObject;
            }
            catch (Newtonsoft.Json.JsonException)
            {
            }
            string localId = CloudStore.Str(body?["localId"]), saleCode = CloudStore.Str(body?["saleCode"]), posId = CloudStore.Str(pos["id"]);
            bool again = CloudStore.Items(tenant, "uploads").Any(u => CloudStore.Str(u["kind"]) == "sale" && CloudStore.Str(u["posId"]) == posId
                && (localId != "" ? CloudStore.Str(u["localId"]) == localId : saleCode != "" && CloudStore.Str(u["saleCode"]) == saleCode));
            JObject reply = posData.Upload(tenant, pos, "sale", json, "result");
            if (body == null || again || CloudStore.Str(reply["result"]) != "SUCCESS")
            {
                return reply;
            }
            string branchId = CloudStore.Str(pos["branchId"]);
            bool refundSale = IsTrue(body["isRefund"]);
            foreach (JObject line in (body["detailList"] as JArray ?? new JArray()).OfType<JObject>())
            {
                string goodsId = CloudStore.Str(line["goodsId"]);
                JObject goods = CloudStore.Table(tenant, "Goods").FirstOrDefault(g => CloudStore.Str(g["id"]) == goodsId);
                if (goods == null || !IsTrue(goods["isStore"]))
                {
                    continue;
                }
                JObject stock = CloudStore.Items(tenant, "stock").FirstOrDefault(s => CloudStore.Str(s["branchId"]) == branchId && CloudStore.Str(s["goodsId"]) == goodsId);
                if (stock == null)
                {
                    stock = new JObject { ["branchId"] = pos["branchId"], ["goodsId"] = goods["id"], ["quantity"] = 0 };
                    CloudStore.Add(tenant, "stock", stock);
                }
                decimal quantity = Math.Abs(CloudStore.Dec(line["quantity"]));
                stock["quantity"] = CloudStore.Dec(stock["quantity"]) + (refundSale || IsTrue(line["isRefund"]) ? quantity : -quantity);
            }
            _store.Save();
            return reply;
        }

        private static void AddRow(JObject tenant, string tableName, JObject row)
        {
            var tables = (JObject)(tenant["tables"] ?? (tenant["tables"] = new JObject()));
            var rows = (JArray)(tables[tableName] ?? (tables[tableName] = new JArray()));
            rows.Add(row);
        }

        private static int NextId(JObject tenant, string tableName)
        {
            return CloudStore.Table(tenant, tableName).Select(r => CloudStore.ToInt(CloudStore.Str(r["id"]))).DefaultIfEmpty(0).Max() + 1;
        }

        private static bool IsTrue(JToken token)
        {
            string text = CloudStore.Str(token).ToLower();
            return text == "1" || text == "true";
        }

        private static JObject Fail(string message)
        {
            return new JObject { ["result"] = "FAILURE", ["isSuccess"] = false, ["error"] = message, ["message"] = message };
        }
    }
}
