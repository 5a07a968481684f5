/*
 * Main POS shell window: a left navigation column and a content panel, pnlControl, into which each
 * page view (order management, settings, bills and others) is created once on first use, docked to
 * fill, and then shown through PosMainChooseController.ControlView. Page switches record the
 * current page in both _showState and CurrUserLogin.CurrMenuPageName, refuse to leave while the
 * cart holds live items, and pause AI before switching. OnActivated and OnDeactivate resume and
 * pause AI, while OnLoad and OnClosed turn watchdog responding on and off and register or clear
 * this form as the application's main form. The handover flow either shuts down hardware links and
 * closes the form, or continues the shift handover after warning about unuploaded sales records.
 * FormClosed cancels the background token sources, disposes every cached view, removes hooks and
 * handlers, and then either exits the application on system shutdown or calls CurrLogin.
 */
using belbebex.app.galvivio.watchdog;
using belbebex.pos.model.cashierdb.table;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using belbebex.wpos.App.Components.FrmCommonUtil;
using belbebex.wpos.App.POS.POSMain.Controller;
using belbebex.wpos.App.POS.PosConfig;
using belbebex.wpos.App.POS.PosConfig.PromotionConfig;
using belbebex.wpos.App.POS.PosReport;
using log4net;
using belbebex.core.ai.api;
using belbebex.core.oem;
using belbebex.core.tts;
using belbebex.pos.constant;
using belbebex.pos.context;
using belbebex.pos.driver.nfc.alipay;
using belbebex.pos.log;
using belbebex.pos.product;
using belbebex.pos.ui;
using belbebex.pos.ui.Controls;
using belbebex.pos.ui.Forms;
using belbebex.pos.utils;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.Components;
using belbebex.wpos.App.Components.ComSerialPort;
using belbebex.wpos.App.Components.Handlers;
using belbebex.wpos.App.Components.PosConfig;
using belbebex.wpos.App.Components.PosLogin;
using belbebex.wpos.App.Components.PosLogin.Controller;
using belbebex.wpos.App.Components.PosMain;
using belbebex.wpos.App.Components.PosMember;
using belbebex.wpos.App.Components.PosStack;
using belbebex.wpos.App.Components.PosStock;
using belbebex.wpos.App.Components.PosTableView;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.POS.PosBill;
using belbebex.wpos.App.POS.PosMember;
using belbebex.wpos.App.POS.PosMessage;
using belbebex.wpos.App.POS.PosOrder;
using belbebex.wpos.App.POS.PosStock;
using belbebex.wpos.App.POS.PosTableView;
using belbebex.wpos.App.POS.PosTrade;
using belbebex.wpos.Properties;
using BarcodeLib;
using Timer = System.Timers.Timer;

namespace belbebex.wpos.App.POS.POSMain
{
    /// <summary>
    /// POSMain 的摘要说明。
    /// </summary>
    public sealed partial class NewFrmMainChoose : Form
    {
        /// <summary>
        /// Each of these four token sources is cancelled, disposed and set to null in FormClosed;
        /// the null checks there mean a second pass skips sources that are already disposed.
        /// </summary>
        private CancellationTokenSource _ctsAi = new CancellationTokenSource();
        private CancellationTokenSource _ctsUpDate = new CancellationTokenSource();
        private CancellationTokenSource _ctsUploadBill = new CancellationTokenSource();
        private CancellationTokenSource _ctsCheckWeb = new CancellationTokenSource();
        private string _sessionId = string.Empty;
        #region 静态变量

        private bool _isGoodsSearchPanelVisibleByAi;
        Action<Control> _actionRetrieveGoodsSelectPanel; //由Ai 回调函数
        Action<Control,List<GoodTemp>> _actionHandlePluAiResult; //由Ai 回调函数
        private long _aiPaused;
        private bool _isAiPluWeightUsed;
        private bool _isAiPluWeightChanged;

        /// <summary>
        /// Timer here is the System.Timers alias declared above, so Elapsed runs on a thread-pool
        /// thread unless a SynchronizingObject is set; with cross-thread checks enabled in the
        /// constructor, any control access from such a handler must be marshalled to the UI thread.
        /// </summary>
        private Timer _orderTimer = null;
        /// <summary>
        /// 轮训是否已网页产生的订单数量定时器
        /// </summary>
        private Timer _checkWebTimer = null;

        private bool _autoUpdateTaskStarted = false;
        private readonly object _autoUpdateTaskLocker = new object();
        /// <summary>
        /// 是否交接
        /// </summary>
        private bool _isJiaoJie = false;
        /// <summary>
        /// 是否关闭；正在交班时，true；否则false
        /// </summary>
        private bool _isClose = false;

        public bool _canCloseFlg = true;

        // 周期性清理
        private Timer _periodicKillingTimer;

        private Timer _uploadLsDataTimer;

        private bool _uploadLsDataTaskStarted = false;
        private readonly object _uploadLsDataTaskLocker = new object();

        #endregion 静态变量

        #region 全局变量
        /// <summary>
        /// Switch2PageOrder and Switch2PageSetting set this to true after showing their view;
        /// nothing shown here resets it.
        /// </summary>
        public bool IsNeedFresh = false; //是否需要刷新界面
        public bool isopen;
        private readonly LoginController _loginController = new LoginController();
        private readonly PosWebBC _posWebBc = new PosWebBC();
        private readonly PosMemberBC _posMemberBc = new PosMemberBC();
        /// <summary>
        /// Holds the current page as a display string, starting at the cashier page;
        /// Switch2PageOrder returns early when it already equals the order page, and OpenHandOver
        /// sets it to the bills page when redirecting the user there to upload.
        /// </summary>
        private string _showState = "收银";
        /// <summary>
        /// 顶层控制器
        /// </summary>
        public NewPosMainChooseController PosMainChooseController;
        /// <summary>
        /// 消息界面
        /// </summary>
        private FrmNewMessage _forNewMessage;
        /// <summary>
        /// 收银模式界面
        /// </summary>
        public FrmNewMain _formMain = null;

        public FrmNewFreshMain _frmNewFreshMain = null;
        /// <summary>
        /// 餐饮模式界面
        /// </summary>

        private NewTableMain _tableMain = null;
        /// <summary>
        /// 订单管理界面
        /// </summary>
        private NewOrderMain _newOrderMain = null;

        /// <summary>
        /// Used instead of _newOrderMain when CurrUserLogin.CommercialType is Agricultural; both
        /// are created lazily in Switch2PageOrder.
        /// </summary>
        private MallOrderMain _mallOrderMain = null;
        
        /// <summary>
        /// 商品销售账单界面
        /// </summary>
        private FrmNewPosBill _frmNewPosBill = null;
        /// <summary>
        /// 添加配置界面
        /// </summary>
        private NewFrmConfigMain _frmConfigMain = null;
        /// <summary>
        /// 报表统计界面
        /// </summary>
        private NewFrmPosReport _frmPosReport = null;
        /// <summary>
        /// 缺货登记界面
        /// </summary>
        private FrmNewOutOfStock _frmNewOutOfStock = null;

        /// <summary>
        /// 商品管理
        /// </summary>
        private FrmNewGoodsConfig _mFrmNewGoodsConfig = null;

        /// <summary>
        /// 会员管理
        /// </summary>
        private FrmNewMemberManage _frmMemManage = null;
        /// <summary>
        /// 变价查询
        /// </summary>
        private FrmNewChangePrice _newChangePrice = null;
        /// <summary>
        /// 促销设置
        /// </summary>
        private NewFrmPromotionConfig _frmPromotionConfig = null;

        private NewFrmMemberMain _newFrmMemberMain;

        private UCStockMenuIndex _ucStockMenuIndex = null;



        /// <summary>
        /// 扫码全局变量
        /// </summary>
        private string _scanBuffer = "";

        /// <summary>
        /// Unhooked and set to null in FormClosed.
        /// </summary>
        private KeyboardHook _kbHook;

        /// <summary>
        /// Readonly and taken from the TradeProdBC singleton in the constructor, so this form
        /// shares the same trade service instance as other users of Instance.
        /// </summary>
        private readonly TradeProdBC _tradeProdBc;    //交易服务类
        private readonly PosConfigBC _posConfigBc;    //配置服务类
        private PosTableBc _posTableBc; //桌位服务类

        /// <summary>
        /// Unlike the System.Timers fields above, this is a Windows Forms timer, whose Tick is
        /// raised on the UI thread.
        /// </summary>
        private System.Windows.Forms.Timer _delayTimer;
        private KeyEventArgs _currentEvent;

        private NewTopControView topControlView;

        private belbebex.wpos.App.Components.PosWeb.CheckYunAndWebServer _CheckYunAndWebServerStatus = new Components.PosWeb.CheckYunAndWebServer();

        #endregion

        /// <summary>
        /// 升级信息
        /// </summary>
        private readonly string _updateText = string.Empty;

        //构造函数
        public NewFrmMainChoose()
        {
            // Must run first: it creates the designer controls that later members such as
            // posTopView1 and pnlControl refer to.
            InitializeComponent();

            // This static setting applies to the whole process; any access to a control from a
            // thread other than the one that created it then throws InvalidOperationException
            // instead of silently misbehaving.
            Control.CheckForIllegalCrossThreadCalls = true;

            // Turning off automatic scaling keeps the layout at its designed pixel sizes
            // regardless of font or DPI.
            this.AutoScaleMode=AutoScaleMode.None;
            _tradeProdBc = TradeProdBC.Instance;
            _posConfigBc = new PosConfigBC();
            ((ApplicationContext)ContextHolder.App).MainForm = this;

            // Reading Handle would force the window handle to be created, so it is read only when
            // IsHandleCreated is true; otherwise "0" is logged.
            _log.DebugFormat("{0:yyyy-MM-dd HH:mm:ss.fff} New, Handle={1}"
                , DateTime.Now
                , IsHandleCreated ? Handle.ToString() : "0"
            );
        }

        /// <summary>
        /// Applies a theme only at run time and only when SaleEdition is 1 and ThemeColor is
        /// exactly "WhiteTheme"; in that case the background images are removed and the top view
        /// and left panel are set to RGB(33, 38, 44). Any other combination keeps the designer
        /// look.
        /// </summary>
        private void SetTheme()
        {
            if (Theme.IsDesignMode(this))
            {
                return;
            }

            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SaleEdition == 1 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.ThemeColor == "WhiteTheme")
            {
                this.pnlControl.BackgroundImage = null;
                this.posTopView1.BackgroundImage = null;
                this.posTopView1.BackColor = Color.FromArgb(33, 38, 44);
                this.pnlLeft.BackColor = Color.FromArgb(33, 38, 44);

            }
        }
        
        /// <summary>
        /// Theme, icon and title are set before base.OnLoad so that Load event handlers already see
        /// them. The title falls back to an empty string when FullApplicationName is null.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            SetTheme();
            if (OemConfigHolder.IsOem())
            {
                this.Icon = OemConfigHolder.GetIcon(OemConfigHolder.OemConfig.AppIcon);
            }
            this.Text = POSInformation.FullApplicationName ?? "";
            
            base.OnLoad(e);

            // Watchdog responding is enabled once the form has loaded and is disabled again in
            // OnClosed, so the two calls bracket the form's visible lifetime.
            ProcessWatchdog.EnableResponding();
            
            _log.DebugFormat("{0:yyyy-MM-dd HH:mm:ss.fff} OnLoad, Handle={1}, Owner={2}"
                , DateTime.Now
                , Handle.ToString()
                , Owner == null ? "NULL" : Owner.GetType().ToString()
            );
        }

        /// <summary>
        /// Each time the window gains activation, AI is resumed and this form is registered as
        /// WindowsControl.Main; OnDeactivate pauses AI again.
        /// </summary>
        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);
            ResumeAi();
            _log.Debug("主窗体 OnActivated");
            belbebex.pos.ui.Forms.WindowsControl.Main = this;
        }

        protected override void OnDeactivate(EventArgs e)
        {
            base.OnDeactivate(e); 
            PauseAi();
            _log.Debug($"主窗体 OnDeactivate");

            // When deactivation is caused by a dialog, its handle and type are logged, which shows
            // which dialog took focus away from the main window.
            var activeDialog = FrmHelper.GetActiveDialog();
            if (activeDialog != null)
            {
                _log.Debug($"对话框 [{activeDialog.Handle}]{activeDialog.GetType()} 打开");
            }
        }

        /// <summary>
        /// Clears the application context's main form after base.OnClosed. The log guards Handle
        /// with IsHandleCreated, so logging never recreates a handle.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);

            ProcessWatchdog.DisableResponding();
            ((ApplicationContext)ContextHolder.App).MainForm = null;
            
            _log.DebugFormat("{0:yyyy-MM-dd HH:mm:ss.fff} OnClosed, Handle={1}, Owner={2}"
                , DateTime.Now
                , IsHandleCreated ? Handle.ToInt32() : 0
                , Owner == null ? "NULL" : Owner.GetType().ToString()
            );
        }

        /// <summary>
        /// Teardown order: cancel and dispose the token sources, pause AI, dispose cached views,
        /// unhook the keyboard, close the payment port, detach the hotkey handler, dispose the
        /// form, then exit or call CurrLogin depending on _systemShutdown.
        /// </summary>
        private void NewFrmMainChoose_FormClosed(object sender, FormClosedEventArgs e)
        {
            _log.Debug($"主界面 FormClosed enter，sender={sender}，reason={e.CloseReason}");
            // Cancel is called before Dispose so that any work observing the AI token sees the
            // cancellation. Setting the field to null lets the null check skip it on a later pass.
            if (_ctsAi != null)
            {
                _ctsAi.Cancel();
                _ctsAi.Dispose();
                _ctsAi = null;
            }
            PauseAi();
            if (_ctsUpDate != null)
            {
                _ctsUpDate.Cancel();
                _ctsUpDate.Dispose();
                _ctsUpDate = null;
            }
            if (_ctsUploadBill != null)
            {
                _ctsUploadBill.Cancel();
                _ctsUploadBill.Dispose();
                _ctsUploadBill = null;
            }
            if (_ctsCheckWeb != null)
            {
                _ctsCheckWeb.Cancel();
                _ctsCheckWeb.Dispose();
                _ctsCheckWeb = null;
            }

            // Each cached view is disposed only if it exists and is not already disposed, and is
            // then set to null. A later Switch2Page call would therefore build a fresh instance
            // instead of reusing a disposed one.
            if (_forNewMessage != null && !_forNewMessage.IsDisposed)
            {
                _forNewMessage?.Dispose();
                _forNewMessage = null;
            }

            if (_formMain != null && !_formMain.IsDisposed)
            {
                _formMain?.Dispose();
                _formMain = null;
            }
            if (_frmNewFreshMain != null && !_frmNewFreshMain.IsDisposed)
            {
                _frmNewFreshMain?.Dispose();
                _frmNewFreshMain = null;
            }

            if (_tableMain != null && !_tableMain.IsDisposed)
            {
                _tableMain?.Dispose();
                _tableMain = null;
            }

            if (_newOrderMain != null && !_newOrderMain.IsDisposed)
            {
                _newOrderMain?.Dispose();
                _newOrderMain = null;
            }

            if (_frmNewPosBill != null && !_frmNewPosBill.IsDisposed)
            {
                _frmNewPosBill?.Dispose();
                _frmNewPosBill = null;
            }
            if (_frmConfigMain != null && !_frmConfigMain.IsDisposed)
            {
                _frmConfigMain?.Dispose();
                _frmConfigMain = null;
            }
            if (_frmPosReport != null && !_frmPosReport.IsDisposed)
            {
                _frmPosReport?.Dispose();
                _frmPosReport = null;
            }
            if (_frmNewOutOfStock != null && !_frmNewOutOfStock.IsDisposed)
            {
                _frmNewOutOfStock?.Dispose();
                _frmNewOutOfStock = null;
            }
            if (_mFrmNewGoodsConfig != null && !_mFrmNewGoodsConfig.IsDisposed)
            {
                _mFrmNewGoodsConfig?.Dispose();
                _mFrmNewGoodsConfig = null;
            }
            if (_frmMemManage != null && !_frmMemManage.IsDisposed)
            {
                // The member management form's two timers are stopped and disposed before the form
                // itself is disposed.
                _frmMemManage.timer1.Stop();
                _frmMemManage.timer2.Stop();
                _frmMemManage.timer1.Dispose();
                _frmMemManage.timer2.Dispose();

                _frmMemManage?.Dispose();
                _frmMemManage = null;
            }

            if (_newChangePrice != null && !_newChangePrice.IsDisposed)
            {
                _newChangePrice?.Dispose();
                _newChangePrice = null;
            }
            if (_frmPromotionConfig != null && !_frmPromotionConfig.IsDisposed)
            {
                _frmPromotionConfig?.Dispose();
                _frmPromotionConfig = null;
            }
            if (_newFrmMemberMain != null && !_newFrmMemberMain.IsDisposed)
            {
                _newFrmMemberMain?.Dispose();
                _newFrmMemberMain = null;
            }
            if (_ucStockMenuIndex != null && !_ucStockMenuIndex.IsDisposed)
            {
                _ucStockMenuIndex?.Dispose();
                _ucStockMenuIndex = null;
            }
            //卸载快捷键
            if (_kbHook != null)
            {
                _kbHook.UnHook();
                _kbHook = null;
            }

            //强制关闭支付宝端口
            AbcpInvoker.AbcpClose();

            // HotKeyHandler.ShortCutTrigger is a static event, so without this removal it would
            // keep referencing this closed form and keep invoking its handler.
            HotKeyHandler.ShortCutTrigger -= HotKeyHandler_ShortCutTrigger;

            Dispose();

            _log.Warn($"主窗体关闭，关闭原因：{e.CloseReason}");
            // When _systemShutdown is true, the whole application context exits and the flag is
            // reset; otherwise CurrLogin is called instead.
            if (_systemShutdown)
            {
                _log.Error("操作系统正在关机或注销，程序停止运行");
                ContextHolder.App.Exit();
                _systemShutdown = false;
            }
            else
            {
                CurrLogin();
            }

            _log.Debug("主界面 FormClosed exit");
        }

        #region 处理主界面UI事件

        

        // 右上角控制
        private void TopControlsEnter(object sender, EventArgs e)
        {
            // Moves focus to the branch/POS label whenever the top-right controls are entered.
            posTopView1.labBranchandPos.Focus();
        }
        // 顶层界面显示
        private void WindowsMin(object sender, EventArgs e)
        {
            // A new popup is built on every call. It is placed with its left edge at the user-info
            // label and its top at the bottom of the top view, then shown modeless with this form
            // as owner.
            NewTopButtonView newTopButtonView = new NewTopButtonView();
            newTopButtonView.Location = new Point(posTopView1.labelUserInfo.Left, posTopView1.Height);

            newTopButtonView.btnChangePwd.BtnClick += ChangePwd; //修改密码
            newTopButtonView.btnChangeName.BtnClick += ChangName; //修改姓名
            newTopButtonView.Show(this);
            newTopButtonView.BringToFront();
        }

        /// <summary>
        /// After the modal rename dialog closes, the user label is refreshed from
        /// CurrentUserRight.CashierName so that it shows any changed name.
        /// </summary>
        private void ChangName(object sender, EventArgs e)
        {
            _log.Debug("点击了【修改姓名】菜单");
            using (FrmNewChangeLoginName frmNewChangeLoginName = new FrmNewChangeLoginName())
            {
                frmNewChangeLoginName.ShowDialog(this);
            }
            posTopView1.labelUserInfo.Text = CurrUserLogin.CurrentUserRight.CashierName;

        }
        
        private void ChangePwd(object sender, EventArgs e)
        {
            _log.Debug("点击了【修改密码】菜单");
            using (FrmNewChangePwd frmNewChangePwd = new FrmNewChangePwd())
            {
                frmNewChangePwd.ShowDialog(this);
            }
        }
        
        // 切换到订单
        private void Switch2PageOrder()
        {
            // Checks run in a fixed order: offline mode, cloud connection, non-empty cart, already
            // on the order page, then the order permission. The first failing check ends the
            // switch.
            _log.Debug("切换到订单页");

            if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsOnlineMode)
            {
                WindowsControl.ShowTextWindows(this, "离线模式无法进行此操作");
                return;
            }

            if (!CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect)
            {
                WindowsControl.ShowTextWindows(this, "云平台连接异常，暂无法操作");
                return;
            }

            if (CurrUserLogin.CurrRetailProdInfo != null)
            {
                // Only items whose IsDel is false count. For example, a cart with three items all
                // marked IsDel passes with a count of 0. On failure the left navigation is
                // re-checked to the current page, so the clicked button does not stay highlighted.
                if (CurrUserLogin.CurrRetailProdInfo.Count(x => x.IsDel == false) > 0)
                {
                    WindowsControl.ShowTextWindows(this, "请清空购物车再进入订单");
                    SetLeftNavigationBtnChecked(CurrUserLogin.CurrMenuPageName);
                    return;
                }
            }

            // Placed after the cart check, so the "clear the cart" message still appears even when
            // the user is already on the order page.
            if (_showState=="订单")
            {
                return;
            }

            if (!CurrUserLogin.CurrentUserRight.GetCashierRight(AuthorityRight.dingdan, true, this))
            {
                WindowsControl.ShowTextWindows(this, "无此权限无法进行操作");
                return;
            }

            PauseAi();
            // Agricultural businesses get MallOrderMain; all other types get NewOrderMain, which
            // is built with the top controller.
            if (CurrUserLogin.CommercialType == CommercialType.Agricultural)
            {
                if (_mallOrderMain == null)
                {
                    _mallOrderMain = new MallOrderMain();
                    _mallOrderMain.Dock = DockStyle.Fill;
                    pnlControl.Controls.Add(_mallOrderMain);
                }
                PosMainChooseController.ControlView(_mallOrderMain, true);
            }
            else
            {
                if (_newOrderMain == null)
                {
                    _newOrderMain = new NewOrderMain(PosMainChooseController);
                    _newOrderMain.Dock = DockStyle.Fill;
                    pnlControl.Controls.Add(_newOrderMain);
                }
                // Shortcut keys are refreshed on every switch, not only when the view is created.
                _newOrderMain.RefreshShortKey();
                PosMainChooseController.ControlView(_newOrderMain, true);
            }
            // Page state and the navigation highlight are updated only after the view has been
            // shown.
            _showState = "订单";
            CurrUserLogin.CurrMenuPageName = MenuPageNameEnum.Order;
            IsNeedFresh = true;
            SetLeftNavigationBtnChecked(CurrUserLogin.CurrMenuPageName);
        }
        #region 添加配置

        /// <summary>
        /// 添加配置
        /// </summary>
        private void Switch2PageSetting()
        {
            // Unlike the order page, settings needs no online, cloud or permission check; only an
            // empty cart is required.
            _log.Debug("点击了【设置】按钮");

            if (CurrUserLogin.CurrRetailProdInfo != null)
            {
                if (CurrUserLogin.CurrRetailProdInfo.Count(x => x.IsDel == false) > 0)
                {
                    WindowsControl.ShowTextWindows(this, "请清空购物车再进入设置");
                    SetLeftNavigationBtnChecked(CurrUserLogin.CurrMenuPageName);
                    return;
                }
            }

            PauseAi();
            if (_frmConfigMain == null)
            {
                _frmConfigMain = new NewFrmConfigMain(this);
                _frmConfigMain.Dock = DockStyle.Fill;
                // Gives the settings view a callback so it can refresh the shortcut-key labels on
                // the left navigation after settings change.
                _frmConfigMain.RefreshNavigationAction = RefreshLeftNavigationShortcutKeyInfo;
                pnlControl.Controls.Add(_frmConfigMain);
            }
            PosMainChooseController.ControlView(_frmConfigMain, true);
            _showState = "设置";
            IsNeedFresh = true;

            CurrUserLogin.CurrMenuPageName = MenuPageNameEnum.Setting; 
            SetLeftNavigationBtnChecked(CurrUserLogin.CurrMenuPageName);

        }

        #endregion

        #region 交班

        /// <summary>
        ///  交班按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnJiaoBan_Click(object sender, EventArgs e)
        {
            // Delegates the whole handover flow to OpenHandOver.
            _log.Debug("点击了【交班】按钮");
            OpenHandOver();
        }


        // 交接
        private void OpenHandOver()
        {
            // Handover flow: permission and status checks, an abnormal-payment summary, a close
            // menu with four outcomes, then, unless exiting or cancelling, a check for unuploaded
            // sales before closing.
            _log.Debug($"开始交班的前置检查");
            // Reset on every attempt, so only choosing power-off (Abort) in the close menu leaves
            // it set to true.
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.JiaoBanAndPowerOff = false;
            if (!CurrUserLogin.CurrentUserRight.GetCashierRight(AuthorityRight.jiaoban, true, this))
            {
                WindowsControl.ShowTextWindows(this, "无此权限无法进行操作");
                return;
            }

            if (!PosMainChooseController.JiaoBanStatusVerify(this))
            {
                return;
            }
            MainChooseBC mainChooseBc = new MainChooseBC();
            // Both filters are passed as empty strings. When GetAbnormalPaymentInfo returns a
            // tuple, Item2 is shown as the count and Item3 as the amount; for example, 2 and 15.5
            // produce "异常订单：2条  15.5元". A null result leaves the text empty.
            var hzfAbnormalPaymentRecordsList = mainChooseBc.GetHZFAbnormalPaymentRecords("", "");

            var abnormalPaymentInfo = GetAbnormalPaymentInfo(hzfAbnormalPaymentRecordsList);
            string abnormalOrderCount = string.Empty;
            if (abnormalPaymentInfo != null)
            {
                abnormalOrderCount = $"异常订单：{abnormalPaymentInfo.Item2}条  {abnormalPaymentInfo.Item3}元";
            }
            using (FrmCloseMenu ucCloseMenu = new FrmCloseMenu(abnormalOrderCount))
            {
                // Yes exits without handover, Cancel aborts, and Abort marks power-off and
                // continues. OK, and any other result, falls through to the handover section
                // below.
                var r = ucCloseMenu.ShowDialog(this);
                if (r == DialogResult.Yes) //退出
                {
                    // On exit, the login count is updated, AI is paused, _isClose is set and MQTT
                    // is disconnected before any hardware is released.
                    mainChooseBc.UpdateCashierLoginNum();
                    PauseAi();
                    _isClose = true;
                    PosMainChooseController.MQTTDisconnect();
                    // Serial-port and AI shutdown failures are only logged, so the exit path still
                    // reaches Close.
                    try
                    {
                        _log.Debug("关闭串口");
                        // ScaleConnection is cleared before the listener is stopped for the
                        // configured BalanceType.
                        CurrUserLogin.CurrReadAllOpt.PosOptPrm.ScaleConnection = false;
                        NewPointAndPointSerialPort.StopSatrtListener(CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType, false);

                        // AI is closed only when an activation code is configured.
                        if (!string.IsNullOrEmpty(CurrUserLogin.CurrReadAllOpt.PosOptPrm.AI_ActivationCode))
                        {
                            _log.Debug("关闭 AI again");
                            CloseAi();
                        }
                    }
                    catch (Exception exception)
                    {
                        _log.Error(exception);
                    }

                    _log.Debug("停止串口监听");
                    // Removes the cashier views' handlers from the ComPortHelper singleton, so
                    // weight events are no longer delivered to forms that FormClosed is about to
                    // dispose.
                    if (_formMain != null && !_formMain.IsDisposed)
                    {
                        ComPortHelper.Instance.ReceiveWeightChanged -= _formMain.ComPortHelper_ReceiveWeightChanged;
                    }

                    if (_frmNewFreshMain != null && !_frmNewFreshMain.IsDisposed)
                    {
                        ComPortHelper.Instance.ReceiveWeightChanged -= _frmNewFreshMain.ComPortHelper_ReceiveWeightChanged;
                    }

                    // Close raises FormClosed, which performs the full teardown; the return skips
                    // the handover section.
                    Close();
                    return;
                }
                else if (r == DialogResult.OK) //交班
                {

                }
                else if (r == DialogResult.Abort) //关机
                {
                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.JiaoBanAndPowerOff = true;
                }
                else if (r == DialogResult.Cancel) //取消
                {
                    return;
                }
            }

            // Handover section: AI is paused, the goods search panel is hidden and _isJiaoJie is
            // set before unuploaded sales are counted.
            try
            {
                PauseAi();
                HideGoodsSearchPanel(this, 2);
                _isJiaoJie = true;
                HistLsBC hs = new HistLsBC();
                // Counts sales records not yet uploaded as of now. Any count above zero triggers a
                // confirmation that offers to go back and upload or to continue the handover.
                int posSalesNotUploadCount = hs.GetPosSalesNotUploadCount(DateTime.Now);
                _log.Debug("交班时存在未上传流水记录条数: " + posSalesNotUploadCount.ToString());
                if (posSalesNotUploadCount > 0)
                {
                    DialogResult result;
                    using (FrmNewConfirmDialog confirmDialog = new FrmNewConfirmDialog(true, true, false))
                    {

                        confirmDialog.StartPosition = FormStartPosition.CenterScreen;
                        confirmDialog.SetInit(
                            "当前存在" + posSalesNotUploadCount + "条未上传的流水，直接交班会导致后台流水不完整，设备流水仅保留三个月，请尽快上传。", "温馨提示",
                            "返回上传", "继续交班", true, false, false, false, 10);
                        result = confirmDialog.ShowDialog(this);
                    }

                    // OK means "go back to upload": the bills view is shown (created first if
                    // needed) and _isClose is reset to false, so no close takes place.
                    if (result == DialogResult.OK)
                    {
                        // ResumeAi and HideGoodsSearchPanel run only on the path that creates the
                        // bills view; when the view already exists, it is simply shown.
                        if (_frmNewPosBill == null)
                        {
                            ResumeAi();
                            HideGoodsSearchPanel(this, 5);
                            _frmNewPosBill = new FrmNewPosBill();
                            _frmNewPosBill.Dock = DockStyle.Fill;
                            pnlControl.Controls.Add(_frmNewPosBill);
                        }

                        PosMainChooseController.ControlView(_frmNewPosBill, true);
                        _showState = "账单";
                        _log.Info("交班时存在未上传流水记录，用户取消交班");
                        _isClose = false;
                    }
                    else
                    {
                        // Continuing despite unuploaded records needs the ContinueShift right;
                        // without it, the method returns before _isClose is set or the form is
                        // closed.
                        if (!CurrUserLogin.CurrentUserRight.GetCashierRight(AuthorityRight.ContinueShift, true, this))
                        {
                            WindowsControl.ShowTextWindows(this, "无此权限无法进行操作");
                            return;
                        }
                        _isClose = true;
                        CloseForm();
                    }
                }
                else
                {
                    // With nothing left to upload, the handover closes directly.
                    _isClose = true;
                    CloseForm();
                }
            }
            catch (Exception exception)
            {
                // Any exception in the handover section is logged and not rethrown, so the main
                // form stays open.
                _log.Error("点击【交班】按钮后发生异常", exception);
            }
        }

        #endregion //交班
        #endregion

        #region 控制窗口大小和关闭窗体
        #region WindowsForm界面系统操作按钮
        /// <summary>
        /// Windows sends this message when the session is ending through shutdown or logoff.
        /// </summary>
        const int WM_QUERYENDSESSION = 0x0011;
        // 系统正在关机或注销
        private bool _systemShutdown;

        /// <summary>
        /// Win32 GetFocus returns the handle of the window with keyboard focus in the calling
        /// thread's message queue, or IntPtr.Zero if there is none.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "GetFocus", CharSet = CharSet.Auto)]
        private static extern IntPtr GetFocus(); //获取有焦点的窗口

        #endregion

        #endregion

        private IContainer components;
        private NewPosTopView posTopView1;
        private Panel pnlLeft;
        private TableLayoutPanel tlpLeftNavigation;
        private CCBtnLayout btnDataSync;
        private CCBtnLayout btnSettings;
        private CCBtnLayout btnHandover;
        private CCBtnLayout btnStockManage;
        private CCBtnLayout btnGoodsManage;
        private CCBtnLayout btnOrders;
        private CCBtnLayout btnBills;
        private CCBtnLayout btnCashier;
        /// <summary>
        /// Public host panel; every page view is added to it with Dock set to Fill and then shown
        /// through ControlView.
        /// </summary>
        public PanelEx pnlControl;
        private CCBtnLayout btnMember;
        private CCBtnLayout btnClollectMoney;
    }
}
