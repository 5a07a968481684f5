/*
 * Manages held orders on the cashier main control. A strip of at most three buttons under the
 * top-left view lists the held orders. Clicking one of these buttons restores that order into the
 * cart, and any goods already in the cart are held first once the cashier confirms.
 * RefreshPendingOrder rebuilds the strip from the controller's held-order count and the RSum rows
 * it reads, reusing panel buttons through PreGenerateButtons and wiring each one to
 * btn_TakeOrderMove and the hover handlers. The same class also binds scale weight events to the
 * weighing widget, and it re-verifies the auth card, refreshing the secret key through an RSA/AES
 * exchange when verification fails.
 */
using belbebex.core.db;
using belbebex.core.extension;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.ui.Controls;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.UserControls;
using belbebex.pos.utils;
using belbebex.ui.metro;
using belbebex.ui.metro.Controls;
using belbebex.wpos.App.Common.PosPublic;
using belbebex.wpos.App.Components;
using belbebex.wpos.App.Components.ComSerialPort;
using belbebex.wpos.App.Components.Interfaces;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Controller;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.POS.POSMain;
using belbebex.wpos.App.POS.PosTrade;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace belbebex.wpos.App.POS
{
    /// <summary>
    /// 收银台主功能模块
    /// </summary>
    public partial class FrmNewFreshMain : UserControl
    {
        /// <summary>
        /// 取单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_TakeOrderMove(object sender, EventArgs e)
        {
            //取单  从前台打开取单页面 操作前台RetailPro表
            //先捞出RetailPro，pricount及多买缺控金额 检查taginfo表状态 ，禁止禁控商品销售
            //取单打印
            ImageButton btn = sender as ImageButton;
            // The Tag holds the RSum that RefreshPendingOrder put on the button. remainSum is only
            // read in the branch for buttons other than "更多".
            var remainSum = btn.Tag as RSum;
            _log.Debug($"点击了【{btn.Text}】按钮");

            try
            {
                // Taking an order is refused while the session step is return mode.
                if (CurrUserLogin.Mstep == "退货")
                {
                    WindowsControl.ShowTextWindows(this.FindForm(), "退货模式不允许取单");
                    return;
                }
                // Only the direct order buttons check cashier right "141". The "更多" button skips
                // this check and goes to the details dialog.
                if (btn.Text != "更多")
                {
                    //从数据库查找，确定用户是否有取单的权限
                    if (!CurrUserLogin.CurrentUserRight.GetCashierRight("141"))
                    {
                        //如果没有权限，弹出提示
                        string tips = "无此权限，不能进行此操作！";
                        FrmNewConfirmDialog FrmSelect = new FrmNewConfirmDialog(true, true, false);
                        FrmSelect.SetInit(tips, false, false);
                        FrmSelect.ShowDialog(this.FindForm());
                        FrmSelect.Dispose();
                        return;
                    }
                }

                // A non-empty cart that belongs to a taken order is first written back through
                // UpdateProd, before the held-order count is read and any switch happens.
                if (_retailProdInfo.Count > 0 && currentSum != null)
                {
                    //如果购物车有商品，需要暂停
                    _frmMainController.UpdateProd(currentSum);
                }
                // The count is read after that update. Zero or less means there are no held
                // orders, so no order is taken.
                if (_frmMainController.HaveRemainProd() <= 0)
                {
                    //如果没有外单了，就不弹出取单的窗口了
                    return;
                }
                if (btn.Text != "更多")
                {
                    // 已经有商品了  并且点击的是新挂单商品 - 取单前增加弹框提示
                    if (_retailProdInfo.Count > 0 && (null == currentSum || currentSum.ID != remainSum.ID))
                    {
                        // The prompt appears only when the cart has goods that are not this order.
                        // That is the case when no order was taken, or when a different one was,
                        // e.g. currentSum.ID "A" against the clicked ID "B".
                        using (var dialog = new FrmCustomDialog("购物车存在商品，取单后购物车商品将自动挂单，是否继续取单？", "温馨提示", "确认", "取消", ""))
                        {
                            dialog.StartPosition = FormStartPosition.CenterScreen;
                            if (dialog.ShowDialog(this) != DialogResult.OK)
                            {
                                return;
                            }
                        }

                        // The cart is held only after the cashier confirms. Cancelling returns
                        // before anything changes.
                        RemainProd(false); //挂单 R_Num改为-1
                    }

                    //下方挂单列表点击时，直接进入外单详情页面
                    FrmNewRemainProd frmRemainProd = null;
                    try
                    {
                        // FrmNewRemainProd is never shown here. Its InitPage does the loading work
                        // with the product view and the order id, and on failure its error text is
                        // shown in a dialog.
                        frmRemainProd = new FrmNewRemainProd(null, newRetailstProdView1, remainSum.ID, remainSum);
                        if (!frmRemainProd.InitPage(out string err, false))
                        {
                            string tips4 = err;
                            FrmNewConfirmDialog FrmSelectt = new FrmNewConfirmDialog(true, true, false);
                            FrmSelectt.SetInit(tips4, false, false);
                            FrmSelectt.ShowDialog(this.FindForm());
                            FrmSelectt.Dispose();
                            return;
                        }
                        // currentSum changes only after InitPage succeeds, so a failed load keeps
                        // the previously taken order as current.
                        currentSum = remainSum;
                        // The last cart line is re-applied through UpdatePlu and the scale state
                        // is set again, so the screen reflects the restored order.
                        _frmMainController.UpdatePlu(_retailProdInfo.LastOrDefault(), false, false, false, true, true, "", false, this.FindForm(), false, false);
                        _frmMainController.SetPosWeigh();

                        SetVipInfo(CurrUserLogin.CurrSaleTradeInfo.VipID);
                        // The goods display is refreshed only when the controller is not in
                        // real-time mode.
                        if (!_frmMainController.IsRealTime)
                        {
                            RefreshGoodsShow();
                        }

                        // The strip is rebuilt because taking this order, and possibly holding the
                        // old cart, changed the held-order list.
                        RefreshPendingOrder();

                        // The total computed by the helper form becomes the payable amount and is
                        // also sent to the customer display.
                        CurrUserLogin.CurrSaleTradeInfo.PaymentTotalAmount = frmRemainProd.isTotal;
                        UpdateDoubleScreenInformation(frmRemainProd.isTotal, null);
                        newRetailstProdView1.Focus();
                    }
                    finally
                    {
                        // The finally block disposes the helper form on every exit, including the
                        // early return after an InitPage failure.
                        if (frmRemainProd != null)
                        {
                            frmRemainProd.Dispose();
                        }
                    }
                }
                else
                {
                    // The details dialog gets the current order's RNo, or 0 when no order is
                    // taken, so it can tell which held order is already in the cart.
                    int currentRNo = 0;
                    if (currentSum != null)
                    {
                        currentRNo = Convert.ToInt32(currentSum.RNo);
                    }
                    using (FrmNewRemainProdDetails frmRemainProdDetails = new FrmNewRemainProdDetails(_frmMainController, currentRNo))
                    {
                        // After the dialog takes an order, the grid is rebound and the totals are
                        // recomputed. The original amount is DscTotal plus the grid total, and the
                        // payable amount subtracts AutoDscTotal. Example: total 100, DscTotal 5,
                        // AutoDscTotal 3 shows original 105.00 and discount 8.00, with 97 payable.
                        frmRemainProdDetails.OnSureEvent += (x, y) =>
                        {
                            //取单后，购物车商品集合与表格同步
                            newRetailstProdView1.SetBindingSource();
                            decimal dscAmount = 0, total = 0, dscDiscount = 0;
                            newRetailstProdView1.GetCurrTotal(ref dscAmount, ref total, ref dscDiscount);

                            //重新计算应支付金额
                            PosCalculate.CalTotal(true, CurrUserLogin.CurrRetailProdInfo.FindAll(p => p.IsPackageRetail == false));
                            newRetailstProdView1.LblOriginalAmount = (CurrUserLogin.CurrSaleTradeInfo.DscTotal + total).ToString("0.00");
                            total -= CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal;
                            newRetailstProdView1.LblDescAmount = (CurrUserLogin.CurrSaleTradeInfo.DscTotal + CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal).ToString("0.00");
                            CurrUserLogin.CurrSaleTradeInfo.PaymentTotalAmount = total;
                            UpdateDoubleScreenInformation(total, null);

                            //当前取单是否发生了改变
                            currentSum = y;
                        };
                        // The event carries the ID of a cancelled held order. If that is the order
                        // in the cart, the screen is cleared through the clear button's handler
                        // before the strip is refreshed.
                        frmRemainProdDetails.OnCancelEvent += (x, y) =>
                        {
                            // 撤单操作是如果当前取单ID与云端传过来的取单Id相同，执行清屏操作清空左右两侧表格、右侧分类ID等
                            if (!string.IsNullOrWhiteSpace(y) && currentSum != null && y == currentSum.ID)
                            {
                                //清屏
                                btnQingKong_Click(null, null);
                            }

                            //需要先刷新左侧挂单列表
                            RefreshPendingOrder();
                        };
                        // The dialog passes the selected RNo and reads back a code. 0 means the
                        // user is cancelling the order already in the cart, and -1 means the hold
                        // prompt was declined. 1 means carry on, after holding the cart if it had
                        // goods.
                        frmRemainProdDetails.AskForSure += (x) =>
                        {
                            // 已经有商品了 - 取单的时候产生撤单操作 - 取单前增加弹框提示
                            if (_retailProdInfo.Count > 0)
                            {
                                int selectRNo = x;
                                int currRNo = 0;
                                if (currentSum != null)
                                {
                                    currRNo = Convert.ToInt32(currentSum.RNo);
                                }
                                if (currRNo != 0 && currRNo == selectRNo) // 用户撤销已取单的挂单
                                {
                                    return 0;
                                }
                                using (var dialog = new FrmCustomDialog("购物车存在商品，取单后购物车商品将自动挂单，是否继续取单？", "温馨提示", "确认", "取消", ""))
                                {
                                    dialog.StartPosition = FormStartPosition.CenterScreen;
                                    if (dialog.ShowDialog(this) != DialogResult.OK)
                                    {
                                        return -1;
                                    }
                                }
                                RemainProd(false); //挂单 R_Num改为-1
                                return 1;
                            }
                            return 1;
                        };
                        // On OK the dialog's Tag holds the chosen RSum and the screen is refreshed
                        // as on the direct path. The payment button then shows 下单 or 结账, depending
                        // on the takeaway option, followed by the payable amount.
                        if (frmRemainProdDetails.ShowDialog(this.FindForm()) == DialogResult.OK)
                        {
                            _frmMainController.UpdatePlu(_retailProdInfo.LastOrDefault(), false, false, false, true, true, "", false, this.FindForm(), false, false);
                            _frmMainController.SetPosWeigh();
                            remainSum = (RSum)frmRemainProdDetails.Tag;
                            SetVipInfo(CurrUserLogin.CurrSaleTradeInfo.VipID);
                            if (!_frmMainController.IsRealTime)
                            {
                                RefreshGoodsShow();
                            }

                            RefreshPendingOrder();
                            posBottomFunction1.SetBtnPaymentText(new[] { CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsTakeAway ? "下单 " : "结账 ", CurrUserLogin.CurrSaleTradeInfo.PaymentTotalAmount.ToString("0.00") });
                            newRetailstProdView1.Focus();
                        }
                        // The bill label updates whatever the dialog result and shows the last
                        // four characters of LsNo. LsNo must therefore be at least four characters
                        // long.
                        topLeftView1.labBillNumberText = $"交易单号：{CurrUserLogin.CurrSaleTradeInfo.LsNo.Substring(CurrUserLogin.CurrSaleTradeInfo.LsNo.Length - 4, 4)}";
                    }
                }

                // The power-down save runs only when some undeleted cart line carries a JHTGCode.
                // Early returns above skip it.
                if (CurrUserLogin.CurrRetailProdInfo.FindAll(x => x.IsDel == false && string.IsNullOrEmpty(x.JHTGCode) == false).Count > 0)
                {
                    // 熙灵卡：取回挂单的时候，购物车里需要判重异常处理
                    _frmMainController.JHTGPowerDownSave(false);
                }
                //预包装需要显示收银直接点击打印
                if (CurrUserLogin.Mstep == "预包装")
                {
                    // In pre-packaging mode the payment button shows print, which overrides any
                    // text set above.
                    posBottomFunction1.SetBtnPaymentText(new[] { "打印" });
                }

                // The scan box is cleared and focus goes back to the product grid, ready for the
                // next input.
                txtCodeSaleView.Text = "";
                newRetailstProdView1.ProdGridView.Focus();
            }
            catch (Exception ex)
            {
                // Any failure in the steps above is only logged. No message is shown to the
                // cashier.
                _log.Error("取单失败", ex);
            }
        }
        /// <summary>
        /// 刷新下方的挂单列表的显示
        /// </summary>
        private void RefreshPendingOrder()
        {
            #region 读未挂单的信息
            //读数据库取单的数据
            int holdCount = _frmMainController.HaveRemainProd();
            //当没有未完成的外单时，清除下方区域显示的取单按钮
            if (holdCount <= 0)
            {
                // With no held orders, every control in the panel is disposed and removed. The
                // next refresh therefore creates fresh buttons through PreGenerateButtons.
                foreach (Object element in topLeftView1.panelLendingInformation.Controls)
                    ((Control)element).Dispose();
                topLeftView1.panelLendingInformation.Controls.Clear();
                return;
            }

            var remainProdController = new RemainProdController();
            // PreGenerateButtons caps the request at three, so buttonList holds min(holdCount, 3)
            // visible buttons. Surplus buttons are hidden, not removed.
            List<ImageButton> buttonList = PreGenerateButtons(topLeftView1.panelLendingInformation, holdCount);
            // With one to three held orders each order gets its own button. The loop runs over
            // _rSum.Count, so it needs the read to return no more rows than there are prepared
            // buttons.
            if (holdCount <= 3 && holdCount >= 0)
            {
                // A null result means the read failed. Its err text is shown, and the buttons stay
                // as PreGenerateButtons left them.
                _rSum = remainProdController.RemainProdReadRSum(out string err, "");
                if (_rSum == null)
                {
                    string tips = err;
                    FrmNewConfirmDialog FrmSelect = new FrmNewConfirmDialog(true, true, false);
                    FrmSelect.SetInit(tips, false, false);
                    FrmSelect.ShowDialog(this.FindForm());
                    FrmSelect.Dispose();
                    return;
                }
                //操作幕下方按钮初始化
                try
                {
                    int countBts = 0;
                    for (int j = 0; j < _rSum.Count; j++)
                    {
                        var button = buttonList[j];
                        var rSum = _rSum[j];
                        button.Width = 85;
                        button.Top = 7;
                        button.Height = 42;
                        button.ForeColor = Color.White;
                        button.DoubleText = true;
                        // The label is the order number padded to four digits, e.g. RNo 7 gives
                        // 0007, and it doubles as the control name.
                        button.Text = rSum.RNo.ToString().PadLeft(4, '0');
                        button.UseSelectable = false;
                        button.Name = button.Text;
                        // Buttons sit left to right with 5-pixel gaps, at left = 5 + index × 90,
                        // which gives 5, 95 and 185 for three buttons.
                        button.Left = 5 + (countBts) * (button.Width + 5);
                        button.BackColor = Color.Transparent;
                        button.ForeColor = Default_Disbursements_FontColor;
                        button.BackgroundImage = Default_Disbursements_Image;
                        button.UseCustomMouseDownForeColor = true;
                        button.UseCustomForeColor = true;
                        button.UseCustomBackColor = true;
                        button.BackgroundImageLayout = ImageLayout.Stretch;
                        button.FontSize = ButtonFontSize.Small;
                        button.FontWeight = ButtonFontShape.Bold;
                        // btn_TakeOrderMove reads this RSum from the Tag when the button is
                        // clicked.
                        button.Tag = rSum;
                        // Each handler is removed before it is added, so a reused button never
                        // ends up with duplicate subscriptions.
                        button.Click -= btn_TakeOrderMove; button.Click += btn_TakeOrderMove;
                        button.MouseEnter -= btn_MouseMove; button.MouseEnter += btn_MouseMove;
                        button.MouseLeave -= btn_MouseLeave; button.MouseLeave += btn_MouseLeave;
                        countBts++;
                    }
                }
                catch (Exception ex)
                {
                    _log.Error("btn_MouseMove 发生错误", ex);
                }
            }
            else if (holdCount >= 4)
            {
                // With four or more held orders, the first two buttons show orders and the third
                // becomes 更多, which opens the full details dialog.
                _rSum = remainProdController.RemainProdReadRSum(out string err, "");
                if (_rSum == null)
                {
                    string tips = err;
                    FrmNewConfirmDialog FrmSelect = new FrmNewConfirmDialog(true, true, false);
                    FrmSelect.SetInit(tips, false, false);
                    FrmSelect.ShowDialog(this.FindForm());
                    FrmSelect.Dispose();
                    return;
                }
                try
                {

                    var tagIndex = 0;
                    for (var i = 0; i < 3; i++)
                    {
                        var button = buttonList[i];
                        // _rSum[2] is read as well, so this branch needs at least three rows from
                        // the read.
                        var rSum = _rSum[i];

                        // tagIndex moves in step with i, so indexes 0 and 1 get orders and index 2
                        // becomes the more button.
                        if (tagIndex < 2)
                        {
                            button.Text = rSum.RNo.ToString().PadLeft(4, '0');
                            button.Tag = rSum;
                        }
                        else if (tagIndex == 2)
                        {
                            // The more button's Tag is not set here. btn_TakeOrderMove tells it
                            // apart by its text alone.
                            button.Text = "更多";
                            button.Name = "btnMore";
                        }
                        else
                        {
                            break;
                        }
                        button.Width = 85;
                        button.Top = 7;
                        button.Height = 42;
                        button.ForeColor = Color.White;
                        button.DoubleText = true;
                        button.UseSelectable = false;
                        button.Left = 5 + (tagIndex) * (button.Width + 5);
                        button.BackColor = Color.Transparent;
                        button.ForeColor = Default_Disbursements_FontColor;
                        button.BackgroundImage = Default_Disbursements_Image;
                        button.UseCustomMouseDownForeColor = true;
                        button.UseCustomForeColor = true;
                        button.UseCustomBackColor = true;
                        button.BackgroundImageLayout = ImageLayout.Stretch;
                        button.FontSize = ButtonFontSize.Small;
                        button.FontWeight = ButtonFontShape.Bold;
                        button.Click -= btn_TakeOrderMove; button.Click += btn_TakeOrderMove;
                        button.MouseEnter -= btn_MouseMove; button.MouseEnter += btn_MouseMove;
                        button.MouseLeave -= btn_MouseLeave; button.MouseLeave += btn_MouseLeave;
                        tagIndex++;
                    }

                }
                catch (Exception ex)
                {
                    _log.Error("RefreshPendingOrder 发生错误", ex);
                }
              
            }
            #endregion
        }
        /// <summary>
        /// 刷新挂单列表显示的工具方法
        /// </summary>
        /// <param name="panel"></param>
        /// <param name="reqCount"></param>
        /// <param name="maxCount"></param>
        /// <returns></returns>
        private List<ImageButton> PreGenerateButtons(MetroPanel panel, int reqCount, int maxCount = 3)
        {
            // Requests above maxCount are clamped. With the default maxCount, asking for 5 yields
            // 3 buttons.
            if (reqCount > maxCount)

            {
                reqCount = maxCount;
            }

            var btnList = new List<ImageButton>();
            var panelButList = new List<Control>();

            // Only the ImageButtons already in the panel are collected for reuse. Other controls
            // are left alone.
            foreach (var item in panel.Controls)
            {
                if (item is ImageButton iconBtn)
                {
                    panelButList.Add(iconBtn);
                }
            }
            // This is the shortfall. It is zero or negative when the panel already has enough
            // buttons, and then nothing is created.
            var needGenerateCount = reqCount - panelButList.Count;
            var genrateButtonList = new List<Control>();

            if (panelButList.Count < reqCount)
            {
                for (int j = 0; j < panelButList.Count; j++)
                {
                    panelButList[j].Visible = true;
                }
                for (int i = 0; i < needGenerateCount; i++)
                {
                    var button = new ImageButton();
                    button.Visible = false;
                    genrateButtonList.Add(button);
                }
                // New buttons are added hidden and placed after the existing ones, so reused
                // buttons keep their index positions.
                panel.Controls.AddRange(genrateButtonList.ToArray());
                panelButList.AddRange(genrateButtonList);
            }
            // The first reqCount buttons are shown and returned in panel order, and the rest are
            // hidden. E.g. with 4 existing buttons and reqCount 2, the first two are returned and
            // two are hidden.
            for (int i = 0; i < panelButList.Count; i++)

            {
                if (i < reqCount)
                {
                    panelButList[i].Visible = true;
                    btnList.Add(panelButList[i] as ImageButton);
                }
                else
                {
                    panelButList[i].Visible = false;
                }
            }

            return btnList;
        }



        /// <summary>
        /// Hover swaps in the selected image and font color, and btn_MouseLeave restores the
        /// defaults.
        /// </summary>
        private void btn_MouseMove(object sender, EventArgs e)
        {
            try
            {
                (sender as ImageButton).BackgroundImage = Selected_Disbursements_Image;
                (sender as ImageButton).ForeColor = Selected_Disbursements_FontColor;
            }
            catch (Exception ex)
            {
                _log.Error("btn_MouseMove 发生错误", ex);
            }
        }
        private void btn_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                (sender as ImageButton).BackgroundImage = Default_Disbursements_Image;
                (sender as ImageButton).ForeColor = Default_Disbursements_FontColor;
            }
            catch (Exception ex)
            {
                _log.Error("btn_MouseLeave 发生错误", ex);
            }
        }

        /// <summary>
        /// 读取电子称的设置并绑定
        /// </summary>
        private void Scale()
        {
            // The last weight is reset so that a reading other than zero updates the widget after
            // binding.
            LastWeight = "0";

            // Unsubscribing first stops repeated calls from attaching the handler twice.
            ComPortHelper.Instance.ReceiveWeightChanged -= ComPortHelper_ReceiveWeightChanged;
            ComPortHelper.Instance.ReceiveWeightChanged += ComPortHelper_ReceiveWeightChanged;
        }
        /// <summary>
        /// 电子称实时显示
        /// </summary>
        /// <param name="weight"></param>
        public void ComPortHelper_ReceiveWeightChanged(string weight)
        {
            // Readings are ignored once the control is disposed, or before its handle exists,
            // because the UI update below needs the handle.
            if (this.IsDisposed || !IsHandleCreated) return;
            goodsBtn = WeighingWidget.Tag as GoodsBtn;
            // Readings that do not parse are dropped. Valid readings are reported on every event,
            // even when the weight has not changed.
            if (!decimal.TryParse(weight, out var mweight)) return;
            SendWeight2Yun(Convert.ToDecimal(mweight));
            // The widget is updated only when the weight text or the stability option has changed
            // since the last update.
            if (LastWeight == weight && LastLibralstable == CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLibraIstable)
            {
                return;
            }

            LastWeight = weight;
            LastLibralstable = CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLibraIstable;
            // The widget update is passed to InvokeAndClose rather than run directly on the
            // event's thread.
            this.InvokeAndClose(new ThreadStart(() =>
            {
                WeighingWidget.Weight = weight;
                WeighingWidget.StableChecked = CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLibraIstable;
                WeighingWidget.EvenWeighingChecked = CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsZero;
                WeighingWidget.PeelOffChecked = CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsPeeling;
                if (WeighingWidget.Tag != null && goodsBtn != null)
                {
                    var goodTemp = goodsBtn.Tag as GoodTemp;
                    // The amount is the weight converted to the goods' unit times the unit price,
                    // shown to two decimals. With no selected goods it shows 0.00.
                    var rsPrice = FrmNewMainController.GetWeightUnitPriceByGoodsTemp(goodTemp);
                    WeighingWidget.UnitPrice = rsPrice.ToString("0.##");
                    WeighingWidget.TotalAmount = (UnitConverWeightAndPrice.UnitConverWeight(goodTemp.UnitName, Convert.ToDecimal(mweight)) * rsPrice).ToString("0.00");
                }
                else
                {
                    WeighingWidget.TotalAmount = "0.00";
                }
            }));
        }

        /// <summary>
        /// 称重信息上报云后台
        /// </summary>
        /// <param name="weight"></param>
        private void SendWeight2Yun(decimal weight)
        {
            // A reading is reported only when a goods button is selected. goodsBtn is refreshed
            // from the widget's Tag on each weight event.
            if (goodsBtn?.Tag != null)
            {
                var goodTemp = goodsBtn.Tag as GoodTemp;
                _frmMainController.SendWeight2Yun(weight, goodTemp);               
            }
        }


        /// <summary>
        /// 验证授权认证信息，并重新获取secretKey
        /// </summary>
        /// <returns></returns>
        public bool VerifyAuthCardInfo()
        { 
           // isPost is never set to true, so every path that does not return true early returns
           // false.
           var isPost = false;
            try
            {
                // The first attempt uses the stored card and key, and SUCCESS ends the check.
                var verifyRes = PosApi.VerifyAuthCard(CurrUserLogin.AuthCard, CurrUserLogin.SecretKey);
                var jsonObj = JsonUtil.JsonToJObject(verifyRes);
                if ((string)jsonObj["Result"] == "SUCCESS")
                {
                    return true;
                }
                else
                {
                    // On failure, an RSA public key (exponent and modulus) is fetched and an AES
                    // secret key is requested for this tenant and POS. The key is then decrypted
                    // and verification is tried again.
                    var publicKeyRes = PosApi.Rsa();
                    jsonObj = JsonUtil.JsonToJObject(publicKeyRes);
                    if ((string)jsonObj["Result"] == "SUCCESS")
                    {
                        var exp = (string)jsonObj["exponent"];
                        var mod = (string)jsonObj["modulus"];
                        var secretKeyRes = PosApi.Aes(CurrUserLogin.PosTenantCode, CurrUserLogin.PosCode, exp, mod);
                        jsonObj = JsonUtil.JsonToJObject(secretKeyRes);
                        if ((string)jsonObj["Result"] == "SUCCESS")
                        {
                            // The decrypted key replaces the stored one before the second
                            // verification uses it.
                            CurrUserLogin.SecretKey = RSAPrivateKeyCrypto.Decrypt((string)jsonObj["Data"], exp, mod);
                            verifyRes = PosApi.VerifyAuthCard(CurrUserLogin.AuthCard, CurrUserLogin.SecretKey);
                            if ((string)JsonUtil.JsonToJObject(verifyRes)["Result"] == "SUCCESS")
                            {
                                return true;
                            }
                            else
                            {
                                // 需要清空缓存信息进行重新授权
                                CurrUserLogin.SecretKey = "";
                                CurrUserLogin.AuthCard = "";
                            }
                        }
                        else
                        {
                            // Only a failed key request shows a message. A failed public key fetch
                            // or a failed second verification returns false silently.
                            WindowsControl.ShowTextWindows(this.FindForm(), "获取公钥授权失败！");
                        }
                       
                    }
                  
                }
            }
            catch (Exception ex)
            {
                // Call or parse exceptions are logged with the full exception text, and the method
                // returns false.
                isPost = false;
                _log.Error("本地授权信息向云后台发送申请过程中发生错误：" + ex.ToString());
            }
            return isPost;
        }
    }
}
