/*
 * Creates, moves and closes the links between dining tables and sale orders, both in the cashier
 * database and in the in-memory table and sale caches held under
 * PosTrade.CurrUserLogin.CurrReadAllOpt. Every public method that opens its own CashierDataContext
 * first takes PosTrade.ReadAllOpt._dbLock. CloseOrder is the exception: it works on a context the
 * caller passes in and leaves SubmitChanges to that caller. GetTableOrderId and
 * GetTableOrderId_local ask PosApi for a new empty order and then record it against the table
 * through ChangeTableOrderId. Failures are logged and swallowed, so callers get no exception from
 * the database work.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Newtonsoft.Json.Linq;
using belbebex.pos.model.cashierdb;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.PosMember.Until;
using belbebex.wpos.App.Components.PosTableView.PosTableModel;
using belbebex.wpos.App.Components.PosWeb;
using Action = System.Action;
using DataExtensions = belbebex.pos.extension.DataExtensions;

namespace belbebex.wpos.App.Components.PosTableView
{
    public partial class PosTableBc
    {
        /// <summary>
        /// Deletes the undeleted PosSaleOrder rows whose salecode equals lsno, together with their
        /// detail rows, and then drops the first matching cached order and its cached details from
        /// PosSaleInfo.
        /// </summary>
        public void ChangePosSaleOrderStatus(string lsno)
        {
            // The same lock is taken by every method in this file that opens a context, so their
            // database and cache updates do not interleave.
            lock (PosTrade.ReadAllOpt._dbLock)
            {
                try
                {
                    using (IDbConnection cn = PosTrade.ReadAllOpt.GetConnectionNew())
                    {
                        using (CashierDataContext db = new CashierDataContext(cn))
                        {
                            if (db.Connection.State == ConnectionState.Closed)
                                db.Connection.Open();
                            var olist = db.PosSaleOrder.Where(oo => oo.salecode == lsno && oo.isdeleted == false).ToList();
                            // ToList never returns null, so only the count matters; the rows are
                            // queued for deletion here and written by the first SubmitChanges in
                            // the loop.
                            if (olist != null && olist.Count > 0)
                            {
                                db.PosSaleOrder.DeleteAllOnSubmit(olist);
                            }
                            // With no matching rows the loop body never runs, so nothing is
                            // submitted and the cached lists stay unchanged.
                            foreach (var posSaleOrder in olist)
                            {
                                posSaleOrder.status = 1;
                                var details = db.PosSaleOrderDetail.Where(oo => oo.saleid == posSaleOrder.id).ToList();
                                if (details != null && details.Count > 0)
                                {
                                    db.PosSaleOrderDetail.DeleteAllOnSubmit(details);
                                }
                                // Submitting inside the loop writes each order's detail deletions
                                // separately; on the first pass it also writes the deletion of
                                // every order in olist.
                                db.SubmitChanges();
                                // Only the first cached order with this salecode is removed on
                                // each pass; with duplicates, the next pass removes the next one.
                                var sourceOrder =
                                    PosTrade.CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrders.Where(
                                        x => x.salecode == lsno)
                                        .FirstOrDefault();
                                if (sourceOrder != null)
                                {
                                    PosTrade.CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrders
                                        .Remove(sourceOrder);
                                    // ToList copies the matching details first, so removing them
                                    // from PosSaleOrderDetails does not disturb the enumeration.
                                    PosTrade.CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrderDetails.Where(
                                        x => x.saleid == sourceOrder.id).ToList().ForEach(
                                        x =>
                                        {
                                            PosTrade.CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrderDetails
                                                .Remove(x);
                                        });
                                }
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    // The exception is only logged at Debug level; any SubmitChanges that already
                    // ran stays committed.
                    _log.Debug("获取saleOrder信息过程中产生异常，异常信息：", e);
                }
            }
        }

        /// <summary>
        /// Closes the link when isCloseOrder is set; otherwise binds orderId and orderCode to the
        /// undeleted table with code tableCode, updating an existing link or inserting a new one,
        /// and mirrors the result in the cached table.
        /// </summary>
        public void ChangeTableOrderId(string tableCode, string orderId, string orderCode = "",
            bool isCloseOrder = false, string time = "", int tableAmount = 0, PosSaleOrder order = null)
        {
            lock (PosTrade.ReadAllOpt._dbLock)
            {
                try
                {
                    using (IDbConnection cn = PosTrade.ReadAllOpt.GetConnectionNew())
                    {
                        using (CashierDataContext db = new CashierDataContext(cn))
                        {
                            if (db.Connection.State == ConnectionState.Closed)
                                db.Connection.Open();
                            // In this branch tableCode, time, tableAmount and order are ignored,
                            // because CloseOrder finds the table from the stored link.
                            if (isCloseOrder)
                            {
                                CloseOrder(db, orderId, orderCode);
                                db.SubmitChanges();
                            }
                            else
                            {
                                // When no undeleted table has this code, nothing is changed and
                                // the SubmitChanges below has nothing to write.
                                var posTable = db.PosTable.Where(oo => oo.code == tableCode && oo.isdeleted == false).FirstOrDefault();
                                if (posTable != null)
                                {
                                    // The new-link branch below overwrites this with a status
                                    // computed from the table's orders; the update branch keeps 1.
                                    posTable.tablestatus = 1;
                                    var posTableOrder = db.PosTableOrder
                                        .Where(oo => oo.orderId == orderId && oo.orderCode == orderCode)
                                        .FirstOrDefault();
                                    // An existing link is matched on both orderId and orderCode
                                    // and moved to this table, keeping its stored tableOpenAt.
                                    if (posTableOrder != null)
                                    {
                                        posTableOrder.tableId = posTable.id.GetValueOrDefault();
                                        posTableOrder.tableCode = posTable.code;
                                        posTableOrder.orderId = orderId;
                                        posTableOrder.orderCode = orderCode;
                                        posTableOrder.eatPeople = tableAmount;

                                        //刷新显示表
                                        var table = PosTrade.CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList
                                            .Where(x => x.Id == posTable.id)
                                            .FirstOrDefault();
                                        if (table != null)
                                        {
                                            // The old cached entry is replaced by a fresh copy of
                                            // the row, so each orderId/orderCode pair appears at
                                            // most once in processingOrderList.
                                            var old =
                                                table.processingOrderList.FindAll(
                                                    x => x.orderId == orderId && x.orderCode == orderCode)
                                                    .FirstOrDefault();
                                            if (old != null)
                                            {
                                                table.processingOrderList.Remove(old);
                                            }

                                            table.processingOrderList.Add(
                                                JsonUtil.CopyToT<ProcessingOrder>(posTableOrder, new ProcessingOrder()));
                                            table.TableStatus = 1;
                                            // tableOpenAt holds the string written from time, e.g.
                                            // DateTime.Now.ToString() in the current culture. A
                                            // value that does not parse throws into the catch,
                                            // after the list change above and before anything is
                                            // submitted.
                                            table.LastUpdateAt = Convert.ToDateTime(posTableOrder.tableOpenAt);
                                            table.TableAmount = tableAmount;
                                            // When order is given, its totalamount and tableamount
                                            // replace the total and the tableAmount argument just
                                            // set.
                                            if (order != null)
                                            {
                                                table.total = order.totalamount;
                                                table.TableAmount = Convert.ToInt32(order.tableamount);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // A new link starts with orderStatus 0 and uses time for
                                        // both createAt and tableOpenAt.
                                        var newTableOrder = new PosTableOrder();
                                        newTableOrder.tableId = posTable.id.GetValueOrDefault();
                                        newTableOrder.tableCode = posTable.code;
                                        newTableOrder.orderId = orderId;
                                        newTableOrder.orderCode = orderCode;
                                        newTableOrder.createAt = time;
                                        newTableOrder.tableOpenAt = time;
                                        newTableOrder.eatPeople = tableAmount;
                                        newTableOrder.orderStatus = 0;

                                        db.PosTableOrder.InsertOnSubmit(newTableOrder);

                                        var table = PosTrade.CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList
                                            .Where(x => x.Id == posTable.id)
                                            .FirstOrDefault();
                                        if (table != null)
                                        {
                                            table.processingOrderList.Add(JsonUtil.CopyToT<ProcessingOrder>(newTableOrder, new ProcessingOrder()));
                                            // Status rule: no orders gives 0; any order whose
                                            // IsToPay is not true (false or null) gives 1;
                                            // otherwise 2. Two orders with IsToPay true and null
                                            // give 1; two with true give 2.
                                            var orderLit = GetPosSaleOrders(table, true);
                                            posTable.tablestatus = (orderLit.Count == 0
                                                ? 0
                                                : orderLit.Where(p => p.IsToPay != true).FirstOrDefault() != null
                                                    ? 1
                                                    : 2);

                                            table.TableStatus = posTable.tablestatus.GetValueOrDefault();
                                            if (order != null)
                                            {
                                                table.total = order.totalamount;
                                                table.TableAmount = Convert.ToInt32(order.tableamount);
                                            }
                                        }
                                    }
                                }

                                // The cached table has already been changed at this point, so if
                                // this submit throws, the cache keeps the new state while the
                                // database does not.
                                db.SubmitChanges();
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    _log.Debug("获取saleOrder信息过程中产生异常，异常信息：", e);
                }
            }
        }

        /// <summary>
        /// Queues deletion of the link matching orderId and orderCode and refreshes the cached
        /// table. It takes no lock and does not submit; both callers here hold _dbLock and call
        /// SubmitChanges afterwards.
        /// </summary>
        public void CloseOrder(CashierDataContext mybasicMsg, string orderId, string orderCode)
        {
            try
            {
                if (mybasicMsg.Connection.State == ConnectionState.Closed)
                    mybasicMsg.Connection.Open();
                var posTableOrder = mybasicMsg.PosTableOrder
                    .Where(oo => oo.orderId == orderId && oo.orderCode == orderCode)
                    .FirstOrDefault();
                if (posTableOrder != null)
                {
                    mybasicMsg.PosTableOrder.DeleteOnSubmit(posTableOrder);
                    // The deleted row is still readable in memory, so its tableCode finds the
                    // table to refresh.
                    var posTable = mybasicMsg.PosTable.Where(oo => oo.code == posTableOrder.tableCode && oo.isdeleted == false).FirstOrDefault();
                    if (posTable != null)
                    {
                        //刷新显示表
                        var table = PosTrade.CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList
                            .Where(x => x.Id == posTable.id)
                            .FirstOrDefault();
                        if (table != null)
                        {
                            var old =
                                table.processingOrderList.FindAll(
                                    x => x.orderId == posTableOrder.orderId && x.orderCode == orderCode)
                                    .FirstOrDefault();
                            if (old != null)
                            {
                                table.processingOrderList.Remove(old);
                            }

                            // GetPosSaleOrders is called only after the cached entry for this
                            // order has been removed.
                            var orderLit = GetPosSaleOrders(table, true);
                            posTable.tablestatus = (orderLit.Count == 0
                                ? 0
                                : orderLit.Where(p => p.IsToPay != true).FirstOrDefault() != null
                                    ? 1
                                    : 2);
                            // This cached status is taken from the value just set on posTable,
                            // defaulting to 0 when it is null.
                            table.TableStatus = posTable.tablestatus.GetValueOrDefault();
                        }
                    }
                }
            }
            catch (Exception)
            {
                // The exception is swallowed, so the caller still submits whatever was queued
                // before it was thrown.
                _log.Error("订单关闭失败");
            }
        }

        /// <summary>
        /// Closes several table orders in one context and one transaction-free batch under the
        /// shared lock.
        /// </summary>
        public void BatchCloseOrder(Dictionary<string, string> orders)
        {
            lock (PosTrade.ReadAllOpt._dbLock)
            {
                try
                {
                    using (IDbConnection cn = PosTrade.ReadAllOpt.GetConnectionNew())
                    {
                        using (CashierDataContext db = new CashierDataContext(cn))
                        {
                            if (db.Connection.State == ConnectionState.Closed)
                                db.Connection.Open();

                            // Each key is passed as orderCode and each value as orderId. Because
                            // CloseOrder catches its own errors, one failing order does not stop
                            // the rest.
                            foreach (var orderId in orders)
                            {
                                CloseOrder(db, orderId.Value, orderId.Key);
                            }

                            // A single SubmitChanges writes the deletions and status changes of
                            // all orders together.
                            db.SubmitChanges();
                        }
                    }
                }
                catch (Exception e)
                {
                    _log.Debug("批量关台过程中产生异常，异常信息：", e);
                }
            }

        }


        /// <summary>
        /// Asks PosApi to create an empty order for the table. On success it stores the returned
        /// ids as the current sale's PosOrderId and LsNo, links them to the table and returns true.
        /// On failure it fills errorMsg and returns false.
        /// </summary>
        public bool GetTableOrderId(string tableCode, int tableAmount, int orderNumber, ref string errorMsg,
            bool isSaveWaitingGoods = false, PosMemberUtil posMemberUtil = null)
        {
            var result = false;
            // A response without isSuccess makes the check below throw, and this method has no
            // catch.
            JObject md = JsonUtil.JsonToJObject(PosApi.TableOrderCreate(tableCode, tableAmount, orderNumber));
            // The comparison ignores case, so true, True and "TRUE" all count as success.
            if (md["isSuccess"].ToString().ToUpper().Equals("TRUE"))
            {
                result = true;
                if (isSaveWaitingGoods)
                {
                    // Waiting goods are saved before the new order ids replace the current sale's
                    // ids.
                    _tradeProdBc.SaveWaitingOrderGoods(posMemberUtil);
                }

                PosTrade.CurrUserLogin.CurrSaleTradeInfo.PosOrderId = md["data"]["orderId"].ToString();
                PosTrade.CurrUserLogin.CurrSaleTradeInfo.LsNo = md["data"]["orderCode"].ToString();
                // An empty orderId skips the table link, but the method still returns true. Errors
                // inside ChangeTableOrderId are also swallowed, so true does not show that the
                // link was stored.
                if (!String.IsNullOrEmpty(PosTrade.CurrUserLogin.CurrSaleTradeInfo.PosOrderId))
                {
                    // No order is passed, so the cached table's total is left as it was.
                    ChangeTableOrderId(tableCode, PosTrade.CurrUserLogin.CurrSaleTradeInfo.PosOrderId, PosTrade.CurrUserLogin.CurrSaleTradeInfo.LsNo,
                        false, DateTime.Now.ToString(), tableAmount);
                }
                _log.Info("桌台：" + tableCode + "创建空单" + PosTrade.CurrUserLogin.CurrSaleTradeInfo.PosOrderId + "成功");
            }
            else
            {
                // The error text is read from "message" and then from "Message" when the first is
                // empty.
                errorMsg = DataExtensions.Obj2String(md["message"]);
                if (String.IsNullOrEmpty(errorMsg))
                {
                    errorMsg = DataExtensions.Obj2String(md["Message"]);
                }

                _log.Error("桌台：" + tableCode + "创建空单失败,原因:" + errorMsg);
            }

            return result;
        }

        /// <summary>
        /// Works like GetTableOrderId, but it returns the new ids through posOrderId and lsNo
        /// instead of writing them to the current sale, and it never saves waiting goods.
        /// </summary>
        public bool GetTableOrderId_local(string tableCode, int tableAmount, int orderNumber, ref string posOrderId,
            ref string lsNo, ref string errorMsg) 
        {
            // The outputs are cleared first, so a failed call leaves them empty; errorMsg is
            // changed only on failure.
            posOrderId = string.Empty;
            lsNo = string.Empty;
            var result = false;
            JObject md = JsonUtil.JsonToJObject(PosApi.TableOrderCreate(tableCode, tableAmount, orderNumber));
            if (md["isSuccess"].ToString().ToUpper().Equals("TRUE"))
            {
                result = true;
                posOrderId = md["data"]["orderId"].ToString();
                lsNo = md["data"]["orderCode"].ToString();
                // As in GetTableOrderId, an empty orderId skips the table link while result stays
                // true.
                if (!String.IsNullOrEmpty(posOrderId))
                {
                    ChangeTableOrderId(tableCode, posOrderId, lsNo,
                        false, DateTime.Now.ToString(), tableAmount);
                }
                _log.Info("桌台：" + tableCode + "创建空单" + posOrderId + "成功");
            }
            else
            {
                errorMsg = DataExtensions.Obj2String(md["message"]);
                if (String.IsNullOrEmpty(errorMsg))
                {
                    errorMsg = DataExtensions.Obj2String(md["Message"]);
                }

                _log.Error("桌台：" + tableCode + "创建空单失败,原因:" + errorMsg);
            }

            return result;
        }
    }
}
