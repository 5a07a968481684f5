/*
 * Handles entering prepack mode, resetting the sales screen after settlement, and refreshing the
 * last-order, shortcut-key and customer-display areas of the main point-of-sale control.
 * Prepack_Click checks member, takeaway and mode state, may clear the current item list, then sets
 * CurrUserLogin.Mstep and restyles the bottom and top views; RefreshLastOrderInformation later
 * picks the bill label from that same Mstep. SettlementRefresh resets the widgets and reloads
 * goods when the finished order had a member (_isPreVip, set by SetVipInfo). It then starts
 * SettlementRefreshMenuAndCacheAsync, which checks the menu on the thread pool and hands back to
 * the UI thread before rebuilding the goods cache or body.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.Common.PosPublic;
using belbebex.wpos.App.Components.PosConfig;
using belbebex.wpos.App.Components.PosMember;
using belbebex.wpos.App.Components.PosMember.Until;
using belbebex.wpos.App.Components.PosReport;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Controller;

using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.Components.SystemSetting.CustomerDisplay;
using belbebex.wpos.App.POS;
using belbebex.wpos.App.POS.PosBill;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.pos.constant;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.UserControls;
using belbebex.wpos.Service;
using belbebex.pos.model;
using belbebex.pos.utils;
using log4net;
using belbebex.core.extension;
using belbebex.wpos.Service.melnolia.Cache;
using belbebex.pos.cds.models;
using belbebex.pos.cds.models.screen;
using belbebex.pos.cds.master;
using belbebex.core.socket;
using belbebex.core.socket.server;
using belbebex.core.mqtt.client;
using System.Threading.Tasks;
using belbebex.pos.driver.nfc.alipay;
using belbebex.pos.ui;

namespace belbebex.wpos.App.POS
{
    public partial class FrmNewFreshMain : UserControl
    {
        /// <summary>
        /// 预包装按钮
        /// </summary>
        public void Prepack_Click()
        {
            // Every exception in the click handler is logged and swallowed, so a failure leaves
            // the mode unchanged but never reaches the caller.
            try
            {
                _log.Debug("版本二页面点击了【预包装】按钮");
                // A non-zero VipID means a member is attached, which blocks prepack; the modal
                // dialog is disposed before returning.
                if (CurrUserLogin.CurrSaleTradeInfo.VipID != 0)
                {
                    string strInfo = "会员模式不允许使用预包装请退出会员";
                    FrmNewConfirmDialog frmNewConfirmDialog1 = new FrmNewConfirmDialog(true, true, false);
                    frmNewConfirmDialog1.SetInit(strInfo, false, false);
                    frmNewConfirmDialog1.ShowDialog(FindForm());
                    frmNewConfirmDialog1.Dispose();
                    return;
                }
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsTakeAway)
                {
                    // The message text depends on whether Business is "1", but both branches
                    // refuse prepack in the same way.
                    string strInfo = CurrUserLogin.Business == "1" ? "外卖模式下无法进行预包装！" : "外送模式下无法进行预包装！";
                    FrmNewConfirmDialog frmNewConfirmDialog1 = new FrmNewConfirmDialog(true, true, false);
                    frmNewConfirmDialog1.SetInit(strInfo, false, false);
                    frmNewConfirmDialog1.ShowDialog(FindForm());
                    frmNewConfirmDialog1.Dispose();
                    return;
                }
                // Only the trade step actually switches Mstep to prepack; the prepack step just
                // redraws the prepack display, the return step only shows a message, and any other
                // step does nothing.
                if (CurrUserLogin.Mstep == "交易")
                {
                    // Undeleted items carrying a JHTGCode stop the switch before anything is
                    // cleared, so those items are not dropped by the clearing step below.
                    List<RetailProdInfo> lstInfo = _retailProdInfo.FindAll(p => !string.IsNullOrEmpty(p.JHTGCode) && !p.IsDel);
                    if (lstInfo.Count != 0)
                    {
                        WindowsControl.ShowTextWindows(FindForm(), "列表中含有前置核销券添加的商品，请完成此单交易后再进入预包装模式。");
                        return;
                    }

                    // When CanOtherFun(false) returns false, the current items are marked deleted
                    // and cleared. The save has its own try, so a failed save is only logged and
                    // the list is still cleared and UpdatePlu(false) still runs.
                    if (!PosCalculate.CanOtherFun(false))
                    {
                        try
                        {
                            //商品清除时保存数据库做删除状态的标记
                            if (_retailProdInfo.Count > 0)
                            {
                                // The deletion record is tied to the current trade's LsNo, VipID
                                // and TableId, and it is written only when there are items.
                                PosCalculate.SaveDelete_Detail(_retailProdInfo, 7, CurrUserLogin.CurrSaleTradeInfo.LsNo, CurrUserLogin.CurrSaleTradeInfo.VipID, CurrUserLogin.CurrSaleTradeInfo.TableId,false);
                            }
                        }
                        catch (Exception ex)
                        {
                            _log.Error("清空数据传入后台发生故障", ex);
                        }
                        _retailProdInfo.Clear();
                        UpdatePlu(false);
                    }
                    WindowsControl.ShowTextWindows(FindForm(), "开始进入预包装模式");
                    // Setting Mstep to prepack is what makes RefreshLastOrderInformation keep
                    // showing the red prepack label after later refreshes.
                    CurrUserLogin.Mstep = "预包装";
                    CurrUserLogin.CurrSaleTradeInfo.TradeFlag = "Y";
                    posBottomFunction1.SetBtnPaymentText("打印");
                    posBottomFunction1.btnPayMoney.CtlName = "jiezhang";
                    string gnmc = "进行商品预包装模式";
                    string gndm = "100";
                    TradeProdBC.WritePosLog(gnmc, gndm);
                    topLeftView1.BtnBillNumberForeColor = Color.Red;
                    // The label shows the last four characters of LsNo, so LsNo must be at least
                    // four characters long; for example "A00012345" gives "2345".
                    topLeftView1.labBillNumberText = "预包装模式： " + CurrUserLogin.CurrSaleTradeInfo.LsNo.Substring(CurrUserLogin.CurrSaleTradeInfo.LsNo.Length - 4, 4);
                    topLeftView1.IsShowPendingOrder = false;
                    RefeshGoodAll();
                    // Both the in-memory continuous-prepack flag and the option saved through
                    // _posConfigBc are set on.
                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.IfContinuousPrepack = true;
                    _posConfigBc.SaveOpt("IfContinuousPrepack", "1");
                    CurrUserLogin.CurrMenuPageName= MenuPageNameEnum.PrePack;
                }
                else if (CurrUserLogin.Mstep == "预包装")
                {
                    // When already in prepack, only the display setup is repeated; Mstep,
                    // TradeFlag, the payment button's CtlName and the continuous-prepack option
                    // stay as they are.
                    WindowsControl.ShowTextWindows(FindForm(), "开始进入预包装模式");
                    posBottomFunction1.SetBtnPaymentText("打印");
                    string gnmc = "进行商品预包装模式";
                    string gndm = "100";
                    TradeProdBC.WritePosLog(gnmc, gndm);
                    topLeftView1.BtnBillNumberForeColor = Color.Red;
                    topLeftView1.labBillNumberText = "预包装模式： " + CurrUserLogin.CurrSaleTradeInfo.LsNo.Substring(CurrUserLogin.CurrSaleTradeInfo.LsNo.Length - 4, 4);
                    topLeftView1.IsShowPendingOrder = false;
                    RefeshGoodAll();
                }
                else if (CurrUserLogin.Mstep == "退货")
                {
                    WindowsControl.ShowTextWindows(FindForm(), "请退出退货模式后,开始进入预包装模式");
                }
            }
            catch (Exception ex)
            {
                _log.Error("版本二页面点击了预包装按钮异常：", ex);
            }
        }

        public void SendResultOfCurrGoods(List<GoodTemp> list, bool IsAiMode = false)
        {
            // Passes the goods list straight to the product controller; IsAiMode defaults to
            // false.
            _frmMainController._ClsProdController.RefreshGoodsByCode(list, IsAiMode);
        }
        /// <summary>
        /// 关闭实时搜索模式
        /// </summary>
        private void RefreshMainGoodsBody()
        {
            // Real-time search is switched off before the goods body is rebuilt, so the rebuild is
            // not driven by search mode.
            _frmMainController._ClsProdController.SwitchRealTimeSearch(false);
            _frmMainController._ClsProdController.RefreshMainGoodsBody();
        }

        /// <summary>
        /// 结账完成后，重置主页面信息
        /// </summary>
        public void SettlementRefresh()
        {
            // A fresh PosMemberUtil replaces the finished order's member data.
            posMemberUtil = new PosMemberUtil();
            // An empty item list with a loaded pending order means that order has just been
            // settled, so its stored record is deleted. If deletion fails a dialog is shown, but
            // currentSum is still cleared and the pending list is still refreshed.
            if (_retailProdInfo.Count < 1 && currentSum != null)
            {
                RemainProdController remainProdController = new RemainProdController();
                string msg;
                if (!remainProdController.DelRemainProd(currentSum.ID, out msg))
                {
                    string strInfo = "挂账数据清除失败";
                    FrmNewConfirmDialog frmNewConfirmDialog1 = new FrmNewConfirmDialog(true, true, false);
                    frmNewConfirmDialog1.SetInit(strInfo, false, false);
                    frmNewConfirmDialog1.ShowDialog(FindForm());
                    frmNewConfirmDialog1.Dispose();
                }
                currentSum = null;
                RefreshPendingOrder();
            }
            topLeftView1.btnVip.BtnText = "录入会员";
            newRetailstProdView1.LblOriginalAmount = "0.00";
            newRetailstProdView1.LblDescAmount = "0.00";
            newRetailstProdView1.SetCount(0.0000M);
            posBottomFunction1.SetBtnPaymentText("结账");
            posBottomFunction1.btnPayMoney.CtlName = "jiezhang";
            topLeftView1.labBillNumberText = "交易单号：" + CurrUserLogin.CurrSaleTradeInfo.LsNo.Substring(CurrUserLogin.CurrSaleTradeInfo.LsNo.Length - 4, 4);
            // The weighing widget ends with a null Tag, prompt texts for code and name, and a
            // price of 0.00.
            WeighingWidget.Tag = null;
            WeighingWidget.GoodsName = "将商品放入秤盘";
            WeighingWidget.UnitPrice = "0.00";
            SetRefundBtnText("退货");
            WeighingWidget.Tag = null;
            WeighingWidget.GoodsCode = "稳定后点选商品";
            WeighingWidget.GoodsName = "将商品放入秤盘";
            txtCodeSaleView.Text = "";
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsDoubleScreen == 1)
            {
                CdsMaster.Clear();
            }
            // Goods are reloaded only if the finished order had a member. In real-time mode the
            // current search text is re-queried with the grid capacity as the limit, for example 5
            // columns × 4 rows = 20; otherwise the body is refreshed.
            if (_frmMainController.IsRealTime && _isPreVip)
            {
                List<GoodTemp> lstResult = _tradeProdBC.GetGoodsByCode(keyBoardAll.txtCode.Text.Trim(), newClassification1.ColCountBtnGoods * newClassification1.RowCountBtnGoods, true);
                SendResultOfCurrGoods(lstResult);
            }
            else if (_isPreVip)
            {
                RefreshBodyData();
            }
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.CanUseAliNFC)
            {
                // The NFC service is restarted with the stored first-pay amount formatted to two
                // decimals and the last serial number; the amount is then reset to zero so the
                // next settlement does not reuse it.
                AbcpInvoker.AbcpStartService(CurrUserLogin.CurrReadAllOpt.PosOptPrm.NfcFirstPayAmount.ToString("0.00"), CurrUserLogin.CurrSaleTradeInfo.LastLsNo);
                CurrUserLogin.CurrReadAllOpt.PosOptPrm.NfcFirstPayAmount = 0.00M;
            }
            RefreshLastOrderInformation();
            // Started last and not awaited, so SettlementRefresh returns before the menu check and
            // any cache rebuild finish.
            SettlementRefreshMenuAndCacheAsync();
        }

        /// <summary>
        /// 结账成功后异步刷新 AI 菜牌快照及商品缓存（与门店一致：线程池 → 界面线程）
        /// </summary>
        private void SettlementRefreshMenuAndCacheAsync()
        {
            // The menu check runs on the thread pool; its exception is logged so the continuation
            // still runs.
            Task.Run(() =>
            {
                try
                {
                    PosFuncPub.CheckMenuTimeAndChange(null);
                }
                catch (Exception ex)
                {
                    _log.Error("结账后菜牌检测异常", ex);
                }
            }).ContinueWith(_ =>
            {
                // The continuation runs on the default scheduler, off the UI thread, so the
                // control is checked as alive before the flags are read and again inside the
                // invoke, because it can be disposed in between.
                if (IsDisposed || !IsHandleCreated)
                {
                    return;
                }

                bool needCache = CurrUserLogin.GetInstance().AutoUpdateModelInfo.IsNeedReCacheCashierGoods;
                bool needRefresh = CurrUserLogin.GetInstance().AutoUpdateModelInfo.IsNeedAutoRefreshCashierGoodsArea;
                this.InvokeAndClose(new Action(() =>
                {
                    if (IsDisposed || !IsHandleCreated)
                    {
                        return;
                    }

                    // A cache rebuild takes precedence: the cache is rebuilt on another pool
                    // thread and only afterwards is the body refreshed on the UI thread.
                    // needRefresh alone refreshes at once, and neither flag does nothing.
                    if (needCache)
                    {
                        _ = Task.Run(() =>
                        {
                            try
                            {
                                // The stored ClassificationDisplayMode integer is cast to
                                // CategoryShowModeEnum for the cache builder.
                                CurrCache.StartCaching(CurrUserLogin.Business,
                                    (CategoryShowModeEnum)CurrUserLogin.CurrReadAllOpt.PosOptPrm.ClassificationDisplayMode,
                                    CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsesEffective,
                                    CurrUserLogin.CurrReadAllOpt.GoodsInfo.Packages,
                                    CurrUserLogin.CurrReadAllOpt.GoodsInfo.PLUGoodses,
                                    CurrUserLogin.IsMelnolia);
                            }
                            catch (Exception ex)
                            {
                                _log.Error("结账后商品缓存异常", ex);
                            }
                        }).ContinueWith(t =>
                        {
                            if (IsDisposed || !IsHandleCreated)
                            {
                                return;
                            }

                            this.InvokeAndClose(new Action(() =>
                            {
                                if (IsDisposed || !IsHandleCreated)
                                {
                                    return;
                                }

                                RefreshBodyData();
                            }));
                        }, TaskScheduler.Default);
                    }
                    else if (needRefresh)
                    {
                        RefreshBodyData();
                    }
                }));
            }, TaskScheduler.Default);
        }

        #region 快捷键
        /// <summary>
        /// 重新更新设置快捷键信息
        /// </summary>
        internal void RefreshBtnShortKeyInfo()
        {
            posBottomFunction1.RefreshBtnShortKeyInfo();
            // Assigning each CtlName to itself runs the property setter again with the unchanged
            // value, after the bottom bar has refreshed its own shortcut info.
            newRetailstProdView1.BtnBillNoteCtlName = newRetailstProdView1.BtnBillNoteCtlName;
            topLeftView1.btnVip.CtlName = topLeftView1.btnVip.CtlName;
            topLeftView1.btnDisbursements.CtlName = topLeftView1.btnDisbursements.CtlName;
        }
        #endregion

        /// <summary>
        /// 清空输入框
        /// </summary>
        public void ClearTextInRealTime()
        {
            // The box is focused before clearing, so typing continues in the code box.
            keyBoardAll.txtCode.Focus();
            keyBoardAll.txtCode.Clear();
        }
        /// <summary>
        /// 刷新上一单的信息
        /// </summary>
        private void RefreshLastOrderInformation()
        {
            // The customer display is cleared, then the last sale is looked up by the last serial
            // number.
            CustomerDisplay.CustomDisplayClear(true);
            _lastPosSale = _posReportBc.GetLastPosSale(CurrUserLogin.CurrSaleTradeInfo.LastLsNo);
            if (_lastPosSale != null)
            {
                // Change is shown when any was given, otherwise the received amount. Refunds are
                // negated, so a refund with 5 change shows -5 formatted as two-decimal currency.
                if (_lastPosSale.changeamount > 0)
                {
                    topLeftView1.BtnPreviousBillText = "上一单找零：" + (_lastPosSale.changeamount * (_lastPosSale.isrefund ? -1 : 1)).ToString("C2");
                }
                else
                {
                    topLeftView1.BtnPreviousBillText = "上一单实收： " + (_lastPosSale.receivedamount * (_lastPosSale.isrefund ? -1 : 1)).ToString("C2");
                }
            }
            else
            {
                topLeftView1.BtnPreviousBillText = "上一单";
            }
            // Any Mstep other than trade or prepack is treated as a return. The return branch
            // leaves pending-order visibility untouched.
            if (CurrUserLogin.Mstep == "交易")
            {
                topLeftView1.BtnBillNumberForeColor = billNumberForeColor;
                topLeftView1.labBillNumberText = "交易单号： " + CurrUserLogin.CurrSaleTradeInfo.LsNo.Substring(CurrUserLogin.CurrSaleTradeInfo.LsNo.Length - 4, 4);
                topLeftView1.IsShowPendingOrder = true;
            }
            else if (CurrUserLogin.Mstep == "预包装")
            {
                topLeftView1.BtnBillNumberForeColor = Color.Red;
                topLeftView1.labBillNumberText = "预包装模式： " + CurrUserLogin.CurrSaleTradeInfo.LsNo.Substring(CurrUserLogin.CurrSaleTradeInfo.LsNo.Length - 4, 4);
                topLeftView1.IsShowPendingOrder = false;
            }
            else
            {
                topLeftView1.BtnBillNumberForeColor = Color.Red;
                topLeftView1.labBillNumberText = "退货单号： " + CurrUserLogin.CurrSaleTradeInfo.LsNo.Substring(CurrUserLogin.CurrSaleTradeInfo.LsNo.Length - 4, 4);
            }
        }

        private void ccBtnLastOrder_CCClick(object sender, EventArgs e)
        {
            try
            {
                // When no last sale is cached, it queries once more; if nothing is found the click
                // does nothing.
                if (_lastPosSale == null)
                {
                    _lastPosSale = _posReportBc.GetLastPosSale("");
                }
                if (_lastPosSale != null)
                {
                    _log.Info("点击上一单" + _lastPosSale.salecode);
                    List<PosSaleDetail> posSaleDetails = _posReportBc.GetPosSaleDetails(_lastPosSale.id);
                    // The detail dialog is modal. After it closes it is disposed and the field is
                    // reset, then the last-order text is refreshed in case the sale changed.
                    _frmBillDetail = new FrmNewBillDetail(_posReportBc, _lastPosSale, posSaleDetails);
                    _frmBillDetail.Tag = _lastPosSale;
                    _frmBillDetail.ShowDialog(FindForm());
                    _frmBillDetail.Dispose();
                    _frmBillDetail = null;
                    RefreshLastOrderInformation();
                }
            }
            catch (Exception ex)
            {
                _log.Error("上一单按钮点击事件", ex);
            }
        }

        /// <summary>
        /// 指向商品、加入商品和结账更新双屏内容
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UpdateDoubleScreenInformation(object sender, EventArgs e)
        {
            // The screen style is sent to the socket clients only when not in ad screen mode and
            // dynamic ads are on; style index 1 sends SecondStyle and any other value sends FirstStyle.
            if (CurrUserLogin.CurrReadAllOpt.DoubleScreen.IsADScreenMode == false && CurrUserLogin.CurrReadAllOpt.DoubleScreen.IsDynamicAdvMode)
            {
                SocketServerHelper.SendMessageAsync(JsonUtil.ObjectToJson(new SocketModel<ScreenStyle>(CurrUserLogin.CurrReadAllOpt.DoubleScreen.StyleIndex == 1 ? ScreenStyle.SecondStyle : ScreenStyle.FirstStyle)));
            }
            // After the style message, the trade BC updates the double-screen content itself,
            // whether or not the style was sent.
            _tradeProdBC.UpdateDoubleScreenInformation();
        }

        /// <summary>
        /// 设置用户Vip信息
        /// </summary>
        public void SetVipInfo(long nVipId)
        {
            // _isPreVip becomes true only for a loaded member with a positive id;
            // SettlementRefresh uses it to decide whether to reload goods.
            posMemberUtil = _posMemberBc.QryVipInYun(nVipId);
            _posMemberBc.SetSaleVipInfo(posMemberUtil);
            topLeftView1.btnVip.BtnText = PosMemberBC.GetBtnVipName(posMemberUtil);
            _isPreVip = posMemberUtil != null && posMemberUtil.posMember != null && posMemberUtil.posMember.id > 0;
        }

        protected override void Dispose(bool disposing)
        {
            // Controls in the lending-information panel are disposed unconditionally, even on the
            // finalizer path, before the designer components, which are disposed only when
            // disposing is true.
            foreach (Control item in topLeftView1.panelLendingInformation.Controls)
            {
                item.Dispose();
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
