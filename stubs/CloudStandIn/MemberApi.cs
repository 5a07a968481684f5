// 云端后台替身（无法获得的云服务器的替身）的会员接口：会员查询（列表与搜索、按号码、按 id）、新增与修改（/pos/vip）、
// 会员类型（基础表 VipType，收银机也下载它）、积分调整、消费积分（vipScore）、储值记录、储值规则、次卡类型与会员的次卡、
// 会员标签。会员存在商户的 vips 中，储值记录在 vipStores 中，储值规则在 vipStoreRule 中，次卡类型在 cardTypes 中，
// 会员的次卡在 cardAccounts 中，标签组在 vipLabelGroups 中，每单记入的积分在 vipScores 中；变化写回存储文件。
// 储值充值、冲正与次卡购买、消费在 VipStoreApi 中。
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.Linq;
using System.Web;
using Newtonsoft.Json.Linq;

namespace CloudStandIn
{
    public class MemberApi
    {
        /// <summary>会员应答里带上的会员类型字段（收银机从同一个对象读会员和它的类型）</summary>
        private static readonly string[] TypeFields =
        {
            "typeCode", "typeName", "preferentialPolicy", "pointsFactor", "memPriceUsed", "discountRate", "toSavePoints",
            "isPackageDisc", "isPromotionDisc", "scoreUsage", "isOnlineDefault"
        };

        private readonly CloudStore _store;

        public MemberApi(CloudStore store)
        {
            _store = store;
        }

        /// <summary>/services 的会员动作（Router 按动作名转来）；paramsJson 有的被收银机编码了两次</summary>
        public JObject Services(JObject tenant, NameValueCollection param)
        {
            string json = param["paramsJson"] ?? "{}";
            JObject args = JObject.Parse(json.TrimStart().StartsWith("{") ? json : HttpUtility.UrlDecode(json));
            string action = param["appName"] + "/" + param["controllerName"] + "/" + param["actionName"];
            switch (action)
            {
                case "o2o/vipInterface/findVipListForPos":
                    return List(tenant, args);
                case "o2o/vipInterface/findVipForPos":
                    JObject found = Members(tenant).FirstOrDefault(v => new[] { "phone", "vipCode", "cardCode", "cardFaceNum" }
                        .Any(f => CloudStore.Str(v[f]) != "" && CloudStore.Str(v[f]) == CloudStore.Str(args["code"])));
                    return found == null ? Router.Failure("会员不存在") : Success(View(tenant, found));
                case "pos/vipSettingWS/queryVipTypeList":
                    return Success(new JArray(Types(tenant)));
                case "rest/vipGrade/eidtVipType":
                    JObject type = TypeOf(tenant, CloudStore.Str(args["id"]));
                    return type == null
                        ? new JObject { ["success"] = "1", ["message"] = "会员类型不存在" }
                        : new JObject { ["success"] = "0", ["object"] = type };
                case "rest/vip/listVipStore":
                    return StoreHistory(tenant, args);
                case "rest/vip/addVipScore":
                    return AddScore(tenant, args);
                case "pos/vipInterface/storeRule":
                    var rule = tenant["vipStoreRule"] as JObject ?? new JObject { ["off"] = true };
                    string typeId = CloudStore.Str(args["vipTypeId"]);
                    var rules = CloudStore.Items(rule, "rows").Where(r => new[] { "", "0", typeId }.Contains(CloudStore.Str(r["pointedVipType"])));
                    return new JObject
                    {
                        ["isSuccess"] = true,
                        ["data"] = new JObject { ["vipStoreRule"] = new JObject { ["off"] = rule["off"], ["fixedStore"] = rule["fixedStore"] }, ["rows"] = new JArray(rules) }
                    };
                case "rest/card/listCardTypes":
                    return Page(CloudStore.Items(tenant, "cardTypes").ToList(), args);
                case "o2o/vipInterface/vipScore":
                    return Score(tenant, args);
                case "rest/card/listCardAccounts":
                    // 会员的次卡（收银机只按会员查，其余条件为空）
                    return new JObject
                    {
                        ["isSuccess"] = true,
                        ["data"] = new JObject { ["rows"] = new JArray(CloudStore.Items(tenant, "cardAccounts").Where(c => new[] { "vipId", "typeId", "cardCode" }
                            .All(f => CloudStore.Str(args[f]) == "" || CloudStore.Str(args[f]) == CloudStore.Str(c[f])))) }
                    };
                case "rest/vipInterface/qryLabelAndGroup":
                    return new JObject { ["isSuccess"] = true, ["data"] = new JArray(CloudStore.Items(tenant, "vipLabelGroups")) };
                case "rest/vipInterface/updateVipLabel":
                    return UpdateLabel(tenant, args);
            }
            return Router.Failure("会员接口没有这个动作：" + action);
        }

        /// <summary>/pos/vip/qryById?id=：一个会员连同它的类型</summary>
        public JObject QryById(JObject tenant, string id)
        {
            JObject vip = Members(tenant).FirstOrDefault(v => CloudStore.Str(v["id"]) == id);
            return vip == null ? Router.Failure("会员不存在") : Success(View(tenant, vip));
        }

        /// <summary>
        /// /pos/vip acn=save：没有 id 时新增会员（编号接着最大的 id），有 id 时修改那个会员；姓名必填，类型要存在，
        /// 手机号不能与别的会员重复。交易密码为空时不改。
        /// </summary>
        public JObject Save(JObject tenant, JObject pos, NameValueCollection param)
        {
            string id = param["id"] ?? "";
            JObject vip = id == "" ? null : Members(tenant).FirstOrDefault(v => CloudStore.Str(v["id"]) == id);
            string name = (param["vipName"] ?? "").Trim();
            string phone = (param["phone"] ?? "").Trim();
            if (id != "" && vip == null)
            {
                return Router.Failure("会员不存在");
            }
            if (name == "" || TypeOf(tenant, param["typeId"]) == null)
            {
                return Router.Failure(name == "" ? "会员姓名不能为空" : "会员类型不存在");
            }
            if (phone != "" && Members(tenant).Any(v => v != vip && CloudStore.Str(v["phone"]) == phone))
            {
                return Router.Failure("该手机号已被注册");
            }
            string now = DateTime.Now.ToString(CloudStore.TimeFormat);
            if (vip == null)
            {
                long next = CloudStore.Items(tenant, "vips").Select(v => v["id"].Value<long>()).DefaultIfEmpty(60000).Max() + 1;
                vip = new JObject
                {
                    ["id"] = next, ["vipCode"] = next.ToString(), ["cardCode"] = "", ["regDate"] = now, ["buyTimes"] = 0, ["sumConsume"] = 0,
                    ["sumScore"] = 0, ["remainingScore"] = 0, ["vipStore"] = 0, ["vipStoreTotal"] = 0, ["sumFeed"] = 0, ["labelName"] = "",
                    ["passwordForTrading"] = "", ["branchId"] = pos["branchId"], ["createBy"] = param["createBy"], ["createAt"] = now, ["isDeleted"] = false
                };
                CloudStore.Add(tenant, "vips", vip);
            }
            vip["typeId"] = CloudStore.ToInt(param["typeId"]);
            vip["vipName"] = name;
            vip["sex"] = CloudStore.ToInt(param["sex"]);
            vip["birthday"] = param["birthday"] ?? "";
            vip["phone"] = phone;
            vip["email"] = param["email"] ?? "";
            vip["status"] = CloudStore.ToInt(param["status"]);
            vip["memo"] = param["memo"] ?? "";
            vip["cardFaceNum"] = param["cardFaceNum"] ?? "";
            if (!string.IsNullOrEmpty(param["passwordForTrading"]))
            {
                vip["passwordForTrading"] = param["passwordForTrading"];
            }
            vip["lastUpdateBy"] = param["createBy"];
            vip["lastUpdateAt"] = now;
            _store.Save();
            return Success(View(tenant, vip));
        }

        /// <summary>
        /// 列表与搜索：code（收银机把它再编码过一次）为空时全部会员，否则手机号或姓名含有它、或会员号、卡号、卡面号等于它的会员；
        /// 按 page、rows 分页，total 为全部匹配数
        /// </summary>
        private static JObject List(JObject tenant, JObject args)
        {
            string code = HttpUtility.UrlDecode(CloudStore.Str(args["code"])).Trim();
            List<JObject> matched = Members(tenant).Where(v => code == ""
                || CloudStore.Str(v["phone"]).Contains(code) || CloudStore.Str(v["vipName"]).Contains(code)
                || new[] { "vipCode", "cardCode", "cardFaceNum" }.Any(f => CloudStore.Str(v[f]) == code)).ToList();
            JObject page = Page(matched.Select(v => View(tenant, v)).ToList(), args);
            return new JObject { ["isSuccess"] = true, ["data"] = page["jsonMap"] };
        }

        /// <summary>
        /// 储值记录（新的在前）：可按会员、业务类型（storeType）、createAt 的起止时间筛选，带上会员的姓名、手机号、会员号、卡号与当前余额（vipStore）
        /// </summary>
        private static JObject StoreHistory(JObject tenant, JObject args)
        {
            DateTime from = CloudStore.ParseTime(CloudStore.Str(args["startDate"])) ?? DateTime.MinValue;
            DateTime to = CloudStore.ParseTime(CloudStore.Str(args["endDate"])) ?? DateTime.MaxValue;
            var rows = new List<JObject>();
            foreach (var store in CloudStore.Items(tenant, "vipStores").OrderByDescending(s => CloudStore.ParseTime(CloudStore.Str(s["createAt"]))))
            {
                DateTime at = CloudStore.ParseTime(CloudStore.Str(store["createAt"])) ?? DateTime.MinValue;
                JObject vip = Members(tenant).FirstOrDefault(v => CloudStore.Str(v["id"]) == CloudStore.Str(store["vipId"]));
                if (vip == null || at < from || at > to
                    || new[] { "vipId", "storeType" }.Any(f => CloudStore.Str(args[f]) != "" && CloudStore.Str(args[f]) != CloudStore.Str(store[f])))
                {
                    continue;
                }
                var row = (JObject)store.DeepClone();
                foreach (string field in new[] { "vipName", "phone", "vipCode", "cardCode", "vipStore" })
                {
                    row[field] = vip[field];
                }
                rows.Add(row);
            }
            return Page(rows, args);
        }

        /// <summary>
        /// 积分调整（bookType 2 扣减，不能多于可用积分；3 赠送，也计入累计积分；4 支付取消退回）：改会员的可用积分
        /// </summary>
        private JObject AddScore(JObject tenant, JObject args)
        {
            JObject vip = Members(tenant).FirstOrDefault(v => CloudStore.Str(v["id"]) == CloudStore.Str(args["vipId"]));
            int bookType = CloudStore.ToInt(CloudStore.Str(args["bookType"]));
            decimal amount;
            if (vip == null || !decimal.TryParse(CloudStore.Str(args["amount"]), NumberStyles.Number, CultureInfo.InvariantCulture, out amount) || amount <= 0
                || bookType < 2 || bookType > 4)
            {
                return Router.Failure(vip == null ? "会员不存在" : "积分调整参数不正确");
            }
            decimal remaining = (decimal?)vip["remainingScore"] ?? 0;
            if (bookType == 2 && amount > remaining)
            {
                return Router.Failure("可用积分不足");
            }
            vip["remainingScore"] = bookType == 2 ? remaining - amount : remaining + amount;
            if (bookType == 3)
            {
                vip["sumScore"] = ((decimal?)vip["sumScore"] ?? 0) + amount;
            }
            if (bookType == 4)
            {
                WalletApi.PointsGivenBack(tenant, CloudStore.Str(args["token"]));
            }
            vip["lastUpdateBy"] = args["createBy"];
            vip["lastUpdateAt"] = DateTime.Now.ToString(CloudStore.TimeFormat);
            _store.Save();
            return Success(new JObject { ["remainingScore"] = vip["remainingScore"] });
        }

        /// <summary>
        /// 消费积分。结账时收银机送来 jsonData（会员、单号、付款），按会员类型的规则记入这一单的积分：toSavePoints 为 1 时，
        /// 付款方式（Payment 表，按 pospaymentid）标着 isScore 的金额乘以类型的 pointsFactor，取整数（退货单金额为负，积分随之扣回）；
        /// 积分支付（JF）的金额乘以类型的 scoreUsage 为这一单用掉的积分：销售单的这些积分付款时已由会员支付流水（uploadGlide）
        /// 扣下，这里不再扣；退货单（costScore 为负）没有流水，它退回的积分在这里加回。同一单再问时不重记，答记下的变化。
        /// 打印清单、配送单时送来的是 data（zhuhu、orderOrSaleCode、posSalePayments 的 payId 与 total）：只算不记。
        /// 答新增积分 addScore、用掉的积分 costScore 与会员的积分余额 remainScore。
        /// </summary>
        private JObject Score(JObject tenant, JObject args)
        {
            var sale = args["jsonData"] as JObject;
            var print = args["data"] as JObject ?? new JObject();
            string vipId = CloudStore.Str(sale != null ? sale["vipId"] : print["zhuhu"]);
            string code = CloudStore.Str(sale != null ? sale["salecode"] : print["orderOrSaleCode"]);
            JObject vip = Members(tenant).FirstOrDefault(v => CloudStore.Str(v["id"]) == vipId);
            if (vip == null)
            {
                return Router.Failure("会员不存在");
            }
            decimal remaining = (decimal?)vip["remainingScore"] ?? 0;
            JObject booked = CloudStore.Items(tenant, "vipScores").FirstOrDefault(b => CloudStore.Str(b["saleCode"]) == code && CloudStore.Str(b["vipId"]) == vipId);
            if (booked == null)
            {
                JObject type = TypeOf(tenant, CloudStore.Str(vip["typeId"])) ?? new JObject();
                decimal earning = 0, paidWithPoints = 0;
                foreach (JObject payment in sale != null ? CloudStore.Items(sale, "payments") : CloudStore.Items(print, "posSalePayments"))
                {
                    string paymentId = CloudStore.Str(payment["pospaymentid"] ?? payment["payId"]);
                    decimal amount;
                    decimal.TryParse(CloudStore.Str(payment["amount"] ?? payment["total"]), NumberStyles.Number, CultureInfo.InvariantCulture, out amount);
                    JObject row = CloudStore.Table(tenant, "Payment").FirstOrDefault(p => CloudStore.Str(p["id"]) == paymentId);
                    if (CloudStore.Str(row?["isScore"]).ToLower() == "true")
                    {
                        earning += amount;
                    }
                    if (CloudStore.Str(payment["paymentcode"] ?? row?["paymentCode"]) == "JF")
                    {
                        paidWithPoints += amount;
                    }
                }
                booked = new JObject
                {
                    ["saleCode"] = code, ["vipId"] = vip["id"],
                    ["addScore"] = CloudStore.ToInt(CloudStore.Str(type["toSavePoints"])) == 1 ? (long)(earning * ((decimal?)type["pointsFactor"] ?? 0)) : 0,
                    ["costScore"] = (long)(paidWithPoints * ((decimal?)type["scoreUsage"] ?? 0)),
                    ["createAt"] = DateTime.Now.ToString(CloudStore.TimeFormat)
                };
                if (sale != null)
                {
                    remaining += (long)booked["addScore"] - Math.Min((long)booked["costScore"], 0);
                    vip["remainingScore"] = remaining;
                    vip["sumScore"] = ((decimal?)vip["sumScore"] ?? 0) + (long)booked["addScore"];
                    vip["lastUpdateAt"] = booked["createAt"];
                    CloudStore.Add(tenant, "vipScores", booked);
                    _store.Save();
                }
            }
            return new JObject
            {
                ["isSuccess"] = true,
                ["data"] = new JObject
                {
                    ["addScore"] = CloudStore.Str(booked["addScore"]), ["costScore"] = CloudStore.Str(booked["costScore"]),
                    ["remainScore"] = remaining.ToString("0.##", CultureInfo.InvariantCulture)
                }
            };
        }

        /// <summary>编辑会员后改它的标签（id 为会员）：labelId 是逗号分隔的标签 id，会员的 labelName 记下它们的名称（逗号分隔）</summary>
        private JObject UpdateLabel(JObject tenant, JObject args)
        {
            JObject vip = Members(tenant).FirstOrDefault(v => CloudStore.Str(v["id"]) == CloudStore.Str(args["id"]));
            if (vip == null)
            {
                return Router.Failure("会员不存在");
            }
            var ids = CloudStore.Str(args["labelId"]).Split(',');
            vip["labelName"] = string.Join(",", CloudStore.Items(tenant, "vipLabelGroups").SelectMany(g => CloudStore.Items(g, "label"))
                .Where(l => ids.Contains(CloudStore.Str(l["labelId"]))).Select(l => CloudStore.Str(l["labelName"])));
            vip["lastUpdateAt"] = DateTime.Now.ToString(CloudStore.TimeFormat);
            _store.Save();
            return Success(vip["labelName"]);
        }

        private static JObject View(JObject tenant, JObject vip)
        {
            var view = (JObject)vip.DeepClone();
            JObject type = TypeOf(tenant, CloudStore.Str(vip["typeId"]));
            foreach (string field in TypeFields)
            {
                view[field] = type?[field];
            }
            return view;
        }

        /// <summary>未删除的会员</summary>
        private static IEnumerable<JObject> Members(JObject tenant)
        {
            return CloudStore.Items(tenant, "vips").Where(v => CloudStore.Str(v["isDeleted"]).ToLower() != "true");
        }

        private static IEnumerable<JObject> Types(JObject tenant)
        {
            return CloudStore.Table(tenant, "VipType").Where(t => CloudStore.Str(t["isDeleted"]).ToLower() != "true");
        }

        private static JObject TypeOf(JObject tenant, string id)
        {
            return Types(tenant).FirstOrDefault(t => CloudStore.Str(t["id"]) == id);
        }

        /// <summary>按 page、rows（没有或为空时全部）取一页，放在 jsonMap 的 rows 中，total 为总数</summary>
        private static JObject Page(List<JObject> rows, JObject args)
        {
            int page = Math.Max(1, CloudStore.ToInt(CloudStore.Str(args["page"])));
            int size = CloudStore.ToInt(CloudStore.Str(args["rows"]));
            var shown = size > 0 ? rows.Skip((page - 1) * size).Take(size) : rows;
            return new JObject { ["isSuccess"] = true, ["jsonMap"] = new JObject { ["total"] = rows.Count, ["rows"] = new JArray(shown) } };
        }

        private static JObject Success(JToken data)
        {
            return new JObject { ["result"] = "SUCCESS", ["isSuccess"] = true, ["data"] = data };
        }
    }
}
