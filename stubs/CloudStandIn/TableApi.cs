// 云端后台替身（无法获得的云服务器的替身）的桌台点餐接口（门店的 QrFoodOrderSet 允许 POS、扫码或 APP 点餐时，
// 桌台模式的收银机把桌台订单记到云端）：开台建单、落单加菜与改菜、叫起、转台、改人数、赠菜、改会员、关闭、撤销、
// POS 支付、支付锁定与解锁，按桌台号查桌台、桌台列表、桌台订单完成与直接关台，以及删除线上订单（deleteDietOrderInfo）。
// 桌台订单就是商户 orders 中的堂食订单（orderMode 1，带 tableCode、tableName、tableId），明细在 dietOrderDetailShowVoList，
// 所以订单页与 table/order/detail（OrderApi）读到的是同一份。订单状态沿用 OrderApi：2 已接单（收银机开的台，posCode 为
// 开台的收银机），5 已上菜（桌台订单完成），6 已关闭；支付状态 0 未支付，1 已支付。桌台的状态由它的订单得出：
// 有未结束（待接单、已接单）的订单为 2 就餐中，否则为 1 空闲。
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace CloudStandIn
{
    public class TableApi
    {
        /// <summary>与 OrderApi 相同：lastUpdateAt 精确到毫秒，订单页的轮询取得到同一秒内的修改</summary>
        private const string StampFormat = "yyyy-MM-dd HH:mm:ss.fff";

        private readonly CloudStore _store;
        private readonly OrderApi _orders;

        public TableApi(CloudStore store, OrderApi orders)
        {
            _store = store;
            _orders = orders;
        }

        /// <summary>/services 的桌台动作（pos api/erp/pos table/...、admin/erp/pos dietOrderInterface/deleteDietOrderInfo）；不是桌台动作时返回 null</summary>
        public JObject Services(JObject tenant, JObject pos, string action, string paramsJson)
        {
            JObject p = JObject.Parse(string.IsNullOrEmpty(paramsJson) ? "{}" : paramsJson);
            switch (action)
            {
                case "pos/api/erp/pos/table/order/create":
                    return Create(tenant, pos, p);
                case "pos/api/erp/pos/table/order/update":
                    return Update(tenant, pos, p);
                case "pos/api/erp/pos/table/order/upAllGoods":
                    return ChangeOpen(tenant, pos, p, o => Lines(o).ForEach(l => l["goodsStatus"] = 1));
                case "pos/api/erp/pos/table/order/updateDetail":
                    return ChangeOpen(tenant, pos, p, o => LinesOf(o, p["detailIds"]).ForEach(l => l["goodsStatus"] = (int?)p["goodsStatus"] ?? 1));
                case "pos/api/erp/pos/table/order/changeTable":
                    return ChangeTable(tenant, pos, p);
                case "pos/api/erp/pos/table/order/updateEatPeople":
                    return ChangeOpen(tenant, pos, p, o => o["eatPeople"] = (int?)p["eatPeople"] ?? 0);
                case "pos/api/erp/pos/table/order/updateDetailFreeGive":
                    return ChangeOpen(tenant, pos, p, o =>
                    {
                        LinesOf(o, p["detailIds"]).ForEach(l => l["posFree"] = true);
                        LinesOf(o, p["cancelDetailIds"]).ForEach(l => l["posFree"] = false);
                        Total(o);
                    });
                case "pos/api/erp/pos/table/order/updateVip":
                    return ChangeOpen(tenant, pos, p, o => o["vipId"] = (long?)p["vipId"] > 0 ? p["vipId"] : null);
                case "pos/api/erp/pos/table/order/close":
                case "pos/api/erp/pos/table/order/cancel":
                    return ChangeOpen(tenant, pos, p, o => o["orderStatus"] = 6);
                case "pos/api/erp/pos/table/order/posPay":
                    return PosPay(tenant, pos, p);
                case "pos/api/erp/pos/table/order/lockPay":
                    return LockPay(tenant, pos, p, true);
                case "pos/api/erp/pos/table/order/unlockPay":
                    return LockPay(tenant, pos, p, false);
                case "pos/api/erp/pos/table/findByCode":
                    JObject table = Tables(tenant, pos).FirstOrDefault(t => CloudStore.Str(t["code"]) == CloudStore.Str(p["tableCode"]));
                    return table == null ? Refused("桌台不存在：" + p["tableCode"]) : Success(TableRow(tenant, pos, table));
                case "pos/api/erp/pos/table":
                    return FindAll(tenant, pos, p);
                case "pos/api/erp/pos/table/status/finish":
                    return TableOrders(tenant, pos, p, 5);
                case "pos/api/erp/pos/table/status/close":
                    return TableOrders(tenant, pos, p, 6);
                case "pos/admin/erp/pos/dietOrderInterface/deleteDietOrderInfo":
                    return Delete(tenant, pos, p);
            }
            return null;
        }

        /// <summary>开台建空单（table/order/create）：本门店的桌台上新建一张已接单、未支付的堂食订单，单号为收银机号 + 时间 + 4 位序号（收银机拿它作流水号）</summary>
        private JObject Create(JObject tenant, JObject pos, JObject p)
        {
            JObject table = Tables(tenant, pos).FirstOrDefault(t => CloudStore.Str(t["code"]) == CloudStore.Str(p["tableCode"]));
            if (table == null)
            {
                return Refused("桌台不存在：" + p["tableCode"]);
            }
            List<JObject> all = CloudStore.Items(tenant, "orders").ToList();
            string client = CloudStore.Str(p["clientCode"]) == "" ? CloudStore.Str(pos["code"]) : CloudStore.Str(p["clientCode"]);
            DateTime now = DateTime.Now;
            string day = client + now.ToString("yyMMdd");
            int serial = all.Count(o => CloudStore.Str(o["orderCode"]).StartsWith(day)) + 1;
            long id = all.Select(o => (long)CloudStore.Dec(o["id"])).DefaultIfEmpty(0).Max() + 1;
            var order = new JObject
            {
                ["id"] = id,
                ["branchId"] = table["branchId"],
                ["orderCode"] = client + now.ToString("yyMMddHHmmss") + serial.ToString("D4"),
                ["orderMode"] = 1,
                ["orderStatus"] = 2,
                ["payStatus"] = 0,
                ["posCode"] = client,
                ["tableId"] = table["id"],
                ["tableCode"] = table["code"],
                ["tableName"] = table["name"],
                ["eatPeople"] = (int?)p["eatPeople"] ?? 0,
                ["tableOpenAt"] = now.ToString(CloudStore.TimeFormat),
                ["createAt"] = now.ToString(CloudStore.TimeFormat),
                ["totalAmount"] = 0m,
                ["amount"] = 0m,
                ["receivedAmount"] = 0m,
                ["dietOrderDetailShowVoList"] = new JArray()
            };
            CloudStore.Add(tenant, "orders", order);
            Touch(order);
            return Success(new JObject { ["orderId"] = CloudStore.Str(order["id"]), ["orderCode"] = order["orderCode"] });
        }

        /// <summary>
        /// 落单（table/order/update，TableOrderGoods）：goodsInfos 成为订单的新明细行（新 id，金额为 POS 实价或单价乘数量加规格加价，
        /// 免单的行实收为 0），updateDetails 改已有行的数量与规格；人数、会员、备注随单更新。回答与 table/order/detail 相同。
        /// </summary>
        private JObject Update(JObject tenant, JObject pos, JObject p)
        {
            JObject order = Open(tenant, pos, p["orderId"], out JObject refused);
            if (order == null)
            {
                return refused;
            }
            long nextId = CloudStore.Items(tenant, "orders").SelectMany(Lines).Select(l => (long)CloudStore.Dec(l["id"])).DefaultIfEmpty(0).Max() + 1;
            var lines = (JArray)order["dietOrderDetailShowVoList"];
            foreach (var goods in (p["goodsInfos"] as JArray ?? new JArray()).OfType<JObject>())
            {
                lines.Add(new JObject
                {
                    ["id"] = nextId++,
                    ["dietOrderInfoId"] = order["id"],
                    ["goodsId"] = goods["goodsId"],
                    ["goodsName"] = goods["goodsName"],
                    ["price"] = goods["salePrice"],
                    ["salePrice"] = goods["salePrice"],
                    ["quantity"] = goods["quantity"],
                    ["specDesc"] = goods["specDesc"] ?? "",
                    ["specDescJson"] = goods["specDescJson"] ?? "",
                    ["specAddAmount"] = goods["specAddAmount"] ?? 0,
                    ["goodsStatus"] = goods["goodsStatus"],
                    ["posChangePrice"] = goods["posChangePrice"] ?? false,
                    ["posActualPrice"] = goods["posActualPrice"] ?? 0,
                    ["posSalePrice"] = goods["posSalePrice"],
                    ["posDiscountRate"] = goods["posDiscountRate"],
                    ["posFree"] = goods["freeOfCharge"] ?? false,
                    ["isNoCode"] = goods["noCode"] ?? false,
                    ["isPackage"] = false,
                    ["isFreeOfCharge"] = false,
                    ["isRefund"] = false
                });
            }
            foreach (var change in (p["updateDetails"] as JArray ?? new JArray()).OfType<JObject>())
            {
                JObject line = Lines(order).FirstOrDefault(l => CloudStore.Str(l["id"]) == CloudStore.Str(change["detailId"]));
                if (line == null)
                {
                    return Refused("订单明细不存在：" + change["detailId"]);
                }
                line["quantity"] = change["quantity"];
                line["specDesc"] = change["specDesc"] ?? "";
                line["specDescJson"] = change["specDescJson"] ?? "";
                line["specAddAmount"] = change["specAddAmount"] ?? 0;
            }
            if (p["eatPeople"] != null)
            {
                order["eatPeople"] = p["eatPeople"];
            }
            if ((long?)p["vipId"] > 0)
            {
                order["vipId"] = p["vipId"];
            }
            order["remark"] = p["remark"];
            Total(order);
            Touch(order);
            return Detail(tenant, pos, order);
        }

        /// <summary>转台（table/order/changeTable，from、to 为桌台号）：订单换到本门店的另一张桌台上</summary>
        private JObject ChangeTable(JObject tenant, JObject pos, JObject p)
        {
            JObject order = Open(tenant, pos, p["orderId"], out JObject refused);
            if (order == null)
            {
                return refused;
            }
            JObject to = Tables(tenant, pos).FirstOrDefault(t => CloudStore.Str(t["code"]) == CloudStore.Str(p["to"]));
            if (to == null || CloudStore.Str(order["tableCode"]) != CloudStore.Str(p["from"]))
            {
                return Refused(to == null ? "目标桌台不存在：" + p["to"] : "订单不在桌台 " + p["from"] + " 上");
            }
            order["tableId"] = to["id"];
            order["tableCode"] = to["code"];
            order["tableName"] = to["name"];
            Touch(order);
            return Success(null);
        }

        /// <summary>POS 支付（table/order/posPay）：未支付的订单记为已支付，实收为 POS 的实付合计，带会员</summary>
        private JObject PosPay(JObject tenant, JObject pos, JObject p)
        {
            JObject order = Open(tenant, pos, p["orderId"], out JObject refused);
            if (order == null || (int?)order["payStatus"] == 1)
            {
                return order == null ? refused : Refused("订单已支付");
            }
            order["payStatus"] = 1;
            order["payAt"] = DateTime.Now.ToString(CloudStore.TimeFormat);
            order["receivedAmount"] = CloudStore.Dec(p["posTotalActualPrice"]);
            if ((long?)p["vipId"] > 0)
            {
                order["vipId"] = p["vipId"];
            }
            Touch(order);
            return Success(null);
        }

        /// <summary>
        /// 支付锁定与解锁（lockPay/unlockPay）：收银机结账时锁住未结束的订单，已被别的终端锁定或已支付的不能再锁；
        /// 解锁任何状态的订单都可以（收银机收款完成、订单已完成后才解锁）
        /// </summary>
        private JObject LockPay(JObject tenant, JObject pos, JObject p, bool locking)
        {
            JObject refused = null;
            JObject order = locking ? Open(tenant, pos, p["orderId"], out refused)
                : Orders(tenant, pos).FirstOrDefault(o => CloudStore.Str(o["id"]) == CloudStore.Str(p["orderId"]));
            if (order == null)
            {
                return refused ?? Refused("订单不存在：" + p["orderId"]);
            }
            string client = CloudStore.Str(p["clientCode"]);
            string holder = CloudStore.Str(order["payLockBy"]);
            if (locking && holder != "" && holder != client)
            {
                return Refused("订单正由终端 " + holder + " 结账");
            }
            if (locking && (int?)order["payStatus"] == 1)
            {
                return Refused("订单已支付");
            }
            order["payLockBy"] = locking ? client : null;
            Touch(order);
            return Success(null);
        }

        /// <summary>桌台列表（table）：本门店的桌台，searchStr 为桌台号或名称的一部分，status 为桌台状态（1 空闲，2 就餐中）</summary>
        private JObject FindAll(JObject tenant, JObject pos, JObject p)
        {
            string search = CloudStore.Str(p["searchStr"]);
            string status = CloudStore.Str(p["status"]);
            var rows = Tables(tenant, pos)
                .Where(t => search == "" || CloudStore.Str(t["code"]).Contains(search) || CloudStore.Str(t["name"]).Contains(search))
                .Select(t => TableRow(tenant, pos, t))
                .Where(t => status == "" || CloudStore.Str(t["useStatus"]) == status);
            return Success(new JArray(rows));
        }

        /// <summary>桌台订单完成（table/status/finish，完成为已上菜）与直接关台（table/status/close，关闭）：桌台上未结束的订单都改过去，桌台空出来</summary>
        private JObject TableOrders(JObject tenant, JObject pos, JObject p, int status)
        {
            JObject table = Tables(tenant, pos).FirstOrDefault(t => CloudStore.Str(t["id"]) == CloudStore.Str(p["tableId"]));
            if (table == null)
            {
                return Refused("桌台不存在：" + p["tableId"]);
            }
            foreach (var order in Processing(tenant, pos, table))
            {
                order["orderStatus"] = status;
                Touch(order);
            }
            _store.Save();
            return Success(null);
        }

        /// <summary>删除线上订单（dietOrderInterface/deleteDietOrderInfo，本地订单重新上云之前）：订单记为已删除并关闭，备注记下原因</summary>
        private JObject Delete(JObject tenant, JObject pos, JObject p)
        {
            JObject order = Orders(tenant, pos).FirstOrDefault(o => CloudStore.Str(o["id"]) == CloudStore.Str(p["id"]));
            if (order == null)
            {
                return new JObject { ["result"] = "FAILURE", ["isSuccess"] = false, ["message"] = "订单不存在：" + p["id"] };
            }
            order["isDeleted"] = true;
            order["orderStatus"] = 6;
            order["remark"] = p["remark"];
            Touch(order);
            return new JObject { ["result"] = "SUCCESS", ["isSuccess"] = true };
        }

        /// <summary>未结束的订单上做一次修改，回答成功</summary>
        private JObject ChangeOpen(JObject tenant, JObject pos, JObject p, Action<JObject> change)
        {
            JObject order = Open(tenant, pos, p["orderId"], out JObject refused);
            if (order == null)
            {
                return refused;
            }
            change(order);
            Touch(order);
            return Success(null);
        }

        /// <summary>桌台行：桌台的 id、code、name，状态 useStatus 与其上未结束的订单 processingOrderList</summary>
        private JObject TableRow(JObject tenant, JObject pos, JObject table)
        {
            List<JObject> processing = Processing(tenant, pos, table);
            return new JObject
            {
                ["id"] = table["id"],
                ["code"] = table["code"],
                ["name"] = table["name"],
                ["useStatus"] = processing.Count > 0 ? 2 : 1,
                ["processingOrderList"] = new JArray(processing.Select(o => new JObject
                {
                    ["orderId"] = CloudStore.Str(o["id"]),
                    ["orderCode"] = o["orderCode"],
                    ["orderStatus"] = o["orderStatus"],
                    ["payStatus"] = o["payStatus"],
                    ["eatPeople"] = o["eatPeople"],
                    ["tableId"] = o["tableId"],
                    ["tableCode"] = o["tableCode"],
                    ["amount"] = o["amount"],
                    ["totalAmount"] = o["totalAmount"],
                    ["vipId"] = o["vipId"],
                    ["createAt"] = o["createAt"],
                    ["tableOpenAt"] = o["tableOpenAt"]
                }))
            };
        }

        /// <summary>订单合计：未退的行金额（POS 实价，否则单价乘数量加规格加价）之和为总额，免单的行不计入应收 amount（实收 receivedAmount 由 POS 支付记下）</summary>
        private static void Total(JObject order)
        {
            decimal total = 0, received = 0;
            foreach (var line in Lines(order).Where(l => !((bool?)l["isRefund"] ?? false)))
            {
                decimal actual = CloudStore.Dec(line["posActualPrice"]);
                decimal amount = actual > 0 ? actual : CloudStore.Dec(line["salePrice"]) * CloudStore.Dec(line["quantity"]) + CloudStore.Dec(line["specAddAmount"]);
                line["totalAmount"] = amount;
                line["receivedAmount"] = (bool?)line["posFree"] == true ? 0 : amount;
                total += amount;
                received += CloudStore.Dec(line["receivedAmount"]);
            }
            order["totalAmount"] = total;
            order["amount"] = received;
        }

        /// <summary>订单的 table/order/detail 回答（OrderApi 读同一份订单）</summary>
        private JObject Detail(JObject tenant, JObject pos, JObject order)
        {
            return _orders.TableOrderDetail(tenant, pos, new JObject { ["orderId"] = CloudStore.Str(order["id"]) }.ToString());
        }

        private JObject Open(JObject tenant, JObject pos, JToken orderId, out JObject refused)
        {
            JObject order = Orders(tenant, pos).FirstOrDefault(o => CloudStore.Str(o["id"]) == CloudStore.Str(orderId));
            int status = (int?)order?["orderStatus"] ?? 0;
            refused = order == null ? Refused("订单不存在：" + orderId) : status == 1 || status == 2 ? null : Refused("订单已结束：" + order["orderCode"]);
            return refused == null ? order : null;
        }

        /// <summary>本门店的堂食订单</summary>
        private static List<JObject> Orders(JObject tenant, JObject pos)
        {
            return CloudStore.Items(tenant, "orders")
                .Where(o => CloudStore.Str(o["branchId"]) == CloudStore.Str(pos["branchId"]) && (int?)o["orderMode"] == 1).ToList();
        }

        /// <summary>桌台上未结束（待接单、已接单）的订单</summary>
        private static List<JObject> Processing(JObject tenant, JObject pos, JObject table)
        {
            return Orders(tenant, pos).Where(o => CloudStore.Str(o["tableCode"]) == CloudStore.Str(table["code"])
                                                  && ((int?)o["orderStatus"] == 1 || (int?)o["orderStatus"] == 2)).ToList();
        }

        /// <summary>本门店未删除的桌台（BranchTable）</summary>
        private static List<JObject> Tables(JObject tenant, JObject pos)
        {
            return CloudStore.Table(tenant, "BranchTable")
                .Where(t => CloudStore.Str(t["branchId"]) == CloudStore.Str(pos["branchId"]) && !((bool?)t["isDeleted"] ?? false)).ToList();
        }

        private static List<JObject> Lines(JObject order)
        {
            return (order["dietOrderDetailShowVoList"] as JArray ?? new JArray()).OfType<JObject>().ToList();
        }

        /// <summary>明细 id 串（逗号或分号分隔）所指的行</summary>
        private static List<JObject> LinesOf(JObject order, JToken ids)
        {
            var wanted = CloudStore.Str(ids).Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries).Select(s => s.Trim()).ToList();
            return Lines(order).Where(l => wanted.Contains(CloudStore.Str(l["id"]))).ToList();
        }

        /// <summary>记下修改时间并写回存储</summary>
        private void Touch(JObject order)
        {
            order["lastUpdateAt"] = DateTime.Now.ToString(StampFormat);
            _store.Save();
        }

        private static JObject Success(JToken data)
        {
            return new JObject { ["isSuccess"] = true, ["result"] = "SUCCESS", ["data"] = data };
        }

        /// <summary>失败：收银机按调用读 message、Message 或 error</summary>
        private static JObject Refused(string message)
        {
            return new JObject { ["isSuccess"] = false, ["result"] = "FAILURE", ["message"] = message, ["Message"] = message, ["error"] = message };
        }
    }
}
