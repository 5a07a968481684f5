// 云端后台替身（无法获得的云服务器的替身）对外部平台的接口：惠支付扫码支付（out/pay/HZFScanPay 与 HZFPayQuery）
// 不收款：扫码下单记入商户的 scanPayOrders，下单与查单都明确回答未支付；支付异常记录（pos/sale/saleAbnormal）
// 与其他异常上传一样存入 uploads；外卖平台无法接入：门店资料（acn=PosSimuDownload）不带平台令牌，饿了么
// 绑定查询（o2o/eleme/checkIsBind）回答未绑定，绑定地址（tenantAuthorize）回答失败；AI 激活码校验
// （/pos/checkActivationCode）是授权检查，一律拒绝；/pos/autoPull 的 find 回答收银机自己的记录（id 与 aiActivationCode）。
using System;
using System.Collections.Specialized;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace CloudStandIn
{
    public class PlatformApi
    {
        private readonly CloudStore _store;
        private readonly PosDataApi _posData;

        public PlatformApi(CloudStore store, PosDataApi posData)
        {
            _store = store;
            _posData = posData;
        }

        /// <summary>本文件的接口；不是时返回 null</summary>
        public JObject Handle(string path, JObject tenant, JObject pos, NameValueCollection param)
        {
            switch (path)
            {
                case "/pos/api/data":
                    return param["acn"] == "PosSimuDownload" ? SimuDownload(tenant, pos, param["json"]) : null;
                case "/pos/checkActivationCode":
                    // AI 激活码是授权检查：替身一律拒绝
                    return new JObject { ["isSuccess"] = false, ["message"] = "激活码无效：云端替身不提供 AI 授权" };
                case "/pos/autoPull":
                    return param["actionName"] == "find" ? new JObject
                    {
                        ["isSuccess"] = true,
                        ["data"] = new JObject { ["id"] = pos["id"], ["aiActivationCode"] = pos["aiActivationCode"] ?? JValue.CreateNull() }
                    } : null;
                case "/services":
                    break;
                default:
                    return null;
            }
            switch (param["appName"] + "/" + param["controllerName"] + "/" + param["actionName"])
            {
                case "out/pay/HZFScanPay":
                    return ScanPay(tenant, pos, param["paramsJson"]);
                case "out/pay/HZFPayQuery":
                    return PayQuery(tenant, param["paramsJson"]);
                case "pos/sale/saleAbnormal":
                    return _posData.Upload(tenant, pos, "saleAbnormal", param["paramsJson"], "result");
                case "o2o/eleme/checkIsBind":
                    // 饿了么无法接入：门店一律未绑定，也给不出绑定地址
                    return new JObject { ["result"] = "SUCCESS", ["data"] = new JObject { ["isBind"] = false } };
                case "o2o/eleme/tenantAuthorize":
                    return Router.Failure("饿了么无法接入：云端替身不提供绑定地址");
            }
            return null;
        }

        /// <summary>
        /// 惠支付扫码下单（paramsJson 有 orderCode、saleCode、amount 分）：订单记入 scanPayOrders，替身不收款，
        /// 明确回答未支付（不带 0002 的“支付中”），收银机不再轮询
        /// </summary>
        private JObject ScanPay(JObject tenant, JObject pos, string paramsJson)
        {
            JObject request = JObject.Parse(paramsJson ?? "{}");
            string orderCode = CloudStore.Str(request["orderCode"]);
            if (orderCode == "")
            {
                return Unpaid("缺少订单号");
            }
            if (!CloudStore.Items(tenant, "scanPayOrders").Any(o => CloudStore.Str(o["orderCode"]) == orderCode))
            {
                CloudStore.Add(tenant, "scanPayOrders", new JObject
                {
                    ["orderCode"] = orderCode,
                    ["saleCode"] = CloudStore.Str(request["saleCode"]),
                    ["posId"] = pos["id"],
                    ["amount"] = CloudStore.Str(request["amount"]),
                    ["payStatus"] = "未支付",
                    ["createAt"] = DateTime.Now.ToString(CloudStore.TimeFormat)
                });
                _store.Save();
            }
            return Unpaid("未支付：云端替身不收款");
        }

        /// <summary>惠支付查单：已下的单明确回答未支付，没有的单回答订单不存在</summary>
        private static JObject PayQuery(JObject tenant, string paramsJson)
        {
            string orderCode = CloudStore.Str(JObject.Parse(paramsJson ?? "{}")["orderCode"]);
            bool known = CloudStore.Items(tenant, "scanPayOrders").Any(o => CloudStore.Str(o["orderCode"]) == orderCode);
            return Unpaid(known ? "未支付：云端替身不收款" : "订单不存在：" + orderCode);
        }

        /// <summary>
        /// 门店资料的非压缩下载（json={"Branch":"时间戳"}）：收银机所在门店，只给收银机读的字段：美团令牌与业务
        /// （存储里没有就不给，即未绑定）、isManageGoods（没有时为 false）与 branchType（没有就不给）
        /// </summary>
        private static JObject SimuDownload(JObject tenant, JObject pos, string json)
        {
            JProperty request = JObject.Parse(json ?? "{}").Properties().FirstOrDefault();
            if (request == null || request.Name != "Branch")
            {
                return new JObject { ["Result"] = "FAILURE", ["Message"] = "云端替身只提供门店资料" };
            }
            JObject branch = CloudStore.BranchOf(tenant, pos);
            DateTime since = CloudStore.ParseTime(CloudStore.Str(request.Value)) ?? DateTime.MinValue;
            DateTime? updated = CloudStore.ParseTime(CloudStore.Str(branch?["lastUpdateAt"]));
            var data = new JArray();
            if (branch != null && (updated == null || updated > since))
            {
                var row = new JObject { ["isManageGoods"] = branch["isManageGoods"] ?? false };
                foreach (string field in new[] { "branchType", "meituanToken", "meituanBusiness" })
                {
                    if (branch[field] != null)
                    {
                        row[field] = branch[field];
                    }
                }
                data.Add(row);
            }
            // 收银机把 NewData 当文本与 "true" 比较
            return new JObject { ["Result"] = "SUCCESS", ["TableName"] = "Branch", ["NewData"] = data.Count > 0 ? "true" : "false", ["Data"] = data };
        }

        private static JObject Unpaid(string message)
        {
            return new JObject { ["result"] = "FAILURE", ["isSuccess"] = false, ["message"] = message, ["Message"] = message };
        }
    }
}
