/*
 * Runs the checkout button of the POS main screen through PayOut, which reads and rewrites the
 * shared CurrUserLogin cart and sale state. After rejecting an empty cart or a stock shortfall, it
 * branches on _sign: Normal and VlueSelected open the FrmNewPayMeony payment dialog, with a
 * takeaway variant that can save a delivery order instead, while LuoDan either opens the same
 * dialog or saves and prints the table order. Each dialog path records the member attached
 * beforehand, and outside LuoDan it also deep-copies the cart and moves UnSavedMultiOrder lines to
 * NoSavedSingelOrder. When the dialog closes with No, the member it hands back is applied or
 * cancelled against the cart, and with IsLaunchTable off the line statuses are switched back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using System.Windows.Forms;
using log4net;
using belbebex.core.diagnostics;
using belbebex.pos.cds.master;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.ui.Forms;
using belbebex.pos.@extension;
using belbebex.wpos.App.Components;
using belbebex.wpos.App.Components.FrmCommonUtil;
using belbebex.wpos.App.Components.PosMain;
using belbebex.wpos.App.Components.PosMember;
using belbebex.wpos.App.Components.PosMember.Until;
using belbebex.wpos.App.Components.PosPayOut;
using belbebex.wpos.App.Components.PosPayOut.View;
using belbebex.wpos.App.Components.PosTableView.PosTableModel;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Controller;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.SystemSetting.CustomerDisplay;
using belbebex.wpos.App.POS.PosOrder;
using belbebex.wpos.App.POS.PosOrder.Controller;
using belbebex.wpos.App.POS.PosTableView;
using belbebex.wpos.model;
using JsonUtil = belbebex.pos.utils.JsonUtil;
using Thread = System.Threading.Thread;
using Task = System.Threading.Tasks.Task;
using Timer = System.Timers.Timer;

namespace belbebex.wpos.App.POS
{
    /// <summary>
    ///     POS机主界面
    /// </summary>
    public partial class FrmNewMain : UserControl
    {

        /// <summary>
        /// Runs checkout for the current cart. When _sign is LuoDan it sends or settles a table
        /// order, otherwise it opens the payment dialog (or the takeaway flow). isluoda only
        /// matters on the LuoDan path, where true skips the anti-checkout payment branch.
        /// dishStatus is compared with Settle to tell starting dishes apart from placing the order,
        /// and it is passed on to the save and print calls.
        /// directBill（直接结账）让 LuoDan 路径不落单，直接走结账窗体。
        /// </summary>
        public void PayOut(bool isluoda = false, int dishStatus = (int)TableStatus.orderStatus.Settle, bool directBill = false)
        {
            // sMsg only labels the log lines of this call: "落单" when _sign is LuoDan and "结账" for
            // every other sign, so a log reader can tell which button started the run.
            string sMsg = _sign == (int)TradeSign.LuoDan ? "落单" : "结账";
            _log.Debug($"点击了【{sMsg}】按钮");
            // Both the cart list and the grid must be empty for this silent return. A cart whose
            // only line has IsDel true, with a grid showing 0 rows, returns here; a grid with rows
            // goes on even if every list entry is deleted.
            if (CurrUserLogin.CurrRetailProdInfo.Where(x => x.IsDel == false).Count() <= 0 && newRetailstProdView1.Rows <= 0)
            {
                return;
            }

            string strError;
            // The stock check runs before any shared state is touched; on failure strError is
            // shown in an OK dialog and the method returns with the cart unchanged.
            if (!FrmNewMainController.VerifyStockQuantityGlobal(out strError))
            {
                FrmHelper.ShowOkDialog(FindForm(), strError, false);
                return;
            }

            // Everything below runs in one try whose catch at the end only logs with sMsg and does
            // not rethrow, so the caller never sees an exception, and whatever state was changed
            // before the throw stays changed.
            try
            {
                // Reaching this test with an empty grid means the check above found at least one
                // undeleted list entry, so list and grid disagree; unless IsExpend is set the
                // trade is cancelled with PosCalculate.TradeCancle instead of being paid.
                if (CurrUserLogin.CurrRetailProdInfo.Count > 0 && !CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsExpend && newRetailstProdView1.Rows <= 0)
                {
                    PosCalculate.TradeCancle();
                    return;
                }

                // ScanJudgement gets the hosting form and the current PosOrderId; a false result
                // ends checkout here, before the log snapshot and before any dialog is opened.
                if (!FrmNewMainController.ScanJudgement(FindForm(), CurrUserLogin.CurrSaleTradeInfo.PosOrderId))
                {
                    return;
                }

                // When even one history pay entry has IsPay == 1 the whole list is cleared, unpaid
                // entries included: three entries with one paid leave none, while three unpaid
                // entries are all kept.
                if (CurrUserLogin.CurrHistLsPayDetailEntityInfo.FindAll(x => x.IsPay == 1).Count() > 0)
                {
                    CurrUserLogin.CurrHistLsPayDetailEntityInfo.Clear();
                }

                // The sale and the cart are logged as JSON before any branch changes them, so the
                // log holds the state that every dialog below starts from.
                _log.Debug($"【{sMsg}】当前销售信息:{JsonUtil.ObjectToJson(CurrUserLogin.CurrSaleTradeInfo)}");
                _log.Debug($"【{sMsg}】当前商品信息:{JsonUtil.ObjectToJson(CurrUserLogin.CurrRetailProdInfo)}");
                _log.Debug($"扫码点餐参数isScanOrder:{ReadAllOpt.isScanOrder};allowQrFoodOrder:{CurrUserLogin.CurrReadAllOpt.PosOptPrm.QrFoodOrderSetInfo.allowQrFoodOrder};allowAppFoodOrder:{CurrUserLogin.CurrReadAllOpt.PosOptPrm.QrFoodOrderSetInfo.allowAppFoodOrder};allowPosFoodOrder:{CurrUserLogin.CurrReadAllOpt.PosOptPrm.QrFoodOrderSetInfo.allowPosFoodOrder};allowPosFoodOrder:{ReadAllOpt.isScanOrder_local}");

                if (_sign != (int)TradeSign.LuoDan)
                {
                    // A line counts as still payable when it is live (not deleted, not refunded,
                    // quantity not zero) and is a plain item without JHTGCode, a JHTGCode item
                    // carrying GoodsSpecs, or a package with a spec priced above zero or AddPrice
                    // above zero. If the grid has rows but no line counts, the payment dialog is
                    // skipped and JHTGCheckPayFinish takes over. Example: a cart whose one line
                    // has a JHTGCode and a null GoodsSpecs gives a count of 0 and takes this path.
                    if (CurrUserLogin.CurrRetailProdInfo.Where(x => (!x.IsDel && !x.IsRefund && x.Quantity != decimal.Zero && ((x.IsPackageRetail == false && string.IsNullOrEmpty(x.JHTGCode)) || (string.IsNullOrEmpty(x.JHTGCode) == false && x.GoodsSpecs != null && x.GoodsSpecs.Count > 0) || (x.IsPackageRetail == true && ((x.GoodsSpecs != null && x.GoodsSpecs.Count > 0 && x.GoodsSpecs.FindAll(spc => spc.price > 0).Count > 0) || x.AddPrice > 0))))).Count() == 0 && newRetailstProdView1.Rows > 0 && _sign != (int)TradeSign.LuoDan)
                    {
                        _frmMainController.JHTGCheckPayFinish(FindForm(), posMemberUtil);
                        return;
                    }
                }

                // Normal and VlueSelected share this branch and LuoDan has its own below; any
                // other _sign value matches neither, so for it the method ends after the checks
                // above without opening a dialog.
                if (_sign == (int)TradeSign.Normal || _sign == (int)TradeSign.VlueSelected)
                {
                    // With IsTakeAway on, the sale is either saved as a delivery order, when
                    // customer data is present or entered now, or, if the cashier chooses to bill
                    // directly, paid through the payment dialog like a normal sale.
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsTakeAway)
                    {
                        // CheckOrderDetail returning true blocks the takeaway completely: the
                        // message says lines with discounts or promotions are not allowed in this
                        // order type, and nothing is saved or reset.
                        if (CheckOrderDetail())
                        {
                            WindowsControl.ShowTextWindows(this.FindForm(), "当前下单明细中存在折扣或促销，当前订单不支持该功能");
                            return;
                        }
                        // A non-empty CustName means customer data was entered earlier, so the
                        // order is saved at once without asking the cashier anything.
                        if (!string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.CustName))
                        {
                            // SaveOrder reads name, phone, address and TakeAwayTime from
                            // CurrSaleTradeInfo, along with PhoneWaiMaiPrintChuDa. On success
                            // IsTakeAway is switched off first, so the next sale starts as a
                            // normal one even before the background work below ends.
                            if (_tradeProdBC.SaveOrder(CurrUserLogin.CurrSaleTradeInfo.CustName, CurrUserLogin.CurrSaleTradeInfo.MobilePhone, CurrUserLogin.CurrSaleTradeInfo.Address, CurrUserLogin.CurrSaleTradeInfo.TakeAwayTime, PhoneWaiMaiPrintChuDa))
                            {
                                CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsTakeAway = false;
                                // The follow-up work runs in a task off the UI thread. LsNo and
                                // LastLsNo are read before TradeDataReset and written back after
                                // it, so whatever the reset leaves in those two fields is replaced
                                // by the values of the sale just saved.
                                _ = Task.Factory.StartNew(() =>
                                {
                                    var LsNo = CurrUserLogin.CurrSaleTradeInfo.LsNo;
                                    var LastLsNo = CurrUserLogin.CurrSaleTradeInfo.LastLsNo;
                                    // SetCurrPrintTradeInfo is called before printLable is started
                                    // and before TradeDataReset runs. printLable runs in its own
                                    // task, discarded with _ =, so this task does not wait for the
                                    // printing to end.
                                    CurrUserLogin.CurrReadAllOpt.SetCurrPrintTradeInfo();
                                    _ = Task.Factory.StartNew(() =>
                                      {
                                          printLable();
                                      }).LogExceptions();
                                    PosCalculate.TradeDataReset(false, true, CurrUserLogin.CurrNewRetailListProdView, newCommodity1);
                                    CurrUserLogin.CurrSaleTradeInfo.LastLsNo = LastLsNo;
                                    CurrUserLogin.CurrSaleTradeInfo.LsNo = LsNo;
                                }).ContinueWith(
                                    x =>
                                    {
                                        // The continuation is scheduled on the synchronization
                                        // context current when ContinueWith is called, the UI
                                        // context when PayOut runs on the UI thread, so it may
                                        // touch controls. It has no continuation options and also
                                        // runs when the task before it threw. Business == "1" only
                                        // picks one of two wordings of the message; both branches
                                        // then run WaiMaiFinish and clear the second screen when
                                        // IsDoubleScreen is DoubleScreen.
                                        if (CurrUserLogin.Business == "1")
                                        {
                                            WindowsControl.ShowTextWindows(this.FindForm(), "已生成外卖订单");
                                        }
                                        else
                                        {
                                            WindowsControl.ShowTextWindows(this.FindForm(), "已生成外送订单");
                                        }
                                        WaiMaiFinish();
                                        if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsDoubleScreen == (int)WindowsEntity.UsbDoubleState.DoubleScreen)
                                        {
                                            CdsMaster.Clear();
                                        }
                                    },
                                    TaskScheduler.FromCurrentSynchronizationContext()
                                ).LogExceptions();
                            }
                            else
                            {
                                // A failed SaveOrder shows a failure dialog, worded by Business,
                                // and returns; IsTakeAway stays on and the cart is kept, so the
                                // same takeaway can be tried again.
                                if (CurrUserLogin.Business == "1")
                                {
                                    var custmsg = "当前外卖订单创建失败！";
                                    var frmConfirm = new FrmNewConfirmDialog(true, true, false);
                                    frmConfirm.SetInit(custmsg, false);
                                    frmConfirm.ShowDialog(FindForm());
                                    frmConfirm.Dispose();
                                }
                                else
                                {
                                    var custmsg = "当前外送订单创建失败！";
                                    var frmConfirm = new FrmNewConfirmDialog(true, true, false);
                                    frmConfirm.SetInit(custmsg, false);
                                    frmConfirm.ShowDialog(FindForm());
                                    frmConfirm.Dispose();
                                }
                                return;
                            }
                        }
                        else
                        {
                            // No customer name yet: the confirm dialog asks whether the customer
                            // picks the order up instead of having it delivered.
                            FrmNewConfirmDialog frmConfirm = new FrmNewConfirmDialog(true, true, false);
                            if (CurrUserLogin.Business == "1")
                            {
                                frmConfirm.SetInit("您尚未录入顾客外卖信息，请问该单是顾客自提不需外送的吗", "温馨提示", "直接结账", "录入信息", true, false, false, false, 10);
                            }
                            else
                            {
                                frmConfirm.SetInit("您尚未录入顾客外送信息，请问该单是顾客自提不需外送的吗", "温馨提示", "直接结账", "录入信息", true, false, false, false, 10);
                            }

                            // The dialog is disposed right after it closes and only its result is
                            // kept: OK ("直接结账") pays the sale through the payment dialog, and any
                            // other result, closing the window included, opens the customer data
                            // form ("录入信息").
                            var result = frmConfirm.ShowDialog(FindForm());
                            frmConfirm.Dispose();

                            if (result == DialogResult.OK)
                            {
                                //选择直接结账

                                for (int i = 0; i < CurrUserLogin.CurrRetailProdInfo.Count; i++)
                                {
                                    // Before payment, lines in UnSavedMultiOrder are moved to
                                    // NoSavedSingelOrder; lines in any other status keep theirs.
                                    if (CurrUserLogin.CurrRetailProdInfo[i].Status == (int)ProdStatus.UnSavedMultiOrder)
                                        CurrUserLogin.CurrRetailProdInfo[i].Status = (int)ProdStatus.NoSavedSingelOrder;
                                }

                                // For a scan order on a launched table, OrderLockPay is asked to
                                // lock PosOrderId before paying. A non-empty string is the error
                                // text, shown in a dialog before returning; null or empty lets
                                // payment go on.
                                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable && ReadAllOpt.isScanOrder && !string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.PosOrderId))
                                {
                                    var qrCodeOrderLockResult = _posTableBc.OrderLockPay(CurrUserLogin.CurrSaleTradeInfo.PosOrderId);
                                    if (!string.IsNullOrEmpty(qrCodeOrderLockResult))
                                    {
                                        var frmConfirm2 = new FrmNewConfirmDialog(true, true, false);
                                        frmConfirm2.SetInit(qrCodeOrderLockResult, false);
                                        frmConfirm2.ShowDialog(FindForm());
                                        frmConfirm2.Dispose();
                                        return;
                                    }
                                }

                                // mFrmMask is declared outside the try so that the finally below
                                // can tell whether a payment dialog instance was obtained at all.
                                FrmNewPayMeony mFrmMask = null;
                                try
                                {
                                    DialogResult dialogResult = DialogResult.Cancel;
                                    //备份
                                    var viptmp = posMemberUtil != null && posMemberUtil.posMember != null;
                                    var orgvipcode = viptmp ? posMemberUtil.posMember.vipcode.ToString() : "";
                                    // The deep copy is taken before the status loop below, so it
                                    // keeps the pre-payment statuses, and it is put back only when
                                    // the dialog closes with No after removing the member. viptmp
                                    // and orgvipcode record the member attached now; orgvipcode is
                                    // an empty string when there is none.
                                    var newRetailProdInfoGlob = JsonUtil.DeepCopy(CurrUserLogin.CurrRetailProdInfo);
                                    for (int i = 0; i < CurrUserLogin.CurrRetailProdInfo.Count; i++)
                                    {
                                        if (CurrUserLogin.CurrRetailProdInfo[i].Status == (int)ProdStatus.UnSavedMultiOrder)
                                            CurrUserLogin.CurrRetailProdInfo[i].Status = (int)ProdStatus.NoSavedSingelOrder;
                                    }
                                    try
                                    {
                                        mFrmMask = FrmNewPayMeony.GetInstance(false, false, _frmMainController, false);
                                        // When the dialog instance belongs to another thread, the
                                        // member assignment and ShowDialog run through Invoke,
                                        // which blocks until the modal dialog closes, so
                                        // dialogResult is already set when it is tested below.
                                        if (mFrmMask.InvokeRequired)
                                        {
                                            _log.Info("FrmNewPayMeony窗体跨线程调用");
                                            mFrmMask.Invoke(new MethodInvoker(delegate
                                            {
                                                // The form's current member util is handed to the
                                                // dialog before it is shown; the dialog may return a
                                                // different one, which is read back after a No
                                                // result.
                                                mFrmMask.posMemberUtil = posMemberUtil;
                                                dialogResult = mFrmMask.ShowDialog(FindForm());
                                            }));
                                        }
                                        else
                                        {
                                            _log.Info("FrmNewPayMeony窗体主线程调用");
                                            mFrmMask.posMemberUtil = posMemberUtil;
                                            dialogResult = mFrmMask.ShowDialog(FindForm());
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        // Any exception from the first attempt leads to a second
                                        // GetInstance call with true as its last argument and a
                                        // fresh ShowDialog. An exception from this retry is not
                                        // caught here; it runs the finally and then reaches the
                                        // outer catch.
                                        _log.Error("FrmNewPayMeony窗体遇到异常，重新创建FrmNewPayMeony窗体", ex);
                                        mFrmMask = FrmNewPayMeony.GetInstance(false, false, _frmMainController, true);
                                        mFrmMask.posMemberUtil = posMemberUtil;
                                        dialogResult = mFrmMask.ShowDialog(FindForm());
                                    }
                                    // The sale counts as finished when the dialog returns OK or
                                    // Yes, or Cancel with the cart emptied. Cancel while lines
                                    // remain matches neither this branch nor the No branch, so
                                    // nothing below runs for it and the lines keep the statuses
                                    // set before the dialog.
                                    if (dialogResult == DialogResult.OK || dialogResult == DialogResult.Yes ||
                                        (dialogResult == DialogResult.Cancel
                                         && CurrUserLogin.CurrRetailProdInfo.Count == 0))
                                    {
                                        WaiMaiFinish();
                                        // With _retailProdInfo empty and a pending record in
                                        // currentSum, that record is deleted by ID. A failed
                                        // delete shows a dialog and a successful one refreshes the
                                        // pending list; currentSum is cleared in both cases, so
                                        // the delete is never tried twice.
                                        if (_retailProdInfo.Count < 1 && currentSum != null)
                                        {
                                            RemainProdController mvc = new RemainProdController();
                                            string msg;
                                            if (!mvc.DelRemainProd(currentSum.ID, out msg))
                                            {
                                                string custmsg = "挂账数据清除失败";
                                                var frmClearConfirm = new FrmNewConfirmDialog(true, true, false);
                                                frmClearConfirm.SetInit(custmsg, false);
                                                frmClearConfirm.ShowDialog(FindForm());
                                                frmClearConfirm.Dispose();
                                            }
                                            else
                                            {
                                                RefreshPendingOrder();
                                            }
                                            currentSum = null;
                                        }
                                    }
                                    else if (dialogResult == DialogResult.No)
                                    {
                                        //这里结账关闭需要注意，原来的菜品需要特别处理

                                        if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
                                        {
                                            // No means the dialog was closed without paying.
                                            // Without IsLaunchTable every NoSavedSingelOrder line
                                            // goes back to UnSavedMultiOrder, including lines that
                                            // already held NoSavedSingelOrder before the dialog,
                                            // not only those converted above.
                                            for (int i = 0; i < CurrUserLogin.CurrRetailProdInfo.Count; i++)
                                            {
                                                if (CurrUserLogin.CurrRetailProdInfo[i].Status == (int)ProdStatus.NoSavedSingelOrder)
                                                    CurrUserLogin.CurrRetailProdInfo[i].Status = (int)ProdStatus.UnSavedMultiOrder;
                                            }
                                            ;
                                        }
                                        #region 这里是结账窗体关闭后会员处理。1、为存在会员需要在次判断其他会员；2、备份中存在会员，结账窗体返回无会员时需要取消会员页面恢复老的
                                        // The dialog's member replaces the form's own, and three
                                        // cases follow: a member before and a different one now is
                                        // applied with AfterVIPMember; a member before and none
                                        // now is cancelled and the cart restored; no member before
                                        // and one now is applied. The same member as before, or
                                        // none before and none now, changes nothing.
                                        posMemberUtil = mFrmMask.posMemberUtil;
                                        if (viptmp)
                                        {
                                            if (posMemberUtil != null && posMemberUtil.posMember != null && !orgvipcode.Equals(posMemberUtil.posMember.vipcode))
                                            {
                                                posMemberUtil = mFrmMask.posMemberUtil;
                                                if (posMemberUtil != null)
                                                {
                                                    _log.Debug("结账窗体点击关闭后有会员返回且跟之前的不一样，在此执行AfterVIPMember");
                                                    string msg = string.Empty;
                                                    // AfterVIPMember fills msg, which becomes the member
                                                    // button text, and updates _isPreVip through ref;
                                                    // the body and the weighing widgets are refreshed
                                                    // only after it, so they show the cart as
                                                    // AfterVIPMember left it.
                                                    _frmMainController.AfterVIPMember(posMemberUtil, ref msg, ref _isPreVip);
                                                    topLeftView1.btnVip.BtnText = msg;

                                                    _log.Debug("【录入会员】-OK-1");

                                                    RefreshBodyData();

                                                    _log.Debug("【录入会员】-OK-2");

                                                    FrmNewMainController.RefreshWeighingInformation(WeighingWidget, goodsBtn);

                                                    _log.Debug("【录入会员】-OK-3");

                                                    _log.Debug("结账窗体点击关闭后有会员返回且跟之前的不一样，在此执行AfterVIPMember完成");
                                                }
                                                // The second screen gets the cart again only when
                                                // IsDoubleScreen is DoubleScreen, and only after the
                                                // refreshes above.
                                                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsDoubleScreen == (int)WindowsEntity.UsbDoubleState.DoubleScreen)
                                                {
                                                    CdsMaster.SendShoppingCartData(CurrUserLogin.CurrRetailProdInfo);
                                                }
                                                //2、备份中存在会员，结账窗体返回无会员时需要取消会员页面恢复老的
                                            }
                                            else if (posMemberUtil.posMember == null)
                                            {
                                                _log.Debug("结账窗体点击关闭后无会员返回但之前有会员，在此执行CancelVIPMember");
                                                //当前窗体没有会员，但之前有会员，需要删除菜单中的会员价，动态添加菜品
                                                List<RetailProdInfo> updateRetailProdInfo;
                                                // For a scan order on a launched table outside 退货,
                                                // the member is removed from the online order first
                                                // by passing 0 to OrderUpdateVip. A failure shows
                                                // its message and returns before any local change;
                                                // on success SetPosSaleOrderInfo is called with the
                                                // same zeroed member values.
                                                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable && ReadAllOpt.isScanOrder && CurrUserLogin.Mstep != "退货" && !string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.PosOrderId))
                                                {
                                                    var updateVipMsg = string.Empty;
                                                    if (!_posTableBc.OrderUpdateVip(CurrUserLogin.CurrSaleTradeInfo.PosOrderId, 0, ref updateVipMsg))
                                                    {
                                                        FrmHelper.ShowOkDialog(FindForm(), updateVipMsg, false);
                                                        return;
                                                    }
                                                    _posTableBc.SetPosSaleOrderInfo(CurrUserLogin.CurrSaleTradeInfo.LsNo, CurrUserLogin.CurrSaleTradeInfo.PosOrderId, 0, 0, true, false, 0);
                                                }

                                                // CheckLocalGoods is evaluated before the cart is
                                                // replaced; its result decides at the end whether
                                                // the grid is rebound.
                                                var add = CheckLocalGoods();

                                                // Clear plus AddRange puts the deep copy into the
                                                // same list object in place of the live lines, so
                                                // every change made to the cart while the dialog was
                                                // open is dropped before CancelVIPMember runs on it.
                                                CurrUserLogin.CurrRetailProdInfo.Clear();
                                                CurrUserLogin.CurrRetailProdInfo.AddRange(newRetailProdInfoGlob);
                                                _frmMainController.CancelVIPMember();


                                                // The body is refreshed after CancelVIPMember, so it
                                                // shows the restored lines without the member.
                                                RefreshBodyData();


                                                // The non-deleted lines with a non-zero status are
                                                // saved again through AlterVipSaveSaleInfo while
                                                // posMemberUtil still holds the memberless util
                                                // returned by the dialog; it is replaced by a new
                                                // empty PosMemberUtil only after this call.
                                                updateRetailProdInfo = CurrUserLogin.CurrRetailProdInfo.FindAll(x => x.Status != 0 && !x.IsDel);
                                                if (updateRetailProdInfo != null && updateRetailProdInfo.Count > 0)
                                                {
                                                    _tradeProdBC.AlterVipSaveSaleInfo(updateRetailProdInfo, posMemberUtil);
                                                }
                                                posMemberUtil = new PosMemberUtil();
                                                // _isPreVip follows VipCode after the cancel: an
                                                // empty or null VipCode gives false, any other value
                                                // true.
                                                _isPreVip = !string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.VipCode);

                                                // Both member buttons, on the top bar and in the
                                                // commodity panel, go back to the "录入会员" prompt.
                                                topLeftView1.btnVip.BtnText = "录入会员";
                                                this.newCommodity1.btnVip.BtnText = "录入会员";
                                                if (add)
                                                {
                                                    // The grid is rebound with an empty string only when
                                                    // CheckLocalGoods returned true before the restore.
                                                    newRetailstProdView1.SetBindingSource("");
                                                }
                                                _log.Debug("结账窗体点击关闭后无会员返回但之前有会员，在此执行CancelVIPMember完成");
                                            }
                                        }
                                        else if (posMemberUtil.posMember != null)
                                        {
                                            // No member before and one returned now: the member is
                                            // applied as in the changed-member case, with no cart
                                            // restore on this path, and the second screen is
                                            // updated afterwards.
                                            posMemberUtil = mFrmMask.posMemberUtil;
                                            if (posMemberUtil != null)
                                            {
                                                _log.Debug("结账窗体点击关闭后有会员返回且之前没有会员，在此执行AfterVIPMember");
                                                string msg = string.Empty;
                                                _frmMainController.AfterVIPMember(posMemberUtil, ref msg, ref _isPreVip);
                                                topLeftView1.btnVip.BtnText = msg;

                                                _log.Debug("【录入会员】-OK-1");

                                                RefreshBodyData();

                                                _log.Debug("【录入会员】-OK-2");

                                                FrmNewMainController.RefreshWeighingInformation(WeighingWidget, goodsBtn);

                                                _log.Debug("【录入会员】-OK-3");

                                                _log.Debug("结账窗体点击关闭后有会员返回且之前没有会员，在此执行AfterVIPMember完成");
                                            }
                                            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsDoubleScreen == (int)WindowsEntity.UsbDoubleState.DoubleScreen)
                                            {
                                                CdsMaster.SendShoppingCartData(CurrUserLogin.CurrRetailProdInfo);
                                            }
                                        }
                                        #endregion
                                        // After any No result, UpdatePlu runs on every
                                        // _retailProdInfo line whose status is not
                                        // SingerUpdateOrder, each time with the same fixed flags
                                        // and the hosting form.
                                        foreach (var item in _retailProdInfo.FindAll(v => v.Status != (int)ProdStatus.SingerUpdateOrder))
                                        {
                                            _frmMainController.UpdatePlu(item, true, false, true, true, true, "", false, this.FindForm());
                                        }
                                    }
                                }
                                finally
                                {
                                    // The finally clears address, phone and customer name whenever
                                    // a payment dialog instance was obtained, whatever its result
                                    // and even after the early return above, so the next takeaway
                                    // starts without this customer's data.
                                    if (mFrmMask != null)
                                    {
                                        CurrUserLogin.CurrSaleTradeInfo.Address = null;
                                        CurrUserLogin.CurrSaleTradeInfo.MobilePhone = null;
                                        CurrUserLogin.CurrSaleTradeInfo.CustName = null;
                                    }

                                }
                            }
                            else
                            {
                                //选择录入信息
                                FrmNewTakeOutInfo frmNewTakeOutInfo = new FrmNewTakeOutInfo(false);
                                // SaveOrder below reads the customer fields from
                                // CurrSaleTradeInfo, not from this form, so on OK they must
                                // already be stored there. Any other result saves nothing and the
                                // method goes on to the refresh continuation and the bill number
                                // update.
                                frmNewTakeOutInfo.SetInit();
                                var res = frmNewTakeOutInfo.ShowDialog(FindForm());
                                frmNewTakeOutInfo.Dispose();
                                if (res == DialogResult.OK)
                                {
                                    if (_tradeProdBC.SaveOrder(CurrUserLogin.CurrSaleTradeInfo.CustName, CurrUserLogin.CurrSaleTradeInfo.MobilePhone, CurrUserLogin.CurrSaleTradeInfo.Address, CurrUserLogin.CurrSaleTradeInfo.TakeAwayTime, PhoneWaiMaiPrintChuDa))
                                    {
                                        CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsTakeAway = false;
                                        // The same background sequence as in the save above,
                                        // except that CustName is also emptied after the reset.
                                        _ = Task.Factory.StartNew(() =>
                                        {
                                            var LsNo = CurrUserLogin.CurrSaleTradeInfo.LsNo;
                                            var LastLsNo = CurrUserLogin.CurrSaleTradeInfo.LastLsNo;
                                            CurrUserLogin.CurrReadAllOpt.SetCurrPrintTradeInfo();
                                            _ = Task.Factory.StartNew(() =>
                                            {
                                                printLable();
                                            }).LogExceptions();
                                            PosCalculate.TradeDataReset(false, true, CurrUserLogin.CurrNewRetailListProdView, newCommodity1);
                                            CurrUserLogin.CurrSaleTradeInfo.LastLsNo = LastLsNo;
                                            CurrUserLogin.CurrSaleTradeInfo.LsNo = LsNo;
                                            CurrUserLogin.CurrSaleTradeInfo.CustName = "";
                                        }).ContinueWith(
                                    x =>
                                    {
                                        if (CurrUserLogin.Business == "1")
                                        {
                                            WindowsControl.ShowTextWindows(this.FindForm(), "已生成外卖订单");
                                        }
                                        else
                                        {
                                            WindowsControl.ShowTextWindows(this.FindForm(), "已生成外送订单");
                                        }
                                        WaiMaiFinish();
                                        if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsDoubleScreen == (int)WindowsEntity.UsbDoubleState.DoubleScreen)
                                        {
                                            CdsMaster.Clear();
                                        }
                                    },
                                    TaskScheduler.FromCurrentSynchronizationContext()
                                ).LogExceptions();
                                    }
                                    else
                                    {
                                        // A failed save shows the failure dialog and returns, so
                                        // the refresh continuation and the bill number update
                                        // below are skipped.
                                        if (CurrUserLogin.Business == "1")
                                        {
                                            var custmsg = "当前外卖订单创建失败！";
                                            var frmFailConfirm = new FrmNewConfirmDialog(true, true, false);
                                            frmFailConfirm.SetInit(custmsg, false);
                                            frmFailConfirm.ShowDialog(FindForm());
                                            frmFailConfirm.Dispose();
                                        }
                                        else
                                        {
                                            var custmsg = "当前外送订单创建失败！";
                                            var frmFailConfirm = new FrmNewConfirmDialog(true, true, false);
                                            frmFailConfirm.SetInit(custmsg, false);
                                            frmFailConfirm.ShowDialog(FindForm());
                                            frmFailConfirm.Dispose();
                                        }
                                        return;
                                    }
                                }
                            }
                        }
                        // This empty task ends at once and its continuation is queued to the UI
                        // context, so the goods refresh and, for VlueSelected, the CloseClick OK
                        // event run once the UI thread handles queued work, not inside this call.
                        // Every takeaway outcome that did not return reaches it, a cancelled
                        // customer data form included.
                        _ = Task.Factory.StartNew(() =>
                        {

                        }).ContinueWith(
                            x =>
                            {
                                if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
                                {
                                    // The goods list is refreshed only when IsLaunchTable is off.
                                    RefeshGoodAll();
                                }
                                if (_sign == (int)TradeSign.VlueSelected)
                                {
                                    // CloseClick is raised with BeginInvoke, so this continuation
                                    // does not wait for the handlers.
                                    CloseClick?.BeginInvoke(DialogResult.OK, null, null);
                                }
                            },
                            TaskScheduler.FromCurrentSynchronizationContext()
                        ).LogExceptions();
                    }
                    else
                    {
                        //非扫码点单情况的结算，根据是否选择了导购员的情况，要先进行导购员的选择
                        var inputNumCarry = false;
                        // With IsEnterGuide on and no guide chosen (CurrGuide null, or id 0 or
                        // below), the guide picker opens; if a guide is still missing afterwards,
                        // checkout stops. An exception here is only logged and checkout goes on,
                        // even without a guide.
                        if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsEnterGuide)
                        {
                            try
                            {
                                if (CurrUserLogin.CurrReadAllOpt.CurrGuide == null || CurrUserLogin.CurrReadAllOpt.CurrGuide.id <= 0)
                                {
                                    // The click handler is called directly with a null sender and
                                    // null event args.
                                    btnEnterGuide_Click(null, null);
                                }
                                if (CurrUserLogin.CurrReadAllOpt.CurrGuide == null || CurrUserLogin.CurrReadAllOpt.CurrGuide.id <= 0)
                                {
                                    return;
                                }
                            }
                            catch (Exception ex)
                            {
                                _log.Error("结算发生错误", ex);
                            }
                        }

                        // A desk number is asked for only when IsNeedDeskNum is non-zero, DeskNo
                        // is empty and Business is "1"; in every other case inputNumCarry is set
                        // at once. The form hands the number back in Tag, and OK with an empty Tag
                        // counts as no input.
                        if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsNeedDeskNum != 0 && string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.DeskNo) && CurrUserLogin.Business == "1")
                        {
                            FrmNewNumPutIn frmInputCarry = null;
                            try
                            {
                                frmInputCarry = new FrmNewNumPutIn(4/*请录入桌台号*/);
                                if (frmInputCarry.ShowDialog(FindForm()) == DialogResult.OK &&
                                    !string.IsNullOrEmpty(frmInputCarry.Tag as string))
                                {
                                    var tmp = frmInputCarry.Tag as string;
                                    // The entered text becomes DeskNo and marks the input as done,
                                    // which allows the payment dialog below.
                                    CurrUserLogin.CurrSaleTradeInfo.DeskNo = tmp;
                                    inputNumCarry = true;
                                }
                            }
                            finally
                            {
                                if (frmInputCarry != null)
                                {
                                    // The number form is disposed in the finally, also when
                                    // ShowDialog throws.
                                    frmInputCarry.Dispose();
                                }
                            }
                        }
                        else
                        {
                            inputNumCarry = true;
                        }

                        // Without a desk number the payment dialog is never opened; the method
                        // goes straight on to the bill number update.
                        if (inputNumCarry)
                        {
                            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable && ReadAllOpt.isScanOrder && !string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.PosOrderId))
                            {
                                // The same online lock as in the takeaway path: any text returned
                                // is an error, shown before returning.
                                var qrCodeOrderLockResult = _posTableBc.OrderLockPay(CurrUserLogin.CurrSaleTradeInfo.PosOrderId);
                                if (!string.IsNullOrEmpty(qrCodeOrderLockResult))
                                {
                                    FrmNewConfirmDialog frmConfirm = new FrmNewConfirmDialog(true, true, false);
                                    frmConfirm.SetInit(qrCodeOrderLockResult, false);
                                    frmConfirm.ShowDialog(FindForm());
                                    frmConfirm.Dispose();
                                    return;
                                }
                            }

                            DialogResult dialogResult = DialogResult.Cancel;
                            FrmNewPayMeony mFrmMask = null;
                            // The cart copy and the member record are taken before
                            // UnSavedMultiOrder lines become NoSavedSingelOrder, so a later
                            // RestoreProd gets the original statuses back.
                            var newRetailProdInfoGlob = JsonUtil.DeepCopy(CurrUserLogin.CurrRetailProdInfo);
                            var viptmp = posMemberUtil != null && posMemberUtil.posMember != null;
                            var orgvipcode = viptmp ? posMemberUtil.posMember.vipcode.ToString() : "";

                            for (int i = 0; i < CurrUserLogin.CurrRetailProdInfo.Count; i++)
                            {
                                if (CurrUserLogin.CurrRetailProdInfo[i].Status == (int)ProdStatus.UnSavedMultiOrder)
                                    CurrUserLogin.CurrRetailProdInfo[i].Status = (int)ProdStatus.NoSavedSingelOrder;
                            }
                            try
                            {

                                // Invoke handling and the single retry with true as the last
                                // GetInstance argument work as in the takeaway path.
                                mFrmMask = FrmNewPayMeony.GetInstance(false, false, _frmMainController, false);
                                if (mFrmMask.InvokeRequired)
                                {
                                    _log.Info("FrmNewPayMeony窗体跨线程调用");
                                    mFrmMask.Invoke(new MethodInvoker(delegate
                                    {
                                        mFrmMask.posMemberUtil = posMemberUtil;
                                        dialogResult = mFrmMask.ShowDialog(FindForm());
                                    }));
                                }
                                else
                                {
                                    _log.Info("FrmNewPayMeony窗体主线程调用");
                                    mFrmMask.posMemberUtil = posMemberUtil;
                                    dialogResult = mFrmMask.ShowDialog(FindForm());
                                }
                            }
                            catch (Exception ex)
                            {
                                _log.Error("FrmNewPayMeony窗体遇到异常，重新创建FrmNewPayMeony窗体", ex);
                                mFrmMask = FrmNewPayMeony.GetInstance(false, false, _frmMainController, true);
                                mFrmMask.posMemberUtil = posMemberUtil;
                                dialogResult = mFrmMask.ShowDialog(FindForm());
                            }
                            // OK, Yes, or Cancel with the cart emptied finish the sale through
                            // SettlementRefresh. Retry first resets the trade, passing
                            // CurrUserLogin.NewCommodity instead of newCommodity1, and then runs
                            // SettlementRefresh as well.
                            if (dialogResult == DialogResult.OK || dialogResult == DialogResult.Yes ||
                                       (dialogResult == DialogResult.Cancel && CurrUserLogin.CurrRetailProdInfo.Count == 0))
                            {
                                SettlementRefresh();
                            }
                            else if (dialogResult == DialogResult.Retry)
                            {
                                PosCalculate.TradeDataReset(false, true, CurrUserLogin.CurrNewRetailListProdView, CurrUserLogin.NewCommodity);
                                SettlementRefresh();
                            }
                            else if (dialogResult == DialogResult.No)
                            {
                                // No: statuses go back as in the takeaway path. Here RestoreProd
                                // puts the backup back both before a new member is applied and
                                // before a member is cancelled, so AfterVIPMember also works on
                                // the pre-dialog lines.
                                if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
                                {
                                    for (int i = 0; i < CurrUserLogin.CurrRetailProdInfo.Count; i++)
                                    {
                                        if (CurrUserLogin.CurrRetailProdInfo[i].Status == (int)ProdStatus.NoSavedSingelOrder)
                                            CurrUserLogin.CurrRetailProdInfo[i].Status = (int)ProdStatus.UnSavedMultiOrder;
                                    }
                                    ;
                                }
                                #region 这里是结账窗体关闭后会员处理。1、为存在会员需要在次判断其他会员；2、备份中存在会员，结账窗体返回无会员时需要取消会员页面恢复老的
                                posMemberUtil = mFrmMask.posMemberUtil;

                                if (viptmp)
                                {
                                    if (posMemberUtil != null && posMemberUtil.posMember != null && !orgvipcode.Equals(posMemberUtil.posMember.vipcode))
                                    {
                                        posMemberUtil = mFrmMask.posMemberUtil;
                                        if (posMemberUtil != null)
                                        {
                                            _log.Debug("结账窗体点击关闭后有会员返回且跟之前的不一样，在此执行AfterVIPMember");
                                            string msg = string.Empty;
                                            // RestoreProd runs before AfterVIPMember, so the new
                                            // member is applied to the lines as they were before
                                            // the dialog opened.
                                            _frmMainController.RestoreProd(newRetailProdInfoGlob);
                                            _frmMainController.AfterVIPMember(posMemberUtil, ref msg, ref _isPreVip);
                                            topLeftView1.btnVip.BtnText = msg;

                                            _log.Debug("【录入会员】-OK-1");

                                            RefreshBodyData();

                                            _log.Debug("【录入会员】-OK-2");

                                            FrmNewMainController.RefreshWeighingInformation(WeighingWidget, goodsBtn);

                                            _log.Debug("【录入会员】-OK-3");

                                            _log.Debug("结账窗体点击关闭后有会员返回且跟之前的不一样，在此执行AfterVIPMember完成");
                                        }
                                        if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsDoubleScreen == (int)WindowsEntity.UsbDoubleState.DoubleScreen)
                                        {
                                            CdsMaster.SendShoppingCartData(CurrUserLogin.CurrRetailProdInfo);
                                        }
                                        //2、备份中存在会员，结账窗体返回无会员时需要取消会员页面恢复老的
                                    }
                                    else if (posMemberUtil.posMember == null)
                                    {
                                        _log.Debug("结账窗体点击关闭后无会员返回但之前有会员，在此执行CancelVIPMember");
                                        //当前窗体没有会员，但之前有会员，需要删除菜单中的会员价，动态添加菜品
                                        List<RetailProdInfo> updateRetailProdInfo;
                                        // As in the takeaway path, the online order loses its
                                        // member first; a failure returns before RestoreProd and
                                        // CancelVIPMember run.
                                        if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable && ReadAllOpt.isScanOrder && CurrUserLogin.Mstep != "退货" && !string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.PosOrderId))
                                        {
                                            var updateVipMsg = string.Empty;
                                            if (!_posTableBc.OrderUpdateVip(CurrUserLogin.CurrSaleTradeInfo.PosOrderId, 0, ref updateVipMsg))
                                            {
                                                FrmHelper.ShowOkDialog(FindForm(), updateVipMsg, false);
                                                return;
                                            }
                                            _posTableBc.SetPosSaleOrderInfo(CurrUserLogin.CurrSaleTradeInfo.LsNo, CurrUserLogin.CurrSaleTradeInfo.PosOrderId, 0, 0, true, false, 0);
                                        }
                                        var add = CheckLocalGoods();
                                        // Here the backup goes back through RestoreProd rather
                                        // than by clearing and refilling the list directly.
                                        _frmMainController.RestoreProd(newRetailProdInfoGlob);
                                        _frmMainController.CancelVIPMember();


                                        RefreshBodyData();


                                        // AlterVipSaveSaleInfo gets the restored, non-deleted
                                        // lines with a non-zero status and the dialog's memberless
                                        // util, before posMemberUtil is replaced below.
                                        updateRetailProdInfo = CurrUserLogin.CurrRetailProdInfo.FindAll(x => x.Status != 0 && !x.IsDel);
                                        if (updateRetailProdInfo != null && updateRetailProdInfo.Count > 0)
                                        {
                                            _tradeProdBC.AlterVipSaveSaleInfo(updateRetailProdInfo, posMemberUtil);
                                        }
                                        posMemberUtil = new PosMemberUtil();
                                        _isPreVip = !string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.VipCode);

                                        topLeftView1.btnVip.BtnText = "录入会员";
                                        this.newCommodity1.btnVip.BtnText = "录入会员";
                                        if (add)
                                        {
                                            newRetailstProdView1.SetBindingSource("");
                                        }
                                        _log.Debug("结账窗体点击关闭后无会员返回但之前有会员，在此执行CancelVIPMember完成");
                                    }
                                }
                                else if (posMemberUtil.posMember != null)
                                {
                                    posMemberUtil = mFrmMask.posMemberUtil;
                                    if (posMemberUtil != null)
                                    {
                                        _log.Debug("结账窗体点击关闭后有会员返回且之前没有会员，在此执行AfterVIPMember");
                                        string msg = string.Empty;
                                        // Member gained in the dialog: the backup is restored, the
                                        // member applied, the body and weighing views refreshed
                                        // and the second screen updated, in that order.
                                        _frmMainController.RestoreProd(newRetailProdInfoGlob);
                                        _frmMainController.AfterVIPMember(posMemberUtil, ref msg, ref _isPreVip);
                                        topLeftView1.btnVip.BtnText = msg;

                                        _log.Debug("【录入会员】-OK-1");

                                        RefreshBodyData();

                                        _log.Debug("【录入会员】-OK-2");

                                        FrmNewMainController.RefreshWeighingInformation(WeighingWidget, goodsBtn);

                                        _log.Debug("【录入会员】-OK-3");

                                        _log.Debug("结账窗体点击关闭后有会员返回且之前没有会员，在此执行AfterVIPMember完成");
                                    }
                                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsDoubleScreen == (int)WindowsEntity.UsbDoubleState.DoubleScreen)
                                    {
                                        CdsMaster.SendShoppingCartData(CurrUserLogin.CurrRetailProdInfo);
                                    }
                                }
                                #endregion

                                // UpdatePlu runs here only after a No result, on the same line
                                // selection as in the takeaway path.
                                foreach (var item in _retailProdInfo.FindAll(v => v.Status != (int)ProdStatus.SingerUpdateOrder))
                                {
                                    _frmMainController.UpdatePlu(item, true, false, true, true, true, "", false, this.FindForm());
                                }
                            }
                        }
                    }
                    //根据销售单姓名显示相应的订单名称
                    if (CurrUserLogin.Mstep == "退货")
                    {
                        topLeftView1.labBillNumberText = "退货单号： " + CurrUserLogin.CurrSaleTradeInfo.LsNo.Substring(CurrUserLogin.CurrSaleTradeInfo.LsNo.Length - 4, 4);
                        this.newCommodity1.labBillNumber.Text = CurrUserLogin.CurrSaleTradeInfo.LsNo.Substring(CurrUserLogin.CurrSaleTradeInfo.LsNo.Length - 4, 4);
                    }
                    else
                    {
                        topLeftView1.BtnBillNumberForeColor = this.billNumberForeColor;
                        topLeftView1.labBillNumberText = "交易单号： " + CurrUserLogin.CurrSaleTradeInfo.LsNo.Substring(CurrUserLogin.CurrSaleTradeInfo.LsNo.Length - 4, 4);
                        this.newCommodity1.labBillNumber.Text = CurrUserLogin.CurrSaleTradeInfo.LsNo.Substring(CurrUserLogin.CurrSaleTradeInfo.LsNo.Length - 4, 4);
                    }
                }
                else if (_sign == (int)TradeSign.LuoDan)
                {
                    // LuoDan first clears the customer display, before choosing between paying and
                    // saving the table order.
                    CustomerDisplay.CustomDisplayClear(false);
                    // && binds tighter than ||, so the payment dialog opens when directBill is
                    // true, when Mstep is 退货, or when IsAntiCheckout is set and isluoda is false.
                    // Example: isluoda true, IsAntiCheckout true, directBill false and a normal
                    // step give false, so the order is saved instead.
                    if (directBill || CurrUserLogin.Mstep == "退货" || CurrUserLogin.CurrReadAllOpt.IsAntiCheckout && !isluoda)
                    {
                        // Paying a table order needs the jiesuan right of the current cashier;
                        // without it a message is shown and nothing changes.
                        if (!_frmMainController.CurrCashier.GetCashierRight(AuthorityRight.jiesuan, true))
                        {
                            WindowsControl.ShowTextWindows(this.FindForm(), "无此权限无法进行操作");
                            return;
                        }
                        FrmNewPayMeony mFrmMask = null;
                        // DeskNo is reloaded from DeskNoCopy before payment, replacing whatever it
                        // held.
                        CurrUserLogin.CurrSaleTradeInfo.DeskNo = CurrUserLogin.CurrSaleTradeInfo.DeskNoCopy;
                        // Unlike on the other two paths, the online lock is skipped during 退货.
                        if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable && ReadAllOpt.isScanOrder && CurrUserLogin.Mstep != "退货" && !string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.PosOrderId))
                        {
                            var qrCodeOrderLockResult = _posTableBc.OrderLockPay(CurrUserLogin.CurrSaleTradeInfo.PosOrderId);
                            if (!string.IsNullOrEmpty(qrCodeOrderLockResult))
                            {
                                FrmNewConfirmDialog frmConfirm = new FrmNewConfirmDialog(true, true, false);
                                frmConfirm.SetInit(qrCodeOrderLockResult, false);
                                frmConfirm.ShowDialog(FindForm());
                                frmConfirm.Dispose();
                                return;
                            }
                        }
                        DialogResult dialogResult = DialogResult.Cancel;
                        var viptmp = posMemberUtil != null && posMemberUtil.posMember != null;
                        // Only the member is recorded here; this path takes no cart copy and
                        // converts no statuses before the dialog opens.
                        var orgvipcode = viptmp ? posMemberUtil.posMember.vipcode.ToString() : "";
                        // IsZhiFu stays true while the dialog is open and is set back to false
                        // afterwards, also after an early return or an exception.
                        CurrUserLogin.CurrReadAllOpt.IsZhiFu = true;
                        try
                        {
                        try
                        {

                            // GetInstance gets true as its first argument here and false on the
                            // other paths; the retry in the catch passes true as the last argument
                            // as well.
                            mFrmMask = FrmNewPayMeony.GetInstance(true, false, _frmMainController, false);
                            if (mFrmMask.InvokeRequired)
                            {
                                _log.Info("FrmNewPayMeony窗体跨线程调用");
                                mFrmMask.Invoke(new MethodInvoker(delegate
                                {
                                    mFrmMask.posMemberUtil = posMemberUtil;
                                    dialogResult = mFrmMask.ShowDialog(FindForm());
                                }));
                            }
                            else
                            {
                                _log.Info("FrmNewPayMeony窗体主线程调用");
                                mFrmMask.posMemberUtil = posMemberUtil;
                                dialogResult = mFrmMask.ShowDialog(FindForm());
                            }
                        }
                        catch (Exception ex)
                        {
                            _log.Error("FrmNewPayMeony窗体遇到异常，重新创建FrmNewPayMeony窗体", ex);
                            mFrmMask = FrmNewPayMeony.GetInstance(true, false, _frmMainController, true);
                            mFrmMask.posMemberUtil = posMemberUtil;
                            dialogResult = mFrmMask.ShowDialog(FindForm());
                        }
                        // A finished payment only raises CloseClick with OK through BeginInvoke;
                        // the cart is not reset on this path.
                        if (dialogResult == DialogResult.OK || dialogResult == DialogResult.Yes ||
                            (dialogResult == DialogResult.Cancel
                             && CurrUserLogin.CurrRetailProdInfo.Count == 0))
                        {

                            CloseClick?.BeginInvoke(DialogResult.OK, null, null);
                        }
                        else if (dialogResult == DialogResult.No)
                        {
                            // No: member handling as on the other paths, but without restoring a
                            // backup, so CancelVIPMember works on the current lines, and the
                            // status switch back comes after the member handling instead of before
                            // it.
                            posMemberUtil = mFrmMask.posMemberUtil;

                            if (viptmp)
                            {
                                if (posMemberUtil != null && posMemberUtil.posMember != null && !orgvipcode.Equals(posMemberUtil.posMember.vipcode))
                                {
                                    posMemberUtil = mFrmMask.posMemberUtil;
                                    if (posMemberUtil != null)
                                    {
                                        _log.Debug("结账窗体点击关闭后有会员返回且跟之前的不一样，在此执行AfterVIPMember");
                                        string msg = string.Empty;
                                        _frmMainController.AfterVIPMember(posMemberUtil, ref msg, ref _isPreVip);
                                        topLeftView1.btnVip.BtnText = msg;

                                        _log.Debug("【录入会员】-OK-1");

                                        RefreshBodyData();

                                        _log.Debug("【录入会员】-OK-2");

                                        FrmNewMainController.RefreshWeighingInformation(WeighingWidget, goodsBtn);

                                        _log.Debug("【录入会员】-OK-3");

                                        _log.Debug("结账窗体点击关闭后有会员返回且跟之前的不一样，在此执行AfterVIPMember完成");
                                    }
                                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsDoubleScreen == (int)WindowsEntity.UsbDoubleState.DoubleScreen)
                                    {
                                        CdsMaster.SendShoppingCartData(CurrUserLogin.CurrRetailProdInfo);
                                    }
                                    //2、备份中存在会员，结账窗体返回无会员时需要取消会员页面恢复老的
                                }
                                else if (posMemberUtil.posMember == null)
                                {
                                    _log.Debug("结账窗体点击关闭后无会员返回但之前有会员，在此执行CancelVIPMember");
                                    //当前窗体没有会员，但之前有会员，需要删除菜单中的会员价，动态添加菜品
                                    List<RetailProdInfo> updateRetailProdInfo;
                                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable && ReadAllOpt.isScanOrder && CurrUserLogin.Mstep != "退货" && !string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.PosOrderId))
                                    {
                                        var updateVipMsg = string.Empty;
                                        if (!_posTableBc.OrderUpdateVip(CurrUserLogin.CurrSaleTradeInfo.PosOrderId, 0, ref updateVipMsg))
                                        {
                                            FrmHelper.ShowOkDialog(FindForm(), updateVipMsg, false);
                                            // This return, like any exception in the try, still
                                            // passes through the finally that sets IsZhiFu back to
                                            // false.
                                            return;
                                        }
                                        _posTableBc.SetPosSaleOrderInfo(CurrUserLogin.CurrSaleTradeInfo.LsNo, CurrUserLogin.CurrSaleTradeInfo.PosOrderId, 0, 0, true, false, 0);
                                    }
                                    var add = CheckLocalGoods();
                                    _frmMainController.CancelVIPMember();


                                    RefreshBodyData();


                                    updateRetailProdInfo = CurrUserLogin.CurrRetailProdInfo.FindAll(x => x.Status != 0 && !x.IsDel);
                                    if (updateRetailProdInfo != null && updateRetailProdInfo.Count > 0)
                                    {
                                        _tradeProdBC.AlterVipSaveSaleInfo(updateRetailProdInfo, posMemberUtil);
                                    }
                                    posMemberUtil = new PosMemberUtil();
                                    _isPreVip = !string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.VipCode);

                                    topLeftView1.btnVip.BtnText = "录入会员";
                                    this.newCommodity1.btnVip.BtnText = "录入会员";
                                    if (add)
                                    {
                                        newRetailstProdView1.SetBindingSource("");
                                    }
                                    _log.Debug("结账窗体点击关闭后无会员返回但之前有会员，在此执行CancelVIPMember完成");
                                }
                            }
                            else if (posMemberUtil.posMember != null)
                            {
                                posMemberUtil = mFrmMask.posMemberUtil;
                                if (posMemberUtil != null)
                                {
                                    _log.Debug("结账窗体点击关闭后有会员返回且之前没有会员，在此执行AfterVIPMember");
                                    string msg = string.Empty;
                                    _frmMainController.AfterVIPMember(posMemberUtil, ref msg, ref _isPreVip);
                                    topLeftView1.btnVip.BtnText = msg;

                                    _log.Debug("【录入会员】-OK-1");

                                    RefreshBodyData();

                                    _log.Debug("【录入会员】-OK-2");

                                    FrmNewMainController.RefreshWeighingInformation(WeighingWidget, goodsBtn);

                                    _log.Debug("【录入会员】-OK-3");

                                    _log.Debug("结账窗体点击关闭后有会员返回且之前没有会员，在此执行AfterVIPMember完成");
                                }
                                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsDoubleScreen == (int)WindowsEntity.UsbDoubleState.DoubleScreen)
                                {
                                    CdsMaster.SendShoppingCartData(CurrUserLogin.CurrRetailProdInfo);
                                }
                            }
                            // Without IsLaunchTable, NoSavedSingelOrder lines go back to
                            // UnSavedMultiOrder; as no lines were converted before this dialog,
                            // only lines that already held that status are changed.
                            if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
                            {
                                for (int i = 0; i < CurrUserLogin.CurrRetailProdInfo.Count; i++)
                                {
                                    if (CurrUserLogin.CurrRetailProdInfo[i].Status == (int)ProdStatus.NoSavedSingelOrder)
                                        CurrUserLogin.CurrRetailProdInfo[i].Status = (int)ProdStatus.UnSavedMultiOrder;
                                }
                                ;
                            }
                        }
                        }
                        finally
                        {
                            CurrUserLogin.CurrReadAllOpt.IsZhiFu = false;
                        }
                    }
                    else
                    {
                        // Saving instead of paying. ret stays false unless a save call sets it,
                        // and it alone decides whether the print thread starts.
                        var ret = false;
                        //退款是不可能退起菜商品的
                        if (dishStatus == (int)TableStatus.orderStatus.Settle)
                        {

                            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable && ReadAllOpt.isScanOrder && !string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.PosOrderId))
                            {
                                var updateTableOrderAllGoods = string.Empty;
                                if (!_posTableBc.TableOrderUpAllGoods(CurrUserLogin.CurrSaleTradeInfo.PosOrderId, ref updateTableOrderAllGoods))
                                {
                                    FrmHelper.ShowOkDialog(FindForm(), "起菜失败,原因:" + updateTableOrderAllGoods, false);
                                    return;
                                }
                            }

                            // Only lines in PendSaveMuitOrder are handed to SaveQicaiInfo,
                            // together with dishStatus.
                            ret = _tradeProdBC.SaveQicaiInfo(CurrUserLogin.CurrRetailProdInfo.FindAll(p => p.Status == (int)ProdStatus.PendSaveMuitOrder).ToList(), dishStatus);
                        }
                        else
                        {
                            // Any other dishStatus places the order. With IsLaunchTable off this
                            // branch calls no save, ret stays false and no print starts, while the
                            // cart is still reset further down.
                            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
                            {
                                if (ReadAllOpt.isScanOrder && !string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.PosOrderId))
                                {
                                    var msg = string.Empty;
                                    // For a scan order the stored sale order is read by LsNo and
                                    // TableId, and lockProds collects the UnSavedMultiOrder lines;
                                    // the reconciliation below runs only when both exist.
                                    var saleOrder = _posTableBc.GetPosSaleOrderBySalecode(CurrUserLogin.CurrSaleTradeInfo.LsNo, CurrUserLogin.CurrSaleTradeInfo.TableId);
                                    var lockProds = CurrUserLogin.CurrRetailProdInfo.FindAll(x => x.Status == (int)ProdStatus.UnSavedMultiOrder);
                                    if (lockProds != null && lockProds.Count > 0 && saleOrder != null)
                                    {
                                        // The stored details are read by LsNo alone; when there
                                        // are none, the cart is kept as it is.
                                        var saleOrderDetails = _posTableBc.FindDetailListBySaleCode(CurrUserLogin.CurrSaleTradeInfo.LsNo);
                                        if (saleOrderDetails != null && saleOrderDetails.Count > 0)
                                        {
                                            // The non-UnSavedMultiOrder lines are compared with
                                            // the stored details by count only. Example: three
                                            // such lines locally against four stored details
                                            // differ, so the cart is rebuilt from the stored
                                            // order.
                                            if (CurrUserLogin.CurrRetailProdInfo.FindAll(x => x.Status != (int)ProdStatus.UnSavedMultiOrder)?.Count != saleOrderDetails.Count)
                                            {
                                                _log.Debug($"【落单】数据库落单商品与购物车落单商品不一致处理,数据库商品信息:{JsonUtil.ObjectToJson(saleOrderDetails)},当前商品信息:{JsonUtil.ObjectToJson(CurrUserLogin.CurrRetailProdInfo)}");
                                                long tmpVipID = CurrUserLogin.CurrSaleTradeInfo.VipID;
                                                // BindingData is given the stored order and details,
                                                // then the UnSavedMultiOrder lines taken earlier are
                                                // appended to CurrRetailProdInfo again. tmpVipID is
                                                // read before the rebind and only used in the log.
                                                PosCalculate.BindingData(saleOrder, saleOrderDetails);
                                                // 把加了特eg价标记的商品放回去
                                                CurrUserLogin.CurrRetailProdInfo.AddRange(lockProds);
                                                if (!string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.PosOrderId))
                                                {
                                                    // The online table order is read with Occupied
                                                    // status. When it carries a member but the stored
                                                    // order has vipid 0, that member is set and
                                                    // DealPriceAfterVip is applied to every line with
                                                    // the VipType that SetVipInfo left.
                                                    TableOrderDetail tableOrderDetail = _posTableBc.QueryTableOrderDetail(CurrUserLogin.CurrSaleTradeInfo.PosOrderId.Obj2Int(), (int)TableStatus.tableStatus.Occupied);
                                                    if (tableOrderDetail != null)
                                                    {
                                                        if (saleOrder.vipid == 0 && tableOrderDetail.vipId > 0)
                                                        {
                                                            _log.Debug($"【落单】线上会员ID:{tableOrderDetail.vipId},当前会员ID:{tmpVipID},数据库会员ID:{saleOrder.vipid},不一致重新计算会员价");
                                                            SetVipInfo(tableOrderDetail.vipId.GetValueOrDefault());
                                                            // DealPriceAfterVip runs line by line with the same
                                                            // VipType for all of them.
                                                            CurrUserLogin.CurrRetailProdInfo.ForEach(x => PosCalculate.DealPriceAfterVip(x, CurrUserLogin.CurrSaleTradeInfo.VipType));
                                                        }
                                                    }
                                                }

                                                //会员信息和本地促销 重新计算

                                                PromotionUtil.Instance.RecalcPromotionAfterVip(CurrUserLogin.CurrRetailProdInfo, !string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.VipName));
                                                // Promotions are recalculated, with the member flag
                                                // taken from a non-empty VipName, and CalTotal runs
                                                // last, after the promotion pass.
                                                PosCalculate.CalTotal(true, CurrUserLogin.CurrRetailProdInfo);
                                            }
                                            else
                                            {
                                                _log.Debug($"【落单】数据库落单商品与购物车落单商品一致无需特殊处理");
                                            }
                                        }
                                        else
                                        {
                                            _log.Debug($"【落单】数据库不存在落单商品,无需处理");
                                        }
                                    }

                                    // The first table whose Id equals TableId supplies the code;
                                    // with no match the online update is skipped and only the
                                    // local save below runs.
                                    var tableInfo = CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList.FindAll(x => x.Id == CurrUserLogin.CurrSaleTradeInfo.TableId).FirstOrDefault();
                                    if (tableInfo != null)
                                    {
                                        // TableOrderUpdate sends the whole cart with dishStatus; a
                                        // non-empty msg is taken as failure, shown, and ends the
                                        // call before the local save.
                                        TableOrderDetail tableOrderDetail = _posTableBc.TableOrderUpdate(CurrUserLogin.CurrRetailProdInfo, tableInfo.Code, ref msg, dishStatus);
                                        if (!string.IsNullOrEmpty(msg))
                                        {
                                            FrmHelper.ShowOkDialog(FindForm(), msg, false);
                                            return;
                                        }
                                        // Each returned online detail writes its id into one local
                                        // line that has no OrderRowID yet, unless a live line
                                        // already holds that id. The first match wins and gets the
                                        // id at once, so a second detail of the same goods goes to
                                        // the next unmatched line.
                                        if (tableOrderDetail != null && tableOrderDetail.dietOrderDetails != null && tableOrderDetail.dietOrderDetails.Count > 0)
                                        {
                                            _log.Debug($"加减商品成功,更新商品OrderRowID:{JsonUtil.ObjectToJson(tableOrderDetail.dietOrderDetails)}");
                                            foreach (var orderDetail in tableOrderDetail.dietOrderDetails)
                                            {
                                                _log.Debug($"加减商品 线上商品:{JsonUtil.ObjectToJson(orderDetail)}");
                                                // A live local line that already carries this
                                                // detail's id means the detail is already linked,
                                                // and it is skipped.
                                                if (CurrUserLogin.CurrRetailProdInfo.FindAll(x => x.OrderRowID == Convert.ToInt32(orderDetail.id) && !x.IsDel)?.FirstOrDefault() != null)
                                                {
                                                    _log.Debug($"加减商品 本地商品posOrderRowid:{orderDetail.id}已存在,退出本次循环");
                                                    continue;
                                                }

                                                // A line matches on free state, goods id, package
                                                // flag and quantity. posFree pairs with a free line
                                                // with FreeGoodsId 0, isFreeOfCharge with a free
                                                // line with FreeGoodsId above 0, neither flag with a
                                                // non-free line. A package whose goodsId is 0 is
                                                // matched by packageId against a line with
                                                // IsPackageRetail false; a package with goodsId
                                                // above 0 needs IsPackageRetail true.
                                                var retailProdInfo = CurrUserLogin.CurrRetailProdInfo.FindAll(x => x.OrderRowID == 0 && !x.IsDel
                                                                   //直接判断菜品自身的赠送规则不太正确，还是要用返回的结果来判断菜品是否是赠送的，因为赠送的标准是随时在变的
                                                                   && ((orderDetail.posFree && x.IsFree && x.FreeGoodsId == 0)
                                                                        || (orderDetail.isFreeOfCharge && x.IsFree && x.FreeGoodsId > 0)
                                                                        || (!orderDetail.posFree && !orderDetail.isFreeOfCharge && !x.IsFree))
                                                                   //由于类似【师傅肉9.9元/斤[批发价14.9元/斤]】这样的菜品goodsid是一样的，导致菜品不能准确区分，所以需要加上其他字段进行校验
                                                                   && x.GoodsId == Convert.ToInt32((orderDetail.isPackage && orderDetail.goodsId.Obj2Int() == 0) ? orderDetail.packageId : orderDetail.goodsId)
                                                                   && x.IsPackageRetail == (orderDetail.isPackage && orderDetail.goodsId.Obj2Int() > 0)
                                                                   && x.Quantity == orderDetail.quantity)?.FirstOrDefault();

                                                _log.Debug($"加减商品 本地商品:{JsonUtil.ObjectToJson(retailProdInfo)}");
                                                if (retailProdInfo != null)
                                                {
                                                    // Example: detail id 57, goodsId 12, quantity 2, not
                                                    // a package and not free, matches a live line with
                                                    // GoodsId 12, Quantity 2, IsFree false and
                                                    // OrderRowID 0, which now gets OrderRowID 57.
                                                    retailProdInfo.OrderRowID = Convert.ToInt32(orderDetail.id);
                                                    _log.Debug($"加减商品 本地商品:{retailProdInfo.GoodsId}-{retailProdInfo.GoodsName}更新OrderRowID:{orderDetail.id}");
                                                }
                                            }
                                            // orderRowChanged is set to 0 on every line, but only
                                            // when the update returned details.
                                            CurrUserLogin.CurrRetailProdInfo.ForEach(x => { x.orderRowChanged = 0; });
                                        }
                                    }
                                }

                                // SaveSaleInfo runs for every IsLaunchTable order, whether or not
                                // the scan-order block above ran, and its result becomes ret.
                                ret = _tradeProdBC.SaveSaleInfo(3, CurrUserLogin.CurrRetailProdInfo, posMemberUtil, dishStatus, FindForm(), false);
                            }
                        }
                        // The print trade info is set whether or not the save succeeded.
                        CurrUserLogin.CurrReadAllOpt.SetCurrPrintTradeInfo();
                        if (ret)
                        {
                            // CopyToT is called on CurrSaleTradeInfo before the thread starts and
                            // before the reset below, and the print data also carries dishStatus.
                            PrintDate mPrintDate = new PrintDate();
                            var info1 = JsonUtil.CopyToT(CurrUserLogin.CurrSaleTradeInfo, new CurrTradeInfo());
                            mPrintDate.CurrTradeInfo = info1;
                            mPrintDate.DishStatus = dishStatus;
                            // Printing runs on a new thread, which is a foreground thread by
                            // default and so keeps the process alive until run returns; this
                            // method does not wait for it.
                            Thread thread = new Thread(() =>
                            {
                                _log.DebugFormat("Thread start: '{0}'", "PrintDate");
                                mPrintDate.run();
                                _log.DebugFormat("Thread end: '{0}'", "PrintDate");
                            });
                            thread.Start();
                        }
                        // After starting dishes, if any line is still UnSavedMultiOrder the cart
                        // is kept: PendSaveMuitOrder lines become NoSavedSingelOrder, the grid is
                        // updated, "起菜成功" is shown and the method returns without the reset or
                        // CloseClick.
                        if (dishStatus == (int)TableStatus.orderStatus.Settle)
                        {
                            if (CurrUserLogin.CurrRetailProdInfo.FindAll(p => p.Status == (int)ProdStatus.UnSavedMultiOrder).FirstOrDefault() != null)
                            {
                                foreach (var item in CurrUserLogin.CurrRetailProdInfo.FindAll(p => p.Status == (int)ProdStatus.PendSaveMuitOrder))
                                {
                                    item.Status = (int)ProdStatus.NoSavedSingelOrder;
                                }
                                UpdatePlu(false);
                                WindowsControl.ShowTextWindows(this.FindForm(), "起菜成功");
                                return;
                            }
                        }
                        // With BalanceAutoWeight on, BalanceLastWeight is set to 0 before the cart
                        // is reset.
                        if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceAutoWeight)
                        {
                            CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceLastWeight = 0;
                        }
                        // The trade is reset, the second screen, when IsDoubleScreen is
                        // DoubleScreen, is sent the cart as it stands after the reset, and
                        // CloseClick reports OK without waiting for its handlers.
                        PosCalculate.TradeDataReset(false, true, CurrUserLogin.CurrNewRetailListProdView, newCommodity1);
                        if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsDoubleScreen == (int)WindowsEntity.UsbDoubleState.DoubleScreen)
                        {
                            CdsMaster.SendShoppingCartData(CurrUserLogin.CurrRetailProdInfo);
                        }
                        CloseClick?.BeginInvoke(DialogResult.OK, null, null);
                    }
                }
            }
            catch (Exception ex)
            {
                // Logs any exception from the steps above together with the button label; nothing
                // is shown to the cashier and no change made before the throw is undone.
                _log.Error($"点击了【{sMsg}】按钮后发生异常", ex);
            }
        }
    }
}
