/*
 * Maps configured shortcut names to the main sales screen's button handlers, and carries out
 * several of those actions here: refreshing the goods list, choosing a shopping guide, manual
 * authorization, per-item remarks, switching to phone take-away mode, re-reading a scale weight,
 * scale zero and tare, and direct checkout. Most handlers read and write the shared login state in
 * CurrUserLogin (options, current sale, guide) and hand list work to _frmMainController or
 * _tradeProdBC. Handlers check options first and return early with a dialog or toast when a check
 * fails. Most of them catch and log exceptions rather than rethrow. ShotcutClick dispatches by
 * name and then clears the active input box.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.Controls;
using belbebex.ui.metro;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.utils;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.Components;
using belbebex.wpos.App.Components.Interfaces;
using belbebex.wpos.App.Components.PosKeyBoard;
using belbebex.wpos.App.Components.PosLogin;
using belbebex.wpos.App.Components.PosMain;
using belbebex.wpos.App.Components.PosMember.Until;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Controller;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.Components.SystemSetting.CustomerDisplay;
using belbebex.wpos.App.POS.PosOrder.Controller;
using belbebex.wpos.App.POS.PosTrade;
using belbebex.pos.ui.UserControls;
using belbebex.wpos.App.Common.PosPublic;
using belbebex.wpos.App.Components.ComSerialPort;
using belbebex.core.socket;
using Newtonsoft.Json;
using QRCoder;
using belbebex.core.db;
using System.Net.Http;


namespace belbebex.wpos.App.POS
{
    public partial class FrmNewMain : UserControl
    {
        /// <summary>
        /// 刷新数据
        /// </summary>
        public void RefreshBodyData()
        {
            // In real-time search mode the list is rebuilt from the search box instead of from the
            // controller, and the result goes to SendResultOfCurrGoods; the early return skips the
            // controller refresh.
            if (_frmMainController.IsRealTime)
            {
                // The page size is one screen of goods buttons: with 5 columns and 4 rows the
                // query asks for 20 items matching the trimmed code.
                var data = _tradeProdBC.GetGoodsByCode(keyBoardAllSearch.txtCode.Text.Trim(), newClassification1.ColCountBtnGoods * newClassification1.RowCountBtnGoods, true, false);
                SendResultOfCurrGoods(data, false);
                return;
            }
            // Outside real-time mode the controller reloads the current body data.
            _frmMainController.RefreshBodyData();
        }

        /// <summary>
        /// 刷新所有数据
        /// </summary>
        public void RefeshGoodAll()
        {
            // Same real-time branch as RefreshBodyData, but the other path asks the controller for
            // a full reload rather than the current body only.
            if (_frmMainController.IsRealTime)
            {
                var data = _tradeProdBC.GetGoodsByCode(keyBoardAllSearch.txtCode.Text.Trim(), newClassification1.ColCountBtnGoods * newClassification1.RowCountBtnGoods, true, false);
                SendResultOfCurrGoods(data, false);
            }
            else
            {
                _frmMainController.RefeshAllData();
            }
            // With the table option on, focus returns to the code entry box after either refresh
            // path, so keyboard input goes there next.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
            {
                this.txtCodeSaleView.Focus();
            }
        }

        /// <summary>
        /// 刷新显示商品
        /// </summary>
        public void RefreshGoodsShow()
        {
            // Only redraws through the controller; no search or reload is done here.
            _frmMainController.RefreshShow();
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
            {
                this.txtCodeSaleView.Focus();
            }
        }

        /// <summary>
        /// 点击了快捷键
        /// </summary>
        /// <param name="controlname"></param>
        public void ShotcutClick(string controlname)
        {
            try
            {
                // A null name does nothing at all, not even the input box clearing below.
                if (controlname != null)
                {
                    // Each case calls one handler of this form or its controller with placeholder
                    // arguments; unknown names fall to the default case and do nothing, but still
                    // reach the box clearing after the switch.
                    switch (controlname)
                    {
                        case "qingkong":
                            this.btnQingKong_Click(this, EventArgs.Empty);
                            break;
                        case "guadanqudan":
                            {
                                // When no separate qudan shortcut is configured, this name does
                                // double duty. With no non-deleted line in the current sale and
                                // HaveRemainProd above zero, it calls QuDan. In every other case,
                                // for example a sale with two live lines, it calls
                                // btnRemainProd_Click.
                                if (CurrUserLogin.ShortCuts.FindAll(o => o.Name == "qudan").FirstOrDefault() == null)
                                {
                                    if (CurrUserLogin.CurrRetailProdInfo.FindAll(o => !o.IsDel).FirstOrDefault() == null
                                        && _frmMainController.HaveRemainProd() > 0)
                                    {
                                        QuDan();
                                        break;
                                    }
                                }
                                this.btnRemainProd_Click(this, EventArgs.Empty);
                                break;
                            }
                        case "maluru":
                            this.CodeSaleView_Click(this, EventArgs.Empty);
                            break;
                        case "jiezhang":
                            this.btnPayOut_Click(this, EventArgs.Empty);
                            break;
                        case "tuihuo":
                            // This handler is given an empty string as sender rather than the
                            // form.
                            this.btnReturnProd_Click("", EventArgs.Empty);
                            break;
                        case "kaiqianxiang":
                            this.OpenCash_Click(this, EventArgs.Empty);
                            break;
                        case "zhengdanbeizhu":
                            this.BtnBeiZhuClick(this, EventArgs.Empty);
                            break;
                        case "caipinshanchu":
                            this.Btn_Delete(this, EventArgs.Empty);
                            break;
                        case "caipinzengsong":
                            this.Btn_btnPresen(this, EventArgs.Empty);
                            break;
                        case "diancanshuliangjia":
                            this.Btn_ChangeQuantity("add");
                            break;
                        case "diancanshuliangjian":
                            this.Btn_ChangeQuantity("reduce");
                            break;
                        case "luruxiugaishuliang":
                            // The three entry modes below share one controller method and are told
                            // apart only by the string passed as sender.
                            this._frmMainController.Btn_NumberOfChanges("改数", EventArgs.Empty);
                            break;
                        case "gaijia":
                            this._frmMainController.Btn_NumberOfChanges("改价", EventArgs.Empty);
                            break;
                        case "danpinzhekou":
                            this._frmMainController.Btn_NumberOfChanges("单品折扣", EventArgs.Empty);
                            break;
                        case "huiyuantuika":
                            this.btnMemberRefundCard_Click(this, EventArgs.Empty);
                            break;
                        case "dianjiluruhuiyuan":
                            // The VIP button of the top-left view is passed as sender, unlike the
                            // neighbouring cases.
                            this.btnVip_Click(this.topLeftView1.btnVip, EventArgs.Empty);
                            break;
                        case "qudan":
                            this.QuDan();
                            break;
                        case "UnCodeGood":
                            this._frmMainController.UnCodeGoodsClick(posBottomFunction1.btnUncodedGoods, EventArgs.Empty);
                            break;
                        case "LastPrint":
                            // Handlers from here on receive null for EventArgs, and from LuRuXuHao
                            // on also null as sender, so they must not depend on either argument.
                            this.btnPrintPreLs_Click(this, null);
                            break;
                        case "AreaQryStock":
                            this.btnAreaQryStock_CClick(this, null);
                            break;
                        case "MZKQry":
                            this.btnMZKQry_CClick(this, null);
                            break;
                        case "ShouQuan":
                            this.btnVipPutIn_Click(this, null);
                            break;
                        case "DianHuaWaiMai":
                            this.btnwaimai_Click(this, null);
                            break;
                        case "LuRuXuHao":
                            this.btnDeskNum_Click(null, null);
                            break;
                        case "DaoGouYuan":
                            this.btnEnterGuide_Click(null, null);
                            break;
                        case "KouWei":
                            this.Btn_SingleItemRemarks(null, null);
                            break;
                        case "KuaiSuJianDang":
                            this.QuickCreateClick(null, null);
                            break;
                        case "GuiGe":
                            this.btnSpecification_Click(null, null);
                            break;
                        case "TGCheck":
                            this.btnTGCheck_CClick(null, null);
                            break;
                        case "VipLogOut":
                            this.btnVip_ExitClick(null, null);
                            break;
                        default:
                            break;
                    }
                    // After any handled or unknown name, the visible input box is cleared: the
                    // search box when the goods search panel is shown, otherwise the password box
                    // of the bottom function bar. If a handler throws, this clearing is skipped
                    // because control jumps straight to the catch.
                    if (pnlSearchGoods.Visible)
                    {
                        txtCodeSaleView.Text = "";
                    }
                    else
                    {
                        posBottomFunction1.txtPass.Text = "";
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors from any dispatched handler, including those Btn_Delete lets through, end
                // here and are only logged at debug level.
                _log.Debug("点击了快捷键发生错误：", ex);
            }

        }

        /// <summary>
        /// 导购员
        /// </summary>
        public void btnEnterGuide_Click(object sender, EventArgs e)
        {
            try
            {
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsTakeAway) { return; }// 外卖模式下不录入导购员
                _log.Debug("点击了【导购员】按钮");
                // CurrGuide is given an empty employee first, so it is non-null from here on even
                // if the dialog is cancelled or the code is not found.
                if (CurrUserLogin.CurrReadAllOpt.CurrGuide == null)
                    CurrUserLogin.CurrReadAllOpt.CurrGuide = new PosEmployee();
                FrmNewNumPutIn_ShoppingGuide guide = new FrmNewNumPutIn_ShoppingGuide();
                if (guide.ShowDialog(this.FindForm()) == DialogResult.OK)
                {
                    var guidecode = new PosEmployee();
                    // The dialog returns its choice in Tag; it is copied into a PosEmployee
                    // through JsonUtil.CopyToT, and only its code is used afterwards.
                    guidecode = JsonUtil.CopyToT(guide.Tag, new PosEmployee());
                    if (guidecode != null)
                    {
                        // The entered code must match a GuideList entry whose isdeleted flag is
                        // false or unset; a null isdeleted counts as not deleted.
                        PosEmployee emp = CurrUserLogin.CurrReadAllOpt.GuideList.Where(u => u.code.Equals(guidecode.code) && (!u.isdeleted.GetValueOrDefault())).FirstOrDefault();
                        // A match whose code is empty is treated the same as no match and shows
                        // the failure dialog.
                        if (emp != null && !string.IsNullOrEmpty(emp.code))
                        {
                            CurrUserLogin.CurrReadAllOpt.CurrGuide = emp;//导购员             
                            WindowsControl.ShowTextWindows(this.FindForm(), "导购员添加成功");
                        }
                        else
                        {
                            var msg = "该导购员工号不存在或已禁用";
                            FrmNewConfirmDialog confirm = new FrmNewConfirmDialog(true, true, false);
                            confirm.SetInit(msg, false, false);
                            confirm.ShowDialog(this.FindForm());
                            confirm.Dispose();
                        }
                    }
                }
                // The guide dialog is disposed whether it returned OK or not, but this line is
                // skipped if an exception is thrown earlier.
                guide.Dispose();
            }
            catch (Exception ex)
            {
                _log.Error("点击了【导购员】按钮后发生异常", ex);
            }
        }

        /// <summary>
        /// Hands the work to the controller's GiveDetailNormal with the owning form and
        /// posMemberUtil; exceptions are logged at debug level and not rethrown.
        /// </summary>
        public void Btn_btnPresen(object sender, EventArgs e)
        {
            _log.Debug("点击赠送按钮");
            try
            {
                _frmMainController.GiveDetailNormal(this.FindForm(), posMemberUtil);
            }
            catch (Exception ex)
            {
                _log.Debug("点击赠送按钮发生异常", ex);
            }
        }

        /// <summary>
        /// Has no catch: an exception from DeleteRow propagates to the caller, but the finally
        /// block still resets the controller's ViaBtnDelete flag, so it is false after every call.
        /// </summary>
        public void Btn_Delete(object sender, EventArgs e)
        {
            _log.Debug("点击删除按钮按钮");
            try
            {
                _frmMainController.DeleteRow(this.FindForm());
            }
            finally
            {
                _frmMainController.ViaBtnDelete = false;
            }
        }

        /// <summary>
        /// Forwards sender and e unchanged to the controller and logs any exception as an error.
        /// </summary>
        public void btnUp_Click(object sender, EventArgs e)
        {
            _log.Debug("点击上移按钮");
            try
            {
                _frmMainController.btnUp_Click(sender, e);
            }
            catch (Exception ex)
            {
                _log.Error("btnUp_Click", ex);
            }
        }

        /// <summary>
        /// Mirror of btnUp_Click for the downward move.
        /// </summary>
        public void btnDown_Click(object sender, EventArgs e)
        {
            _log.Debug("点击下移按钮");
            try
            {
                _frmMainController.btnDown_Click(sender, e);
            }
            catch (Exception ex)
            {
                _log.Error("btnDown_Click", ex);
            }
        }

        /// <summary>
        /// Forwards whatever sender the caller supplied; ShotcutClick bypasses this wrapper and
        /// calls the controller directly with a mode string.
        /// </summary>
        public void Btn_NumberOfChanges(object sender, EventArgs e)
        {
            _log.Debug("改数按钮");
            try
            {
                _frmMainController.Btn_NumberOfChanges(sender, e);
            }
            catch (Exception ex)
            {
                _log.Error("Btn_NumberOfChanges", ex);
            }
        }

        /// <summary>
        /// 手动授权
        /// </summary>
        public void btnVipPutIn_Click(object sender, EventArgs e)
        {
            try
            {
                // Authorization needs both online mode and a live cloud connection; each missing
                // condition shows its own toast and stops.
                if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsOnlineMode)
                {
                    WindowsControl.ShowTextWindows(this.FindForm(), "离线模式无法进行此操作");
                    return;
                }
                if (!CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect)
                {
                    WindowsControl.ShowTextWindows(this.FindForm(), "云平台连接异常，暂无法操作授权");
                    return;
                }
                if (CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect)
                {
                    var flag = true;
                    // An existing card and secret key are checked first. Only when both are
                    // non-empty and VerifyAuthCardInfo passes is the request skipped and the
                    // already-authorized message shown.
                    if (!string.IsNullOrEmpty(CurrUserLogin.AuthCard) && !string.IsNullOrEmpty(CurrUserLogin.SecretKey))
                    {
                        if (VerifyAuthCardInfo())
                        {
                            flag = false;
                        }
                    }
                    if (flag)
                    {
                        // Otherwise a new secret key is requested, with the owning form as dialog
                        // parent. Success shows a confirmation. On failure a message appears only
                        // if the isMemShouQuan property is true, so a failure with that property
                        // false shows nothing.
                        bool isMemShouQuan = CurrUserLogin.CurrentUserRight.GetSecretKey(true, this.FindForm());
                        string msg = "";
                        if (isMemShouQuan)
                        {
                            msg = "POS当前授权成功！";
                            FrmNewConfirmDialog confirm1 = new FrmNewConfirmDialog(true, true, false);
                            confirm1.SetInit(msg, false, false);
                            confirm1.ShowDialog(this.FindForm());
                            confirm1.Dispose();
                        }
                        else if (CurrUserLogin.CurrentUserRight.isMemShouQuan)
                        {
                            msg = "POS当前授权失败！";
                            FrmNewConfirmDialog confirm1 = new FrmNewConfirmDialog(true, true, false);
                            confirm1.SetInit(msg, false, false);
                            confirm1.ShowDialog(this.FindForm());
                            confirm1.Dispose();
                        }
                    }
                    else
                    {
                        var msg = "POS当前已成功授权，不需要再次授权！";
                        FrmNewConfirmDialog confirm = new FrmNewConfirmDialog(true, true, false);
                        confirm.SetInit(msg, false, false);
                        confirm.ShowDialog(this.FindForm());
                        confirm.Dispose();
                    }
                }
                else
                {
                    var msg = "服务器已断开！";
                    FrmNewConfirmDialog confirm = new FrmNewConfirmDialog(true, true, false);
                    confirm.SetInit(msg, false, false);
                    confirm.ShowDialog(this.FindForm());
                    confirm.Dispose();
                }
            }
            catch (Exception ex)
            {
                _log.Error("btnVipPutIn_Click 发生错误", ex);
            }
        }

        /// <summary>
        /// 单品备注,
        /// </summary>
        public void Btn_SingleItemRemarks(object sender, EventArgs e)
        {
            _log.Debug("点击了【单品备注,口味加价】按钮");
            try
            {
                RetailProdInfo model = null;
                // A failure to read the selected line is logged and treated like having no
                // selection, which ends the handler silently.
                try
                {
                    model = _frmMainController.GetselectGoodsInfo();
                }
                catch (Exception ex)
                {
                    _log.Error("GetselectGoodsInfo 发生错误", ex);
                    model = null;
                }
                if (model == null)
                {
                    return;
                }
                // 如果开启等叫
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
                {
                    // 已下单
                    if (model.Status == 1 || model.Status == 2)
                    {
                        WindowsControl.ShowTextWindows(this.FindForm(), "已落单或者已支付的商品不允许口味加价");
                        return;
                    }
                }
                // With the table option on, statuses 1 and 2 are rejected above and status 3 here,
                // each with its own message. Any other status, or any status with the option off,
                // may be edited.
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable && model.Status == 3)// 等叫的
                {
                    WindowsControl.ShowTextWindows(this.FindForm(), "等叫的商品不允许口味加价");
                    return;
                }
                // The edit form opens in mode 4 and is disposed by the using block; only an OK
                // result applies its ViewModel back to the line through EditCard.
                using (var detailEdit = new FrmCardDetailEdit(model, 4))
                {                    
                    detailEdit.StartPosition = FormStartPosition.CenterParent;
                    _log.DebugFormat("FrmCardDetailEdit父窗体：{0}", FindForm()?.Name);
                    if (detailEdit.ShowDialog(this.FindForm()) == DialogResult.OK)
                    {
                        _frmMainController.EditCard(detailEdit.ViewModel, model, this.FindForm());
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Debug("点击单品备注,口味加价按钮,发生异常", ex);
            }
        }

        /// <summary>
        /// 点击外卖
        /// </summary>
        public void btnwaimai_Click(object sender, EventArgs e)
        {
            _log.Debug("点击了【点击外卖】按钮(FrmNewMain -> btnwaimai_Click)");
            try
            {
                // Checks run in order, and each one stops the switch with a message: offline mode,
                // real-time search, any live line with a JHTGCode, then already being in take-away
                // mode.
                if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsOnlineMode)
                {
                    WindowsControl.ShowTextWindows(this.FindForm(), "离线模式无法进行此操作");
                    return;
                }
                // One prompt dialog serves whichever check fails first, and otherwise later shows
                // the notice about unsupported features.
                FrmNewConfirmDialog promptDialog = new FrmNewConfirmDialog(true, true, false);
                if (_frmMainController.IsRealTime)
                {
                    promptDialog.SetInit("请先退出实时检索", false, false);
                    promptDialog.ShowDialog(this.FindForm());
                    promptDialog.Dispose();
                    return;
                }
                // Only lines that are not deleted and have a non-empty JHTGCode count here.
                if (_retailProdInfo.Where(x => !string.IsNullOrEmpty(x.JHTGCode) && !x.IsDel).Count() > 0)
                {
                    promptDialog.SetInit("明细中含有前置核销商品，本单不支持电话外卖", false, false);
                    promptDialog.ShowDialog(this.FindForm());
                    promptDialog.Dispose();
                    return;
                }

                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsTakeAway)
                {
                    WindowsControl.ShowTextWindows(this.FindForm(), "当前已是电话外卖模式");
                    return;
                }
                var message = "电话外卖不支持促销、优惠和套餐以及口味加价";
                if (CurrUserLogin.Business == "5") //B3不显示套餐
                {
                    message = "电话外卖不支持促销、优惠和组合商品以及口味加价";
                }

                // The notice is informational only; closing it in any way continues the flow.
                promptDialog.SetInit(message, false, false);
                promptDialog.ShowDialog(this.FindForm());
                promptDialog.Dispose();

                try
                {
                    // When IsShowTakeOut is set, the switch is blocked by lines that carry
                    // promotion detail and are not deleted, or by package lines whether deleted or
                    // not. The user must agree to remove them through DelPromotion; cancelling
                    // returns before take-away mode is set.
                    if (CurrUserLogin.CurrReadAllOpt.IsShowTakeOut)
                    {
                        if (_retailProdInfo.Where(r => (r.PromotionInfo.IsExistDetail && !r.IsDel) || r.IsPackage).Count() > 0)
                        {
                            var repromv = "电话外卖不支持促销和优惠，您确定要删除促销和优惠商品吗?";
                            FrmNewConfirmDialog reprompt = new FrmNewConfirmDialog(true, true, false);
                            reprompt.SetInit(repromv, "提示", "确定", "取消", true, false, false, false, 10);
                            var redialogResult = reprompt.ShowDialog(this.FindForm());
                            reprompt.Dispose();
                            if (redialogResult == DialogResult.OK)
                            {
                                DelPromotion();//删除促销
                            }
                            else
                            {
                                return;
                            }
                        }
                    }
                }


                catch (Exception ex)
                {
                    // An exception while checking or removing promotions is logged, and the switch
                    // to take-away mode still goes ahead.
                    _log.Error("btnwaimai_Click 发生异常", ex);
                }


                _log.Debug("点击了【点击外卖】按钮(FrmNewMain -> btnwaimai_Click)");
                // From here the sale is in take-away mode and has no desk number.
                CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsTakeAway = true;
                CurrUserLogin.CurrSaleTradeInfo.DeskNo = "";

                decimal originalAmount = 0, descAmount = 0, finalAmount = 0;
                // Totals are read by reference. The payment button shows the order label plus
                // descAmount when it is non-zero, for example 12.5 shown as 12.50, and otherwise
                // the label alone. The view then shows descAmount as the original amount, a zero
                // discount and a count of 0.
                newRetailstProdView1.GetCurrTotal(ref originalAmount, ref descAmount, ref finalAmount);
                if (descAmount != 0)
                {
                    posBottomFunction1.SetBtnPaymentText(new[] { "下单 ", descAmount.ToString("0.00") });
                }
                else
                {
                    posBottomFunction1.SetBtnPaymentText(new[] { "下单 " });
                }
                newRetailstProdView1.LblDescAmount = "0.00";
                newRetailstProdView1.LblOriginalAmount = descAmount.ToString("0.00");
                newRetailstProdView1.SetCount(0);



                // This confirmation has no text set; only an OK result continues to the phone
                // number entry.
                FrmNewConfirmDialog dialogConfirm = new FrmNewConfirmDialog(true, true, false);
                DialogResult result = dialogConfirm.ShowDialog(this.FindForm());
                dialogConfirm.Dispose();
                // 输入电话号码
                if (DialogResult.OK == result)
                {
                    FrmNewNumPutIn num = new FrmNewNumPutIn(1);
                    if (DialogResult.OK == num.ShowDialog(this.FindForm()))
                    {
                        // The number is read from the input form's Tag and stored on the current
                        // sale before the take-out details form opens; cancelling the number entry
                        // skips that form.
                        CurrUserLogin.CurrSaleTradeInfo.MobilePhone = num.Tag.ToString();
                        FrmNewTakeOutInfo frinfo = new FrmNewTakeOutInfo(true);
                        frinfo.SetInit();
                        frinfo.ShowDialog(this.FindForm());
                        frinfo.Dispose();
                    }
                    num.Dispose();
                }
                // The goods list is fully reloaded only when the table option is off, and this
                // runs even if the user cancelled the dialogs above.
                if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
                {
                    RefeshGoodAll();
                }
            }

            catch (Exception ex)
            {
                _log.Debug("点击外卖按钮,发生异常", ex);
            }
        }

        /// <summary>
        /// 删除外卖促销和优惠（同 FrmNewFreshMain）
        /// </summary>
        private void DelPromotion() => FrmNewFreshMain.DelPromotion(_retailProdInfo, UpdatePlu);

        /// <summary>
        /// 取重
        /// </summary>
        public void Btn_TakeWeight(object sender, EventArgs e)
        {
            _log.Debug("点击了【取重】按钮");
            try
            {
                // Re-reads the scale for the selected line. The line must exist, must not be free
                // and must be a weighed item; its quantity is then replaced by the new weight.
                RetailProdInfo model = null;
                try
                {
                    model = _frmMainController.GetselectGoodsInfo();
                }
                catch (Exception ex)
                {
                    _log.Error("GetselectGoodsInfo 发生错误", ex);
                    model = null;
                }
                if (model == null)
                {
                    return;
                }
                if (model.IsFree)
                {
                    WindowsControl.ShowTextWindows(this.FindForm(), "赠品不允许重新取重");
                    return;
                }
                // The line qualifies if the weighing widget's Tag holds a GoodsBtn and its Isweigh
                // is "1", or if its goods code equals the eight-zero code. A qualifying line whose
                // quantity is not open is left unchanged without any message.
                if ((WeighingWidget.Tag is GoodsBtn && model.Isweigh == "1") || (model != null && "00000000".Equals(model.GoodsCode)))
                {
                    if (!model.IsQtyOpen)
                    {
                        return;
                    }
                    decimal weight;
                    // The raw scale text must parse to a positive decimal and the IsLibraIstable
                    // option must be set; otherwise a dialog asks for a new weighing.
                    if (!decimal.TryParse(WeighingWidget.Weight, out weight) || weight <= 0 || !CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLibraIstable)
                    {
                        using (var foEdit = new FrmNewConfirmDialog(true, true, false))
                        {
                            foEdit.SetInit("重量小于等于零或不稳定，请重新取重", false, false);
                            foEdit.ShowDialog(this.FindForm());
                            foEdit.Dispose();
                            return;
                        }
                    }
                    // The weight is normalised with FormatNumShow before the tare and unit steps.
                    weight = PosConvert.FormatNumShow(weight);

                    #region 重置去皮设置
                    var tare = model.Tare;
                    // With automatic peeling on and a raw scale reading above the line's tare,
                    // UnitConverWeight receives the tare as well. When that case does not hold,
                    // the weight is converted by unit name alone.
                    if ((CurrUserLogin.CurrReadAllOpt.PosOptPrm.AutomaticPeeling) && Convert.ToDecimal(WeighingWidget.Weight) > tare && !model.Tare.Equals(0))
                    {
                        weight = UnitConverWeightAndPrice.UnitConverWeight(model.UnitName, weight, tare);
                    }
                    else if ((CurrUserLogin.CurrReadAllOpt.PosOptPrm.AutomaticPeeling) && Convert.ToDecimal(WeighingWidget.Weight) <= tare && model.Tare.Equals(0))
                    {
                        WindowsControl.ShowTextWindows(this.FindForm(), "商品重量必须大于皮重，请重新称重！");
                        return;
                    }
                    else
                    {
                        weight = UnitConverWeightAndPrice.UnitConverWeight(model.UnitName, weight);
                    }
                    #endregion

                    // When a stock record is attached, its lock grows by the change in quantity,
                    // and a weight that would push the lock past stock is dropped silently.
                    // Example: lock 3 and quantity 1 replaced by weight 1.5 give a lock of 3.5;
                    // with stock 3 that leaves -0.5, so nothing is updated.
                    if (PosStackSellForGood != null)
                    {
                        decimal QyLockit = PosStackSellForGood.lockquantity + (weight - model.Quantity);
                        if ((PosStackSellForGood.quantity - QyLockit) < 0)
                        {
                            return;
                        }
                        else
                        {
                            PosStackSellForGood.lockquantity = QyLockit;
                        }
                    }
                    // Applies the weight to the line, recalculates it through UpdatePlu, then
                    // sends unit price, quantity and total to the customer display.
                    _tradeProdBC.ReTakeWeightDeal(model, weight);
                    _frmMainController.UpdatePlu(model, true, false, false, true, true, "", false, this.FindForm());
                    CustomerDisplay.CustomDisplayOneProdInfo(model.SalePriceActual.ToString(), model.Quantity.ToString(), model.Total.ToString());
                }
                else
                {
                    var msg = "请先选中称重商品，再进行取重";
                    using (var foEdit = new FrmNewConfirmDialog(true, true, false))
                    {
                        foEdit.SetInit(msg, false, false);
                        foEdit.ShowDialog(this.FindForm());
                        foEdit.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Debug("点击二次取重按钮,发生异常", ex);
            }
        }

        public void btnZero_TakeWeight(object sender, EventArgs e)
        {
            // The sender is cast to Button to log its text, so a sender of any other type throws
            // here before the zero command is sent.
            _log.Debug("点击了【" + ((Button)sender).Text + "】按钮");
            ComPortHelper.Instance.ToZero();
        }

        public void btnSkinWeight_TakeWeight(object sender, EventArgs e)
        {
            _log.Debug("点击了【去皮】按钮");
            // Sends the tare command through the shared serial port helper, with no error handling
            // here.
            ComPortHelper.Instance.PeelOff();
        }

        private void btnWeightAccumulation_CheckedChanged(object sender, EventArgs e)
        {
            _log.Debug("点击了【连续取重}按钮");
            try
            {
                // Copies the toggle's checked state into the shared BalanceAutoWeight option.
                CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceAutoWeight = posBottomWeigh1.btnWeightAccumulation.Checked;
            }
            catch (Exception ex)
            {
                _log.Debug("连续取重发生异常", ex);
            }
        }

        /// <summary>
        /// 直接结账
        /// </summary>
        public void btnDirectBill_Click(object sender, EventArgs e)
        {
            _log.Debug("点击了【直接结账按钮】");
            try
            {
                // A return sale, or _sign equal to 2, pays out with PayOut(false, 1); every other
                // sale goes through DirectBill.
                if (CurrUserLogin.Mstep == "退货" || _sign == 2)
                {
                    PayOut(false, 1);
                }
                else
                {
                    DirectBill();
                }
            }
            catch (Exception ex)
            {
                _log.Error("点击了【直接结账】按钮后发生异常", ex);
            }
        }

        /// <summary>
        /// 直接结账：桌台点餐不落单，直接打开结账窗体（按直接结账保存）
        /// </summary>
        private void DirectBill()
        {
            // Calls PayOut with only the directBill flag given, leaving its other parameters at
            // their defaults.
            PayOut(directBill: true);
        }
    }

}
