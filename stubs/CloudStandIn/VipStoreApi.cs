// 云端后台替身（无法获得的云服务器的替身）的会员储值、次卡与会员维护接口：现金、银行卡等收银机自己收款的储值
// （vipStoreV2，银行卡先由 addPosStoreOrder 建储值订单）、储值冲正（correctStoreHistory）与重打时的赠送查询、
// 次卡购买（createTimesCard）与次卡消费（updateCardAccount）、清空消费密码（restVipPwd）、新增标签
// （qryLabelCode、addLabelFromPos）。数据沿用 MemberApi 的存储：会员 vips、储值记录 vipStores、储值规则 vipStoreRule、
// 次卡类型 cardTypes、会员的次卡 cardAccounts、标签组 vipLabelGroups，储值订单记在 vipStoreOrders；变化写回存储文件。
// 扫码支付（微信、支付宝、惠支付）的储值与次卡不在这里收款：它们先经 /pos/pay 回答未支付，到这里也回答未支付。
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Web;
using Newtonsoft.Json.Linq;

namespace CloudStandIn
{
    public class VipStoreApi
    {
        /// <summary>扫码支付的付款方式：替身不收款</summary>
        private static readonly string[] ScanPayCodes = { "WX", "ZFB", "HZF" };

        private readonly CloudStore _store;

        public VipStoreApi(CloudStore store)
        {
            _store = store;
        }

        /// <summary>/services 的储值、次卡与会员维护动作（Router 按动作名转来）；paramsJson 有的被收银机编码了两次</summary>
        public JObject Services(JObject tenant, NameValueCollection param)
        {
            string json = param["paramsJson"] ?? "{}";
            JObject args = JObject.Parse(json.TrimStart().StartsWith("{") ? json : HttpUtility.UrlDecode(json));
            switch (param["appName"] + "/" + param["controllerName"] + "/" + param["actionName"])
            {
                case "rest/vipInterface/vipStoreV2":
                    return Store(tenant, args);
                case "o2o/vipInterface/addPosStoreOrder":
                    return StoreOrder(tenant, args);
                case "rest/vip/correctStoreHistory":
                    return Correct(tenant, args);
                case "rest/vip/queryGiftScoreOrGiftCouponsNames":
                    JObject history = CloudStore.Items(tenant, "vipStores").FirstOrDefault(s => CloudStore.Str(s["id"]) == CloudStore.Str(args["vipStoreHistoryId"]));
                    return history == null ? Router.Failure("储值记录不存在")
                        : Success(new JObject { ["giftScore"] = CloudStore.Str(history["giftScore"]), ["giftCouponsNames"] = CloudStore.Str(history["giftCouponsNames"]) });
                case "rest/card/createTimesCard":
                    return BuyTimesCard(tenant, args);
                case "rest/card/updateCardAccount":
                    return UseTimesCards(tenant, args);
                case "rest/vipInterface/restVipPwd":
                    JObject vip = Member(tenant, args["vipId"]);
                    if (vip == null)
                    {
                        return Router.Failure("会员不存在");
                    }
                    vip["passwordForTrading"] = "";
                    vip["lastUpdateAt"] = DateTime.Now.ToString(CloudStore.TimeFormat);
                    _store.Save();
                    return Success(null);
                case "rest/vipInterface/qryLabelCode":
                    return Group(tenant, args) == null ? Router.Failure("标签组不存在") : Success("BQ" + NextId(Labels(tenant), "labelId").ToString("D4"));
                case "rest/vipInterface/addLabelFromPos":
                    return AddLabel(tenant, args);
            }
            return null;
        }

        /// <summary>
        /// 储值：金额加上赠送（收银机送来的 inputPresent；为空时按储值规则：会员类型适用、在时间内、门槛不高于金额的最高一档）
        /// 记入会员的余额与累计储值，规则的赠送积分记入积分，并写一条储值记录（storeType 1）。同一会员同一 token 再送来时
        /// （收银机的重试）不重记，答已记下的那条。
        /// </summary>
        private JObject Store(JObject tenant, JObject args)
        {
            JObject vip = Member(tenant, args["vipId"]);
            decimal amount = CloudStore.Dec(args["amount"]);
            if (vip == null || amount <= 0 || CloudStore.Dec(args["inputPresent"]) < 0)
            {
                return Router.Failure(vip == null ? "会员不存在" : "储值金额不正确");
            }
            if (IsScanPay(tenant, args["paymentId"]))
            {
                return Router.Failure("未支付：云端替身不收款");
            }
            string token = CloudStore.Str(args["token"]);
            JObject row = CloudStore.Items(tenant, "vipStores").FirstOrDefault(s => token != "" && CloudStore.Str(s["token"]) == token
                && CloudStore.Str(s["vipId"]) == CloudStore.Str(vip["id"]) && CloudStore.Str(s["storeType"]) == "1");
            if (row == null)
            {
                JObject rule = Rule(tenant, vip, amount);
                decimal gift = CloudStore.Str(args["inputPresent"]) != "" ? CloudStore.Dec(args["inputPresent"]) : CloudStore.Dec(rule?["presentLimit"]);
                decimal giftScore = CloudStore.Dec(rule?["giftScore"]);
                decimal balance = CloudStore.Dec(vip["vipStore"]) + amount + gift;
                string now = DateTime.Now.ToString(CloudStore.TimeFormat);
                vip["vipStore"] = balance;
                vip["vipStoreTotal"] = CloudStore.Dec(vip["vipStoreTotal"]) + amount + gift;
                vip["remainingScore"] = CloudStore.Dec(vip["remainingScore"]) + giftScore;
                vip["sumScore"] = CloudStore.Dec(vip["sumScore"]) + giftScore;
                vip["lastUpdateAt"] = now;
                row = History(tenant, vip, "1", amount, gift, balance, CloudStore.Str(args["payType"]), args["paymentId"], args["createBy"]);
                row["isMarkingHzf"] = CloudStore.ToInt(CloudStore.Str(args["isMarkingHzf"]));
                row["token"] = token;
                row["orderNumber"] = CloudStore.Str(args["orderNumber"]);
                row["giftScore"] = giftScore;
                row["giftCouponsNames"] = CloudStore.Str(rule?["giftCouponsNames"]);
                _store.Save();
            }
            return Success(new JObject
            {
                ["vipStore"] = vip["vipStore"], ["giftScore"] = row["giftScore"], ["giftCouponsNames"] = row["giftCouponsNames"],
                ["storeHistory"] = new JObject { ["id"] = row["id"], ["storeCode"] = row["storeCode"], ["storeGift"] = row["giftAmount"] }
            });
        }

        /// <summary>储值订单（银行卡等付款在储值前先建单，扫码支付再拿单号去收款）：答单号 storeNo</summary>
        private JObject StoreOrder(JObject tenant, JObject args)
        {
            JObject vip = Member(tenant, args["vipId"]);
            if (vip == null || CloudStore.Dec(args["store"]) <= 0)
            {
                return Router.Failure(vip == null ? "会员不存在" : "储值金额不正确");
            }
            long id = NextId(CloudStore.Items(tenant, "vipStoreOrders"), "id");
            var order = new JObject
            {
                ["id"] = id, ["storeNo"] = "CZD" + DateTime.Now.ToString("yyyyMMdd") + id.ToString("D5"), ["vipId"] = vip["id"],
                ["store"] = CloudStore.Dec(args["store"]), ["createAt"] = DateTime.Now.ToString(CloudStore.TimeFormat)
            };
            CloudStore.Add(tenant, "vipStoreOrders", order);
            _store.Save();
            return Success(new JObject { ["storeNo"] = order["storeNo"] });
        }

        /// <summary>
        /// 储值冲正：把储值记录（storeType 1，未冲正过）的 currAmount（收银机送来的付款加赠送）从会员余额与累计储值中扣回，
        /// 不能多于这条储值，也不能多于会员的余额；原记录记下 correctFlag，另写一条冲正记录（storeType 2，金额为负）。
        /// </summary>
        private JObject Correct(JObject tenant, JObject args)
        {
            JObject vip = Member(tenant, args["vipId"]);
            JObject stored = CloudStore.Items(tenant, "vipStores").FirstOrDefault(s => CloudStore.Str(s["id"]) == CloudStore.Str(args["storeHistoryId"]));
            decimal amount = CloudStore.Dec(args["currAmount"]);
            if (vip == null || stored == null || CloudStore.Str(stored["vipId"]) != CloudStore.Str(vip["id"]) || CloudStore.Str(stored["storeType"]) != "1")
            {
                return Router.Failure("储值记录不存在");
            }
            decimal gift = CloudStore.Dec(stored["giftAmount"]);
            if (CloudStore.Str(stored["correctFlag"]).ToLower() == "true")
            {
                return Router.Failure("该储值记录已冲正");
            }
            if (amount <= 0 || amount > CloudStore.Dec(stored["payAmount"]) + gift || amount > CloudStore.Dec(vip["vipStore"]))
            {
                return Router.Failure("冲正金额不能大于储值金额与会员余额");
            }
            decimal balance = CloudStore.Dec(vip["vipStore"]) - amount;
            vip["vipStore"] = balance;
            vip["vipStoreTotal"] = CloudStore.Dec(vip["vipStoreTotal"]) - amount;
            vip["lastUpdateAt"] = DateTime.Now.ToString(CloudStore.TimeFormat);
            stored["correctFlag"] = true;
            gift = Math.Min(gift, amount);
            JObject row = History(tenant, vip, "2", -(amount - gift), -gift, balance, CloudStore.Str(stored["payType"]), stored["paymentId"], args["createBy"]);
            row["remark"] = CloudStore.Str(args["remark"]);
            _store.Save();
            return Success(new JObject { ["vipStore"] = balance });
        }

        /// <summary>次卡购买：按次卡类型（cardTypes 的 id 为 typeId）给会员开一张次卡（cardAccounts），剩余次数为类型的总次数</summary>
        private JObject BuyTimesCard(JObject tenant, JObject args)
        {
            JObject vip = Member(tenant, args["vipId"]);
            JObject type = CloudStore.Items(tenant, "cardTypes").FirstOrDefault(t => CloudStore.Str(t["id"]) == CloudStore.Str(args["typeId"]));
            if (vip == null || type == null)
            {
                return Router.Failure(vip == null ? "会员不存在" : "次卡类型不存在");
            }
            if (IsScanPay(tenant, args["paymentId"]))
            {
                return Router.Failure("未支付：云端替身不收款");
            }
            var card = new JObject { ["id"] = NextId(CloudStore.Items(tenant, "cardAccounts"), "id"), ["vipId"] = vip["id"], ["cardCode"] = vip["cardCode"], ["typeId"] = type["id"] };
            foreach (string field in new[] { "typeName", "tmGoodsId", "tmGoodsName", "tmTotalTimes", "tmPrice", "tmIntervalType", "tmInterval", "startTime", "endTime" })
            {
                card[field] = type[field];
            }
            card["tmRemainTimes"] = type["tmTotalTimes"];
            card["paymentId"] = CloudStore.Str(args["paymentId"]);
            card["createBy"] = args["createBy"];
            card["createAt"] = DateTime.Now.ToString(CloudStore.TimeFormat);
            CloudStore.Add(tenant, "cardAccounts", card);
            _store.Save();
            return Success(card);
        }

        /// <summary>
        /// 次卡消费（business 2）：data 里每张次卡（TimesCardId）扣去 Count 次，任何一张不够扣时整单拒绝；其它 business 为退回，
        /// 把次数加回，不超过总次数
        /// </summary>
        private JObject UseTimesCards(JObject tenant, JObject args)
        {
            JToken data = args["data"];
            JArray uses = data as JArray ?? JArray.Parse(CloudStore.Str(data) == "" ? "[]" : CloudStore.Str(data));
            bool refund = CloudStore.Str(args["business"]) != "2";
            var changes = new List<KeyValuePair<JObject, int>>();
            foreach (JToken use in uses)
            {
                JObject card = CloudStore.Items(tenant, "cardAccounts").FirstOrDefault(c => CloudStore.Str(c["id"]) == CloudStore.Str(use["TimesCardId"]));
                int count = CloudStore.ToInt(CloudStore.Str(use["Count"]));
                if (card == null || count <= 0)
                {
                    return Router.Failure(card == null ? "次卡不存在" : "次数不正确");
                }
                int remain = CloudStore.ToInt(CloudStore.Str(card["tmRemainTimes"]));
                if (refund ? remain + count > CloudStore.ToInt(CloudStore.Str(card["tmTotalTimes"])) : count > remain)
                {
                    return Router.Failure(CloudStore.Str(card["typeName"]) + (refund ? "退回的次数多于已用次数" : "剩余次数不足，剩余" + remain + "次"));
                }
                changes.Add(new KeyValuePair<JObject, int>(card, refund ? count : -count));
            }
            if (changes.Count == 0)
            {
                return Router.Failure("没有要扣减的次卡");
            }
            foreach (var change in changes)
            {
                change.Key["tmRemainTimes"] = CloudStore.ToInt(CloudStore.Str(change.Key["tmRemainTimes"])) + change.Value;
                change.Key["lastUpdateAt"] = DateTime.Now.ToString(CloudStore.TimeFormat);
            }
            _store.Save();
            return Success(new JArray(changes.Select(c => new JObject { ["id"] = c.Key["id"], ["tmRemainTimes"] = c.Key["tmRemainTimes"] })));
        }

        /// <summary>新增标签：加到 groupId 的标签组，名称不能为空，也不能与组里已有的重复；失败写在 error 中（收银机读它）</summary>
        private JObject AddLabel(JObject tenant, JObject args)
        {
            JObject group = Group(tenant, args);
            string name = CloudStore.Str(args["labelName"]).Trim();
            string error = group == null ? "标签组不存在" : name == "" ? "标签名称不能为空"
                : CloudStore.Items(group, "label").Any(l => CloudStore.Str(l["labelName"]) == name) ? "标签已存在" : null;
            if (error != null)
            {
                JObject failure = Router.Failure(error);
                failure["error"] = error;
                return failure;
            }
            var label = new JObject { ["labelId"] = NextId(Labels(tenant), "labelId"), ["labelName"] = name, ["labelCode"] = CloudStore.Str(args["labelCode"]), ["createBy"] = args["userName"] };
            CloudStore.Add(group, "label", label);
            _store.Save();
            return Success(label);
        }

        /// <summary>写一条储值记录（vipStores）：编号接着最大的 id，vipStore 与 vipOperStore 为操作后的余额</summary>
        private static JObject History(JObject tenant, JObject vip, string storeType, decimal pay, decimal gift, decimal balance, string payType, JToken paymentId, JToken createBy)
        {
            long id = NextId(CloudStore.Items(tenant, "vipStores"), "id");
            string now = DateTime.Now.ToString(CloudStore.TimeFormat);
            var row = new JObject
            {
                ["id"] = id, ["storeCode"] = "CZ" + DateTime.Now.ToString("yyyyMMdd") + id.ToString("D5"), ["vipId"] = vip["id"], ["storeType"] = CloudStore.ToInt(storeType),
                ["payAmount"] = pay, ["giftAmount"] = gift, ["vipStore"] = balance, ["vipOperStore"] = balance, ["payType"] = payType,
                ["paymentId"] = CloudStore.ToInt(CloudStore.Str(paymentId)), ["isMarkingHzf"] = 0, ["createBy"] = createBy, ["createAt"] = now, ["lastUpdateAt"] = now
            };
            CloudStore.Add(tenant, "vipStores", row);
            return row;
        }

        /// <summary>适用的储值规则：规则未关闭，类型不限或是会员的类型，在起止时间内，门槛不高于金额的最高一档</summary>
        private static JObject Rule(JObject tenant, JObject vip, decimal amount)
        {
            var rule = tenant["vipStoreRule"] as JObject;
            if (rule == null || CloudStore.Str(rule["off"]).ToLower() == "true")
            {
                return null;
            }
            DateTime now = DateTime.Now;
            return CloudStore.Items(rule, "rows")
                .Where(r => new[] { "", "0", CloudStore.Str(vip["typeId"]) }.Contains(CloudStore.Str(r["pointedVipType"])) && CloudStore.Dec(r["payLimit"]) <= amount
                    && (CloudStore.ParseTime(CloudStore.Str(r["startTime"])) ?? now) <= now && (CloudStore.ParseTime(CloudStore.Str(r["endTime"])) ?? now) >= now)
                .OrderByDescending(r => CloudStore.Dec(r["payLimit"])).FirstOrDefault();
        }

        private static bool IsScanPay(JObject tenant, JToken paymentId)
        {
            JObject payment = CloudStore.Table(tenant, "Payment").FirstOrDefault(p => CloudStore.Str(p["id"]) == CloudStore.Str(paymentId));
            return ScanPayCodes.Contains(CloudStore.Str(payment?["paymentCode"]));
        }

        /// <summary>未删除的会员</summary>
        private static JObject Member(JObject tenant, JToken id)
        {
            return CloudStore.Items(tenant, "vips").FirstOrDefault(v => CloudStore.Str(v["id"]) == CloudStore.Str(id) && CloudStore.Str(v["isDeleted"]).ToLower() != "true");
        }

        private static JObject Group(JObject tenant, JObject args)
        {
            return CloudStore.Items(tenant, "vipLabelGroups").FirstOrDefault(g => CloudStore.Str(g["groupId"]) == CloudStore.Str(args["groupId"]));
        }

        private static IEnumerable<JObject> Labels(JObject tenant)
        {
            return CloudStore.Items(tenant, "vipLabelGroups").SelectMany(g => CloudStore.Items(g, "label"));
        }

        private static long NextId(IEnumerable<JObject> rows, string field)
        {
            return rows.Select(r => (long)CloudStore.Dec(r[field])).DefaultIfEmpty(0).Max() + 1;
        }

        private static JObject Success(JToken data)
        {
            return new JObject { ["result"] = "SUCCESS", ["isSuccess"] = true, ["data"] = data };
        }
    }
}
