/*
 * Keeps dining-table orders in step between the remote table service and the local cashier store.
 * Read-only checks ask PosApi.TableFindAll whether a scan-to-order order is still listed on a
 * table, or how many are. Other methods call the remote finish and close endpoints and only log
 * the result. Local updates take ReadAllOpt._dbLock, change rows in CashierDataContext and the
 * in-memory caches under CurrUserLogin.CurrReadAllOpt together, recompute the table status, and
 * commit with SubmitChanges. TableClearance sets the remote order status, then runs
 * TableOrderClose, then ChangeTableOrderId.
 */
using DbLinq.Data.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using belbebex.pos.model.cashierdb;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.PosTableView.PosTableModel;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.POS;
using belbebex.wpos.App.POS.PosOrder.Controller;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace belbebex.wpos.App.Components.PosTableView
{
    public partial class PosTableBc
    {
        #region 订单操作

        /// <summary>
        /// 订单中：获取扫码点餐订单类型
        /// </summary>
        /// <param name="tableCode"></param>
        /// <param name="orderid"></param>
        private bool GetOnlineOrder(string tableCode, string orderid)
        {
            // The result is true when the order id is found in the matching table's
            // processingOrderList, and also whenever the service reports failure.
            bool flag = false;
            // An empty status argument is passed, so the query is narrowed only by the table code.
            var dataObj = JsonUtil.JsonToJObject(PosApi.TableFindAll("", tableCode));

            if (dataObj["isSuccess"].ToString().ToUpper().Equals("TRUE"))
            {
                // A missing or empty data array leaves the flag false, meaning the order is not
                // listed.
                JArray objArr = (JArray)dataObj["data"];
                if (objArr != null && objArr.Count > 0)
                {
                    // The response can hold several tables, so the entry whose code equals
                    // tableCode exactly is selected.
                    JToken obj = objArr.Where(x => x["code"].ToString() == tableCode).FirstOrDefault();
                    if (obj != null)
                    {
                        List<ProcessingOrder> pList = JsonUtil.DeserializeJsonToList<ProcessingOrder>(obj["processingOrderList"].ToString());
                        if (pList != null && pList.Count > 0)
                        {
                            // FindAll followed by FirstOrDefault only tests whether any processing
                            // order carries this orderid.
                            if (pList.FindAll(x => x.orderId == orderid).FirstOrDefault() != null)
                            {
                                flag = true;
                            }
                        }
                    }
                }
            }
            else
            {
                // A failed request counts as "order still listed", so callers get true rather than
                // false in this case.
                flag = true;
            }
            return flag;
        }

        /// <summary>
        /// 订单中： 获取扫码点餐订单类型数量
        /// </summary>
        /// <param name="tableCode"></param>
        /// <param name="orderCount"></param>
        private bool GetTableOrderCount(string status, string tableCode, ref int orderCount)
        {
            // orderCount is reset first, so on failure or when no table matches the caller reads
            // 0.
            bool flag = false;
            orderCount = 0;
            var dataObj = JsonUtil.JsonToJObject(PosApi.TableFindAll(status, tableCode));

            if (dataObj["isSuccess"].ToString().ToUpper().Equals("TRUE"))
            {
                JArray objArr = (JArray)dataObj["data"];
                if (objArr != null && objArr.Count > 0)
                {
                    JToken obj = objArr.Where(x => x["code"].ToString() == tableCode).FirstOrDefault();
                    if (obj != null)
                    {
                        // true means the table was found, even if its order list is empty. For
                        // example, a matching table with three processing orders gives true and 3,
                        // while a table absent from the response gives false and 0.
                        flag = true;
                        List<ProcessingOrder> pList = JsonUtil.DeserializeJsonToList<ProcessingOrder>(obj["processingOrderList"].ToString());
                        if (pList != null && pList.Count > 0)
                        {
                            orderCount = pList.Count;
                        }
                    }
                }
            }
            return flag;
        }

        /// <summary>
        /// 订单完成
        /// </summary>
        /// <param name="tableId"></param>
        public void TableOrderFinish(int tableId)
        {
            // The outcome is only logged, so callers cannot tell whether the remote finish
            // succeeded.
            var resObj = JsonUtil.JsonToJObject(PosApi.TableOrderFinish(tableId));
            if (resObj["isSuccess"].ToString().ToUpper().Equals("TRUE"))
            {
                _log.Info("桌台ID：" + tableId.ToString() + "订单完成成功");
            }
            else
            {
                _log.Error("桌台ID：" + tableId.ToString() + "订单完成失败");
            }
        }

        /// <summary>
        /// 直接关台
        /// </summary>
        /// <param name="tableId"></param>
        /// <returns></returns>
        public string TableClose(int tableId, string OrderId, string orderCode)
        {
            // An empty return string means success; otherwise it holds the failure text shown to
            // the user.
            string res = string.Empty;
            var resObj = JsonUtil.JsonToJObject(PosApi.TableClose(tableId));
            if (resObj["isSuccess"].ToString().ToUpper().Equals("TRUE"))
            {
                _log.Info("桌台ID：" + tableId.ToString() + "关台成功");
                // Local cleanup runs only after the remote close succeeds, passing this order's id
                // and code with the flag set to true.
                ChangeTableOrderId("", OrderId, orderCode, true, "", 0, null);
                // Clearing PosOrderId stops the current sale from still pointing at the order on
                // the closed table.
                CurrUserLogin.CurrSaleTradeInfo.PosOrderId = "";
            }
            else
            {
                _log.Error("桌台ID：" + tableId.ToString() + "关台失败,原因:" + resObj["error"]);
                res = "关台失败,原因:" + resObj["error"];
            }
            return res;
        }

        /// <summary>
        /// 修改本地未清台订单为已支付
        /// </summary>
        /// <param name="tableCode"></param>
        public void TableOrderFinish(string orderId, string tableCode)
        {
            // The database rows and the shared cache lists are both changed inside this lock, so
            // other holders of _dbLock never see one updated without the other.
            lock (ReadAllOpt._dbLock)
            {
                try
                {
                    using (IDbConnection conn = ReadAllOpt.GetConnectionNew(0))
                    {
                        using (CashierDataContext db = new CashierDataContext(conn))
                        {
                            // A new connection from GetConnectionNew may still be closed, so it is
                            // opened before any query.
                            if (db.Connection.State == ConnectionState.Closed)
                            {
                                db.Connection.Open();
                            }
                            // If no live table has this code, nothing is changed, but
                            // SubmitChanges still runs with no pending edits.
                            PosTable p = db.PosTable.Where(oo => oo.code == tableCode && oo.isdeleted == false).FirstOrDefault();
                            if (p != null)
                            {
                                // The cached table control with the same id is needed too, because
                                // its TableStatus drives the on-screen table.
                                PosTableControl pp = CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList.Where(x => x.Id == p.id).FirstOrDefault();
                                if (pp != null)
                                {
                                    // The join limits the match to an order that belongs to this
                                    // particular table, not just any order with the same POS order
                                    // id.
                                    PosSaleOrder tableOrder = db.PosSaleOrder.Join(
                                                                     db.PosTable,
                                                                                     oo => oo.tableid,
                                                                                     pt => pt.id,
                                                                                     (oo, pt) => new { oo = oo, pt = pt })
                                                             .Where(h => h.oo.posOrderid == orderId && h.pt.code == tableCode && h.oo.isdeleted == false)
                                                             .Select(h => h.oo).FirstOrDefault();
                                    if (tableOrder != null)
                                    {
                                        // This changes the tracked database entity, which is
                                        // written at SubmitChanges; the cached order with the same
                                        // id is updated separately so the status count below sees
                                        // it as paid.
                                        tableOrder.IsToPay = true;
                                        PosSaleOrder cacheOrder = CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrders.FindAll(x => x.id == tableOrder.id).FirstOrDefault();
                                        if (cacheOrder != null)
                                        {
                                            cacheOrder.IsToPay = true;
                                        }
                                    }
                                    //更新桌台状态
                                    List<PosSaleOrder> tableOrderList = CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrders
                                                                                    .Where(x => x.tableid == p.id && x.status == 0 && x.isdeleted == false)
                                                                                    .ToList();
                                    tableOrderList.AddRange(GetEmptyPosSaleOrders(pp, true));
                                    // No orders gives 空位, any unpaid order gives 有人, and all paid
                                    // gives 占位. For example, two orders with IsToPay true and
                                    // false give 有人, while both true give 占位.
                                    p.tablestatus = tableOrderList.Count == 0 ? (int)EumTableStatus.空位 : (tableOrderList.Where(x => x.IsToPay == false).FirstOrDefault() != null ? (int)EumTableStatus.有人 : (int)EumTableStatus.占位);
                                    pp.TableStatus = (int)p.tablestatus;
                                }
                            }
                            db.SubmitChanges();
                        }
                    }
                }
                catch (Exception e)
                {
                    // Exceptions are logged at Debug level and swallowed; a cache entry already
                    // set to paid stays changed even if SubmitChanges then fails.
                    _log.Debug("获取saleOrder信息过程中产生异常，异常信息：" + e);
                }
            }
        }

        /// <summary>
        /// 修改本地订单为清台订单
        /// </summary>
        public void TableOrderClose(string orderId, string tableCode)
        {
            _log.Info("当前订单改为已清台:订单ID:" + orderId + "桌台:" + tableCode);
            lock (ReadAllOpt._dbLock)
            {
                try
                {
                    using (IDbConnection conn = ReadAllOpt.GetConnectionNew(0))
                    {
                        using (CashierDataContext db = new CashierDataContext(conn))
                        {
                            if (db.Connection.State == ConnectionState.Closed)
                            {
                                db.Connection.Open();
                            }
                            PosTable p = db.PosTable.Where(oo => oo.code == tableCode && oo.isdeleted == false).FirstOrDefault();
                            if (p != null)
                            {
                                PosTableControl pp = CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList.Where(x => x.Id == p.id).FirstOrDefault();
                                if (pp != null)
                                {
                                    PosSaleOrder tableOrder = db.PosSaleOrder.Join(
                                                                     db.PosTable,
                                                                                     oo => oo.tableid,
                                                                                     pt => pt.id,
                                                                                     (oo, pt) => new { oo = oo, pt = pt })
                                                             .Where(h => h.oo.posOrderid == orderId && h.pt.code == tableCode && h.oo.isdeleted == false)
                                                             .Select(h => h.oo).FirstOrDefault();
                                    if (tableOrder != null)
                                    {
                                        // The cached order is removed by id; if it is not cached,
                                        // Remove receives null and the list is left unchanged.
                                        CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrders.Remove(CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrders.FindAll(x => x.id == tableOrder.id).FirstOrDefault());

                                        // The row is soft-deleted and marked 关台 instead of being
                                        // removed, and its version is reset to 0.
                                        tableOrder.isdeleted = true;
                                        tableOrder.status = (int)EumSaleOrderStatus.关台;
                                        tableOrder.version = 0;
                                        // Only the cached detail lines are dropped; detail rows in
                                        // the database are not touched here.
                                        List<PosSaleOrderDetail> tableOrderSaleDetailList = CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrderDetails.FindAll(x => x.saleid == tableOrder.id);
                                        foreach (PosSaleOrderDetail posSaleOrderDetail in tableOrderSaleDetailList)
                                        {
                                            CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrderDetails.Remove(posSaleOrderDetail);
                                        }
                                    }
                                    // The table-order link row is deleted, and the table status is
                                    // recomputed only when such a row exists.
                                    PosTableOrder posTableOrder = db.PosTableOrder.Where(oo => oo.orderId == orderId).FirstOrDefault();
                                    if (posTableOrder != null)
                                    {
                                        db.PosTableOrder.DeleteOnSubmit(posTableOrder);

                                        // The matching entry is also removed from the control's
                                        // processingOrderList, so the table no longer shows this
                                        // order as in progress.
                                        pp.processingOrderList.Remove(pp.processingOrderList.FindAll(x => x.orderId == orderId).FirstOrDefault());
                                        // Unlike the paid path, every non-deleted cached order on
                                        // the table is counted here, whatever its status.
                                        List<PosSaleOrder> tableOrderList = CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrders
                                                                                        .Where(x => x.tableid == p.id && x.isdeleted == false)
                                                                                        .ToList();
                                        tableOrderList.AddRange(GetEmptyPosSaleOrders(pp, true));
                                        // Same rule as in the paid path: no orders gives 空位, any
                                        // unpaid order gives 有人, otherwise 占位.
                                        p.tablestatus = tableOrderList.Count == 0 ? (int)EumTableStatus.空位 : (tableOrderList.Where(x => x.IsToPay == false).FirstOrDefault() != null ? (int)EumTableStatus.有人 : (int)EumTableStatus.占位);
                                        pp.TableStatus = (int)p.tablestatus;
                                    }
                                }
                            }
                            db.SubmitChanges();
                        }
                    }
                }
                catch (Exception e)
                {
                    // Failures are logged with the order and table and then swallowed, so the
                    // caller continues as if the clearance succeeded.
                    _log.Debug("当前订单:" + orderId + "桌台:" + tableCode + "改为已清台过程中产生异常，异常信息：" + e.ToString());
                }
            }
        }

        /// <summary>
        /// 自动清台
        /// </summary>
        /// <param name="orderId"></param>
        /// <param name="tableCode"></param>
        public void TableClearance(string orderId, string tableCode, string orderCode, bool isMypos = true)
        {
            _log.Debug("自动清台方法:订单ID:" + orderId.ToString() + "桌台:" + tableCode);
            //如果选择了扫码点餐订单自动清台，同时自动清台打开，则调用自动清台
            if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsManualQingtai && isMypos)
            {
                bool _isOnline;
                // The remote order is moved to ORDERSTATUS_YIPAISONG through the retrying call,
                // which also reports whether the order is online through _isOnline.
                var resOrderStatus = JsonUtil.JsonToJObject(ChangeOrderStatusRetry(orderId, "ORDERSTATUS_YIPAISONG", out _isOnline, null, 5));
                // The remote result is only logged; the local close below runs either way.
                if (_isOnline || "true".Equals((string)resOrderStatus["success"]))
                {
                    _log.Debug("扫码点餐订单:" + orderId + "状态已更改为：“已派送”");
                }
                else
                {
                    _log.Debug("扫码点餐订单:" + orderId + "状态已更改为：“已派送”失败");
                }
                // The local rows and caches are cleared first, then the table-order link is reset
                // through ChangeTableOrderId.
                TableOrderClose(orderId, tableCode);
                ChangeTableOrderId("", orderId, orderCode, true, "", 0, null);
            }
            else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsManualQingtai)
            {
                // With manual clearing configured, nothing changes locally or remotely; the call
                // only writes a log line.
                _log.Debug("自动清台参数未开启，无需清台操作订单ID:" + orderId.ToString() + "桌台:" + tableCode);
            }
            else if (!isMypos)
            {
                // Orders pushed from the POS (isMypos false) are left for other handling, and this
                // branch only logs.
                _log.Debug("自动清台参数开启，订单为POS推送，无需清台操作订单ID:" + orderId.ToString() + "桌台:" + tableCode);
            }
        }

        #endregion  

        /// <summary>
        /// 获取pos端对应桌台的信息
        /// </summary>
        /// <param name="tableId"></param>
        /// <param name="tempCurrSaleTradeInfo"></param>
        /// <param name="tempCurrRetailProdInfo"></param>
        /// <param name="posOrderId"></param>
        /// <returns></returns>
        public bool GetSaleTradeInfo(int tableId, ref CurrTradeInfo tempCurrSaleTradeInfo, ref List<RetailProdInfo> tempCurrRetailProdInfo, string posOrderId, ref decimal dbTotal)
        {
            // The work is handed to the order controller. Note that dbTotal comes before
            // posOrderId in its argument order, and the ref arguments are filled by that call.
            return _newOrderMainController.GetTableNotPayInfo(tableId, ref tempCurrSaleTradeInfo, ref tempCurrRetailProdInfo, ref dbTotal, posOrderId, false);

        }
    }
}
