// 云端后台替身（无法获得的云服务器的替身）的门店后台接口：电话外卖下单（saveTakeoutOrderByTelPos，记入商户的 orders，
// 订单页照常列出并改状态）、退款单打印回执（listOrderInfoForPos acn=printRefundBillCallBack）、新增分类（rest/baseWebService/saveCat，
// 写进商户 tables 的 CategoryV2，下一次同步下发）、扫码授权（scanAuth/getAuthCode 出授权码与二维码内容，记在 authCodes；
// 店长手机确认无法获得，queryAuthCode 一律回答尚未确认）、条码秤同步（saveOrUpdateScaleInfo、delScaleInfo 记在商户的 scales，
// distributeStatus 的下发结果记在 scaleDistributions），以及会员限购促销（memberGoodsPromotionLimit：由这位会员已上传的销售
// 中这件商品在这个促销下的数量算出累计与当日已购）。
using System;
using System.Collections.Specialized;
using System.Linq;
using System.Web;
using Newtonsoft.Json.Linq;

namespace CloudStandIn
{
    public class BackOfficeApi
    {
        private readonly CloudStore _store;
        private readonly Random _random = new Random();

        public BackOfficeApi(CloudStore store)
        {
            _store = store;
        }

        /// <summary>本文件的接口；不是时返回 null</summary>
        public JObject Handle(string path, JObject tenant, JObject pos, NameValueCollection param)
        {
            if (path == "/o2o/saveTakeoutOrderByTelPos")
                return SaveTakeoutOrder(tenant, pos, param["json"]);
            if (path == "/o2o/listOrderInfoForPos" && param["acn"] == "printRefundBillCallBack")
                return RefundBillPrinted(tenant, pos, param["orderIds"]);
            if (path != "/services")
                return null;
            JObject args = Args(param["paramsJson"]);
            switch (param["appName"] + "/" + param["controllerName"] + "/" + param["actionName"])
            {
                case "rest/baseWebService/saveCat":
                    return SaveCategory(tenant, args);
                case "pos/api/pos/scanAuth/getAuthCode":
                    return GetAuthCode(tenant, args);
                case "pos/api/pos/scanAuth/queryAuthCode":
                    JObject code = CloudStore.Items(tenant, "authCodes").FirstOrDefault(a => CloudStore.Str(a["authCode"]) == CloudStore.Str(args["authCode"]));
                    // 没有这个授权码时 data 为空，收银机显示二维码失效；有的都还没人在手机上确认
                    return new JObject { ["isSuccess"] = true, ["data"] = code == null ? (JToken)"" : new JObject { ["authCode"] = code["authCode"], ["status"] = code["status"] } };
                case "rest/api/erp/device/scale/saveOrUpdateScaleInfo":
                    return SaveScales(tenant, pos, args);
                case "rest/api/erp/device/scale/delScaleInfo":
                    return DeleteScales(tenant, pos, CloudStore.Str(args["ids"]));
                case "rest/api/erp/device/scale/distributeStatus":
                    return DistributeStatus(tenant, pos, args);
                case "pos/api/pos/saleOrder/memberGoodsPromotionLimit":
                    return MemberPromotionLimit(tenant, args);
            }
            return null;
        }

        /// <summary>
        /// 电话外卖（json 为 OrderInfoS：订单头与 JsonMap 中的明细）：按商户订单的最大 id 加一记成本门店的外卖订单（订单号、支付状态
        /// 照收银机送来的，未支付）；门店自己送，记为派送中（3）、来源收银机（orderResource 2），订单页对这样的外卖单才给“结算”，
        /// 收款后“完成”；明细记成 dietOrderDetailShowVoList（单价为实计销售价）
        /// </summary>
        private JObject SaveTakeoutOrder(JObject tenant, JObject pos, string json)
        {
            JObject body = Args(json);
            var lines = (body["JsonMap"] as JArray ?? new JArray()).OfType<JObject>().Where(l => !IsTrue(l["isDeleted"])).ToList();
            if (lines.Count == 0 || CloudStore.Str(body["mobilePhone"]) == "")
            {
                return new JObject { ["success"] = "false", ["msg"] = lines.Count == 0 ? "订单没有明细" : "没有顾客手机号" };
            }
            string now = DateTime.Now.ToString(CloudStore.TimeFormat);
            var order = new JObject
            {
                ["id"] = CloudStore.Items(tenant, "orders").Select(o => CloudStore.ToInt(CloudStore.Str(o["id"]))).DefaultIfEmpty(9000).Max() + 1,
                ["branchId"] = pos["branchId"], ["orderCode"] = body["orderCode"], ["orderMode"] = body["orderMode"] ?? 4,
                ["orderStatus"] = 3, ["payStatus"] = body["payStatus"] ?? 0, ["posCode"] = pos["code"], ["confirmOrderSource"] = "1", ["orderResource"] = "2",
                ["cashier"] = body["cashier"], ["consignee"] = body["consignee"], ["mobilePhone"] = body["mobilePhone"],
                ["vipAddressName"] = body["vipAddressName"], ["allocationDate"] = body["allocationDate"], ["remark"] = body["remark"] ?? "",
                ["vipId"] = body["vipId"], ["amount"] = body["amount"], ["totalAmount"] = body["totalAmount"], ["receivedAmount"] = body["receivedAmount"],
                ["createAt"] = now, ["lastUpdateAt"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"),
                ["dietOrderDetailShowVoList"] = new JArray(lines.Select(l => new JObject
                {
                    ["goodsId"] = l["goodsId"], ["goodsName"] = l["goodsName"], ["price"] = l["salePriceActual"], ["quantity"] = l["quantity"],
                    ["totalPrice"] = l["totalAmount"], ["isPackage"] = IsTrue(l["isPackage"]), ["packageId"] = l["packageId"] ?? 0,
                    ["isFreeOfCharge"] = IsTrue(l["isFreeOfCharge"]), ["specDesc"] = l["tasteName"] ?? ""
                }))
            };
            CloudStore.Add(tenant, "orders", order);
            _store.Save();
            return new JObject { ["success"] = "true", ["msg"] = "下单成功", ["object"] = new JObject { ["id"] = order["id"], ["orderCode"] = order["orderCode"] } };
        }

        /// <summary>退款单打印回执（orderIds 逗号分隔）：本门店已退款（10/3）的订单记为退款单已打印（printRefundBill 2），下一次轮询带回</summary>
        private JObject RefundBillPrinted(JObject tenant, JObject pos, string orderIds)
        {
            var ids = (orderIds ?? "").Split(',').Select(i => i.Trim()).Where(i => i != "").ToList();
            var orders = CloudStore.Items(tenant, "orders").Where(o => ids.Contains(CloudStore.Str(o["id"]))
                && (CloudStore.Str(o["branchId"]) == "" || CloudStore.Str(o["branchId"]) == CloudStore.Str(pos["branchId"]))).ToList();
            if (orders.Count == 0 || orders.Any(o => (int?)o["orderStatus"] != 10 || (int?)o["payStatus"] != 3))
            {
                return Router.Failure(orders.Count == 0 ? "订单不存在：" + orderIds : "订单没有退款，不能记退款单打印");
            }
            foreach (var order in orders)
            {
                order["printRefundBill"] = 2;
                order["lastUpdateAt"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff");
            }
            _store.Save();
            return new JObject { ["result"] = "SUCCESS", ["isSuccess"] = true, ["message"] = "已记录退款单打印" };
        }

        /// <summary>
        /// 新增分类（pid 为 -1 时是一级分类，否则是这个一级分类下的二级分类）：同级不能重名；编码为上级编码加两位同级序号，
        /// 排在同级之后，记上此刻的 lastUpdateAt，下一次同步随 CategoryV2 下发
        /// </summary>
        private JObject SaveCategory(JObject tenant, JObject args)
        {
            string name = CloudStore.Str(args["categoryName"]).Trim();
            string pid = CloudStore.Str(args["pid"]) == "" ? "-1" : CloudStore.Str(args["pid"]);
            var categories = CloudStore.Table(tenant, "CategoryV2").Where(c => !IsTrue(c["isDeleted"])).ToList();
            JObject parent = categories.FirstOrDefault(c => CloudStore.Str(c["id"]) == pid);
            var siblings = categories.Where(c => CloudStore.Str(c["parentId"]) == pid).ToList();
            string error = name == "" ? "分类名不能为空" : pid != "-1" && parent == null ? "上级分类不存在" : pid != "-1" && CloudStore.Str(parent["parentId"]) != "-1" ? "只能在一级分类下新增"
                : siblings.Any(c => CloudStore.Str(c["catName"]) == name) ? "同级已有分类“" + name + "”" : null;
            if (error != null)
            {
                return new JObject { ["result"] = "FAILURE", ["isSuccess"] = false, ["error"] = error, ["message"] = error };
            }
            string now = DateTime.Now.ToString(CloudStore.TimeFormat);
            string prefix = parent == null ? "" : CloudStore.Str(parent["catCode"]);
            int serial = siblings.Select(c => CloudStore.Str(c["catCode"])).Where(c => c.StartsWith(prefix) && c.Length == prefix.Length + 2)
                .Select(c => CloudStore.ToInt(c.Substring(prefix.Length))).DefaultIfEmpty(0).Max() + 1;
            var row = new JObject
            {
                ["id"] = CloudStore.Table(tenant, "CategoryV2").Select(c => CloudStore.ToInt(CloudStore.Str(c["id"]))).DefaultIfEmpty(0).Max() + 1,
                ["catCode"] = prefix + serial.ToString("00"), ["catName"] = name, ["parentId"] = CloudStore.ToInt(pid),
                ["orderId"] = siblings.Select(c => CloudStore.ToInt(CloudStore.Str(c["orderId"]))).DefaultIfEmpty(0).Max() + 1,
                ["categoryType"] = 0, ["isDeleted"] = false, ["createAt"] = now, ["lastUpdateAt"] = now
            };
            ((JArray)tenant["tables"]["CategoryV2"]).Add(row);
            _store.Save();
            return new JObject { ["result"] = "SUCCESS", ["isSuccess"] = true, ["data"] = row };
        }

        /// <summary>扫码授权：为这位收银员要的权限出一个八位授权码，二维码内容是店长手机要扫的授权请求；记在 authCodes，状态 wait</summary>
        private JObject GetAuthCode(JObject tenant, JObject args)
        {
            string authCode;
            do
            {
                authCode = _random.Next(10000000, 100000000).ToString();
            } while (CloudStore.Items(tenant, "authCodes").Any(a => CloudStore.Str(a["authCode"]) == authCode));
            string qrcode = "scanAuth?tenantCode=" + CloudStore.Str(tenant["code"]) + "&authCode=" + authCode + "&resCode=" + HttpUtility.UrlEncode(CloudStore.Str(args["resCode"]));
            CloudStore.Add(tenant, "authCodes", new JObject
            {
                ["authCode"] = authCode, ["qrcode"] = qrcode, ["branchId"] = args["branchId"], ["empId"] = args["empId"], ["resCode"] = args["resCode"],
                ["resName"] = args["resName"], ["status"] = "wait", ["createAt"] = DateTime.Now.ToString(CloudStore.TimeFormat)
            });
            _store.Save();
            return new JObject { ["isSuccess"] = true, ["data"] = new JObject { ["authCode"] = authCode, ["qrcode"] = qrcode } };
        }

        /// <summary>
        /// 条码秤新增与修改（list 中的秤）：id 为本门店已有的秤时改它，id 为 0 时按门店与 IP 找已有的秤，找不到就新建（id 为最大 id 加一）；
        /// data 回答存下的秤（收银机按 IP 取回 id）
        /// </summary>
        private JObject SaveScales(JObject tenant, JObject pos, JObject args)
        {
            string branchId = CloudStore.Str(pos["branchId"]);
            var saved = new JArray();
            foreach (JObject wanted in (args["list"] as JArray ?? new JArray()).OfType<JObject>())
            {
                var scales = CloudStore.Items(tenant, "scales").Where(s => CloudStore.Str(s["branchId"]) == branchId && !IsTrue(s["isDeleted"])).ToList();
                string id = CloudStore.Str(wanted["id"]);
                JObject scale = id != "" && id != "0" ? scales.FirstOrDefault(s => CloudStore.Str(s["id"]) == id)
                    : scales.FirstOrDefault(s => CloudStore.Str(s["ip"]) == CloudStore.Str(wanted["ip"]));
                if (scale == null && id != "" && id != "0")
                {
                    return new JObject { ["isSuccess"] = false, ["message"] = "条码秤不存在：" + id };
                }
                if (scale == null)
                {
                    scale = new JObject { ["id"] = CloudStore.Items(tenant, "scales").Select(s => CloudStore.ToInt(CloudStore.Str(s["id"]))).DefaultIfEmpty(0).Max() + 1 };
                    CloudStore.Add(tenant, "scales", scale);
                }
                foreach (var field in wanted.Properties().Where(p => p.Name != "id" && p.Name != "tenantId"))
                {
                    scale[field.Name] = field.Value;
                }
                scale["branchId"] = pos["branchId"];
                scale["upload"] = true;
                scale["isDeleted"] = false;
                scale["lastUpdateAt"] = DateTime.Now.ToString(CloudStore.TimeFormat);
                saved.Add(scale.DeepClone());
            }
            if (saved.Count == 0)
            {
                return new JObject { ["isSuccess"] = false, ["message"] = "没有条码秤" };
            }
            _store.Save();
            return new JObject { ["isSuccess"] = true, ["data"] = saved };
        }

        /// <summary>条码秤删除（ids 逗号分隔）：本门店的这些秤标为删除；data 为空或出错的原因</summary>
        private JObject DeleteScales(JObject tenant, JObject pos, string ids)
        {
            var wanted = ids.Split(',').Select(i => i.Trim()).Where(i => i != "").ToList();
            var scales = CloudStore.Items(tenant, "scales").Where(s => wanted.Contains(CloudStore.Str(s["id"])) && !IsTrue(s["isDeleted"])
                && CloudStore.Str(s["branchId"]) == CloudStore.Str(pos["branchId"])).ToList();
            if (scales.Count == 0)
            {
                return new JObject { ["isSuccess"] = false, ["data"] = "条码秤不存在：" + ids };
            }
            scales.ForEach(s =>
            {
                s["isDeleted"] = true;
                s["lastUpdateAt"] = DateTime.Now.ToString(CloudStore.TimeFormat);
            });
            _store.Save();
            return new JObject { ["isSuccess"] = true, ["data"] = "" };
        }

        /// <summary>下发结果（id 为下发记录号，status 2 成功、3 失败，result 为说明）：记在 scaleDistributions，同一记录号再报时改写</summary>
        private JObject DistributeStatus(JObject tenant, JObject pos, JObject args)
        {
            string id = CloudStore.Str(args["id"]);
            if (id == "")
            {
                return new JObject { ["isSuccess"] = false, ["message"] = "没有下发记录号" };
            }
            JObject record = CloudStore.Items(tenant, "scaleDistributions").FirstOrDefault(d => CloudStore.Str(d["id"]) == id);
            if (record == null)
            {
                record = new JObject { ["id"] = id, ["branchId"] = pos["branchId"] };
                CloudStore.Add(tenant, "scaleDistributions", record);
            }
            record["status"] = CloudStore.ToInt(CloudStore.Str(args["status"]));
            record["result"] = args["result"];
            record["posCode"] = pos["code"];
            record["lastUpdateAt"] = DateTime.Now.ToString(CloudStore.TimeFormat);
            _store.Save();
            return new JObject { ["isSuccess"] = true };
        }

        /// <summary>
        /// 会员限购（goodsList 的 goodsId、promotionId）：促销 DietPromotion 的 memberLimit、memberDayLimit、orderLimit 开着时，
        /// 限量为促销商品行 DietPromotionSpecial 的 memberLimitQuantity、memberDayLimitQuantity、orderLimitQuantity；memberTotal 为这位会员
        /// 已上传的销售中这件商品在这个促销下（promotionList）的数量（退货减去），dayTotal 只算今天收到的；available 为还没到限量
        /// </summary>
        private JObject MemberPromotionLimit(JObject tenant, JObject args)
        {
            string vipId = CloudStore.Str(args["vipId"]);
            var sales = CloudStore.Items(tenant, "uploads").Where(u => CloudStore.Str(u["kind"]) == "sale" && vipId != "" && CloudStore.Str(u["body"]?["vipId"]) == vipId).ToList();
            var goodsList = new JArray();
            foreach (JObject wanted in (args["goodsList"] as JArray ?? new JArray()).OfType<JObject>())
            {
                string goodsId = CloudStore.Str(wanted["goodsId"]), promotionId = CloudStore.Str(wanted["promotionId"]);
                JObject promotion = CloudStore.Table(tenant, "DietPromotion").FirstOrDefault(p => CloudStore.Str(p["id"]) == promotionId);
                JObject special = CloudStore.Table(tenant, "DietPromotionSpecial").FirstOrDefault(s => CloudStore.Str(s["dietPromotionId"]) == promotionId
                    && CloudStore.Str(s["goodsId"]) == goodsId && !IsTrue(s["isDeleted"]));
                if (promotion == null || special == null)
                {
                    continue;
                }
                Func<bool, decimal> bought = today => sales.Where(u => !today || CloudStore.ParseTime(CloudStore.Str(u["receivedAt"]))?.Date == DateTime.Today)
                    .SelectMany(u => (u["body"]["promotionList"] as JArray ?? new JArray()).OfType<JObject>()
                        .Where(p => CloudStore.Str(p["goodsId"]) == goodsId && CloudStore.Str(p["promotionId"]) == promotionId)
                        .Select(p => (IsTrue(u["body"]["isRefund"]) || IsTrue(p["isRefund"]) ? -1 : 1) * Math.Abs(CloudStore.Dec(p["quantity"]))))
                    .Sum();
                decimal? memberLimit = IsTrue(promotion["memberLimit"]) ? CloudStore.Dec(special["memberLimitQuantity"]) : (decimal?)null;
                decimal? dayLimit = IsTrue(promotion["memberDayLimit"]) ? CloudStore.Dec(special["memberDayLimitQuantity"]) : (decimal?)null;
                decimal memberTotal = bought(false), dayTotal = bought(true);
                bool available = (memberLimit == null || memberTotal < memberLimit) && (dayLimit == null || dayTotal < dayLimit);
                goodsList.Add(new JObject
                {
                    ["goodsId"] = CloudStore.ToInt(goodsId), ["goodsName"] = CloudStore.Table(tenant, "Goods").FirstOrDefault(g => CloudStore.Str(g["id"]) == goodsId)?["goodsName"],
                    ["promotionId"] = CloudStore.ToInt(promotionId), ["promotionName"] = promotion["promotionName"], ["quantity"] = wanted["quantity"],
                    ["orderLimit"] = IsTrue(promotion["orderLimit"]) ? CloudStore.Dec(special["orderLimitQuantity"]) : (decimal?)null,
                    ["memberLimit"] = memberLimit, ["memberTotal"] = memberTotal, ["memberDayLimit"] = dayLimit, ["dayTotal"] = dayTotal,
                    ["available"] = available, ["msg"] = available ? "" : "已达会员限购数量"
                });
            }
            return new JObject { ["isSuccess"] = true, ["data"] = new JObject { ["goodsList"] = goodsList } };
        }

        /// <summary>paramsJson 与 json：收银机有的再做一次 URL 编码，不是 { 开头时先解码</summary>
        private static JObject Args(string json)
        {
            string text = (json ?? "").Trim();
            if (text == "")
            {
                return new JObject();
            }
            return JObject.Parse(text.StartsWith("{") ? text : HttpUtility.UrlDecode(text));
        }

        private static bool IsTrue(JToken token)
        {
            string text = CloudStore.Str(token).ToLower();
            return text == "1" || text == "true";
        }
    }
}
