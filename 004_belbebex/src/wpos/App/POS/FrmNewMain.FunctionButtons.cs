/*
 * Handles the function buttons on the POS main screen: member card refund, table number, head
 * count, opening the cash drawer, showing and cancelling the code-entry keyboard, prepack label
 * printing or settlement, and phone takeaway kitchen printing. Every handler reads the options in
 * CurrUserLogin.CurrReadAllOpt.PosOptPrm and writes the current trade in
 * CurrUserLogin.CurrSaleTradeInfo, so they act on one shared sale. Code entry runs as a pair:
 * CodeSaleView_Click shows a keyboard and sets _frmMainController.IsRealTime to true, and
 * btnCancelClick hides it and sets the flag back to false. When their sender is not null, they
 * raise OnClearGoods with 3 and 4. In prepack mode the payment button prints one label per product
 * and can switch the screen into trade mode.
 */
using log4net;
using Newtonsoft.Json;
using belbebex.core.db;
using belbebex.core.@extension;
using belbebex.core.mqtt.client;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.ui.Forms;
using belbebex.ui.metro.Controls;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.Components.FrmCommonUtil;
using belbebex.wpos.App.Components.PosCashier;
using belbebex.wpos.App.Components.PosKeyBoard;
using belbebex.wpos.App.Components.PosMain;
using belbebex.wpos.App.Components.PosMember.Until;
using belbebex.wpos.App.Components.PosMember.View;
using belbebex.wpos.App.Components.PosPrintUtil;
using belbebex.wpos.App.Components.PosPrintUtil.PosPrintModel;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Controller;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.POS.PosTableView;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Threading;
using System.Windows.Forms;
using PosPrintModel = belbebex.wpos.App.Components.PosPrintUtil.PosPrintModel;

namespace belbebex.wpos.App.POS
{
    public partial class FrmNewMain : UserControl
    {
        /// <summary>
        /// 点击【会员退卡】按钮
        /// </summary>
        public void btnMemberRefundCard_Click(object sender, EventArgs e)
        {
            // Every exception is caught and logged, so a failure never reaches the WinForms
            // message loop and the refund dialog simply does not appear.
            try
            {
                _log.Debug("点击了【会员退卡】按钮");
                // The permission check comes first, so a cashier without the refund right never
                // reaches the member check or the dialog.
                if (!CurrUserLogin.CurrentUserRight.GetCashierRight(AuthorityRight.huiyuantuika, false))
                {
                    WindowsControl.ShowTextWindows(this.FindForm(), "无此权限无法进行操作！");
                    return;
                }
                // A refund needs a member already entered on the current sale. Otherwise only a
                // message is shown.
                if (posMemberUtil.posMember == null)
                {
                    WindowsControl.ShowTextWindows(this.FindForm(), "当前未录入会员卡！");
                    return;
                }

                // The using block disposes the dialog on every path, including when ShowDialog
                // throws.
                using (var frm = new FrmNewMemberRefundCard(2, posMemberUtil.posMember))
                {
                    // Member data is reset only after the refund dialog confirms with OK.
                    // Cancelling leaves the sale and the screen unchanged.
                    if (frm.ShowDialog(this.FindForm()) == DialogResult.OK)
                    {
                        // Removes every member field from the current trade, so the sale goes on
                        // as a non-member sale.
                        CurrUserLogin.CurrSaleTradeInfo.VipID = 0;
                        CurrUserLogin.CurrSaleTradeInfo.VipCode = "";
                        // This runs after VipCode is set to "", so _isPreVip always ends up false
                        // here. Moving it above the previous line would copy the old member state.
                        this._isPreVip = !string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.VipCode);
                        CurrUserLogin.CurrSaleTradeInfo.VipName = "";
                        CurrUserLogin.CurrSaleTradeInfo.Address = "";
                        CurrUserLogin.CurrSaleTradeInfo.MobilePhone = "";
                        CurrUserLogin.CurrSaleTradeInfo.PhoneNo = "";
                        CurrUserLogin.CurrSaleTradeInfo.CustType = "0";
                        // The VIP button and the amount labels are reset in both product views
                        // (newRetailstProdView1 and newCommodity1), because either may be the one
                        // on screen.
                        this.topLeftView1.btnVip.BtnText = "录入会员";
                        this.newRetailstProdView1.LblOriginalAmount = "0.00";
                        this.newRetailstProdView1.LblDescAmount = "0.00";
                        this.newRetailstProdView1.SetCount(0m);
                        this.newCommodity1.btnVip.BtnText = "录入会员";
                        this.newCommodity1.LblOriginalAmount = "0.00";
                        this.newCommodity1.LblDescAmount = "0.00";
                        this.newCommodity1.SetCount(0m);
                        // Also clears the weighing widget's Tag and puts back its placement
                        // prompts, so no weighed item stays tied to the refunded member.
                        this.WeighingWidget.Tag = null;
                        this.WeighingWidget.GoodsCode = "稳定后点选商品";
                        this.WeighingWidget.GoodsName = "将商品放入秤盘";
                        // A new PosMemberUtil replaces the old one and drops the reference to the
                        // refunded member before the body is redrawn.
                        this.posMemberUtil = new PosMemberUtil();
                        RefreshBodyData();
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Error("点击了【会员退卡】按钮后发生异常", ex);
            }
        }
        /// <summary>
        /// 点击【桌台】按钮
        /// </summary>
        public void btnDeskNum_Click(object sender, EventArgs e)
        {
            try
            {
                _log.Debug("点击了【桌台】按钮");
                // In takeaway mode no number is asked for. The message differs by Business ("1"
                // gives 外卖, otherwise 外送) and by SerialMode 1, 2 or 3 (序号, 桌台 or 取餐号).
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsTakeAway)
                {
                    string tip = "";
                    if (CurrUserLogin.Business == "1")
                    {
                        if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SerialMode == 1) tip = "外卖状态无需输入序号";
                        else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SerialMode == 2) tip = "外卖状态无需输入桌台";
                        else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SerialMode == 3) tip = "外卖状态无需输入取餐号";                        
                    }
                    else
                    {
                        if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SerialMode == 1) tip = "外送状态无需输入序号";
                        else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SerialMode == 2) tip = "外送状态无需输入桌台";
                        else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SerialMode == 3) tip = "外送状态无需输入取餐号";
                    }
                    WindowsControl.ShowTextWindows(this.FindForm(), tip);
                }
                else
                {
                    // The entered table number comes back in the dialog's Tag as a string. On
                    // cancel, DeskNo keeps its old value. The dialog is disposed explicitly
                    // because no using block is used here.
                    var frmNumPutIn = new FrmNewNumPutIn(4/*请录入桌台号*/);
                    if (frmNumPutIn.ShowDialog(this.FindForm()) == DialogResult.OK)
                    {
                        string DeskNo = frmNumPutIn.Tag as string;
                        CurrUserLogin.CurrSaleTradeInfo.DeskNo = DeskNo;
                    }
                    frmNumPutIn.Dispose();
                }
            }
            catch (Exception ex)
            {
                _log.Error(ex);
            }
        }
        /// <summary>
        /// 点击【人数】按钮
        /// </summary>
        public void btnPeople_Click(object sender, EventArgs e)
        {
            // This handler has no try block, unlike its neighbours. The head count is read from
            // the dialog's Tag.
            var frmNumPutIn = new FrmNewNumPutIn(11/*请输入人数*/);
            if (frmNumPutIn.ShowDialog(this.FindForm()) == DialogResult.OK)
            {
                string people = frmNumPutIn.Tag as string;
                // Convert.ToInt32 turns a null string into 0, so a missing Tag sets PeopleAmount
                // to 0.
                CurrUserLogin.CurrSaleTradeInfo.PeopleAmount = Convert.ToInt32(people);
            }
            frmNumPutIn.Dispose();
        }
        /// <summary>
        /// 点击【开钱箱】按钮
        /// </summary>
        public void OpenCash_Click(object sender, EventArgs e)
        {
            _log.Debug("点击了【开钱箱】按钮");

            try
            {
                // Unlike the refund check, this call passes true and the owning form to
                // GetCashierRight.
                if (!CurrUserLogin.CurrentUserRight.GetCashierRight(AuthorityRight.kaiqianxiang, true, this.FindForm()))
                {
                    WindowsControl.ShowTextWindows(this.FindForm(), "无开钱箱权限，无法进行操作");
                    return;
                }

                // The drawer command runs on a background thread, so the click returns at once.
                // The operation is then passed to SaveDelete_Detail with an empty product list and
                // code 2 (开钱箱), tagged with the current LsNo, VipID and TableId.
                ShowYinLian();
                PosCalculate.SaveDelete_Detail(new List<RetailProdInfo>(), 2/*开钱箱*/, CurrUserLogin.CurrSaleTradeInfo.LsNo, CurrUserLogin.CurrSaleTradeInfo.VipID, CurrUserLogin.CurrSaleTradeInfo.TableId, false);
            }
            catch (Exception ex)
            {
                _log.Error("点【开钱箱】按钮后发生异常", ex);
            }
        }

        /// <summary>
        /// Sends the drawer or card-device command off the UI thread. BankPosType 0 opens the box
        /// through a print controller, and any other value goes through
        /// _frmMainController.OpenYinLian.
        /// </summary>
        private void ShowYinLian()
        {
            Thread thdYinLianSendCommand = new Thread(() =>
            {
                _log.DebugFormat("Thread start: '{0}'", "ShowYinLian");
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BankPosType == 0)
                {
                    // A local PosPrintController is created here rather than using the form's
                    // posPrintController field, so this worker thread does not share that
                    // instance.
                    PosPrintController posPrintController = new PosPrintController();
                    posPrintController.OpenTheBox(false);
                }
                else
                {
                    if (!_frmMainController.OpenYinLian())
                    {
                        // The error dialog is raised from the worker thread, so it is sent through
                        // SafeInvokeAndClose to run on the control's thread.
                        this.SafeInvokeAndClose(() =>
                        {
                            FrmHelper.ShowOkDialog(this.FindForm(), "请查看刷卡设备，按设备上的【取消】按钮恢复正常后重试！", false);
                        });
                    }
                }
                _log.DebugFormat("Thread end: '{0}'", "ShowYinLian");
            });
            // As a background thread it does not keep the process alive if the application exits
            // while the device call is still pending.
            thdYinLianSendCommand.IsBackground = true;
            thdYinLianSendCommand.Start();
        }

        /// <summary>
        /// 点击【码录入】按钮
        /// </summary>
        public void CodeSaleView_Click(object sender, EventArgs e)
        {
            try
            {
                _log.Debug("点击了【码录入】按钮");
                // In the expanded layout without table launch, the keyboard inside newCommodity1
                // is used and the method returns. The finally block still runs, so OnClearGoods(3)
                // is raised in this case too.
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsExpend && !CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
                {
                    this.newCommodity1.keyBoardAll1.Focus();
                    this.newCommodity1.keyBoardAll1.Visible = true;
                    this.newCommodity1.keyBoardAll1.txtCode.Focus();
                    return;
                }
                // Switches classification to real-time search before the search keyboard is shown
                // and its text cleared.
                ClearGoodsBody();
                this.keyBoardAllSearch.Visible = true;
                this.keyBoardAllSearch.txtCode.Text = "";
                this.pnlKeyBoardAll.Visible = true;
                // This must follow making pnlKeyBoardAll visible, because SetPnlRightBottom adds
                // the keyboard height only while the panel is visible.
                this.SetPnlRightBottom();
                this.keyBoardAllSearch.txtCode.Focus();
                _frmMainController.IsRealTime = true;
                this.pnlSearchGoods.Visible = false;
            }
            catch (Exception ex)
            {
                _log.Error("点击【码录入】后发生异常", ex);
            }
            finally
            {
                // Calls made in code with a null sender do not raise OnClearGoods. Only real
                // clicks notify listeners, with code 3.
                if (null != sender && null != OnClearGoods)
                {
                    OnClearGoods(this, 3);
                }
            }
        }

        /// <summary>
        /// 切换到实时搜索模式
        /// </summary>
        public void ClearGoodsBody()
        {
            this.newClassification1.SwitchRealTimeSearchMode(true);
        }
        /// <summary>
        /// 点击【码录入键盘取消】按钮
        /// </summary>

        public void btnCancelClick(object obj,bool isAiMode=false)
        {
            try
            {
                _log.DebugFormat("点击了【码录入键盘取消】按钮，obj={0}，isAiMode={1}", obj, isAiMode);
                // In AI mode with real-time search on, only the AI data is cleared. The keyboard
                // stays shown and IsRealTime stays true.
                if (isAiMode && _frmMainController.IsRealTime)
                {
                    _frmMainController._ClsProdController.ClearAiData();
                }
                else
                {
                    // Hides whichever keyboard the layout uses: the one inside newCommodity1 in
                    // the expanded layout, or else the search panel, which is followed by a
                    // recalculation of the bottom height.
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsExpend && !CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
                    {
                        this.newCommodity1.keyBoardAll1.Visible = false;
                    }
                    else
                    {
                        this.pnlKeyBoardAll.Visible = false;
                        this.pnlSearchGoods.Visible = true;
                        this.SetPnlRightBottom();
                    }
                    _frmMainController.IsRealTime = false;
                    // The main goods body is refreshed only after IsRealTime is set to false, so
                    // the refresh sees normal browsing mode.
                    RefreshMainGoodsBody();
                }
                // Clears the code box that is currently visible. Focus then goes to the box that
                // matches the layout, chosen by IsExpend.
                if (pnlSearchGoods.Visible)
                    txtCodeSaleView.Text = "";
                else
                    posBottomFunction1.txtPass.Text = "";
                this.keyBoardAllSearch.txtCode.Text = "";
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsExpend)
                {
                    this.posBottomFunction1.txtPass.Focus();
                }
                else
                {
                    this.txtCodeSaleView.Focus();
                }
            }
            catch (Exception ex)
            {
                _log.Error("点击【码录入键盘取消】按钮后发生异常", ex);
            }
            finally
            {
                // Same rule as in CodeSaleView_Click: listeners are notified only when obj is not
                // null, here with code 4.
                if (null != obj && null != OnClearGoods)
                {
                    OnClearGoods(this, 4);
                }
            }
        }
        /// <summary>
        /// SetPnlRightBottom
        /// </summary>
        private void SetPnlRightBottom()
        {
            // Forces the bottom bar visible at 78 pixels and sizes pnlRightBottom to hold it plus
            // the keyboard when that is visible. For example, a 300-pixel keyboard gives 378, and
            // a hidden keyboard gives 78.
            _log.Debug("底部功能条Visible：" + newTableBottomFunction1.Visible + "底部功能条Height：" + newTableBottomFunction1.Height);
            newTableBottomFunction1.Visible = true;
            newTableBottomFunction1.Height = 78;
            pnlRightBottom.Height = (pnlKeyBoardAll.Visible ? pnlKeyBoardAll.Height : 0) + newTableBottomFunction1.Height;
            _log.Info("底部功能条高度：" + pnlRightBottom.Height);
        }

        /// <summary>
        /// 点击【码录入键盘取消】按钮
        /// </summary>
        private void btnCancelClick(object obj,EventArgs e)
        {
            // Event-handler overload. It clears IsRealTime first and then calls the main overload
            // with isAiMode false, so the AI-only branch never runs from a click routed through
            // here.
            _frmMainController.IsRealTime = false;
            _log.DebugFormat("点击了【码录入键盘取消】按钮，obj={0}", obj);
            this.btnCancelClick(obj);
        }

        /// <summary>
        /// 打印(预包装模式下打印标签),结算
        /// </summary>
        private void btnPayOut_Click(object sender, EventArgs e)
        {
            // The same button prints labels when Mstep is "预包装" and settles the sale in every
            // other mode.
            if (CurrUserLogin.Mstep == "预包装")
            {
                #region 打印
                try
                {
                    _log.Debug("点击了【预包装模式下 打印 】按钮");
                    // With no products at all, only a prompt is shown. If products are held but
                    // the view shows no rows, the trade is cancelled through
                    // PosCalculate.TradeCancle instead of printing.
                    if (CurrUserLogin.CurrRetailProdInfo.Count <= 0 && newRetailstProdView1.Rows <= 0)
                    {
                        WindowsControl.ShowTextWindows(this.FindForm(), "请先选中预包装商品，再打印标签");
                        return;
                    }
                    else if (CurrUserLogin.CurrRetailProdInfo.Count > 0 && newRetailstProdView1.Rows <= 0)
                    {
                        PosCalculate.TradeCancle();
                        return;
                    }
                    if (string.IsNullOrEmpty(CurrUserLogin.CurrReadAllOpt.PosOptPrm.PrepackPrinterName))
                    {
                        WindowsControl.ShowTextWindows(this.FindForm(), "请先选择打印机，再打印标签");
                        return;
                    }
                    else if (CurrUserLogin.CurrReadAllOpt.PrintPlan.PosPrintPlans.FindAll(p => p.planname == CurrUserLogin.CurrReadAllOpt.PosOptPrm.PrepackPrintPlanName).FirstOrDefault() == null)
                    {
                        WindowsControl.ShowTextWindows(this.FindForm(), "打印方案已删除，请重新选择");
                        return;
                    }
                    // If ScanJudgement rejects the current PosOrderId, the method returns without
                    // printing.
                    if (!FrmNewMainController.ScanJudgement(this.FindForm(), CurrUserLogin.CurrSaleTradeInfo.PosOrderId))
                    {
                        return;
                    }
                    //检验目前的打印机状态
                    PrinterUtility.GetPrinterStatus(CurrUserLogin.CurrReadAllOpt.PosOptPrm.PrepackPrinterName);
                    //构建打印数据
                    List<RowInfo> rowInfos = new List<RowInfo>();
                    // Deleted lines are skipped. Every other line is checked against the barcode
                    // limit before anything prints, so the first item over the limit stops the
                    // whole batch.
                    foreach (var item in CurrUserLogin.CurrRetailProdInfo)
                    {
                        if (!item.IsDel)
                        {
                            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.isAmountCode)
                            {
                                string msg = "";
                                // Each amount limit has five digits, and the precision moves the
                                // decimal point: "0" gives 99999, "1" gives 9999.9, and any other
                                // value gives 999.99. For example, with precision "1" a total of
                                // 12345.6 fails.
                                switch (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BarCode13TotalPrecision)
                                {
                                    case "0":
                                        msg = item.Total > 99999m ? "最大金额不可超过99999" : string.Empty;
                                        break;
                                    case "1":
                                        msg = item.Total > 9999.9m ? "最大金额不可超过9999.9" : string.Empty;
                                        break;
                                    default:
                                        msg = item.Total > 999.99m ? "最大金额不可超过999.99" : string.Empty;
                                        break;
                                }
                                if (!string.IsNullOrEmpty(msg))
                                {
                                    FrmHelper.ShowOkDialog(this.FindForm(), msg, false);
                                    return;
                                }
                            }
                            else
                            {
                                string msg = "";
                                // Weight follows the same five-digit rule: "0" gives 99999, "1"
                                // gives 9999.9, "2" gives 999.99, and any other value gives
                                // 99.999. For example, with precision "2" a quantity of 1000
                                // fails.
                                switch (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BarCode13WeightPrecision)
                                {
                                    case "0":
                                        msg = item.Quantity > 99999m ? "最大重量不可超过99999" : string.Empty;
                                        break;
                                    case "1":
                                        msg = item.Quantity > 9999.9m ? "最大重量不可超过9999.9" : string.Empty;
                                        break;
                                    case "2":
                                        msg = item.Quantity > 999.99m ? "最大重量不可超过999.99" : string.Empty;
                                        break;
                                    default:
                                        msg = item.Quantity > 99.999m ? "最大重量不可超过99.999" : string.Empty;
                                        break;
                                }
                                if (!string.IsNullOrEmpty(msg))
                                {
                                    FrmHelper.ShowOkDialog(this.FindForm(), msg, false);
                                    return;
                                }
                            }
                            // One label row per product line, each printed once.
                            RowInfo row = new RowInfo() { GoodsId = item.GoodsId.ToString(), RetailProdInfo = item, PrintCount = 1 };
                            rowInfos.Add(row);
                        }

                    }
                    //找出模板
                    PosPrintPlan posPrintPlan = CurrUserLogin.CurrReadAllOpt.PrintPlan.PosPrintPlans.FirstOrDefault(p => p.planname == CurrUserLogin.CurrReadAllOpt.PosOptPrm.PrepackPrintPlanName);

                    //构造打印机
                    PosPrintModel.PosPrintInfo posPrinter = new PosPrintModel.PosPrintInfo
                    {
                        PrintID = Guid.NewGuid().ToString(),
                        PrintName = CurrUserLogin.CurrReadAllOpt.PosOptPrm.PrepackPrinterName,
                        PrintType = (int)CurrUserLogin.CurrReadAllOpt.PosOptPrm.PrepackPrintInfo.PrinterType,
                        UsbPath = CurrUserLogin.CurrReadAllOpt.PosOptPrm.PrepackPrintInfo.PrinterPath,
                        PaperType = 0
                    };

                    // Unlike ShowYinLian, this uses the form's posPrintController field.
                    posPrintController.PrintTagInfo(posPrinter, posPrintPlan, rowInfos, null);
                    // Unless continuous prepack is enabled, one print ends prepack mode. Mstep
                    // becomes "交易", TradeFlag becomes "T", and the payment buttons change to 结账
                    // with CtlName "jiezhang".
                    if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IfContinuousPrepack)
                    {
                        WindowsControl.ShowTextWindows(this.FindForm(), "开始进入销售状态");
                        CurrUserLogin.Mstep = "交易";
                        topLeftView1.BtnBillNumberForeColor = billNumberForeColor;
                        // Shows only the last four characters of LsNo. For example, an LsNo ending
                        // in 0123 is shown as "交易单号： 0123".
                        topLeftView1.labBillNumberText = "交易单号： " + CurrUserLogin.CurrSaleTradeInfo.LsNo.Substring(CurrUserLogin.CurrSaleTradeInfo.LsNo.Length - 4, 4);
                        newCommodity1.btnTransactionStatus.Text = "交易单号：";
                        CurrUserLogin.CurrSaleTradeInfo.TradeFlag = "T";
                        posBottomFunction1.SetBtnPaymentText(new string[] { "结账" });
                        posBottomFunction1.btnPayMoney.CtlName = "jiezhang";
                        newTableBottomFunction1.SetBtnPaymentText(new string[] { "结账" });
                    }
                    // When CanOtherFun(false) returns false, the held lines are first sent with
                    // code 7 (清空订单) and then cleared. The list is cleared even if that call fails,
                    // because the failure is only logged.
                    if (!PosCalculate.CanOtherFun(false))
                    {
                        //用结算按钮已经将数据传入后台，需要先清空数据
                        try
                        {
                            if (_retailProdInfo.Count > 0)
                            {
                                PosCalculate.SaveDelete_Detail(_retailProdInfo, 7/*清空订单*/, CurrUserLogin.CurrSaleTradeInfo.LsNo, CurrUserLogin.CurrSaleTradeInfo.VipID, CurrUserLogin.CurrSaleTradeInfo.TableId, false);
                            }
                        }
                        catch (Exception ex)
                        {
                            _log.Error("清空数据传入后台发生故障", ex);
                        }

                        _retailProdInfo.Clear();
                        UpdatePlu();
                    }
                    //只有进入挂账清零状态才进入
                    if (_retailProdInfo.Count < 1 && currentSum != null)
                    {
                        RemainProdController remainProdController = new RemainProdController();
                        string errMsg;
                        // On failure a confirm dialog reports it. On success the pending-order
                        // list is refreshed. In both cases currentSum is reset to null.
                        if (!remainProdController.DelRemainProd(currentSum.ID, out errMsg))
                        {
                            string message = "挂账数据清除失败";
                            var frmConfirmDialog = new FrmNewConfirmDialog(true);
                            frmConfirmDialog.SetInit(message, false);
                            frmConfirmDialog.ShowDialog(this.FindForm());
                            frmConfirmDialog.Dispose();
                        }
                        else
                        {                            
                            //刷新挂单列表
                            RefreshPendingOrder();
                        }
                        currentSum = null;
                    }
                }
                catch (Exception ex)
                {
                    _log.Error("预包装模式下打印发生错误", ex);
                }
                #endregion
            }
            else
            {
                _log.Debug("点击了【结算】按钮");

                // Any mode other than prepack settles the sale through PayOut with the Settle
                // table status passed as an int.
                this.PayOut(false, (int)Components.PosTableView.PosTableModel.TableStatus.orderStatus.Settle);
            }
        }

        /// <summary>
        /// Sends a phone takeaway order to kitchen printing. The details are converted to an object
        /// list because ChudaOrder takes List&lt;object&gt;. Errors are logged and not rethrown.
        /// </summary>
        public void PhoneWaiMaiPrintChuDa(PosOrderInfo posOrderInfo, List<PosOrderDetail> posOrderDetails)
        {
            try
            {
                var objList = posOrderDetails.ConvertAll(x => (object)x);
                posPrintController.ChudaOrder(posOrderInfo, objList, 1, false);
            }
            catch (Exception ex)
            {
                _log.Error("打印电话外卖厨打单出错。", ex);
            }
        }

        
    }
}
