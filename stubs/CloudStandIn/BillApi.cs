// 云端后台替身（无法获得的云服务器的替身）的账单查询（/services pos/pos/getPosSale）：从收银机上传的销售中
// 找到单号对应的销售，连同以它为原单（saleOrderCode）上传的退货单一起回答，供账单页退单、退货核对已退数量与金额；
// 明细带上商户 Goods 表中的商品名称。
using System;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace CloudStandIn
{
    public class BillApi
    {
        /// <summary>
        /// data 为 {sale, saleDetail, salePayment, promotionList, refundList, refundCount}：销售本身取上传的内容，
        /// 每张退货单在 refundList 中给出退货商品（goodsId、数量、实收）与退款（支付方式、金额、会员）；单号不存在时 data 为 null
        /// </summary>
        public JObject GetPosSale(JObject tenant, string paramsJson)
        {
            string saleCode = CloudStore.Str(JObject.Parse(paramsJson ?? "{}")["saleCode"]);
            var sales = CloudStore.Items(tenant, "uploads").Where(u => CloudStore.Str(u["kind"]) == "sale")
                .Select(u => u["body"] as JObject).Where(b => b != null).ToList();
            JObject body = sales.FirstOrDefault(b => saleCode != "" && CloudStore.Str(b["saleCode"]) == saleCode && !(bool)(b["isRefund"] ?? false));
            if (body == null)
            {
                return new JObject { ["isSuccess"] = true, ["data"] = null };
            }
            var refunds = sales.Where(b => (bool)(b["isRefund"] ?? false) && CloudStore.Str(b["saleOrderCode"]) == saleCode).ToList();
            // 时间按收银机跨店取回时读的毫秒时间戳文本给出
            string checkoutAt = CloudStore.Str(body["checkoutAt"]);
            JObject sale = Pick(body, "saleCode", "saleMode", "tableId", "posCode", "posId", "totalAmount", "discountAmount", "giveAmount",
                "truncAmount", "serviceFee", "receivedAmount", "cashier", "vipId", "guideId", "isRefund", "isFreeOfCharge", "saleOrderCode");
            sale["checkoutat"] = checkoutAt;
            sale["localSign"] = CloudStore.Str(body["posId"]) + "-" + CloudStore.Str(body["localId"]);
            return new JObject
            {
                ["isSuccess"] = true,
                ["data"] = new JObject
                {
                    ["sale"] = sale,
                    ["saleDetail"] = new JArray((body["detailList"] ?? new JArray()).Select(d => Pick(d, "goodsId", "quantity", "salePrice", "salePriceActual",
                        "totalAmount", "receivedAmount", "discountAmount", "isRefund", "isFreeOfCharge", "memo", "batchId", "localId", "specAmount", "guideId"))
                        .Select(d => { d["saleCode"] = saleCode; d["localSign"] = d["localId"]; d["createAt"] = checkoutAt; d["datailname"] = GoodsName(tenant, d); return d; })),
                    ["salePayment"] = new JArray((body["payList"] ?? new JArray()).Select(p => Pick(p, "paymentCode", "paymentId", "amount", "payTotal",
                        "isRefund", "localId", "payVipId", "memo", "otherCode", "otherCode1"))
                        .Select(p => { p["saleCode"] = saleCode; p["createAt"] = checkoutAt; return p; })),
                    // 每条促销以 saleDetailLocalSign 指向它那行明细的 localSign（上传时为 detailLocalId）
                    ["promotionList"] = new JArray((body["promotionList"] ?? new JArray()).OfType<JObject>()
                        .Select(p => { var q = (JObject)p.DeepClone(); q["saleDetailLocalSign"] = p["detailLocalId"]; return q; })),
                    ["refundList"] = new JArray(refunds.Select(r => new JObject
                    {
                        ["detailList"] = new JArray((r["detailList"] ?? new JArray()).Select(d => new JObject
                        {
                            ["goodsId"] = CloudStore.Str(d["goodsId"]),
                            ["quantity"] = Math.Abs((decimal)(d["quantity"] ?? 0)),
                            ["receivedAmount"] = Math.Abs((decimal)(d["receivedAmount"] ?? 0))
                        })),
                        ["payList"] = new JArray((r["payList"] ?? new JArray()).Select(p => new JObject
                        {
                            ["paymentCode"] = p["paymentCode"],
                            ["payTotal"] = p["payTotal"],
                            ["payVipId"] = p["payVipId"]
                        }))
                    })),
                    ["refundCount"] = refunds.Count
                }
            };
        }

        /// <summary>明细的商品名称（上传的明细不带名称）：商户 Goods 表中这件商品的 goodsName</summary>
        private static string GoodsName(JObject tenant, JObject detail)
        {
            return CloudStore.Str(CloudStore.Table(tenant, "Goods").FirstOrDefault(g => CloudStore.Str(g["id"]) == CloudStore.Str(detail["goodsId"]))?["goodsName"]);
        }

        /// <summary>上传内容中与账单查询字段同名同型的那些</summary>
        private static JObject Pick(JToken source, params string[] names)
        {
            var picked = new JObject();
            foreach (string name in names)
            {
                if (source[name] != null)
                {
                    picked[name] = source[name];
                }
            }
            return picked;
        }
    }
}
