// 云端后台替身（无法获得的云服务器的替身）的会员卡（/pos/rsa 的会员卡动作，data 同母卡、授权卡一样由 RsaApi 解密）
// 与会员退款、退卡（/services 的 rest/vip/refundVipStore、refundCard）。会员卡与母卡、授权卡同在商户的 cards 中
// （type 为 user，holderId 为会员 id），一个会员至多一张；会员的 cardCode、cardFaceNum 随发卡、注销、补录卡面号一起改，
// 录入会员按卡号、卡面号找会员时就找到新卡而找不到注销的卡。退款从会员余额扣去并在 vipStores 记一笔（storeType 5），
// 退卡结清余额、注销会员卡并删除会员（storeType 10）。变化写回存储文件。
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.Linq;
using System.Web;
using Newtonsoft.Json.Linq;

namespace CloudStandIn
{
    public class MemberCardApi
    {
        private readonly CloudStore _store;

        public MemberCardApi(CloudStore store)
        {
            _store = store;
        }

        /// <summary>/pos/rsa 的会员卡动作（data 已解密）；不是会员卡动作时返回 null</summary>
        public JObject Handle(JObject tenant, string acn, JObject data)
        {
            JObject card = CardOf(tenant, CloudStore.Str(data["cardId"]));
            switch (acn)
            {
                case "findCardByHolderId":
                    return RsaApi.Found(Cards(tenant).FirstOrDefault(c => CloudStore.Str(c["holderId"]) == CloudStore.Str(data["holderId"])), "该会员尚未关联实体卡");
                case "verifyUserCard":
                    JObject found = RsaApi.Found(card, "会员卡不存在");
                    if (card != null)
                    {
                        found["Vip"] = CloudStore.Str(card["holderId"]);
                    }
                    return found;
                case "initUserCard":
                    return InitUserCard(tenant, data);
                case "deleCard":
                    if (card == null)
                    {
                        return RsaApi.Fail("会员卡不存在");
                    }
                    EndCard(tenant, card);
                    _store.Save();
                    return RsaApi.Found(card, "");
                case "updateCardFaceNum":
                    return UpdateCardFaceNum(tenant, data);
            }
            return null;
        }

        /// <summary>/services 的 rest/vip/refundVipStore（退款）与 refundCard（退卡，有卡按 cardCode，无卡按 vipId）</summary>
        public JObject Services(JObject tenant, JObject pos, NameValueCollection param)
        {
            string json = param["paramsJson"] ?? "{}";
            JObject args = JObject.Parse(json.TrimStart().StartsWith("{") ? json : HttpUtility.UrlDecode(json));
            string cardCode = CloudStore.Str(args["cardCode"]);
            JObject card = cardCode == "" ? null : CardOf(tenant, cardCode);
            if (cardCode != "" && card == null)
            {
                return Router.Failure("会员卡不存在");
            }
            string vipId = CloudStore.Str(args["vipId"]);
            if (vipId != "" && card != null && CloudStore.Str(card["holderId"]) != vipId)
            {
                return Router.Failure("该卡不属于此会员");
            }
            JObject vip = VipOf(tenant, card != null ? CloudStore.Str(card["holderId"]) : vipId);
            if (vip == null)
            {
                return Router.Failure("会员不存在");
            }
            bool refundCard = param["actionName"] == "refundCard";
            decimal balance = CloudStore.Dec(vip["vipStore"]), amount;
            if (!decimal.TryParse(CloudStore.Str(args["inputAmount"]), NumberStyles.Number, CultureInfo.InvariantCulture, out amount)
                || amount < 0 || amount == 0 && !refundCard)
            {
                return Router.Failure("退款金额不正确");
            }
            if (amount > balance)
            {
                return Router.Failure("退款金额大于会员余额");
            }
            JObject type = CloudStore.Table(tenant, "VipType").FirstOrDefault(t => CloudStore.Str(t["id"]) == CloudStore.Str(vip["typeId"]));
            if (refundCard && CloudStore.Str(type?["allowRefund"]).ToLower() != "true")
            {
                return Router.Failure("该会员类型不允许退卡");
            }
            string now = DateTime.Now.ToString(CloudStore.TimeFormat);
            decimal left = refundCard ? 0 : balance - amount;
            long next = CloudStore.Items(tenant, "vipStores").Select(s => CloudStore.Dec(s["id"])).DefaultIfEmpty(0).Select(d => (long)d).Max() + 1;
            CloudStore.Add(tenant, "vipStores", new JObject
            {
                ["id"] = next, ["storeCode"] = (refundCard ? "TK" : "TH") + DateTime.Now.ToString("yyyyMMdd") + next.ToString("00000"), ["vipId"] = vip["id"],
                ["storeType"] = refundCard ? 10 : 5, ["payAmount"] = -amount, ["giftAmount"] = 0, ["vipStore"] = -amount, ["vipOperStore"] = left,
                ["payType"] = "", ["isMarkingHzf"] = 0, ["refundByHistory"] = args["refundByHistory"], ["memo"] = args["remark"], ["posCode"] = pos["code"],
                ["createBy"] = args["createBy"], ["createAt"] = now, ["lastUpdateAt"] = now
            });
            vip["vipStore"] = left;
            if (refundCard)
            {
                foreach (JObject held in Cards(tenant).Where(c => CloudStore.Str(c["holderId"]) == CloudStore.Str(vip["id"])))
                {
                    EndCard(tenant, held);
                }
                vip["isDeleted"] = true;
            }
            vip["lastUpdateBy"] = args["createBy"];
            vip["lastUpdateAt"] = now;
            _store.Save();
            return new JObject { ["result"] = "SUCCESS", ["isSuccess"] = true, ["data"] = new JObject { ["vipStore"] = left } };
        }

        /// <summary>发会员卡：卡号不能为空、不能已被使用（任何卡），会员要存在且没有别的卡；会员的卡号、卡面号改为这张卡的</summary>
        private JObject InitUserCard(JObject tenant, JObject data)
        {
            string code = CloudStore.Str(data["cardId"]).Trim();
            JObject vip = VipOf(tenant, CloudStore.Str(data["vipId"]));
            if (code == "" || vip == null)
            {
                return RsaApi.Fail(code == "" ? "卡号为空" : "会员不存在");
            }
            JObject used = CloudStore.Items(tenant, "cards").FirstOrDefault(c => CloudStore.Str(c["code"]) == code);
            if (used != null)
            {
                return RsaApi.Fail(CloudStore.Str(used["holderId"]) == CloudStore.Str(vip["id"]) ? "该卡已是此会员的卡" : "卡号已被使用");
            }
            if (Cards(tenant).Any(c => CloudStore.Str(c["holderId"]) == CloudStore.Str(vip["id"])))
            {
                return RsaApi.Fail("该会员已有会员卡，请先注销原卡");
            }
            var card = new JObject
            {
                ["code"] = code, ["type"] = "user", ["holderId"] = vip["id"], ["authCardId"] = data["authCardId"],
                ["createAt"] = DateTime.Now.ToString(CloudStore.TimeFormat)
            };
            CloudStore.Add(tenant, "cards", card);
            vip["cardCode"] = code;
            vip["cardFaceNum"] = CloudStore.Str(data["cardFaceNum"]).Trim();
            vip["lastUpdateAt"] = card["createAt"];
            _store.Save();
            return RsaApi.Found(card, "");
        }

        /// <summary>补录卡面号：卡面号不能是别的会员的；原卡面号从此找不到这个会员</summary>
        private JObject UpdateCardFaceNum(JObject tenant, JObject data)
        {
            JObject vip = VipOf(tenant, CloudStore.Str(data["vipId"]));
            string faceNum = CloudStore.Str(data["cardFaceNum"]).Trim();
            if (vip == null)
            {
                return RsaApi.Fail("会员不存在");
            }
            if (faceNum != "" && Vips(tenant).Any(v => v != vip && CloudStore.Str(v["cardFaceNum"]) == faceNum))
            {
                return RsaApi.Fail("卡面号已被其他会员使用");
            }
            vip["cardFaceNum"] = faceNum;
            vip["lastUpdateAt"] = DateTime.Now.ToString(CloudStore.TimeFormat);
            _store.Save();
            return new JObject { ["Result"] = "SUCCESS" };
        }

        /// <summary>注销会员卡：从 cards 中去掉，持卡会员不再有卡号与卡面号</summary>
        private static void EndCard(JObject tenant, JObject card)
        {
            card.Remove();
            JObject vip = VipOf(tenant, CloudStore.Str(card["holderId"]));
            if (vip != null && CloudStore.Str(vip["cardCode"]) == CloudStore.Str(card["code"]))
            {
                vip["cardCode"] = "";
                vip["cardFaceNum"] = "";
                vip["lastUpdateAt"] = DateTime.Now.ToString(CloudStore.TimeFormat);
            }
        }

        private static IEnumerable<JObject> Cards(JObject tenant)
        {
            return CloudStore.Items(tenant, "cards").Where(c => CloudStore.Str(c["type"]) == "user");
        }

        private static JObject CardOf(JObject tenant, string code)
        {
            return code == "" ? null : Cards(tenant).FirstOrDefault(c => CloudStore.Str(c["code"]) == code);
        }

        private static IEnumerable<JObject> Vips(JObject tenant)
        {
            return CloudStore.Items(tenant, "vips").Where(v => CloudStore.Str(v["isDeleted"]).ToLower() != "true");
        }

        private static JObject VipOf(JObject tenant, string id)
        {
            return id == "" ? null : Vips(tenant).FirstOrDefault(v => CloudStore.Str(v["id"]) == id);
        }
    }
}
