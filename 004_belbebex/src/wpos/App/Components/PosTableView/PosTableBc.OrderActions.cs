/*
 * Sends order and table requests through PosWeb.PosApi and turns each JSON reply into a result the
 * table screen can use. Every method parses the reply with JsonUtil.JsonToJObject and treats the
 * reply's isSuccess field as success when it reads "TRUE" after upper-casing. Each outcome is
 * logged against the table id in CurrUserLogin.CurrSaleTradeInfo. Failures come back in one of two
 * ways: a false return plus the ref errorMsg, or a returned string that stays empty on success.
 * TableFindByCode merges the server's table status and in-progress orders into the matching table
 * object from CurrUserLogin's cached table list.
 */
using log4net;
using Newtonsoft.Json.Linq;
using belbebex.pos.extension;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.PosTrade;
using System;
using System.Linq;
using belbebex.wpos.App.Components.PosTableView.PosTableModel;

namespace belbebex.wpos.App.Components.PosTableView
{
    public partial class PosTableBc
    {
        #region 订单相关

        /// <summary>
        /// 修改订单人数
        /// </summary>
        /// <param name="orderId">订单ID</param>
        /// <param name="eatPeople">订单人数</param>
        /// <returns></returns>
        public bool OrderUpdateEatPeople(string orderId, int eatPeople, ref string errorMsg)
        {
            bool flag = false;
            // Exactly one request is sent; the bool result is the only success signal, because
            // errorMsg is left as the caller passed it when the call succeeds.
            JObject orderModel = JsonUtil.JsonToJObject(PosWeb.PosApi.OrderUpdateEatPeople(orderId, eatPeople));
            // Upper-casing makes "true", "True" and "TRUE" all count as success; any other text in
            // isSuccess takes the failure branch.
            if (orderModel["isSuccess"].ToString().ToUpper().Equals("TRUE"))
            {
                flag = true;
                _log.Info("桌台ID：" + CurrUserLogin.CurrSaleTradeInfo.TableId + "订单ID：" + orderId + "修改人数为" + eatPeople + "人成功");
            }
            else
            {
                // The reason is read from lowercase "message" first, and "Message" is tried only
                // when that gives an empty string.
                errorMsg = orderModel["message"].Obj2String();
                if (string.IsNullOrEmpty(errorMsg))
                {
                    errorMsg = orderModel["Message"].Obj2String();

                }
                _log.Error("桌台ID：" + CurrUserLogin.CurrSaleTradeInfo.TableId + "订单ID：" + orderId + "修改人数为" + eatPeople + "人失败,原因:" + errorMsg);
            }
            return flag;
        }
        /// <summary>
        /// 手动赠送落单菜品
        /// </summary>
        /// <param name="orderId">订单ID</param>
        /// <param name="detailIds">订单明细ID,多个用;号分割</param>
        /// <returns></returns>        
        public bool OrderUpdateDetailFreeGive(string orderId, string detailIds, string cancelDetailIds, ref string errorMsg)
        {
            bool flag = false;
            // Gifting and cancelling gifts travel in one request, so a single call can do both;
            // detailIds may hold several ids joined by ';'.
            JObject orderModel = JsonUtil.JsonToJObject(PosWeb.PosApi.OrderUpdateDetailFreeGive(orderId, detailIds, cancelDetailIds));
            if (orderModel["isSuccess"].ToString().ToUpper().Equals("TRUE"))
            {
                flag = true;

                // Each non-empty id list gets its own log line, and if both lists are empty
                // nothing is logged at all, even on success.
                if (!string.IsNullOrEmpty(detailIds))
                {
                    _log.Info("桌台ID：" + CurrUserLogin.CurrSaleTradeInfo.TableId + "订单ID：" + orderId + "手动赠送落单菜品" + detailIds + "成功");
                }
                if (!string.IsNullOrEmpty(cancelDetailIds))
                {
                    _log.Info("桌台ID：" + CurrUserLogin.CurrSaleTradeInfo.TableId + "订单ID：" + orderId + "手动取消赠送落单菜品" + cancelDetailIds + "成功");
                }

            }
            else
            {
                errorMsg = orderModel["message"].Obj2String();
                if (string.IsNullOrEmpty(errorMsg))
                {
                    errorMsg = orderModel["Message"].Obj2String();
                }
                // The same failure reason is logged once for the gift list and once for the cancel
                // list when both were sent.
                if (!string.IsNullOrEmpty(detailIds))
                {
                    _log.Error("桌台ID：" + CurrUserLogin.CurrSaleTradeInfo.TableId + "订单ID：" + orderId + "手动赠送落单菜品" + detailIds + "失败,原因:" + errorMsg);
                }
                if (!string.IsNullOrEmpty(cancelDetailIds))
                {
                    _log.Error("桌台ID：" + CurrUserLogin.CurrSaleTradeInfo.TableId + "订单ID：" + orderId + "手动取消赠送落单菜品" + cancelDetailIds + "失败,原因:" + errorMsg);
                }
            }
            return flag;
        }
        /// <summary>
        /// 修改订单会员有效Id
        /// </summary>
        /// <param name="orderId">订单ID</param>
        /// <param name="vipId">订单会员Id</param>
        /// <returns></returns>
        public bool OrderUpdateVip(string orderId, long vipId, ref string errorMsg)
        {
            bool flag = false;
            // The vip id is sent as a long, and the reply is handled exactly as in
            // OrderUpdateEatPeople: bool result, with the reason in errorMsg only on failure.
            JObject orderModel = JsonUtil.JsonToJObject(PosWeb.PosApi.OrderUpdateVip(orderId, vipId));
            if (orderModel["isSuccess"].ToString().ToUpper().Equals("TRUE"))
            {
                flag = true;
                _log.Info("桌台ID：" + CurrUserLogin.CurrSaleTradeInfo.TableId + "订单ID：" + orderId + "修改订单会员为" + vipId + "人成功");
            }
            else
            {
                errorMsg = orderModel["message"].Obj2String();
                if (string.IsNullOrEmpty(errorMsg))
                {
                    errorMsg = orderModel["Message"].Obj2String();
                }
                _log.Error("桌台ID：" + CurrUserLogin.CurrSaleTradeInfo.TableId + "订单ID：" + orderId + "修改订单会员为" + vipId + "人失败,原因:" + errorMsg);
            }
            return flag;
        }

        /// <summary>
        /// 关闭订单(已落单状态的)
        /// </summary>
        /// <param name="orderId">订单ID</param>
        /// <returns></returns>
        public string OrderClose(string orderId)
        {
            // An empty return string means the order was closed; any other value is a
            // ready-to-show failure text.
            string errorMsg = string.Empty;
            JObject orderModel = JsonUtil.JsonToJObject(PosWeb.PosApi.OrderClose(orderId));
            if (orderModel["isSuccess"].ToString().ToUpper().Equals("TRUE"))
            {
                _log.Info("桌台ID：" + CurrUserLogin.CurrSaleTradeInfo.TableId + "订单ID：" + orderId + "关闭订单成功");
            }
            else
            {
                // Unlike the other order calls, the reason is read from the "error" field first
                // and falls back to "Message".
                string message = orderModel["error"].Obj2String();
                if (string.IsNullOrEmpty(message))
                {
                    message = orderModel["Message"].Obj2String();
                }
                // The fixed prefix is always added, so the returned text is non-empty on failure
                // even when the server gave no reason.
                errorMsg = "关闭订单失败,原因:" + message;
                _log.Error("桌台ID：" + CurrUserLogin.CurrSaleTradeInfo.TableId + "订单ID：" + orderId + "关闭订单失败,原因:" + message);
            }
            return errorMsg;
        }
        /// <summary>
        /// 撤销订单
        /// </summary>
        /// <param name="orderId">订单ID</param>
        /// <returns></returns>
        public bool OrderCancel(string orderId, ref string errorMsg)
        {
            bool flag = false;
            JObject orderModel = JsonUtil.JsonToJObject(PosWeb.PosApi.OrderCancel(orderId));
            if (orderModel["isSuccess"].ToString().ToUpper().Equals("TRUE"))
            {
                flag = true;
                _log.Info("桌台ID：" + CurrUserLogin.CurrSaleTradeInfo.TableId + "订单ID：" + orderId + "取消订单成功");
            }
            else
            {
                errorMsg = orderModel["message"].Obj2String();
                if (string.IsNullOrEmpty(errorMsg))
                {
                    errorMsg = orderModel["Message"].Obj2String();
                }
                // The prefix is added after the field fallback, so a server reason "X" becomes
                // "撤销订单失败,原因:X". The log line then adds its own prefix in front of that
                // already-prefixed text.
                errorMsg = "撤销订单失败,原因:" + errorMsg;
                _log.Error("桌台ID：" + CurrUserLogin.CurrSaleTradeInfo.TableId + "订单ID：" + orderId + "撤销订单失败,原因:" + errorMsg);
            }
            return flag;
        }
        /// <summary>
        /// pos支付
        /// </summary>
        /// <param name="orderId">订单ID</param>
        /// <param name="vipId">会员ID</param>
        /// <param name="posTotalActualPrice">pos支付实付统计</param>
        /// <returns></returns>
        public string PosOrderPay(string orderId, long vipId, decimal posTotalActualPrice)
        {
            // Empty return means paid; otherwise the text carries the server's error.
            string errorMsg = string.Empty;
            JObject orderModel = JsonUtil.JsonToJObject(PosWeb.PosApi.PosOrderPay(orderId, vipId, posTotalActualPrice));
            if (orderModel["isSuccess"].ToString().ToUpper().Equals("TRUE"))
            {
                _log.Info("桌台ID：" + CurrUserLogin.CurrSaleTradeInfo.TableId + "订单ID：" + orderId + "pos支付成功");
            }
            else
            {
                // A failed first reply makes the method resend the identical payment request once.
                // Only the second reply decides the outcome, and the first reply's reason is
                // discarded.
                orderModel = JsonUtil.JsonToJObject(PosWeb.PosApi.PosOrderPay(orderId, vipId, posTotalActualPrice));
                if (orderModel["isSuccess"].ToString().ToUpper().Equals("TRUE"))
                {
                    _log.Info("桌台ID：" + CurrUserLogin.CurrSaleTradeInfo.TableId + "订单ID：" + orderId + "pos支付成功");
                }
                else
                {
                    // The reason here is only the "error" token concatenated as-is, with no
                    // fallback to "message" or "Message".
                    _log.Error("桌台ID：" + CurrUserLogin.CurrSaleTradeInfo.TableId + "订单ID：" + orderId + "pos支付失败,原因:" + orderModel["error"]);
                    errorMsg = "pos支付失败,原因:" + orderModel["error"];
                }                
            }
            return errorMsg;
        }
        /// <summary>
        /// 订单锁定支付
        /// </summary>
        /// <param name="orderId">订单ID</param>
        /// <returns></returns>
        public string OrderLockPay(string orderId)
        {
            // The returned string is empty when the order was locked for payment; otherwise it
            // holds the reason.
            string errorMsg = string.Empty;
            JObject orderModel = JsonUtil.JsonToJObject(PosWeb.PosApi.OrderLockPay(orderId));
            if (orderModel["isSuccess"].ToString().ToUpper().Equals("TRUE"))
            {
                _log.Info("桌台ID：" + CurrUserLogin.CurrSaleTradeInfo.TableId + "订单ID：" + orderId + "支付锁定成功");
            }
            else
            {
                // The prefix is added only on the fallback path. A server "message" of "X" is
                // returned as "X", while an empty "message" with "Message" "Y" gives "支付锁定失败：Y".
                errorMsg = orderModel["message"].Obj2String();
                if (string.IsNullOrEmpty(errorMsg))
                {
                    errorMsg = "支付锁定失败：" + orderModel["Message"].Obj2String();
                }
                _log.Error("桌台ID：" + CurrUserLogin.CurrSaleTradeInfo.TableId + "订单ID：" + orderId + "支付锁定失败，原因:" + errorMsg);
            }
            return errorMsg;
        }
        /// <summary>
        /// 订单解锁支付
        /// </summary>
        /// <param name="orderId">订单ID</param>
        /// <returns></returns>
        public string OrderUnlockPay(string orderId)
        {
            // Mirrors OrderLockPay: an empty return means the payment lock was released.
            string errorMsg = string.Empty;
            JObject orderModel = JsonUtil.JsonToJObject(PosWeb.PosApi.OrderUnlockPay(orderId));
            if (orderModel["isSuccess"].ToString().ToUpper().Equals("TRUE"))
            {
                _log.Info("桌台ID：" + CurrUserLogin.CurrSaleTradeInfo.TableId + "订单ID：" + orderId + "支付解锁成功");
            }
            else
            {
                // As in OrderLockPay, "支付解锁失败：" is prefixed only when the reason comes from
                // "Message" rather than "message".
                errorMsg = orderModel["message"].Obj2String();
                if (string.IsNullOrEmpty(errorMsg))
                {
                    errorMsg = "支付解锁失败：" + orderModel["Message"].Obj2String();
                }
                _log.Error("桌台ID：" + CurrUserLogin.CurrSaleTradeInfo.TableId + "订单ID：" + orderId + "支付解锁失败，原因:" + errorMsg);
            }
            return errorMsg;
        }
        #endregion


        #region 桌台相关
        /// <summary>
        /// 通过桌台号查询桌台信息
        /// </summary>
        /// <param name="tableCode">桌台号</param>
        /// <param name="multiLimit">是否开启号码多维</param>
        /// <returns></returns>
        public PosTableControl TableFindByCode(string tableCode,bool multiLimit=false)
        {
            // A fresh control is created first, so callers never get null: a failed query or an
            // unmatched id returns this empty object.
            PosTableControl  result = new PosTableControl();
            JObject tableModel = JsonUtil.JsonToJObject(PosWeb.PosApi.TableFindByCode(tableCode, multiLimit));
            if (tableModel["isSuccess"].ToString().ToUpper().Equals("TRUE"))
            {
                _log.Info("桌台：" + tableCode + "查询成功");
                // The "data" token is cast to JObject; a missing data token yields null and leaves
                // the empty control in place.
                JObject tableData = (JObject)tableModel["data"];
                // The table object comes from the locally cached table list, matched by the
                // server's id and skipping deleted rows; if no cached table matches, the empty
                // control is returned.
                PosTableControl cachedTable = tableData == null ? null : CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList.FindAll(x => !x.IsDelete && x.Id == tableData["id"].Obj2Int()).FirstOrDefault();
                if (cachedTable != null)
                {
                    // result now refers to the cached list entry itself, so the status and orders
                    // set below change that cached table, not a copy.
                    result = cachedTable;
                    // The server's useStatus is shifted up by one to become TableStatus, so
                    // useStatus 0 becomes 1 and useStatus 2 becomes 3.
                    result.TableStatus= tableData["useStatus"].Obj2Int()+1;
                    // Orders from processingOrderList are appended to whatever the cached table's
                    // processingOrderList already holds; existing entries are not cleared first.
                    foreach (var item in (JArray)tableData["processingOrderList"])
                    {
                        ProcessingOrder order = new ProcessingOrder
                        {
                            orderId = item["orderId"].Obj2String(),
                            orderCode = item["orderCode"].Obj2String(),
                            orderStatus = item["orderStatus"].Obj2Int()
                        };
                        result.processingOrderList.Add(order);
                    }
                }
            }
            else
            {
                // Only the table code is logged on failure; the server's reason is not read, and
                // the empty control is returned.
                _log.Error("桌台：" + tableCode + "查询失败");
            }
            return result;
        }
        
        #endregion

    }
}
