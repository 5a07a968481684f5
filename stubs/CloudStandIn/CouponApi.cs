// 云端后台替身（无法获得的云服务器的替身）的商户卡券接口：会员的优惠券（listCardsOfVip 列出、useCardForCt 核销、
// backupCard 回退、cardCoupons/couponPayQuery 查询某单是否用了某券）与面值卡（getPreCardInfoByCode 查询、pay 扣款、
// query 查某单是否已付、refund 退回）。优惠券在商户的 coupons 中（cardType 1 面额券、3 折扣券；useStatus 0 未用、1 已用，
// 用在哪一单记在 orderCode），面值卡在 prepaidCards 中（可用余额为 storeAmount 减 deposit），每笔面值卡扣款记在
// prepaidCardPays 中（退回的金额记在 refunded）；变化写回存储文件。
// 拒绝时只答小写的 message：收银机把大写的 Message 当作网络超时（面值卡扣款会转去查询并提示退卡）。
using System;
using System.Collections.Specialized;
using System.Globalization;
using System.Linq;
using System.Web;
using Newtonsoft.Json.Linq;

namespace CloudStandIn
{
    public class CouponApi
    {
        private readonly CloudStore _store;

        public CouponApi(CloudStore store)
        {
            _store = store;
        }

        /// <summary>/services 的卡券与面值卡动作；不是这些动作时返回 null</summary>
        public JObject Services(JObject tenant, NameValueCollection param)
        {
            string action = param["appName"] + "/" + param["controllerName"] + "/" + param["actionName"];
            string json = param["paramsJson"] ?? "{}";
            switch (action)
            {
                case "o2o/dietPromotionInterface/listCardsOfVip":
                case "o2o/dietPromotionInterface/useCardForCt":
                case "o2o/dietPromotionInterface/backupCard":
                case "pos/api/erp/pos/cardCoupons/couponPayQuery":
                case "rest/prepaidCard/getPreCardInfoByCode":
                case "rest/prepaidCard/pay":
                case "rest/prepaidCard/query":
                case "rest/prepaidCard/refund":
                    break;
                default:
                    return null;
            }
            JObject args = JObject.Parse(json.TrimStart().StartsWith("{") ? json : HttpUtility.UrlDecode(json));
            string code = CloudStore.Str(args["cardCode"] ?? args["code"]);
            JObject coupon = CloudStore.Items(tenant, "coupons").FirstOrDefault(c => CloudStore.Str(c["cardCode"]) == code);
            JObject card = CloudStore.Items(tenant, "prepaidCards").FirstOrDefault(c => CloudStore.Str(c["cardCode"]) == code);
            string orderCode = CloudStore.Str(args["orderCode"]);
            switch (action)
            {
                case "o2o/dietPromotionInterface/listCardsOfVip":
                    // 会员未用且未过期的券（cardType 0 为全部类型）；门槛由收银机对照本单金额判断
                    string cardType = CloudStore.Str(args["cardType"]);
                    return Success(new JArray(CloudStore.Items(tenant, "coupons").Where(c => CloudStore.Str(c["vipId"]) == CloudStore.Str(args["vipId"])
                        && CloudStore.Str(c["useStatus"]) == "0" && !Expired(c) && (cardType == "0" || cardType == "" || CloudStore.Str(c["cardType"]) == cardType))));
                case "o2o/dietPromotionInterface/useCardForCt":
                    if (coupon == null || CloudStore.Str(coupon["useStatus"]) != "0" || Expired(coupon))
                    {
                        return Refuse(coupon == null ? "卡券不存在：" + code : Expired(coupon) ? "该卡券已过期" : "该卡券已使用");
                    }
                    if (CloudStore.Dec(args["amount"]) < CloudStore.Dec(coupon["limitValue"]))
                    {
                        return Refuse("消费满" + CloudStore.Str(coupon["limitValue"]) + "元才能使用该卡券");
                    }
                    coupon["useStatus"] = 1;
                    coupon["orderCode"] = orderCode;
                    coupon["useAt"] = DateTime.Now.ToString(CloudStore.TimeFormat);
                    _store.Save();
                    return Success(Used(coupon));
                case "o2o/dietPromotionInterface/backupCard":
                    if (coupon == null || CloudStore.Str(coupon["useStatus"]) == "0")
                    {
                        // 收银机认得这句话：未用的券回退也算回退成功
                        return Refuse(coupon == null ? "卡券不存在：" + code : "该卡券尚未使用!");
                    }
                    coupon["useStatus"] = 0;
                    coupon.Remove("orderCode");
                    coupon.Remove("useAt");
                    _store.Save();
                    return Success(Used(coupon));
                case "pos/api/erp/pos/cardCoupons/couponPayQuery":
                    if (coupon == null)
                    {
                        return Refuse("卡券不存在：" + code);
                    }
                    JObject paid = Used(coupon);
                    paid["paid"] = CloudStore.Str(coupon["useStatus"]) != "0" && CloudStore.Str(coupon["orderCode"]) == orderCode;
                    return Success(paid);
            }

            if (card == null)
            {
                return Refuse("面值卡不存在：" + code);
            }
            decimal amount = Math.Abs(CloudStore.Dec(args["amount"]));
            JObject pay = CloudStore.Items(tenant, "prepaidCardPays").LastOrDefault(p => CloudStore.Str(p["cardCode"]) == code && CloudStore.Str(p["orderCode"]) == orderCode);
            decimal payLeft = pay == null ? 0 : CloudStore.Dec(pay["amount"]) - CloudStore.Dec(pay["refunded"]);
            switch (action)
            {
                case "rest/prepaidCard/getPreCardInfoByCode":
                    return Success(new JObject { ["cardCode"] = code, ["faceValue"] = card["faceValue"], ["storeAmount"] = card["storeAmount"], ["deposit"] = card["deposit"] });
                case "rest/prepaidCard/pay":
                    decimal usable = CloudStore.Dec(card["storeAmount"]) - CloudStore.Dec(card["deposit"]);
                    if (amount <= 0 || amount > usable)
                    {
                        return Refuse(amount <= 0 ? "支付金额不正确" : "卡中余额不足，可用余额" + usable.ToString("0.00", CultureInfo.InvariantCulture) + "元");
                    }
                    card["storeAmount"] = CloudStore.Dec(card["storeAmount"]) - amount;
                    CloudStore.Add(tenant, "prepaidCardPays", new JObject
                    {
                        ["cardCode"] = code, ["orderCode"] = orderCode, ["saleCode"] = args["saleCode"], ["paymentId"] = args["paymentId"], ["amount"] = amount,
                        ["refunded"] = 0, ["createBy"] = args["createBy"], ["createAt"] = DateTime.Now.ToString(CloudStore.TimeFormat)
                    });
                    _store.Save();
                    return Success(new JObject { ["orderCode"] = orderCode, ["amount"] = amount, ["storeAmount"] = card["storeAmount"] });
                case "rest/prepaidCard/query":
                    return payLeft > 0
                        ? Success(new JObject { ["orderCode"] = orderCode, ["amount"] = payLeft })
                        : Refuse("该单没有用面值卡" + code + "支付");
                case "rest/prepaidCard/refund":
                    if (payLeft <= 0 || amount <= 0 || amount > payLeft)
                    {
                        return Refuse(payLeft <= 0 ? "该单没有可退回的面值卡支付" : "退回金额不能超过支付金额" + payLeft.ToString("0.00", CultureInfo.InvariantCulture) + "元");
                    }
                    pay["refunded"] = CloudStore.Dec(pay["refunded"]) + amount;
                    card["storeAmount"] = CloudStore.Dec(card["storeAmount"]) + amount;
                    _store.Save();
                    return Success(new JObject { ["orderCode"] = orderCode, ["amount"] = amount, ["storeAmount"] = card["storeAmount"] });
            }
            return null;
        }

        /// <summary>已过有效期（endTime 早于现在）的券</summary>
        private static bool Expired(JObject coupon)
        {
            return CloudStore.ParseTime(CloudStore.Str(coupon["endTime"])) < DateTime.Now;
        }

        /// <summary>核销、回退与查询答的券：类型与面额或折扣</summary>
        private static JObject Used(JObject coupon)
        {
            return new JObject
            {
                ["cardCode"] = coupon["cardCode"], ["cardType"] = CloudStore.Str(coupon["cardType"]),
                ["faceValue"] = CloudStore.Str(coupon["faceValue"]), ["discount"] = CloudStore.Str(coupon["discount"])
            };
        }

        private static JObject Success(JToken data)
        {
            return new JObject { ["result"] = "SUCCESS", ["isSuccess"] = true, ["data"] = data };
        }

        private static JObject Refuse(string message)
        {
            return new JObject { ["result"] = "FAILURE", ["isSuccess"] = false, ["message"] = message };
        }
    }
}
