/*
 * Moves chosen dishes from the current table's order to another table's order on the POS main
 * screen. It first checks the cashier right, the network for online tables, the scan-order state,
 * and that the screen is not in return mode. The current trade and item list are then deep-copied,
 * and several failure and cancel paths later assign those copies back to CurrUserLogin, which
 * holds the shared sale state every step reads and writes. The user picks dishes in
 * NewPosReturnGoods, which marks lines with isTransferDishes, and then picks a target order in
 * FrmNewTurnTable. In online scan-order mode the server order is checked against the snapshot, the
 * dishes are added to the target through TableOrderUpdate, and the returned row ids are copied
 * onto them. The source table is then saved or cancelled, CurrUserLogin is rebound to the target
 * order and recalculated and saved, a background thread prints the transfer slip, and the screen
 * is refreshed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using belbebex.pos.@extension;
using belbebex.pos.cds.master;
using belbebex.pos.constant;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.ui.Forms;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.FrmCommonUtil;
using belbebex.wpos.App.Components.PosPayOut.View;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Controller;
using belbebex.wpos.App.Components.PosTrade.Info;

namespace belbebex.wpos.App.POS
{
    public partial class FrmNewMain : UserControl
    {
        #region 转菜

        /// <summary>
        /// Entry point for the transfer action. Each failed precondition ends it with a dialog
        /// before anything is changed, and any exception inside the try block is logged and
        /// restores the snapshot rather than propagating.
        /// </summary>
        public void TransferDishes()
        {
            _log.Debug("FormNewMain页面点击了【转菜】按钮");
            // The right passed here is tuicai; when the cashier lacks it, a text window is shown
            // and the method returns without touching the trade.
            if (!_frmMainController.CurrCashier.GetCashierRight(AuthorityRight.tuicai, true, this.FindForm()))
            {
                WindowsControl.ShowTextWindows(this.FindForm(), "无此权限无法进行操作");
                return;
            }
            // For launched tables, both online mode and the cloud connection flag must be on; if
            // either is off, the user is asked to check the network and nothing proceeds.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
            {
                if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsOnlineMode || !CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect)
                {
                    FrmHelper.ShowOkDialog(this.FindForm(), "网络连接异常，无法操作线上订单" + "\r\n" + "请检查网络后重试！", false);
                    return;
                }
            }
            // ScanJudgement checks the current order, identified by PosOrderId; a false result
            // ends the action with no further message here.
            if (!FrmNewMainController.ScanJudgement(this.FindForm(), CurrUserLogin.CurrSaleTradeInfo.PosOrderId))
            {
                return;
            }
            // The transfer is refused while Mstep holds the return value, and the user must leave
            // that mode first.
            if (CurrUserLogin.Mstep == "退货")
            {
                FrmHelper.ShowOkDialog(this.FindForm(), "请退出退货模式后,继续转菜!", false);
                return;
            }
            // Declared outside the try so the finally block can dispose the dialog on every exit
            // once it has been created.
            POS.PosTrade.FrmNewTurnTable frmPosTransferDishesNew = null;
            // JSON deep copies, so later edits to CurrUserLogin do not reach them. The restore
            // paths assign these copies back, and the online consistency check below compares the
            // snapshot lines with the server order.
            FrmNewPayMeony.TradeInfo orgTradeInfo = new FrmNewPayMeony.TradeInfo()
            {
                DscPreTradeInfo = JsonUtil.DeepCopy<CurrTradeInfo>(CurrUserLogin.CurrSaleTradeInfo),
                DscPreRetaileProdInfo = JsonUtil.DeepCopy<List<RetailProdInfo>>(CurrUserLogin.CurrRetailProdInfo)
            };
            try
            {
                // All transfer work sits inside this check, so when IsLaunchTable is off the
                // method only takes the snapshot and ends.
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
                {
                    // Matches a live line (not deleted, quantity above zero, not refunded, goods
                    // code not the excluded code) in one of the three buy-three-give-one promotion
                    // types, or any free gift line with FreeGoodsId above zero.
                    var hasNotTransferedRetail = CurrUserLogin.CurrRetailProdInfo.FindAll(p => p.Status != GoodItemStatus.DELETE && p.Quantity > 0
                && p.IsRefund == false && p.GoodsCode != "00000000"

                && (p.PromotionInfo.PromotionType == (int)PromotionType.Buy3Give1 || p.PromotionInfo.PromotionType == (int)PromotionType.MemberBuy3Give1 ||
                p.PromotionInfo.PromotionType == (int)PromotionType.SpecailBuy3Give1) || (p.IsFree && p.FreeGoodsId > 0)).FirstOrDefault();
                    // Such a line only raises a warning window; execution continues to the next
                    // check.
                    if (hasNotTransferedRetail != null)
                    {
                        WindowsControl.ShowTextWindows(this.FindForm(), "奇偶促销数量促销买赠促销暂不支持转菜！");
                    }
                    // A line is transferable if it is not a package-retail line, is live, is in
                    // none of the three promotion types and is not a free gift with FreeGoodsId
                    // above zero, or if its GoodsCode equals the excluded code. Example: a table
                    // holding only one package line and one buy-three-give-one line has no match,
                    // so the "no transferable dishes" dialog is shown.
                    if (CurrUserLogin.CurrRetailProdInfo.FindAll(p => !p.IsPackageRetail && p.Status != GoodItemStatus.DELETE && p.Quantity > 0
                && p.IsRefund == false && p.PromotionInfo.PromotionType != (int)PromotionType.Buy3Give1 &&
                p.PromotionInfo.PromotionType != (int)PromotionType.MemberBuy3Give1 &&
                p.PromotionInfo.PromotionType != (int)PromotionType.SpecailBuy3Give1
                && (p.IsFree == false || p.FreeGoodsId <= 0) || p.GoodsCode == "00000000").FirstOrDefault() == null)
                    {
                        FrmHelper.ShowOkDialog(this, "当前桌台无可转菜菜品", false);
                        return;
                    }

                    //已有订单时，弹出退菜窗体由用户选择要转的菜品
                    Components.PosTableView.NewPosReturnGoods frmPosReturnGoods = new Components.PosTableView.NewPosReturnGoods(_frmMainController);
                    // The dishes are chosen here; the choice is read afterwards from the
                    // isTransferDishes flag on CurrRetailProdInfo lines.
                    frmPosReturnGoods.SetInit(1);
                    if (DialogResult.OK == frmPosReturnGoods.ShowDialog(this.FindForm()))
                    {
                        // Pending goods are saved before the chosen lines are copied out.
                        _tradeProdBC.SaveWaitingOrderGoods(posMemberUtil);
                        // Deep copy of the chosen, non-deleted, positive-quantity lines. Edits to
                        // transferDishes below, such as new local ids and reset row ids, do not
                        // change the lines in CurrRetailProdInfo, which keep their
                        // isTransferDishes flag. If nothing is chosen, the method ends without
                        // further changes.
                        var transferDishes = JsonUtil.DeepCopy<List<RetailProdInfo>>(CurrUserLogin.CurrRetailProdInfo.FindAll(x => x.isTransferDishes == true && x.IsDel == false && x.Quantity > 0));
                        if (transferDishes != null && transferDishes.Count > 0)
                        {
                            // Held in frmPosTransferDishesNew so the finally block disposes it.
                            frmPosTransferDishesNew = POS.PosTrade.FrmNewTurnTable.GetInstance();
                            // The current table id is passed as the source; the other arguments
                            // are fixed for this transfer mode.
                            frmPosTransferDishesNew.turnTableMain1.SetInit(_currPosTable.Id, null, 0, null, null, 1);
                            if (DialogResult.OK == frmPosTransferDishesNew.ShowDialog(this.FindForm()))
                            {
                                // Results are read from turnTableMain1: the chosen target order,
                                // the target table, and a goods-to-printer map kept in Tag. The
                                // as-cast yields null when Tag holds something else, and the map
                                // is checked before use further down.
                                PosSaleOrder newPosSaleOrder = frmPosTransferDishesNew.turnTableMain1._selectPosSaleOrder;
                                Components.PosTableView.PosTableModel.PosTableControl posTurnTable = frmPosTransferDishesNew.turnTableMain1._posTurnTable;
                                Dictionary<GoodTemp, int> _currGoodsPosPrinterDic = (frmPosTransferDishesNew.turnTableMain1.Tag as Dictionary<GoodTemp, int>);
                                // Work continues only with a target order that has a salecode and
                                // a target table; otherwise nothing more is done here.
                                if (newPosSaleOrder != null && !string.IsNullOrEmpty(newPosSaleOrder.salecode) && posTurnTable != null)
                                {
                                    // Each copied dish becomes a new line for the target: the
                                    // refund flag is cleared and a fresh RetailLocalId is
                                    // assigned. The OrderRowID reset to 0 is also what makes the
                                    // line eligible for the row-id matching after the server
                                    // update.
                                    foreach (RetailProdInfo item in transferDishes)
                                    {
                                        item.IsRefund = false;
                                        item.RetailLocalId = Guid.NewGuid().ToString();
                                        item.OrderRowID = 0;//重置，这样修改时就能获取线上返回的值进行传入线上了

                                        // When changedPriceType is 2, changedPrice is carried into
                                        // DscRate on the copied line.
                                        if (item.changedPriceType == 2)
                                        {
                                            item.DscRate = item.changedPrice;
                                        }
                                    }
                                    // Set only when the user agrees to cancel the source order
                                    // and, in the online branch, the server cancel succeeds. It
                                    // decides whether the source order is saved again below.
                                    bool isCancleOrder = false;//订单是否已撤单

                                    //线上模式下要校验订单状态，能不能操作订单
                                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable && ReadAllOpt.isScanOrder && !string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.PosOrderId))
                                    {
                                        // The server order is fetched by PosOrderId converted to
                                        // an int. A null result, or one with a different id, is
                                        // treated as an order that has ended.
                                        var needReFresh = false;
                                        var tableOrderDetails = _posTableBc.QueryTableOrderDetail(CurrUserLogin.CurrSaleTradeInfo.PosOrderId.Obj2Int());
                                        if (tableOrderDetails != null &&
                                            tableOrderDetails.id == CurrUserLogin.CurrSaleTradeInfo.PosOrderId)
                                        {
                                            // Every live snapshot line must have a server row with
                                            // the same row id, quantity and free flag; the first
                                            // miss sets needReFresh. Example: local row 57 with
                                            // quantity 2 against server row 57 with quantity 3
                                            // triggers the refresh. Server rows without a local
                                            // line are not checked.
                                            foreach (var ProdInfo in orgTradeInfo.DscPreRetaileProdInfo.FindAll(x => x.IsDel == false && x.IsRefund == false && x.Quantity > 0 && x.Status != GoodItemStatus.DELETE))
                                            {
                                                if (tableOrderDetails.dietOrderDetails.FindAll(x =>
                                                {
                                                    return x.id == ProdInfo.OrderRowID.ToString() && x.quantity == ProdInfo.Quantity &&
                                                    x.isFreeOfCharge == ProdInfo.IsFree;
                                                }).FirstOrDefault() == null)
                                                {
                                                    needReFresh = true;
                                                    break;
                                                }
                                            }
                                            // On a mismatch, the snapshot is restored and
                                            // CloseClick is started with BeginInvoke, so the
                                            // handler runs asynchronously and this method returns
                                            // at once.
                                            if (needReFresh)
                                            {
                                                FrmHelper.ShowOkDialog(this.FindForm(), "订单内容发生变化，将返回桌台列表页刷新", false);
                                                Components.PosTrade.CurrUserLogin.CurrSaleTradeInfo = orgTradeInfo.DscPreTradeInfo;
                                                Components.PosTrade.CurrUserLogin.CurrRetailProdInfo = orgTradeInfo.DscPreRetaileProdInfo;
                                                CloseClick?.BeginInvoke(DialogResult.OK, null, null);
                                                return;
                                            }
                                        }
                                        else
                                        {
                                            // The same restore-and-close path as the mismatch
                                            // case, used when the server no longer returns this
                                            // order.
                                            FrmHelper.ShowOkDialog(this.FindForm(), "当前订单已结束,将返回桌台列表页刷新", false);
                                            Components.PosTrade.CurrUserLogin.CurrSaleTradeInfo = orgTradeInfo.DscPreTradeInfo;
                                            Components.PosTrade.CurrUserLogin.CurrRetailProdInfo = orgTradeInfo.DscPreRetaileProdInfo;
                                            CloseClick?.BeginInvoke(DialogResult.OK, null, null);
                                            return;
                                        }

                                        string errorMsg = string.Empty;
                                        // The target table is looked up in the cached table list
                                        // by id. If it is missing, the server add and the row-id
                                        // matching are skipped, but the transfer continues.
                                        Components.PosTableView.PosTableModel.PosTableControl newTable = CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList.FindAll(x => x.Id == posTurnTable.Id).FirstOrDefault();
                                        if (newTable != null)
                                        {
                                            // newCurrSaleTrade describes the target order.
                                            // orgPosSaleOrderDetail holds the target's stored
                                            // details by sale code and is used to skip server rows
                                            // that already exist locally. TableOrderUpdate then
                                            // receives all non-deleted current lines, the target
                                            // table code, mode 2, the source PosOrderId and the
                                            // non-package transfer lines.
                                            CurrTradeInfo newCurrSaleTrade = GetCurrTradeInfo(newPosSaleOrder);
                                            List<PosSaleOrderDetail> orgPosSaleOrderDetail = _posTableBc.FindDetailListBySaleCode(newCurrSaleTrade.LsNo);
                                            //调用线上接口先增菜
                                            var tableOrderDetail = _posTableBc.TableOrderUpdate(CurrUserLogin.CurrRetailProdInfo.FindAll(x => x.Status != GoodItemStatus.DELETE)
                                                , newTable.Code, ref errorMsg, 2, newCurrSaleTrade, string.Empty, CurrUserLogin.CurrSaleTradeInfo.PosOrderId, transferDishes.FindAll(x => !x.IsPackageRetail));
                                            // Failure is reported only through errorMsg. A
                                            // non-empty message is shown, the snapshot is
                                            // restored, and the method stops before the source
                                            // table is changed.
                                            if (!string.IsNullOrEmpty(errorMsg))
                                            {
                                                FrmHelper.ShowOkDialog(this.FindForm(), errorMsg, false);
                                                Components.PosTrade.CurrUserLogin.CurrSaleTradeInfo = orgTradeInfo.DscPreTradeInfo;
                                                Components.PosTrade.CurrUserLogin.CurrRetailProdInfo = orgTradeInfo.DscPreRetaileProdInfo;
                                                return;
                                            }

                                            if (tableOrderDetail != null && tableOrderDetail.dietOrderDetails != null && tableOrderDetail.dietOrderDetails.Count > 0)
                                            {
                                                _log.Debug($"转菜加减商品成功,更新商品OrderRowID:{JsonUtil.ObjectToJson(tableOrderDetail.dietOrderDetails, "yyyy-MM-dd HH:mm:ss")}");
                                                // Each server row that is not already a non-refunded
                                                // local detail of the target is matched to one
                                                // transfer line, and that line receives the row id.
                                                foreach (var orderDetail in tableOrderDetail.dietOrderDetails)
                                                {
                                                    _log.Debug($"转菜加减商品 线上商品:{JsonUtil.ObjectToJson(orderDetail, "yyyy-MM-dd HH:mm:ss")}");
                                                    if (orgPosSaleOrderDetail != null &&
                                                        orgPosSaleOrderDetail.FindAll(x => x.posOrderRowId == Convert.ToInt32(orderDetail.id) && x.isrefund == false).FirstOrDefault() != null)
                                                    {
                                                        _log.Debug($"转菜加减商品 本地商品posOrderRowid:{orderDetail.id}已存在,退出本次循环");
                                                        continue;
                                                    }
                                                    var item = transferDishes.FindAll(x => x.OrderRowID == 0 && x.IsDel == false)?.FindAll(x =>
                                                        (orderDetail.posFree && x.IsFree == true && x.FreeGoodsId == 0 ||
                                                        (orderDetail.isFreeOfCharge && x.IsFree == true && x.FreeGoodsId > 0) ||
                                                        (!orderDetail.posFree && !orderDetail.isFreeOfCharge && x.IsFree == false))
                                                        && x.GoodsId == Convert.ToInt32(orderDetail.isPackage && orderDetail.goodsId.Obj2Int() == 0 ? orderDetail.packageId : orderDetail.goodsId)
                                                        && x.IsPackageRetail == (orderDetail.isPackage && orderDetail.goodsId.Obj2Int() > 0) && x.Quantity == orderDetail.quantity)
                                                        .FirstOrDefault();
                                                    _log.Debug($"转菜加减商品 本地商品:{JsonUtil.ObjectToJson(item, "yyyy-MM-dd HH:mm:ss")}");
                                                    if (item != null)
                                                    {
                                                        item.OrderRowID = Convert.ToInt32(orderDetail.id);
                                                        _log.Debug($"转菜加减商品 本地商品:{item.GoodsId}-{item.GoodsName}更新OrderRowID:{orderDetail.id}");
                                                    }
                                                }

                                                //线上订单转菜操作成功的，需要将orderRowChanged置为0
                                                transferDishes.ForEach(x => x.orderRowChanged = 0);
                                            }
                                        }

                                        // Source lines that stay behind are those not marked for
                                        // transfer, with nonzero quantity and not deleted; if none
                                        // remain, the user is offered cancellation of the source
                                        // order.
                                        List<RetailProdInfo> orgOrderOptRetailProdInfo = CurrUserLogin.CurrRetailProdInfo.FindAll(x => !x.isTransferDishes && x.Quantity != 0 && x.IsDel == false);
                                        if (orgOrderOptRetailProdInfo == null || orgOrderOptRetailProdInfo.Count == 0)
                                        {
                                            DialogResult resultChange = FrmHelper.ShowCancelOkDialog(this.FindForm(), "当前桌台已没有菜品，是否撤单？");
                                            if (DialogResult.OK == resultChange)
                                            {
                                                //如果用户确认撤单，原单所有菜品转入新桌台后，线上也要撤单
                                                errorMsg = string.Empty;
                                                // If the server cancel fails, its message is shown
                                                // and isCancleOrder stays false, so the source order
                                                // is saved below as usual. On success, the matching
                                                // non-deleted local sale order, found by LsNo, is
                                                // cleared.
                                                if (!_posTableBc.OrderCancel(CurrUserLogin.CurrSaleTradeInfo.PosOrderId, ref errorMsg))
                                                {
                                                    FrmHelper.ShowOkDialog(this.FindForm(), errorMsg, false);
                                                }
                                                else
                                                {
                                                    isCancleOrder = true;
                                                    PosSaleOrder cancleSaleOrder = CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrders.FindAll(x => !x.isdeleted && x.salecode == CurrUserLogin.CurrSaleTradeInfo.LsNo).FirstOrDefault();
                                                    if (cancleSaleOrder != null)
                                                    {
                                                        //线上撤单成功后，本地就删除原桌台相关的销售数据
                                                        _posTableBc.ClearTableSaleOrder(new List<PosSaleOrder>() { cancleSaleOrder });
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Outside online scan-order mode, the same empty-table
                                        // question is asked, but agreeing cancels only locally,
                                        // with no server call.
                                        List<RetailProdInfo> orgOrderOptRetailProdInfo = CurrUserLogin.CurrRetailProdInfo.FindAll(x => !x.isTransferDishes && x.Quantity != 0 && x.IsDel == false);
                                        if (orgOrderOptRetailProdInfo == null || orgOrderOptRetailProdInfo.Count == 0)
                                        {
                                            DialogResult resultChange = FrmHelper.ShowCancelOkDialog(this.FindForm(), "当前桌台已没有菜品，是否撤单？");
                                            if (DialogResult.OK == resultChange)
                                            {
                                                isCancleOrder = true;
                                                PosSaleOrder cancleSaleOrder = CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrders.FindAll(x => !x.isdeleted && x.salecode == CurrUserLogin.CurrSaleTradeInfo.LsNo).FirstOrDefault();
                                                if (cancleSaleOrder != null)
                                                {
                                                    _posTableBc.ClearTableSaleOrder(new List<PosSaleOrder>() { cancleSaleOrder });
                                                }
                                            }
                                        }
                                    }

                                    // From here the screen's current table is the target table.
                                    _currPosTable = posTurnTable;

                                    // While CurrSaleTradeInfo still describes the source, the
                                    // moved lines are set to TEMPORARY, and the source order is
                                    // recalculated and saved with its non-deleted lines.
                                    if (!isCancleOrder)
                                    {
                                        CurrUserLogin.CurrRetailProdInfo.FindAll(x => x.isTransferDishes == true).ForEach(x => x.Status = GoodItemStatus.TEMPORARY);
                                        //先整体计算一遍
                                        Components.PosTrade.Controller.PosCalculate.CalTotal(true, CurrUserLogin.CurrRetailProdInfo.FindAll(x => x.Status != GoodItemStatus.DELETE), true, true, true, true);
                                        //这里一定要用这个方法保存销售数据，字段都有赋值
                                        _tradeProdBC.SaveSaleInfo(3, CurrUserLogin.CurrRetailProdInfo.FindAll(x => x.Status != GoodItemStatus.DELETE),
                                         posMemberUtil, 0, FindForm(), true);
                                    }
                                    // A copy of the source trade taken before it is rebound; the
                                    // print thread reads the source table id and LsNo from it.
                                    CurrTradeInfo orgSaleTradeInfo = JsonUtil.DeepCopy<CurrTradeInfo>(CurrUserLogin.CurrSaleTradeInfo);
                                    // The target order is reloaded from local storage by salecode
                                    // and table id, falling back to the object returned by the
                                    // dialog when none is found.
                                    PosSaleOrder newPosSaleOrder1 = _posTableBc.GetPosSaleOrderBySalecode(newPosSaleOrder.salecode, posTurnTable.Id);
                                    if (newPosSaleOrder1 == null)
                                    {
                                        newPosSaleOrder1 = newPosSaleOrder;
                                    }
                                    // From here CurrSaleTradeInfo is pointed at the target: people
                                    // count, table id and desk name, with DeskNoCopy kept equal to
                                    // DeskNo.
                                    CurrUserLogin.CurrSaleTradeInfo.PeopleAmount = Convert.ToInt32(newPosSaleOrder1.tableamount);
                                    CurrUserLogin.CurrSaleTradeInfo.TableId = newPosSaleOrder1.tableid;
                                    CurrUserLogin.CurrSaleTradeInfo.DeskNo = posTurnTable.Name;
                                    CurrUserLogin.CurrSaleTradeInfo.DeskNoCopy = CurrUserLogin.CurrSaleTradeInfo.DeskNo; 

                                    // The target's stored details are loaded, and its member is
                                    // applied; a null vipid becomes 0.
                                    List<PosSaleOrderDetail> orgpsod = _posTableBc.FindDetailListById(newPosSaleOrder1.id);
                                    SetVipInfo(newPosSaleOrder1.vipid.GetValueOrDefault());
                                    List<RetailProdInfo> newMergeGoods = new List<RetailProdInfo>();

                                    //处理了会员服务价问题
                                    foreach (RetailProdInfo item in transferDishes)
                                    {
                                        item.isUnPayRefund = false;
                                        // Runs after SetVipInfo, so the VipID > 0 flag reflects
                                        // the target order's member rather than the source's.
                                        Components.PosTrade.Controller.PosCalculate.AfterVIPDealGoods(item, transferDishes, posMemberUtil, newMergeGoods, CurrUserLogin.CurrSaleTradeInfo.VipID > 0);
                                    }

                                    // BindingData receives the target order, a deep copy of its
                                    // stored details and the moved lines; totals are then
                                    // recalculated over CurrRetailProdInfo.
                                    Components.PosTrade.Controller.PosCalculate.BindingData(newPosSaleOrder1, JsonUtil.DeepCopy<List<PosSaleOrderDetail>>(orgpsod), false, transferDishes);
                                    //先整体计算一遍
                                    Components.PosTrade.Controller.PosCalculate.CalTotal(true, CurrUserLogin.CurrRetailProdInfo, true, true, true, true);
                                    SetTableInfo(posTurnTable);
                                    // Shows the last four characters of LsNo, so "…0123" is shown
                                    // as 0123. An LsNo shorter than four characters makes
                                    // Substring throw, which lands in the catch block.
                                    topLeftView1.labBillNumberText = "交易单号：" + CurrUserLogin.CurrSaleTradeInfo.LsNo.Substring(CurrUserLogin.CurrSaleTradeInfo.LsNo.Length - 4, 4);
                                    // The transfer slip is printed only when this save succeeds.
                                    // It is printed on a background thread, so it neither blocks
                                    // the screen nor keeps the process alive.
                                    if (_tradeProdBC.SaveSaleInfo(3, CurrUserLogin.CurrRetailProdInfo,
                                        posMemberUtil, 0, FindForm(), true))//这里一定要用这个方法保存销售数据，字段都有赋值
                                    {
                                        new Thread(() =>
                                        {
                                            // The thread works on its own deep copy, so later
                                            // edits to transferDishes on the UI thread do not
                                            // change what is printed.
                                            List<RetailProdInfo> turnDishes = JsonUtil.DeepCopy<List<RetailProdInfo>>(transferDishes);
                                            _log.DebugFormat("Thread start: '{0}'", "TurnOrderGoods");

                                            //当桌的名称要传入修改桌台后的名称
                                            Components.PosPrintUtil.PosPrintController printController = new Components.PosPrintUtil.PosPrintController();
                                            // The source and target table info give the slip both
                                            // table names.
                                            var orgtableInfo = GetTableInfo(orgSaleTradeInfo.TableId);
                                            var newTableInfo = GetTableInfo(newPosSaleOrder1.tableid);
                                            // The slip total is the sum of flavor_price × Quantity
                                            // over non-deleted, non-refunded moved lines. Example:
                                            // lines at 3 × 2 and 5 × 1 give 11.
                                            var totalSum = turnDishes.FindAll(p => p.IsDel == false && p.IsRefund == false).Sum(p => p.flavor_price * p.Quantity);
                                            var orderInfo = Components.PosWeb.PosConvert.ConvertToPrintSale(CurrUserLogin.CurrSaleTradeInfo, totalSum);
                                            List<PosSaleGoodsSpec> listPosSaleGoodsSpec = new List<PosSaleGoodsSpec>();
                                            var retailInfo = Components.PosWeb.PosConvert.ConverToPrintSaleDetail(turnDishes, out listPosSaleGoodsSpec);
                                            //调用打印机
                                            printController.TurnOrderGoods(orderInfo, retailInfo, new List<PosSalePayment>(), listPosSaleGoodsSpec, orgtableInfo, newTableInfo, orgSaleTradeInfo.LsNo);
                                            _log.DebugFormat("Thread end: '{0}'", "TurnOrderGoods");
                                        })
                                        { IsBackground = true }.Start();
                                    }

                                    // The target order is read back after the save and rebound
                                    // with its stored details, then recalculated, so the cart
                                    // matches what was stored.
                                    PosSaleOrder posSaleOrder = _posTableBc.GetPosSaleOrderBySalecode(newPosSaleOrder.salecode, posTurnTable.Id);
                                    if (posSaleOrder != null)
                                    {
                                        List<PosSaleOrderDetail> posSaleOrderDetail = _posTableBc.FindDetailListById(posSaleOrder.id, false);
                                        Components.PosTrade.Controller.PosCalculate.BindingData(posSaleOrder, posSaleOrderDetail, false);
                                        //先整体计算一遍
                                        Components.PosTrade.Controller.PosCalculate.CalTotal(true, CurrUserLogin.CurrRetailProdInfo, true, true, true, true);
                                    }
                                    // The goods-to-printer map from the target dialog is handled
                                    // here. When any non-deleted line remains, the cart amount is
                                    // refreshed, and the customer display is updated when
                                    // IsDoubleScreen is 1.
                                    if (_currGoodsPosPrinterDic != null && _currGoodsPosPrinterDic.Count > 0)
                                    {
                                        _posTableBc.OrderingGoodsDeal(_currGoodsPosPrinterDic, false);
                                        if (CurrUserLogin.CurrRetailProdInfo.FindAll(x => x.IsDel == false).Count > 0)
                                        {
                                            _frmMainController.RefreshShoppingCartAmount(0);
                                            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsDoubleScreen == 1)
                                            {
                                                CdsMaster.SendShoppingCartData(CurrUserLogin.CurrRetailProdInfo,
                                                    CurrUserLogin.CurrSaleTradeInfo.PaymentTotalAmount, null);
                                            }
                                        }
                                    }
                                    // Refreshes the goods panels after the trade now describes the
                                    // target table.
                                    UpdatePlu(true);

                                    RefeshGoodAll();
                                }

                            }
                            else
                            {
                                // Cancelling the target dialog puts the snapshot back, discarding
                                // the isTransferDishes marks set by the dish selection.
                                Components.PosTrade.CurrUserLogin.CurrSaleTradeInfo = orgTradeInfo.DscPreTradeInfo;
                                Components.PosTrade.CurrUserLogin.CurrRetailProdInfo = orgTradeInfo.DscPreRetaileProdInfo;
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // Only the in-memory snapshot is restored; server updates and local saves
                // completed before the exception remain in place.
                _log.Error("FormNewMain页面点击【转菜】按钮异常", ex);
                Components.PosTrade.CurrUserLogin.CurrSaleTradeInfo = orgTradeInfo.DscPreTradeInfo;
                Components.PosTrade.CurrUserLogin.CurrRetailProdInfo = orgTradeInfo.DscPreRetaileProdInfo;
            }
            finally
            {
                // Disposed on every exit once created, including the early returns inside the try
                // block.
                if (frmPosTransferDishesNew != null)
                {
                    frmPosTransferDishesNew.Dispose();
                }
            }
        }

        #endregion
    }
}
