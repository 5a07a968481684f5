// 云端后台替身（无法获得的云服务器的替身）的数据存储：一个 JSON 文件，由操作员或测试填写，
// 替身把注册、令牌、上传的销售等变化写回同一文件。文件结构见 cloud-store.example.json。
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace CloudStandIn
{
    public class CloudStore
    {
        public const string TimeFormat = "yyyy-MM-dd HH:mm:ss";

        private readonly string _path;
        private DateTime _loadedWriteTime;

        public JObject Root { get; private set; }

        public CloudStore(string path)
        {
            _path = path;
            ReloadIfChanged();
        }

        /// <summary>文件被操作员或测试改过（写入时间变了）就重新读入，每个请求之前调用</summary>
        public void ReloadIfChanged()
        {
            DateTime writeTime = File.GetLastWriteTimeUtc(_path);
            if (Root != null && writeTime == _loadedWriteTime)
            {
                return;
            }
            using (var reader = new JsonTextReader(new StreamReader(_path)) { DateParseHandling = DateParseHandling.None })
            {
                Root = JObject.Load(reader);
            }
            _loadedWriteTime = writeTime;
        }

        /// <summary>写回文件（先写临时文件再替换，中途中断不会留下半个文件）</summary>
        public void Save()
        {
            string temp = _path + ".tmp";
            File.WriteAllText(temp, Root.ToString(Formatting.Indented));
            if (File.Exists(_path))
            {
                File.Delete(_path);
            }
            File.Move(temp, _path);
            _loadedWriteTime = File.GetLastWriteTimeUtc(_path);
        }

        public IEnumerable<JObject> Tenants
        {
            get { return Items(Root, "tenants"); }
        }

        public static IEnumerable<JObject> Items(JObject owner, string name)
        {
            var array = owner[name] as JArray;
            if (array == null)
            {
                array = new JArray();
                owner[name] = array;
            }
            return array.OfType<JObject>().ToList();
        }

        public static void Add(JObject owner, string name, JObject item)
        {
            Items(owner, name);
            ((JArray)owner[name]).Add(item);
        }

        /// <summary>商户的基础表（表名 → 行数组），行就是下发给收银机的字段</summary>
        public static List<JObject> Table(JObject tenant, string tableName)
        {
            var tables = tenant["tables"] as JObject;
            var rows = tables?[tableName] as JArray;
            return rows == null ? new List<JObject>() : rows.OfType<JObject>().ToList();
        }

        public static IEnumerable<string> TableNames(JObject tenant)
        {
            var tables = tenant["tables"] as JObject;
            return tables == null ? Enumerable.Empty<string>() : tables.Properties().Select(p => p.Name).ToList();
        }

        public static string Str(JToken token)
        {
            if (token == null || token.Type == JTokenType.Null)
            {
                return "";
            }
            return token.ToString();
        }

        public static decimal Dec(JToken token)
        {
            decimal value;
            return decimal.TryParse(Str(token), NumberStyles.Number, CultureInfo.InvariantCulture, out value) ? value : 0;
        }

        public static int ToInt(string text)
        {
            int value;
            return int.TryParse(text, out value) ? value : 0;
        }

        public static DateTime? ParseTime(string text)
        {
            DateTime value;
            if (!string.IsNullOrEmpty(text) && DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.None, out value))
            {
                return value;
            }
            return null;
        }

        /// <summary>由收银机编号找到它所在的商户与收银机记录</summary>
        public JObject FindPos(Func<JObject, bool> match, out JObject tenant)
        {
            foreach (var t in Tenants)
            {
                var pos = Items(t, "poses").FirstOrDefault(match);
                if (pos != null)
                {
                    tenant = t;
                    return pos;
                }
            }
            tenant = null;
            return null;
        }

        /// <summary>收银机所在门店（Branch 表中 id 等于收银机 branchId 的行）</summary>
        public static JObject BranchOf(JObject tenant, JObject pos)
        {
            return Table(tenant, "Branch").FirstOrDefault(b => Str(b["id"]) == Str(pos["branchId"]));
        }
    }
}
