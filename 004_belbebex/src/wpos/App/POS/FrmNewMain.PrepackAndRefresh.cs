/*
 * Switches the main sales screen into prepack mode and resets it after a sale is settled. It also
 * drives the previous-bill button, the change of a table's guest count and the customer-display
 * refresh. Shared state is held in CurrUserLogin: the current step in Mstep, the current trade
 * info and the options. Form fields such as _retailProdInfo, currentSum and _lastPosSale are
 * shared too. SettlementRefresh clears totals and labels and removes a pending bill that is still
 * held. It then calls RefreshLastOrderInformation, and lastly SettlementRefreshMenuAndCacheAsync,
 * which checks the menu on a worker thread and passes any goods-area rebuild back to the UI
 * thread. Each bill-number label shows the last four characters of LsNo, so LsNo needs at least
 * four characters.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using log4net;
using belbebex.core.extension;
using belbebex.core.socket;
using belbebex.core.socket.server;
using belbebex.pos.cds.models.screen;
using belbebex.pos.constant;
using belbebex.pos.driver.nfc.alipay;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.UserControls;
using belbebex.pos.utils;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.Common.PosPublic;
using belbebex.wpos.App.Components.FrmCommonUtil;
using belbebex.wpos.App.Components.Interfaces;
using belbebex.wpos.App.Components.PosConfig;
using belbebex.wpos.App.Components.PosKeyBoard;
using belbebex.wpos.App.Components.PosMain;
using belbebex.wpos.App.Components.PosMember.Until;
using belbebex.wpos.App.Components.PosReport;
using belbebex.wpos.App.Components.PosTableView;
using belbebex.wpos.App.Components.PosTableView.PosTableModel;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Controller;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.POS.PosBill;
using belbebex.wpos.Service;
using belbebex.wpos.Service.melnolia.Cache;

namespace belbebex.wpos.App.POS {

    public partial class FrmNewMain : System.Windows.Forms.UserControl {

        #region 事件
        /// <summary>
        /// From the trade step this discards or keeps the cart and switches Mstep to prepack. From
        /// the prepack step it only reapplies the prepack labels. From the refund step it only
        /// shows a hint, and any other step does nothing. A member sale, take-away mode or live
        /// coupon lines stop it before any state changes. Exceptions are logged and not rethrown.
        /// </summary>
        public void Prepack_Click()
        {
            try
            {
                _log.Debug("FormNewMain页面点击了【预包装】按钮");
                #region 会员模式不允许预包装
                // A non-zero VipID means a member is attached to the current sale. The check runs
                // before anything is changed, so the sale is left intact.
                if (CurrUserLogin.CurrSaleTradeInfo.VipID != 0)
                {
                    const string msgStr = "会员模式不允许使用预包装请退出会员";
                    // A form shown with ShowDialog is not disposed when it closes, so Dispose is
                    // called once the dialog returns.
                    var tipsDialog = new FrmNewConfirmDialog(true, true, false);
                    tipsDialog.SetInit(msgStr);
                    tipsDialog.ShowDialog(this.FindForm());
                    tipsDialog.Dispose();
                    return;
                }

                #endregion 会员模式不允许预包装

                #region 外卖模式不允许预包装

                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsTakeAway)
                {
                    // A Business value of "1" picks the first wording, and every other value picks
                    // the second.
                    string txt = CurrUserLogin.Business == "1" ? "外卖模式下无法进行预包装！" : "外送模式下无法进行预包装！";
                    var tipsDialog = new FrmNewConfirmDialog(true, true, false);
                    tipsDialog.SetInit(txt, false, false);
                    tipsDialog.ShowDialog(this.FindForm());
                    tipsDialog.Dispose();
                    return;
                }


                #endregion 外卖模式不允许预包装

                if (CurrUserLogin.Mstep == "交易")
                {
                    // Lines added through a pre-redeemed coupon carry a non-empty JHTGCode. Lines
                    // already flagged IsDel are skipped, so only live coupon lines block the
                    // switch.
                    var finds = _retailProdInfo.FindAll(p => !string.IsNullOrEmpty(p.JHTGCode) && p.IsDel == false);
                    if (finds.Count > 0)
                    {
                        WindowsControl.ShowTextWindows(FindForm(), "列表中含有前置核销券添加的商品，请完成此单交易后退货。");
                        return;
                    }

                    // When CanOtherFun(false) reports false, the cart is wiped before prepack
                    // starts. Otherwise the existing lines stay in _retailProdInfo.
                    if (!PosCalculate.CanOtherFun(false))
                    {
                        #region 清除数据
                        try
                        {
                            if (_retailProdInfo.Count > 0)
                            {
                                // The lines are recorded as deleted under code 7, with the sale
                                // number, member and table. A failure here is only logged, so the
                                // local clear still goes ahead.
                                PosCalculate.SaveDelete_Detail(_retailProdInfo, 7, CurrUserLogin.CurrSaleTradeInfo.LsNo, CurrUserLogin.CurrSaleTradeInfo.VipID, CurrUserLogin.CurrSaleTradeInfo.TableId);
                            }
                        }
                        catch (Exception e)
                        {
                            _log.Debug("清空数据传入后台发生故障", e);
                        }

                        // The list is cleared only after the save attempt, so SaveDelete_Detail
                        // still receives the full set of lines. UpdatePlu(false) then redraws the
                        // empty cart.
                        _retailProdInfo.Clear();
                        UpdatePlu(false);
                        #endregion 清除数据
                    }


                    WindowsControl.ShowTextWindows(FindForm(), "开始进入预包装模式");
                    // The other branches here and RefreshLastOrderInformation both test Mstep
                    // against this string. TradeFlag is set to "Y" together with it.
                    CurrUserLogin.Mstep = "预包装";
                    CurrUserLogin.CurrSaleTradeInfo.TradeFlag = "Y";

                    // In prepack mode the payment button prints instead of settling.
                    // SettlementRefresh sets it back to the settle caption.
                    posBottomFunction1.SetBtnPaymentText("打印");

                    TradeProdBC.WritePosLog("进行商品预包装模式", "100");
             
                    topLeftView1.BtnBillNumberForeColor = Color.Red;
                    // The last four characters of LsNo are shown, so "A12345678" displays "5678".
                    // An LsNo shorter than four characters makes Substring throw, and the outer
                    // catch handles that.
                    topLeftView1.labBillNumberText = "预包装模式： " + CurrUserLogin.CurrSaleTradeInfo.LsNo.Substring(CurrUserLogin.CurrSaleTradeInfo.LsNo.Length - 4, 4);
                    topLeftView1.IsShowPendingOrder = false;
                    newCommodity1.btnTransactionStatus.Text = "预包装模式";

                    RefeshGoodAll();
                    // The continuous-prepack flag is set in memory and also saved as "1" through
                    // SaveOpt, so the running option and the stored option agree.
                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.IfContinuousPrepack = true;
                    _posConfigBc.SaveOpt("IfContinuousPrepack", "1");

                    CurrUserLogin.CurrMenuPageName = MenuPageNameEnum.PrePack;
                }
                else if (CurrUserLogin.Mstep == "预包装")
                {
                    // Already in prepack: only the caption, log entry and label are reapplied. No
                    // cart checks run, and neither Mstep nor the option is written again.
                    WindowsControl.ShowTextWindows(FindForm(), "开始进入预包装模式");
                    posBottomFunction1.SetBtnPaymentText("打印");
                    TradeProdBC.WritePosLog("进行商品预包装模式", "100");
                    topLeftView1.BtnBillNumberForeColor = Color.Red;
                    topLeftView1.labBillNumberText = "预包装模式： " + CurrUserLogin.CurrSaleTradeInfo.LsNo.Substring(CurrUserLogin.CurrSaleTradeInfo.LsNo.Length - 4, 4);
                    topLeftView1.IsShowPendingOrder = false;
                    RefeshGoodAll();
                }
                else if (CurrUserLogin.Mstep == "退货")
                {
                    // Nothing changes in the refund step. The cashier has to leave it first.
                    WindowsControl.ShowTextWindows(FindForm(), "请退出退货模式后,开始进入预包装模式");
                }
            }
            catch (Exception ex)
            {
                _log.Error("FormNewMain页面点击了预包装按钮：：", ex);
            }
        }
        #endregion 事件

        #region 方法
        /// <summary>
        /// 主页面事件2
        /// </summary>
        /// <param name="list"></param>
        public void SendResultOfCurrGoods(List<GoodTemp> list, bool IsAiMode = false)
        {
            // Hands the goods found by a search to the product controller, which redraws the goods
            // area. IsAiMode is passed on unchanged.
            _frmMainController._ClsProdController.RefreshGoodsByCode(list, IsAiMode);
        }

        /// <summary>
        /// 主页面事件2.2
        /// </summary>
        public void RefreshMainGoodsBody()
        {
            // Real-time search is switched off before the goods body is rebuilt.
            _frmMainController._ClsProdController.SwitchRealTimeSearch(false);
            _frmMainController._ClsProdController.RefreshMainGoodsBody();
        }

        /// <summary>
        /// 主页面事件3
        /// </summary>
        public void SettlementRefresh()
        {


            // Each settlement replaces the member helper with a new instance.
            posMemberUtil = new PosMemberUtil();
            //结账完成后检查currentSum！=null，如果不等于null，表明挂账交易还在结账内存中，需要清除。
            if (_retailProdInfo.Count < 1 && currentSum != null)
            {
                // An empty cart with a non-null currentSum means the settled sale came from a
                // pending bill still held in memory, so it is deleted by its ID. The hint text
                // returned is not shown, and a failure only brings up a generic message.
                RemainProdController remain = new RemainProdController();
                string hintStr;
                bool isSuccess = remain.DelRemainProd(currentSum.ID, out hintStr);
                if (!isSuccess)
                {
                    string msgStr = "挂账数据清除失败";
                    var tipsDialog = new FrmNewConfirmDialog(true, true, false);
                    tipsDialog.SetInit(msgStr);
                    tipsDialog.ShowDialog(this.FindForm());
                    tipsDialog.Dispose();
                }
                // currentSum is cleared even if the delete failed, so that delete is not tried
                // again on a later settlement.
                currentSum = null;

                RefreshPendingOrder();
            }





            // Restores the normal bill-number colour from billNumberForeColor, replacing the red
            // used for prepack and refund.
            this.topLeftView1.BtnBillNumberForeColor = billNumberForeColor;
            this.topLeftView1.labBillNumberText = "交易单号： " + CurrUserLogin.CurrSaleTradeInfo.LsNo.Substring(CurrUserLogin.CurrSaleTradeInfo.LsNo.Length - 4, 4);
            this.newCommodity1.labBillNumber.Text = CurrUserLogin.CurrSaleTradeInfo.LsNo.Substring(CurrUserLogin.CurrSaleTradeInfo.LsNo.Length - 4, 4);
            this.topLeftView1.btnVip.BtnText = "录入会员";
            this.newCommodity1.btnVip.BtnText = "录入会员";
            // Both the commodity view and the cart view get their amounts reset to "0.00" and
            // their counts to zero.
            this.newCommodity1.LblOriginalAmount = "0.00";
            this.newCommodity1.LblDescAmount = "0.00";
            this.newCommodity1.SetCount(0);
            this.newRetailstProdView1.LblOriginalAmount = "0.00";

            this.newRetailstProdView1.LblDescAmount = "0.00";
            this.newRetailstProdView1.SetCount(0);
            this.posBottomFunction1.SetBtnPaymentText("结账");
            // The payment button gets back its settle caption together with its control name.
            this.posBottomFunction1.btnPayMoney.CtlName = "jiezhang";
            this.newTableBottomFunction1.SetBtnPaymentText("结账");
            this.newCommodity1.btnTransactionStatus.Text = "交易单号";
            // The scale widget loses its selected item and shows its waiting prompts.
            WeighingWidget.Tag = null;
            WeighingWidget.GoodsCode = "稳定后点选商品";
            WeighingWidget.GoodsName = "将商品放入秤盘";

            //下一笔过磅 
            SetRefundBtnText("退货");
            WeighingWidget.Tag = null;
            WeighingWidget.GoodsName = "将商品放入秤盘";
            // The scale unit price is reset so the next weighing starts at zero.
            WeighingWidget.UnitPrice = "0.00";


            txtCodeSaleView.Text = "";
            // The customer display is cleared only when IsDoubleScreen equals 1.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsDoubleScreen==1)
            {
                belbebex.pos.cds.master.CdsMaster.Clear();
            }

            //在实时搜索模式下，重置一下商品列表，否则回显编号一直会在右下角。
            if (_frmMainController.IsRealTime && _isPreVip)
            {
                // In real-time mode the search box text is searched again, with a page size of
                // columns times rows. For example, 5 columns by 4 rows asks for 20 goods. When
                // _isPreVip is false, the goods area is left as it is.
                List<GoodTemp> list = _tradeProdBC.GetGoodsByCode(keyBoardAllSearch.txtCode.Text.Trim(), newClassification1.ColCountBtnGoods * newClassification1.RowCountBtnGoods);
                SendResultOfCurrGoods(list);
            }
            else if(_isPreVip)
            {
                RefreshBodyData();
            }
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.CanUseAliNFC)
            {
                // The first NFC pay amount is sent with two decimals, so 12.5 becomes "12.50",
                // together with LastLsNo. It is then set to zero so the next settlement does not
                // send it again.
                AbcpInvoker.AbcpStartService(CurrUserLogin.CurrReadAllOpt.PosOptPrm.NfcFirstPayAmount.ToString("0.00"), CurrUserLogin.CurrSaleTradeInfo.LastLsNo);
                CurrUserLogin.CurrReadAllOpt.PosOptPrm.NfcFirstPayAmount = 0;
            }
            RefreshLastOrderInformation();
            // Runs last, after the screen reset, and does not wait for the menu check to finish.
            SettlementRefreshMenuAndCacheAsync();
        }

        /// <summary>
        /// 结账后异步检测菜牌，并按需重建商品缓存或刷新商品区域
        /// </summary>
        private void SettlementRefreshMenuAndCacheAsync()
        {
            // CheckMenuTimeAndChange runs on a pool thread. Its exceptions are caught, so the
            // continuation always runs.
            Task.Run(() => {
                try
                {
                    PosFuncPub.CheckMenuTimeAndChange(null);
                }
                catch (Exception ex)
                {
                    _log.Error("结账后菜牌检测异常", ex);
                }
            }).ContinueWith(task => {
                // The continuation runs on TaskScheduler.Default, which is off the UI thread. It
                // stops early if the control is already disposed or has no window handle to invoke
                // on.
                if (IsDisposed || !IsHandleCreated) return;

                // Both flags are read on the worker thread once the menu check has finished. The
                // lambda below captures them as plain locals.
                bool needCache = CurrUserLogin.GetInstance().AutoUpdateModelInfo.IsNeedReCacheCashierGoods;
                bool needRefresh = CurrUserLogin.GetInstance().AutoUpdateModelInfo.IsNeedAutoRefreshCashierGoodsArea;
                // The disposal check is repeated inside the UI action because the control can
                // close between scheduling and running.
                this.InvokeAndClose(new Action(() => {
                    if (IsDisposed || !IsHandleCreated) return;

                    if (needCache)
                    {
                        // The goods cache is rebuilt on another pool thread from the current
                        // business, category mode and goods lists. When it ends, RefreshBodyData
                        // is passed back through InvokeAndClose with the same disposal guards.
                        Task.Run(() => {
                            try
                            {
                                CurrCache.StartCaching(CurrUserLogin.Business, (CategoryShowModeEnum)CurrUserLogin.CurrReadAllOpt.PosOptPrm.ClassificationDisplayMode, CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsesEffective, CurrUserLogin.CurrReadAllOpt.GoodsInfo.Packages, CurrUserLogin.CurrReadAllOpt.GoodsInfo.PLUGoodses, CurrUserLogin.IsMelnolia);
                            }
                            catch (Exception ex)
                            {
                                _log.Error("结账后商品缓存异常", ex);
                            }
                        }).ContinueWith(t => {
                            if (IsDisposed || !IsHandleCreated) return;
                            this.InvokeAndClose(new Action(() => {
                                if (IsDisposed || !IsHandleCreated) return;
                                RefreshBodyData();
                            }));
                        }, TaskScheduler.Default);
                        // Once a rebuild is scheduled, needRefresh is skipped, because the refresh
                        // after caching already redraws the goods body.
                        return;
                    }
                    if (needRefresh)
                    {
                        // Redraws the goods body right away when no cache rebuild is needed.
                        RefreshBodyData();
                    }
                }));
            }, TaskScheduler.Default);
        }

        /// <summary>
        /// 刷新功能区的快捷按钮
        /// </summary>
        internal void RefreshBtnShortKeyInfo()
        {
            // Each CtlName assignment reuses the property's current value. Its only effect comes
            // from running that property's setter again.
            this.posBottomFunction1.RefreshBtnShortKeyInfo();
            this.newRetailstProdView1.BtnBillNoteCtlName = this.newRetailstProdView1.BtnBillNoteCtlName;
            this.topLeftView1.btnVip.CtlName = this.topLeftView1.btnVip.CtlName;
            this.topLeftView1.btnDisbursements.CtlName = this.topLeftView1.btnDisbursements.CtlName;
        }
        #endregion 方法

        #region 公共方法
        /// <summary>
        /// 结账后清空实时搜索栏内容
        /// </summary>
        public void ClearTextInRealTime()
        {
            // The search box gets focus first, so the next scan lands in the cleared box.
            this.keyBoardAllSearch.txtCode.Focus();
            this.keyBoardAllSearch.txtCode.Clear();
        }

        #endregion 公共方法

        #region 私有方法
        /// <summary>
        /// 刷新上一单信息
        /// </summary>
        private void RefreshLastOrderInformation()
        {
            // Reads the previous sale by LastLsNo and keeps it in _lastPosSale, which the
            // previous-bill button uses. For a refund the amounts are negated: received 20 and
            // change 3 become −20.00 and −3.00 in the current culture's currency format.
            _lastPosSale = _posReportBc.GetLastPosSale(CurrUserLogin.CurrSaleTradeInfo.LastLsNo);
            if (_lastPosSale != null)
            {
                if (_lastPosSale.changeamount > 0)
                {
                    topLeftView1.BtnPreviousBillText = "上一单找零：" + (_lastPosSale.changeamount * (_lastPosSale.isrefund ? -1 : 1)).ToString("C2");
                    newCommodity1.BtnPreviousBillText = "上一单实收： " + (_lastPosSale.receivedamount * (_lastPosSale.isrefund ? -1 : 1)).ToString("C2") + "\n找零：" +
                        (_lastPosSale.changeamount * (_lastPosSale.isrefund ? -1 : 1)).ToString("C2");
                }
                else
                {
                    // With no change given, only the received amount is shown, on both views.
                    topLeftView1.BtnPreviousBillText = "上一单实收： " + (_lastPosSale.receivedamount * (_lastPosSale.isrefund ? -1 : 1)).ToString("C2");
                    newCommodity1.BtnPreviousBillText = "上一单实收： " + (_lastPosSale.receivedamount * (_lastPosSale.isrefund ? -1 : 1)).ToString("C2");
                }
            }
            else
            {
                // No previous sale was found, so both buttons show the plain caption.
                newCommodity1.BtnPreviousBillText = "上一单";
                topLeftView1.BtnPreviousBillText = "上一单";
            }
            // The bill label follows Mstep. Any step other than trade or prepack, refund included,
            // gets the red refund label.
            if (CurrUserLogin.Mstep == "交易")
            {
                this.topLeftView1.BtnBillNumberForeColor = billNumberForeColor;
                this.topLeftView1.labBillNumberText = "交易单号： " + CurrUserLogin.CurrSaleTradeInfo.LsNo.Substring(CurrUserLogin.CurrSaleTradeInfo.LsNo.Length - 4, 4);
            }
            else if (CurrUserLogin.Mstep == "预包装")
            {
                this.topLeftView1.BtnBillNumberForeColor = Color.Red;
                this.topLeftView1.labBillNumberText = "预包装模式： " + CurrUserLogin.CurrSaleTradeInfo.LsNo.Substring(CurrUserLogin.CurrSaleTradeInfo.LsNo.Length - 4, 4);
            }
            else
            {
                this.topLeftView1.BtnBillNumberForeColor = Color.Red;
                this.topLeftView1.labBillNumberText = "退货单号： " + CurrUserLogin.CurrSaleTradeInfo.LsNo.Substring(CurrUserLogin.CurrSaleTradeInfo.LsNo.Length - 4, 4);
            }
        }


        /// <summary>
        /// 单击上一单记录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ccBtnLastOrder_CCClick(object sender, EventArgs e)
        {
            try
            {
                // With no previous sale cached, one more lookup is made. A null result leaves the
                // click with no effect.
                if (_lastPosSale == null)
                {
                    _lastPosSale = _posReportBc.GetLastPosSale("");
                }

                if (_lastPosSale != null)
                {
                    _log.Info("点击上一单" + _lastPosSale.salecode);
                    // The details are loaded by the sale's id for the modal bill dialog. The
                    // dialog is disposed and the field nulled after it closes. The labels are then
                    // rebuilt, which also reloads _lastPosSale from LastLsNo.
                    List<PosSaleDetail> posSaleDetails = _posReportBc.GetPosSaleDetails(_lastPosSale.id);
                    _frmBillDetail = new FrmNewBillDetail(_posReportBc, _lastPosSale, posSaleDetails);
                    _frmBillDetail.Tag = _lastPosSale;
                    _frmBillDetail.ShowDialog(this.FindForm());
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
        /// 刷新双屏，如果双屏开启则由POS端控制刷新双屏信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UpdateDoubleScreenInformation(object sender, EventArgs e)
        {
            //双屏开启模式由POS段控制
            if (!CurrUserLogin.CurrReadAllOpt.DoubleScreen.IsADScreenMode &&
                CurrUserLogin.CurrReadAllOpt.DoubleScreen.IsDynamicAdvMode)
            {
                // Only with the ad screen off and dynamic ads on, the display style is sent over
                // the socket as JSON. A StyleIndex of 1 picks SecondStyle and any other value
                // picks FirstStyle. The display data below is refreshed in every case.
                SocketModel<ScreenStyle> model = new SocketModel<ScreenStyle>(CurrUserLogin.CurrReadAllOpt.DoubleScreen.StyleIndex == 1 ? ScreenStyle.SecondStyle : ScreenStyle.FirstStyle);
                SocketServerHelper.SendMessageAsync(model.ObjectToJson(), null);
            }

            //刷新双屏
            this._tradeProdBC.UpdateDoubleScreenInformation();
        }

        /// <summary>
        /// 修改人数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnRevisionNumber_Click(object sender, EventArgs e)
        {
            // Works only while a table is open. The checks run in order: scan judgement, refund
            // step, take-away, then an unsynced order. The first check that fails ends the click.
            try
            {
                if (_currPosTable != null)
                {
                    //扫描判断打开单子才能修改
                    if (!FrmNewMainController.ScanJudgement(FindForm(), CurrUserLogin.CurrSaleTradeInfo.PosOrderId))
                    {
                        return;
                    }

                    if (CurrUserLogin.Mstep == "退货")
                    {
                        FrmHelper.ShowOkDialog(FindForm(), "请退出退货模式后,继续修改人数!");
                        return;
                    }

                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsTakeAway)
                    {
                        FrmHelper.ShowOkDialog(FindForm(), "电话外卖不支持，修改人数！");
                        return;
                    }
                    // Table mode with scan ordering on both globally and locally, online mode and
                    // a live cloud connection, but no PosOrderId. The order has to be synced from
                    // the table list before the guest count can change.
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable && ReadAllOpt.isScanOrder && ReadAllOpt.isScanOrder_local
                        && CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsOnlineMode && CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect
                        && string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.PosOrderId))
                    {
                        FrmHelper.ShowOkDialog(FindForm(), "已恢复联网状态，请返回桌台列表同步订单后，继续修改人数！");
                        return;
                    }

                    // The dialog is filled with the table's area, name and current guest count.
                    // The new count comes back in its Tag.
                    posTableInfoChange = NewPosTableInfoChange.GetInstance(1);
                    posTableInfoChange.AreaId = _currPosTable.AreaId;

                    posTableInfoChange.TableName = _currPosTable.Name;

                    posTableInfoChange.nNum = CurrUserLogin.CurrSaleTradeInfo.PeopleAmount.ToString();
                    posTableInfoChange.SetInit();
                    if (posTableInfoChange.ShowDialog(this.FindForm()) == DialogResult.OK)
                    {
                        // A scan order that has a PosOrderId is updated on the server first. If
                        // that fails, the error is shown and the local count stays as it was.
                        if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable && ReadAllOpt.isScanOrder && !string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.PosOrderId))
                        {
                            string err = string.Empty;
                            if (!_posTableBc.OrderUpdateEatPeople(CurrUserLogin.CurrSaleTradeInfo.PosOrderId, Convert.ToInt32(posTableInfoChange.Tag), ref err))
                            {
                                FrmHelper.ShowOkDialog(FindForm(), err);
                                return;
                            }
                        }
                        CurrUserLogin.CurrSaleTradeInfo.PeopleAmount = Convert.ToInt32(posTableInfoChange.Tag);
                        this.newRetailstProdView1.newTableBottom1.PeopleAmount = CurrUserLogin.CurrSaleTradeInfo.PeopleAmount.ToString();

                        // The sale order is looked up by LsNo and table. If that finds nothing,
                        // the table's empty orders are searched for the same salecode. A match has
                        // its tableamount saved, and with no match only the in-memory count
                        // changes.
                        var psaleOrder = _posTableBc.GetPosSaleOrderBySalecode(CurrUserLogin.CurrSaleTradeInfo.LsNo, CurrUserLogin.CurrSaleTradeInfo.TableId);
                        if (psaleOrder == null)
                            psaleOrder = _posTableBc.GetEmptyPosSaleOrders(_currPosTable, true).FirstOrDefault(x => x.salecode == CurrUserLogin.CurrSaleTradeInfo.LsNo);
                        if (psaleOrder != null)
                        {
                            psaleOrder.tableamount = CurrUserLogin.CurrSaleTradeInfo.PeopleAmount;
                            _posTableBc.SaveTableChange(psaleOrder);
                        }
                    }

                    // The dialog is also disposed after Cancel, because a dialog shown with
                    // ShowDialog is not disposed when it closes.
                    if (posTableInfoChange != null)
                    {
                        posTableInfoChange.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Error(ex);
            }
        }
        #endregion 私有方法
    }
}
