/*
 * Builds, wires and places the "more" pop-up menu of the POS main screen, and sends its buttons to
 * whichever sales form is active. A wrapper uses _formMain when SaleEdition is 0 and that form
 * exists, and uses _frmNewFreshMain otherwise. MoreClick creates a fresh FrmNewBottomControlMore
 * on each call. It binds handlers either by control name through ReBindMoreBtnClick, when a
 * shortcut sort list is configured, or directly. It then removes buttons the active form already
 * shows on its bottom bar, sizes the pop-up as a two-column grid and places it beside the More
 * button. Most handlers here log the click, forward it to the matching handler on the active form,
 * and log any exception without rethrowing it. The hand-weigh toggle cycles the shared
 * isShowHandWeight flag, and detaches or reattaches the serial-port weight event for both forms.
 */
using log4net;
using belbebex.pos.constant;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.UserControls;
using belbebex.wpos.App.Components.ComSerialPort;
using belbebex.wpos.App.Components.PosConfig.PosConfigUtil;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Controller;
using belbebex.wpos.App.Components.PosTrade.View;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace belbebex.wpos.App.POS.POSMain
{
    public sealed partial class NewFrmMainChoose : Form
    {
        /// <summary>
        /// Entry point for the More button. It refuses to open while either form is in real-time
        /// search, and otherwise builds a new pop-up instance, so += bindings made here never pile
        /// up on buttons from an earlier click.
        /// </summary>
        private void MoreClick(object obj)
        {
            // Each form is checked only if it is not null, so a screen that hosts just one of the
            // two forms still works; either form being in real-time mode is enough to block the
            // menu.
            if ((_formMain != null && _formMain._frmMainController.IsRealTime) || (_frmNewFreshMain != null && _frmNewFreshMain._frmMainController.IsRealTime))
            {
                WindowsControl.ShowTextWindows(this, "请先退出实时检索模式");
                return;
            }

            // A new pop-up is created on each call, so every binding below starts from buttons
            // that have no handlers attached by an earlier call.
            FrmNewBottomControlMore btnControlMore = new FrmNewBottomControlMore();

            //格式化菜单按钮排序,并作为参数传进去

            //可重排序按钮列表赋值
            if (CurrUserLogin.CurrReadAllOpt.PosConfig.ShortCutSortList.Count > 0)
            {

                // Only shortcut entries whose IsShow is false are passed to the pop-up. When the
                // configured list is empty, the else branch below relabels buttons and binds
                // handlers directly instead.
                btnControlMore.ShortCutSortList =
                    CurrUserLogin.CurrReadAllOpt.PosConfig.ShortCutSortList.FindAll(x => x.IsShow == false);
                // Binding runs by control name over pnlBody after the list is assigned. It covers
                // only the buttons present in pnlBody at this moment.
                ReBindMoreBtnClick(btnControlMore);
            }
            else
            {

                //参考Btn_Menu_Click，点击按钮的响应事件应该由调用者修改，现改为调用者做一个bing，但是如果放在顺序配置的前面就会出现绑定了两次
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SerialMode == 1)
                    btnControlMore.btnTableStand.BtnText = "录入序号";
                else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SerialMode == 2)
                    btnControlMore.btnTableStand.BtnText = "录入桌台";
                else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SerialMode == 3)
                    btnControlMore.btnTableStand.BtnText = "取餐号";

                // In the return step the return button's label switches to the exit text. The same
                // btnReturnProd_Click is bound below in both cases, so the active form's handler
                // decides what a press does.
                if (CurrUserLogin.Mstep == "退货")
                    btnControlMore.btnReturnGoods.BtnText = "退出退货";

                // Business code "5" only changes the label of the taste button. The handler bound
                // below is btnSingleItemRemarks whatever the label says.
                if (CurrUserLogin.Business == "5")
                    btnControlMore.btnTasteIncrease.BtnText = "单品备注";

                //在这里做按钮点击事件绑定
                btnControlMore.btnOpenMeonyBox.BtnClick += OpenCash_Click;
                // These handlers are the wrappers further down in this class. Each one picks the
                // active form at click time, not at bind time, so a switch of forms after the
                // pop-up opens is still honoured.
                btnControlMore.btnReturnGoods.BtnClick += btnReturnProd_Click;
                btnControlMore.btnTableStand.BtnClick += btnTableStand_Click;
                btnControlMore.btnTasteIncrease.BtnClick += btnSingleItemRemarks;
                btnControlMore.btnInstructor.BtnClick += btnEnterGuide_Click;
                btnControlMore.btnTakeOut.BtnClick += btnWaiMai_Click;
                btnControlMore.btnAuthorize.BtnClick += btnVipPutIn_Click;
                btnControlMore.btnQuickCreate.BtnClick += btnQuickCreate_Click;
                btnControlMore.btnSpecification.BtnClick += btnSpecification_Click;
                btnControlMore.btnDiscount.BtnClick += btnDiscount_Click;
                btnControlMore.btnweigh.BtnClick += btnWeightMethod_Click;
                btnControlMore.btnPrintPreLs.BtnClick += btnPrintPreLs_Click;
                btnControlMore.btnAreaQryStock.BtnClick += btnAreaQryStock_Click;
                btnControlMore.btnMZKQry.BtnClick += btnMZKQry_Click;
                btnControlMore.btnTGCheck.BtnClick += btnTGCheck_Click;
                // The hand-weigh button gets a handler only when isShowHandWeight is above 0. At 0
                // the button stays in the pop-up but does nothing when pressed.
                if (CurrUserLogin.CurrReadAllOpt.isShowHandWeight > 0)
                {
                    btnControlMore.btnHandWeight.BtnClick += BtnHandWeight_BtnClick;
                }
            }
            // This selects the active form by the same rule the wrappers use. When _formMain is
            // absent or SaleEdition is not 0, the else branch works entirely against
            // _frmNewFreshMain.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SaleEdition == 0 && _formMain != null)
            {
                // _formMain shows one of two bottom bars, depending on whether its search panel is
                // visible. The two branches run the same steps, against newTableBottomFunction1 or
                // against posBottomFunction1.
                if (_formMain.pnlSearchGoods.Visible)
                {
                    // A pop-up button is kept and bound only when the matching button on the bar
                    // is hidden. Otherwise it is removed from pnlBody, so the same action never
                    // appears twice, and the removal also shrinks the count used for the height.
                    if (!_formMain.newTableBottomFunction1.btnChangeNumber.Visible)
                        btnControlMore.btnChangeNumber.BtnClick += btnDiscount_Click;
                    else
                        btnControlMore.pnlBody.Controls.Remove(btnControlMore.btnChangeNumber);

                    if (!_formMain.newTableBottomFunction1.btnChangePrice.Visible)
                        btnControlMore.btnChangePrice.BtnClick += btnDiscount_Click;
                    else
                        btnControlMore.pnlBody.Controls.Remove(btnControlMore.btnChangePrice);

                    if (!_formMain.newTableBottomFunction1.btndelete.Visible)
                    {
                        // The handler is removed before it is added, so it ends up attached
                        // exactly once even if ReBindMoreBtnClick already bound it earlier in this
                        // call. Removing a delegate that is not attached does nothing.
                        btnControlMore.btndelete.BtnClick -= _formMain.Btn_Delete;
                        btnControlMore.btndelete.BtnClick += _formMain.Btn_Delete;
                    }
                    else
                        btnControlMore.pnlBody.Controls.Remove(btnControlMore.btndelete);

                    // The pop-up lays buttons out two per row, each row 70 pixels high, plus 30
                    // pixels of margin. For example, 7 buttons give 7/2 = 3 rows, raised to 4 for
                    // the remainder, so the height is 4*70+30 = 310; 6 buttons give 240; 0 buttons
                    // give 30.
                    int count = btnControlMore.pnlBody.Controls.OfType<BtnEx>().Count();
                    int row = count / 2;
                    if (count % 2 > 0) row++;
                    btnControlMore.Height = row * 70 + 30;

                    // PointToScreen(Point.Empty) gives the screen position of the More button's
                    // top-left corner. It must run after Height is set, because Top below depends
                    // on it.
                    Point converted =
                        this._formMain.newTableBottomFunction1.btnMore.PointToScreen(System.Drawing.Point.Empty);

                    // The screen point is turned into this form's client coordinates. The pop-up's
                    // left edge then sits at the More button's right edge, and its bottom lines up
                    // with the button's bottom; for example, point.Y 600, button height 60 and
                    // pop-up height 310 give Top 350.
                    Point point = PointToClient(converted);
                    //按钮框距离最左边的横坐标
                    btnControlMore.Left = point.X + this._formMain.newTableBottomFunction1.btnMore.Width;
                    //按钮框距离顶部的纵坐标
                    btnControlMore.Top = point.Y + this._formMain.newTableBottomFunction1.btnMore.Height - btnControlMore.Height;
                }
                else
                {
                    // This is the same pruning and binding as above, checked against
                    // posBottomFunction1 because the search panel is hidden.
                    if (!_formMain.posBottomFunction1.btnChangeNumber.Visible)
                        btnControlMore.btnChangeNumber.BtnClick += btnDiscount_Click;
                    else
                        btnControlMore.pnlBody.Controls.Remove(btnControlMore.btnChangeNumber);

                    if (!_formMain.posBottomFunction1.btnChangePrice.Visible)
                        btnControlMore.btnChangePrice.BtnClick += btnDiscount_Click;
                    else
                        btnControlMore.pnlBody.Controls.Remove(btnControlMore.btnChangePrice);

                    if (!_formMain.posBottomFunction1.btndelete.Visible)
                    {
                        btnControlMore.btndelete.BtnClick -= _formMain.Btn_Delete;
                        btnControlMore.btndelete.BtnClick += _formMain.Btn_Delete;
                    }
                    else
                        btnControlMore.pnlBody.Controls.Remove(btnControlMore.btndelete);
                    // Same sizing rule: two buttons per row, 70 pixels per row, 30 pixels of
                    // margin, counted after the removals above.
                    int count = btnControlMore.pnlBody.Controls.OfType<BtnEx>().Count();
                    int row = count / 2;
                    if (count % 2 > 0) row++;
                    btnControlMore.Height = row * 70 + 30;

                    Point converted =
                        this._formMain.posBottomFunction1.btnMore.PointToScreen(System.Drawing.Point.Empty);

                    Point point = PointToClient(converted);
                    //按钮框距离最左边的横坐标
                    btnControlMore.Left = point.X + this._formMain.posBottomFunction1.btnMore.Width;
                    //按钮框距离顶部的纵坐标
                    btnControlMore.Top = point.Y + this._formMain.posBottomFunction1.btnMore.Height - btnControlMore.Height;
                }
            }
            else
            {
                // On the _frmNewFreshMain path, change price and present are always bound
                // directly. Change price is never pruned against the bar here, so it always stays
                // in the pop-up.
                btnControlMore.btnChangePrice.BtnClick += _frmNewFreshMain._frmMainController.Btn_NumberOfChanges;
                btnControlMore.btnPresent.BtnClick += _frmNewFreshMain.btn_Present;
                // Change number and delete are pruned against the bar only while the search panel
                // is visible. Otherwise both stay in the pop-up with whatever handlers they
                // already have.
                if (_frmNewFreshMain.pnlSearchGoods.Visible)
                {
                    if (!_frmNewFreshMain.posBottomFunction1.btnChangeNumber.Visible)
                        btnControlMore.btnChangeNumber.BtnClick += btnDiscount_Click;
                    else
                        btnControlMore.pnlBody.Controls.Remove(btnControlMore.btnChangeNumber);

                    if (!_frmNewFreshMain.posBottomFunction1.btndelete.Visible)
                        btnControlMore.btndelete.BtnClick += _frmNewFreshMain.Btn_Delete;
                    else
                        btnControlMore.pnlBody.Controls.Remove(btnControlMore.btndelete);

                }

                // Sizing and placement run whether or not the search panel is visible, always
                // anchored to posBottomFunction1's More button.
                int count = btnControlMore.pnlBody.Controls.OfType<BtnEx>().Count();
                int row = count / 2;
                if (count % 2 > 0) row++;
                btnControlMore.Height = row * 70 + 30;

                Point converted =
                    this._frmNewFreshMain.posBottomFunction1.btnMore.PointToScreen(System.Drawing.Point.Empty);

                Point point = PointToClient(converted);
                //按钮框距离最左边的横坐标
                btnControlMore.Left = point.X + this._frmNewFreshMain.posBottomFunction1.btnMore.Width;
                //按钮框距离顶部的纵坐标
                btnControlMore.Top = point.Y + this._frmNewFreshMain.posBottomFunction1.btnMore.Height - btnControlMore.Height;
            }
            // Show with an owner opens the pop-up without blocking, so MoreClick returns at once
            // and the buttons act later through the handlers bound above.
            btnControlMore.Show(this);
        }

        /// <summary>
        /// Cycles the shared isShowHandWeight flag. A value of 1 or 3 goes to 2 and turns weighing
        /// off; 2 goes to 3 and turns it back on; 0 and any other value leave everything unchanged.
        /// The flag lives in shared configuration, so the state carries over to later pop-ups, and
        /// MoreClick's "&gt; 0" check keeps binding the button.
        /// </summary>
        private void BtnHandWeight_BtnClick(object sender, EventArgs e)
        {
            if (CurrUserLogin.CurrReadAllOpt.isShowHandWeight == 1 || CurrUserLogin.CurrReadAllOpt.isShowHandWeight == 3)
            {
                CurrUserLogin.CurrReadAllOpt.isShowHandWeight = 2;
                if (sender is BtnEx)
                {
                    ((BtnEx)sender).BtnText = "关闭手工取重";
                }
                // The flag is set first, and then the serial weight feed is detached. The button
                // label is changed only when the sender really is a BtnEx.
                DeactivateScaleArea();
            }
            else if (CurrUserLogin.CurrReadAllOpt.isShowHandWeight == 2)
            {
                CurrUserLogin.CurrReadAllOpt.isShowHandWeight = 3;
                if (sender is BtnEx)
                {
                    ((BtnEx)sender).BtnText = "手工取重";
                }
                // This is reached only from state 2, which is entered through DeactivateScaleArea.
                // Each enable therefore follows a removal of the weight handler.
                EnableScaleArea();
            }
        }

        /// <summary>
        /// 停用称重区域
        /// </summary>
        private void DeactivateScaleArea()
        {
            //这里重置称重组件
            if (_formMain != null)
            {
                // Both forms are handled when present, because either one may have been
                // subscribed. The feed is stopped only after the handlers are detached and the
                // weighing widgets reset with false.
                ComPortHelper.Instance.ReceiveWeightChanged -= _formMain.ComPortHelper_ReceiveWeightChanged;
                PosCalculate.ResetWeighingWidget(_formMain.WeighingWidget, false);
            }
            if (_frmNewFreshMain != null)
            {
                // The second form is handled the same way. Unsubscribing a handler that was never
                // attached leaves the event unchanged.
                ComPortHelper.Instance.ReceiveWeightChanged -= _frmNewFreshMain.ComPortHelper_ReceiveWeightChanged;
                PosCalculate.ResetWeighingWidget(_frmNewFreshMain.WeighingWidget, false);
            }
            // The weight display stops after both forms have been detached.
            ComPortHelper.Instance.StopWeightDisplay();
        }

        /// <summary>
        /// 启用称重区域
        /// </summary>
        private void EnableScaleArea()
        {
            if (_formMain != null)
            {
                // The handler is attached with += and no removal first. The toggle only calls this
                // after DeactivateScaleArea has removed it, which keeps one subscription per form;
                // calling this directly twice would attach it twice.
                ComPortHelper.Instance.ReceiveWeightChanged += _formMain.ComPortHelper_ReceiveWeightChanged;
                PosCalculate.ResetWeighingWidget(_formMain.WeighingWidget, true);
            }
            if (_frmNewFreshMain != null)
            {
                ComPortHelper.Instance.ReceiveWeightChanged += _frmNewFreshMain.ComPortHelper_ReceiveWeightChanged;
                // The widgets are reset with true here, the opposite of the false used when
                // disabling. The COM port restarts only after both forms are subscribed again, so
                // no early weight reading is missed.
                PosCalculate.ResetWeighingWidget(_frmNewFreshMain.WeighingWidget, true);
            }

            //打开COM口
            ComPortHelper.Instance.RestartWeightDisplay();
        }

        /// <summary>
        /// 打印预零售单
        /// </summary>
        /// <param name="sender">事件源,一般为一个Button</param>
        /// <param name="e">参数</param>
        private void btnPrintPreLs_Click(object sender, EventArgs e)
        {
            // Wrapper pattern shared by the handlers below: log the click, forward it to the
            // active form, and catch any exception so a failing action does not escape the
            // button's click event.
            try
            {
                // The sender is cast to BtnEx, and its current label goes into the log. A
                // relabelled button is therefore logged under its displayed text.
                _log.Debug("点击了【" + ((BtnEx)sender).BtnText + "】按钮");
                // The active form is chosen at click time with the same test MoreClick uses.
                // Anything other than SaleEdition 0 with _formMain present goes to
                // _frmNewFreshMain.
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SaleEdition == 0 && _formMain != null)
                {
                    _formMain.btnPrintPreLs_Click(sender, e);
                }
                else
                {
                    _frmNewFreshMain.btnPrintPreLs_Click(sender, e);
                }
            }
            catch (Exception ex)
            {
                _log.Error("点击了【" + ((BtnEx)sender).BtnText + "】按钮,产生错误", ex);
            }
        }

        /// <summary>
        /// 本地仓库存
        /// </summary>
        /// <param name="sender">事件源,一般为一个Button</param>
        /// <param name="e">参数</param>
        private void btnAreaQryStock_Click(object sender, EventArgs e)
        {
            try
            {
                // Same wrapper: the form method called here is the _CClick variant, not a
                // same-named _Click.
                _log.Debug("点击了【" + ((BtnEx)sender).BtnText + "】按钮");
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SaleEdition == 0 && _formMain != null)
                {
                    _formMain.btnAreaQryStock_CClick(sender, e);
                }
                else
                {
                    _frmNewFreshMain.btnAreaQryStock_CClick(sender, e);
                }
            }
            catch (Exception ex)
            {
                _log.Error("点击了【" + ((BtnEx)sender).BtnText + "】按钮,产生错误", ex);
            }
        }
        /// <summary>
        /// 活动查询
        /// </summary>
        /// <param name="sender">事件源,一般为一个Button</param>
        /// <param name="e">参数</param>
        private void btnMZKQry_Click(object sender, EventArgs e)
        {
            try
            {
                // Same wrapper, forwarding to each form's btnMZKQry_CClick.
                _log.Debug("点击了【" + ((BtnEx)sender).BtnText + "】按钮");
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SaleEdition == 0 && _formMain != null)
                {
                    _formMain.btnMZKQry_CClick(sender, e);
                }
                else
                {
                    _frmNewFreshMain.btnMZKQry_CClick(sender, e);
                }
            }
            catch (Exception ex)
            {
                _log.Error("点击了【" + ((BtnEx)sender).BtnText + "】按钮,产生错误", ex);
            }
        }

        /// <summary>
        /// 条购核对
        /// </summary>
        /// <param name="sender">事件源,一般为一个Button</param>
        /// <param name="e">参数</param>
        private void btnTGCheck_Click(object sender, EventArgs e)
        {
            try
            {
                _log.Debug("点击了【" + ((BtnEx)sender).BtnText + "】按钮");
                // The two forms expose different names for this action: _formMain gets
                // btnTGCheck_CClick, and _frmNewFreshMain gets btnTGCheck_Click.
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SaleEdition == 0 && _formMain != null)
                {
                    _formMain.btnTGCheck_CClick(sender, e);
                }
                else
                {
                    _frmNewFreshMain.btnTGCheck_Click(sender, e);
                }
            }
            catch (Exception ex)
            {
                _log.Error("点击了【" + ((BtnEx)sender).BtnText + "】按钮,产生错误", ex);
            }
        }

        /// <summary>
        /// 修改数量
        /// </summary>
        /// <param name="sender">事件源,一般为一个Button</param>
        /// <param name="e">参数</param>
        private void btnDiscount_Click(object sender, EventArgs e)
        {
            try
            {
                // MoreClick binds this one wrapper to the discount, change-number and change-price
                // buttons. All three reach the active form's controller through
                // Btn_NumberOfChanges.
                _log.Debug("点击了【" + ((BtnEx)sender).BtnText + "】按钮");
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SaleEdition == 0 && _formMain != null)
                {
                    _formMain._frmMainController.Btn_NumberOfChanges(sender, e);
                }
                else
                {
                    _frmNewFreshMain._frmMainController.Btn_NumberOfChanges(sender, e);
                }
            }
            catch (Exception ex)
            {
                _log.Error("点击了【" + ((BtnEx)sender).BtnText + "】按钮,产生错误", ex);
            }
        }

        /// <summary>
        /// Unlike the other wrappers this one is public, and it forwards to the active form's
        /// btnSpecification_Click.
        /// </summary>
        public void btnSpecification_Click(object sender, EventArgs e)
        {
            try
            {
                _log.Debug("点击了【" + ((BtnEx)sender).BtnText + "】按钮");
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SaleEdition == 0 && _formMain != null)
                {
                    _formMain.btnSpecification_Click(sender, e);
                }
                else
                {
                    _frmNewFreshMain.btnSpecification_Click(sender, e);
                }
            }
            catch (Exception ex)
            {
                _log.Error("点击了【" + ((BtnEx)sender).BtnText + "】按钮,产生错误", ex);
            }
        }

        /// <summary>
        /// vip卡录入
        /// </summary>
        /// <param name="sender">事件源,一般为一个Button</param>
        /// <param name="e">参数</param>
        private void btnVipPutIn_Click(object sender, EventArgs e)
        {
            try
            {
                // Same wrapper, forwarding the authorize button to the active form's
                // btnVipPutIn_Click.
                _log.Debug("点击了【" + ((BtnEx)sender).BtnText + "】按钮");
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SaleEdition == 0 && _formMain != null)
                {
                    _formMain.btnVipPutIn_Click(sender, e);
                }
                else
                {
                    _frmNewFreshMain.btnVipPutIn_Click(sender, e);
                }
            }
            catch (Exception ex)
            {
                _log.Error("点击了【" + ((BtnEx)sender).BtnText + "】按钮,产生错误", ex);
            }
        }

        /// <summary>
        /// 退货
        /// </summary>
        /// <param name="sender">事件源,一般为一个Button</param>
        /// <param name="e">参数</param>
        private void btnReturnProd_Click(object sender, EventArgs e)
        {
            try
            {
                // Same wrapper. The button may read as "return" or "exit return" depending on
                // CurrUserLogin.Mstep, and both go to the same form handler.
                _log.Debug("点击了【" + ((BtnEx)sender).BtnText + "】按钮");
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SaleEdition == 0 && _formMain != null)
                    _formMain.btnReturnProd_Click(sender, e);
                else
                    _frmNewFreshMain.btnReturnProd_Click(sender, e);
            }
            catch (Exception ex)
            {
                _log.Error("点击了【" + ((BtnEx)sender).BtnText + "】按钮,产生错误", ex);
            }
        }

        /// <summary>
        /// 点击切换到预包装页
        /// </summary>
        /// <param name="btnName"></param>
        private void Switch2PagePrePack(MenuPageNameEnum btnName)
        {
            // The order matters: the page switches to cashiering first with false passed, then the
            // active form runs Prepack_Click, and the left navigation is synced last from
            // CurrMenuPageName, read after both calls.
            try
            {
                _log.Debug("点击了【预包装】按钮");
                Switch2PageCashiering(btnName, false);
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SaleEdition == 0 && _formMain != null)
                {
                    _formMain.Prepack_Click();
                }
                else
                {
                    _frmNewFreshMain.Prepack_Click();
                }
                SetLeftNavigationBtnChecked(CurrUserLogin.CurrMenuPageName);
            }
            catch (Exception ex)
            {
                _log.Error("点击了【预包装】按钮,产生错误", ex);
            }
        }

        /// <summary>
        /// 单品备注
        /// </summary>
        /// <param name="sender">事件源,一般为一个Button</param>
        /// <param name="e">参数</param>
        private void btnSingleItemRemarks(object sender, EventArgs e)
        {
            try
            {
                // Same wrapper, forwarding to Btn_SingleItemRemarks. The label may read "single
                // item remark" when Business is "5".
                _log.Debug("点击了【" + ((BtnEx)sender).BtnText + "】按钮");
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SaleEdition == 0 && _formMain != null)
                {
                    _formMain.Btn_SingleItemRemarks(sender, e);
                }
                else
                {
                    _frmNewFreshMain.Btn_SingleItemRemarks(sender, e);
                }
            }
            catch (Exception ex)
            {
                _log.Error("点击了【" + ((BtnEx)sender).BtnText + "】按钮,产生错误", ex);
            }
        }

        /// <summary>
        /// 电话外卖
        /// </summary>
        /// <param name="sender">事件源,一般为一个Button</param>
        /// <param name="e">参数</param>
        private void btnWaiMai_Click(object sender, EventArgs e)
        {
            // Two guards run before forwarding. The current step must be the trade step, and the
            // message names the current step otherwise; the cloud connection must also be up.
            // Either failure shows a message and returns without calling the form.
            try
            {
                _log.Debug("点击了【电话外卖】按钮");
                if (CurrUserLogin.Mstep != "交易")
                {
                    WindowsControl.ShowTextWindows(this, "仅交易模式下，允许外卖，请退出当前，" + CurrUserLogin.Mstep + "模式");
                    return;
                }
                //离线不能使用外卖
                if (!CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect)
                {
                    WindowsControl.ShowTextWindows(this, "云平台连接异常，暂无法操作");
                    return;
                }

                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SaleEdition == 0 && _formMain != null)
                {
                    _formMain.btnwaimai_Click(sender, e);
                }
                else
                {
                    _frmNewFreshMain.btnwaimai_Click(sender, e);
                }
            }
            catch (Exception ex)
            {
                _log.Error("点击了【" + ((BtnEx)sender).BtnText + "】按钮,产生错误", ex);
            }
        }

        /// <summary>
        /// 录入桌台/桌号
        /// </summary>
        /// <param name="sender">事件源,一般为一个Button</param>
        /// <param name="e">参数</param>
        private void btnTableStand_Click(object sender, EventArgs e)
        {
            // Same wrapper. The button's label depends on SerialMode (serial number, table or
            // pickup number), but it always forwards to btnDeskNum_Click.
            try
            {
                _log.Debug("点击了【" + ((BtnEx)sender).BtnText + "】按钮");
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SaleEdition == 0 && _formMain != null)
                {
                    _formMain.btnDeskNum_Click(sender, e);
                }
                else
                {
                    _frmNewFreshMain.btnDeskNum_Click(sender, e);
                }
            }
            catch (Exception ex)
            {
                _log.Error("点击了【" + ((BtnEx)sender).BtnText + "】按钮,产生错误", ex);
            }
        }


        /// <summary>
        /// 重新绑定按钮用户事件
        /// </summary>
        /// <param name="btnControlMore"></param>
        private void ReBindMoreBtnClick(FrmNewBottomControlMore btnControlMore)
        {
            // Walks pnlBody and binds handlers by control Name, skipping anything that is not a
            // BtnEx. Each binding removes the handler before adding it, so repeated calls leave
            // one subscription. A button whose Name matches no case is left without a handler.
            foreach (var ct in btnControlMore.pnlBody.Controls)
            {
                if (ct is BtnEx)
                {
                    BtnEx btnExt = ct as BtnEx;
                    // This chooses which form's handlers are bound directly, based only on whether
                    // _formMain is null. SaleEdition is not checked here, unlike in the wrappers.
                    if (_formMain != null)
                    {
                        switch (((Control)ct).Name)
                        {
                            case "btnEmpty":
                                btnExt.BtnClick -= _formMain.btnQingKong_Click;
                                btnExt.BtnClick += _formMain.btnQingKong_Click;
                                break;
                            case "btndelete":
                                btnExt.BtnClick -= _formMain.Btn_Delete;
                                btnExt.BtnClick += _formMain.Btn_Delete;
                                break;
                            case "btnPresent":
                                btnExt.BtnClick -= _formMain.Btn_btnPresen;
                                btnExt.BtnClick += _formMain.Btn_btnPresen;
                                break;
                            // Change number, change price and discount are all bound straight to
                            // the controller's Btn_NumberOfChanges, not through the
                            // btnDiscount_Click wrapper.
                            case "btnChangeNumber":
                                btnExt.BtnClick -= _formMain._frmMainController.Btn_NumberOfChanges;
                                btnExt.BtnClick += _formMain._frmMainController.Btn_NumberOfChanges;
                                break;
                            case "btnChangePrice":
                                btnExt.BtnClick -= _formMain._frmMainController.Btn_NumberOfChanges;
                                btnExt.BtnClick += _formMain._frmMainController.Btn_NumberOfChanges;
                                break;
                            case "btnDiscount":
                                btnExt.BtnClick -= _formMain._frmMainController.Btn_NumberOfChanges;
                                btnExt.BtnClick += _formMain._frmMainController.Btn_NumberOfChanges;
                                break;
                            case "btnTableStand":
                                btnExt.BtnClick -= _formMain.btnDeskNum_Click;
                                btnExt.BtnClick += _formMain.btnDeskNum_Click;
                                break;
                            case "btnTasteIncrease":
                                btnExt.BtnClick -= _formMain.Btn_SingleItemRemarks;
                                btnExt.BtnClick += _formMain.Btn_SingleItemRemarks;
                                break;
                            case "btnQuickCreate":
                                btnExt.BtnClick -= _formMain.QuickCreateClick;
                                btnExt.BtnClick += _formMain.QuickCreateClick;
                                break;
                            case "btnSpecification":
                                btnExt.BtnClick -= _formMain.btnSpecification_Click;
                                btnExt.BtnClick += _formMain.btnSpecification_Click;
                                break;
                            // The weigh button gets this class's btnWeightMethod_Click on both
                            // form paths, not a form method.
                            case "btnweigh":
                                btnExt.BtnClick -= btnWeightMethod_Click;
                                btnExt.BtnClick += btnWeightMethod_Click;
                                break;
                            default:
                                break;
                        }
                    }
                    else
                    {
                        // This mirrors the _formMain cases against _frmNewFreshMain, whose present
                        // handler is named btn_Present.
                        switch (((Control)ct).Name)
                        {
                            case "btnEmpty":
                                btnExt.BtnClick -= _frmNewFreshMain.btnQingKong_Click;
                                btnExt.BtnClick += _frmNewFreshMain.btnQingKong_Click;
                                break;
                            case "btndelete":
                                btnExt.BtnClick -= _frmNewFreshMain.Btn_Delete;
                                btnExt.BtnClick += _frmNewFreshMain.Btn_Delete;
                                break;
                            case "btnPresent":
                                btnExt.BtnClick -= _frmNewFreshMain.btn_Present;
                                btnExt.BtnClick += _frmNewFreshMain.btn_Present;
                                break;
                            case "btnChangeNumber":
                                btnExt.BtnClick -= _frmNewFreshMain._frmMainController.Btn_NumberOfChanges;
                                btnExt.BtnClick += _frmNewFreshMain._frmMainController.Btn_NumberOfChanges;
                                break;
                            case "btnChangePrice":
                                btnExt.BtnClick -= _frmNewFreshMain._frmMainController.Btn_NumberOfChanges;
                                btnExt.BtnClick += _frmNewFreshMain._frmMainController.Btn_NumberOfChanges;
                                break;
                            case "btnDiscount":
                                btnExt.BtnClick -= _frmNewFreshMain._frmMainController.Btn_NumberOfChanges;
                                btnExt.BtnClick += _frmNewFreshMain._frmMainController.Btn_NumberOfChanges;
                                break;
                            case "btnTableStand":
                                btnExt.BtnClick -= _frmNewFreshMain.btnDeskNum_Click;
                                btnExt.BtnClick += _frmNewFreshMain.btnDeskNum_Click;
                                break;
                            case "btnTasteIncrease":
                                btnExt.BtnClick -= _frmNewFreshMain.Btn_SingleItemRemarks;
                                btnExt.BtnClick += _frmNewFreshMain.Btn_SingleItemRemarks;
                                break;
                            case "btnQuickCreate":
                                btnExt.BtnClick -= _frmNewFreshMain.QuickCreateClick;
                                btnExt.BtnClick += _frmNewFreshMain.QuickCreateClick;
                                break;
                            case "btnSpecification":
                                btnExt.BtnClick -= _frmNewFreshMain.btnSpecification_Click;
                                btnExt.BtnClick += _frmNewFreshMain.btnSpecification_Click;
                                break;
                            case "btnweigh":
                                btnExt.BtnClick -= btnWeightMethod_Click;
                                btnExt.BtnClick += btnWeightMethod_Click;
                                break;
                            default:
                                break;
                        }
                    }
                    // This second switch runs for every BtnEx whatever the form. It binds the
                    // wrappers in this class, which choose the active form themselves at click
                    // time.
                    switch (((Control)ct).Name)
                    {
                        case "btnOpenMeonyBox":
                            btnExt.BtnClick -= OpenCash_Click;
                            btnExt.BtnClick += OpenCash_Click;
                            break;
                        case "btnReturnGoods":
                            btnExt.BtnClick -= btnReturnProd_Click;
                            btnExt.BtnClick += btnReturnProd_Click;
                            break;
                        case "btnInstructor":
                            btnExt.BtnClick -= btnEnterGuide_Click;
                            btnExt.BtnClick += btnEnterGuide_Click;
                            break;
                        // The case labels must equal the designer's control Names exactly. A
                        // button named differently is simply left unbound by this switch.
                        case "btnTackOutFood":
                            btnExt.BtnClick -= btnWaiMai_Click;
                            btnExt.BtnClick += btnWaiMai_Click;
                            break;
                        case "btnAuthorize":
                            btnExt.BtnClick -= btnVipPutIn_Click;
                            btnExt.BtnClick += btnVipPutIn_Click;
                            break;
                        case "btnWeightMethod":
                            btnExt.BtnClick -= btnWeightMethod_Click;
                            btnExt.BtnClick += btnWeightMethod_Click;
                            break;
                        case "btnPrintPreLs":
                            btnExt.BtnClick -= btnPrintPreLs_Click;
                            btnExt.BtnClick += btnPrintPreLs_Click;
                            break;
                        case "btnAreaQryStock":
                            btnExt.BtnClick -= btnAreaQryStock_Click;
                            btnExt.BtnClick += btnAreaQryStock_Click;
                            break;
                        case "btnMZKQry":
                            btnExt.BtnClick -= btnMZKQry_Click;
                            btnExt.BtnClick += btnMZKQry_Click;
                            break;
                        case "btnTGCheck":
                            btnExt.BtnClick -= btnTGCheck_Click;
                            btnExt.BtnClick += btnTGCheck_Click;
                            break;
                        // On this path the hand-weigh button is bound without the isShowHandWeight
                        // > 0 check that MoreClick's direct binding applies. Pressing it at 0
                        // still does nothing, because the toggle ignores that value.
                        case "btnHandWeight":
                            btnExt.BtnClick -= BtnHandWeight_BtnClick;
                            btnExt.BtnClick += BtnHandWeight_BtnClick;
                            break;
                        default:
                            break;
                    }
                }
            }

        }

    }
}
