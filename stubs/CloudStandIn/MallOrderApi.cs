// 云端后台替身（无法获得的云服务器的替身）的商城（小程序）订单接口：门店 commercialType 为 3 时订单页的全部订单下载、
// 20 秒一次的新订单轮询（o2o/farmOrder/orderListForPos）和打印回执（o2o/farmOrder/printedBillCallBack）。
// 订单存在商户的 mallOrders 中（字段即收银机 MallPosOrderInfo 读的字段，明细在 orderDetails，branchId 为空的订单
// 属全商户）；没有 createdAt 或 updatedAt 的订单视为此刻到达，第一次被读到时记上。
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace CloudStandIn
{
    public class MallOrderApi
    {
        private const string StampFormat = "yyyy-MM-dd HH:mm:ss.fff";

        private readonly CloudStore _store;

        public MallOrderApi(CloudStore store)
        {
            _store = store;
        }

        public JObject Services(JObject tenant, JObject pos, NameValueCollection param)
        {
            JObject json = JObject.Parse(param["paramsJson"] ?? "{}");
            switch (param["appName"] + "/" + param["controllerName"] + "/" + param["actionName"])
            {
                case "o2o/farmOrder/orderListForPos":
                    return List(tenant, pos, json);
                case "o2o/farmOrder/printedBillCallBack":
                    return Printed(tenant, pos, CloudStore.Str(json["orderIds"]));
            }
            return null;
        }

        /// <summary>
        /// 订单下载：acn=all 时本门店全部订单（新单在前），否则 updatedAt 晚于 timestamp 的（按修改先后）；按 page/rows 分页，
        /// flag 表示还有下一页；取到最后一页时 timestamp 回答其中最晚的 updatedAt，此前原样回答。acn=all 的 timestamp 也原样
        /// 回答：收银机把它记作轮询的时间戳，回答最晚的 updatedAt 会让轮询越过订单页先取到的未打印新单，新单就不再自动打印。
        /// data 为 {flag,total,timestamp,rows} 的 gzip 再 base64。
        /// </summary>
        private JObject List(JObject tenant, JObject pos, JObject json)
        {
            string since = CloudStore.Str(json["timestamp"]);
            List<JObject> orders;
            if (CloudStore.Str(json["acn"]) == "all")
            {
                orders = Orders(tenant, pos).OrderByDescending(o => Time(o, "createdAt")).ToList();
            }
            else
            {
                DateTime sinceTime = CloudStore.ParseTime(since) ?? DateTime.MinValue;
                orders = Orders(tenant, pos).Where(o => Time(o, "updatedAt") > sinceTime).OrderBy(o => Time(o, "updatedAt")).ToList();
            }
            int rows = Math.Max(1, CloudStore.ToInt(CloudStore.Str(json["rows"])));
            int page = Math.Max(1, CloudStore.ToInt(CloudStore.Str(json["page"])));
            bool more = page * rows < orders.Count;
            var body = new JObject
            {
                ["flag"] = more,
                ["total"] = orders.Count,
                ["timestamp"] = more || orders.Count == 0 || CloudStore.Str(json["acn"]) == "all" ? since : orders.Max(o => Time(o, "updatedAt")).ToString(StampFormat),
                ["rows"] = new JArray(orders.Skip((page - 1) * rows).Take(rows).Select(o => o.DeepClone()))
            };
            return new JObject { ["isSuccess"] = true, ["data"] = PosDataApi.Zip(body.ToString(Formatting.None)) };
        }

        /// <summary>打印回执：orderIds（逗号分隔的 orderId）的订单记为已打印</summary>
        private JObject Printed(JObject tenant, JObject pos, string orderIds)
        {
            var ids = orderIds.Split(',');
            foreach (var order in Orders(tenant, pos).Where(o => ids.Contains(CloudStore.Str(o["orderId"]))))
            {
                order["isPrinted"] = true;
            }
            _store.Save();
            return new JObject { ["isSuccess"] = true };
        }

        /// <summary>本门店（及全商户）的商城订单；新到的先记上到达时间</summary>
        private List<JObject> Orders(JObject tenant, JObject pos)
        {
            List<JObject> arrived = CloudStore.Items(tenant, "mallOrders").Where(o => o["createdAt"] == null || o["updatedAt"] == null).ToList();
            foreach (var order in arrived)
            {
                string now = DateTime.Now.ToString(StampFormat);
                order["createdAt"] = order["createdAt"] ?? now;
                order["updatedAt"] = now;
            }
            if (arrived.Count > 0)
            {
                _store.Save();
            }
            string branchId = CloudStore.Str(pos["branchId"]);
            return CloudStore.Items(tenant, "mallOrders")
                .Where(o => CloudStore.Str(o["branchId"]) == "" || CloudStore.Str(o["branchId"]) == branchId).ToList();
        }

        private static DateTime Time(JObject order, string name)
        {
            return CloudStore.ParseTime(CloudStore.Str(order[name])) ?? DateTime.MinValue;
        }
    }
}
