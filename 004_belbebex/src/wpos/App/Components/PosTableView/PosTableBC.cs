/*
 * Reads and updates the cashier-database records behind dining tables: unpaid POS sale orders
 * (status 0, not deleted), their detail rows, their payments and the links between tables and
 * orders. Each lookup opens its own connection and data context, opens the connection if it is
 * still closed, and on an exception logs it and returns whatever list it had built, usually empty.
 * ReadPosSaleInfo fills the shared in-memory cache at CurrUserLogin.CurrReadAllOpt.PosSaleInfo.
 * ClearTableSaleOrder closes orders in the database, takes them out of that cache and out of the
 * cached table, then recomputes the table status. The remaining methods copy stored payments into
 * the current trade's payment history and fetch a member record from the server.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using log4net;
using Newtonsoft.Json.Linq;
using belbebex.pos.model.cashierdb;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.PosMember;
using belbebex.wpos.App.Components.PosOrder;
using belbebex.wpos.App.Components.PosPayOut.Info;
using belbebex.wpos.App.Components.PosReport;
using belbebex.wpos.App.Components.PosTableView.PosTableModel;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.Components.PosWeb.Util.DownloadData;
using belbebex.wpos.App.POS.PosOrder.Controller;
using DataContext = DbLinq.Data.Linq.DataContext;
using System.Data;

namespace belbebex.wpos.App.Components.PosTableView
{
    /// <summary>
    ///     餐台管理
    /// </summary>
    public partial class PosTableBc
    {
        private readonly PosOrderBc _posOrderBc = new PosOrderBc();
        private readonly PosMemberBC _posMemberBc = new PosMemberBC();
        /// <summary>
        /// Unlike the other helpers, which are new instances per PosTableBc, this one is the shared
        /// TradeProdBC.Instance.
        /// </summary>
        private readonly TradeProdBC _tradeProdBc = TradeProdBC.Instance;
        private readonly PosReportBC _posReportBc = new PosReportBC();
        /// <summary>
        /// Assigned in the constructor rather than inline so that it can be built from the two
        /// field instances above; it uses the same order and member helpers as this class.
        /// </summary>
        private readonly NewOrderMainController _newOrderMainController;

        #region 初始化方法

        public PosTableBc()
        {
            // Field initializers run before the constructor body, so _posOrderBc and _posMemberBc
            // are already created when they are passed here.
            _newOrderMainController = new NewOrderMainController(_posOrderBc, _posMemberBc);
        }

        #endregion

        #region 查询未完结的POS销售单

        /// <summary>
        /// 通过餐台全局ID 查询待支付的 POS 单
        /// </summary>
        /// <param name="exceptWaitingOrder">不包括挂单</param>
        /// <returns>POS 单</returns>
        public List<PosSaleOrder> FindPosSaleOrderNotPayByTableId(int tableId, bool exceptWaitingOrder = false)
        {
            var lit = new List<PosSaleOrder>();
            try
            {
                using (IDbConnection conn = ReadAllOpt.GetConnectionNew())
                {
                    using (var db = new CashierDataContext(conn))
                    {
                        if (db.Connection.State == ConnectionState.Closed)
                        {
                            db.Connection.Open();
                        }
                        // With exceptWaitingOrder, an order is returned only if at least one of
                        // its detail rows has a status other than 0. Orders whose details all have
                        // status 0, or that have no details, are left out.
                        if (exceptWaitingOrder)
                        {
                            var query = from x in db.PosSaleOrder
                                    join y in db.PosSaleOrderDetail on x.id equals y.saleid
                                    where x.tableid == tableId && x.status == 0 && x.isdeleted == false && y.status != 0
                                    select x;
                            // The join yields one row per matching detail, so an order with three
                            // such details would appear three times; Distinct reduces that to one.
                            var t = query.Distinct().ToList();
                            lit.AddRange(t);

                        }
                        else
                        {
                            var t = db.PosSaleOrder.Where(oo => oo.tableid == tableId && oo.status == 0 && oo.isdeleted == false).ToList();
                            lit.AddRange(t);
                        }

                    }
                }

            }
            catch (Exception e)
            {
                // Errors are only logged at Debug level, so a failed query looks the same to
                // callers as a table with no unpaid orders.
                _log.Debug(@"获取saleOrder信息过程中产生异常，异常信息：", e);
            }

            return lit;
        }

        #endregion

        #region 读取中间表信息

        /// <summary>
        ///     读取中间表信息
        /// </summary>
        public void ReadPosSaleInfo()
        {
            try
            {
                using (IDbConnection conn = ReadAllOpt.GetConnectionNew())
                {
                    using (var db = new CashierDataContext(conn))
                    {
                        if (db.Connection.State == ConnectionState.Closed)
                        {
                            db.Connection.Open();
                        }
                        // The whole cached order list is replaced with a fresh load of every
                        // unpaid, non-deleted order across all tables.
                        CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrders = db.PosSaleOrder.Where(oo => oo.status == 0 && oo.isdeleted == false).ToList();
                        var tosdList = new List<PosSaleOrderDetail>();
                        foreach (PosSaleOrder saleOrder in CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrders)
                        {
                            // One detail query is sent per cached order, so N orders cost N+1
                            // round trips. The details are collected first and the shared list is
                            // only swapped in after the loop.
                            var SaleOrderDetails =
                              db.PosSaleOrderDetail.Where(oo => oo.saleid == saleOrder.id).ToList();
                            tosdList.AddRange(SaleOrderDetails);
                        }
                        // If an exception is thrown before this line, the cache holds the new
                        // order list alongside the old detail list.
                        CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrderDetails = tosdList;
                    }
                }
            }
            catch (Exception e)
            {
                _log.Debug(@"获取saleOrder信息过程中产生异常，异常信息：", e);
            }
        }

        #endregion

        #region 将中间表与餐台进行清除

        /// <summary>
        ///     将中间表与餐台进行清除
        /// </summary>
        public void ClearTableSaleOrder(List<PosSaleOrder> mPosSaleOrder)
        {
            // The shared database lock keeps other code that takes ReadAllOpt._dbLock from running
            // while the database rows and the shared caches are changed together.
            lock (ReadAllOpt._dbLock)
            {
                try
                {
                    using (IDbConnection conn = ReadAllOpt.GetConnectionNew())
                    {
                        using (var mybasicMsg = new CashierDataContext(conn))
                        {
                            if (mybasicMsg.Connection.State == ConnectionState.Closed)
                            {
                                mybasicMsg.Connection.Open();
                            }
                            mPosSaleOrder.ForEach(SaleOrder =>
                            {
                                // Returns null when the order is not in the cache. The later
                                // Remove(null) then simply returns false and leaves the list
                                // unchanged.
                                var OldPosSaleOrder = CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrders.FindAll(p => p.id == SaleOrder.id).FirstOrDefault();
                                var lpso =
                               mybasicMsg.PosSaleOrder.Where(oo => oo.id == SaleOrder.id && oo.isdeleted == false).ToList();
                                foreach (var pso in lpso)
                                {
                                    // The caller's own order object is marked closed only when a
                                    // matching non-deleted row exists in the database.
                                    SaleOrder.status = 1;
                                    var ps = mybasicMsg.PosSale.Where(oo => oo.salecode == pso.salecode).FirstOrDefault();
                                    // An order with no PosSale row under the same salecode is
                                    // soft-deleted as well as closed. An order that has one is
                                    // only closed.
                                    if (ps == null)
                                    {//表示POs单没有提交
                                        pso.isdeleted = true;
                                    }
                                    pso.status = 1;
                                }
                                CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrders.Remove(OldPosSaleOrder);
                                // This is a deferred query over the cached detail list. Removing
                                // items while enumerating it would throw, so the matches are first
                                // copied into tosdList and removed from that copy.
                                IEnumerable<PosSaleOrderDetail> Oldsods = CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrderDetails.Where(oo => oo.saleid == SaleOrder.id);
                                var tosdList = new List<PosSaleOrderDetail>();
                                foreach (var sod in Oldsods)
                                {
                                    tosdList.Add(sod);
                                }
                                foreach (var sod in tosdList)
                                {
                                    CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrderDetails.Remove(sod);
                                }


                                // The table link is found through the order's posOrderid, not its
                                // id. Only the first link is deleted, even if more than one
                                // matches.
                                var pto =
                                    mybasicMsg.PosTableOrder.Where(oo => oo.orderId == SaleOrder.posOrderid)
                                        .FirstOrDefault();
                                if (pto != null)
                                {
                                    mybasicMsg.PosTableOrder.DeleteOnSubmit(pto);

                                    var currentTable = mybasicMsg.PosTable.Where(oo => oo.code == pto.tableCode && oo.isdeleted == false).FirstOrDefault();
                                    if (currentTable != null)
                                    {
                                        var ctable =
                                        CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList.Where(
                                            x => x.Id == currentTable.id).FirstOrDefault();
                                        if (ctable != null)
                                        {
                                            // Drops the processing entry for this order from the
                                            // cached table so that the status computed next
                                            // reflects the remaining orders.
                                            ctable.processingOrderList.Remove(
                                                ctable.processingOrderList.FindAll(x => x.orderId == pto.orderId)
                                                    .FirstOrDefault());

                                            List<PosSaleOrder> posSaleOrders = GetPosSaleOrders(ctable, true);
                                            // Status is 0 when the table has no orders left, 2
                                            // when every remaining order has IsToPay set, and 1
                                            // otherwise. For example, two orders where one still
                                            // has IsToPay false gives 1.
                                            currentTable.tablestatus = posSaleOrders.Count == 0 ? 0 : posSaleOrders.Where(p => p.IsToPay == false).FirstOrDefault() == null ? 2 : 1;
                                            // The cached table takes the new status now, while the
                                            // database row only gets it at the SubmitChanges call
                                            // below.
                                            ctable.TableStatus = (int)currentTable.tablestatus;
                                        }
                                    }
                                }

                            });
                            _log.Info("开始提交");
                            // All soft-deletes, status changes and table-order deletions are
                            // written in this one submit after the loop. If it throws, the
                            // cached unpaid orders are reloaded from the database below.
                            mybasicMsg.SubmitChanges();
                        }
                    }
                }
                catch (Exception e)
                {
                    // Failures are logged and the cached unpaid orders are reloaded, so the cache
                    // matches the database again; the caller's flow goes on.
                    _log.Error(@"ClearTableSaleOrder，异常信息：", e);
                    ReadPosSaleInfo();
                }
            }
        }

        #endregion

        #region 通过流水单号查询支付信息

        /// <summary>
        /// 通过流水单号查询支付信息
        /// </summary>
        public List<PosSalePayment> GetPosSalePaymentsBySaleCode(string saleCode)
        {
            var lit = new List<PosSalePayment>();
            try
            {
                using (IDbConnection conn = ReadAllOpt.GetConnectionNew())
                {
                    using (var db = new CashierDataContext(conn))
                    {
                        if (db.Connection.State == ConnectionState.Closed)
                        {
                            db.Connection.Open();
                        }
                        // Returns every payment row for the sale code, one per payment method
                        // used, with no filter on status or deletion.
                        lit = db.PosSalePayment.Where(oo => oo.salecode == saleCode).ToList();
                    }
                }
            }
            catch (Exception e)
            {
                _log.Debug(@"通过流水号获取支付信息过程中产生异常：", e);
            }

            return lit;
        }

        #endregion

        #region 查询中间表明细

        /// <summary>
        /// Returns the detail rows whose saleid equals id. When isContainsWaiting is false, rows
        /// with status 0 are excluded.
        /// </summary>
        public List<PosSaleOrderDetail> FindDetailListById(string id, bool isContainsWaiting = false)
        {
            var lit = new List<PosSaleOrderDetail>();
            try
            {
                using (IDbConnection conn = ReadAllOpt.GetConnectionNew())
                {
                    using (var db = new CashierDataContext(conn))
                    {
                        if (db.Connection.State == ConnectionState.Closed)
                        {
                            db.Connection.Open();
                        }

                        var t = db.PosSaleOrderDetail.Where(oo => oo.saleid == id);
                        // This probe runs a separate query first. If no rows exist at all, the
                        // empty list is returned without applying the status filter.
                        if (t.FirstOrDefault() != null)
                        {
                            if (!isContainsWaiting)
                            {
                                // The filter is added to the same IQueryable, so it is applied in
                                // the database query that ToList runs.
                                t = t.Where(x => x.status != 0);

                            }
                            lit = t.ToList();

                        }
                    }
                }

            }
            catch (Exception e)
            {
                _log.Debug(@"通过id" + id + ",获取中间表明细过程中产生异常，异常信息：", e);
            }

            return lit;
        }

        /// <summary>
        /// Despite the parameter name, id is matched against salecode. The lookup is then done by
        /// the order's own id.
        /// </summary>
        public List<PosSaleOrderDetail> FindDetailListBySaleCode(string id)
        {
            var lit = new List<PosSaleOrderDetail>();
            try
            {

                using (IDbConnection conn = ReadAllOpt.GetConnectionNew())
                {
                    using (var db = new CashierDataContext(conn))
                    {
                        if (db.Connection.State == ConnectionState.Closed)
                        {
                            db.Connection.Open();
                        }
                        var tpso = db.PosSaleOrder.Where(oo => oo.salecode == id && oo.isdeleted == false).FirstOrDefault();
                        if (tpso == null)
                        {
                            // Returns null, not an empty list, when no non-deleted order has this
                            // sale code, so callers must check for null.
                            return null;
                        }
                        // Calls FindDetailListById, which opens a second connection while this one
                        // is still open. Detail rows with status 0 are excluded.
                        lit = FindDetailListById(tpso.id, false);
                    }
                } 
            }
            catch (Exception e)
            {
                _log.Debug(@"通过id" + id + "获取saleOrderDetail过程中产生异常，异常信息：", e);
            }

            return lit;
        }

        #endregion

        #region 完善支结算汇总方法

        /// <summary>
        /// Turns the stored payments of the current trade, found by
        /// CurrUserLogin.CurrSaleTradeInfo.LsNo, into payment-history entries.
        /// </summary>
        public void SetPayedSalePaymentInfo()
        {
            var tl = GetPosSalePaymentsBySaleCode(CurrUserLogin.CurrSaleTradeInfo.LsNo);
            // No payments means nothing is added.
            if (tl.FirstOrDefault() != null)
            {
                // Entries are appended to CurrUserLogin.CurrHistLsPayDetailEntityInfo without
                // clearing it first, so calling this twice for the same trade adds each payment
                // twice.
                foreach (var posSalePayment in tl)
                {
                    var histLsPayDetailEntityInfo = new HistLsPayDetailEntityInfo();

                    histLsPayDetailEntityInfo.id = posSalePayment.pospaymentid;
                    histLsPayDetailEntityInfo.PayType = posSalePayment.paymentcode;
                    histLsPayDetailEntityInfo.PayName = posSalePayment.pospaymentname;
                    histLsPayDetailEntityInfo.PayTotal = posSalePayment.amount;
                    // Only an isscore value of exactly 1 counts as true. Any other value gives
                    // false.
                    histLsPayDetailEntityInfo.IsScore = posSalePayment.isscore == 1 ? true : false;
                    // The entries are copied from payment rows already stored in the database and
                    // are flagged as not needing insertion.
                    histLsPayDetailEntityInfo.IsNeedInsert = false;
                    if (posSalePayment.isRenew != null)
                    {
                        histLsPayDetailEntityInfo.isRenew = posSalePayment.isRenew;
                    }
                    else
                    {
                        // A null isRenew defaults to the string "0".
                        histLsPayDetailEntityInfo.isRenew = "0";
                    }

                    histLsPayDetailEntityInfo.LastUpdateAt = Convert.ToDateTime(posSalePayment.lastupdateat);
                    // A missing vipid becomes 0.
                    histLsPayDetailEntityInfo.VipID = (posSalePayment.vipid.HasValue) ?
                                                     Convert.ToInt64(posSalePayment.vipid.Value) : 0;
                    CurrUserLogin.CurrHistLsPayDetailEntityInfo.Add(histLsPayDetailEntityInfo);
                }
            }
        }

        #endregion

        #region 通过服务器获取会员信息

        /// <summary>
        /// 通过服务器获取会员信息
        /// </summary>
        public belbebex.pos.model.cashierdb.table.PosMember QryVipInYun(string vipId)
        {
            var vipMember = new belbebex.pos.model.cashierdb.table.PosMember();
            // The server response is parsed only when it is non-empty.
            var queryVipByIdRes = PosApi.QryVipById(vipId);
            if (!string.IsNullOrEmpty(queryVipByIdRes))
            {
                JObject queryVipByIdJo = JsonUtil.JsonToJObject(queryVipByIdRes);

                // A missing result key casts to null, which fails this comparison just like any
                // other non-success result.
                if ("SUCCESS".Equals((string)queryVipByIdJo["result"]))
                {
                    vipMember = DowloadBaseData.JsonToPosMember((JObject)queryVipByIdJo["data"]);
                }
            }

            // The caller gets the blank PosMember created at the top unless the server reported
            // SUCCESS, so this method never returns null on failure. The caller has to tell a
            // blank member from a real one.
            return vipMember;
        }

        #endregion
    }
}
