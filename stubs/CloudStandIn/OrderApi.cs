// 云端后台替身（无法获得的云服务器的替身）的线上订单接口：订单页的订单列表、20 秒一次的新订单轮询、
// 批量完成、按平台的完成订单金额、订单明细、接单/拒单/配送/完成/退款的状态修改、支付状态修改、按 id 查订单，以及门店的外卖开关。
// 订单存在商户的 orders 中（字段即收银机读的字段，明细在 dietOrderDetailShowVoList，branchId 为空的订单
// 属全商户）；没有 createAt 的订单视为此刻到达，第一次被读到时记上 createAt 与 lastUpdateAt。
// 订单状态：1 待接单，2 已接单，3 派送中，4 已派送，5 已上菜，6 已关闭，7 已自提，9 已拒绝，10 申请退款；
// 支付状态：0 未支付，1 已支付，2 申请退款，3 已退款，4 拒绝退款。退款要把钱退给顾客，替身不退款，一律回答未退款。
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace CloudStandIn
{
    public class OrderApi
    {
        /// <summary>订单的 lastUpdateAt 精确到毫秒，同一秒内的修改也能被下一次轮询取到</summary>
        private const string StampFormat = "yyyy-MM-dd HH:mm:ss.fff";

        private readonly CloudStore _store;

        public OrderApi(CloudStore store)
        {
            _store = store;
        }

        /// <summary>
        /// 订单页列表（listOrderInfoByTelPos，acn=all）：本门店 startDate～endDate 下的订单，packUpGoods 不空时
        /// 只要提货码（takeOutBarCode）相同的；新单在前，按 page/rows 分页，jsonMap 中是总数与本页。
        /// </summary>
        public JObject List(JObject tenant, JObject pos, NameValueCollection param)
        {
            string code = param["packUpGoods"] ?? "";
            List<JObject> orders = Window(tenant, pos, param)
                .Where(o => code == "" || CloudStore.Str(o["takeOutBarCode"]) == code)
                .OrderByDescending(o => CreatedAt(o)).ToList();
            int rows = ToInt(param["rows"], orders.Count);
            IEnumerable<JObject> page = orders.Skip((Math.Max(1, ToInt(param["page"], 1)) - 1) * rows).Take(rows);
            return new JObject
            {
                ["success"] = "true",
                ["jsonMap"] = new JObject { ["total"] = orders.Count, ["rows"] = new JArray(page.Select(Row)) }
            };
        }

        /// <summary>
        /// 新订单轮询（listNewOrderInfoByTelPos，acn=all）：窗口内 lastUpdateAt 晚于 timestamp 的订单，按修改先后取前 rows 条；
        /// timestamp 回答取到的最后一条的 lastUpdateAt，flag 表示还有没取的（收银机带着新时间戳再取）。
        /// data 为 {flag,total,timestamp,rows} 的 gzip 再 base64。
        /// </summary>
        public JObject NewList(JObject tenant, JObject pos, NameValueCollection param)
        {
            string since = param["timestamp"] ?? "";
            DateTime sinceTime = CloudStore.ParseTime(since) ?? DateTime.MinValue;
            List<JObject> changed = Window(tenant, pos, param)
                .Where(o => UpdatedAt(o) > sinceTime)
                .OrderBy(o => UpdatedAt(o)).ToList();
            List<JObject> taken = changed.Take(ToInt(param["rows"], changed.Count)).ToList();
            var body = new JObject
            {
                ["flag"] = taken.Count < changed.Count,
                ["total"] = changed.Count,
                ["timestamp"] = taken.Count > 0 ? CloudStore.Str(taken.Last()["lastUpdateAt"]) : since,
                ["rows"] = new JArray(taken.Select(Row))
            };
            return new JObject { ["isSuccess"] = true, ["data"] = PosDataApi.Zip(body.ToString(Formatting.None)) };
        }

        /// <summary>批量完成（acn=batchFinished）：本门店 startDate～endDate 下的已接单、派送中的订单都改为完成</summary>
        public JObject BatchFinished(JObject tenant, JObject pos, string paramsJson)
        {
            JObject range = JObject.Parse(paramsJson ?? "{}");
            DateTime from = CloudStore.ParseTime(CloudStore.Str(range["startDate"])) ?? DateTime.MinValue;
            DateTime to = CloudStore.ParseTime(CloudStore.Str(range["endDate"])) ?? DateTime.MaxValue;
            int count = 0;
            foreach (var order in Orders(tenant, pos).Where(o => CreatedAt(o) >= from && CreatedAt(o) <= to && (Status(o) == 2 || Status(o) == 3)))
            {
                Change(order, Finished(order));
                count++;
            }
            return new JObject
            {
                ["result"] = "SUCCESS",
                ["data"] = new JObject { ["successNum"] = count, ["message"] = count == 0 ? "没有未完成的订单" : "批量完成" + count + "条订单" }
            };
        }

        /// <summary>
        /// 线上订单金额（acn=allByTypeAmount，日结、交班对账单读）：本门店 startDate～endDate（到秒，含 endDate 这一秒）间
        /// 完成（已派送、已上菜、已自提，完成的时刻即 lastUpdateAt）的订单，按平台（订单的 takeOutIdent、takeOutName；
        /// 没有的是商户自有的微信订单 ownOrder）分组，每个平台的单数 total、订单金额 totalAmount、商户实收 income
        /// （receivedAmount）；footer 中是全部的单数与实收。
        /// </summary>
        public JObject AmountByPlatform(JObject tenant, JObject pos, NameValueCollection param)
        {
            DateTime from = CloudStore.ParseTime(param["startDate"]) ?? DateTime.MinValue;
            DateTime to = CloudStore.ParseTime(param["endDate"]) ?? DateTime.MaxValue.AddSeconds(-1);
            List<JObject> finished = Orders(tenant, pos)
                .Where(o => (Status(o) == 4 || Status(o) == 5 || Status(o) == 7) && UpdatedAt(o) >= from && UpdatedAt(o) < to.AddSeconds(1)).ToList();
            var platforms = new JArray();
            foreach (var platform in finished.GroupBy(o => CloudStore.Str(o["takeOutIdent"]) == "" ? "ownOrder" : CloudStore.Str(o["takeOutIdent"])))
            {
                string name = CloudStore.Str(platform.First()["takeOutName"]);
                platforms.Add(new JObject
                {
                    ["takeOutIdent"] = platform.Key,
                    ["takeOutName"] = name == "" ? "微信" : name,
                    ["total"] = platform.Count(),
                    ["totalAmount"] = platform.Sum(o => CloudStore.Dec(o["totalAmount"])).ToString("F2"),
                    ["income"] = platform.Sum(o => CloudStore.Dec(o["receivedAmount"])).ToString("F2")
                });
            }
            var footer = new JObject
            {
                ["total"] = finished.Count,
                ["receivedAmount"] = finished.Sum(o => CloudStore.Dec(o["receivedAmount"])),
                ["takeOutIdentList"] = platforms
            };
            return new JObject { ["isSuccess"] = true, ["data"] = new JObject { ["footer"] = footer } };
        }

        /// <summary>订单明细（showOrderDetailByTelPos?dietOrderInfoId=）：订单连同明细行，行金额为单价乘数量</summary>
        public JObject Detail(JObject tenant, JObject pos, string orderId)
        {
            JObject order = Find(tenant, pos, orderId);
            if (order == null)
            {
                return Refused("订单不存在：" + orderId);
            }
            JObject vo = Row(order);
            var lines = new JArray();
            foreach (var line in (order["dietOrderDetailShowVoList"] as JArray ?? new JArray()).OfType<JObject>())
            {
                var copy = (JObject)line.DeepClone();
                copy["isPackage"] = copy["isPackage"] ?? false;
                copy["totalPrice"] = copy["totalPrice"] ?? (decimal?)copy["price"] * (decimal?)copy["quantity"];
                copy["specDesc"] = copy["specDesc"] ?? "";
                copy["specDescJson"] = copy["specDescJson"] ?? "";
                lines.Add(copy);
            }
            vo["dietOrderDetailShowVoList"] = lines;
            return new JObject { ["success"] = "true", ["object"] = vo };
        }

        /// <summary>
        /// 订单状态修改（changeOrderStatusByTelPos?dietOrderInfoId=&amp;order_status=）：接单（待接单 → 已接单，记下接单的收银机）、
        /// 拒单（待接单或已接单 → 已拒绝）、配送（已接单 → 派送中）、完成（已接单或派送中 → 已上菜/已派送/已自提）、
        /// 结账关闭、拒绝退款；同意退款要退钱，回答未退款。
        /// </summary>
        public JObject ChangeStatus(JObject tenant, JObject pos, NameValueCollection param)
        {
            JObject order = Find(tenant, pos, param["dietOrderInfoId"]);
            if (order == null)
            {
                return Refused("订单不存在：" + param["dietOrderInfoId"]);
            }
            int status = Status(order);
            switch ((param["order_status"] ?? "").Trim())
            {
                case "ORDERSTATUS_YIJIEDAN":
                    if (status != 1)
                    {
                        return Refused("订单不是待接单状态，不能接单");
                    }
                    JObject client = JObject.Parse(param["paramsJson"] ?? "{}");
                    order["posCode"] = client["clientCode"];
                    order["confirmOrderSource"] = CloudStore.Str(client["clientType"]) == "POS" ? "1" : "";
                    return Change(order, 2);
                case "ORDERSTATUS_REFUSED":
                    return status == 1 || status == 2 ? Change(order, 9) : Refused("订单已配送或已结束，不能拒单");
                case "ORDERSTATUS_PAISONGZHONG":
                    return status == 2 ? Change(order, 3) : Refused("订单不是已接单状态，不能配送");
                case "ORDERSTATUS_YIPAISONG":
                    return status == 2 || status == 3 ? Change(order, Finished(order)) : Refused("订单不是已接单或派送中状态，不能完成");
                case "PAYSTATUS_YES":
                    return Change(order, 6);
                case "ORDERSTATUS_REFUSE_CHARGEBACK":
                    if ((int?)order["payStatus"] != 2)
                    {
                        return Refused("订单没有申请退款");
                    }
                    order["payStatus"] = 4;
                    return Change(order, 6);
                case "ORDERSTATUS_CHARGEBACK":
                    return Refused("未退款：云端替身不退款");
            }
            return Refused("不支持的订单状态：" + param["order_status"]);
        }

        /// <summary>支付状态修改（changePayStatusByTelPos，PAYSTATUS_YES）：收银机已收款，记为已支付及优惠金额</summary>
        public JObject ChangePayStatus(JObject tenant, JObject pos, NameValueCollection param)
        {
            JObject order = Find(tenant, pos, param["dietOrderInfoId"]);
            if (order == null || param["order_status"] != "PAYSTATUS_YES" || (int?)order["payStatus"] == 1)
            {
                return Refused(order == null ? "订单不存在" : "订单已支付或状态不支持");
            }
            order["payStatus"] = 1;
            order["discountAmount"] = decimal.TryParse(param["discountAmount"], out decimal discount) ? discount : 0;
            return Change(order, Status(order));
        }

        /// <summary>按 id 查订单（/services pos api/erp/pos table/order/detail，paramsJson 中的 orderId），连同明细</summary>
        public JObject TableOrderDetail(JObject tenant, JObject pos, string paramsJson)
        {
            JObject order = Find(tenant, pos, CloudStore.Str(JObject.Parse(paramsJson ?? "{}")["orderId"]));
            return order == null
                ? new JObject { ["isSuccess"] = false, ["message"] = "订单不存在" }
                : new JObject { ["isSuccess"] = true, ["data"] = TableRow(order) };
        }

        /// <summary>门店外卖开关（/pos/branch acn=takeoutStatus，status 1 开启、2 关闭）：写进本门店 Branch 行，随基础数据下发</summary>
        public JObject TakeoutStatus(JObject tenant, JObject pos, string status)
        {
            JObject branch = CloudStore.BranchOf(tenant, pos);
            if (branch == null || (status != "1" && status != "2"))
            {
                return Router.Failure(branch == null ? "收银机所在门店不存在" : "外卖状态只能是 1 或 2");
            }
            branch["takeoutStatus"] = int.Parse(status);
            branch["lastUpdateAt"] = DateTime.Now.ToString(CloudStore.TimeFormat);
            _store.Save();
            return new JObject { ["result"] = "SUCCESS", ["isSuccess"] = true };
        }

        /// <summary>本门店（及全商户）的订单；新到的（没有 createAt 或 lastUpdateAt）先记上到达时间</summary>
        private List<JObject> Orders(JObject tenant, JObject pos)
        {
            List<JObject> arrived = CloudStore.Items(tenant, "orders").Where(o => CreatedAt(o) == DateTime.MinValue || UpdatedAt(o) == null).ToList();
            foreach (var order in arrived)
            {
                if (CreatedAt(order) == DateTime.MinValue)
                {
                    order["createAt"] = DateTime.Now.ToString(CloudStore.TimeFormat);
                }
                order["lastUpdateAt"] = DateTime.Now.ToString(StampFormat);
            }
            if (arrived.Count > 0)
            {
                _store.Save();
            }
            string branchId = CloudStore.Str(pos["branchId"]);
            return CloudStore.Items(tenant, "orders")
                .Where(o => CloudStore.Str(o["branchId"]) == "" || CloudStore.Str(o["branchId"]) == branchId).ToList();
        }

        private List<JObject> Window(JObject tenant, JObject pos, NameValueCollection param)
        {
            DateTime from = CloudStore.ParseTime(param["startDate"]) ?? DateTime.MinValue;
            DateTime to = CloudStore.ParseTime(param["endDate"]) ?? DateTime.MaxValue;
            return Orders(tenant, pos).Where(o => CreatedAt(o) >= from && CreatedAt(o) <= to).ToList();
        }

        private JObject Find(JObject tenant, JObject pos, string orderId)
        {
            return Orders(tenant, pos).FirstOrDefault(o => CloudStore.Str(o["id"]) == (orderId ?? ""));
        }

        /// <summary>改订单状态并记下修改时间，写回存储</summary>
        private JObject Change(JObject order, int status)
        {
            order["orderStatus"] = status;
            order["lastUpdateAt"] = DateTime.Now.ToString(StampFormat);
            _store.Save();
            return new JObject { ["success"] = "true", ["msg"] = "修改成功" };
        }

        /// <summary>完成后的状态：堂食（1）已上菜，外卖（4）已派送，其余已自提</summary>
        private static int Finished(JObject order)
        {
            int mode = (int?)order["orderMode"] ?? 0;
            return mode == 1 ? 5 : mode == 4 ? 4 : 7;
        }

        /// <summary>下发的订单行：不含明细，未填的删除、免单、退货、优惠标记为 false</summary>
        private static JObject Row(JObject order)
        {
            var row = (JObject)order.DeepClone();
            row.Remove("dietOrderDetailShowVoList");
            foreach (string flag in new[] { "isDeleted", "isFreeOfCharge", "isRefund", "isUsePrivilege" })
            {
                row[flag] = row[flag] ?? false;
            }
            return row;
        }

        /// <summary>table/order/detail 的订单：订单行连同明细 dietOrderDetails（桌台订单的菜，TableApi 记在 dietOrderDetailShowVoList）</summary>
        private static JObject TableRow(JObject order)
        {
            JObject row = Row(order);
            row["dietOrderDetails"] = order["dietOrderDetailShowVoList"]?.DeepClone() ?? new JArray();
            return row;
        }

        private static JObject Refused(string message)
        {
            return new JObject { ["success"] = "false", ["msg"] = message };
        }

        private static int Status(JObject order)
        {
            return (int?)order["orderStatus"] ?? 1;
        }

        private static DateTime CreatedAt(JObject order)
        {
            return CloudStore.ParseTime(CloudStore.Str(order["createAt"])) ?? DateTime.MinValue;
        }

        private static DateTime? UpdatedAt(JObject order)
        {
            return CloudStore.ParseTime(CloudStore.Str(order["lastUpdateAt"]));
        }

        private static int ToInt(string text, int fallback)
        {
            int value;
            return int.TryParse(text, out value) && value > 0 ? value : fallback;
        }
    }
}
