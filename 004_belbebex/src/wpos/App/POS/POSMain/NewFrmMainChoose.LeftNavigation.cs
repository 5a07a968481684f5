/*
 * Drives the left navigation bar of the main POS form and the background jobs started from it.
 * Each left-button handler disables its button, logs, switches to a page, and re-enables the
 * button in a finally block. SetLeftNavigationBtnChecked then keeps the matching button checked
 * and clears the others, using CurrUserLogin.CurrMenuPageName as the shared record of the current
 * page. The post-settlement handler builds or reuses the FrmNewFreshMain view, copies member
 * details into the current sale, and marks _showState so a repeat click is ignored.
 * CheckStockWarning and AutoUpdate do their work on background threads and marshal any dialogs or
 * view refreshes back through SafeInvokeAndClose; a lock-protected flag lets only one AutoUpdate
 * run at a time.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Timers;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using belbebex.pos.ui.Forms;
using log4net;
using log4net.Core;
using belbebex.core.diagnostics;
using belbebex.core.extension;
using belbebex.wpos.App.Common.PosPublic;
using belbebex.wpos.App.Components;
using belbebex.wpos.App.Components.FrmCommonUtil;
using belbebex.wpos.App.Components.PosConfig;
using belbebex.wpos.App.Components.PosStock.Model;
using belbebex.wpos.App.Components.PosWeb;
using System.Threading;
using System.Threading.Tasks;
using belbebex.pos.constant;
using belbebex.pos.product;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Models;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.ui.Controls;
using belbebex.pos.ui.Helper;

namespace belbebex.wpos.App.POS.POSMain
{
    public sealed partial class NewFrmMainChoose : Form
    {
        #region  Field

        #endregion Field

        #region Event Subscription Zone

        #region 设置方式

        /// <summary>
        /// 切换左导航面板的选中按钮
        /// </summary>
        /// <param name="menuPage">菜单页</param>
        private void SetLeftNavigationBtnChecked(MenuPageNameEnum menuPage)
        {
            // The fast-collect flag is cleared on every page change and set again only in the
            // CheckoutCllectmoney case, so it stays true only while that page's button is the
            // checked one.
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.TableFastCollectmoney = false;
            switch (menuPage)
            {
                // Each page that has its own left button checks that button and unchecks every
                // other CCBase in the panel.
                case MenuPageNameEnum.Cashiering:
                    UnCheckedOtherBtnsInLeftNavigation(btnCashier);
                    break;

                case MenuPageNameEnum.Bill:
                    UnCheckedOtherBtnsInLeftNavigation(btnBills);
                    break;

                case MenuPageNameEnum.Order:
                    UnCheckedOtherBtnsInLeftNavigation(btnOrders);
                    break;

                case MenuPageNameEnum.Goods:
                    UnCheckedOtherBtnsInLeftNavigation(btnGoodsManage);
                    break;

                case MenuPageNameEnum.StockManage:
                    UnCheckedOtherBtnsInLeftNavigation(btnStockManage);
                    break;

                case MenuPageNameEnum.Setting:
                    UnCheckedOtherBtnsInLeftNavigation(btnSettings);
                    break;
                case MenuPageNameEnum.Member:
                    UnCheckedOtherBtnsInLeftNavigation(btnMember);
                    break;
                case MenuPageNameEnum.CheckoutCllectmoney:
                    UnCheckedOtherBtnsInLeftNavigation(btnClollectMoney);
                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.TableFastCollectmoney = true;
                    break;
                // These sub-pages leave the left-button checks untouched, so the button that was
                // last highlighted stays highlighted.
                case MenuPageNameEnum.ChangePrice:
                case MenuPageNameEnum.SellClear:
                case MenuPageNameEnum.HandOver:
                case MenuPageNameEnum.Reports:
                case MenuPageNameEnum.Promotion:
                case MenuPageNameEnum.PrePack:
                case MenuPageNameEnum.CardManage:
                case MenuPageNameEnum.MsgNotice:
                case MenuPageNameEnum.DataSync:
                case MenuPageNameEnum.LockScreen:
                case MenuPageNameEnum.Renew:
                case MenuPageNameEnum.BarcodeScaleIssue:
                case MenuPageNameEnum.MemberList:
                case MenuPageNameEnum.MemberType:
                case MenuPageNameEnum.BestsellingReport:
                case MenuPageNameEnum.ReturnStatistics:
                case MenuPageNameEnum.GiftStatistics:
                case MenuPageNameEnum.PaymentStatistics:
                case MenuPageNameEnum.ShiftReport:
                case MenuPageNameEnum.DailySettlementReport:
                case MenuPageNameEnum.CardCancelStatistics:
                case MenuPageNameEnum.CardStoreStatistics:
                    break;
                // Any page not named above clears every left button, leaving none checked.
                default:
                    tlpLeftNavigation.Controls.OfType<CCBase>().ToList().ForEach(x => x.IsChecked = false);
                    break;
            }
        }

        /// <summary>
        /// 选中指定按钮,取消左导航面板其他按钮的选中
        /// </summary>
        /// <param name="checkedBtn">选中的按钮</param>
        private void UnCheckedOtherBtnsInLeftNavigation(CCBase checkedBtn)
        {
            // Checks the given button first, then clears all other CCBase controls placed directly
            // in tlpLeftNavigation; the ToList call takes a snapshot of the panel's controls
            // before any state changes.
            checkedBtn.IsChecked = true;
            tlpLeftNavigation.Controls.OfType<CCBase>().Where(x => x != checkedBtn).ToList().ForEach(x => x.IsChecked = false);
        }
        #endregion
        /// <summary>
        /// 后结收银
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnClollectMoney_CCClick(object sender, EventArgs e)
        {

            // The flag is set before the try block and before the show-state guard, so a repeat
            // click that returns early still leaves it true.
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.TableFastCollectmoney = true;
            try
            {
                _log.Debug("点击后结收银");
                // When this view is already showing, the handler returns here; the finally block
                // still re-enables the button.
                if (this._showState == "收银") return;

                // The button stays disabled while the view is built, which blocks a second click;
                // finally re-enables it on success, on an early return, or after an exception.
                this.btnClollectMoney.Enabled = false;
                #region 收银
                // The sale is cleared only for a real click. A call with a null sender or null
                // args keeps the current table, cart and member.
                if (sender != null && e != null)
                {
                    refrshSaleTradeInfo();
                }

                // The first visit creates the view once and keeps it in _frmNewFreshMain; every
                // later visit takes the else branch and reuses it.
                if (this._frmNewFreshMain == null)
                {
                    this._frmNewFreshMain = new FrmNewFreshMain();
                    CurrUserLogin.IsReDrawFuncArea = true;
                    // Redrawing stays off while the view is docked, initialised, wired and added,
                    // and while the function buttons are resorted. It is switched back on only
                    // after these steps, so the half-built view is not painted.
                    ControlHelper.ForbidRedrawing(_frmNewFreshMain, true);//禁止重绘
                    this._frmNewFreshMain.Dock = DockStyle.Fill;
                    this._frmNewFreshMain.SetInit(3);
                    this._frmNewFreshMain.BindEvent();
                    // Each handler is removed before it is added, so it stays attached exactly
                    // once even if this block runs again.
                    this._frmNewFreshMain.MoreClick -= MoreClick;
                    this._frmNewFreshMain.MoreClick += MoreClick;
                    this._frmNewFreshMain.OnAIChooseGoods -= AiChoose;
                    this._frmNewFreshMain.OnAIChooseGoods += AiChoose;
					this._frmNewFreshMain.OnClearGoods -= HideGoodsSearchPanel;
                    this._frmNewFreshMain.OnClearGoods += HideGoodsSearchPanel;
                    this.pnlControl.Controls.Add(this._frmNewFreshMain);
                    this.PosMainChooseController.ControlView(this._frmNewFreshMain, true);
                    ResortFuncBtns();
                    ControlHelper.ForbidRedrawing(_frmNewFreshMain, false);
                }
                else
                {
                    // On reuse, the view is re-initialised with the default argument and shown,
                    // its pending input is cancelled, and the shortcut-key labels are refreshed.
                    this._frmNewFreshMain.SetInit();
                    this.PosMainChooseController.ControlView(this._frmNewFreshMain, true);
                    this._frmNewFreshMain.BtnCancelClick(null, false);
                    RefreshBtnShortKeyInfo();
                }

                // Member fields are copied only when a member object exists and its id is neither
                // null nor 0. With id 0, the VIP fields keep the values left by
                // refrshSaleTradeInfo or by the earlier sale.
                if (this._frmNewFreshMain.posMemberUtil != null)
                {
                    if (this._frmNewFreshMain.posMemberUtil.posMember?.id != null)
                    {
                        if (this._frmNewFreshMain.posMemberUtil.posMember?.id != 0)
                        {
                            CurrUserLogin.CurrSaleTradeInfo.VipID = this._frmNewFreshMain.posMemberUtil.posMember.id;
                            CurrUserLogin.CurrSaleTradeInfo.VipName = this._frmNewFreshMain.posMemberUtil.posMember.vipname;
                            CurrUserLogin.CurrSaleTradeInfo.VipType = this._frmNewFreshMain.posMemberUtil.posMemberGrade;
                            CurrUserLogin.CurrSaleTradeInfo.VipCode = this._frmNewFreshMain.posMemberUtil.posMember.vipcode;
                            CurrUserLogin.CurrSaleTradeInfo.MobilePhone = this._frmNewFreshMain.posMemberUtil.posMember.phone1;
                        }
                    }
                }
                // The product controller reloads its data on every entry, whether the view is new
                // or reused.
                _frmNewFreshMain._frmMainController._ClsProdController.InitData();
                this._frmNewFreshMain.setini();
                // The state is the same fixed "收银" the guard above compares against, so a repeat
                // click is skipped.
                this._showState = "收银";
                // The menu page is set before SetLeftNavigationBtnChecked reads it. That call then
                // checks btnClollectMoney and sets the fast-collect flag to true again.
                CurrUserLogin.CurrMenuPageName = MenuPageNameEnum.CheckoutCllectmoney;
                IsNeedFresh = true;
                SetLeftNavigationBtnChecked(CurrUserLogin.CurrMenuPageName);
                #endregion
            }
            catch (Exception ex)
            {
                _log.Error("后结收银", ex);
            }
            finally
            {
                this.btnClollectMoney.Enabled = true;
            }


        }

        /// <summary>
        /// Resets the shared current sale to a blank state with no people, table 0, no desk, no
        /// order id and no member. It also empties the cart and gives the sale a fresh product list
        /// view.
        /// </summary>
        private void refrshSaleTradeInfo()
        {
            CurrUserLogin.CurrSaleTradeInfo.PeopleAmount = 0;
            CurrUserLogin.CurrSaleTradeInfo.TableId = 0;
            CurrUserLogin.CurrSaleTradeInfo.DeskNo = null;
            CurrUserLogin.CurrSaleTradeInfo.DeskNoCopy = string.Empty;
            CurrUserLogin.CurrSaleTradeInfo.PosOrderId = "";
            CurrUserLogin.CurrRetailProdInfo.Clear();
            CurrUserLogin.CurrSaleTradeInfo.VipCode = string.Empty;
            CurrUserLogin.CurrSaleTradeInfo.VipName = string.Empty;
            CurrUserLogin.CurrSaleTradeInfo.VipType = null;
            CurrUserLogin.CurrNewRetailListProdView = new belbebex.wpos.App.Components.PosTrade.View.NewRetailstProdView();
        }



        #region 【侧栏】下排按钮单击事件
        private void Btnbackstage_CCClick(object sender, EventArgs e)
        {
            try
            {
                // The management link is passed to Process.Start, which hands it to the shell; any
                // exception from that call is logged and the form carries on.
                string url = POSInformation.ManagementLinks;
                _log.Debug(url);
                System.Diagnostics.Process.Start(url);
            }
            catch (Exception ex)
            {
                _log.Error("点击云平台", ex);
            }
        }

        /// <summary>
        /// 刷新侧边栏菜单快捷键信息
        /// </summary>
        /// <param name="shortcutKeys"></param>
        private void RefreshLeftNavigationShortcutKeyInfo(List<ShortCutUtil> shortcutKeys)
        {
            // Only CCBtnLayout controls in the panel are updated; other control types keep their
            // layout.
            foreach (var btn in tlpLeftNavigation.Controls.OfType<CCBtnLayout>())
            {
                // A key hint is shown only when the button has a shortcut name and the option to
                // show shortcut-key values is on. Otherwise the button gets the plain full-size
                // centred layout.
                if (!string.IsNullOrEmpty(btn.ShortcutKeyName) && CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsShowShortKeyValue)
                {
                    // Takes the KeyString of the first ShortCutUtil whose Name matches the
                    // button's shortcut name; with no match the result is null and the else branch
                    // runs.
                    var keystr = shortcutKeys.Where(x => x.Name == btn.ShortcutKeyName).Select(x => x.KeyString).FirstOrDefault();
                    if (!string.IsNullOrEmpty(keystr))
                    {
                        // The first text region shrinks to a 0.5 share and its text moves to the
                        // bottom centre, and the key string goes into Text2.
                        btn.Rect1PercentValue = 0.5M;
                        btn.Text1Align = ContentAlignment.BottomCenter;
                        btn.Text2 = keystr;
                    }
                    else
                    {
                        btn.Rect1PercentValue = 1;
                        btn.Text1Align = ContentAlignment.MiddleCenter;
                    }
                }
                else
                {
                    btn.Rect1PercentValue = 1;
                    btn.Text1Align = ContentAlignment.MiddleCenter;
                }
            }
        }
        #endregion

        /// <summary>
        /// Follows the same pattern as the other left-button handlers: log, disable the button,
        /// switch page, and re-enable the button in finally whatever happens.
        /// </summary>
        private void btnOrder_Click(object sender, EventArgs e)
        {
            try
            {
                _log.Debug("点击了订单");
                btnOrders.Enabled = false;
                Switch2PageOrder();
            }
            catch (Exception ex)
            {
                _log.Error("点击订单", ex);
            }
            finally
            {
                btnOrders.Enabled = true;
            }
        }

        private void BtnDataSync_CCClick(object sender, EventArgs e)
        {
            try
            {
                _log.Debug("点击了同步");
                btnDataSync.Enabled = false;
                DataSync();
            }
            catch (Exception ex)
            {
                _log.Error("点击同步", ex);
            }
            finally
            {
                btnDataSync.Enabled = true;
            }
        }

        private void BtnSettings_CCClick(object sender, EventArgs e)
        {
            try
            {
                _log.Debug("点击了设置");
                btnSettings.Enabled = false;
                // The AI feature is paused before the settings page opens.
                PauseAi();
                Switch2PageSetting();
            }
            catch (Exception ex)
            {
                _log.Error("点击设置", ex);
            }
            finally
            {
                btnSettings.Enabled = true;
            }
        }

        private void BtnStockManage_CCClick(object sender, EventArgs e)
        {
            try
            {
                _log.Debug("点击了库存");
                btnStockManage.Enabled = false;
                Switch2PageStockManage();
            }
            catch (Exception ex)
            {
                _log.Error("点击库存", ex);
            }
            finally
            {
                btnStockManage.Enabled = true;
            }
        }

        private void BtnGoodsManage_CCClick(object sender, EventArgs e)
        {
            try
            {
                _log.Debug("点击了商品");
                btnGoodsManage.Enabled = false;
                // The goods button opens the change-price page.
                Switch2PageChangePrice();
            }
            catch (Exception ex)
            {
                _log.Error("点击商品", ex);
            }
            finally
            {
                btnGoodsManage.Enabled = true;
            }
        }

        private void BtnMember_CCClick(object sender, EventArgs e)
        {
            try
            {
                _log.Debug("点击了会员");
                btnMember.Enabled = false;
                Switch2PageMember();
            }
            catch (Exception ex)
            {
                _log.Error("点击了会员", ex);
            }
            finally
            {
                btnMember.Enabled = true;
            }
        }

        private void BtnBills_CCClick(object sender, EventArgs e)
        {
            try
            {
                // Entering the table page is refused while the cart holds any line not marked
                // deleted. The checks are then re-applied for the current page so the highlight
                // matches the page still shown.
                if (CurrUserLogin.CurrRetailProdInfo != null && CurrUserLogin.CurrRetailProdInfo.Count(x => x.IsDel == false) > 0)
                {
                    WindowsControl.ShowTextWindows(this, "请清空购物车再进入桌台");
                    SetLeftNavigationBtnChecked(CurrUserLogin.CurrMenuPageName);
                    return;
                }
                _log.Debug("点击了账单");
                btnBills.Enabled = false;
                Switch2PageBill(-1);
            }
            catch (Exception ex)
            {
                _log.Error("点击账单", ex);
            }
            finally
            {
                btnBills.Enabled = true;
            }
        }

        private void BtnCashier_CCClick(object sender, EventArgs e)
        {

            _log.Debug("点击了桌台");
            try
            {
                btnCashier.Enabled = false;
				// The goods search panel is hidden before switching to the table page.
				HideGoodsSearchPanel(this, 3);
                Switch2PageCashiering(MenuPageNameEnum.Cashiering, false);
            }
            catch (Exception ex)
            {
                _log.Debug("点击桌台", ex);
            }
            finally
            {
                btnCashier.Enabled = true;
            }
        }

        #endregion

        #region  异步处理方法
        private void CheckStockWarning()
        {
            // The stock check runs on a pool task. The continuation is tied to _ctsCheckWeb's
            // token and acts only when the returned text is non-empty.
            TaskEx.LogExceptions(Task.Factory.StartNew(() => PosMainChooseController.CheckStockWarning())
                .ContinueWith(x =>
                {
                    if (!string.IsNullOrEmpty(x.Result))
                    {
                        // Posted once more from the UI thread: at start this form is shown inside
                        // the login window's ShowDialog, whose loop Mono ends with a WM_QUIT posted
                        // when the login window is disposed. A dialog opened before that loop has
                        // taken it ends at once and takes the quit, leaving the main window dead;
                        // posted again, the dialog opens after it, in the main loop.
                        this.SafeInvokeAndClose(() => this.BeginInvoke(new Action(() =>
                        {
                            // The warning dialog opens only while this form is the active form;
                            // pressing OK opens the purchase stock page.
                            if (this == Form.ActiveForm && FrmHelper.ShowGoCloseDialog(this, x.Result) == DialogResult.OK)
                            {
                                this.DirectOpenStockPage(StockBillType.Purchase);
                            }
                            else
                            {
                                _log.Debug("当前窗体没有焦点不弹出库存预警");
                            }
                        })));
                    }
                }, _ctsCheckWeb.Token));
        }

        private void DirectOpenStockPage(StockBillType billType)
        {
            // Only Purchase does anything; every other bill type falls through and returns without
            // opening a page.
            switch (billType)
            {
                case StockBillType.Purchase:
                    // The permission check comes first. Without the right, a message is shown and
                    // no stock page opens.
                    if (!CurrUserLogin.CurrentUserRight.GetCashierRight("131", true, this))
                    {
                        WindowsControl.ShowTextWindows(this, "无此权限无法进行操作");
                        return;
                    }
                    // The using block disposes the stock form once its modal dialog closes.
                    using (var frmStockBill = new belbebex.wpos.App.POS.PosStock.FrmStockBill.FrmStockBillIndex(StockBillType.Purchase))
                    {
                        frmStockBill.ShowDialog(this);
                    }
                    break;

                case StockBillType.Purchase_Return:
                    break;

                case StockBillType.YH:
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// 自动更新
        /// </summary>
        private void AutoUpdate(JObject jObject)
        {
            // The check and set of _autoUpdateTaskStarted happen under one lock. A second caller
            // sees true, logs a warning and returns, and the finally block below clears the flag
            // for the next run.
            lock (_autoUpdateTaskLocker) //多个异步任务启动，需要加锁实现做到只有一个异步任务在运行
            {
                if (_autoUpdateTaskStarted)
                {
                    _log.WarnFormat("AutoUpdate task has started, current thread id={0}", Thread.CurrentThread.ManagedThreadId);
                    return;
                }

                _autoUpdateTaskStarted = true;
            }

            _log.Debug("自动数据更新 - 开始");
            try
            {
                // 检查取消标志
                if (_ctsUpDate != null && _ctsUpDate.IsCancellationRequested)
                {
                    _log.Debug("CheckWebServeStatus cancellation requested");
                    return;
                }

                // The update is skipped while the update model reports one already in progress, or
                // while the cart holds any line not marked deleted, so an open sale is left alone.
                if (CurrUserLogin.GetInstance().AutoUpdateModelInfo.IsAutoUpdating || CurrUserLogin.CurrRetailProdInfo.Count(x => !x.IsDel) != 0 )
                {
                    return;
                }

                if (PosMainChooseController == null)
                {
                    return;
                }

                // The data update runs on the calling thread; every step below that touches the UI
                // goes through SafeInvokeAndClose.
                PosMainChooseController.AutoUpdateData(jObject);//使用自动时传入一个参

                _log.Debug("自动数据更新 - 完成同步");

                var temp = CurrUserLogin.GetInstance().AutoUpdateModelInfo.AutoUpdateVerify;

                // When a verify entry was produced, the user is asked on the UI thread. OK
                // restarts the application; any other answer stores the entry's key and value
                // under the no-verify operation type.
                if (temp != null)
                {
                    this.SafeInvokeAndClose(() =>
                    {
                        // The dialog is skipped if the form has no handle yet or is already
                        // disposed by the time the invoke runs.
                        if (!IsHandleCreated || IsDisposed)
                            return;

                        var content = temp.Value.Value;
                        if (FrmHelper.ShowCancelOkDialog(this, content) == DialogResult.OK)
                        {
                            _log.Info("自动数据更新 - 开始重启程序");
                            Application.Restart();
                        }
                        else
                        {
                            var item = temp.Value;
                            AutoUpdateModelEx.CreateOrUpdate(CurrUserLogin.GetInstance().AutoUpdateModelInfo.NoVerifyOperationType, item.Key, item.Value);
                        }
                    });
                }

                // A large backend change triggers a full download only on the collect-money view,
                // and the flag is cleared after it. On any other view the flag stays set, so a
                // later run tries again. In both cases the method returns here and skips the
                // refresh steps below.
                if (CurrUserLogin.GetInstance().AutoUpdateModelInfo.IsNeedManualPullData)
                {
                    if ("收银".Equals(_showState))
                    {
                        this.SafeInvokeAndClose(() =>
                        {
                            FrmHelper.GetInstance().LoadingShow(this, "检测到后台更新大量数据，开始执行数据更新！");
                        });

                        _log.Debug("自动数据更新 - 检测到后台更新大量数据，开始执行数据更新！");
                        ShowDownload();
                        CurrUserLogin.GetInstance().AutoUpdateModelInfo.IsNeedManualPullData = false;
                    }
                    else
                    {
                        _log.Debug("当前不是收银员稍后自动更新");
                    }

                    return;
                }

                // The menu time check runs only when none of the three flags for refreshing the
                // goods area, re-caching goods or switching menu are set.
                if (!CurrUserLogin.GetInstance().AutoUpdateModelInfo.IsNeedAutoRefreshCashierGoodsArea
                    && !CurrUserLogin.GetInstance().AutoUpdateModelInfo.IsNeedReCacheCashierGoods
                    && !CurrUserLogin.GetInstance().AutoUpdateModelInfo.IsSwitchMenu)
                {
                    PosFuncPub.CheckMenuTimeAndChange(this._posWebBc);
                }

                // Goods are re-cached from the current option data, using the category display
                // mode cast from its stored integer.
                if (CurrUserLogin.GetInstance().AutoUpdateModelInfo.IsNeedReCacheCashierGoods)
                {
                    Service.melnolia.Cache.CurrCache.StartCaching(CurrUserLogin.Business,
                        (CategoryShowModeEnum)CurrUserLogin.CurrReadAllOpt.PosOptPrm.ClassificationDisplayMode,
                        CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsesEffective,
                        CurrUserLogin.CurrReadAllOpt.GoodsInfo.Packages,
                        CurrUserLogin.CurrReadAllOpt.GoodsInfo.PLUGoodses,
                        CurrUserLogin.IsMelnolia);
                }

                if (CurrUserLogin.GetInstance().AutoUpdateModelInfo.IsNeedAutoRefreshCashierGoodsArea)
                {
                    RefreshCashierGoodsArea();
                }

                this.SafeInvokeAndClose(() =>
                {
                    // The express-pay button is refreshed only when the post-settlement view
                    // exists, is not disposed and has a handle.
                    if (this._frmNewFreshMain != null && !this._frmNewFreshMain.IsDisposed && this._frmNewFreshMain.IsHandleCreated)
                    {
                        this._frmNewFreshMain.posBottomFunction1.RefreshExpressPayBtn();
                    }
                });

                _log.Debug("自动数据更新 - 完成刷新界面");
                // The daily table pull needs table launch, scan ordering and online mode all to be
                // on.
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable == true && ReadAllOpt.isScanOrder && CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsOnlineMode)
                {
                    var ret = _posConfigBc.GetOptValue("lastUpdatePosTableAt");
                    // The stored value is written as "yyyy-MM-dd HH:mm:ss", so its first ten
                    // characters are the date in the same fixed-width form as today's. The string
                    // comparison is therefore less than zero exactly when the stored date is an
                    // earlier day. An empty value also counts as due.
                    if (string.IsNullOrEmpty(ret) || ret.Substring(0, 10).CompareTo(DateTime.Now.ToString("yyyy-MM-dd")) < 0)// 每日一次
                    {
                        // The pull happens only from hour 23 on. If the stored date is yesterday,
                        // a run at 22:50 does nothing and the stamp stays old. A run at 23:05
                        // pulls the tables and saves today's stamp. Any later run that day
                        // compares equal and skips.
                        if (DateTime.Now.Hour >= 23)
                        {
                            this.PosMainChooseController.MQTTTableFindAll(true, false);
                            _posConfigBc.SaveOpt("lastUpdatePosTableAt", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                        }

                    }
                }
            }
            finally
            {
                // The finally block clears the running flag under the lock on every exit path,
                // including the early returns. The method has no catch block, so any exception
                // still reaches the caller after this.
                _log.Debug("自动数据更新 - 结束");
                lock (_autoUpdateTaskLocker)
                {
                    _autoUpdateTaskStarted = false;
                }
            }
        }
        #endregion
    }
}
