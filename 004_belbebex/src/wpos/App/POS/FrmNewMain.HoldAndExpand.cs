/*
 * Parks the current cart as a pending order, recalls pending orders into the cart, and switches
 * the checkout screen between the split layout and the expanded commodity layout. A park request
 * passes the return-mode check and right "141", then RemainProd has the controller store the cart,
 * resets the member and amount displays on both product views, and deletes the record that had
 * been recalled. Recalling goes through btn_TakeOrderMove, either straight from a pending-order
 * button or through the details dialog opened by "更多". The field currentSum records which pending
 * record is loaded in the cart, and IsExpend chooses which product view is treated as the cart.
 * The two layout handlers flip IsExpend, save it as an option and change the serial-port weight
 * subscription. ResortFuncBtns then binds the shortcut buttons to whichever bottom panel is
 * visible.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.pos.ui.UserControls;
using belbebex.wpos.App.Components.PosTrade.Controller;
using belbebex.wpos.App.POS.POSMain;
using belbebex.ui.metro.Controls;
using belbebex.wpos.App.Properties;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.model.orderdb.table;
using belbebex.pos.ui.Controls;
using belbebex.pos.utils;
using belbebex.core.tts;
using belbebex.wpos.App.Components;
using belbebex.wpos.App.Components.PosMain;
using belbebex.wpos.App.Components.SystemSetting.CustomerDisplay;
using belbebex.wpos.App.Components.SystemSetting;
using belbebex.pos.ui.Forms;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.core.mvc;
using belbebex.pos.model.cashierdb;
using belbebex.wpos.App.Components.ComSerialPort;
using belbebex.wpos.App.Components.PosMember;
using belbebex.wpos.App.Components.PosMember.Until;
using belbebex.wpos.App.POS.PosMember.Controller;
using belbebex.wpos.App.POS.PosTrade;
using belbebex.wpos.App.POS.PosTableView;
using belbebex.wpos.App.Components.PosConfig;
using belbebex.pos.model.orderdb;

using log4net;
using belbebex.wpos.App.Components.Interfaces;
using PosConfigUtil = belbebex.wpos.App.Components.PosConfig.PosConfigUtil;

namespace belbebex.wpos.App.POS
{
    public partial class FrmNewMain : UserControl
    {
        /// <summary>
        /// 挂单按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRemainProd_Click(object sender, EventArgs e)
        {
            // The handler can also be raised with a sender that is not a BtnEx; in that case only
            // the log line is skipped.
            if (sender is BtnEx)
            {
                _log.Debug("点击了【" + ((BtnEx)sender).Text + "】按钮");
            }

            try
            {
                // Return mode is checked before the right, so in return mode no right prompt
                // appears.
                if (CurrUserLogin.Mstep == "退货")
                {
                    WindowsControl.ShowTextWindows(FindForm(), "退货模式不允许挂单");
                    return;
                }
                // Right "141" guards parking. The same code guards recalling from a specific
                // button in btn_TakeOrderMove. The denial dialog is modal and is disposed before
                // returning.
                if (!CurrUserLogin.CurrentUserRight.GetCashierRight("141", true, FindForm()))
                {
                    string text = "无此权限，不能进行此操作！";
                    FrmNewConfirmDialog frmNCD1 = new FrmNewConfirmDialog(true, true, false);
                    frmNCD1.SetInit(text, false, false);
                    frmNCD1.ShowDialog(FindForm());
                    frmNCD1.Dispose();
                    return;
                }
                RemainProd();
            }
            catch (Exception exp)
            {                
                // Failures while parking are only logged, so the cashier gets no message for them.
                _log.Error("点击【挂单】后发生异常",exp);
            }
        }

        /// <summary>
        /// 挂单
        /// </summary>
        /// <param name="showTip">是否弹出提示</param>
        private void RemainProd(bool showTip = true)
        {
            // The row count is read once, before parking, and decides the final branch. Above zero
            // it shows success and refreshes the body; zero falls through to opening the
            // pending-order list.
            int index;
            // In the expanded layout newCommodity1 holds the cart; otherwise newRetailstProdView1
            // does.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsExpend)
            {
                index = newCommodity1.RowIndex;
            }
            else
            {
                index = newRetailstProdView1.Rows;
            }

            // The controller is asked to park only when the active view has at least one row.
            if ((newRetailstProdView1.Rows > 0 && !CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsExpend) || (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsExpend && newCommodity1.RowIndex > 0))
            {
                // The RNo of the loaded pending record is passed on, or 0 when the cart was not
                // recalled. RNo is converted with Convert.ToInt32.
                int rNo = 0;
                if (currentSum != null)
                {
                    rNo = Convert.ToInt32(currentSum.RNo);
                }

                _frmMainController.RemainProd(FindForm(), rNo);

                #region 会员
                //清空会员信息
                topLeftView1.btnVip.BtnText = "录入会员";
                // Totals and counts are reset on both views, so whichever layout is shown next
                // starts at 0.00.
                newRetailstProdView1.LblOriginalAmount = "0.00";
                newRetailstProdView1.LblDescAmount = "0.00";
                newRetailstProdView1.SetCount(0);
                newCommodity1.btnVip.BtnText = "录入会员";
                newCommodity1.LblOriginalAmount = "0.00";
                newCommodity1.LblDescAmount = "0.00";
                newCommodity1.SetCount(0);

                // The scale widget goes back to its prompt texts, and its Tag is cleared so no
                // product stays tied to it.
                WeighingWidget.Tag = null;
                WeighingWidget.GoodsCode = "稳定后点选商品";
                WeighingWidget.GoodsName = "将商品放入秤盘";


                //更改收银模式
                if (CurrUserLogin.Mstep == "预包装")
                {
                    posBottomFunction1.SetBtnPaymentText(new[] { "打印" });
                }
                else
                {
                    posBottomFunction1.SetBtnPaymentText(new[] { "结账" });
                    posBottomFunction1.btnPayMoney.CtlName = "jiezhang";
                    newTableBottomFunction1.SetBtnPaymentText(new[] { "结账" });
                }
                // A fresh PosMemberUtil replaces the previous member helper along with the member
                // fields cleared below.
                posMemberUtil = new PosMemberUtil();
                //清空销售信息中的会员信息
                CurrUserLogin.CurrSaleTradeInfo.CustType = "0";
                CurrUserLogin.CurrSaleTradeInfo.VipID = 0;
                CurrUserLogin.CurrSaleTradeInfo.VipCode = "";
                _isPreVip = !string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.VipCode);
                CurrUserLogin.CurrSaleTradeInfo.VipName = "";
                CurrUserLogin.CurrSaleTradeInfo.Address = "";
                CurrUserLogin.CurrSaleTradeInfo.MobilePhone = "";
                CurrUserLogin.CurrSaleTradeInfo.PhoneNo = "";

                #endregion
            }

            // This block runs even when the cart was empty. The loaded record is deleted and
            // currentSum is cleared whether or not the delete succeeded. A failed delete is only
            // reported when showTip is true, and recall calls this method with showTip false.
            if (currentSum != null)
            {
                var rpc = new RemainProdController();
                if (!rpc.DelRemainProd(currentSum.ID, out var err) && showTip)
                {
                    string msg = "挂账数据清除失败";
                    FrmNewConfirmDialog frmNCD1 = new FrmNewConfirmDialog(true, true, false);
                    frmNCD1.SetInit(msg, false, false);
                    frmNCD1.ShowDialog(FindForm());
                    frmNCD1.Dispose();
                }
                currentSum = null;
            }
           
            // The pending list is refreshed on both outcomes, so the buttons match the stored
            // records.
            RefreshPendingOrder();
            if (index > 0)
            {
                if (showTip)
                {
                    WindowsControl.ShowTextWindows(FindForm(), "挂账成功");
                }
                RefreshBodyData();
                //新增清除双屏商品信息
                CustomerDisplay.CustomDisplayClear(false);
                _log.Debug("【挂单】结束");
            }
            else
            {
                //删除后点击键盘区，更新列表
                Control[] controls = topLeftView1.panelLendingInformation.Controls.Find("btnMore", true);
                if (controls.Count() > 0)
                {
                    btn_TakeOrderMove((ImageButton)controls[0], EventArgs.Empty);
                }
                else
                {
                    if (showTip)
                    {
                        WindowsControl.ShowTextWindows(FindForm(), "请先选择商品，再挂单");
                    }

                }
            }
        }

        /// <summary>
        /// 取单事件
        /// </summary>
        /// <param name="sender">按钮信息</param>
        /// <param name="e"></param>
        private void btn_TakeOrderMove(object sender, EventArgs e)
        {
            // For a specific pending-order button, Tag carries its RSum. The "更多" path reads the
            // record from the details dialog instead.
            var btn = sender as ImageButton;
            var tag = btn.Tag as RSum;
            _log.Debug("点击了【" + btn.Text + "】按钮");
            // Unlike the park handler, this check sits outside the try block.
            if (CurrUserLogin.Mstep == "退货")
            {
                WindowsControl.ShowTextWindows(FindForm(), "退货模式不允许挂单");
                return;
            }
            try
            {
                // The "更多" button skips the right check. Specific order buttons require right
                // "141" before anything else runs.
                if (btn.Text != "更多" && !CurrUserLogin.CurrentUserRight.GetCashierRight("141", true, FindForm()))
                {
                    string text = "无此权限，不能进行此操作！";
                    FrmNewConfirmDialog frmNCD1 = new FrmNewConfirmDialog(true, true, false);
                    frmNCD1.SetInit(text, false, false);
                    frmNCD1.ShowDialog(FindForm());
                    frmNCD1.Dispose();
                    return;
                }

                // Before switching orders, a cart that came from a pending record is written back
                // to that record through UpdateProd.
                if (_retailProdInfo.Count > 0)
                {
                    if (currentSum != null)
                    {
                        _frmMainController.UpdateProd(currentSum);
                    }
                }

                // When there are no pending orders the method returns at once, which also skips
                // the focus handling at the end.
                if (_frmMainController.HaveRemainProd() <= 0)
                    return;

                if (btn.Text != "更多")
                {
                    if (_retailProdInfo.Count > 0)
                    {
                        // The prompt appears only when the cart holds goods and the chosen record
                        // is not the one already loaded. On OK, RemainProd(false) parks the cart
                        // silently and clears currentSum; on Cancel nothing is loaded.
                        if (currentSum == null || currentSum.ID != tag.ID)
                        {
                            using (FrmCustomDialog frm = new FrmCustomDialog("购物车存在商品，取单后购物车商品将自动挂单，是否继续取单？",
                                "温馨提示",
                                "确认",
                                "取消"))
                            {
                                frm.StartPosition = FormStartPosition.CenterScreen;
                                if (frm.ShowDialog(this) == DialogResult.OK)
                                    RemainProd(false);
                                else
                                    return;
                            }
                        }
                    }

                    FrmNewRemainProd frmRemain = null;
                    try
                    {
                        // The form receives both product views and the chosen record. currentSum
                        // is set only after InitPage succeeds.
                        frmRemain = new FrmNewRemainProd(newCommodity1, newRetailstProdView1, tag.ID, tag);
                        // If InitPage fails, the error is shown and the method returns early,
                        // leaving currentSum as it was. The finally block still disposes the form.
                        if (!frmRemain.InitPage(out var error, false))
                        {
                            FrmNewConfirmDialog frmNCD1 = new FrmNewConfirmDialog(true, true, false);
                            frmNCD1.SetInit(error, false, false);
                            frmNCD1.ShowDialog(FindForm());
                            frmNCD1.Dispose();
                            return;
                        }
                        currentSum = tag;

                        // After loading, the last cart line is pushed through UpdatePlu and
                        // SetPosWeigh runs. Member info is then restored from the trade info's
                        // VipID. The goods list is redrawn only when the controller is not in
                        // real-time mode.
                        _frmMainController.UpdatePlu(_retailProdInfo.LastOrDefault(), false, false, false, true, true, "", false, FindForm(), false, false, false);
                        //自动计算需补差价的单据
                        _frmMainController.SetPosWeigh();
                        SetVipInfo(CurrUserLogin.CurrSaleTradeInfo.VipID);
                        if (!_frmMainController.IsRealTime)
                        {
                            RefreshGoodsShow();
                        }
                        UpdateDoubleScreenInformation(frmRemain.isTotal, null);
                        newRetailstProdView1.Focus();
                    }
                    finally
                    {
                        if (frmRemain != null)
                        {
                            frmRemain.Dispose();
                        }
                    }
                }
                else
                {
                    // The details dialog receives the RNo of the loaded record, or 0 when the cart
                    // was not recalled, so it knows which order is current.
                    int rNo = 0;
                    if (currentSum != null)
                    {
                        rNo = Convert.ToInt32(currentSum.RNo);
                    }

                    using (FrmNewRemainProdDetails frmRemainDetails = new FrmNewRemainProdDetails(_frmMainController, rNo))
                    {
                        // After a record is loaded from the dialog, the grid is rebound and the
                        // totals are recomputed. For example, with TotalAmount 100, DscTotal 5 and
                        // AutoDscTotal 3, the original label is 105.00, the discount label is 8.00
                        // and the payable amount is 97. The sent RSum y becomes currentSum.
                        frmRemainDetails.OnSureEvent += (x, y) =>
                        {
                            try
                            {
                                newRetailstProdView1.SetBindingSource("",false);

                                decimal MMjDescTotal = 0;
                                decimal TotalAmount = 0;
                                decimal MMJDscTotal = 0;
                                newRetailstProdView1.GetCurrTotal(ref MMjDescTotal, ref TotalAmount, ref MMJDscTotal);                               
                                PosCalculate.CalTotal(true, CurrUserLogin.CurrRetailProdInfo, true, false, true);
                                //计算总金额
                                newRetailstProdView1.LblOriginalAmount = (CurrUserLogin.CurrSaleTradeInfo.DscTotal + TotalAmount).ToString("0.00");
                                TotalAmount = TotalAmount - CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal;
                                //计算减去的金额                              
                                newRetailstProdView1.LblDescAmount = (CurrUserLogin.CurrSaleTradeInfo.DscTotal + CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal).ToString("0.00");
                                //计算应收金额
                                CurrUserLogin.CurrSaleTradeInfo.PaymentTotalAmount = TotalAmount;
                                UpdateDoubleScreenInformation(TotalAmount, null);
                                currentSum = y;
                            }
                            catch (Exception exp)
                            {
                                throw exp;
                            }
                        };
                        // y is the ID of the cancelled record. If it is the record loaded in the
                        // cart, the cart is cleared through btnQingKong_Click with null arguments;
                        // in every case the pending list is then refreshed.
                        frmRemainDetails.OnCancelEvent += (x, y) =>
                        {
                            try
                            {
                                if (!string.IsNullOrWhiteSpace(y) && currentSum != null && y == currentSum.ID)
                                {
                                    btnQingKong_Click(null, null);
                                }

                                RefreshPendingOrder();
                            }
                            catch (Exception exp)
                            {
                                throw exp;
                            }
                        };
                        // The dialog asks before loading the record numbered x. The answer is 0
                        // when x equals the non-zero RNo of the loaded record, so no prompt
                        // appears. It is -1 when the cashier cancels parking the current cart. It
                        // is 1 when the cart is empty or was parked after OK. For example, with
                        // currentSum.RNo "3", x = 3 gives 0, while x = 5 with goods in the cart
                        // shows the prompt.
                        frmRemainDetails.AskForSure += x =>
                        {
                            if (_retailProdInfo.Count > 0)
                            {
                                int newRno = x;
                                int currentRno = 0;
                                if (currentSum != null)
                                {
                                    currentRno = Convert.ToInt32(currentSum.RNo);
                                }

                                if (currentRno != 0 && currentRno == newRno)
                                    return 0;
                                using (FrmCustomDialog frm = new FrmCustomDialog(
                                    "购物车存在商品，取单后购物车商品将自动挂单，是否继续取单？",
                                    "温馨提示",
                                    "确认",
                                    "取消"))
                                {
                                    frm.StartPosition = FormStartPosition.CenterScreen;
                                    if (frm.ShowDialog(this) == DialogResult.OK)
                                        RemainProd(false);
                                    else
                                        return -1;
                                }
                                return 1;
                            }
                            else
                                return 1;
                        };

                        // On OK the same post-load steps as the direct path run. The list refresh
                        // and a payment caption carrying the payable amount follow; the dialog's
                        // Tag holds the chosen RSum.
                        if (frmRemainDetails.ShowDialog(FindForm()) == DialogResult.OK)
                        {
                            _frmMainController.UpdatePlu(_retailProdInfo.LastOrDefault(), false, false, false, true, true, "", false, FindForm(), false, false, false);
                            //自动计算需补差价的单据
                            _frmMainController.SetPosWeigh();
                            tag = frmRemainDetails.Tag as RSum;

                            SetVipInfo(CurrUserLogin.CurrSaleTradeInfo.VipID);

                            if (!_frmMainController.IsRealTime)
                            {
                                RefreshGoodsShow();
                            }

                            RefreshPendingOrder();
                            posBottomFunction1.SetBtnPaymentText(CurrUserLogin.CurrReadAllOpt.PosOptPrm
                                    .IsTakeAway
                                    ? "下单 "
                                    : "结账 ",
                                CurrUserLogin.CurrSaleTradeInfo.PaymentTotalAmount.ToString("0.00"));
                            newRetailstProdView1.Focus();
                        }
                        // This runs whether or not the dialog returned OK. The label shows the
                        // last four characters of LsNo, so "A12345678" shows "5678".
                        topLeftView1.labBillNumberText = $"交易单号：{CurrUserLogin.CurrSaleTradeInfo.LsNo.Substring(CurrUserLogin.CurrSaleTradeInfo.LsNo.Length - 4, 4)}";
                    }
                }

                // After either path, if any non-deleted line has a JHTGCode,
                // JHTGPowerDownSave(false) is called.
                if (CurrUserLogin.CurrRetailProdInfo.FindAll(x => !x.IsDel && !string.IsNullOrEmpty(x.JHTGCode)).Count > 0)
                {
                    _frmMainController.JHTGPowerDownSave(false);
                }

                //（预包装）每次收银新增按钮失焦，重新聚焦在合计金额的值
                if (CurrUserLogin.Mstep == "预包装")
                {
                    posBottomFunction1.SetBtnPaymentText(new[] { "打印" });
                }
                // The list grid gets focus first. In the expanded layout newCommodity1's grid
                // takes it next, so the visible cart ends up focused.
                newRetailstProdView1.ProdGridView.Focus();
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsExpend)
                {
                    newCommodity1.ProdGridView.Focus();
                }
            }
            catch (Exception exp)
            {
                _log.Error("点击【取单】后发生异常",exp);
            }
        }

        #region 点击展开和点击横屏返回按钮事件

        /// <summary>
        /// 点击展开按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExtension_Click(object sender, EventArgs e)
        {
            _log.Debug("点击了【点击展开】");
            try
            {
                // Expanding hides both side panels and docks newCommodity1 to fill pnlClient.
                // Setting IsExpend switches every IsExpend check in this class over to
                // newCommodity1.
                pnlLeft.Visible = false;
                pnlRight.Visible = false;
                newCommodity1.Dock = DockStyle.Fill;
                newCommodity1.Visible = true;
                pnlClient.Controls.Add(newCommodity1);

                CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsExpend = true;
                _frmMainController.IsRealTime = false;
                // 假如是富勒功能的话，退订端口
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.WeighingArea != PosWeighingArea.WeighingArea.DEF &&
                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.WeighingArea != PosWeighingArea.WeighingArea.FULLERJD)
                {
                    // Only weighing areas other than DEF and FULLERJD drop the weight handler
                    // here.
                    ComPortHelper.Instance.ReceiveWeightChanged -= ComPortHelper_ReceiveWeightChanged;
                }
                // A failed save is only logged. The layout change still holds for this session,
                // but the stored option keeps its old value.
                try
                {
                    _posConfigBc.SaveOpt("IsExpend", "1");
                }
                catch (Exception exp)
                {
                    _log.Error("btnExtension_Click 发生错误", exp);
                }

                // pnlFunction must be visible before ResortFuncBtns, because that method picks the
                // target panel by pnlFunction.Visible.
                this.pnlFunction.Visible = true;
                this.newTableBottomFunction1.Visible = false;
                ResortFuncBtns();
                pnlRightBottom.Height = pnlKeyBoardAll.Height;
                // The pay caption comes from the cart amount when any line is not deleted; a
                // missing or fully deleted cart shows 0.
                if (CurrUserLogin.CurrRetailProdInfo != null)
                {
                    if (CurrUserLogin.CurrRetailProdInfo.FindAll(x => !x.IsDel).Count > 0)
                    {
                        _frmMainController.RefreshShoppingCartAmount();
                    }
                    else
                    {
                        _frmMainController.RefreshBtnPayText(0m);
                    }
                }
                else
                {
                    _frmMainController.RefreshBtnPayText(0m);
                }

                _frmMainController.UpdatePlu(null, false, false, false, true, true, "", false, FindForm(), false, false, false);
                newCommodity1.ProdGridView.Focus();
            }
            catch (Exception exp)
            {
                _log.Error("btnExtension_Click 发生错误", exp);
            }
        }

        /// <summary>
        /// 点击横屏返回按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReturn_Click(object sender, EventArgs e)
        {
            _log.Debug("点击了【点击横屏返回】");
            try
            {
                // Returning removes newCommodity1 from pnlClient and docks pnlLeft left again. The
                // keyboard area stays hidden until something else shows it.
                pnlClient.Controls.Remove(newCommodity1);
                pnlLeft.Visible = true;
                pnlLeft.Dock = DockStyle.Left;
                pnlRight.Visible = true;
                newCommodity1.Visible = false;
                this.pnlKeyBoardAll.Visible = false;
                // pnlFunction is hidden before ResortFuncBtns, so the shortcuts bind to
                // newTableBottomFunction1.
                pnlFunction.Visible = false;
                newTableBottomFunction1.Visible = true;
                ResortFuncBtns();
                pnlRightBottom.Height = this.newTableBottomFunction1.Height;
                CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsExpend = false;
                // 假如是其他方式，有串口订阅
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.WeighingArea != PosWeighingArea.WeighingArea.FULLER)
                {
                    // Removing before adding keeps exactly one handler attached even if it was
                    // already subscribed. This covers every weighing area except FULLER, which
                    // differs from the set unsubscribed when expanding.
                    ComPortHelper.Instance.ReceiveWeightChanged -= ComPortHelper_ReceiveWeightChanged;
                    ComPortHelper.Instance.ReceiveWeightChanged += ComPortHelper_ReceiveWeightChanged;
                }
                try
                {
                    _posConfigBc.SaveOpt("IsExpend", "0");
                }
                catch (Exception exp)
                {
                    _log.Error("btnReturn_Click 发生错误", exp);
                }

                // Body data is refreshed before the cart amount, so the pay caption matches the
                // redrawn list.
                _frmMainController.RefreshBodyData();
                if (CurrUserLogin.CurrRetailProdInfo != null)
                {
                    if (CurrUserLogin.CurrRetailProdInfo.FindAll(x => !x.IsDel).Count > 0)
                    {
                        _frmMainController.RefreshShoppingCartAmount();
                    }
                    else
                    {
                        _frmMainController.RefreshBtnPayText(0m);
                    }
                }
                else
                {
                    _frmMainController.RefreshBtnPayText(0m);
                }

                _frmMainController.UpdatePlu(null, false, false, false, true, true, "", false, FindForm(), false, false, false);
                pnlSearchGoods.Visible = true;
                newRetailstProdView1.ProdGridView.Focus();
            }
            catch (Exception exp)
            {
                _log.Error("btnReturn_Click 发生错误", exp);
            }
        }

        /// <summary>
        /// 重绘界面上功能按钮
        /// </summary>
        private void ResortFuncBtns()
        {
            // Nothing is redrawn when the shortcut list is empty or IsReDrawFuncArea is false; the
            // buttons then keep their last layout. Only shown entries are used, ordered by Sort.
            if (CurrUserLogin.CurrReadAllOpt.PosConfig.ShortCutSortList.Count > 0 && CurrUserLogin.IsReDrawFuncArea)
            {
                List<PosConfigUtil.ShortCutSort> sortList =
                    CurrUserLogin.CurrReadAllOpt.PosConfig.ShortCutSortList
                        .Where(x => x.IsShow).OrderBy(x => x.Sort).ToList();

                #region 联台改造，联台时屏蔽转单按钮
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
                {
                    // In linked-table mode the "TGCheck" shortcut is removed before binding.
                    sortList.RemoveAll(x => x.ShortCutControlName == "TGCheck");
                }
                #endregion
                // The list goes to whichever bottom panel is visible, and its center buttons have
                // their click handlers bound again.
                if (this.pnlFunction.Visible)
                {
                    posBottomFunction1.ShortCutSortList = sortList;
                    ReBindShortCutBtnClick(posBottomFunction1.pnlCenter);
                }
                else
                {
                    newTableBottomFunction1.ShortCutSortList = sortList;
                    ReBindShortCutBtnClick(newTableBottomFunction1.pnlCenter);
                }
            }
        }

        #endregion
    }
}
