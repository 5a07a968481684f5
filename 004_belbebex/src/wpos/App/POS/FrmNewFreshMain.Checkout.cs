/*
 * Handles the checkout button on the main sales view, choosing a path from the mode in
 * CurrUserLogin.Mstep and from _sign. In prepack mode it checks each live cart line against the
 * barcode digit limits, sends one label per line to the prepack printer, and may switch the view
 * into trade mode. In other modes it checks stock and the settle right, then does one of four
 * things: finishes a cart with no counted lines through JHTGCheckPayFinish, runs takeaway or
 * normal payment through the FrmNewPayMeony window, or saves a placed order. The branches share
 * state through the static CurrUserLogin session, the _retailProdInfo list, posMemberUtil and
 * currentSum, and most of them reset the trade and refresh the view afterwards.
 */
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using belbebex.core.diagnostics;
using belbebex.pos.cds.master;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.ui.Forms;
using belbebex.pos.utils;
using belbebex.wpos.App.Components;
using belbebex.wpos.App.Components.FrmCommonUtil;
using belbebex.wpos.App.Components.PosMain;
using belbebex.wpos.App.Components.PosMember;
using belbebex.wpos.App.Components.PosMember.Until;
using belbebex.wpos.App.Components.PosPayOut;
using belbebex.wpos.App.Components.PosPayOut.Info;
using belbebex.wpos.App.Components.PosPayOut.View;
using belbebex.wpos.App.Components.PosPrintUtil;
using belbebex.wpos.App.Components.PosPrintUtil.PosPrintModel;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Controller;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.Components.SystemSetting;
using belbebex.wpos.App.Components.SystemSetting.CustomerDisplay;
using belbebex.wpos.App.POS.PosOrder.Controller;

namespace belbebex.wpos.App.POS
{
    /// <summary>
    /// 主界面ui，用于显示商品等功能，属组合控件。
    /// </summary>
    public partial class FrmNewFreshMain : UserControl
    {

        /// <summary>
        /// 结账按钮点击
        /// </summary>
        private void btnPayOut_Click(object sender, EventArgs e)
        {
            //预包装模式下打印
            if (CurrUserLogin.Mstep == "预包装")
            {
                // In the prepack branch, any exception, including one from the printer or a
                // controller, is caught and only logged by the catch at its end. The click then
                // ends without any message to the cashier.
                try
                {
                    _log.Debug("点击了【预包装模式下 打印 】按钮");

                    // Both tests count only lines whose IsDel is false. An empty cart with an
                    // empty grid shows a prompt. Live lines with an empty grid cancel the trade
                    // through PosCalculate.TradeCancle instead of printing.
                    if (CurrUserLogin.CurrRetailProdInfo.Where(x => !x.IsDel).Count() <= 0
                        && newRetailstProdView1.Rows <= 0
                        )
                    {
                        WindowsControl.ShowTextWindows(this.FindForm(), "请先选中预包装商品，再打印标签");
                        return;
                    }
                    else if (CurrUserLogin.CurrRetailProdInfo.Where(x => !x.IsDel).Count() > 0
                        && newRetailstProdView1.Rows <= 0
                        )
                    {
                        PosCalculate.TradeCancle();
                        return;
                    }

                    // A printer name is required before any rows are built. A null or empty
                    // PrepackPrinterName stops the print here.
                    if (string.IsNullOrEmpty(CurrUserLogin.CurrReadAllOpt.PosOptPrm.PrepackPrinterName))
                    {
                        WindowsControl.ShowTextWindows(this.FindForm(), "请先选择打印机，再打印标签");
                        return;
                    }

                    var status = PrinterUtility.GetPrinterStatus(CurrUserLogin.CurrReadAllOpt.PosOptPrm.PrepackPrinterName);

                    // The plan is matched by name against PrepackPrintPlanName. When no plan has
                    // that name, the cashier is told the plan was removed and nothing is printed.
                    var printPlan = CurrUserLogin.CurrReadAllOpt.PrintPlan.PosPrintPlans.FindAll(p => p.planname == CurrUserLogin.CurrReadAllOpt.PosOptPrm.PrepackPrintPlanName).FirstOrDefault();
                    if (printPlan == null)
                    {
                        WindowsControl.ShowTextWindows(this.FindForm(), "打印方案已删除，请重新选择");
                        return;
                    }
                    List<RowInfo> rowList = new List<RowInfo>();
                    // Each live line becomes one RowInfo with PrintCount 1. Checking and
                    // collecting happen in the same loop, so one line over its limit returns from
                    // the whole handler. No label is printed then, not even for lines already
                    // checked.
                    foreach (var item in CurrUserLogin.CurrRetailProdInfo)
                    {
                        if (!item.IsDel)
                        {
                            // When isAmountCode is true, the limit applies to item.Total and
                            // depends on BarCode13TotalPrecision. Otherwise it applies to
                            // item.Quantity and BarCode13WeightPrecision. In both cases the
                            // maximum keeps five digits, and the precision only moves the decimal
                            // point.
                            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.isAmountCode == true)
                            {
                                string Precision = CurrUserLogin.CurrReadAllOpt.PosOptPrm.BarCode13TotalPrecision;//金额码小数精度
                                string tip = "";
                                // Precision "0" allows up to 99999, "1" allows up to 9999.9, and
                                // any other value allows up to 999.99. Example: a Total of 1500.00
                                // with precision "2" is above 999.99, so the OK dialog appears and
                                // the handler returns.
                                switch (Precision)
                                {
                                    case "0":
                                        tip = item.Total > 99999 ? "最大金额不可超过99999" : string.Empty;
                                        break;
                                    case "1":
                                        tip = item.Total > 9999.9M ? "最大金额不可超过9999.9" : String.Empty;
                                        break;
                                    default:
                                        tip = item.Total > 999.99M ? "最大金额不可超过999.99" : String.Empty;
                                        break;
                                }
                                if (!string.IsNullOrEmpty(tip))
                                {
                                    FrmHelper.ShowOkDialog(this.FindForm(), tip, false);
                                    return;
                                }
                            }
                            else
                            {
                                string Precision = CurrUserLogin.CurrReadAllOpt.PosOptPrm.BarCode13WeightPrecision;//称重码小数精度
                                string tip = "";
                                // The weight limits are 99999 for "0", 9999.9 for "1", 999.99 for
                                // "2" and 99.999 for any other value. Example: with precision "3",
                                // a Quantity of 120.5 is above 99.999, so printing is refused for
                                // the whole cart.
                                switch (Precision)
                                {
                                    case "0":
                                        tip = item.Quantity > 99999 ? "最大重量不可超过99999" : string.Empty;
                                        break;
                                    case "1":
                                        tip = item.Quantity > 9999.9M ? "最大重量不可超过9999.9" : String.Empty;
                                        break;
                                    case "2":
                                        tip = item.Quantity > 999.99M ? "最大重量不可超过999.99" : String.Empty;
                                        break;
                                    default:
                                        tip = item.Quantity > 99.999M ? "最大重量不可超过99.999" : String.Empty;
                                        break;
                                }
                                if (!string.IsNullOrEmpty(tip))
                                {
                                    FrmHelper.ShowOkDialog(this.FindForm(), tip, false);
                                    return;
                                }
                            }
                            // GoodsId is stored as a string, and the full line object is attached
                            // next to it for the print controller.
                            RowInfo rowInfo = new RowInfo();
                            rowInfo.GoodsId = item.GoodsId.ToString();
                            rowInfo.RetailProdInfo = item;
                            rowInfo.PrintCount = 1;
                            rowList.Add(rowInfo);
                        }
                    }

                    var plan = CurrUserLogin.CurrReadAllOpt.PrintPlan.PosPrintPlans.
                       FirstOrDefault(p => p.planname == CurrUserLogin.CurrReadAllOpt.PosOptPrm.PrepackPrintPlanName);
                    // The printer descriptor gets a new GUID as its PrintID. It copies the printer
                    // name, type (cast to int) and path from the prepack settings.
                    PosPrintInfo printer = new PosPrintInfo()
                    {


                        PrintID = Guid.NewGuid().ToString(),
                        PrintName = CurrUserLogin.CurrReadAllOpt.PosOptPrm.PrepackPrinterName,
                        PrintType = (int)CurrUserLogin.CurrReadAllOpt.PosOptPrm.PrepackPrintInfo.PrinterType,
                        UsbPath = CurrUserLogin.CurrReadAllOpt.PosOptPrm.PrepackPrintInfo.PrinterPath,


                    };
                    printer.PaperType = 0; //默认按照小票打印机输出
                    // Printing happens before the mode switch and cart cleanup below. If this call
                    // throws, the branch's catch logs the error and all of those later steps are
                    // skipped.
                    posPrintController.PrintTagInfo(printer, plan, rowList, null);
                    // Without continuous prepack, one print ends prepack mode. Mstep becomes "交易",
                    // TradeFlag becomes "T", and the pay button gets new text and a new CtlName,
                    // so the next click takes the checkout branch. With continuous prepack on, the
                    // view stays in prepack mode for the next batch.
                    if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IfContinuousPrepack)
                    {
                        WindowsControl.ShowTextWindows(this.FindForm(), "开始进入销售状态");
                        CurrUserLogin.Mstep = "交易";
                        topLeftView1.BtnBillNumberForeColor = billNumberForeColor;
                        // The label shows the last four characters of LsNo; for an LsNo of
                        // "A00012345" it reads 2345. LsNo must have at least four characters, or
                        // Substring throws.
                        topLeftView1.labBillNumberText = "交易单号： " + CurrUserLogin.CurrSaleTradeInfo.LsNo.Substring(CurrUserLogin.CurrSaleTradeInfo.LsNo.Length - 4, 4); ;
                        CurrUserLogin.CurrSaleTradeInfo.TradeFlag = "T";
                        posBottomFunction1.SetBtnPaymentText(new[] { "结账" });
                        posBottomFunction1.btnPayMoney.CtlName = "jiezhang";
                    }
                    // When CanOtherFun(false) is false, the lines are recorded through
                    // SaveDelete_Detail with code 7 and then dropped from _retailProdInfo. A
                    // failed save is only logged, and the list is cleared anyway.
                    if (!PosCalculate.CanOtherFun(false))
                    {
                        try
                        {
                            if (_retailProdInfo.Count > 0)
                                PosCalculate.SaveDelete_Detail(_retailProdInfo, 7, CurrUserLogin.CurrSaleTradeInfo.LsNo, CurrUserLogin.CurrSaleTradeInfo.VipID, CurrUserLogin.CurrSaleTradeInfo.TableId, false);
                        }
                        catch (Exception ex)
                        {
                            _log.Error("清空数据传入后台发生故障", ex);
                        }
                        _retailProdInfo.Clear();
                        // UpdatePlu(false) runs after the list is cleared, so it sees an empty
                        // _retailProdInfo.
                        UpdatePlu(false);
                    }
                    // The pending-order record held in currentSum is removed only once the cart
                    // list is empty. If the delete fails, a confirm dialog reports it; if it
                    // succeeds, the pending list is refreshed.
                    if (_retailProdInfo.Count < 1 && currentSum != null)//清除挂账呼叫的记录
                    {
                        RemainProdController controller = new RemainProdController();
                        string msg;
                        if (!controller.DelRemainProd(currentSum.ID, out msg))
                        {
                            string message = "挂账数据清除失败";
                            FrmNewConfirmDialog f = new FrmNewConfirmDialog(true, true, false);
                            f.SetInit(message, false, false);
                            f.ShowDialog(this.FindForm());
                            f.Dispose();
                        }
                        else
                        {
                            RefreshPendingOrder();
                        }
                        // currentSum is set to null whether or not the delete succeeded, so a
                        // later click does not try the same record again.
                        currentSum = null;
                    }
                }
                catch (Exception ex)
                {
                    _log.Error("预包装模式下打印发生错误", ex);
                }

            }
            else
            {
                //判断商品库存
                if (!FrmNewMainController.VerifyStockQuantityGlobal(out string msg))
                {
                    // A failed stock check shows msg and returns. This happens before the
                    // permission check, the click log and the outer try.
                    FrmHelper.ShowOkDialog(this.FindForm(), msg, false);
                    return;
                }
                // _sign 1 is logged as placing an order, and any other value as settling. The same
                // text is used again in the final error log.
                string info = _sign == 1 ? "落单" : "结账";
                _log.Debug($"点击了【{info}】按钮");
                try
                {
                    // The settle right (AuthorityRight.jiesuan) is checked with the owning form
                    // passed in. A false result blocks every path below.
                    if (!_frmMainController.CurrCashier.GetCashierRight(AuthorityRight.jiesuan, true, this.FindForm()))
                    {
                        WindowsControl.ShowTextWindows(this.FindForm(), "无此权限无法进行操作");
                        return;
                    }
                    // This uses the same cart and grid test as the prepack branch, in the opposite
                    // order. Live lines with an empty grid cancel the trade. An empty cart with an
                    // empty grid returns without any message.
                    if (CurrUserLogin.CurrRetailProdInfo.Where(x => !x.IsDel).Count() > 0
                        && newRetailstProdView1.Rows <= 0
                        )
                    {
                        PosCalculate.TradeCancle();
                        return;
                    }
                    else if (CurrUserLogin.CurrRetailProdInfo.Where(x => !x.IsDel).Count() <= 0
                        && newRetailstProdView1.Rows <= 0
                        )
                    {
                        return;
                    }

                    // If any history pay detail is already marked IsPay 1, the whole history list
                    // is cleared, including entries not marked that way.
                    if (CurrUserLogin.CurrHistLsPayDetailEntityInfo.FindAll(x => x.IsPay == 1).Count() > 0)
                    {
                        CurrUserLogin.CurrHistLsPayDetailEntityInfo.Clear();
                    }

                    // A line counts only if it is neither deleted nor a refund, and also meets one
                    // of these: it is neither a package nor JHTG-coded; it is JHTG-coded and has
                    // specs; or it is a package with a spec priced above zero or an AddPrice above
                    // zero. Example: one JHTG-coded, non-package line with no specs gives a count
                    // of 0, so with rows in the grid the cart goes to JHTGCheckPayFinish. Refund
                    // lines never count, so a grid holding only refunds also takes this path.
                    if (CurrUserLogin.CurrRetailProdInfo.Where(x => !x.IsDel && !x.IsRefund
                        && (!(x.IsPackageRetail || !string.IsNullOrEmpty(x.JHTGCode))
                            || !(string.IsNullOrEmpty(x.JHTGCode) || x.GoodsSpecs == null || x.GoodsSpecs.Count <= 0)
                            || x.IsPackageRetail && (x.GoodsSpecs != null && x.GoodsSpecs.Count > 0 && x.GoodsSpecs.FindAll(spc => spc.price > 0).Count > 0 || x.AddPrice > 0)))//优惠商品
                        .Count() == 0 && newRetailstProdView1.Rows > 0)
                    {
                        // The handler returns right after JHTGCheckPayFinish, so the bill-number
                        // label update further down is skipped.
                        _frmMainController.JHTGCheckPayFinish(this.FindForm(), posMemberUtil);
                        return;
                    }
                    else if (_sign == (int)SalePaySign.STOP || _sign == (int)SalePaySign.WAIMAI || _sign == (int)SalePaySign.WAIMAIST)
                    {
                        // This branch serves the STOP, WAIMAI and WAIMAIST values of _sign. With
                        // IsTakeAway set the order is handled as takeaway; otherwise it goes
                        // through the normal payment window. Both ways end with the bill-number
                        // label update.
                        if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsTakeAway)
                        {
                            // Takeaway is refused when CheckOrderDetail reports a discount or
                            // promotion in the order lines.
                            if (CheckOrderDetail())
                            {
                                WindowsControl.ShowTextWindows(this.FindForm(), "当前下单明细中存在折扣或促销，当前订单不支持该功能");
                                return;
                            }

                            // An empty or null customer name means no delivery details have been
                            // entered. The dialog offers to settle directly (OK) or to enter
                            // details (any other result). Business "1" only changes the wording of
                            // the question.
                            if (CurrUserLogin.CurrSaleTradeInfo.CustName == "" || CurrUserLogin.CurrSaleTradeInfo.CustName == null)
                            {
                                FrmNewConfirmDialog d = new FrmNewConfirmDialog(true, true, false);
                                if (CurrUserLogin.Business == "1")
                                {
                                    d.SetInit("您尚未录入顾客外卖信息，请问该单是顾客自提不需外送的吗", "温馨提示", "直接结账", "录入信息", true, false, false, false, 10);
                                }
                                else
                                {
                                    d.SetInit("您尚未录入顾客外送信息，请问该单是顾客自提不需外送的吗", "温馨提示", "直接结账", "录入信息", true, false, false, false, 10);
                                }
                                DialogResult dialogResult_Ok_No = d.ShowDialog(this.FindForm());
                                d.Dispose();
                                if (dialogResult_Ok_No == DialogResult.OK)
                                {
                                    DialogResult dlr;
                                    // Before payment, each line with status N is moved to Y. Lines
                                    // in any other status keep it.
                                    for (int i = 0; i < CurrUserLogin.CurrRetailProdInfo.Count; i++)
                                    {
                                        if (CurrUserLogin.CurrRetailProdInfo[i].Status == (short)ReturnStatus.N)
                                        {
                                            CurrUserLogin.CurrRetailProdInfo[i].Status = (short)ReturnStatus.Y;
                                        }
                                    }
                                    belbebex.wpos.App.Components.PosPayOut.View.FrmNewPayMeony mFrmMask = null;
                                    try
                                    {
                                        // dlr starts as Cancel. hasVip and oldVipCode record the
                                        // trade's member state, using VipID above zero, before the
                                        // payment window can change it.
                                        dlr = DialogResult.Cancel;
                                        bool hasVip = CurrUserLogin.CurrSaleTradeInfo.VipID > 0;
                                        string oldVipCode = CurrUserLogin.CurrSaleTradeInfo.VipCode.ToString();
                                        try
                                        {
                                            if (mFrmMask.InvokeRequired)
                                            {
                                                _log.Info("FrmNewPayMeony窗体跨线程调用");
                                                mFrmMask.Invoke((MethodInvoker)delegate
                                                {
                                                    mFrmMask = FrmNewPayMeony.GetInstance(false, false, _frmMainController, false);
                                                    mFrmMask.posMemberUtil = posMemberUtil;
                                                    for (int i = 0; i < CurrUserLogin.CurrRetailProdInfo.Count; i++)
                                                    {
                                                        if (CurrUserLogin.CurrRetailProdInfo[i].Status == (short)ReturnStatus.N)
                                                        {
                                                            CurrUserLogin.CurrRetailProdInfo[i].Status = (short)ReturnStatus.Y;
                                                        }
                                                    }
                                                    dlr = mFrmMask.ShowDialog(this.FindForm());
                                                });
                                            }
                                            else
                                            {
                                                _log.Info("FrmNewPayMeony主线程调用");
                                                mFrmMask = FrmNewPayMeony.GetInstance(false, false, _frmMainController, false);
                                                mFrmMask.posMemberUtil = posMemberUtil;
                                                for (int i = 0; i < CurrUserLogin.CurrRetailProdInfo.Count; i++)
                                                {
                                                    if (CurrUserLogin.CurrRetailProdInfo[i].Status == (short)ReturnStatus.N)
                                                    {
                                                        CurrUserLogin.CurrRetailProdInfo[i].Status = (short)ReturnStatus.Y;
                                                    }
                                                }
                                                dlr = mFrmMask.ShowDialog(this.FindForm());
                                            }
                                        }
                                        catch (Exception exc1)
                                        {
                                            // If showing the payment window throws, a new instance
                                            // is requested with the last argument true, the
                                            // statuses are set again and the window is shown once
                                            // more. A second failure is not caught here; it
                                            // reaches the handler's outer catch, which only logs
                                            // it.
                                            _log.Error("FrmNewPayMeony窗体遇到异常，重新创建FrmNewPayMeony窗体", exc1);
                                            mFrmMask = FrmNewPayMeony.GetInstance(false, false, _frmMainController, true);
                                            mFrmMask.posMemberUtil = posMemberUtil;
                                            for (int i = 0; i < CurrUserLogin.CurrRetailProdInfo.Count; i++)
                                            {
                                                if (CurrUserLogin.CurrRetailProdInfo[i].Status == (short)ReturnStatus.N)
                                                {
                                                    CurrUserLogin.CurrRetailProdInfo[i].Status = (short)ReturnStatus.Y;
                                                }
                                            }
                                            dlr = mFrmMask.ShowDialog(this.FindForm());
                                        }
                                        // The trade counts as paid when the window returns OK or
                                        // Yes, or Cancel with an empty cart. The takeaway trade is
                                        // then finished, and the pending-order record is removed
                                        // by the same rules as in the prepack branch.
                                        if (dlr == DialogResult.OK || dlr == DialogResult.Yes || (dlr == DialogResult.Cancel && CurrUserLogin.CurrRetailProdInfo.Count == 0))
                                        {
                                            WaiMaiFinish();
                                            if (_retailProdInfo.Count < 1 && currentSum != null)//清除挂账呼叫的记录
                                            {
                                                RemainProdController controller = new RemainProdController();
                                                string delMsg;
                                                var re = controller.DelRemainProd(currentSum.ID, out delMsg);
                                                if (!re)
                                                {
                                                    string message = "挂账数据清除失败";
                                                    FrmNewConfirmDialog f = new FrmNewConfirmDialog(true, true, false);
                                                    f.SetInit(message, false, false);
                                                    f.ShowDialog(this.FindForm());
                                                    f.Dispose();
                                                }
                                                else
                                                {
                                                    RefreshPendingOrder();
                                                }
                                                currentSum = null;
                                            }
                                        }
                                        else if (dlr == DialogResult.No)
                                        {
                                            // No means the window was closed without paying. The
                                            // window's posMemberUtil is taken back and compared
                                            // with the member from before. The member on the cart
                                            // is then applied, replaced or cancelled to match.
                                            posMemberUtil = mFrmMask.posMemberUtil;
                                            if (hasVip)
                                            {
                                                // A returned member whose vipcode differs from
                                                // oldVipCode is applied through AfterVIPMember,
                                                // which returns the member button text in oldCode.
                                                // The cart body and the weighing widget are then
                                                // refreshed. With IsDoubleScreen 1, the customer
                                                // display gets the cart again.
                                                if (posMemberUtil.posMember != null && !oldVipCode.Equals(posMemberUtil.posMember.vipcode))
                                                {
                                                    posMemberUtil = mFrmMask.posMemberUtil;
                                                    if (posMemberUtil != null)
                                                    {
                                                        _log.Debug("结账窗体点击关闭后有会员返回且跟之前的不一样，在此执行AfterVIPMember");
                                                        string oldCode = "";
                                                        _frmMainController.AfterVIPMember(posMemberUtil, ref oldCode, ref _isPreVip);
                                                        topLeftView1.btnVip.BtnText = oldCode;
                                                        _log.Debug("【录入会员】-OK-1");

                                                        RefreshBodyData();
                                                        _log.Debug("【录入会员】-OK-2");
                                                        Components.PosTrade.Controller.FrmNewMainController.RefreshWeighingInformation(WeighingWidget, goodsBtn);
                                                        _log.Debug("【录入会员】-OK-3");
                                                        _log.Debug("结账窗体点击关闭后有会员返回且跟之前的不一样，在此执行AfterVIPMember完成");
                                                    } if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsDoubleScreen == 1)
                                                    {
                                                        CdsMaster.SendShoppingCartData(CurrUserLogin.CurrRetailProdInfo);
                                                    }
                                                }
                                                else if (posMemberUtil.posMember == null)
                                                {
                                                    // Here a member existed before but none came back.
                                                    // The member is cancelled and posMemberUtil becomes
                                                    // an empty instance. _isPreVip is set again from
                                                    // whether the trade still has a VipCode.
                                                    _log.Debug("结账窗体点击关闭后无会员返回但之前有会员，在此执行CancelVIPMember");

                                                    _frmMainController.CancelVIPMember();
                                                    RefreshBodyData();
                                                    posMemberUtil = new PosMemberUtil();
                                                    _isPreVip = !string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.VipCode);
                                                    topLeftView1.btnVip.BtnText = "录入会员";
                                                    _log.Debug("结账窗体点击关闭后无会员返回但之前有会员，在此执行CancelVIPMember完成");
                                                }
                                            }
                                            else
                                            {
                                                // If there was no member before, only a member
                                                // returned by the window is applied. If none came
                                                // back, the member state stays as it was.
                                                if (posMemberUtil.posMember != null)
                                                {
                                                    posMemberUtil = mFrmMask.posMemberUtil;
                                                    if (posMemberUtil != null)
                                                    {
                                                        _log.Debug("结账窗体点击关闭后有会员返回且之前没有会员，在此执行AfterVIPMember");
                                                        string oldCode = string.Empty;
                                                        _frmMainController.AfterVIPMember(posMemberUtil, ref oldCode, ref _isPreVip);
                                                        topLeftView1.btnVip.BtnText = oldCode;
                                                        _log.Debug("【录入会员】-OK-1");
                                                        RefreshBodyData();
                                                        _log.Debug("【录入会员】-OK-2");
                                                        Components.PosTrade.Controller.FrmNewMainController.RefreshWeighingInformation(WeighingWidget, goodsBtn);
                                                        _log.Debug("【录入会员】-OK-3");
                                                        _log.Debug("结账窗体点击关闭后有会员返回且之前没有会员，在此执行AfterVIPMember完成");
                                                    }
                                                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsDoubleScreen == 1)
                                                    {
                                                        CdsMaster.SendShoppingCartData(CurrUserLogin.CurrRetailProdInfo);
                                                    }
                                                }
                                            }
                                            // After the member handling, each line whose status is
                                            // not Q goes through UpdatePlu again, with the same
                                            // arguments used in the normal path.
                                            foreach (RetailProdInfo x in _retailProdInfo.FindAll(v => v.Status != (short)ReturnStatus.Q))
                                            {
                                                _frmMainController.UpdatePlu(x, true, false, true, true, true, "", false, this.FindForm(), false);
                                            }
                                        }
                                    }
                                    finally
                                    {
                                        // If the payment window was created, the customer address,
                                        // phone and name are cleared, whatever the window
                                        // returned. The next takeaway therefore starts without
                                        // these details.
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
                                    // In the details branch, FrmNewTakeOutInfo collects the
                                    // delivery info. Only an OK result leads to SaveOrder, which
                                    // reads the name, phone, address and time from the current
                                    // trade.
                                    FrmNewTakeOutInfo frmTakeOut = new FrmNewTakeOutInfo(false);
                                    frmTakeOut.SetInit();
                                    DialogResult dialogResult = frmTakeOut.ShowDialog(this.FindForm());
                                    frmTakeOut.Dispose();
                                    if (dialogResult == DialogResult.OK)
                                    {
                                        if (_tradeProdBC.SaveOrder(CurrUserLogin.CurrSaleTradeInfo.CustName, CurrUserLogin.CurrSaleTradeInfo.MobilePhone, CurrUserLogin.CurrSaleTradeInfo.Address, CurrUserLogin.CurrSaleTradeInfo.TakeAwayTime, PhoneWaiMaiPrintChuDa))
                                        {
                                            // After a successful save, IsTakeAway is switched off
                                            // in the loaded options.
                                            CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsTakeAway = false;

                                            //把订单与交易数据保存，然后取出对象调用打印方法，打印完成后要继续把交易保存的数据放回当前窗体的数据源(属性)中去
                                            TaskEx.LogExceptions(Task.Factory.StartNew(() =>
                                            {
                                                // The background task first records LsNo and
                                                // LastLsNo, then takes the print snapshot and starts
                                                // label printing in a separate task. It then resets
                                                // the trade and writes the two numbers back, so the
                                                // reset leaves them unchanged; it also sets the
                                                // customer name to an empty string.
                                                string oldLsNo = CurrUserLogin.CurrSaleTradeInfo.LsNo;
                                                string oldLastLsNo = CurrUserLogin.CurrSaleTradeInfo.LastLsNo;

                                                CurrUserLogin.CurrReadAllOpt.SetCurrPrintTradeInfo();
                                                TaskEx.LogExceptions(Task.Factory.StartNew(() => { printLable(); }));
                                                PosCalculate.TradeDataReset(false, true, CurrUserLogin.CurrNewRetailListProdView);
                                                CurrUserLogin.CurrSaleTradeInfo.LastLsNo = oldLastLsNo;
                                                CurrUserLogin.CurrSaleTradeInfo.LsNo = oldLsNo;
                                                CurrUserLogin.CurrSaleTradeInfo.CustName = "";

                                            }).ContinueWith(x =>
                                            {
                                                // The continuation runs on the UI synchronization
                                                // context captured when it was scheduled. The
                                                // confirmation text, WaiMaiFinish and the
                                                // customer-display clear therefore run on the UI
                                                // thread after the background task ends.
                                                if (CurrUserLogin.Business == "1")
                                                {
                                                    WindowsControl.ShowTextWindows(this.FindForm(), "已生成外卖订单");
                                                }
                                                else
                                                {
                                                    WindowsControl.ShowTextWindows(this.FindForm(), "已生成外送订单");
                                                }
                                                WaiMaiFinish();
                                                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsDoubleScreen == 1)
                                                {
                                                    CdsMaster.Clear();
                                                }

                                            }, TaskScheduler.FromCurrentSynchronizationContext()));
                                        }
                                        else
                                        {
                                            // A failed save shows a failure dialog, worded by
                                            // Business "1", and returns before the goods refresh
                                            // and the bill-label update.
                                            if (CurrUserLogin.Business == "1")
                                            {
                                                string message = "当前外卖订单创建失败！";
                                                var d1 = new FrmNewConfirmDialog(true, true, false);
                                                d1.SetInit(message, false, false);
                                                d1.ShowDialog(this.FindForm());
                                                d1.Dispose();
                                            }
                                            else
                                            {
                                                string message = "当前外送订单创建失败！";
                                                var d1 = new FrmNewConfirmDialog(true, true, false);
                                                d1.SetInit(message, false, false);
                                                d1.ShowDialog(this.FindForm());
                                                d1.Dispose();
                                            }
                                            return;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // When customer details are already present, the order is saved
                                // without any dialog. The same background print, reset and number
                                // restore follow as in the details branch.
                                if (_tradeProdBC.SaveOrder(CurrUserLogin.CurrSaleTradeInfo.CustName, CurrUserLogin.CurrSaleTradeInfo.MobilePhone, CurrUserLogin.CurrSaleTradeInfo.Address, CurrUserLogin.CurrSaleTradeInfo.TakeAwayTime, PhoneWaiMaiPrintChuDa))
                                {
                                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsTakeAway = false;
                                    TaskEx.LogExceptions(Task.Factory.StartNew(() =>
                                    {
                                        string oldLsNo = CurrUserLogin.CurrSaleTradeInfo.LsNo;
                                        string oldLastLsNo = CurrUserLogin.CurrSaleTradeInfo.LastLsNo;

                                        CurrUserLogin.CurrReadAllOpt.SetCurrPrintTradeInfo();
                                        TaskEx.LogExceptions(Task.Factory.StartNew(() => { printLable(); }));
                                        PosCalculate.TradeDataReset(false, true, CurrUserLogin.CurrNewRetailListProdView);
                                        CurrUserLogin.CurrSaleTradeInfo.LastLsNo = oldLastLsNo;
                                        CurrUserLogin.CurrSaleTradeInfo.LsNo = oldLsNo;

                                    }).ContinueWith(x =>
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
                                        if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsDoubleScreen == 1)
                                        {
                                            CdsMaster.Clear();
                                        }

                                    }, TaskScheduler.FromCurrentSynchronizationContext()));
                                }
                                else
                                {
                                    if (CurrUserLogin.Business == "1")
                                    {
                                        string message = "当前外卖订单创建失败！";
                                        var d1 = new FrmNewConfirmDialog(true, true, false);
                                        d1.SetInit(message, false, false);
                                        d1.ShowDialog(this.FindForm());
                                        d1.Dispose();
                                    }
                                    else
                                    {
                                        string message = "当前外送订单创建失败！";
                                        var d1 = new FrmNewConfirmDialog(true, true, false);
                                        d1.SetInit(message, false, false);
                                        d1.ShowDialog(this.FindForm());
                                        d1.Dispose();
                                    }
                                    return;
                                }
                            }
                            // This empty task exists only to queue its continuation on the UI
                            // context. The continuation refreshes the goods unless IsLaunchTable
                            // is set, and for _sign WAIMAI it closes the view with OK through
                            // CloseClick.
                            TaskEx.LogExceptions(Task.Factory.StartNew(() =>
                            {
                            }).ContinueWith(x =>
                            {
                                if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
                                {
                                    RefeshGoodAll();
                                }
                                if (_sign == (int)SalePaySign.WAIMAI)
                                {
                                    CloseClick?.Invoke(DialogResult.OK);
                                }
                            }, TaskScheduler.FromCurrentSynchronizationContext()));
                        }
                        else
                        {
                            // conti decides whether the payment window opens. It stays false only
                            // when a desk number was required and the number dialog was not
                            // confirmed.
                            bool conti = false;
                            // With IsEnterGuide on and no guide (null, or an id not above zero),
                            // the guide entry is opened. If there is still no guide afterwards,
                            // the click ends. An exception in this step is logged and checkout
                            // continues.
                            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsEnterGuide)
                            {
                                try
                                {
                                    if (CurrUserLogin.CurrReadAllOpt.CurrGuide == null || CurrUserLogin.CurrReadAllOpt.CurrGuide.id <= 0)
                                    {
                                        btnEnterGuide_Click(sender, e);
                                    }
                                    if (CurrUserLogin.CurrReadAllOpt.CurrGuide == null || CurrUserLogin.CurrReadAllOpt.CurrGuide.id <= 0)
                                    {
                                        return;
                                    }
                                }
                                catch (Exception ex)
                                {
                                    _log.Error("FinishPayment 发生错误", ex);
                                }
                            }
                            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsNeedDeskNum != 0
                                && string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.DeskNo) && CurrUserLogin.Business == "1")
                            {
                                // A desk number is asked for only when IsNeedDeskNum is non-zero,
                                // DeskNo is empty and Business is "1". The confirmed text comes
                                // back in the form's Tag.
                                FrmNewNumPutIn frmNum = new FrmNewNumPutIn(4);
                                if (frmNum.ShowDialog(this.FindForm()) == DialogResult.OK)
                                {
                                    string num = frmNum.Tag as string;
                                    CurrUserLogin.CurrSaleTradeInfo.DeskNo = num;
                                    conti = true;
                                }
                                frmNum.Dispose();
                            }
                            else
                            {
                                conti = true;
                            }
                            if (conti)
                            {
                                DialogResult dlr = DialogResult.Cancel;
                                // Here the earlier member comes from posMemberUtil rather than the
                                // trade's VipID. rowCopy is a deep copy of the lines, taken before
                                // their statuses change and used later to restore prices.
                                bool hasVip = posMemberUtil != null && posMemberUtil.posMember != null;
                                string oldVipCode = hasVip ? posMemberUtil.posMember.vipcode.ToString() : "";
                                var rowCopy = CurrUserLogin.CurrRetailProdInfo.DeepCopy();
                                for (int i = 0; i < CurrUserLogin.CurrRetailProdInfo.Count; i++)
                                {
                                    if (CurrUserLogin.CurrRetailProdInfo[i].Status == (short)ReturnStatus.N)
                                    {
                                        CurrUserLogin.CurrRetailProdInfo[i].Status = (short)ReturnStatus.Y;
                                    }
                                }
                                belbebex.wpos.App.Components.PosPayOut.View.FrmNewPayMeony mFrmMask = null;
                                try
                                {
                                    // The window is requested with the last argument false. If
                                    // showing it throws, it is requested again with true and shown
                                    // once; a second failure reaches the outer catch.
                                    mFrmMask = FrmNewPayMeony.GetInstance(false, false, _frmMainController, false);
                                    if (mFrmMask.InvokeRequired)
                                    {
                                        _log.Info("FrmNewPayMeony窗体跨线程调用");
                                        mFrmMask.Invoke((MethodInvoker)delegate
                                        {
                                            mFrmMask.posMemberUtil = posMemberUtil;
                                            dlr = mFrmMask.ShowDialog(this.FindForm());
                                        });
                                    }
                                    else
                                    {
                                        _log.Info("FrmNewPayMeony窗体主线程调用");
                                        mFrmMask.posMemberUtil = posMemberUtil;
                                        dlr = mFrmMask.ShowDialog(this.FindForm());
                                    }
                                }
                                catch (Exception exc1)
                                {
                                    _log.Error("FrmNewPayMeony窗体遇到异常，重新创建FrmNewPayMeony窗体", exc1);
                                    mFrmMask = FrmNewPayMeony.GetInstance(false, false, _frmMainController, true);
                                    mFrmMask.posMemberUtil = posMemberUtil;
                                    dlr = mFrmMask.ShowDialog(this.FindForm());
                                }
                                // OK, Yes, or Cancel with an empty cart count as settled, and
                                // SettlementRefresh runs. Retry first resets the trade data with
                                // CurrUserLogin.NewCommodity and then runs the same refresh.
                                if (dlr == DialogResult.OK || dlr == DialogResult.Yes || (dlr == DialogResult.Cancel && CurrUserLogin.CurrRetailProdInfo.Count == 0))
                                {
                                    SettlementRefresh();
                                }
                                else if (dlr == DialogResult.Retry)
                                {
                                    //还原回去
                                    PosCalculate.TradeDataReset(false, true, CurrUserLogin.CurrNewRetailListProdView, CurrUserLogin.NewCommodity);
                                    SettlementRefresh();
                                }
                                else if (dlr == DialogResult.No)
                                {
                                    // On No, every line with status Y is set back to N, which
                                    // reverses the N to Y step taken before the window opened.
                                    for (int i = 0; i < CurrUserLogin.CurrRetailProdInfo.Count; i++)
                                    {
                                        if (CurrUserLogin.CurrRetailProdInfo[i].Status == (short)ReturnStatus.Y)
                                        {
                                            CurrUserLogin.CurrRetailProdInfo[i].Status = (short)ReturnStatus.N;
                                        }
                                    }

                                    posMemberUtil = mFrmMask.posMemberUtil;
                                    if (hasVip)
                                    {
                                        if (posMemberUtil != null && posMemberUtil.posMember != null && !oldVipCode.Equals(posMemberUtil.posMember.vipcode))
                                        {
                                            posMemberUtil = mFrmMask.posMemberUtil;
                                            if (posMemberUtil != null)
                                            {
                                                _log.Debug("结账窗体点击关闭后有会员返回且跟之前的不一样，在此执行AfterVIPMember");
                                                string oldCode = "";
                                                // RestoreProd(rowCopy) restores the lines as they
                                                // were before payment. Only then is the new member
                                                // applied, so member pricing starts from the
                                                // original lines.
                                                _frmMainController.RestoreProd(rowCopy);//还原价格
                                                _frmMainController.AfterVIPMember(posMemberUtil, ref oldCode, ref _isPreVip);
                                                topLeftView1.btnVip.BtnText = oldCode;
                                                _log.Debug("【录入会员】-OK-1");

                                                RefreshBodyData();
                                                _log.Debug("【录入会员】-OK-2");
                                                Components.PosTrade.Controller.FrmNewMainController.RefreshWeighingInformation(WeighingWidget, goodsBtn);
                                                _log.Debug("【录入会员】-OK-3");
                                                _log.Debug("结账窗体点击关闭后有会员返回且跟之前的不一样，在此执行AfterVIPMember完成");
                                            }
                                            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsDoubleScreen == 1)
                                            {
                                                CdsMaster.SendShoppingCartData(CurrUserLogin.CurrRetailProdInfo);
                                            }
                                        }
                                        else if (posMemberUtil.posMember == null)
                                        {
                                            _log.Debug("结账窗体点击关闭后无会员返回但之前有会员，在此执行CancelVIPMember");

                                            // Prices are restored from rowCopy the same way before
                                            // the member is cancelled.
                                            _frmMainController.RestoreProd(rowCopy);
                                            _frmMainController.CancelVIPMember();
                                            RefreshBodyData();
                                            posMemberUtil = new PosMemberUtil();
                                            _isPreVip = !string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.VipCode);
                                            topLeftView1.btnVip.BtnText = "录入会员";
                                            _log.Debug("结账窗体点击关闭后无会员返回但之前有会员，在此执行CancelVIPMember完成");
                                        }
                                    }
                                    else
                                    {
                                        if (posMemberUtil.posMember != null)
                                        {
                                            posMemberUtil = mFrmMask.posMemberUtil;
                                            if (posMemberUtil != null)
                                            {
                                                _log.Debug("结账窗体点击关闭后有会员返回且之前没有会员，在此执行AfterVIPMember");
                                                string oldCode = string.Empty;
                                                _frmMainController.RestoreProd(rowCopy);//还原价格
                                                _frmMainController.AfterVIPMember(posMemberUtil, ref oldCode, ref _isPreVip);
                                                topLeftView1.btnVip.BtnText = oldCode;
                                                _log.Debug("【录入会员】-OK-1");
                                                RefreshBodyData();
                                                _log.Debug("【录入会员】-OK-2");
                                                Components.PosTrade.Controller.FrmNewMainController.RefreshWeighingInformation(WeighingWidget, goodsBtn);
                                                _log.Debug("【录入会员】-OK-3");
                                                _log.Debug("结账窗体点击关闭后有会员返回且之前没有会员，在此执行AfterVIPMember完成");
                                            }
                                            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsDoubleScreen == 1)
                                            {
                                                CdsMaster.SendShoppingCartData(CurrUserLogin.CurrRetailProdInfo);
                                            }
                                        }
                                    }
                                    // The Y to N pass runs again after the member handling, so any
                                    // line at Y at this point returns to N before UpdatePlu runs.
                                    for (int i = 0; i < CurrUserLogin.CurrRetailProdInfo.Count; i++)
                                    {
                                        if (CurrUserLogin.CurrRetailProdInfo[i].Status == (short)ReturnStatus.Y)
                                        {
                                            CurrUserLogin.CurrRetailProdInfo[i].Status = (short)ReturnStatus.N;
                                        }
                                    }

                                    // Finally, each line whose status is not Q goes through
                                    // UpdatePlu, the same as in the takeaway path.
                                    foreach (RetailProdInfo x in _retailProdInfo.FindAll(v => v.Status != (short)ReturnStatus.Q))
                                    {
                                        _frmMainController.UpdatePlu(x, true, false, true, true, true, "", false, this.FindForm(), false);
                                    }
                                }
                            }
                        }

                        // After either branch, the bill label is rewritten from the last four
                        // characters of LsNo. In return mode it is labelled as a return number and
                        // the colour is left alone; in other modes the colour is also reset to
                        // billNumberForeColor.
                        if (CurrUserLogin.Mstep == "退货")
                        {
                            topLeftView1.labBillNumberText = "退货单号： " + CurrUserLogin.CurrSaleTradeInfo.LsNo.Substring(CurrUserLogin.CurrSaleTradeInfo.LsNo.Length - 4, 4);
                        }
                        else
                        {
                            topLeftView1.BtnBillNumberForeColor = billNumberForeColor;
                            topLeftView1.labBillNumberText = "交易单号： " + CurrUserLogin.CurrSaleTradeInfo.LsNo.Substring(CurrUserLogin.CurrSaleTradeInfo.LsNo.Length - 4, 4);
                        }
                    }
                    else if (_sign == 1)
                    {
                        // The order is saved as type 3. If the save fails, the click stops here
                        // and the cart is kept. Otherwise ticket printing runs in the background
                        // and the customer display clear and the trade reset follow.
                        bool saved = _tradeProdBC.SaveSaleInfo(3, CurrUserLogin.CurrRetailProdInfo, posMemberUtil, 1, this.FindForm(), false);
                        if (!saved)
                        {
                            return;
                        }
                        // The customer display is cleared only after the save has succeeded.
                        Components.SystemSetting.CustomerDisplay.CustomerDisplay.CustomDisplayClear(false);
                        // The print snapshot is taken before TradeDataReset clears the trade, and
                        // printLD is started between the two.
                        CurrUserLogin.CurrReadAllOpt.SetCurrPrintTradeInfo();
                        if (saved)
                        {
                            TaskEx.LogExceptions(Task.Factory.StartNew(() => { printLD(); }));
                        }
                        PosCalculate.TradeDataReset(false, true, CurrUserLogin.CurrNewRetailListProdView);
                        // With IsDoubleScreen 1, the second screen is sent the cart as it stands
                        // after the reset.
                        if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsDoubleScreen == 1)
                        {
                            CdsMaster.SendShoppingCartData(CurrUserLogin.CurrRetailProdInfo);
                        }
                        // With BalanceAutoWeight on, the last scale weight is set to 0 after each
                        // placed order. An exception from that assignment is logged, and the view
                        // still closes.
                        if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceAutoWeight)
                        {
                            try
                            {
                                CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceLastWeight = 0;
                            }
                            catch (Exception ex)
                            {
                                _log.Error("btnPayOut_Click 发生错误", ex);
                            }
                        }
                        // After an order is placed and saved, the view is closed with OK.
                        CloseClick?.Invoke(DialogResult.OK);
                    }
                }
                catch (Exception ex)
                {
                    // Any exception in the non-prepack path ends up here and is only logged,
                    // together with the button text. Changes made before the failure are not
                    // undone.
                    _log.Error("点击了【" + info + "】按钮后发生异常", ex);
                }
            }
        }
    }
}
