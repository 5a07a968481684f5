/*
 * Reads and updates dine-in sale orders for the table view, keeping the cashier database and the
 * cached lists under PosTrade.CurrUserLogin.CurrReadAllOpt in step. Each database method opens its
 * own connection from GetConnectionNew(0), wraps it in a CashierDataContext and opens it if it is
 * closed. Readers catch exceptions, log them at Debug and return an empty object, an empty list or
 * null. Writers take ReadAllOpt._dbLock, change the tracked rows and the matching cached order or
 * table entry, then call SubmitChanges once. CheckStatus works from the cached order list after
 * TableFindAll to set a table's display state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Data.Linq;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Controller;
using belbebex.wpos.App.Components.PosMember.Until;
using belbebex.wpos.App.Components.PosTableView.PosTableModel;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.model.cashierdb;
using belbebex.pos.utils;


namespace belbebex.wpos.App.Components.PosTableView
{
    public partial class PosTableBc
    {
        /// <summary>
        /// 检测桌台是否有未结算的订单
        /// </summary>
        /// <param name="tableId"></param>
        public int CheckStatus(int tableId, Form owner)
        {
            //根据桌台Id获取桌台实体
            PosTableControl table = PosTrade.CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList.FindAll(p => p.Id == tableId).LastOrDefault();
            // An unknown table id changes nothing and returns 0.
            if (table != null)
            {
                //在pos_sale_order中获取未支付的pos_sale_order
                TableFindAll(owner, "", table.Code);
                // Only unpaid (status 0), non-deleted orders of this table count, sorted oldest
                // opening first, so the last sorted order is the most recently opened one.
                List<PosSaleOrder> posSaleOrders = PosTrade.CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrders
                    .FindAll(p => p.tableid == table.Id && p.status == 0 && !p.isdeleted).OrderBy(p => p.tableopenat).ToList();
                //添加空台未支付的pos_sale_order，bAll表示所有的订单相关参数都需要
                posSaleOrders.AddRange(GetEmptyPosSaleOrders(table, true));
                // The result is 1 when the table has at least one open order, so the caller can
                // treat the return value as occupied or free.
                if (posSaleOrders.Count() > 0)
                {
                    //获取桌台是否是并单
                    if (posSaleOrders.Count() == 1)
                    {
                        // A single order means the table is not holding merged orders.
                        table.IsOrderTogether = false;
                    }
                    else
                    {
                        // Two or more orders on one table mark it as merged, for example two
                        // parties seated at the same table.
                        table.IsOrderTogether = true;
                    }
                    // Orders from GetEmptyPosSaleOrders were appended after the sorted list, so
                    // when any exist the last one comes from that list, not from the newest sorted
                    // order.
                    PosSaleOrder posSaleOrder = posSaleOrders.LastOrDefault();
                    if (posSaleOrder == null)
                    {
                        return 0;
                    }
                    // The table shows the total of that last order only, not the sum over all its
                    // orders.
                    table.total = posSaleOrder.totalamount;
                    //计算桌台人数
                    table.TableAmount = Convert.ToInt32(posSaleOrders.Sum(x => x.tableamount));
                    table.OpenTableAt = posSaleOrder.tableopenat;
                    // Any order with IsToPay false makes the table "still ordering"; only when
                    // every order is ready to pay does it become status 2.
                    if (posSaleOrders.Where(p => p.IsToPay == false).FirstOrDefault() != null)
                    {
                        table.TableStatus = 1;//有正在点的餐
                    }
                    else
                    {
                        table.TableStatus = 2;//无正在点的餐
                    }
                    return 1;
                }
                else
                {
                    // Status 0 is the free state, set when no open order remains.
                    table.TableStatus = 0;
                    return 0;
                }
            }
            return 0;
        }

        /// <summary>
        /// 通过流水号获取PosSale
        /// </summary>
        /// <param name="no"></param>
        /// <returns></returns>
        public PosSale GetPosSale(string no)
        {
            // The method starts from a new blank PosSale instead of null, so callers get an empty
            // object both when nothing matches and when the query fails.
            PosSale posSale = new PosSale();
            try
            {
                // Each call opens a fresh connection and the using blocks dispose it, so nothing
                // is shared between calls.
                using (IDbConnection cn = PosTrade.ReadAllOpt.GetConnectionNew(0))
                {
                    using (CashierDataContext db = new CashierDataContext(cn))
                    {
                        if (db.Connection.State == ConnectionState.Closed)
                        {
                            db.Connection.Open();
                        }
                        // The query is deferred; each FirstOrDefault below runs it against the
                        // database again.
                        IQueryable<PosSale> posSales = db.PosSale.Where(oo => oo.salecode == no);
                        if (posSales.FirstOrDefault() != null)
                        {
                            posSale = posSales.FirstOrDefault();
                        }
                    }
                }
            }
            catch(Exception e)
            {
                // Errors are only logged at Debug level and the blank PosSale is still returned.
                _log.Debug("通过流水号salecode:" + no + "获取交易信息过程中产生异常，异常信息：", e);
            }
            return posSale;
        }

        /// <summary>
        /// 通过Id获取PosSaleDetail
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public List<PosSaleDetail> GetPosSaleDetails(string Id)
        {
            // The list starts empty, so no match and any exception both give an empty list, never
            // null.
            List<PosSaleDetail> details = new List<PosSaleDetail>();
            try
            {
                using (IDbConnection cn = PosTrade.ReadAllOpt.GetConnectionNew(0))
                {
                    using (CashierDataContext db = new CashierDataContext(cn))
                    {
                        if (db.Connection.State == ConnectionState.Closed)
                        {
                            db.Connection.Open();
                        }
                        // Details are matched on saleid, the sale's id, not on its sale code.
                        IQueryable<PosSaleDetail> posSaleDetails = db.PosSaleDetail.Where(psd => psd.saleid == Id);
                        if (posSaleDetails.FirstOrDefault() != null)
                        {
                            // ToList runs a second query after the FirstOrDefault check.
                            details = posSaleDetails.ToList();
                        }
                    }
                }
            }
            catch(Exception e)
            {
                _log.Debug("通过流水id：" + Id + "，产生异常信息：", e);
            }
            return details;
        }

        /// <summary>
        /// 通过Id获取PosSalePayment
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public List<PosSalePayment> GetPosSalePayment(string Id)
        {
            // An empty list is returned when the sale has no payments or the lookup throws.
            List<PosSalePayment> posSalePayments = new List<PosSalePayment>();
            try
            {
                using (IDbConnection cn = PosTrade.ReadAllOpt.GetConnectionNew(0))
                {
                    using (CashierDataContext db = new CashierDataContext(cn))
                    {
                        if (db.Connection.State == ConnectionState.Closed)
                        {
                            db.Connection.Open();
                        }
                        // Payments link to the sale through possaleid, compared with the string id
                        // passed in.
                        IQueryable<PosSalePayment> posSales = db.PosSalePayment.Where(psp => psp.possaleid ==  Id);
                        if (posSales.FirstOrDefault() != null)
                        {
                            posSalePayments = posSales.ToList();
                        }
                    }
                }
            }
            catch(Exception e)
            {
                _log.Debug("通过id" + Id + "获取交易支付信息过程中，产生异常；异常信息：", e);
            }
            return posSalePayments;
        }

        /// <summary>
        /// 保存桌台与订单关系
        /// </summary>
        /// <param name="posSaleOrder"></param>
        public void SaveTableChange(PosSaleOrder posSaleOrder)
        {
            // The shared _dbLock keeps this read-modify-submit sequence from interleaving with the
            // other writers below that take the same lock.
            lock (PosTrade.ReadAllOpt._dbLock)
            {
                try
                {
                    using (IDbConnection cn = PosTrade.ReadAllOpt.GetConnectionNew(0))
                    {
                        using (CashierDataContext db = new CashierDataContext(cn))
                        {
                            if (db.Connection.State == ConnectionState.Closed)
                            {
                                db.Connection.Open();
                            }
                            // The target table comes from the cached table list and must not be
                            // deleted; if no such table exists the method saves nothing.
                            PosTableControl table = PosTrade.CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList.FindAll(x => x.Id == posSaleOrder.tableid  && !x.IsDelete).FirstOrDefault();
                            if (table != null)
                            {
                                // The table-order link row is matched on both the sale code and
                                // the order id of the incoming order.
                                PosTableOrder tableOrder = db.PosTableOrder.Where(pto => pto.orderCode == posSaleOrder.salecode && pto.orderId == posSaleOrder.posOrderid).FirstOrDefault();
                                if (tableOrder != null)
                                {
                                    // The old table is looked up through tableOrder.tableId before
                                    // that field is changed below, so this step must stay ahead of
                                    // the reassignment.
                                    PosTableControl oldTable = PosTrade.CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList.FindAll(x => x.Id == tableOrder.tableId && !x.IsDelete).FirstOrDefault();
                                    if (oldTable!=null && oldTable.processingOrderList != null && oldTable.processingOrderList.Count > 0)
                                    {
                                        // Every processing entry with this sale code leaves the
                                        // old table's list, so the order does not appear on two
                                        // tables.
                                        oldTable.processingOrderList.RemoveAll(x => x.orderCode == posSaleOrder.salecode);
                                    }
                                    tableOrder.tableId = table.Id;
                                    tableOrder.tableCode = table.Code;
                                    // A null guest count on the incoming order is stored as 0.
                                    tableOrder.eatPeople = posSaleOrder.tableamount.GetValueOrDefault();
                                    // A copy of the updated link row is added to the new table's
                                    // processing list; moving an order to its own table removes it
                                    // above and adds it back here.
                                    table.processingOrderList.Add(JsonUtil.CopyToT(tableOrder, new ProcessingOrder()));
                                }

                                // The sale order row is found by id and must not be deleted; a
                                // missing row skips only this part, and the link row change is
                                // still submitted.
                                PosSaleOrder saleOrder = db.PosSaleOrder.Where(psp => psp.id == posSaleOrder.id&&psp.isdeleted==false).FirstOrDefault();
                                if (saleOrder != null)
                                {

                                    // The cached copy of the order gets the new table and guest
                                    // count so the table view matches the database without a
                                    // reload.
                                    PosSaleOrder possaleorderInfo = PosTrade.CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrders.FirstOrDefault(p => p.id == posSaleOrder.id);
                                    if (possaleorderInfo != null)
                                    {
                                        possaleorderInfo.tableamount = posSaleOrder.tableamount;
                                        possaleorderInfo.tableid = table.Id;
                                    }

                                    saleOrder.tableid = table.Id;
                                    saleOrder.tableamount = posSaleOrder.tableamount;
                                    // Status is copied from the incoming order, so the caller can
                                    // change the order's state in the same save.
                                    saleOrder.status = posSaleOrder.status;
                                }
                                // One SubmitChanges writes both the link row and the sale order
                                // row.
                                db.SubmitChanges();
                            }
                        }
                    }
                }
                catch(Exception e)
                {
                    // A failure is logged and not rethrown, so callers get no signal that the save
                    // failed.
                    _log.Debug("保存桌台信息过程中产生异常，异常信息：", e);
                }
            }
        }

        /// <summary>
        /// 保存交易信息
        /// </summary>
        /// <param name="posMemberUtil"></param>
        public void SaveSaleInfo(PosMemberUtil posMemberUtil, bool bDirectBill = false)
        {

            // Settlement is handed to PosCalculate.SaveSaleInfo with the current retail product
            // info, the member helper and bDirectBill; the other arguments are fixed.
            _log.Info("开始结算  PosTableBc SaveSaleInfo");
            PosCalculate.SaveSaleInfo(1, PosTrade.CurrUserLogin.CurrRetailProdInfo, posMemberUtil, bDirectBill, "", 1, null, false);

        }

        /// <summary>
        /// Returns the unpaid, non-deleted order with this sale code on this table, or null when
        /// none matches or the query throws.
        /// </summary>
        public PosSaleOrder GetPosSaleOrderBySalecode(string possaleordercode,int tableid)
        {
            PosSaleOrder posSaleOrder = null;
            try
            {
                using (IDbConnection cn = PosTrade.ReadAllOpt.GetConnectionNew(0))
                {
                    using (CashierDataContext db = new CashierDataContext(cn))
                    {
                        if (db.Connection.State == ConnectionState.Closed)
                        {
                            db.Connection.Open();
                        }
                        posSaleOrder = db.PosSaleOrder.Where(oo => oo.salecode == possaleordercode && oo.status == 0 && oo.tableid == tableid &&oo.isdeleted==false).FirstOrDefault();

                    }
                }
            }
            catch(Exception e)
            {
                _log.Debug("获取saleOrder信息过程中产生异常，异常信息：", e);
            }
            return posSaleOrder;
        }

        /// <summary>
        /// Same lookup without the status filter, so an order that is no longer open is found too;
        /// returns null on no match or on error.
        /// </summary>
        public PosSaleOrder GetAllPosSaleOrderBySalecode(string salecode, int tableid)
        {
            PosSaleOrder posSaleOrder = null;
            try
            {
                using (IDbConnection cn = PosTrade.ReadAllOpt.GetConnectionNew(0))
                {
                    using (CashierDataContext db = new CashierDataContext(cn))
                    {
                        if (db.Connection.State == ConnectionState.Closed)
                        {
                            db.Connection.Open();
                        }
                        posSaleOrder = db.PosSaleOrder.Where(oo => oo.salecode == salecode && oo.tableid == tableid && oo.isdeleted == false).FirstOrDefault();

                    }
                }
            }
            catch (Exception e)
            {
                _log.Debug("获取saleOrder信息过程中产生异常，异常信息：", e);
            }
            return posSaleOrder;
        }


        /// <summary>
        /// Updates the remark of an open order by sale code, in the database and in the cached
        /// order list.
        /// </summary>
        public void SetPosSaleOrderRemark(string posSaleOrderCode,string remark)
        {
            lock (PosTrade.ReadAllOpt._dbLock)
            {
                try
                {
                    using (IDbConnection cn = PosTrade.ReadAllOpt.GetConnectionNew(0))
                    {
                        using (CashierDataContext db = new CashierDataContext(cn))
                        {
                            if (db.Connection.State == ConnectionState.Closed)
                            {
                                db.Connection.Open();
                            }
                            PosSaleOrder possaleorder = db.PosSaleOrder.Where(oo => oo.salecode == posSaleOrderCode && oo.status == 0 && oo.isdeleted == false).FirstOrDefault();
                            // Null and empty remarks are both treated as "", so a null old remark
                            // and an empty new one count as equal and cause no write.
                            string newremark = string.IsNullOrEmpty(remark) ? "" : remark;
                            string oldremark = "";
                            if (possaleorder != null)
                            {
                                oldremark = string.IsNullOrEmpty(possaleorder.remark) ? "" : possaleorder.remark;
                            }
                            // The database is written only when the remark really changes; if the
                            // order is missing or unchanged, SubmitChanges is not called.
                            if (possaleorder != null && !oldremark.Equals(newremark))
                            {
                                possaleorder.remark = newremark;

                                PosSaleOrder possaleorderInfo = PosTrade.CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrders.FirstOrDefault(p => p.id == possaleorder.id);
                                if (possaleorderInfo != null)
                                {
                                    possaleorderInfo.remark = newremark;
                                }

                                db.SubmitChanges();
                            }

                        }

                    }
                }
                catch(Exception e)
                {
                    _log.Debug("更新saleOrder的remark过程中产生异常，异常信息：", e);
                }
            }
        }

        /// <summary>
        /// Updates VIP, guest count or total of an open order and of its table-order link, all
        /// under the shared database lock.
        /// </summary>
        public void SetPosSaleOrderInfo(string posSaleOrderCode, string orderId, long vipId = 0, int eatPeople = 0, bool isCancelVip = false, bool isChangTotal = false, decimal changTotal = 0.00m)
        {
            lock (PosTrade.ReadAllOpt._dbLock)
            {
                try
                {
                    using (IDbConnection cn = PosTrade.ReadAllOpt.GetConnectionNew(0))
                    {
                        using (CashierDataContext db = new CashierDataContext(cn))
                        {
                            if (db.Connection.State == ConnectionState.Closed)
                            {
                                db.Connection.Open();
                            }

                            PosSaleOrder possaleorder = db.PosSaleOrder.Where(oo => oo.salecode == posSaleOrderCode && oo.status == 0 && oo.isdeleted == false).FirstOrDefault();
                            if (possaleorder != null)
                            {
                                // Cancelling the VIP clears the VIP id and phone in the row and
                                // the cache, and the guest count and total arguments are then
                                // ignored.
                                if (isCancelVip)
                                {
                                    possaleorder.vipid = 0;
                                    possaleorder.vipPhone = "";

                                    PosSaleOrder possaleorderInfo = PosTrade.CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrders.FirstOrDefault(p => p.id == possaleorder.id);
                                    if (possaleorderInfo != null)
                                    {
                                        possaleorderInfo.vipid = 0;
                                        possaleorderInfo.vipPhone = "";
                                    }
                                }
                                else
                                {
                                    // A vipId or eatPeople of 0 or less means "keep the current
                                    // value"; for example vipId 0 with eatPeople 4 keeps the VIP
                                    // and sets 4 guests.
                                    possaleorder.vipid = vipId > 0 ? vipId : possaleorder.vipid;
                                    possaleorder.tableamount = eatPeople > 0 ? eatPeople : possaleorder.tableamount;
                                    if (isChangTotal)
                                    {
                                        // The total is replaced only when isChangTotal is set, so
                                        // a changTotal of 0 is applied only on purpose.
                                        possaleorder.totalamount = changTotal;
                                    }

                                    PosSaleOrder possaleorderInfo = PosTrade.CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrders.FirstOrDefault(p => p.id == possaleorder.id);
                                    if (possaleorderInfo != null)
                                    {
                                        // Guest count and VIP id are copied from the row after the
                                        // keep-or-replace choice above, so the cache gets the
                                        // final values.
                                        possaleorderInfo.vipid = possaleorder.vipid;
                                        possaleorderInfo.tableamount = possaleorder.tableamount;
                                        if (isChangTotal)
                                        {
                                            possaleorderInfo.totalamount = changTotal;
                                        }
                                    }
                                }
                            }

                            // The link row is found by order id alone, and this part runs even
                            // when no open sale order matched the code.
                            PosTableOrder posTableOrder = db.PosTableOrder.Where(oo => oo.orderId == orderId).FirstOrDefault();
                            if (posTableOrder != null)
                            {
                                var table = PosTrade.CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList.FindAll(x => x.Id ==posTableOrder.tableId && !x.IsDelete).FirstOrDefault();
                                // The table's processing entry for this order is removed and
                                // rebuilt from the updated link row below, keeping one entry per
                                // order.
                                table.processingOrderList.RemoveAll(x => x.orderId == posTableOrder.orderId);

                                if (isCancelVip)
                                {
                                    posTableOrder.vipId = 0;
                                }
                                else
                                {
                                    // Link-row updates follow the same rules: values of 0 or less
                                    // keep the old value, and the total changes only with
                                    // isChangTotal.
                                    posTableOrder.vipId = vipId > 0 ? vipId : posTableOrder.vipId;
                                    posTableOrder.eatPeople = eatPeople > 0 ? eatPeople : posTableOrder.eatPeople;
                                    if (isChangTotal)
                                    {
                                        posTableOrder.totalAmount = changTotal;
                                    }
                                }

                                table.processingOrderList.Add(JsonUtil.CopyToT(posTableOrder, new ProcessingOrder()));
                            }

                            // SubmitChanges is always called, saving whichever of the two rows
                            // were found and changed.
                            db.SubmitChanges();
                        }

                    }
                }catch(Exception e)
                {
                    // Errors are logged at Debug level and swallowed, so the caller continues as
                    // if the update succeeded.
                    _log.Debug("修改saleOrder信息过程中产生异常，异常信息：", e);
                }
            }
        }
    }
}
