/*
 * Handles the cart-side buttons of the fresh-goods POS main screen: picking a shopping guide,
 * gifting, deleting, moving and re-counting lines, POS authorization, line remarks, switching to
 * phone takeaway, re-weighing, scale zero and tare, and suspending the current order. Most
 * handlers log the click, check global state on CurrUserLogin (online mode, takeaway mode, cloud
 * connection, Mstep), then either hand the work to _frmMainController or open a modal dialog
 * parented to FindForm() and act on its result. The handlers share the cart list _retailProdInfo,
 * the trade info in CurrUserLogin.CurrSaleTradeInfo, WeighingWidget and currentSum. Most handlers
 * catch and log their own exceptions; Btn_Delete only uses try/finally, so its exceptions reach
 * the caller.
 */
using log4net;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.ui.Controls;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.UserControls;
using belbebex.pos.utils;
using belbebex.wpos.App.Common.PosPublic;
using belbebex.wpos.App.Components.ComSerialPort;
using belbebex.wpos.App.Components.Interfaces;
using belbebex.wpos.App.Components.PosMain;
using belbebex.wpos.App.Components.PosMember;
using belbebex.wpos.App.Components.PosMember.Until;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Controller;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.POS.PosOrder.Controller;
using belbebex.wpos.App.POS.PosTrade;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using CustomerDisplay = belbebex.wpos.App.Components.SystemSetting.CustomerDisplay;

namespace belbebex.wpos.App.POS
{
    public partial class FrmNewFreshMain : UserControl
    {
        #region 新的事件及方法定义

        #region 导购员录入、维护

        /// <summary>
        /// 导购员录入、维护
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void btnEnterGuide_Click(object sender, EventArgs e)
        {
            try
            {
                // In phone takeaway mode the guide button silently does nothing.
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsTakeAway)
                {
                    return;
                }

                _log.Debug("点击了【导购员】按钮");
                // An empty PosEmployee is installed when none is set, so CurrGuide is non-null
                // from here on, even if the dialog is then cancelled.
                if (CurrUserLogin.CurrReadAllOpt.CurrGuide == null)
                {
                    CurrUserLogin.CurrReadAllOpt.CurrGuide = new PosEmployee();
                }
                FrmNewNumPutIn_ShoppingGuide frm = new FrmNewNumPutIn_ShoppingGuide();

                if (frm.ShowDialog(FindForm()) == DialogResult.OK)
                {
                    PosEmployee guidecode = new PosEmployee();
                    // The dialog returns its selection in Tag; JsonUtil copies it into a fresh
                    // PosEmployee, replacing the instance created on the line above.
                    guidecode = JsonUtil.CopyToT(frm.Tag, new PosEmployee());

                    if (guidecode != null)
                    {
                        // Matches by employee code against the loaded guide list, skipping rows
                        // flagged deleted; a null isdeleted counts as not deleted, and only the
                        // first match is used.
                        PosEmployee guide = CurrUserLogin.CurrReadAllOpt.GuideList.Where(u => u.code.Equals(guidecode.code) && !(u.isdeleted ?? false)).FirstOrDefault();
                        // A match with an empty code is treated like no match, so the previous
                        // CurrGuide is left unchanged.
                        if (guide != null && !String.IsNullOrEmpty(guide.code))
                        {
                            CurrUserLogin.CurrReadAllOpt.CurrGuide = guide;
                        }
                        else
                        {
                            // Unknown or disabled code: the user is told, and the current guide
                            // stays as it was.
                            string tipinfo = "该导购员工号不存在或已禁用";

                            using (FrmNewConfirmDialog dlg = new FrmNewConfirmDialog(true))
                            {
                                dlg.SetInit(tipinfo, false, false);
                                dlg.ShowDialog(FindForm());
                                dlg.Dispose();
                            }
                        }
                    }
                }
                frm.Dispose();
            }
            catch (Exception ex)
            {
                _log.Error("点击了【导购员】按钮后发生异常", ex);
            }
        }
        #endregion

        #region 赠送按钮

        /// <summary>
        /// 赠送按钮(FrmNewFreshMain)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void btn_Present(object sender, EventArgs e)
        {
            _log.Debug("点击赠送按钮");
            try
            {
                // Gift handling is done entirely by the controller, which receives posMemberUtil,
                // the member state of the current order.
                _frmMainController.GiveDetailNormal(FindForm(), posMemberUtil);
            }
            catch (Exception ex)
            {
                _log.Debug("点击赠送按钮发生异常", ex);
            }
        }
        #endregion

        #region 删除按钮

        /// <summary>
        /// 删除按钮(FrmNewFreshMain)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void Btn_Delete(object sender, EventArgs e)
        {
            _log.Debug("点击删除按钮按钮");
            try
            {
                // There is no catch here, so an exception from DeleteRow goes up to the caller
                // after the finally block runs.
                _frmMainController.DeleteRow(FindForm());
            }
            finally
            {
                // ViaBtnDelete is reset whether DeleteRow succeeded or threw, so a later call
                // never finds it still true from this button.
                _frmMainController.ViaBtnDelete = false;
            }
        }
        #endregion

        #region 上移按钮

        /// <summary>
        /// 上移按钮(FrmNewFreshMain)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void btnUp_Click(object sender, EventArgs e)
        {
            _log.Debug("点击上移按钮");
            try
            {
                // Forwards sender and e unchanged to the controller handler of the same name; any
                // exception is logged and swallowed.
                _frmMainController.btnUp_Click(sender, e);
            }
            catch (Exception ex)
            {
                _log.Error("btnUp_Click", ex);
            }
        }
        #endregion

        #region 下移按钮

        /// <summary>
        /// 下移按钮(FrmNewFreshMain)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void btnDown_Click(object sender, EventArgs e)
        {
            _log.Debug("点击下移按钮");
            try
            {
                // Same forwarding pattern as the up button, to the controller's down handler.
                _frmMainController.btnDown_Click(sender, e);
            }
            catch (Exception ex)
            {
                _log.Error("btnDown_Click", ex);
            }
        }
        #endregion

        #region 改数按钮

        /// <summary>
        /// 改数按钮(FrmNewFreshMain)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void Btn_NumberOfChanges(object sender, EventArgs e)
        {
            _log.Debug("改数按钮");
            try
            {
                // Quantity editing is done by the controller; this wrapper only logs and catches.
                _frmMainController.Btn_NumberOfChanges(sender, e);
            }
            catch (Exception ex)
            {
                _log.Error("Btn_NumberOfChanges", ex);
            }
        }
        #endregion

        #region 授权


        /// <summary>
        /// 授权(FrmNewFreshMain)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void btnVipPutIn_Click(object sender, EventArgs e)
        {
            try
            {
                // Authorization needs online mode and a live cloud connection; each failed check
                // shows its own message and stops.
                if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsOnlineMode)
                {
                    WindowsControl.ShowTextWindows(FindForm(), "离线模式无法进行此操作");
                    return;
                }
                if (!CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect)
                {
                    WindowsControl.ShowTextWindows(FindForm(), "云平台连接异常，暂无法操作授权");
                    return;
                }

                if (CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect )
                {
                    // flag stays true when a new authorization request is needed and becomes false
                    // when the stored card is already verified.
                    bool flag = true;
                    //如果授权卡及授权码在，就先查询是否被授权
                    if (!String.IsNullOrEmpty(CurrUserLogin.AuthCard) &&
                        !String.IsNullOrEmpty(CurrUserLogin.SecretKey) &&
                        this.VerifyAuthCardInfo())
                    {
                        // VerifyAuthCardInfo is reached only when both AuthCard and SecretKey are
                        // non-empty, because && short-circuits.
                        flag = false;    
                    }
                    if (flag)
                    {
                        // GetSecretKey is called with true and the parent form and returns true
                        // when authorization succeeds.
                        bool mflag = CurrUserLogin.CurrentUserRight.GetSecretKey(true, FindForm());
                        string note = "";
                        if (mflag)
                        {
                            note = "POS当前授权成功！";
                            using (FrmNewConfirmDialog dlg = new FrmNewConfirmDialog(true))
                            {
                                dlg.SetInit(note, false, false);
                                dlg.ShowDialog(FindForm());
                                dlg.Dispose();
                            }
                        }
                        else if(CurrUserLogin.CurrentUserRight.isMemShouQuan)
                        {
                            note = "POS当前授权失败！";
                            using (FrmNewConfirmDialog dlg = new FrmNewConfirmDialog(true))
                            {
                                dlg.SetInit(note, false, false);
                                dlg.ShowDialog(FindForm());
                                dlg.Dispose();
                            }
                        }

                    }
                    else
                    {
                        // Stored credentials were verified, so the user is told no new
                        // authorization is needed.
                        string note = "POS当前已成功授权，不需要再次授权！";
                        using (FrmNewConfirmDialog dlg = new FrmNewConfirmDialog(true))
                        {
                            dlg.SetInit(note, false, false);
                            dlg.ShowDialog(FindForm());
                            dlg.Dispose();
                        }

                    }
                }
                else
                {
                    string note = "服务器已断开！";
                    using (FrmNewConfirmDialog dlg = new FrmNewConfirmDialog(true))
                    {
                        dlg.SetInit(note, false, false);
                        dlg.ShowDialog(FindForm());
                        dlg.Dispose();
                    }

                }
            }
            catch (Exception ex)
            {
                _log.Error("btnVipPutIn_Click 发生错误", ex);
            }
        }
        #endregion

        #region 单品备注

        /// <summary>
        /// 单品备注(FrmNewFreshMain)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void Btn_SingleItemRemarks(object sender, EventArgs e)
        {
            _log.Debug("点击了【单品备注,口味加价】按钮");
            try
            {
                RetailProdInfo selectGoodsInfo = null;
                // The inner try turns a failure to read the selected line into a quiet return
                // after logging.
                try
                {
                    selectGoodsInfo = _frmMainController.GetselectGoodsInfo();
                }
                catch (Exception ex)
                {
                    _log.Error("GetselectGoodsInfo 发生错误", ex);
                    selectGoodsInfo = null;
                }
                if (selectGoodsInfo == null)
                {
                    return;
                }
                // Edits are refused for package detail lines in two cases: free lines whose
                // promotion type is 4, and any line whose promotion type is 6; the message names
                // buy-gift and odd/even promotions.
                if ((selectGoodsInfo.IsFree && selectGoodsInfo.IsPackageRetail && selectGoodsInfo.PromotionInfo.PromotionType == 4)||
                    (selectGoodsInfo.IsPackageRetail && selectGoodsInfo.PromotionInfo.PromotionType == 6))
                {
                    WindowsControl.ShowTextWindows(FindForm(), "买赠或奇偶活动套餐明细商品不允许口味加价");
                    return;
                }

                // The edit form takes the selected line and mode 4; EditCard applies its ViewModel
                // only when the form closes with OK.
                using (FrmCardDetailEdit frmCardDetailEdit = new FrmCardDetailEdit(selectGoodsInfo, 4))
                {
                    frmCardDetailEdit.StartPosition = FormStartPosition.CenterParent;
                    _log.DebugFormat("FrmCardDetailEdit父窗体：{0}", FindForm()?.Name);
                    if (frmCardDetailEdit.ShowDialog(FindForm()) == DialogResult.OK)
                    {
                        _frmMainController.EditCard(frmCardDetailEdit.ViewModel, selectGoodsInfo, FindForm());
                    }
                }
                //显示客显屏当前商品信息
                CustomerDisplay.CustomerDisplay.CustomDisplayOneProdInfo(selectGoodsInfo.SalePriceActual.ToString(), selectGoodsInfo.Quantity.ToString(), selectGoodsInfo.Total.ToString());
            }
            catch (Exception ex)
            {
                _log.Error("点击单品备注,口味加价按钮,发生异常", ex);
            }

        }
        #endregion

        #region 外卖
        /// <summary>
        /// 外卖
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void btnwaimai_Click(object sender, EventArgs e)
        {
            // Preconditions run in order: online mode, real-time search off, no live pre-verified
            // lines, not already in takeaway mode; each failure shows a message and returns.
            if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsOnlineMode)
            {
                WindowsControl.ShowTextWindows(FindForm(), "离线模式无法进行此操作");
                return;
            }
            // One dialog instance is reused for the first blocking message or for the general
            // notice further down.
            FrmNewConfirmDialog diag = new FrmNewConfirmDialog(true);
            if (_frmMainController.IsRealTime)
            {
                diag.SetInit("请先退出实时检索", false, false);
                diag.ShowDialog(FindForm());
                diag.Dispose();
                return;
            }
            // Any non-deleted line with a JHTGCode blocks phone takeaway for the whole order.
            if (_retailProdInfo.Where(x => !string.IsNullOrEmpty(x.JHTGCode) && !x.IsDel).Count() > 0)
            {
                diag.SetInit("明细中含有前置核销商品，本单不支持电话外卖", false, false);
                diag.ShowDialog(FindForm());
                diag.Dispose();
                return;
            }
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsTakeAway)
            {
                WindowsControl.ShowTextWindows(FindForm(), "当前已是电话外卖模式");
                return;
            }
            _log.Debug("点击了【点击外卖】按钮(FrmNewFreshMain -> btnwaimai_Click)");
            try
            {
                string data = "电话外卖不支持促销、优惠和套餐以及口味加价";
                // Business "5" changes only the notice wording (combination goods instead of set
                // meals); the behaviour is the same.
                if (CurrUserLogin.Business == "5")
                {
                    data = "电话外卖不支持促销、优惠和组合商品以及口味加价";
                }
                // The notice about what takeaway does not support is shown every time before the
                // switch.
                diag.SetInit(data, false, false);
                diag.ShowDialog(FindForm());
                diag.Dispose();
                DialogResult dr;
                // Only when IsShowTakeOut is set are promotion and package lines checked; a live
                // promotion line or any IsPackage line, deleted or not, triggers the confirmation.
                if (CurrUserLogin.CurrReadAllOpt.IsShowTakeOut) {
                    if (_retailProdInfo.Where(r => (r.PromotionInfo.IsExistDetail && !r.IsDel) || r.IsPackage).Count() > 0)
                    {
                        string notetip = "电话外卖不支持促销和优惠，您确定要删除促销和优惠商品吗?";
                        using (FrmNewConfirmDialog dlg = new FrmNewConfirmDialog(true))
                        {
                            dlg.SetInit(notetip, "提示", "确定", "取消", true, false, false, false, 10);
                            // OK removes promotion and package lines through DelPromotion; cancel
                            // aborts before any takeaway state is changed.
                            if (dlg.ShowDialog(FindForm()) == DialogResult.OK)
                            {
                                dlg.Dispose();
                                DelPromotion();
                            }
                            else
                            {
                                dlg.Dispose();
                                return;
                            }
                        }
                    }
                }
                _log.Debug("点击了【点击外卖】按钮(FrmNewFreshMain -> btnwaimai_Click)");
                // The order switches to takeaway: the desk number is cleared, the pay button
                // becomes "下单", and the discount and count displays reset, with the original
                // amount set from total to two decimals.
                CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsTakeAway = true;
                CurrUserLogin.CurrSaleTradeInfo.DeskNo = "";
                posBottomFunction1.SetBtnPaymentText(new string[] { "下单 " });
                newRetailstProdView1.LblDescAmount = "0.00";
                newRetailstProdView1.SetCount(0);
                newRetailstProdView1.LblOriginalAmount = total.ToString("0.00");

                // A second confirmation dialog is shown with no SetInit; only OK leads on to phone
                // entry.
                FrmNewConfirmDialog phonestatus = new FrmNewConfirmDialog(true);
                dr = phonestatus.ShowDialog(FindForm());
                phonestatus.Dispose();
                if (DialogResult.OK == dr)
                {
                    // The number pad is opened with mode 1; on OK its Tag text becomes the trade's
                    // mobile phone, and then the take-out info form is shown.
                    FrmNewNumPutIn frn = new FrmNewNumPutIn(1);
                    if (frn.ShowDialog(FindForm()) == DialogResult.OK)
                    {
                        CurrUserLogin.CurrSaleTradeInfo.MobilePhone = frn.Tag.ToString();
                        using (FrmNewTakeOutInfo frm = new FrmNewTakeOutInfo(true))
                        {
                            frm.SetInit();
                            frm.ShowDialog(FindForm());
                            frm.Dispose();
                        }
                    }
                    frn.Dispose();
                }
                // The cart is refreshed whether or not a phone number was entered, and takeaway
                // mode stays on either way.
                RefeshGoodAll();
            }
            catch (Exception ex)
            {
                _log.Debug("点击外卖按钮,发生异常", ex);
            }

        }
        #endregion

        #region 取重
        /// <summary>
        /// 取重功能(FrmNewFreshMain)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void Btn_TakeWeight(object sender, EventArgs e)
        {
            _log.Debug("点击了【取重】按钮");
            try
            {
                // Reading the selection is guarded the same way as in the remarks handler: on
                // error it logs and returns.
                RetailProdInfo selectGoodsInfo = null;
                try
                {
                    selectGoodsInfo = _frmMainController.GetselectGoodsInfo();
                }
                catch (Exception ex)
                {
                    _log.Error("GetselectGoodsInfo 发生错误", ex);
                    selectGoodsInfo = null;
                }
                if (selectGoodsInfo == null)
                {
                    return;
                }
                // Gift lines cannot be re-weighed.
                if (selectGoodsInfo.IsFree)
                {
                    WindowsControl.ShowTextWindows(FindForm(), "赠品不允许重新取重");
                    return;
                }
                // Re-weighing needs either a GoodsBtn on the weighing widget plus a weighed line
                // (Isweigh "1"), or a line with GoodsCode "00000000".
                if (((WeighingWidget.Tag as GoodsBtn) != null && selectGoodsInfo.Isweigh == "1") || (selectGoodsInfo != null && selectGoodsInfo.GoodsCode == "00000000"))
                {
                    // Lines whose quantity cannot be changed are skipped without a message.
                    if (!selectGoodsInfo.IsQtyOpen)
                    {
                        return;
                    }
                    decimal weight;
                    // The reading must parse as a decimal, be above zero, and the scale must be
                    // flagged stable; otherwise the user must weigh again.
                    if (!decimal.TryParse(WeighingWidget.Weight, out weight) || weight <= 0 || !CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLibraIstable)
                    {
                        using (FrmNewConfirmDialog dlg = new FrmNewConfirmDialog(true))
                        {
                            dlg.SetInit("重量小于等于零或不稳定，请重新取重", false, false);
                            dlg.ShowDialog(FindForm());
                            dlg.Dispose();
                        }
                        return;
                    }

                    decimal tare = selectGoodsInfo.Tare;
                    // Only the parsed weight is formatted here; the tare checks below compare
                    // against the raw widget reading instead.
                    weight = PosConvert.FormatNumShow(weight);
                    //开始：根据自动剥离标准计算称重数量
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.AutomaticPeeling && Convert.ToDecimal(WeighingWidget.Weight) > tare && !selectGoodsInfo.Tare.Equals(decimal.Zero))
                    {
                        //只有当开启了自动剥离参数且称重重量大于商品皮重时需要扣除皮重 
                        weight = UnitConverWeightAndPrice.UnitConverWeight(selectGoodsInfo.UnitName, weight, tare);
                    }
                    else
                    {
                        // This branch covers peeling off, zero tare, or a reading at or below
                        // tare. Example: peeling on, tare 0.05 and reading 0.03 is rejected, but
                        // with tare 0 the reading is converted with no tare.
                        if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.AutomaticPeeling && Convert.ToDecimal(WeighingWidget.Weight) <= tare)
                        {
                            //开启自动剥离，但是称重重量小于商品皮重 需要判断皮重是否大于零  大于零的情况下 不能继续称重
                            if (!selectGoodsInfo.Tare.Equals(decimal.Zero))
                            {
                                WindowsControl.ShowTextWindows(FindForm(), "商品重量必须大于皮重，请重新称重！");
                                return;
                            }
                        }
                        // Converts the weight into the line's unit without tare; the other branch
                        // passes tare so it can be deducted (e.g. reading 0.50, tare 0.05).
                        weight = UnitConverWeightAndPrice.UnitConverWeight(selectGoodsInfo.UnitName, weight);
                    }
                    //结束：根据自动剥离标准计算称重数量
                    if (PosStackSellForGood != null)
                    {
                        // The stock lock grows by the change in quantity. Example: lock 2, old
                        // quantity 1.0, new weight 1.5 gives nowlock 2.5; with stock 10, 7.5 is
                        // still free, so the lock is stored.
                        decimal nowlock = PosStackSellForGood.lockquantity + (weight - selectGoodsInfo.Quantity);
                        //如果减去修改商品数量后的剩余可用库存为0的话
                        if (PosStackSellForGood.quantity - nowlock < decimal.Zero)
                        {
                            // If the new weight would exceed free stock, the handler returns
                            // silently and both the line and the lock stay unchanged.
                            return;
                        }
                        else
                        {
                            PosStackSellForGood.lockquantity = nowlock;
                        }
                    }
                    // The lock is updated before the line; ReTakeWeightDeal applies the weight,
                    // then UpdatePlu recalculates and redraws the cart using the given flags.
                    _tradeProdBC.ReTakeWeightDeal(selectGoodsInfo, weight);
                    _frmMainController.UpdatePlu(selectGoodsInfo, true, false, false, true, true, "", false, FindForm(), false, false, false);
                    //显示客显屏当前商品信息
                    CustomerDisplay.CustomerDisplay.CustomDisplayOneProdInfo(selectGoodsInfo.SalePriceActual.ToString(), selectGoodsInfo.Quantity.ToString(), selectGoodsInfo.Total.ToString());
                    return;
                }

                {
                    // Reached when the selection is not a weighable line: the user is asked to
                    // select a weighed item first.
                    string str = "请先选中称重商品，再进行取重";
                    using (FrmNewConfirmDialog dlg = new FrmNewConfirmDialog(true))
                    {
                        dlg.SetInit(str, false, false);
                        dlg.ShowDialog(FindForm());
                        dlg.Dispose();
                    }


                }
            }
            catch (Exception ex)
            {
                _log.Debug("点击二次取重按钮,发生异常", ex);
            }
        }
        #endregion

        #region 置零(FrmNewFreshMain)
        /// <summary>
        /// 置零(FrmNewFreshMain)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void btnZero_TakeWeight(object sender, EventArgs e)
        {
            _log.Debug("点击了【置零】按钮");
            // Sends a zero command to the scale through the shared serial-port helper; there is no
            // try/catch here.
            ComPortHelper.Instance.ToZero();
        }

        #endregion

        #region 去皮(FrmNewFreshMain)
        /// <summary>
        /// 去皮(FrmNewFreshMain)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void btnSkinWeight_TakeWeight(object sender, EventArgs e)
        {
            _log.Debug("点击了【去皮】按钮");
            // Sends a tare command to the scale through the same serial-port helper.
            ComPortHelper.Instance.PeelOff();
        }
        #endregion

        #region 删除外卖促销和优惠(FrmNewFreshMain)
        /// <summary>
        /// 删除外卖促销和优惠(FrmNewFreshMain)
        /// </summary>
        private void DelPromotion() => DelPromotion(_retailProdInfo, UpdatePlu);

        /// <summary>
        /// 删除外卖促销和优惠：促销商品、套餐商品标记删除，有删除时用 UpdatePlu 刷新（FrmNewMain 也调用）
        /// </summary>
        internal static void DelPromotion(List<RetailProdInfo> _retailProdInfo, Action<bool> UpdatePlu)
        {
            // Shared by instances of this form through the private wrapper, which passes the cart
            // list and the instance UpdatePlu.
            try
            {
                // i counts the deleted top-level lines so the cart is refreshed only when
                // something changed.
                int i = 0;
                // Where is evaluated lazily, so a line already marked deleted as a child earlier
                // in this loop is not visited again as a promotion line.
                foreach (var item in _retailProdInfo.Where(r => r.PromotionInfo.IsExistDetail && !r.IsDel))
                {
                    item.IsDel = true;
                    item.TradeFlag = "D";
                    ++i;
                    // Only the first live child whose ParentRetailLocalId equals this line's
                    // RetailLocalId is marked deleted, and it is not counted in i.
                    RetailProdInfo sonitem = _retailProdInfo.Where(r => r.ParentRetailLocalId == item.RetailLocalId && !r.IsDel).FirstOrDefault();
                    if (sonitem != null)
                    {
                        sonitem.IsDel = true;
                        sonitem.TradeFlag = "D";
                    }
                }
                // Set-meal headers and their detail lines are deleted whether or not they had
                // promotions; lines already deleted above are skipped.
                foreach (var item in _retailProdInfo.Where(r => (r.IsPackage || r.IsPackageRetail) && !r.IsDel))
                {
                    item.IsDel = true;
                    item.TradeFlag = "D";
                    ++i;
                }
                // UpdatePlu(false) runs only when at least one promotion or package line was
                // deleted.
                if (i > 0)
                {
                    UpdatePlu(false);
                }
            }
            catch (Exception ex)
            {
                _log.Error("删除促销商品发生异常", ex);
            }

        }
        #endregion

        /// <summary>
        /// 挂单(FrmNewMain)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRemainProd_Click(object sender, EventArgs e)
        {
            // The click is logged only when it came from a BtnEx; other callers skip the log line.
            if (sender is BtnEx)
            {
                _log.Debug("点击了【挂单】按钮");
            }

            try
            {
                // Orders in return mode (Mstep "退货") cannot be suspended.
                if (CurrUserLogin.Mstep == "退货")
                {
                    WindowsControl.ShowTextWindows(FindForm(), "退货模式不允许挂单");

                    return;
                }
                // Suspending needs cashier right "141"; the call is given true and the form, and a
                // false result shows a no-permission message.
                if (!CurrUserLogin.CurrentUserRight.GetCashierRight("141", true, this.FindForm()))
                {
                    string noteinfo = "无此权限，不能进行此操作！";
                    using (FrmNewConfirmDialog dlg = new FrmNewConfirmDialog(true))
                    {
                        dlg.SetInit(noteinfo, false, false);
                        dlg.ShowDialog(FindForm());
                        dlg.Dispose();
                    }



                    return;
                }
                RemainProd();
            }
            catch (Exception ex)
            {
                _log.Error("点击【挂单】后发生异常", ex);
            }
        }


        /// <summary>
        /// 挂账
        /// </summary>
        /// <param name="showTip">是否弹窗提示</param>
        private void RemainProd(bool showTip = true)
        {
            // The row count is read before the cart is reset, and is used at the end to choose
            // between the success message and the btnMore path.
            var rows = newRetailstProdView1.Rows;
            if (newRetailstProdView1.Rows > 0)
            {
                int newRNo = 0;
                // When the cart was taken from a suspended record, its RNo is passed on; otherwise
                // 0 is used.
                if (currentSum != null)
                    newRNo = Convert.ToInt32(currentSum.RNo);
                // The controller saves the current cart as a suspended order before the display is
                // reset below.
                _frmMainController.RemainProd(this.FindForm(), newRNo);

                // The UI is reset to an empty order: member button text, amounts, count and
                // weighing widget.
                topLeftView1.btnVip.BtnText = "录入会员";
                newRetailstProdView1.LblOriginalAmount = "0.00";
                newRetailstProdView1.LblDescAmount = "0.00";
                newRetailstProdView1.SetCount(0);
                WeighingWidget.Tag = null;
                WeighingWidget.UnitPrice = "0.00";
                WeighingWidget.GoodsName = "将商品放入秤盘";
                // In pre-pack mode the pay button reads "打印"; otherwise it reads "结账" and gets the
                // control name "jiezhang".
                if (CurrUserLogin.Mstep == "预包装")
                {
                    posBottomFunction1.SetBtnPaymentText(new string[] { "打印" });
                }
                else
                {
                    posBottomFunction1.SetBtnPaymentText(new string[] { "结账" });
                    posBottomFunction1.btnPayMoney.CtlName = "jiezhang";
                }

                // The member state is replaced and the trade's customer fields are cleared for the
                // next order.
                posMemberUtil = new PosMemberUtil();
                CurrUserLogin.CurrSaleTradeInfo.CustType = "0";
                CurrUserLogin.CurrSaleTradeInfo.VipID = 0;
                CurrUserLogin.CurrSaleTradeInfo.VipCode = "";
                // VipCode was just set to "", so _isPreVip always becomes false here.
                this._isPreVip = !string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.VipCode);
                CurrUserLogin.CurrSaleTradeInfo.VipName = "";
                CurrUserLogin.CurrSaleTradeInfo.Address = "";
                CurrUserLogin.CurrSaleTradeInfo.MobilePhone = "";
                CurrUserLogin.CurrSaleTradeInfo.PhoneNo = "";
            }
            // A cart taken from a suspended record has that record deleted by ID; currentSum is
            // cleared even when deletion fails, and the failure is shown only when showTip is
            // true.
            if (currentSum != null)
            {
                string ErrorInfo;
                RemainProdController remainProdController = new RemainProdController();
                if (!remainProdController.DelRemainProd(currentSum.ID, out ErrorInfo) && showTip)
                {
                    string noteinfo = "挂账数据清除失败";
                    using (FrmNewConfirmDialog dlg = new FrmNewConfirmDialog(true))
                    {
                        dlg.SetInit(noteinfo, false, false);
                        dlg.ShowDialog(FindForm());
                        dlg.Dispose();
                    }
                }
                currentSum = null;
            }
            // The pending order list is refreshed whether or not anything was suspended.
            RefreshPendingOrder();
            if (rows > 0)
            {
                if (showTip)
                {
                    WindowsControl.ShowTextWindows(FindForm(), "挂账成功");
                }
                this.RefreshBodyData();
                _log.Debug("【挂单】结束");
            }
            else
            {
                // With an empty cart, a btnMore control found anywhere in the panel is clicked
                // programmatically; without one, the user is asked to add goods first.
                var btnMores = topLeftView1.panelLendingInformation.Controls.Find("btnMore", true);
                if (btnMores.Count() > 0)
                {
                    btn_TakeOrderMove((ImageButton)btnMores[0], EventArgs.Empty);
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
        #endregion
    }
}
