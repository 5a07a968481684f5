/*
 * Reconciles the local cashier database with the online table-ordering service in one pass over a
 * single data context. First it pushes pay and delivery status for scan-order sales that already
 * carry an online order id, and marks the ones it settles with version 0. Next it opens online
 * tables for local table orders that have no online id. Last, it uploads eligible local sales as
 * new online table orders, then deletes their local rows and their in-memory copies. The static
 * flag ReadAllOpt.isScanOrder_local is the shared stop signal: some failures clear it and break
 * the current loop, it gates the upload stage, and if it is false at the end a confirmation dialog
 * is shown on owner.
 */
using DbLinq.Data.Linq;
using log4net;
using Newtonsoft.Json.Linq;
using belbebex.pos.model.cashierdb;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.model.orderdb;
using belbebex.pos.model.orderdb.table;
using belbebex.pos.ui.Forms;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.PosTableView.PosTableModel;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Controller;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.Properties;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace belbebex.wpos.App.Components.PosTableView
{
    using PosMember = belbebex.pos.model.cashierdb.table.PosMember;
    public partial class PosTableBc
    {
        /// <summary>
        /// 上传本地订单信息
        /// </summary>
        private void UpLoadLocalPosSaleOrders(string status, Form owner)
        {
            // Exceptions from any stage end in the catch at the bottom, so work already written by
            // an earlier SubmitChanges stays, while changes still pending in the context are
            // dropped with it.
            try
            {
                using (System.Data.IDbConnection conn = ReadAllOpt.GetConnectionNew())
                {
                    using (CashierDataContext cashierDb = new CashierDataContext(conn))
                    {
                        // The connection is opened up front when it arrives closed, so the
                        // queries, the several SubmitChanges calls and the raw ExecuteCommand
                        // below all run on one open connection for the whole pass.
                        if (cashierDb.Connection.State == System.Data.ConnectionState.Closed)
                            cashierDb.Connection.Open();

                        #region PosSaleOrder
                        // 根据PosSaleOrder
                        //  查询有订单编号，但属性发生变化的数据
                        // 1、客户端点餐后，PosSaleOrder pos_orderid会变更
                        // 2、扫码点餐准备中桌台 version = 2
                        // 3、扫码点餐已开桌 version = 3
                        List<PosSaleOrder> payOrders = cashierDb.PosSaleOrder.Where(oo => oo.posOrderid != null && oo.posOrderid != "" && (oo.version == 2 || oo.version == 3) && oo.tableid > 0).ToList();
                        // Rows leave this selection once their version is set to 0 and submitted.
                        // Rows left at 2 or 3 are picked up again on every later pass, which is
                        // what makes a failed status push retry on its own.
                        if (payOrders != null && payOrders.Count > 0)
                        {
                            // 根据判断条件，进行线上数据保存到本地格式的修改
                            List<PosSaleOrder> payOrderList = payOrders.FindAll(oo => oo.status == 0 && oo.isrefund == false);
                            // Only unpaid (status 0), non-refunded orders get the pay-status push;
                            // orders with a higher status are handled by the second loop further
                            // down.
                            if (payOrderList != null && payOrderList.Count > 0)
                            {
                                foreach (PosSaleOrder payOrder in payOrderList)
                                {

                                    // payOrderTable is read before any remote call and can be null
                                    // when the table row is deleted; the failure paths then treat
                                    // the order as still on the table instead of calling
                                    // GetOnlineOrder.
                                    PosTable payOrderTable = cashierDb.PosTable.Where(pt => pt.id == payOrder.tableid && pt.isdeleted == false).FirstOrDefault();
                                    // The amount reported as paid is the sum of the two local
                                    // amount fields, e.g. discountamount 80 and giveamount 5 send
                                    // 85.
                                    JObject changePayStatusResult = JsonUtil.JsonToJObject(ChangePayStatusRetry(payOrder.posOrderid, "PAYSTATUS_YES", out bool isUpdate, (payOrder.discountamount + payOrder.giveamount)));
                                    // Either the out flag from the retry helper or a "true"
                                    // success field in the returned JSON counts as success; both
                                    // must fail for the failure branch to run.
                                    if (isUpdate || "true".Equals((string)changePayStatusResult["success"]))
                                    {
                                        _log.Debug($"扫码点餐订单:{payOrder.salecode}状态已更改为：“已支付”");
                                        // Version 3 is set before the delivery step, so if that
                                        // step fails the row stays inside the 2-or-3 selection and
                                        // is tried again next pass.
                                        payOrder.version = 3; //已开台
                                        // With automatic table clearing the order must also be
                                        // moved to delivered online before it is settled; with
                                        // manual clearing it is settled as soon as payment is
                                        // confirmed.
                                        if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsManualQingtai)
                                        {
                                            // 自动清台，修改订单状态为已派送
                                            JObject changeOrderStatusResult = JsonUtil.JsonToJObject(ChangeOrderStatusRetry(payOrder.posOrderid, "ORDERSTATUS_YIPAISONG", out isUpdate));
                                            if (isUpdate || "true".Equals((string)changeOrderStatusResult["success"]))
                                            {
                                                _log.Debug($"扫码点餐订单:{payOrder.salecode}状态已更改为：“已派送”");
                                                payOrder.version = 0; // 订单单据生成
                                            }
                                            else
                                            {
                                                _log.Debug($"扫码点餐订单:{payOrder.salecode}状态更改为：“已派送”失败");
                                                payOrder.version = 3; // 订单单据修改失败，保持已开台状态，进行反复修改
                                                //扫码点餐订单，但永远无法成功修改状态，查询该订单是否还在线上桌台订单中
                                                bool isOccupyTable = payOrderTable == null || GetOnlineOrder(payOrderTable.code, payOrder.posOrderid);
                                                // When GetOnlineOrder no longer finds the order on
                                                // the online table, further retries cannot succeed,
                                                // so version 0 ends them; otherwise the row keeps
                                                // version 3.
                                                if (isOccupyTable == false)
                                                {   // 线上桌台订单中不存在默认处理成功
                                                    _log.Debug($"扫码点餐订单:{payOrder.salecode}-{payOrder.posOrderid}桌台订单列表不存在,默认线上订单状态更新失败处理成功");
                                                    payOrder.version = 0;
                                                }

                                            }

                                        }
                                        else
                                        {
                                            _log.Debug($"扫码点餐订单:{payOrder.salecode};Orderid:{payOrder.posOrderid}自动清台参数未开启，处理成功");
                                            payOrder.version = 0; // 非自动清台参数，订单单据生成
                                        }

                                    }
                                    else
                                    {
                                        _log.Debug($"扫码点餐订单:{payOrder.salecode}状态更改为：“已支付”失败");
                                        //扫码点餐订单，但永远无法成功修改状态，查询该订单是否还在线上桌台订单中
                                        bool isOccupyTable = payOrderTable == null || GetOnlineOrder(payOrderTable.code, payOrder.posOrderid);
                                        // On this path version was never changed, so an order
                                        // still listed online keeps its original 2 or 3 and the
                                        // pay push repeats on the next pass.
                                        if (isOccupyTable == false)
                                        {   // 线上桌台订单中不存在默认处理成功
                                            _log.Debug($"扫码点餐订单:{payOrder.salecode}-{payOrder.posOrderid}桌台订单列表不存在,默认线上订单状态更新失败处理成功");
                                            payOrder.version = 0;
                                        }
                                    }
                                }

                            }

                            // Confirmed or completed orders (status above 0) skip the pay-status
                            // call and only get the delivered status pushed.
                            List<PosSaleOrder> completeOrders = payOrders.FindAll(oo => oo.status > 0 && oo.isrefund == false);
                            // With manual clearing these orders are left untouched, keep version 2
                            // or 3, and are selected again on each pass.
                            if (completeOrders != null && completeOrders.Count > 0 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsManualQingtai == false)
                            {
                                foreach (PosSaleOrder completeOrder in completeOrders)
                                {
                                    // 已确认或已完成订单，将线上订单map为已派送
                                    JObject changeOrderStatusResult = JsonUtil.JsonToJObject(ChangeOrderStatusRetry(completeOrder.posOrderid, "ORDERSTATUS_YIPAISONG", out bool isUpdate));
                                    if (isUpdate || "true".Equals((string)changeOrderStatusResult["success"]))
                                    {
                                        _log.Debug($"扫码点餐订单:{completeOrder.salecode}状态已更改为：“已派送”");
                                        completeOrder.version = 0; // 订单单据生成
                                    }
                                    else
                                    {
                                        _log.Debug($"扫码点餐订单:{completeOrder.salecode}状态更改为：“已派送”失败");
                                        //扫码点餐订单，但永远无法成功修改状态，查询该订单是否还在线上桌台订单中
                                        PosTable completeOrderTable = cashierDb.PosTable.Where(pt => pt.id == completeOrder.tableid && pt.isdeleted == false).FirstOrDefault();
                                        // The table row is fetched only on failure. A deleted or
                                        // missing table counts as still occupied, so the order
                                        // keeps its version and is retried.
                                        bool isOccupyTable = completeOrderTable == null || GetOnlineOrder(completeOrderTable.code, completeOrder.posOrderid);
                                        if (isOccupyTable == false)
                                        {   // 线上桌台订单中不存在默认处理成功
                                            _log.Debug($"扫码点餐订单:{completeOrder.salecode}-{completeOrder.posOrderid}桌台订单列表不存在,默认线上订单状态更新失败处理成功");
                                            completeOrder.version = 0;
                                        }
                                    }
                                }
                            }
                            // A single SubmitChanges writes the version changes of both loops. An
                            // exception before it loses all of them, and the next pass repeats the
                            // remote calls.
                            cashierDb.SubmitChanges();
                        }
                        #endregion

                        #region 查询本地未上传线上数据
                        // 根据PosTableOrder
                        //  查询本地未经过APP桌台开台使用的空单，查询后清空数据保证过账线上posSaleOrder订单不会因为空单本地未取消上账至线上
                        //  订单编号为空（无法查询spBmsTable线上桌台记录）且本地订单存在订单编号（orderId）数据的即本地已开台，但线上未开台的记录
                        List<PosTableOrder> localEmptyOrders = cashierDb.PosTableOrder.Where(oo => oo.orderId == "" || oo.orderId == null).ToList();

                        // Collects the codes of live sales that have a matching table order but no
                        // online order id yet; these are uploaded by the last stage, not by the
                        // table-opening stage.
                        List<string> localSaleCodes = cashierDb.PosSaleOrder.Join(cashierDb.PosTableOrder, oo => oo.salecode, p => p.orderCode, (oo, p) => new { oo, p }).
                            Where(dm => (dm.oo.posOrderid == "" || dm.oo.posOrderid == null) && dm.oo.isdeleted == false).
                            Select(dm => dm.oo.salecode).ToList();
                        // Table orders whose code belongs to such a sale are dropped here. E.g.
                        // empty table orders with codes A and B, where only A has an un-uploaded
                        // sale, leave just B for online table opening.
                        localEmptyOrders = localEmptyOrders.FindAll(delegate (PosTableOrder p) { return !localSaleCodes.Contains(p.orderCode); });

                        // The sale currently being ordered or paid at this till is identified by
                        // LsNo and held back, because its local data may still change during this
                        // pass.
                        if (CurrUserLogin.CurrReadAllOpt.IsZhiFu || CurrUserLogin.CurrReadAllOpt.IsDianCan)
                        {   //正在点餐/结账，该数据可能与线上数据不匹配，稍后上传
                            string lsNo = CurrUserLogin.CurrSaleTradeInfo.LsNo;
                            if (localEmptyOrders != null && localEmptyOrders.Count > 0)
                            {
                                // Only an empty table order whose orderCode equals the current
                                // LsNo is removed; all others stay in the list.
                                localEmptyOrders.RemoveAll(p => p.orderCode == lsNo);
                                _log.Debug("本地空单:" + lsNo + "正在点餐/结账，无需同步至线上");

                            }

                        }
                        #endregion

                        #region 将本地空单进行线上开台--线上不存在同步使用
                        #region 开台
                        if (localEmptyOrders != null && localEmptyOrders.Count > 0)
                        {

                            foreach (PosTableOrder localEmptyOrder in localEmptyOrders)
                            {
                                // The old local code is kept here because orderCode is overwritten
                                // later in the iteration, so the member-update error log can show
                                // the old and the new code side by side.
                                string emptyOrderCode = localEmptyOrder.orderCode;
                                PosTable table = cashierDb.PosTable.Where(pt => pt.id == localEmptyOrder.tableId && pt.isdeleted == false).FirstOrDefault();
                                if (table != null)
                                {
                                    int tableOrderCount = 0;
                                    // When the table order count cannot be fetched, the order is
                                    // skipped without change and stays empty locally, so it is
                                    // tried again next pass.
                                    if (GetTableOrderCount(status, table.code, ref tableOrderCount))
                                    {
                                        string orderid = String.Empty;
                                        string orderCode = String.Empty;
                                        string strMsg = String.Empty;

                                        // A failed online table opening clears the scan-order flag
                                        // and stops the loop. That also skips the whole upload
                                        // stage below and triggers the dialog at the end.
                                        if (!GetTableOrderId_local(table.code, localEmptyOrder.eatPeople, tableOrderCount, ref orderid, ref orderCode, ref strMsg))
                                        {
                                            _log.Error($"本地订单{localEmptyOrder.orderCode}同步线上,开台失败！");
                                            _log.Error($"本地扫码点餐参数关闭！");
                                            ReadAllOpt.isScanOrder_local = false;
                                            break;
                                        }
                                        else
                                        {

                                            if (CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList != null)
                                            {
                                                PosTableControl ptControl = CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList.FindAll(delegate (PosTableControl pp) { return pp.Code == table.code; }).FirstOrDefault();
                                                // FirstOrDefault gives the control whose Code
                                                // matches the table; its processing list is pruned
                                                // so the table view no longer holds the replaced
                                                // empty order.
                                                if (ptControl.processingOrderList != null && ptControl.processingOrderList.Count > 0)
                                                {
                                                    // localEmptyOrder.orderId is still the empty or null
                                                    // value it was selected by, so this removes
                                                    // processing entries carrying that same value.
                                                    ptControl.processingOrderList.RemoveAll(p => p.orderId == localEmptyOrder.orderId);
                                                }
                                            }
                                        }
                                        // 开台成功后删除原本地空单数据使用线上新创建的订单数据进行替换
                                        cashierDb.PosTableOrder.DeleteOnSubmit(localEmptyOrder);
                                        // 替换线上创建的新订单信息
                                        localEmptyOrder.orderId = orderid;
                                        localEmptyOrder.orderCode = orderCode;
                                        // 更新会员
                                        if (localEmptyOrder.vipId > 0 && !string.IsNullOrEmpty(orderid))
                                        {
                                            strMsg = String.Empty;
                                            // A failed member update is only logged; the loop
                                            // continues and the table order is still deleted at
                                            // the next SubmitChanges.
                                            bool isSuccess = OrderUpdateVip(orderid, localEmptyOrder.vipId, ref strMsg);

                                            if (!isSuccess)
                                            {
                                                _log.Error($"本地订单:{emptyOrderCode}({orderCode})更新订单会员失败，原因：" + strMsg);
                                            }

                                        }


                                    }

                                }

                            }
                            // This also runs after the break above, so the deletions queued for
                            // orders handled before the failure are still written.
                            cashierDb.SubmitChanges();

                        }
                        #endregion
                        #endregion

                        #region 本地未上传本台账目-上传到线上桌台账目--posSaleOrder状态查询
                        // 根据PosSaleOrder
                        List<PosSaleOrder> localOrders = cashierDb.PosSaleOrder.Where(oo => oo.isdeleted == false && oo.status == 0 && oo.isrefund == false).ToList();
                        // Of the live, unpaid, non-refunded sales, only those accepted by
                        // PosTableControl.PosSaleOrder_Is_LocalEat are kept for upload.
                        localOrders = localOrders.FindAll(PosTableControl.PosSaleOrder_Is_LocalEat);
                        if (CurrUserLogin.CurrReadAllOpt.IsZhiFu || CurrUserLogin.CurrReadAllOpt.IsDianCan)
                        {   //正在点餐/结账，该数据可能与线上数据不匹配，稍后上传
                            string lsNo = CurrUserLogin.CurrSaleTradeInfo.LsNo;
                            if (localOrders != null && localOrders.Count > 0)
                            {
                                localOrders.RemoveAll(p => p.salecode == lsNo);
                                _log.Debug("本地订单:" + lsNo + "正在点餐/结账，无需同步至线上");

                            }

                        }
                        #endregion

                        #region 将本地未上传线上的订单同步至线上桌台账目
                        // Uploading needs both scan-order flags set. The local flag may already
                        // have been cleared by the table-opening stage in this same pass.
                        if (ReadAllOpt.isScanOrder && ReadAllOpt.isScanOrder_local && localOrders != null && localOrders.Count > 0)
                        {
                            foreach (PosSaleOrder localOrder in localOrders)
                            {
                                PosTable table = cashierDb.PosTable.Where(pt => pt.id == localOrder.tableid && pt.isdeleted == false).FirstOrDefault();
                                if (table != null)
                                {
                                    if (!string.IsNullOrEmpty(localOrder.posOrderid))
                                    {
                                        // posOrderid may hold several online ids joined by commas,
                                        // e.g. "a1,,b2" yields "a1", "" and "b2". The empty piece
                                        // is skipped by the check below.
                                        List<string> posOrderids = localOrder.posOrderid.Split(new char[] { ',' }).ToList();
                                        foreach (string posOrderid in posOrderids)
                                        {
                                            if (!string.IsNullOrEmpty(posOrderid))
                                            {
                                                string content = "本地订单" + localOrder.salecode + "同步至线上,原线上订单ID:" + posOrderid + "取消订单";

                                                // Each earlier online order is cancelled first, so
                                                // that re-uploading the local sale does not leave
                                                // both versions on the online table.
                                                JObject updateDietOrderInfo_Re = JsonUtil.JsonToJObject(PosApi.DeleteDietOrderInfo(posOrderid, content));

                                                if ("SUCCESS".Equals((string)updateDietOrderInfo_Re["result"]))
                                                {
                                                    _log.Debug($"本地订单:{localOrder.salecode},原线上订单ID:{posOrderid}取消订单成功");
                                                }
                                                else
                                                {
                                                    // A failed cancellation is tolerated when the online
                                                    // table no longer lists that order; only an order
                                                    // still listed stops the upload.
                                                    bool isOccupyTable = GetOnlineOrder(table.code, posOrderid);
                                                    if (isOccupyTable == true)
                                                    {   //线上桌台订单中存在，但取消订单失败
                                                        _log.Debug($"本地订单:{localOrder.salecode},原线上订单ID::{posOrderid}取消订单失败");
                                                        _log.Error("本地扫码点餐参数关闭！");
                                                        ReadAllOpt.isScanOrder_local = false;
                                                        // This break leaves only the loop over online ids;
                                                        // the outer loop is stopped by the flag check after
                                                        // posOrderid is cleared.
                                                        break;
                                                    }

                                                }

                                            }
                                        }
                                        // The ids are cleared even after a failed cancellation.
                                        // They are written only by the SubmitChanges at the end of
                                        // this iteration.
                                        localOrder.posOrderid = "";
                                    }

                                    if (!ReadAllOpt.isScanOrder_local)
                                    {
                                        // Breaking here skips that SubmitChanges, so on this path
                                        // the cleared ids stay in memory only and the database row
                                        // keeps its old online ids for the next pass.
                                        break;
                                    }

                                    // 根据本地订单主键IDPosSaleOrder_ID,查询订单下的子订单信息明细
                                    string saleCode = localOrder.salecode;
                                    var posSaleOrderDetail = new List<PosSaleOrderDetail>();
                                    IQueryable<PosSaleOrderDetail> details = cashierDb.PosSaleOrderDetail.Where(oo => oo.saleid == localOrder.id);
                                    // The first query only checks that detail rows exist; a second
                                    // query then loads them all.
                                    if (details.FirstOrDefault() != null)
                                    {
                                        posSaleOrderDetail = details.ToList();
                                    }

                                    // A sale with no detail rows is neither uploaded nor deleted;
                                    // only its cleared online ids are submitted below.
                                    if (posSaleOrderDetail != null && posSaleOrderDetail.Count > 0)
                                    {
                                        #region 增加确认上账- 处理赠送子项
                                        // Free-of-charge lines are queued for deletion on their
                                        // own. Afterwards every line's id is reset to 0.
                                        List<PosSaleOrderDetail> tempGiveProds = posSaleOrderDetail.FindAll(p => p.isfreeofcharge == true);
                                        cashierDb.PosSaleOrderDetail.DeleteAllOnSubmit(tempGiveProds);
                                        tempGiveProds.ForEach(p => p.id = 0);
                                        posSaleOrderDetail.ForEach(oo => oo.id = 0);

                                        // 根据子项明细，进行主项VirtualID对应
                                        foreach (PosSaleOrderDetail present in posSaleOrderDetail.FindAll(p => p.isfreeofcharge != true))
                                        {
                                            // For each chargeable line, the line whose
                                            // RetailLocalId equals its ParentRetailLocalId is
                                            // looked up, skipping lines marked ispackage that
                                            // carry a non-zero goodsid. E.g. a line with parent 5
                                            // and a package line with RetailLocalId 5 gets that
                                            // line's packageid as freegoodsid; a non-package match
                                            // gives goodsid.
                                            PosSaleOrderDetail main = posSaleOrderDetail.FindAll(p => p.isfreeofcharge != true && !(p.ispackage == true && (p.goodsid ?? 0) != 0)).Where(p => p.RetailLocalId == present.ParentRetailLocalId).FirstOrDefault();
                                            if (main != null)
                                            {
                                                present.freegoodsid = main.ispackage == true ? main.packageid : main.goodsid;
                                            }
                                        }
                                        #endregion

                                        string newPosOrderId = String.Empty;
                                        if (posSaleOrderDetail != null && posSaleOrderDetail.Count > 0)
                                        {
                                            CurrTradeInfo TempCurrSaleTradeInfo = new CurrTradeInfo();// 生成中间体临时数据
                                            List<RetailProdInfo> TempCurrRetailProdInfo = new List<RetailProdInfo>();

                                            //会员转换
                                            TempCurrSaleTradeInfo.VipID = localOrder.vipid ?? 0;
                                            // The member is re-read online by id. If it is not
                                            // found, VipID stays set but the customer type, code,
                                            // name and grade stay at their defaults.
                                            if (TempCurrSaleTradeInfo.VipID > 0)
                                            {
                                                PosMember vipPosMember = QryVipInYun(TempCurrSaleTradeInfo.VipID.ToString());
                                                if (vipPosMember != null)
                                                {
                                                    TempCurrSaleTradeInfo.CustType = "2";   //会员
                                                    TempCurrSaleTradeInfo.VipCode = vipPosMember.vipcode;
                                                    TempCurrSaleTradeInfo.VipName = vipPosMember.vipname;
                                                    TempCurrSaleTradeInfo.VipType = _posMemberBc.GetPosMemberGrade(vipPosMember.gradeid);
                                                }
                                            }

                                            // tempBindingData fills the temporary trade info and
                                            // product list through ref parameters from the local
                                            // sale and its details; the later steps use only these
                                            // filled objects.
                                            PosCalculate.tempBindingData(localOrder, posSaleOrderDetail, ref TempCurrSaleTradeInfo, ref TempCurrRetailProdInfo, true, true, true, cashierDb);

                                            //// 注入并引用外部FrmMainController对象
                                            FrmNewMainController frmMainController = new FrmNewMainController(_tradeProdBc, null, ref TempCurrRetailProdInfo, ref TempCurrSaleTradeInfo);
                                            // TempCurrRetailProdInfo每一个子项对象有匹配单据的时候一定要先重构销售单据TempCurrSaleTradeInfo
                                            TempCurrRetailProdInfo.ForEach(p =>
                                            {   // PTID值给NULL ，生成线上创建数据
                                                // Clearing the online row id (OrderRowID 0) makes
                                                // the online side create new lines instead of
                                                // updating old ones.
                                                p.OrderRowID = 0;
                                            });

                                            string strMsg = string.Empty;
                                            // TableOrderUpdate reports failure through strMsg
                                            // rather than its return value, so a non-empty message
                                            // is the only error check.
                                            TableOrderDetail tableOrderDetail = TableOrderUpdate(TempCurrRetailProdInfo, table.code, ref strMsg, 1, TempCurrSaleTradeInfo, TempCurrSaleTradeInfo.LsNo, "", null);
                                            if (!string.IsNullOrEmpty(strMsg))
                                            {
                                                _log.Error($"本地订单:{saleCode}商品同步线上失败，原因：" + strMsg);
                                                _log.Error($"本地扫码点餐参数关闭！");
                                                ReadAllOpt.isScanOrder_local = false;
                                                // Breaking here skips the deletes and the
                                                // SubmitChanges below, so the local sale stays in
                                                // place and no new online id is recorded for it.
                                                break;
                                            }

                                            newPosOrderId = tableOrderDetail.id;
                                            // 如果本地收银机支付过一部分，进行线上订单支付状态修改
                                            if (TempCurrSaleTradeInfo.isToPay == 1)
                                            {
                                                // The FreeTotal terms cancel, so the paid amount
                                                // equals DscTotal; e.g. DscTotal 100 and FreeTotal
                                                // 10 give 100 - 10 + 10 = 100.
                                                decimal yjSaleAmt = (decimal)(TempCurrSaleTradeInfo.DscTotal - TempCurrSaleTradeInfo.FreeTotal + TempCurrSaleTradeInfo.FreeTotal);
                                                
                                                JObject changePayStatusResult = JsonUtil.JsonToJObject(ChangePayStatusRetry(newPosOrderId, "PAYSTATUS_YES", out bool isUpdate, yjSaleAmt));
                                                if (isUpdate || "true".Equals((string)changePayStatusResult["success"]))
                                                {
                                                    _log.Debug($"扫码点餐订单:{TempCurrSaleTradeInfo.LsNo}状态已更改为：“已支付”");
                                                }
                                                else
                                                {
                                                    _log.Debug($"扫码点餐订单:{TempCurrSaleTradeInfo.LsNo}状态已更改为：“已支付”失败");
                                                    _log.Error($"本地扫码点餐参数关闭！");
                                                    ReadAllOpt.isScanOrder_local = false;
                                                    // On failure the new online order already exists but
                                                    // the local copy is not deleted, because the break
                                                    // skips the deletes below. Its online id alone is
                                                    // stored, so the next pass cancels that order
                                                    // before uploading the local one again.
                                                    cashierDb.ExecuteCommand("UPDATE Pos_Sale_Order SET pos_Order_id = {0} WHERE id = {1}", newPosOrderId, localOrder.id);
                                                    break;
                                                }
                                            }

                                        }
                                        //数据迁移确认正常后,进行本地数据删除
                                        _log.Info($"本地订单:{saleCode}同步为线上订单成功");

                                        // Only table orders for this sale that still lack an
                                        // online id are deleted; entries that already carry an
                                        // online id are kept.
                                        IQueryable<PosTableOrder> TablePosOrderNone_Ids = cashierDb.PosTableOrder.Where(oo => oo.orderCode == localOrder.salecode && (oo.orderId == "" || oo.orderId == null));
                                        cashierDb.PosTableOrder.DeleteAllOnSubmit(TablePosOrderNone_Ids);
                                        cashierDb.PosSaleOrder.DeleteOnSubmit(localOrder);
                                        cashierDb.PosSaleOrderDetail.DeleteAllOnSubmit(posSaleOrderDetail);

                                        // The shared in-memory lists are pruned by the same local
                                        // id, so the UI caches stop showing the sale that now
                                        // exists only online.
                                        PosSaleOrder temPosOrder = CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrders.FindAll(p => p.id == localOrder.id).FirstOrDefault();
                                        if (temPosOrder != null)
                                        {
                                            CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrders.Remove(temPosOrder);
                                        }

                                        // FindAll returns a new list, so removing from
                                        // PosSaleOrderDetails while iterating over it does not
                                        // disturb the loop.
                                        foreach (PosSaleOrderDetail TemPosOrderDetail in CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrderDetails.FindAll(p => p.saleid == localOrder.id))
                                        {
                                            CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrderDetails.Remove(TemPosOrderDetail);
                                        }

                                        // The new online id is mapped to its table code; the
                                        // ContainsKey check keeps an id that is already mapped
                                        // from being added twice.
                                        if (!string.IsNullOrEmpty(newPosOrderId))
                                        {
                                            if (!CurrUserLogin.CurrReadAllOpt.OrderInfos.ContainsKey(newPosOrderId))
                                                CurrUserLogin.CurrReadAllOpt.OrderInfos.Add(newPosOrderId, table.code);
                                        }
                                    }

                                }

                                // Each uploaded sale is committed on its own, so a break on a
                                // later sale leaves the earlier uploads and deletions in place.
                                cashierDb.SubmitChanges();

                            }

                        }
                        #endregion
                        // The flag is static, so this dialog also appears when the flag was
                        // already false before this call, not only when this pass cleared it.
                        if (!ReadAllOpt.isScanOrder_local)
                        {
                            string Msg = "您已经开启扫码点餐，但升级中存在错误，请先结清桌台后数据更新重试！";

                            _log.Info(Msg);
                            var confirm = new FrmNewConfirmDialog(true, true, false);
                            confirm.SetInit(Msg, false, false);
                            // Without an owner form the message is only logged and no dialog is
                            // shown.
                            if (owner != null)
                            {
                                if (owner.InvokeRequired)
                                {
                                    // BeginInvoke shows the modal dialog on the owner's UI thread
                                    // without blocking this method; the dialog is disposed once
                                    // the user closes it.
                                    owner.BeginInvoke((Action)delegate
                                    {
                                        confirm.ShowDialog(owner);
                                        confirm.Dispose();
                                    });
                                }
                                else
                                {
                                    confirm.ShowDialog(owner);
                                    confirm.Dispose();
                                }
                            }
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is logged at Info level and not rethrown, so callers cannot tell a
                // failed pass from a successful one.
                _log.Info("本地订单同步为线上订单失败", ex);
            }

        }

    }
}
