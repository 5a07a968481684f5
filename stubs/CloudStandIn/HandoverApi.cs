// 云端后台替身（无法获得的云服务器的替身）的交班与设置备份：交班对账表上传（/services rest/report/saveBalanceReport）
// 按收银机存入商户的 balanceReports；设置备份（pos/api/cache/set）与恢复（pos/api/cache/get）是商户 cache 中的键值。
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace CloudStandIn
{
    public class HandoverApi
    {
        private readonly CloudStore _store;

        public HandoverApi(CloudStore store)
        {
            _store = store;
        }

        /// <summary>交班对账表：paramsJson 的 data 是对账项的 JSON 文本，empId 为交班员工</summary>
        public JObject SaveBalanceReport(JObject tenant, JObject pos, string paramsJson)
        {
            JObject request = JObject.Parse(paramsJson ?? "{}");
            JToken report;
            try
            {
                report = JToken.Parse(CloudStore.Str(request["data"]));
            }
            catch (JsonException ex)
            {
                return new JObject { ["result"] = "FAILURE", ["data"] = new JObject { ["message"] = "交班数据不是 JSON：" + ex.Message } };
            }
            CloudStore.Add(tenant, "balanceReports", new JObject
            {
                ["posId"] = pos["id"],
                ["empId"] = CloudStore.Str(request["empId"]),
                ["receivedAt"] = DateTime.Now.ToString(CloudStore.TimeFormat),
                ["data"] = report
            });
            _store.Save();
            return new JObject { ["result"] = "SUCCESS", ["data"] = new JObject { ["message"] = "上传成功" } };
        }

        /// <summary>设置备份：paramsJson 的 key 下存 value（文本）</summary>
        public JObject CacheSet(JObject tenant, string paramsJson)
        {
            JObject request = JObject.Parse(paramsJson ?? "{}");
            string key = CloudStore.Str(request["key"]);
            if (key == "")
            {
                return Router.Failure("缺少 key");
            }
            var cache = (JObject)(tenant["cache"] ?? (tenant["cache"] = new JObject()));
            cache[key] = CloudStore.Str(request["value"]);
            _store.Save();
            return new JObject { ["result"] = "SUCCESS" };
        }

        /// <summary>设置恢复：data 为 key 下存的文本；没有时回答失败</summary>
        public JObject CacheGet(JObject tenant, string paramsJson)
        {
            string key = CloudStore.Str(JObject.Parse(paramsJson ?? "{}")["key"]);
            JToken value = tenant["cache"]?[key];
            return value == null ? Router.Failure("没有备份：" + key) : new JObject { ["result"] = "SUCCESS", ["data"] = value };
        }
    }
}
