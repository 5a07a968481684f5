// 云端后台替身（无法获得的云服务器的替身）的收银数据接口：基础表分页压缩下载、销售上传与最大单号、
// 心跳（服务器时间与待更新的表）、通知消息与回执。数据都来自存储文件，变化写回存储文件。
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace CloudStandIn
{
    public class PosDataApi
    {
        private readonly CloudStore _store;

        public PosDataApi(CloudStore store)
        {
            _store = store;
        }

        /// <summary>
        /// 分页压缩下载（acn=PosPagableWithZipDownLoad，json={"表名":"时间戳"}）：本收银机可见的、
        /// lastUpdateAt 晚于时间戳的行（没有 lastUpdateAt 的行每次都给），按 lastUpdateAt 排序分页，
        /// Data 为行数组 JSON 的 gzip 再 base64；Timestamp 为这些行中最晚的 lastUpdateAt。
        /// </summary>
        public JObject Download(JObject tenant, JObject pos, NameValueCollection param)
        {
            JProperty request = JObject.Parse(param["json"] ?? "{}").Properties().FirstOrDefault();
            if (request == null)
            {
                return new JObject { ["Result"] = "FAILURE", ["Message"] = "json 参数中没有表名" };
            }
            string tableName = request.Name;
            string since = CloudStore.Str(request.Value);
            DateTime sinceTime = CloudStore.ParseTime(since) ?? DateTime.MinValue;
            int page = Math.Max(1, ToInt(param["page"], 1));
            int rows = ToInt(param["rows"], 0);

            List<JObject> changed = VisibleRows(tenant, pos, tableName)
                .Where(r => r["lastUpdateAt"] == null || UpdatedAt(r) > sinceTime)
                .OrderBy(r => UpdatedAt(r) ?? DateTime.MinValue)
                .ToList();
            List<JObject> pageRows = rows > 0 ? changed.Skip((page - 1) * rows).Take(rows).ToList() : changed;
            DateTime? latest = changed.Select(UpdatedAt).Max();
            string timestamp = latest.HasValue ? latest.Value.ToString(CloudStore.TimeFormat) : since;

            var pulled = (JObject)(pos["pulled"] ?? (pos["pulled"] = new JObject()));
            pulled[tableName] = timestamp;
            _store.Save();

            return new JObject
            {
                ["Result"] = "SUCCESS",
                ["TableName"] = tableName,
                ["Timestamp"] = timestamp,
                ["NewData"] = changed.Count > 0,
                ["Count"] = changed.Count,
                ["Flag"] = rows > 0 && page * rows < changed.Count ? 1 : 0,
                ["Data"] = pageRows.Count > 0 ? Zip(new JArray(pageRows).ToString(Formatting.None)) : "",
                ["isEncode"] = false
            };
        }

        /// <summary>
        /// 上传（销售 data/upload、异常 data/upload/abnormal、acn=PosUpload 流水）：按收银机存下；
        /// 同一收银机同一 localId（无 localId 时同一 requestBatchId，再无时同一 saleCode）的重传替换旧的。
        /// </summary>
        public JObject Upload(JObject tenant, JObject pos, string kind, string json, string resultKey)
        {
            JToken body;
            try
            {
                body = JToken.Parse(json ?? "");
            }
            catch (JsonException ex)
            {
                return new JObject { [resultKey] = "FAILURE", ["isSuccess"] = false, ["Message"] = "上传数据不是 JSON：" + ex.Message };
            }
            string localId = CloudStore.Str((body as JObject)?["localId"]);
            string saleCode = CloudStore.Str((body as JObject)?["saleCode"]);
            string batchId = CloudStore.Str((body as JObject)?["requestBatchId"]);
            string posId = CloudStore.Str(pos["id"]);
            foreach (var same in CloudStore.Items(tenant, "uploads").Where(u =>
                         CloudStore.Str(u["kind"]) == kind && CloudStore.Str(u["posId"]) == posId
                         && (localId != "" ? CloudStore.Str(u["localId"]) == localId
                             : batchId != "" ? CloudStore.Str(u["body"]?["requestBatchId"]) == batchId
                             : saleCode != "" && CloudStore.Str(u["saleCode"]) == saleCode)))
            {
                same.Remove();
            }
            CloudStore.Add(tenant, "uploads", new JObject
            {
                ["kind"] = kind,
                ["posId"] = pos["id"],
                ["saleCode"] = saleCode,
                ["localId"] = localId,
                ["receivedAt"] = DateTime.Now.ToString(CloudStore.TimeFormat),
                ["body"] = body
            });
            _store.Save();
            return new JObject { [resultKey] = "SUCCESS", ["isSuccess"] = true, ["message"] = "上传成功" };
        }

        /// <summary>最大单号（rest/posWebService/getMaxSaleCode）：本收银机已上传销售中最大的 saleCode</summary>
        public JObject MaxSaleCode(JObject tenant, JObject pos)
        {
            string posId = CloudStore.Str(pos["id"]);
            string max = CloudStore.Items(tenant, "uploads")
                .Where(u => CloudStore.Str(u["kind"]) == "sale" && CloudStore.Str(u["posId"]) == posId)
                .Select(u => CloudStore.Str(u["saleCode"]))
                .OrderBy(c => c, StringComparer.Ordinal)
                .LastOrDefault() ?? "";
            return new JObject { ["result"] = "SUCCESS", ["isSuccess"] = true, ["data"] = max };
        }

        /// <summary>
        /// 心跳（acn=status）：服务器时间（utc 毫秒与 timestamp），updateData 列出本收银机上次拉取后
        /// 又有行更新的表及其最晚的 lastUpdateAt。
        /// </summary>
        public JObject Status(JObject tenant, JObject pos)
        {
            var pulled = pos["pulled"] as JObject;
            var updateData = new JObject();
            foreach (string tableName in CloudStore.TableNames(tenant))
            {
                DateTime? latest = VisibleRows(tenant, pos, tableName).Select(UpdatedAt).Max();
                DateTime? last = CloudStore.ParseTime(CloudStore.Str(pulled?[tableName]));
                if (latest.HasValue && (!last.HasValue || latest > last))
                {
                    updateData[tableName] = latest.Value.ToString(CloudStore.TimeFormat);
                }
            }
            DateTime now = DateTime.Now;
            return new JObject
            {
                ["Result"] = "SUCCESS",
                ["utc"] = (long)(now.ToUniversalTime() - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalMilliseconds,
                ["timestamp"] = now.ToString(CloudStore.TimeFormat),
                ["updateData"] = updateData
            };
        }

        /// <summary>通知（acn=posMessage）：商户 messages 中发给本门店、本收银机尚未回执的消息</summary>
        public JObject Messages(JObject tenant, JObject pos)
        {
            var read = (pos["readMessages"] as JArray ?? new JArray()).Select(CloudStore.Str).ToList();
            var data = new JArray();
            foreach (var message in CloudStore.Items(tenant, "messages"))
            {
                string branchId = CloudStore.Str(message["branchId"]);
                if ((branchId == "" || branchId == CloudStore.Str(pos["branchId"])) && !read.Contains(CloudStore.Str(message["id"])))
                {
                    var copy = (JObject)message.DeepClone();
                    copy.Remove("branchId");
                    data.Add(new JObject { ["message"] = copy }.ToString(Formatting.None));
                }
            }
            return new JObject { ["result"] = "SUCCESS", ["data"] = data };
        }

        /// <summary>通知回执（acn=posMessage&amp;message={"code":"02","message":{"id":..}}）：记下本收银机已收到</summary>
        public JObject MessageReceipt(JObject pos, string receipt)
        {
            string id = CloudStore.Str(JObject.Parse(receipt)["message"]?["id"]);
            var read = (JArray)(pos["readMessages"] ?? (pos["readMessages"] = new JArray()));
            if (id != "" && !read.Any(r => CloudStore.Str(r) == id))
            {
                read.Add(id);
                _store.Save();
            }
            return new JObject { ["result"] = "SUCCESS", ["message"] = "放入消息回执队列成功！" };
        }

        /// <summary>
        /// 本收银机可见的行：Branch 表只给本门店；其他表中带 branchId 的行只给那个门店，不带的给全商户。
        /// </summary>
        private static IEnumerable<JObject> VisibleRows(JObject tenant, JObject pos, string tableName)
        {
            string branchId = CloudStore.Str(pos["branchId"]);
            return CloudStore.Table(tenant, tableName).Where(r => tableName == "Branch"
                ? CloudStore.Str(r["id"]) == branchId
                : CloudStore.Str(r["branchId"]) == "" || CloudStore.Str(r["branchId"]) == branchId);
        }

        private static DateTime? UpdatedAt(JObject row)
        {
            return CloudStore.ParseTime(CloudStore.Str(row["lastUpdateAt"]));
        }

        private static int ToInt(string text, int fallback)
        {
            int value;
            return int.TryParse(text, out value) ? value : fallback;
        }

        /// <summary>UTF-8 文本 gzip 压缩后 base64（收银机 PosPub.UnZip 的逆过程）</summary>
        internal static string Zip(string text)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(text);
            using (var memory = new MemoryStream())
            {
                using (var gzip = new GZipStream(memory, CompressionMode.Compress, true))
                {
                    gzip.Write(bytes, 0, bytes.Length);
                }
                return Convert.ToBase64String(memory.ToArray());
            }
        }
    }
}
