/*
 * Runs the startup sequence of the main POS shell when the form loads, then keeps background work
 * going through timers and hotkeys. Load sets up the timers and the hotkey subscription, runs
 * one-time first-login setup, refreshes shortcut buttons and product data, and then checks for an
 * unfinished transaction. If one exists, it reopens the payment dialog and reconciles cart, member
 * and table state according to the dialog result. Shared state lives in the static CurrUserLogin
 * and CurrTransactionInfo plus the form fields _formMain, _frmNewFreshMain, _tableMain and
 * _posTableBc. System.Timers handlers run on thread-pool threads, so UI updates go through
 * SafeInvokeAndClose.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using System.Windows.Forms;
using log4net;
using belbebex.core.diagnostics;
using belbebex.core.extension;
using belbebex.pos.cds.master;
using belbebex.pos.constant;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.ui.Forms;
using belbebex.pos.utils;
using belbebex.wpos.App.Components;
using belbebex.wpos.App.Components.ComSerialPort;
using belbebex.wpos.App.Components.Handlers;
using belbebex.wpos.App.Components.PosConfig;
using belbebex.wpos.App.Components.PosMain;
using belbebex.wpos.App.Components.PosMember;
using belbebex.wpos.App.Components.PosMember.Until;
using belbebex.wpos.App.Components.PosMember.View;
using belbebex.wpos.App.Components.PosPayOut.View;
using belbebex.wpos.App.Components.PosTableView;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Controller;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.POS.POSMain.Controller;
using belbebex.wpos.App.POS.PosTableView;
using PosConfigUtil = belbebex.wpos.App.Components.PosConfig.PosConfigUtil;

namespace belbebex.wpos.App.POS.POSMain
{
    public sealed partial class NewFrmMainChoose : Form
    {
        #region Event

        /// <summary>
        ///     窗体加载
        /// </summary>
        private void FrmMainChoose_Load(object sender, EventArgs e)
        {
            SetInit();

            // Creates and starts the periodic timers. PeriodicKilling_Tick also runs once
            // synchronously inside this call.
            InitialTimers();
            // These ControlStyles flags make the form paint itself in WM_PAINT through an
            // off-screen buffer, which reduces flicker when child pages are switched.
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            SwitchAppOnline(CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsOnlineMode);
            //把父窗体设置为WindowsControl的主窗体
            WindowsControl.Main = this;

            // 商品信息设置事件绑定
            HotKeyHandler.ShortCutTrigger -= HotKeyHandler_ShortCutTrigger;
            // ShortCutTrigger is reached through the class name, so it is a static event that
            // outlives this form. Removing the handler first keeps a repeated Load from attaching
            // it twice, which would run every shortcut action twice.
            HotKeyHandler.ShortCutTrigger += HotKeyHandler_ShortCutTrigger;

            #region

            //实例化
            _kbHook = new KeyboardHook();
            //调用安装方法
            _kbHook.SetHook();
            //调用卸载方法
            _kbHook.UnHook();

            #endregion

            // _posTableBc must exist before the unfinished-transaction block below. That block
            // uses it for OrderLockPay, FindDetailListBySaleCode, CheckStatus and
            // ChangePosSaleOrderStatus.
            _posTableBc=new PosTableBc();

            // The first-login block runs once per install. The flag is cleared in memory and
            // persisted as "0" further down, so later loads skip it.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsFirstLogin)
            {
                //初始化默认快捷支付
                TaskEx.LogExceptions(Task.Factory.StartNew(SetDefaultExpressPay)
                    .ContinueWith((x) =>
                    {
                        // Only sale edition 1 refreshes the express-pay buttons, and it does so on
                        // _frmNewFreshMain's bottom function bar.
                        if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SaleEdition == 1)
                        {
                            this.SafeInvokeAndClose(() =>
                            {
                                _frmNewFreshMain.posBottomFunction1.RefreshExpressPayBtn();
                            });
                        }
                    }, TaskScheduler.FromCurrentSynchronizationContext()));

                // The printer guide may show a modal dialog. It runs on the UI thread while
                // SetDefaultExpressPay may still be running in the background.
                GuidePrinter();
                //设置标记
                CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsFirstLogin = false;
                // Persisting the flag through SaveOpt is what keeps the first-login steps from
                // repeating on the next start.
                _posConfigBc.SaveOpt("IsFirstLogin", "0");

                // Authorized returns immediately when the POS is offline or not cloud-connected,
                // so only online installs reach the authorization check.
                Authorized();
            }
            //库存预警
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.InventoryWarning)
            {
                CheckStockWarning();
            }

            // AI initialization happens only in the non-table layout.
            if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
            {
                InitAi();
            }

            // Function buttons are reordered before product data is loaded.
            ResortFuncBtns();
            if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
            {
                // The classic main form is preferred when it exists. Product data is reloaded only
                // when the controller is not in IsRealTime mode; otherwise the fresh form's
                // controller gets the same check.
                if (_formMain != null && _formMain._frmMainController != null && _formMain._frmMainController._ClsProdController != null &&
                    !_formMain._frmMainController.IsRealTime)
                {
                    _formMain._frmMainController._ClsProdController.InitData();
                }
                else if(_frmNewFreshMain !=null && _frmNewFreshMain._frmMainController!=null && _frmNewFreshMain._frmMainController._ClsProdController != null &&
                    !_frmNewFreshMain._frmMainController.IsRealTime)
                {
                    _frmNewFreshMain._frmMainController._ClsProdController.InitData();
                }
            }


            // The controller stays null when there is no transaction info, and null is what
            // GetCurrTransactionInfo then receives.
            FrmNewMainController newFrmMainController = null;
            // The controller is picked by layout. Table mode uses the FrmNewTableGoods singleton's
            // main panel. Sale edition 0 with an existing classic form uses _formMain. Every other
            // case uses _frmNewFreshMain, which is created first if missing.
            if (CurrTransactionInfo.GetTransactionInfo() != null)
            {
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
                {
                    newFrmMainController = FrmNewTableGoods.Instance.frmNewMain1._frmMainController;
                   
                }
                else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SaleEdition == 0 && _formMain != null)
                {
                    if (_formMain == null)
                    {
                        _formMain = new FrmNewMain();
                    }
                    newFrmMainController = _formMain._frmMainController;
                }
                else
                {
                    if (_frmNewFreshMain == null)
                    {
                        _frmNewFreshMain = new FrmNewFreshMain();
                    }
                    newFrmMainController = _frmNewFreshMain._frmMainController;
                }
            }
            // A true result means an unfinished payment was found. The rest of this block shows a
            // notice, restores the display state and reopens the payment dialog for it.
            if (CurrTransactionInfo.GetCurrTransactionInfo(newFrmMainController))
            {
                FrmNewConfirmDialog confirmDialog = new FrmNewConfirmDialog(true, true, false);
                // The notice quotes the bill number LsNo of the unfinished sale; the same text is
                // then written to the log.
                confirmDialog.SetInit("当前有未完成支付的账单单号：" + CurrUserLogin.CurrSaleTradeInfo.LsNo + "，请前往处理!", false, false);
                confirmDialog.ShowDialog(this);
                confirmDialog.Dispose();
                _log.Info("当前有未完成支付的账单单号：" + CurrUserLogin.CurrSaleTradeInfo.LsNo + "，请前往处理!");

                // The result view is reset before the payment dialog opens.
                PosCalculate.ShowResult(false);
                //显示客显屏
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsDoubleScreen == 1)
                {
                    // On a double-screen setup, the customer display first gets the restored cart
                    // and then a payment-info message with null.
                    CdsMaster.SendShoppingCartData(CurrUserLogin.CurrRetailProdInfo);
                    CdsMaster.SendPaymentInformation(null);
                }
                // The table id is read before the payment dialog opens. It is used afterward for
                // CheckStatus in the table-mode branches.
                int tableId = CurrUserLogin.CurrSaleTradeInfo.TableId;
                // In the non-table layouts, the member button text, the _isPreVip flag and the
                // cart total are restored on whichever main form the edition selects.
                if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
                {
                    //设置会员信息
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SaleEdition == 0 && _formMain != null)
                    {
                        // A VipID above zero means a member was attached to the pending sale. The
                        // button text is only set when a member object is also loaded, but
                        // _isPreVip is set either way.
                        if (CurrUserLogin.CurrSaleTradeInfo.VipID > 0)
                        {
                            if (CurrTransactionInfo.CurrPosMemberUtil != null && CurrTransactionInfo.CurrPosMemberUtil.posMember != null )
                            {
                                _formMain.topLeftView1.btnVip.BtnText =PosMemberBC.GetBtnVipName(CurrTransactionInfo.CurrPosMemberUtil);
                            }
                            _formMain._isPreVip = true;
                        }
                        // RefreshShoppingCartAmount(0) recalculates the displayed cart amount for
                        // the restored items.
                        _formMain._frmMainController.RefreshShoppingCartAmount(0);
                    }
                    else
                    {
                        // Same member restore as above, for the fresh-edition form.
                        if (CurrUserLogin.CurrSaleTradeInfo.VipID > 0)
                        {
                            if (CurrTransactionInfo.CurrPosMemberUtil != null && CurrTransactionInfo.CurrPosMemberUtil.posMember != null )
                            {
                                _frmNewFreshMain.topLeftView1.btnVip.BtnText = PosMemberBC.GetBtnVipName(CurrTransactionInfo.CurrPosMemberUtil);
                            }

                            _frmNewFreshMain._isPreVip = true;
                        }
                        _frmNewFreshMain._frmMainController.RefreshShoppingCartAmount(0);
                    }
                }
                // Scan orders in online table mode must lock the order for payment first. A
                // non-empty return value is an error text. It is shown and Load returns early,
                // which also skips the serial-port start and the self-weighing switch at the end.
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable && ReadAllOpt.isScanOrder && CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsOnlineMode)
                {
                    if (!string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.PosOrderId))
                    {
                        var isNetStatus = _posTableBc.OrderLockPay(CurrUserLogin.CurrSaleTradeInfo.PosOrderId);
                        if (!String.IsNullOrEmpty(isNetStatus))
                        {
                            FrmNewConfirmDialog confirmDialog1 = new FrmNewConfirmDialog(true, true, false);
                            confirmDialog1.SetInit(isNetStatus, false, false);
                            confirmDialog1.ShowDialog(this);
                            confirmDialog1.Dispose();
                            return;
                        }
                    }
                
                }

                // isIncure is passed to the payment dialog. It becomes true in table mode when the
                // saved detail rows are missing or fewer than the in-memory cart lines. Example: 3
                // saved rows against 5 cart items gives true; 5 against 5 leaves it false.
                bool isIncure = false;
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
                {
                    List<PosSaleOrderDetail> lsDetailReturn = _posTableBc.FindDetailListBySaleCode(CurrUserLogin.CurrSaleTradeInfo.LsNo);
                    if (lsDetailReturn == null || lsDetailReturn.Count < CurrUserLogin.CurrRetailProdInfo.Count)
                    {
                        isIncure = true;
                    }
                }

                // Cancel is the default, so if no dialog result is assigned the Cancel branch
                // below decides the outcome.
                DialogResult result = DialogResult.Cancel;

                //支付
                FrmNewPayMeony mFrmMask = null;
                //存储现在会员信息
                long vipIdNow = CurrUserLogin.CurrSaleTradeInfo.VipID;
                // The deep copy keeps the member as it was before payment, together with vipIdNow.
                // If the dialog is declined after the member was changed or removed,
                // AfterVIPMember can restore it from this snapshot.
                var posMemberUtilHistory = JsonUtil.DeepCopy(CurrTransactionInfo.CurrPosMemberUtil);              
                try
                {
                    // The dialog comes from a shared instance. The last argument is false here;
                    // the catch block asks again with true, which the log describes as recreating
                    // the window.
                    mFrmMask = FrmNewPayMeony.GetInstance(isIncure, true, newFrmMainController, false);
                    // Control.Invoke is synchronous, so the ShowDialog result is assigned before
                    // execution continues past this block on either path.
                    if (mFrmMask.InvokeRequired)
                    {
                        _log.Info("FrmNewPayMeony窗体跨线程调用");
                        mFrmMask.Invoke(new MethodInvoker(delegate
                        {
                            if (CurrUserLogin.CurrSaleTradeInfo.VipID > 0)
                                mFrmMask.posMemberUtil = CurrTransactionInfo.CurrPosMemberUtil;
                            mFrmMask.TradeInfos = CurrTransactionInfo.HistoryTradeInfos;
                            result = mFrmMask.ShowDialog(FindForm());
                        }));


                    }
                    else
                    {
                        _log.Info("FrmNewPayMeony窗体主线程调用");
                        if (CurrUserLogin.CurrSaleTradeInfo.VipID > 0)
                            mFrmMask.posMemberUtil = CurrTransactionInfo.CurrPosMemberUtil;
                        mFrmMask.TradeInfos = CurrTransactionInfo.HistoryTradeInfos;
                        result = mFrmMask.ShowDialog(FindForm());
                    }
                }
                catch (Exception ex)
                {
                    // Any failure while preparing or showing the dialog falls back to a new
                    // instance, set up with the same member and trade history.
                    _log.Error("FrmNewPayMeony窗体遇到异常，重新创建FrmNewPayMeony窗体", ex);
                    mFrmMask = FrmNewPayMeony.GetInstance(isIncure, true, newFrmMainController, true);
                    if (CurrUserLogin.CurrSaleTradeInfo.VipID > 0)
                        mFrmMask.posMemberUtil = CurrTransactionInfo.CurrPosMemberUtil;
                    mFrmMask.TradeInfos = CurrTransactionInfo.HistoryTradeInfos;
                    result = mFrmMask.ShowDialog(FindForm());
                }

                // OK and Yes count as settled. So does Cancel when the cart has become empty, for
                // example when every item was removed inside the dialog. All of them refresh the
                // sale screen or, in table mode, the table status and list.
                if (result == DialogResult.OK || result == DialogResult.Yes ||
                    (result == DialogResult.Cancel && CurrUserLogin.CurrRetailProdInfo.Count == 0))
                {
                    if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
                    {
                        if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SaleEdition == 0 && _formMain != null)
                        {
                            if (_formMain != null)
                            {
                                _formMain.SettlementRefresh();
                            }
                        }
                        else
                        {
                            if (_frmNewFreshMain != null)
                            {
                                _frmNewFreshMain.SettlementRefresh();
                            }
                        }
                    }
                    else if (_tableMain != null)
                    {
                        // Table mode re-checks the table's status and reloads the table grid.
                        _posTableBc.CheckStatus(tableId, FindForm());
                        _tableMain.InitDateBody();
                    }
                }
                else if (result == DialogResult.No&& !CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
                {
                    // On No, items marked with status 1 are set back to 0 so the sale continues
                    // editable.
                    for (int i = 0; i < CurrUserLogin.CurrRetailProdInfo.Count; i++)
                    {
                        if (CurrUserLogin.CurrRetailProdInfo[i].Status == 1)
                        {
                            CurrUserLogin.CurrRetailProdInfo[i].Status = 0;
                        }
                    }

                    // The pre-payment member is restored when it was removed or replaced. Example:
                    // vipIdNow 12 with current VipID 0 or 15 restores member 12; 12 with 12 does
                    // nothing.
                    if ((vipIdNow > 0 && CurrUserLogin.CurrSaleTradeInfo.VipID == 0)
                        || (vipIdNow > 0 && CurrUserLogin.CurrSaleTradeInfo.VipID > 0 && vipIdNow != CurrUserLogin.CurrSaleTradeInfo.VipID))
                    {
                        var vipCardNo = string.Empty;
                        bool isClear = false;
                        newFrmMainController.AfterVIPMember(posMemberUtilHistory, ref vipCardNo, ref isClear);
                    }

                    // A member added during payment, when none was attached before, is cancelled.
                    if (vipIdNow == 0 && CurrUserLogin.CurrSaleTradeInfo.VipID > 0)
                    {
                        newFrmMainController.CancelVIPMember();
                    }

                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SaleEdition == 0 && _formMain != null)
                    {
                        if (_formMain != null)
                        {
                            // The form's member info is reset to the pre-payment id, then PLU and
                            // goods display are refreshed.
                            _formMain.SetVipInfo(vipIdNow);
                            _formMain.UpdatePlu(false);
                            _formMain.RefreshGoodsShow();
                        }
                    }
                    else
                    {
                        if (_frmNewFreshMain != null)
                        {
                            _frmNewFreshMain.SetVipInfo(vipIdNow);
                            _frmNewFreshMain.UpdatePlu(false);
                            _frmNewFreshMain.RefreshGoodsShow();
                        }
                    }
           
                }
                else if (result == DialogResult.Retry)
                {
                    // On Retry, the stored sale order status for this bill is changed and the
                    // trade data is reset before the same refresh as a settled sale.
                    _posTableBc.ChangePosSaleOrderStatus(CurrUserLogin.CurrSaleTradeInfo.LsNo);
                    PosCalculate.TradeDataReset(false, true, CurrUserLogin.CurrNewRetailListProdView, CurrUserLogin.NewCommodity);
                    if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
                    {
                        if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SaleEdition == 0 && _formMain != null)
                        {
                            if (_formMain != null)
                            {
                                _formMain.SettlementRefresh();
                            }
                        }
                        else
                        {
                            if (_frmNewFreshMain != null)
                            {
                                _frmNewFreshMain.SettlementRefresh();
                            }
                        }
                    }
                    else if (_tableMain != null)
                    {
                        _posTableBc.CheckStatus(tableId, FindForm());
                        _tableMain.InitDateBody();
                    }              
                }

            }

            // The serial-port scale connection starts only after the recovery flow. Because of the
            // early return above, it is not reached when an order lock fails.
            ComPortHelper.Instance.StartConnection();
            ComPortHelper.Instance.OnWeightChanged();
            // In self-weighing cash mode, startup ends on that page.
            if(CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsSelfWeighingCash)
                Switch2PageSelfWeighingCash();
        }


        /// <summary>
        /// Checks the card and key against the cloud API. A Result of "SUCCESS" means already
        /// authorized; any other result calls GetSecretKey with this form as owner. Offline or
        /// non-cloud installs return at once. Exceptions, such as failed requests or unparsable
        /// JSON, are only logged at debug level, so login continues.
        /// </summary>
        private void Authorized()
        {
            try
            {
                if(!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsOnlineMode) return;
                if (!CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect) return;
                //校验是否授权
                if ((string)JsonUtil.JsonToJObject(
                        PosApi.VerifyAuthCard(CurrUserLogin.AuthCard, CurrUserLogin.SecretKey))["Result"] ==
                    "SUCCESS")
                {
                    _log.Debug("已授权不需要在授权");
                    return;
                }

                CurrUserLogin.CurrentUserRight.GetSecretKey(true, this.FindForm());
            }
            catch (Exception e)
            {
                _log.Debug("自动授权：", e);
            }
        }

        /// <summary>
        /// Handles every shortcut raised by the static hotkey handler. For the classic edition, it
        /// first clears the goods-search text or password box when that panel is visible, the box
        /// is unfocused and the controller is not real-time. It then dispatches by shortcut name.
        /// </summary>
        void HotKeyHandler_ShortCutTrigger(string shortCutName, KeyEventArgs keyEvent)
        {
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SaleEdition == 0 && _formMain != null)
            {
                if (_formMain.pnlSearchGoods.Visible && !_formMain.txtCodeSaleView.Focused && !_formMain._frmMainController.IsRealTime)
                {
                    _formMain.txtCodeSaleView.Text = "";
                }
                else if (_formMain.posBottomFunction1.Visible && !_formMain.posBottomFunction1.txtPass.Focused && !_formMain._frmMainController.IsRealTime)
                {
                    _formMain.posBottomFunction1.txtPass.Text = "";
                }
            }
            switch (shortCutName)
            {
                case "F1":
                    // Modifiers must equal exactly one flag to be rejected. Alt+F1 returns without
                    // handling, while Alt+Shift+F1 (combined flags) still opens the shortcut list.
                    if (keyEvent.Modifiers == Keys.Alt || keyEvent.Modifiers == Keys.Shift || keyEvent.Modifiers == Keys.Control) return;
                    NewFrmShortcutKeys newFrmShortcutKeys = new NewFrmShortcutKeys();
                    newFrmShortcutKeys.ShowDialog(this);
                    // The short-key labels on buttons are refreshed after the modal shortcut
                    // dialog closes.
                    RefreshBtnShortKeyInfo();
                    keyEvent.Handled = true;
                    break;
                case "qiehuanshouyin": //切换收银
                    Switch2PageCashiering(MenuPageNameEnum.Cashiering);
                    keyEvent.Handled = true;
                    break;
                case "suoping": //锁屏
                    LockScreen();
                    keyEvent.Handled = true;
                    break;
                case "jiaoban": //交班
                    OpenHandOver();
                    keyEvent.Handled = true;
                    break;
                case "qiehuandaodingdan": //切换到订单
                    Switch2PageOrder();
                    keyEvent.Handled = true;
                    break;
                case "qiehuanzhizhangdan":  //切换到账单
                    Switch2PageBill(-1);
                    keyEvent.Handled = true;
                    break;
                case "qiehuanzhishezhi": //切换到设置
                    Switch2PageSetting();
                    keyEvent.Handled = true;
                    break;
                case "qiehuanzhibaobiao": //切换到报表
                    Switch2PageReports();
                    keyEvent.Handled = true;
                    break;
                case "qiehuanzhiguqing": //切换到估清
                    Switch2PageSellClear();
                    keyEvent.Handled = true;
                    break;
                case "qiehuandaokawu": //切换到卡务
                    // Card management requires isManagement equal to 1. Otherwise the case breaks
                    // without setting Handled, so the key keeps propagating.
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.isManagement != 1) break;
                    Switch2PageCardManage();
                    keyEvent.Handled = true;
                    break;
                case "shujugengxin": //数据更新
                    DataSync();
                    keyEvent.Handled = true;
                    break;
                case "pricetagprint":
                    //切换到价签打印
                    Switch2PagePriceTagPrint();
                    keyEvent.Handled = true;
                    break;
                // Unknown shortcut names leave Handled unchanged.
                default:
                    break;
            }
        }

        /// <summary>
        /// 主界面刷新左侧快捷按钮
        /// </summary>
        private void ResortFuncBtns()
        {
            // Redraws only when a sort list exists and CurrUserLogin.IsReDrawFuncArea is set.
            // Hidden entries are dropped and the rest ordered by Sort. Example: A(Sort 2), B(Sort
            // 1, hidden), C(Sort 0) yields [C, A].
            if (CurrUserLogin.CurrReadAllOpt.PosConfig.ShortCutSortList.Count > 0 && CurrUserLogin.IsReDrawFuncArea)
            {
                List<PosConfigUtil.ShortCutSort> shortCutSorts = CurrUserLogin.CurrReadAllOpt.PosConfig.ShortCutSortList.Where(x=>x.IsShow).OrderBy(x => x.Sort).ToList<PosConfigUtil.ShortCutSort>();
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
                {
                    // In table mode the entry named TGCheck is removed before binding.
                    shortCutSorts.RemoveAll(x => x.ShortCutControlName == "TGCheck");
                }
                // The fresh form takes precedence and returns, so a classic form is only updated
                // when no fresh form exists.
                if (_frmNewFreshMain != null)
                {
                    _frmNewFreshMain.posBottomFunction1.ShortCutSortList = shortCutSorts;
                    _frmNewFreshMain.ReBindShortCutBtnClick();
                    return;
                }
                if (_formMain != null)
                {
                    // The classic form binds to whichever bottom bar is in use: the function panel
                    // when visible, otherwise the table bottom bar.
                    if (_formMain.pnlFunction.Visible)
                    {
                        _formMain.posBottomFunction1.ShortCutSortList = shortCutSorts;
                        _formMain.ReBindShortCutBtnClick(_formMain.posBottomFunction1.pnlCenter);
                    }
                    else
                    {
                        _formMain.newTableBottomFunction1.ShortCutSortList = shortCutSorts;
                        _formMain.ReBindShortCutBtnClick(_formMain.newTableBottomFunction1.pnlCenter);
                    }
                }
            }
        }



        /// <summary>
        ///     检查web服务是否还在运行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkWeb_Tick(object sender, ElapsedEventArgs e)
        {
            // Runs every minute on a thread-pool thread. A requested cancellation stops further
            // checks while the timer keeps firing.
            if (_ctsCheckWeb != null)
            {
                if (_ctsCheckWeb.IsCancellationRequested)
                {
                    _log.Debug("CheckWebServeStatus cancellation requested");
                    return;
                }
            }
            // CheckWeb runs as a separate task with the cancellation token. The continuation has
            // no options, so it runs whether CheckWeb completes, faults or is cancelled.
            TaskEx.LogExceptions
            (
                Task.Factory.StartNew(CheckWeb, _ctsCheckWeb.Token)

                    .ContinueWith((x) =>
                    {
                        this.SafeInvokeAndClose(() =>
                        {
                            // The continuation is marshalled to the UI thread, and the status
                            // refresh is skipped once the form is disposed or has no handle.
                            if (!this.IsDisposed && this.IsHandleCreated)
                            {
                                posTopView1.RefreshNetStatus();
                            }
                        }); 
                    }
                    )


            );
        }

        #endregion

        #region Timer

        void InitialTimers()
        {
            // Order auto-print runs every 20 s (20 × 1000 ms) and repeats because AutoReset is
            // true.
            _orderTimer = new System.Timers.Timer {Interval = 20 * 1000, Enabled = true, AutoReset = true};
            _orderTimer.Elapsed -= CheckOrder_Timer;
            _orderTimer.Elapsed += CheckOrder_Timer;
            _orderTimer.Start();

            // The web-status check runs every 60 s (1000 × 60 ms).
            _checkWebTimer = new System.Timers.Timer
            {
                Interval = 1000 * 60,
                Enabled = true,
                AutoReset = true
            };
            _checkWebTimer.Elapsed -= checkWeb_Tick;
            _checkWebTimer.Elapsed += checkWeb_Tick;
            _checkWebTimer.Start();

            // This Windows Forms timer ticks on the UI thread every 50 ms once started, but it is
            // not started here.
            _delayTimer = new System.Windows.Forms.Timer();
            _delayTimer.Interval = 50;
            _delayTimer.Tick -= DelayTimer_Tick;
            _delayTimer.Tick += DelayTimer_Tick;

            // Periodic killing runs hourly (1000 × 60 × 60 ms = 3,600,000 ms).
            _periodicKillingTimer = new System.Timers.Timer
            {
                Interval = 1000 * 60 * 60,
                Enabled = true,
                AutoReset = true
            };
            _periodicKillingTimer.Elapsed -= PeriodicKilling_Tick;
            _periodicKillingTimer.Elapsed += PeriodicKilling_Tick;
            _periodicKillingTimer.Start();
            // The first run happens immediately, called directly with null sender and args,
            // instead of waiting an hour.
            PeriodicKilling_Tick(null, null);

            // Trade data upload runs every 2 minutes (120,000 ms).
            _uploadLsDataTimer = new System.Timers.Timer
            {
                Interval = 1000 * 60 * 2,
                Enabled = true,
                AutoReset = true
            };
            _uploadLsDataTimer.Elapsed -= UploadLsData_Tick;
            _uploadLsDataTimer.Elapsed += UploadLsData_Tick;
            _uploadLsDataTimer.Start();
        }

        #endregion

        #region

        /// <summary>
        ///     登录后设置打印弹窗
        /// </summary>
        private void GuidePrinter()
        {
            // A missing or empty printer list prompts the user. Choosing the OK button switches to
            // the settings page; ignoring simply closes the dialog.
            if (CurrUserLogin.CurrReadAllOpt.PrinterInfo.PosPrinters == null ||
                CurrUserLogin.CurrReadAllOpt.PrinterInfo.PosPrinters.Count() == 0)
            {
                FrmNewConfirmDialog confirmDialog = new FrmNewConfirmDialog(true, true, false);
                confirmDialog.SetInit("当前未设置打印机，无法打印。是否去设置？", "温馨提示", "去设置", "忽略",
                    true,false,false,false, 10);
                if (confirmDialog.ShowDialog(this) == DialogResult.OK)
                {
                    Switch2PageSetting();
                }
                confirmDialog.Dispose();

            }
        }

        /// <summary>
        ///     初始化默认快捷支付
        /// </summary>
        private void SetDefaultExpressPay()
        {
            // Runs on a background task during first login. Each express-payment slot still
            // holding the 未定义 value gets the first enabled payment (paymentstatus 0) whose code
            // matches.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ExpressPaymentOne == "未定义")
            {
                var cashPayment =
                    CurrUserLogin.CurrReadAllOpt.PayInfoList.Where(p => p.paymentstatus == 0 && p.paymentcode ==
                    PaymentConst.CASH[0]).FirstOrDefault();
                if (cashPayment != null)
                {
                    // The stored text is the name, two spaces, then the code. For example, name
                    // "Cash" and code "01" give "Cash  01".
                    var expPayContent = cashPayment.paymentname + "  " + cashPayment.paymentcode;
                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.ExpressPaymentOne = expPayContent;
                    // The choice is updated in memory and persisted. If no matching enabled
                    // payment exists, the slot keeps its unset value.
                    _posConfigBc.SaveOpt("ExpressPaymentOne", expPayContent);
                }
            }

            // The second slot follows the same rule, using the first HZF payment code.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ExpressPaymentTwo == "未定义")
            {
                var hzPayment =
                    CurrUserLogin.CurrReadAllOpt.PayInfoList.Where(p => p.paymentstatus == 0 && p.paymentcode ==
                    PaymentConst.HZF[0] ).FirstOrDefault();
                if (hzPayment != null)
                {
                    var expPayContent = hzPayment.paymentname + "  " + hzPayment.paymentcode;
                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.ExpressPaymentTwo = expPayContent;
                    _posConfigBc.SaveOpt("ExpressPaymentTwo", expPayContent);
                }
            }
        }


        /// <summary>
        /// POS自动接单
        /// </summary>
        private void CheckOrder_Timer(object sender, ElapsedEventArgs e)
        {
            // Runs every 20 s on a thread-pool thread. It does nothing without a cloud connection
            // and routes the agricultural commercial type to the mall variant. Exceptions are
            // logged and the timer keeps firing.
            try
            {
                if (!CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect) return;
                if (CurrUserLogin.CommercialType == CommercialType.Agricultural)
                {
                    MallAutoPrintOrder();
                }
                else
                {
                    AutoPrintOrder();
                }
            }
            catch (Exception ex)
            {
                _log.Error("在frmMainChoose.cs  CheckOrder_Tick方法中发生异常：", ex);
            }
        }

        #endregion
    }
}
