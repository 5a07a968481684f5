/*
 * Handles the settle button on a post-pay restaurant table: it finds the table's unpaid orders,
 * lets the cashier pick one if there are several, and loads that order into the shared sale state
 * in CurrUserLogin. The totals are then recalculated and checked. A negative total is saved and
 * printed at once, an order made only of group-buy items goes through the group-buy finish check,
 * and every other order opens the payment window. When that window is cancelled, the member change
 * made inside it is applied to the cart and saved. Each exit refreshes the table tile or its
 * selection, and most exits that reach the end issue a fresh serial number.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Security.Authentication;
using System.Threading;
using System.Windows.Forms;
using log4net;
using Newtonsoft.Json;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.ui.Forms;
using belbebex.wpos.App.Components.FrmCommonUtil;
using belbebex.wpos.App.Components.PosMember.Until;
using belbebex.wpos.App.Components.PosPayOut.View;
using belbebex.wpos.App.Components.PosPrintUtil;
using belbebex.wpos.App.Components.PosTableView;
using belbebex.wpos.App.Components.PosTableView.PosTableModel;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Controller;
using belbebex.wpos.App.Components.PosTrade.Info;

namespace belbebex.wpos.App.POS.PosTableView
{
    public partial class NewTableMain : UserControl
    {

        /// <summary>
        /// Unpaid orders of the clicked table, minus those flagged IsToPay. Every click replaces
        /// the list, so it only ever holds the last table's orders.
        /// </summary>
        private List<PosSaleOrder> _posSaleOrders = new List<PosSaleOrder>();


        /// <summary>
        /// Runs as one pipeline of guards. Each failing check shows a message or just stops, and
        /// the sale state in CurrUserLogin is written step by step, so later steps depend on the
        /// earlier ones having run.
        /// </summary>
        private void NewTableMain_BtnSettlementClick(object sender, EventArgs e)
        {
            try
            {
                var curBtn = sender as TableBtn;
                // Clicks from senders that are not table buttons are ignored.
                if (curBtn == null)
                {
                    return;
                }
                _log.Debug("后结桌台点击【结账】按钮：" + curBtn.TableName);
                // Without the settle right the button selection is reset, so the tile does not
                // stay highlighted.
                if (!CurrUserLogin.CurrentUserRight.GetCashierRight(AuthorityRight.jiesuan, true, null))
                {

                    WindowsControl.ShowTextWindows(FindForm(), "无此权限无法进行操作");

                    RefreshSelectionTableBtn(curBtn);
                    return;
                }
                // The button's Tag carries the table model, and its Id is passed as an int to the
                // order lookup.
                var curControl = curBtn.Tag as PosTableControl;
                _posSaleOrders = _posTableBc.FindPosSaleOrderNotPayByTableId(Convert.ToInt32(curControl.Id), true)
                    .FindAll(p => !p.IsToPay); //查询桌台下还未结账的点单
                var posSaleOrder = new PosSaleOrder();
                // With two or more orders, a picker dialog chooses one and cancelling it aborts.
                // With exactly one order, that order is used. With none, FirstOrDefault yields
                // null and the "nothing ordered" branch at the end runs.
                if (_posSaleOrders.Count > 1)
                {
                    var frmNewJionTables = FrmNewJionTables.GetInstance();
                    frmNewJionTables.SetInit(_posSaleOrders, 0);
                    if (frmNewJionTables.ShowDialog(FindForm()) != DialogResult.OK)
                    {
                        RefreshSelectionTableBtn(curBtn);
                        return;
                    }
                    posSaleOrder = frmNewJionTables.posSaleOrder;
                }
                else
                {
                    posSaleOrder = _posSaleOrders.FirstOrDefault();
                }
                if (posSaleOrder != null)
                {
                    //扫码落单
                    if (!FrmNewMainController.ScanJudgement(FindForm(), posSaleOrder.posOrderid))
                    {
                        return;
                    }

                    // The main controller is taken from the goods form singleton and later passed
                    // to the payment window.
                    FrmNewMainController frmNewMainController = FrmNewTableGoods.Instance.frmNewMain1._frmMainController;
                    //备案
                    CurrUserLogin.CurrSaleTradeInfo.PeopleAmount = Convert.ToInt32(posSaleOrder.tableamount);
                    CurrUserLogin.CurrSaleTradeInfo.TableId = Convert.ToInt32(curControl.Id);
                    CurrUserLogin.CurrSaleTradeInfo.DeskNo = curControl.Name;
                    CurrUserLogin.CurrSaleTradeInfo.DeskNoCopy = CurrUserLogin.CurrSaleTradeInfo.DeskNo;
                    CurrUserLogin.CurrSaleTradeInfo.TradeFlag = "T";
                    CurrUserLogin.CurrSaleTradeInfo.PosOrderId = posSaleOrder.posOrderid;
                    CurrUserLogin.CurrSaleTradeInfo.LsNo = posSaleOrder.salecode;
                    var posSaleOrderDetails = _posTableBc.FindDetailListById(posSaleOrder.id, false);
                    var discountamount = Convert.ToDecimal(posSaleOrder.discountamount);
                    SetCurrSaleVipInfo(posSaleOrder.vipid);
                    // The percentage and amount discounts are zeroed, so only the order's stored
                    // discount amount carries into DscTotal.
                    CurrUserLogin.CurrSaleTradeInfo.DscPer = 0;
                    CurrUserLogin.CurrSaleTradeInfo.DscAmt = 0;
                    CurrUserLogin.CurrSaleTradeInfo.DscTotal = discountamount;
                    // BindingData runs before the stock check and the totals, which read the
                    // shared sale state it fills.
                    PosCalculate.BindingData(posSaleOrder, posSaleOrderDetails, false, null);

                    string errorMessage;
                    if (!FrmNewMainController.VerifyStockQuantityGlobal(out errorMessage))
                    {
                        FrmHelper.ShowOkDialog(FindForm(), errorMessage, false);
                        return;
                    }

                    // Totals are computed over non-package lines only; package lines are left out
                    // of this list.
                    PosCalculate.CalTotal(true,
                        (from v in CurrUserLogin.CurrRetailProdInfo where v.IsPackageRetail == false select v).ToList());
                    // The cart needs at least one line that is not deleted and has a positive
                    // quantity. A null or empty cart also counts as having no goods.
                    if (CurrUserLogin.CurrRetailProdInfo == null ||
                        CurrUserLogin.CurrRetailProdInfo.Count(x => (x.IsDel == false && x.Quantity > 0)) <= 0)
                    {
                        WindowsControl.ShowTextWindows(FindForm(), "请添加商品");
                        RefreshSelectionTableBtn(curBtn);
                        return;
                    }
                    if (PosCalculate.WaitGoodsPrompt(FindForm()) == false)
                    {
                        return;
                    }
                    // A non-zero result means an empty order was cancelled, so the tile is
                    // refreshed and settlement stops.
                    if (_posTableBc.EmptyOrderCancel(FindForm(), posSaleOrder, CurrUserLogin.CurrRetailProdInfo) != 0) //是否有订单删除了？
                    {
                        RefreshTable(new List<PosTableControl> { curControl });
                        return;
                    }
                    // A negative total means money goes back to the customer. That order is saved
                    // as paid right away, with TotalPay equal to the negative Total, and the
                    // payment window is skipped.
                    if (CurrUserLogin.CurrSaleTradeInfo.Total < 0)
                    {
                        CurrUserLogin.CurrSaleTradeInfo.TotalPay = CurrUserLogin.CurrSaleTradeInfo.Total;
                        _posTableBc.SetPayedSalePaymentInfo();
                        var posMemberUtil = new PosMemberUtil();
                        posMemberUtil.posMember = posmember;
                        _posTableBc.SaveSaleInfo(posMemberUtil, false);
                        CurrUserLogin.CurrReadAllOpt.SetCurrPrintTradeInfo();
                        //打印
                        var hasPrint = PosPrintController.AskPrintBill(FindForm());
                        // The print answer is passed to print on a separate thread, so the confirm
                        // dialog below is not held up by printing.
                        var printThread = new Thread(print);
                        printThread.Start(hasPrint);

                        // After saving, a new serial number is taken, seeded from a timestamp with
                        // year-to-second format (14 characters), so the next sale does not reuse
                        // the saved one.
                        CurrUserLogin.CurrSaleTradeInfo.LsNo = TradeProdBC.GetMaxLsNo(DateTime.Now.ToString("yyyyMMddHHmmss"));
                        var frmConfirmDialog = new FrmNewConfirmDialog(true, true, false);
                        // The third argument is the length of the message up to its closing words,
                        // i.e. where that last part starts. It is built from the same Total text,
                        // so a total of -12.5 (5 characters) moves the offset by the same amount
                        // as in the message.
                        frmConfirmDialog.SetSelectInit(
                            "本次续单的总金额为" + CurrUserLogin.CurrSaleTradeInfo.Total.ToString() + "元，请使用现金退款", "确认",
                            ("本次续单的总金额为" + CurrUserLogin.CurrSaleTradeInfo.Total.ToString() + "元，请使用").Length, 2);
                        frmConfirmDialog.ShowDialog(FindForm());
                        frmConfirmDialog.Dispose();
                        CurrUserLogin.CurrHistLsPayDetailEntityInfo.Clear();
                        RefreshTable(new List<PosTableControl> { curControl });
                    }
                    else
                    {
                        // This counts live lines (not deleted, not refunded, non-zero quantity)
                        // that need real payment: plain lines that are neither packages nor
                        // group-buy coded, group-buy lines with specs, or packages with a priced
                        // spec or AddPrice above 0. A count of zero means every remaining line is
                        // a group-buy or package line with no extra charge.
                        if (CurrUserLogin.CurrRetailProdInfo.Where(x => (x.IsDel == false && x.IsRefund == false && x.Quantity != 0)
                            && (!(x.IsPackageRetail || !string.IsNullOrEmpty(x.JHTGCode))
                                || (!string.IsNullOrEmpty(x.JHTGCode) && x.GoodsSpecs != null && x.GoodsSpecs.Count > 0)
                                || (x.IsPackageRetail && (x.GoodsSpecs != null && x.GoodsSpecs.Count > 0 && x.GoodsSpecs.FindAll(spc => spc.price > 0).Count > 0 || x.AddPrice > 0)))).Count() == 0)
                        {
                            // If such a cart has at least one group-buy line with a positive
                            // quantity, the group-buy finish check replaces the payment window.
                            // Otherwise control falls through to normal payment.
                            if (CurrUserLogin.CurrRetailProdInfo.FindAll(x => x.IsDel == false && x.IsRefund == false && x.Quantity > 0 && !string.IsNullOrEmpty(x.JHTGCode)).Count > 0)
                            {
                                //结团采购标记
                                var posmember = new PosMemberUtil();
                                // The local wraps the form's posmember field, which it shadows by
                                // name.
                                posmember.posMember = this.posmember;

                                if (!new FrmNewMainController().JHTGCheckPayFinish(this.FindForm(), posmember))
                                {
                                    return;
                                }
                                RefreshTable(new List<PosTableControl> { curControl });
                                CurrUserLogin.CurrSaleTradeInfo.LsNo = TradeProdBC.GetMaxLsNo(DateTime.Now.ToString("yyyyMMddHHmmss"));
                                return;
                            }
                        }
                        
                        //桌位锁定
                        if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable && ReadAllOpt.isScanOrder && !string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.PosOrderId))
                        {
                            string strMsg = _posTableBc.OrderLockPay(CurrUserLogin.CurrSaleTradeInfo.PosOrderId);
                            if (!string.IsNullOrEmpty(strMsg))
                            {
                                using (var frmNewConfirmDialog = new FrmNewConfirmDialog(true, true, false))
                                {
                                    frmNewConfirmDialog.SetInit(strMsg, false,false);
                                    frmNewConfirmDialog.ShowDialog(this.FindForm());
                                    RefreshSelectionTableBtn(curBtn);
                                    return;
                                }
                            }
                        }

                        var dialogResult = DialogResult.Cancel;
                        // The member state before payment is captured so that a cancelled payment
                        // window can be compared against it.
                        var beforeVip = CurrUserLogin.CurrSaleTradeInfo.VipID > 0;
                        var beforeVipCode = CurrUserLogin.CurrSaleTradeInfo.VipCode;
                        var posMemberUtil = new PosMemberUtil();
                        posMemberUtil.posMember = posmember;
                        // IsZhiFu marks the payment window as open and is set back to false once
                        // its result has been handled.
                        CurrUserLogin.CurrReadAllOpt.IsZhiFu = true;//付款
                        FrmNewPayMeony frmPayOutNew = null;
                        try
                        {
                            frmPayOutNew = FrmNewPayMeony.GetInstance(false,false,frmNewMainController,false);
                            // If the form's handle belongs to another thread, Invoke runs the
                            // dialog on that thread and writes dialogResult back through the
                            // closure.
                            if (frmPayOutNew.InvokeRequired)
                            {
                                _log.Info("FrmNewPayMeony窗体跨线程调用");
                                frmPayOutNew.Invoke(new MethodInvoker(() =>
                                {
                                    frmPayOutNew.posMemberUtil = posMemberUtil;
                                    dialogResult = frmPayOutNew.ShowDialog(FindForm());
                                }));
                            }
                            else
                            {
                                _log.Info("FrmNewPayMeony窗体主线程调用");
                                frmPayOutNew.posMemberUtil = posMemberUtil;
                                dialogResult = frmPayOutNew.ShowDialog(FindForm());
                            }
                        }
                        catch (Exception ex)
                        {
                            _log.Error("FrmNewPayMeony窗体遇到异常，重新创建FrmNewPayMeony窗体",ex);
                            frmPayOutNew = FrmNewPayMeony.GetInstance(false, false, frmNewMainController, true);
                            frmPayOutNew.posMemberUtil = posMemberUtil;
                            dialogResult = frmPayOutNew.ShowDialog(FindForm());
                        }
                        
                        // OK means paid, so the tile is refreshed. Retry sends the order back via
                        // its serial number and then refreshes. Any other result counts as a
                        // cancel.
                        if (dialogResult == DialogResult.OK)
                        {
                            RefreshTable(new List<PosTableControl> { curControl });
                        }
                        else if (dialogResult == DialogResult.Retry)
                        {
                            //退回点单
                            _posTableBc.ChangePosSaleOrderStatus(CurrUserLogin.CurrSaleTradeInfo.LsNo);
                            RefreshTable(new List<PosTableControl> { curControl });
                        }
                        else
                        {
                            //会员退出时需要重新计算vip价格的分支
                            //之前是vip现在非vip
                            if (beforeVip)
                            {
                                // A null member coming back from the window means the member was
                                // taken off the sale.
                                if (frmPayOutNew.posMemberUtil == null || frmPayOutNew.posMemberUtil.posMember == null)
                                {
                                    _log.Debug("结账窗体点击关闭后无会员返回，在此执行CancelVIPMember");
                                    //退出会员
                                    //桌位锁定
                                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable && ReadAllOpt.isScanOrder
                                        && CurrUserLogin.Mstep != "退货" && !string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.PosOrderId))
                                    {

                                        string erroMsg = string.Empty;

                                        if (!_posTableBc.OrderUpdateVip(CurrUserLogin.CurrSaleTradeInfo.PosOrderId, 0,
                                            ref erroMsg))
                                        {
                                            FrmHelper.ShowOkDialog(FindForm(), erroMsg, false);
                                            return;
                                        }
                                        _posTableBc.SetPosSaleOrderInfo(CurrUserLogin.CurrSaleTradeInfo.LsNo,
                                            CurrUserLogin.CurrSaleTradeInfo.PosOrderId, 0, 0, true, false, 0);
                                    }
                                    // The member fields are cleared before repricing, so each line
                                    // is recalculated as a non-member sale.
                                    posMemberUtil = new PosMemberUtil();
                                    CurrUserLogin.CurrSaleTradeInfo.CustType = "0";
                                    CurrUserLogin.CurrSaleTradeInfo.VipID = 0L;
                                    CurrUserLogin.CurrSaleTradeInfo.VipCode = "";
                                    CurrUserLogin.CurrSaleTradeInfo.VipName = "";
                                    CurrUserLogin.CurrSaleTradeInfo.VipType = new PosMemberGrade();
                                    CurrUserLogin.CurrSaleTradeInfo.MobilePhone = "";
                                    CurrUserLogin.CurrSaleTradeInfo.PayVipId = 0;

                                    var mlistfree = new List<RetailProdInfo>();
                                    CurrUserLogin.CurrRetailProdInfo.ForEach(p =>
                                    {
                                        // mlistfree is filled by AfterVIPDealGoods; it is not read
                                        // again in this method.
                                        PosCalculate.AfterVIPDealGoods(p, CurrUserLogin.CurrRetailProdInfo, posMemberUtil,mlistfree);
                                    });
                                    // VipName was just set to an empty string, so the member flag
                                    // passed here is always false in this branch.
                                    PromotionUtil.Instance.RecalcPromotionAfterVip(
                                        CurrUserLogin.CurrRetailProdInfo.FindAll(x => x.Status != 2), !string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.VipName));
                                    PosCalculate.CalTotal(true,
                                       (from v in CurrUserLogin.CurrRetailProdInfo where v.IsPackageRetail == false select v).ToList());
                                    // Only lines whose Status is not 0 and are not deleted are
                                    // written back, and the save is skipped when there are none.
                                    var updateGoods = CurrUserLogin.CurrRetailProdInfo.FindAll(x => x.Status!=0 && x.IsDel==false);
                                    if (updateGoods != null && updateGoods.Count > 0)
                                    {
                                        _tradeProdBc.AlterVipSaveSaleInfo(updateGoods, posMemberUtil);
                                    }
                                    RefreshTableShow(new List<PosTableControl> { curControl });
                                    _log.Debug("结账窗体点击关闭后无会员返回，在此执行CancelVIPMember完成");
                                }
                                else if (!beforeVipCode.Equals(frmPayOutNew.posMemberUtil.posMember.vipcode))
                                {
                                    _log.Debug("结账窗体点击关闭后有会员返回且跟之前的不一样，在此执行AfterVIPMember");
                                    posMemberUtil = frmPayOutNew.posMemberUtil;
                                    PosCalculate.SetCurrSaleTradeVipInfo(posMemberUtil);
                                    var mlistfree = new List<RetailProdInfo>();
                                    CurrUserLogin.CurrRetailProdInfo.ForEach(p =>
                                    {
                                        PosCalculate.AfterVIPDealGoods(p, CurrUserLogin.CurrRetailProdInfo, posMemberUtil,mlistfree,true);
                                    });
                                    PromotionUtil.Instance.RecalcPromotionAfterVip(
                                        CurrUserLogin.CurrRetailProdInfo.FindAll(x => x.Status != 2), true);
                                    PosCalculate.CalTotal(true,
                                        (from v in CurrUserLogin.CurrRetailProdInfo where v.IsPackageRetail == false select v).ToList());
                                    var updateGoods = CurrUserLogin.CurrRetailProdInfo.FindAll(x => x.Status!=0 && x.IsDel==false);
                                    if (updateGoods != null && updateGoods.Count > 0)
                                    {
                                        _tradeProdBc.AlterVipSaveSaleInfo(updateGoods, posMemberUtil);
                                    }
                                    RefreshTableShow(new List<PosTableControl> { curControl });
                                    _log.Debug("结账窗体点击关闭后有会员返回且跟之前的不一样，在此执行AfterVIPMember完成");
                                }
                            }
                            //不是vip切回vip
                            else if(!beforeVip&&frmPayOutNew.posMemberUtil != null && frmPayOutNew.posMemberUtil.posMember != null)
                            {
                                posMemberUtil = frmPayOutNew.posMemberUtil;
                                PosCalculate.SetCurrSaleTradeVipInfo(posMemberUtil);
                                var mlistfree = new List<RetailProdInfo>();
                                CurrUserLogin.CurrRetailProdInfo.ForEach(p =>
                                {
                                    PosCalculate.AfterVIPDealGoods(p, CurrUserLogin.CurrRetailProdInfo, posMemberUtil,mlistfree,true);
                                });
                                PromotionUtil.Instance.RecalcPromotionAfterVip(
                                    CurrUserLogin.CurrRetailProdInfo.FindAll(x => x.Status != 2), true);
                                PosCalculate.CalTotal(true,
                                    (from v in CurrUserLogin.CurrRetailProdInfo where v.IsPackageRetail == false select v).ToList());
                                var updateGoods = CurrUserLogin.CurrRetailProdInfo.FindAll(x => x.Status!=0 && x.IsDel==false);
                                if (updateGoods != null && updateGoods.Count > 0)
                                {
                                    _tradeProdBc.AlterVipSaveSaleInfo(updateGoods, posMemberUtil);
                                }
                                RefreshTableShow(new List<PosTableControl> { curControl });
                            }
                            else
                            {
                                // No membership change, so only the button selection is reset.
                                RefreshSelectionTableBtn(curBtn);
                            }
                            // Every cancel path clears the shared cart, so the next table click
                            // starts from an empty cart.
                            CurrUserLogin.CurrRetailProdInfo.Clear();
                        }
                        CurrUserLogin.CurrReadAllOpt.IsZhiFu = false;//退出付款
                    }
                    // Both the negative-total path and the payment path end here with a new serial
                    // number. Early returns skip this step.
                    CurrUserLogin.CurrSaleTradeInfo.LsNo = TradeProdBC.GetMaxLsNo(DateTime.Now.ToString("yyyyMMddHHmmss"));
                }
                else
                {
                    // No unpaid order was found for the table.
                    RefreshSelectionTableBtn(curBtn);
                    FrmHelper.ShowOkDialog(FindForm(), "未落单无需结账！", false);
                }
            }
            catch (Exception ex)
            {
                // Any exception in the handler is logged and swallowed, so the cashier sees no
                // error dialog and the shared sale state stays as it was when the exception
                // happened.
                _log.Error("后结窗口点击了【结账】按钮发生了异常",ex);
            }
        }

    }
}
