/*
 * Swaps which child page fills pnlControl on the main POS form, and builds the form's first page
 * at startup. The pages are the table view, the standard or fresh sale form, sell-out, goods,
 * quick price change, reports, bill and card management. Most switch methods create their page
 * once, add it to pnlControl, show it through PosMainChooseController.ControlView, then set
 * _showState and CurrUserLogin.CurrMenuPageName and re-highlight the left navigation button.
 * SetInit must run before any switch because it creates PosMainChooseController. IsNeedFresh is
 * the shared hand-off: several switches set it, and Switch2PageCashiering reloads data only when
 * it is set and then clears it.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using log4net;
using belbebex.pos.cds.master;
using belbebex.pos.constant;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.Helper;
using belbebex.wpos.App.Components.FrmCommonUtil;
using belbebex.wpos.App.Components.PosStack;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Controller;
using belbebex.wpos.App.POS.POSMain.Controller;
using belbebex.wpos.App.POS.PosBill;
using belbebex.wpos.App.POS.PosConfig;
using belbebex.wpos.App.POS.PosMember;
using belbebex.wpos.App.POS.PosReport;
using belbebex.wpos.App.POS.PosTableView;
using belbebex.wpos.App.POS.PosTrade;

namespace belbebex.wpos.App.POS.POSMain
{
    public sealed partial class NewFrmMainChoose : Form
    {
        /// <summary>
        /// 切换收银页
        /// </summary>
        public void Switch2PageCashiering(MenuPageNameEnum btnNameEnum, bool isTurnTable = false)
        {
            _log.DebugFormat("切换到收银页，点击了 {0} 按钮", btnNameEnum);
            try
            {
                // In table mode, cashiering means showing the table view instead of a sale form.
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
                {
                    if (CurrUserLogin.CurrRetailProdInfo != null)
                    {
                        // Only lines not flagged IsDel count, so a cart holding only deleted lines
                        // does not block entering the table view.
                        if (CurrUserLogin.CurrRetailProdInfo.Count(x => !x.IsDel) > 0)
                        {
                            WindowsControl.ShowTextWindows(this, "请清空购物车再进入桌台");
                            btnNameEnum = CurrUserLogin.CurrMenuPageName;
                            // The user clicked another navigation button, so the highlight is put
                            // back on the page still shown before returning.
                            SetLeftNavigationBtnChecked(CurrUserLogin.CurrMenuPageName);
                            return;
                        }
                    }

                    // Anti-checkout is switched off whenever the table view is entered.
                    CurrUserLogin.CurrReadAllOpt.IsAntiCheckout = false;
                    PosMainChooseController.ControlView(_tableMain);
                    // Table data is reloaded only after another page has set IsNeedFresh. Clearing
                    // it means that returning again without visiting another page skips the
                    // reload.
                    if (IsNeedFresh)
                    {
                        _tableMain.InitDateBody();
                        IsNeedFresh = false;
                        // With scan ordering in online mode, the full table state is also
                        // requested over MQTT after the reload.
                        if (ReadAllOpt.isScanOrder && CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsOnlineMode)
                        {
                            PosMainChooseController.MQTTTableFindAll();
                        }
                    }
                    _showState = "桌台";
                }
                else
                {
                    // The standard form is used only for SaleEdition 0 when _formMain exists; in
                    // every other case, including edition 0 with a null _formMain, the fresh form
                    // is shown.
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SaleEdition == 0 && _formMain != null)
                    {
                        PosMainChooseController.ControlView(_formMain);
                        if (IsNeedFresh)
                        {
                            // A real-time trade in progress is cancelled first, so the product
                            // reload below does not run under an open trade.
                            if (_formMain._frmMainController.IsRealTime)
                            {
                                _formMain.btnCancelClick(null, false);
                            }
                            // Product data is reloaded before setini re-applies the form settings;
                            // shortcut key labels are refreshed last.
                            _formMain._frmMainController._ClsProdController.InitData();
                            _formMain.setini();
                            RefreshBtnShortKeyInfo();

                            IsNeedFresh = false;
                        }
                    }
                    else
                    {
                        PosMainChooseController.ControlView(_frmNewFreshMain);
                        if (IsNeedFresh)
                        {
                            if (_frmNewFreshMain._frmMainController.IsRealTime)
                            {
                                _frmNewFreshMain.BtnCancelClick(null, false);
                            }
                            _frmNewFreshMain._frmMainController._ClsProdController.InitData();
                            _frmNewFreshMain.setini();
                            RefreshBtnShortKeyInfo();
                            IsNeedFresh = false;
                        }
                    }

                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
                    {
                        _showState = "桌台";
                    }
                    else
                    {
                        _showState = "收银";
                    }
                    // Goods and bill pages call PauseAi; AI is resumed here, on the sale-form path
                    // only.
                    ResumeAiAndUpdateUi();
                }
                // Only a click on the Cashiering button itself leaves prepack mode; other values
                // of btnNameEnum keep the current step.
                if (btnNameEnum == MenuPageNameEnum.Cashiering)
                {
                    IntoSaleModeFromPrepack();
                }
                // The current page is recorded as Cashiering whatever button value was passed in.
                CurrUserLogin.CurrMenuPageName = MenuPageNameEnum.Cashiering;
                SetLeftNavigationBtnChecked(CurrUserLogin.CurrMenuPageName);
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so the page and navigation state may be left
                // partly switched.
                _log.Error("点击【收银】按钮出错", ex);
            }
        }

        /// <summary>
        /// 开始销售模式切换：若当前是预包装模式，切换为交易销售模式
        /// </summary>
        private void IntoSaleModeFromPrepack()
        {
            // Nothing happens unless the current step is prepack; the reset of the
            // continuous-prepack option below is also limited to this case.
            if (CurrUserLogin.Mstep == "预包装")
            {
                WindowsControl.ShowTextWindows(this, "开始进入销售状态");
                CurrUserLogin.Mstep = "交易";
                // TradeFlag "T" marks the current ticket as a normal sale trade.
                CurrUserLogin.CurrSaleTradeInfo.TradeFlag = "T";
                if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
                {
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SaleEdition == 0 && _formMain != null)
                    {
                        _formMain.topLeftView1.BtnBillNumberForeColor = Color.White;
                        // The label shows the last four characters of LsNo, e.g. LsNo "A1230057"
                        // gives "交易单号0057". An LsNo shorter than four characters makes Substring
                        // throw, and the exception reaches the caller's catch.
                        _formMain.topLeftView1.labBillNumberText = "交易单号" + CurrUserLogin.CurrSaleTradeInfo.LsNo.Substring(CurrUserLogin.CurrSaleTradeInfo.LsNo.Length - 4, 4);
                        _formMain.topLeftView1.IsShowPendingOrder = true;
                        _formMain.newCommodity1.btnTransactionStatus.Text = "交易单号";
                        _formMain.posBottomFunction1.SetBtnPaymentText("结账");
                    }
                    else
                    {
                        _frmNewFreshMain.topLeftView1.BtnBillNumberForeColor = Color.White;
                        _frmNewFreshMain.topLeftView1.labBillNumberText = "交易单号" + CurrUserLogin.CurrSaleTradeInfo.LsNo.Substring(CurrUserLogin.CurrSaleTradeInfo.LsNo.Length - 4, 4);
                        _frmNewFreshMain.topLeftView1.IsShowPendingOrder = true;
                        _frmNewFreshMain.posBottomFunction1.SetBtnPaymentText("结账");
                        // Only the fresh form's pay button also gets its CtlName changed.
                        _frmNewFreshMain.posBottomFunction1.btnPayMoney.CtlName = "jiezhang";
                    }
                    // When CanOtherFun(false) returns false, the cart left over from prepack is
                    // discarded instead of being carried into the sale.
                    if (!PosCalculate.CanOtherFun(false))
                    {
                        try
                        {
                            if (CurrUserLogin.CurrRetailProdInfo.Count > 0)
                            {
                                // Before clearing, the remaining lines are reported to the back
                                // end as deleted, along with the ticket number, member and table.
                                PosCalculate.SaveDelete_Detail(CurrUserLogin.CurrRetailProdInfo, 7, CurrUserLogin.CurrSaleTradeInfo.LsNo, CurrUserLogin.CurrSaleTradeInfo.VipID, CurrUserLogin.CurrSaleTradeInfo.TableId);
                            }
                        }
                        catch (Exception ex)
                        {
                            _log.Error("清空数据传入后台发生故障：", ex);
                        }
                        // The cart is cleared even if reporting failed, because that failure is
                        // only logged.
                        CurrUserLogin.CurrRetailProdInfo.Clear();
                        if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
                        {
                            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SaleEdition == 0 && _formMain != null)
                            {
                                _formMain.UpdatePlu(false);
                            }
                            else
                            {
                                _frmNewFreshMain.UpdatePlu(false);
                            }
                        }
                    }

                    // The goods display is refreshed whether or not the cart was discarded.
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SaleEdition == 0 && _formMain != null)
                    {
                        _formMain.RefeshGoodAll();
                    }
                    else
                    {
                        _frmNewFreshMain.RefeshGoodAll();
                    }
                }
                // The option is saved as "0" so SetInit, which checks IfContinuousPrepack, will
                // not restore the prepack highlight next time.
                CurrUserLogin.CurrReadAllOpt.PosOptPrm.IfContinuousPrepack = false;
                _posConfigBc.SaveOpt("IfContinuousPrepack", "0");
            }
        }

        /// <summary>
        /// 切换沽清界面
        /// </summary>
        /// <returns></returns>
        private void Switch2PageSellClear()
        {
            //估清管理权限
            if (!CurrUserLogin.CurrentUserRight.GetCashierRight(AuthorityRight.guqing, true, this))
            {
                // Without the sell-out permission the page is not switched and the navigation
                // state is left unchanged.
                WindowsControl.ShowTextWindows(this, "无此权限无法进行操作");
                return;
            }
            // Entering sell-out requires a cart with no live lines, the same rule as table mode.
            if (CurrUserLogin.CurrRetailProdInfo != null)
            {
                if (CurrUserLogin.CurrRetailProdInfo.Count(x => !x.IsDel) > 0)
                {
                    WindowsControl.ShowTextWindows(this, "请清空购物车再进入估清");
                    SetLeftNavigationBtnChecked(CurrUserLogin.CurrMenuPageName);
                    return;
                }
            }

            // The page is created and added to pnlControl only on first use; later calls reuse the
            // same instance with its state.
            if (_frmNewOutOfStock == null)
            {
                _frmNewOutOfStock = null;
                _frmNewOutOfStock = new FrmNewOutOfStock();
                _frmNewOutOfStock.Dock = DockStyle.Fill;
                pnlControl.Controls.Add(_frmNewOutOfStock);
            }
            PosMainChooseController.ControlView(_frmNewOutOfStock);

            // Stock status can change on this page, so cashiering is flagged to reload products on
            // return.
            IsNeedFresh = true;
            _showState = "沽清";
            CurrUserLogin.CurrMenuPageName = MenuPageNameEnum.SellClear;
            SetLeftNavigationBtnChecked(CurrUserLogin.CurrMenuPageName);
        }

        /// <summary>
        /// 切换商品界面
        /// </summary>
        private void Switch2PageGoods()
        {
            _log.Debug("切换到商品页");
            // AI recognition is paused while off the sale page and resumed by
            // Switch2PageCashiering.
            PauseAi();
            // Created on first use and reused afterwards.
            if (_mFrmNewGoodsConfig == null)
            {
                _mFrmNewGoodsConfig = null;
                _mFrmNewGoodsConfig = new FrmNewGoodsConfig();
                _mFrmNewGoodsConfig.Dock = DockStyle.Fill;
                pnlControl.Controls.Add(_mFrmNewGoodsConfig);
            }
            PosMainChooseController.ControlView(_mFrmNewGoodsConfig);

            // Goods edits require the sale form to reload products when cashiering is shown again.
            IsNeedFresh = true;
            _showState = "商品";
            CurrUserLogin.CurrMenuPageName = MenuPageNameEnum.Goods;
            SetLeftNavigationBtnChecked(CurrUserLogin.CurrMenuPageName);
        }

        /// <summary>
        /// 切换到快速调价，安卓新增标准版对应安卓的商品管理
        /// </summary>
        private void Switch2PageChangePrice()
        {
            try
            {
                _log.Debug("点击了商品管理");
                // Unlike sell-out, the cart is checked before the permission check.
                if (CurrUserLogin.CurrRetailProdInfo != null)
                {
                    if (CurrUserLogin.CurrRetailProdInfo.Count(x => !x.IsDel) > 0)
                    {
                        WindowsControl.ShowTextWindows(this, "请清空购物车再进入商品管理");
                        SetLeftNavigationBtnChecked(CurrUserLogin.CurrMenuPageName);
                        return;
                    }
                }
                // Prepack is left before the permission check, so prepack ends even when the user
                // lacks the price-change right.
                if (CurrUserLogin.Mstep == "预包装")
                {
                    IntoSaleModeFromPrepack();
                }

                if (!CurrUserLogin.CurrentUserRight.GetCashierRight(AuthorityRight.kuaisutiaojia, true, this))
                {
                    WindowsControl.ShowTextWindows(this, "无此权限无法进行操作");
                    return;
                }
                // Created on first use and reused afterwards.
                if (_newChangePrice == null)
                {
                    _newChangePrice = new FrmNewChangePrice();
                    _newChangePrice.Dock = DockStyle.Fill;
                    pnlControl.Controls.Add(_newChangePrice);
                }
                PosMainChooseController.ControlView(_newChangePrice);
                IsNeedFresh = true;
                _showState = "商品管理";
                // This page records the Goods menu name, so the Goods navigation button is
                // highlighted.
                CurrUserLogin.CurrMenuPageName = MenuPageNameEnum.Goods;
                SetLeftNavigationBtnChecked(CurrUserLogin.CurrMenuPageName);
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed.
                _log.Error("点击了商品管理::" + ex);
            }
        }

        /// <summary>
        /// 切换报表界面
        /// </summary>
        private void Switch2PageReports()
        {
            //收银机报表权限
            if (!CurrUserLogin.CurrentUserRight.GetCashierRight(AuthorityRight.baobiao, true, this))
            {
                // Without the report permission the page is not switched.
                WindowsControl.ShowTextWindows(this, "无此权限无法进行操作");
                return;
            }
            // Created on first use and reused afterwards.
            if (_frmPosReport == null)
            {
                _frmPosReport = new NewFrmPosReport();
                _frmPosReport.Dock = DockStyle.Fill;
                pnlControl.Controls.Add(_frmPosReport);
            }
            // IsNeedFresh is not set here, so returning from reports does not reload the sale
            // form.
            PosMainChooseController.ControlView(_frmPosReport);
            _showState = "报表";
            CurrUserLogin.CurrMenuPageName = MenuPageNameEnum.Reports;
            SetLeftNavigationBtnChecked(CurrUserLogin.CurrMenuPageName);
        }

        /// <summary>
        /// 切换到账单页
        /// </summary>
        public void Switch2PageBill(int tableId = -1)
        {
            _log.Debug("切换到账单页");
            // AI is paused while the bill page is shown.
            PauseAi();
            // The back-reference to this form is set only when the page is created.
            if (_frmNewPosBill == null)
            {
                _frmNewPosBill = new FrmNewPosBill();
                _frmNewPosBill.Dock = DockStyle.Fill;
                _frmNewPosBill._newFrmMainChoose = this;
                _frmNewPosBill._tableId = tableId;
                pnlControl.Controls.Add(_frmNewPosBill);
            }
            // The table id is overwritten on every call, so a call without an argument resets it
            // to -1.
            _frmNewPosBill._tableId = tableId;
            // Shortcut keys are refreshed before the page is shown.
            _frmNewPosBill.RefreshShortKey();
            PosMainChooseController.ControlView(_frmNewPosBill);
            _showState = "账单";
            // Bill actions can change sale data, so cashiering reloads on return.
            IsNeedFresh = true;

            CurrUserLogin.CurrMenuPageName = MenuPageNameEnum.Bill;
            SetLeftNavigationBtnChecked(CurrUserLogin.CurrMenuPageName);
        }

        //切换到退出登录界面
        private void LockScreen()
        {
            _log.Debug("锁屏");
            FrmNewTLeave frmNewTLeave = null;
            // In non-table mode, leaving is refused while the cart holds any line not flagged
            // IsDel; table mode skips this check.
            if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable && CurrUserLogin.CurrRetailProdInfo != null)
            {
                var s = CurrUserLogin.CurrRetailProdInfo.Any(x => !x.IsDel);
                if (s)
                {
                    var message = "交易没有结束，不能暂离！";
                    var newConfirmDialog = new FrmNewConfirmDialog(true, true, false);
                    newConfirmDialog.SetInit(message, false, false);
                    // The warning dialog is modal and is disposed right after it closes.
                    newConfirmDialog.ShowDialog(this);
                    newConfirmDialog.Dispose();
                    return;
                }
            }
            try
            {
                // The leave dialog is modal; the finally block disposes it even if ShowDialog
                // throws.
                frmNewTLeave = new FrmNewTLeave(1);
                frmNewTLeave.ShowDialog(this);
            }
            finally
            {
                frmNewTLeave?.Dispose();
            }
        }

        /// <summary>
        /// 点击==》【菜单】
        /// </summary>
        private void btnMenu_Click(object sender, EventArgs e)
        {
            try
            {
                // The menu is a shared singleton; this handler is re-attached only if the instance
                // has none.
                if (FrmMainMenu.GetInstance().MenuClickEvent == null)
                {
                    FrmMainMenu.GetInstance().MenuClickEvent = btnMenu_Click;
                }

                FrmMainMenu.GetInstance().ShowDialog(this);
            }
            catch (Exception ex)
            {
                // On failure the singleton is discarded and a fresh instance is shown once. An
                // exception from that second ShowDialog is not caught here.
                FrmMainMenu.DisposeInstance();
                FrmMainMenu.GetInstance().ShowDialog(this);
                _log.Debug("点击菜单错误", ex);
            }
        }

        /// <summary>
        /// 初始化组件和控件
        /// </summary>
        private void SetInit()
        {
            // Every Switch2Page method depends on this controller, so it must be created first.
            PosMainChooseController = new NewPosMainChooseController(pnlControl, posTopView1, this);
            PosMainChooseController.AutoUpdate += AutoUpdate;
            //链接MQTT
            new Action(() =>
            {
                // The MQTT connection is started through the delegate's BeginInvoke, so form setup
                // does not wait for it.
                PosMainChooseController.MQTTConnect();
            }).BeginInvoke(null, null);
            //绑定顶部控件事件
            BindTopControlEvent();

            //绑定菜单点击事件
            FrmMainMenu.GetInstance().MenuClickEvent = btnMenu_Click;
            // Menu entries show shortcut key text according to the current option and shortcut
            // list.
            FrmMainMenu.GetInstance().RefreshShortKeyString(CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsShowShortKeyValue, CurrUserLogin.ShortCuts);

            //绑定左侧导航栏事件
            BindLeftNavigationEvent();

            // In non-table mode, the starting page is the sale form chosen by SaleEdition.
            if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
            {
                //用于选择表单
                CurrUserLogin.IsReDrawFuncArea = true;
                //显示选择初始界面-WPOS
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SaleEdition == 0)
                {
                    if (_formMain == null)
                    {
                        _formMain = new FrmNewMain();
                    }
                    // Redrawing is suspended while the form is configured and re-enabled once it
                    // is shown, to avoid visible repaints.
                    ControlHelper.ForbidRedrawing(_formMain, true);
                    _formMain.Dock = DockStyle.Fill;
                    _formMain.EventBind(0);
                    _formMain.SetInit(0, false);
                    _formMain.SetScale();
                    _formMain.BindEvent();
                    // Each handler is removed before it is added, so running SetInit again does
                    // not subscribe it twice.
                    _formMain.MoreClick -= MoreClick;
                    _formMain.MoreClick += MoreClick;
                    _formMain.OnAIChooseGoods -= AiChoose;
                    _formMain.OnAIChooseGoods += AiChoose;
                    _formMain.OnClearGoods -= HideGoodsSearchPanel;
                    _formMain.OnClearGoods += HideGoodsSearchPanel;
                    pnlControl.Controls.Add(_formMain);
                    PosMainChooseController.ControlView(_formMain, false);
                    ControlHelper.ForbidRedrawing(_formMain, false);
                }
                else
                {
                    if (_frmNewFreshMain == null)
                    {
                        _frmNewFreshMain = new FrmNewFreshMain();
                    }
                    ControlHelper.ForbidRedrawing(_frmNewFreshMain, true);
                    _frmNewFreshMain.Dock = DockStyle.Fill;
                    _frmNewFreshMain.SetInit(0);
                    _frmNewFreshMain.BindEvent();
                    _frmNewFreshMain.MoreClick -= MoreClick;
                    _frmNewFreshMain.MoreClick += MoreClick;
                    _frmNewFreshMain.OnAIChooseGoods -= AiChoose;
                    _frmNewFreshMain.OnAIChooseGoods += AiChoose;
                    _frmNewFreshMain.OnClearGoods -= HideGoodsSearchPanel;
                    _frmNewFreshMain.OnClearGoods += HideGoodsSearchPanel;
                    pnlControl.Controls.Add(_frmNewFreshMain);
                    PosMainChooseController.ControlView(_frmNewFreshMain, false);
                    ControlHelper.ForbidRedrawing(_frmNewFreshMain, false);
                }
            }
            else
            {
                // In table mode the table view is the starting page.
                if (_tableMain == null)
                    _tableMain = new NewTableMain(this);
                ControlHelper.ForbidRedrawing(_tableMain, true);
                pnlControl.Controls.Add(_tableMain);
                _tableMain.Dock = DockStyle.Fill;
                _tableMain.SetInit();
                PosMainChooseController.ControlView(_tableMain);
                // IsNeedFresh is set so the first Switch2PageCashiering loads table data through
                // InitDateBody.
                IsNeedFresh = true;
                ControlHelper.ForbidRedrawing(_tableMain, false);
                // Fast collect-money for tables starts switched off at each initialisation.
                CurrUserLogin.CurrReadAllOpt.PosOptPrm.TableFastCollectmoney = false;
                _showState = "桌台";
            }
            // A saved continuous-prepack option restores the prepack highlight on the navigation
            // bar.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IfContinuousPrepack)
            {
                SetLeftNavigationBtnChecked(MenuPageNameEnum.PrePack);
            }

            //检测双屏
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsDoubleScreen == 1)
            {
                // In dynamic-ad mode with an empty cart this switches the customer display to the
                // full-screen ad style.
                CdsMaster.IsDynamicAdvMode();
            }

            //卡务
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.isManagement == 1)
            {
                // When card management is the configured start page, offline mode only shows a
                // dialog, and only once the window handle exists.
                if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsOnlineMode)
                {
                    if (IsHandleCreated)
                    {
                        FrmHelper.ShowOkDialog(this, "离线模式无法打开卡务管理页");
                    }
                }
                else
                {
                    // Online, the card management page replaces the starting page chosen above.
                    if (_frmMemManage == null)
                    {
                        _frmMemManage = new FrmNewMemberManage();
                        _frmMemManage.Dock = DockStyle.Fill;
                        pnlControl.Controls.Add(_frmMemManage);
                        // The code box gets focus only when the page is first created.
                        _frmMemManage.txtCode.Focus();
                    }
                    PosMainChooseController.ControlView(_frmMemManage);
                    _showState = "卡务";
                    CurrUserLogin.CurrMenuPageName = MenuPageNameEnum.CardManage;
                    SetLeftNavigationBtnChecked(MenuPageNameEnum.CardManage);
                }
            }

            // Navigation shortcut labels are refreshed last, after every page choice above.
            RefreshLeftNavigationShortcutKeyInfo(CurrUserLogin.ShortCuts);
        }

    }
}
