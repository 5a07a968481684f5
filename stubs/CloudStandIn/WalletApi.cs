// 云端后台替身（无法获得的云服务器的替身）的会员钱包与积分支付：会员支付流水上传（/pos/vip/uploadGlide）从付款会员的
// 储值余额（HYQB）或可用积分（JF）扣下每行的金额，不许多于余额或积分，按流水令牌记在商户的 vipGlides 中；取消会员交易
// （cancelVipTrade）把一笔流水退回；积分行的单笔取消（addVipScore bookType 4，带令牌）加回积分后把那笔积分流水记为已取消；
// 积分支付查询（scorePayQuery）按令牌回答是否已付；会员付款码校验（checkVipCodeForPos）按码里的会员作答；积分抵扣规则
// （qryVipScoreRule）取会员类型的 scoreUsage（几分抵 1 元）；退货的储值冲正（vipStoreCorrectForPos）把退款金额加回会员余额，
// 不多于原单从钱包付的，记在 vipStoreCorrects 中。变化写回存储文件。
using System;
using System.Collections.Specialized;
using System.Linq;
using System.Web;
using Newtonsoft.Json.Linq;

namespace CloudStandIn
{
    public class WalletApi
    {
        private static readonly string[] Actions =
        {
            "o2o/vipInterface/cancelVipTrade", "pos/api/erp/pos/vipInterface/scorePayQuery", "ct/frontTenantEatOrderTakeout/checkVipCodeForPos",
            "o2o/vipInterface/qryVipScoreRule", "o2o/vipInterface/vipStoreCorrectForPos"
        };

        private readonly CloudStore _store;

        public WalletApi(CloudStore store)
        {
            _store = store;
        }

        /// <summary>/services 的钱包动作；不是钱包动作时为 null</summary>
        public JObject Services(JObject tenant, NameValueCollection param)
        {
            string action = param["appName"] + "/" + param["controllerName"] + "/" + param["actionName"];
            if (!Actions.Contains(action))
            {
                return null;
            }
            string json = param["paramsJson"] ?? "{}";
            JObject args = JObject.Parse(json.TrimStart().StartsWith("{") ? json : HttpUtility.UrlDecode(json));
            switch (action)
            {
                case "o2o/vipInterface/cancelVipTrade":
                    return Cancel(tenant, CloudStore.Str(args["token"]));
                case "pos/api/erp/pos/vipInterface/scorePayQuery":
                    JObject glide = GlideOf(tenant, CloudStore.Str(args["orderCode"]));
                    return Success(new JObject { ["paid"] = glide != null && CloudStore.Str(glide["status"]) == "paid" });
                case "ct/frontTenantEatOrderTakeout/checkVipCodeForPos":
                    JObject vip = CloudStore.Items(tenant, "vips").FirstOrDefault(v => CloudStore.Str(v["isDeleted"]).ToLower() != "true"
                        && new[] { "phone", "vipCode", "cardCode", "cardFaceNum" }.Any(f => CloudStore.Str(v[f]) != "" && CloudStore.Str(v[f]) == CloudStore.Str(args["vipCode"])));
                    return vip == null ? Router.Failure("会员付款码无效：会员不存在") : Success(new JObject { ["vipId"] = vip["id"] });
                case "o2o/vipInterface/qryVipScoreRule":
                    JObject type = CloudStore.Table(tenant, "VipType").FirstOrDefault(t => CloudStore.Str(t["id"]) == CloudStore.Str(args["vipTypeId"]));
                    return CloudStore.Dec(type?["scoreUsage"]) <= 0
                        ? Router.Failure("该会员类型不能用积分支付")
                        : Success(new JObject { ["scoreUsage"] = type["scoreUsage"] });
                case "o2o/vipInterface/vipStoreCorrectForPos":
                    return Correct(tenant, args);
            }
            return null;
        }

        /// <summary>
        /// 会员支付流水（token 为流水号，jsonData 为付款行：vipId、paymentCode HYQB 或 JF、amount，JF 的 amount 已是积分）：
        /// 每位会员的钱包行合计不能多于他的余额，积分行合计不能多于可用积分，否则整笔拒绝；通过时扣下并按令牌记下。
        /// 同一令牌再传（收银机查询或断电恢复时重传）不再扣，答已记下的结果。
        /// </summary>
        public JObject UploadGlide(JObject tenant, string token, string jsonData)
        {
            JObject known = GlideOf(tenant, token);
            if (known != null)
            {
                return CloudStore.Str(known["status"]) == "paid" ? Success(new JObject { ["token"] = token }) : Router.Failure("该会员支付已取消");
            }
            var lines = JArray.Parse(string.IsNullOrEmpty(jsonData) ? "[]" : jsonData).OfType<JObject>().ToList();
            if (token == "" || lines.Count == 0)
            {
                return Router.Failure("会员支付流水不完整");
            }
            foreach (var group in lines.GroupBy(l => new { vipId = CloudStore.Str(l["vipId"]), points = CloudStore.Str(l["paymentCode"]) == "JF" }))
            {
                JObject vip = Member(tenant, group.Key.vipId);
                if (vip == null)
                {
                    return Router.Failure("会员不存在");
                }
                decimal paying = group.Sum(l => CloudStore.Dec(l["amount"]));
                decimal left = CloudStore.Dec(vip[group.Key.points ? "remainingScore" : "vipStore"]);
                if (paying > left)
                {
                    return Router.Failure(group.Key.points
                        ? string.Format("会员可用积分不足：可用 {0:0.##} 分，本次支付 {1:0.##} 分", left, paying)
                        : string.Format("会员余额不足：余额 {0:0.00} 元，本次支付 {1:0.00} 元", left, paying));
                }
            }
            foreach (JObject line in lines)
            {
                Book(Member(tenant, CloudStore.Str(line["vipId"])), line, -1);
            }
            CloudStore.Add(tenant, "vipGlides", new JObject
            {
                ["token"] = token, ["saleCode"] = lines[0]["saleCode"], ["status"] = "paid", ["createAt"] = DateTime.Now.ToString(CloudStore.TimeFormat),
                ["lines"] = new JArray(lines.Select(l => new JObject { ["vipId"] = l["vipId"], ["paymentCode"] = l["paymentCode"], ["amount"] = CloudStore.Dec(l["amount"]) }))
            });
            _store.Save();
            return Success(new JObject { ["token"] = token });
        }

        /// <summary>取消一笔会员支付：已扣的余额与积分退回，流水记为已取消；没有这笔流水（上传没到或被拒）或已取消时无可退，也答成功</summary>
        private JObject Cancel(JObject tenant, string token)
        {
            JObject glide = GlideOf(tenant, token);
            if (glide != null && CloudStore.Str(glide["status"]) == "paid")
            {
                foreach (JObject line in CloudStore.Items(glide, "lines"))
                {
                    Book(Member(tenant, CloudStore.Str(line["vipId"])), line, 1);
                }
                glide["status"] = "cancelled";
                _store.Save();
            }
            return Success(new JObject { ["token"] = token });
        }

        /// <summary>积分支付取消（rest/vip/addVipScore bookType 4，收银机单笔取消积分行时送来那笔支付的流水令牌）：积分已由
        /// addVipScore 加回，这笔积分流水记为已取消，不再答已付，也不再被 cancelVipTrade 退第二次</summary>
        public static void PointsGivenBack(JObject tenant, string token)
        {
            JObject glide = GlideOf(tenant, token);
            if (glide != null && CloudStore.Str(glide["status"]) == "paid" && CloudStore.Items(glide, "lines").All(l => CloudStore.Str(l["paymentCode"]) == "JF"))
            {
                glide["status"] = "cancelled";
            }
        }

        /// <summary>
        /// 退货冲正：把 amount 加回会员（vipId）的余额。原单（orderCode）该会员从钱包付过、还没冲正的金额是上限；
        /// 同一退货单（refundOrderCode）对同一原单再问时不重复加回。
        /// </summary>
        private JObject Correct(JObject tenant, JObject args)
        {
            string vipId = CloudStore.Str(args["vipId"]), orderCode = CloudStore.Str(args["orderCode"]), refundCode = CloudStore.Str(args["refundOrderCode"]);
            JObject vip = Member(tenant, vipId);
            decimal amount = Math.Abs(CloudStore.Dec(args["amount"]));
            if (vip == null)
            {
                return Router.Failure("会员不存在");
            }
            var corrected = CloudStore.Items(tenant, "vipStoreCorrects").Where(c => CloudStore.Str(c["orderCode"]) == orderCode && CloudStore.Str(c["vipId"]) == vipId).ToList();
            if (!corrected.Any(c => CloudStore.Str(c["refundOrderCode"]) == refundCode))
            {
                decimal paid = CloudStore.Items(tenant, "vipGlides").Where(g => CloudStore.Str(g["saleCode"]) == orderCode && CloudStore.Str(g["status"]) == "paid")
                    .SelectMany(g => CloudStore.Items(g, "lines")).Where(l => CloudStore.Str(l["vipId"]) == vipId && CloudStore.Str(l["paymentCode"]) != "JF")
                    .Sum(l => CloudStore.Dec(l["amount"]));
                decimal left = paid - corrected.Sum(c => CloudStore.Dec(c["amount"]));
                if (amount <= 0 || amount > left)
                {
                    return Router.Failure(string.Format("冲正金额 {0:0.00} 元超过原单会员钱包可退的 {1:0.00} 元", amount, left));
                }
                Book(vip, new JObject { ["paymentCode"] = "HYQB", ["amount"] = amount }, 1);
                CloudStore.Add(tenant, "vipStoreCorrects", new JObject
                {
                    ["refundOrderCode"] = refundCode, ["orderCode"] = orderCode, ["vipId"] = vip["id"], ["amount"] = amount,
                    ["createBy"] = args["createBy"], ["createAt"] = DateTime.Now.ToString(CloudStore.TimeFormat)
                });
                _store.Save();
            }
            return Success(new JObject { ["vipId"] = vip["id"], ["vipCode"] = vip["vipCode"], ["vipName"] = vip["vipName"], ["cardCode"] = vip["cardCode"], ["vipStore"] = vip["vipStore"] });
        }

        /// <summary>一行记到会员上：sign 为 -1 扣下，1 退回；JF 行记在可用积分，其余在储值余额</summary>
        private static void Book(JObject vip, JObject line, int sign)
        {
            string field = CloudStore.Str(line["paymentCode"]) == "JF" ? "remainingScore" : "vipStore";
            vip[field] = CloudStore.Dec(vip[field]) + sign * CloudStore.Dec(line["amount"]);
            vip["lastUpdateAt"] = DateTime.Now.ToString(CloudStore.TimeFormat);
        }

        private static JObject Member(JObject tenant, string id)
        {
            return CloudStore.Items(tenant, "vips").FirstOrDefault(v => CloudStore.Str(v["id"]) == id && CloudStore.Str(v["isDeleted"]).ToLower() != "true");
        }

        private static JObject GlideOf(JObject tenant, string token)
        {
            return token == "" ? null : CloudStore.Items(tenant, "vipGlides").FirstOrDefault(g => CloudStore.Str(g["token"]) == token);
        }

        private static JObject Success(JToken data)
        {
            return new JObject { ["result"] = "SUCCESS", ["isSuccess"] = true, ["data"] = data };
        }
    }
}
