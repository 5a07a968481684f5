/*
 * Drives the POS login screen: it themes the layout built in InitializeComponent, loads store data
 * from the server on background threads, and checks and runs quick, normal, scan and registration
 * logins. PerformLoadLogic is the entry point once the handle exists; for a registered device it
 * starts either DownloadDataTask (full table download) or InitDataTask (AI, NFC and key setup
 * only), and CancelUpdateEvent replaces an aborted download with HelperTask. Each of the three
 * tasks has its own lock and started flag, disables the submit button while it runs and re-enables
 * it through BeginInvoke when done. Submissions end in LoginOldWay, which checks the employee
 * locally, fills ServiceLocator.CurrentUser, checks the user protocol and service expiry and
 * reports through HandleWindowDialogResultAction. Most state lives in the static CurrUserLogin and
 * its CurrReadAllOpt options, which the rest of the program shares.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using log4net;
using Newtonsoft.Json.Linq;
using belbebex.core.ai.api;
using belbebex.core.diagnostics;
using belbebex.core.extension;
using belbebex.core.oem;
using belbebex.ui.metro.Controls;
using belbebex.wpos.App.Common.PosPublic;
using belbebex.wpos.App.Components;
using belbebex.wpos.App.Components.CommonControl;
using belbebex.wpos.App.Components.FrmCommonUtil;
using belbebex.wpos.App.Components.PosConfig;
using belbebex.wpos.App.Components.PosConfig.PosConfigUtil;
using belbebex.wpos.App.Components.PosLogin.Controller;
using belbebex.wpos.App.Components.PosLogin.Model;
using belbebex.wpos.App.Components.PosMain;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.Components.PosWeb.Models;
using belbebex.wpos.App.Components.PosWeb.Util.DownloadData;
using belbebex.pos.constant;
using belbebex.pos.context;
using belbebex.pos.data;
using belbebex.pos.extension;
using belbebex.pos.goods.models;
using belbebex.pos.model.cashierdb;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.models;
using belbebex.pos.product;
using belbebex.pos.settings;
using belbebex.pos.settings.user;
using belbebex.pos.ui;
using belbebex.pos.ui.Controls;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.themes;
using belbebex.pos.utils;

namespace belbebex.wpos.App.Components.PosLogin.View
{
    public partial class NewloginView : UserControl
    {
        /// <summary>
        /// Logger shared by every instance; the declaring type is found by reflection, so the
        /// logger name follows this class.
        /// </summary>
        private static readonly ILog _log = LogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Static, so every login view shares one PosWebBC; here it is only used to delete local
        /// goods when the store's goods library setting changes during a download.
        /// </summary>
        private static readonly PosWebBC _posWebBc = new PosWebBC();

        /// <summary>
        /// Host callback that gets OK when a login succeeds and Cancel on close or when the service
        /// has expired; LoginOldWay calls it without a null check, so the host must assign it
        /// before any login can complete.
        /// </summary>
        public Action<DialogResult> HandleWindowDialogResultAction;
        /// <summary>
        /// Host callback run by the minimize label; it may be left null.
        /// </summary>
        public Action MinWindowAction;

        /// <summary>
        /// Raised with the clicked label as sender; creating the shortcut is up to the subscriber.
        /// </summary>
        public event EventHandler CreateDesktopShortcutClickedEventHandler;
        /// <summary>
        /// Raised with the clicked label as sender; opening the configuration is up to the
        /// subscriber.
        /// </summary>
        public event EventHandler HardwareAndParamsConfigClickedEventHandler;
        /// <summary>
        /// Raised when picReg is clicked; ScanRegSuccess is the public method that finishes a scan
        /// registration afterwards.
        /// </summary>
        public event EventHandler ScanRegisterEventHandler;
        /// <summary>
        /// Raised after a login passes, from the submit, scan login, quick login and
        /// post-registration paths.
        /// </summary>
        public event EventHandler LoginOrRegisterSuccess;

        /// <summary>
        /// 有效的已更新条码数据
        /// </summary>
        private List<Item> _validUpdatedGoodsList = new List<Item>();

        /// <summary>
        /// 有效的已更新组合商品数据
        /// </summary>
        private List<Package> _validUpdatedPackageList = new List<Package>();

        // 设备编号
        private string deviceCode;

        /// <summary>
        /// 下载结束
        /// </summary>
        public Action DownloadFinished;

        /// <summary>
        /// Network status popup opened from the Wi-Fi icon; WindowsNetworkConnection disposes the
        /// old one and builds a new one each time.
        /// </summary>
        private NewTopControView topControlView;
        /// <summary>
        /// Refreshes the web and cloud flags in ConnectConfig; used by submit, the download, the
        /// timer and the online switch callback.
        /// </summary>
        public CheckYunAndWebServer checkYunAndWebServerStatus = new CheckYunAndWebServer();
        /// <summary>
        /// Each locker guards the matching started flag below, so a second run of the same task
        /// returns at once instead of running alongside the first.
        /// </summary>
        private readonly object _downloadTaskLocker = new object();
        private readonly object _helperTaskLocker = new object();
        private readonly object _initDataTaskLocker = new object();
        /// <summary>
        /// AI recognizer obtained in InitAi; CloseAi closes it only when it was set.
        /// </summary>
        private IPluAi _pluAi;
        /// <summary>
        /// True while the login panel is shown, false while tenant registration is shown; flipped
        /// on each click of lblSwitchMode.
        /// </summary>
        private bool _isLoginMode = true;
        private readonly PosConfigBC _posConfigBc;
        private readonly LoginController _loginController;
        /// <summary>
        /// A .NET Thread object can only be started once, so the start helpers and
        /// CancelUpdateEvent replace a thread that has already run before starting again.
        /// </summary>
        private Thread _downloadDataThread;
        private bool _downloadStarted = false;
        private Thread _helperThread;
        private bool _helperTaskStarted = false;
        private Thread _initDataTread;
        private bool _initDataTaskStarted = false;

        /// <summary>
        /// Builds the view and wires the child controls; the three worker threads are only created
        /// here and are started later by PerformLoadLogic, the start helpers or CancelUpdateEvent.
        /// </summary>
        public NewloginView()
        {
            InitializeComponent();

            // Static WinForms switch: touching a control from a non-UI thread raises an exception,
            // which is why worker code goes through BeginInvoke or the marshalling properties
            // below.
            CheckForIllegalCrossThreadCalls = true;
            _loginController = new LoginController();
            _posConfigBc = new PosConfigBC();
            // Submit stays disabled until a download or init task finishes and turns it back on.
            BtnSubmitEnabled = false;
            _downloadDataThread = new Thread(DownloadDataTask) { IsBackground = true };
            _initDataTread = new Thread(InitDataTask) { IsBackground = true };
            _helperThread = new Thread(HelperTask) { IsBackground = true };
            // Submit from the login control, QR scan success and the registration callback all
            // lead back into this view's login flow.
            ucLogin.SubmitEvent += BtnSubmit;
            ucLogin.ucScanLogin1.ScanSuccessEvent += ScanLoginSuccess;
            ucTenantRegister.AfterRegisterTenantAction = AfterRegisterTenantAction;
        }

        /// <summary>
        /// Theme is applied before base.OnLoad, so controls are already colored when Load handlers
        /// run.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            SetTheme();
            base.OnLoad(e);
        }

        #region 属性

        public Image AdvertPicture
        {
            // Setter posts to picAdd1's thread when called from a worker, otherwise it sets the
            // image directly.
            get { return picAdd1.Image; }
            set
            {
                if (picAdd1.InvokeRequired)
                {
                    picAdd1.InvokeAndClose(new Action(() => { picAdd1.Image = value; }));
                    return;
                }
                picAdd1.Image = value;
            }
        }

        private bool LblSwitchModeEnabled
        {
            // Enabled state of the register/login switch label, settable from worker threads;
            // ToggleScreenState uses it to lock the label while data loads.
            get { return lblSwitchMode.Enabled; }
            set
            {
                if (lblSwitchMode.InvokeRequired)
                {
                    lblSwitchMode.InvokeAndClose(new Action(() => { lblSwitchMode.Enabled = value; }));
                    return;
                }
                lblSwitchMode.Enabled = value;
            }
        }

        /// <summary>
        /// 是否已经湍出成功
        /// </summary>
        public bool IsPosRegistered { get; set; }

        private bool LblCloseEnabled
        {
            // Marshalled like LblSwitchModeEnabled, so loading can stop the window from being
            // closed until data is ready.
            get { return lblClose.Enabled; }
            set
            {
                if (lblClose.InvokeRequired)
                {
                    lblClose.InvokeAndClose(new Action(() => { lblClose.Enabled = value; }));
                    return;
                }

                lblClose.Enabled = value;
            }
        }

        /// <summary>
        /// 数据更新通知
        /// </summary>
        /// <param name="value">更新消息</param>
        /// <param name="showCancel">是否显示取消按钮</param>
        private void UpdateText(string value, bool showCancel = true)
        {
            // Shows value in the shared loading overlay of the parent form, posting to the UI
            // thread when called from a worker. A null or blank value shows nothing, and a missing
            // or disposed form makes this a no-op. With showCancel true the overlay's cancel runs
            // CancelUpdateEvent.
            var parentForm = FindParentForm();
            if (parentForm == null || parentForm.IsDisposed)
            {
                return;
            }
            if (parentForm.InvokeRequired)
            {
                // BeginInvoke queues the overlay update and returns, so progress messages never
                // block the download thread.
                parentForm.BeginInvoke(new Action(() =>
                {
                    if (!string.IsNullOrWhiteSpace(value))
                    {
                        FrmHelper.GetInstance().LoadingShow(parentForm, value, showCancel, CancelUpdateEvent);
                    }
                }));
            }
            else
            {
                if (!string.IsNullOrWhiteSpace(value))
                {
                    FrmHelper.GetInstance().LoadingShow(parentForm, value, showCancel, CancelUpdateEvent);
                }
            }
        }

        /// <summary>
        /// 登录按钮状态
        /// </summary>
        public bool BtnSubmitEnabled
        {
            // Plain passthrough with no marshalling; worker code changes the button inside
            // BeginInvoke instead of using this property.
            get { return ucLogin.BtnSubmitEnabled; }
            set { ucLogin.BtnSubmitEnabled = value; }
        }
        /// <summary>
        /// 设备号
        /// </summary>
        public string DeviceCode
        {
            get { return deviceCode; }
            set
            {
                // Field is stored before the label update, so the getter returns the new code even
                // when the label text is queued to the UI thread; the label shows the fixed prefix
                // followed by the code.
                deviceCode = value;
                if (lblMachNoTips.InvokeRequired)
                {
                    this.InvokeAndClose(new Action(() => { lblMachNoTips.Text = "设备号：" + value; }));
                    return;
                }
                lblMachNoTips.Text = "设备号：" + value;
            }
        }

        #endregion 属性

        private void SetTheme()
        {
            // Returns in design mode so the designer never reads the runtime user options.
            if (Theme.IsDesignMode(this))
            {
                return;
            }

            //设置主题颜色
            var themeColorEnum = ThemeHelper.Str2ThemeColorEnum(CurrUserLogin.CurrReadAllOpt.PosOptPrm.ThemeColor_Effect);
            // Default theme gets light colors and the plain images; any other theme value gets the
            // dark palette, the _black image variants and teal link labels.
            if (themeColorEnum == ThemeColorEnum.Default)
            {
                this.panelEx1.BackColor = Color.FromArgb(255, 255, 255);

                picReg.Image = Properties.Resources.registerScanLeft;
                scanPicTips.Image = Properties.Resources.registerScanTips;
                pnlTips.FillColor = Color.FromArgb(244, 244, 243);
                btnMenu.BackColor = Color.FromArgb(221, 221, 221);
                picIcon.Image = Properties.Resources.registerIcon;
                lblNoRegTips.ForeColor = Color.Black;
                lblMachNoTips.ForeColor = Color.Black;
            }
            else
            {
                this.panelEx1.BackColor = Color.FromArgb(3, 3, 3);
                pnlTips.FillColor = Color.FromArgb(73, 75, 76);
                labelEx1.ForeColor = Color.FromArgb(0, 192, 188);
                labTips.ForeColor = Color.FromArgb(255, 255, 255);

                picReg.Image = Properties.Resources.registerScanLeft_black;
                scanPicTips.Image = Properties.Resources.registerScanTipsBlack;
                lblNoRegTips.ForeColor = Color.White;
                lblMachNoTips.ForeColor = Color.White;
                picIcon.Image = Properties.Resources.registerIcon_black;
                pnlPic.BackColor = Color.FromArgb(25, 25, 26);
                lblSwitchMode.ForeColor = lblCreateDesktopShortcut.ForeColor = btnHardwareAndParamsConfig.ForeColor = Color.FromArgb(0, 192, 188);
            }
            // OEM builds replace the logo chosen above with the OEM wide grey logo, whatever the
            // theme.
            if (OemConfigHolder.IsOem())
            {
                picIcon.Image = OemConfigHolder.GetImage(OemConfigHolder.OemConfig.AppLogoWideGrey);
            }
            // Wi-Fi image also depends on the theme, so it is refreshed after the colors are set.
            RefreshWiFiPicStatus();
        }

        /// <summary>
        /// 变更更新，需检查后台线程是否被取消
        /// </summary>
        private void CancelUpdateEvent()
        {
            // Cancel callback of the loading overlay. It acts only when the thread in
            // _downloadDataThread is alive; downloads started through Task.Factory in the
            // registration paths do not run on that thread and keep running.
            try
            {
                _log.Info("点击取消更新数据");
                if (_downloadDataThread != null && _downloadDataThread.IsAlive)
                {
                    _log.Info("DownloadDataThread 任务被取消");
                    // Abort raises ThreadAbortException inside DownloadDataTask; its finally
                    // blocks still run and clear the started flag and the scan-in-download flag.
                    _downloadDataThread.Abort();
                    // If the Unstarted flag is already clear the old helper thread has run and
                    // cannot restart, so a new one is made; HelperTask then runs CommitData, AI
                    // and NFC init and DownloadFinished so login can still continue.
                    if ((_helperThread.ThreadState & System.Threading.ThreadState.Unstarted) == 0)
                    {
                        _helperThread = new Thread(HelperTask) { IsBackground = true };
                    }
                    _helperThread.Start();
                }
            }
            catch (Exception ex)
            {
                _log.Error("取消更新数据异常", ex);
            }
        }

        /// <summary>
        /// 帮助任务，用于CommitData、初始化AI和NFC、发送通知
        /// </summary>
        private void HelperTask()
        {
            // Started flag is checked and set under the lock so two starts cannot both pass; the
            // finally clears it under the same lock.
            lock (_helperTaskLocker)
            {
                if (_helperTaskStarted)
                {
                    _log.WarnFormat("HelperTask has started, current thread id={0}",
                        Thread.CurrentThread.ManagedThreadId);
                    return;
                }

                _helperTaskStarted = true;
            }

            _log.DebugFormat("HelperTask start, current thread id={0}", Thread.CurrentThread.ManagedThreadId);
            try
            {
                // UI changes are posted to the control's thread because this method runs on a
                // worker thread.
                this.BeginInvoke(new Action(() =>
                {
                    ucLogin.BtnSubmitEnabled = false;
                    ucLogin.BtnSubmitText = "正在初始化";
                }));
                UpdateText("正在应用数据更改", false);
                // Commits with false here, while the full download path commits with true after
                // fetching every table.
                DowloadBaseData.CommitData(false);
                UpdateText("正在初始化", false);

                // Options object is recreated if missing before ReadAllOpt.InitParam runs.
                if (CurrUserLogin.CurrReadAllOpt == null)
                {
                    CurrUserLogin.CurrReadAllOpt = new ReadAllOpt();
                }

                ReadAllOpt.InitParam(this.FindForm());
                string errMsg = null;
                // AI failure is shown once to the user but does not stop NFC init or the
                // DownloadFinished callback.
                try
                {
                    InitAi();
                }
                catch
                {
                    errMsg = "AI初始化失败";
                }
                finally
                {
                    if (!string.IsNullOrWhiteSpace(errMsg))
                    {
                        FindParentForm()?.Alert(errMsg);
                    }
                }

                InitAliNFC();

                try
                {
                    // Callback runs synchronously here and is cleared after a successful call, so
                    // a later download or helper run does not fire it again.
                    if (DownloadFinished != null)
                    {
                        _log.Debug("Invoke DownloadFinished action in HelperTask");
                        DownloadFinished();
                        DownloadFinished = null;
                    }
                }
                catch (Exception dfe)
                {
                    _log.Error("DownloadFinished", dfe);
                }
            }
            catch (Exception e)
            {
                _log.Error("HelperTask 发生错误", e);
            }
            finally
            {
                _log.Debug("HelperTask end");
                // finally always restores the submit button, unlocks the screen and closes the
                // overlay even after errors, then clears the started flag last so a new run cannot
                // start during cleanup.
                this.BeginInvoke(new Action(() =>
                {
                    ucLogin.BtnSubmitEnabled = true;
                    ucLogin.BtnSubmitText = "登录";
                }));
                ToggleScreenState(true);
                FindParentForm()?.CloseLoading();
                lock (_helperTaskLocker)
                {
                    _helperTaskStarted = false;
                }
            }
        }

        /// <summary>
        /// 通知系统将要进入“登录”界面，不支持多线程
        /// </summary>
        public void PerformLoadLogic()
        {
            // Must run on the UI thread after the handle exists; before that, or after disposal,
            // it returns without doing anything.
            if (IsDisposed || !IsHandleCreated)
            {
                return;
            }

            // Update tips text comes from the product description.
            labTips.Text = POSInformation.Description;

            try
            {
                // Registered device: show the loading overlay, enable the menu and start loading
                // data. Unregistered device: hide the menu button and shortcut label so only
                // registration and login setup remain.
                if (CurrUserLogin.IsRegistered)
                {
                    var frm = FindParentForm();
                    FrmHelper.GetInstance().LoadingShow(frm, "", false, null);
                    btnMenu.Click += btnMenu_Click;
                    HideTenantRegisterFunc();

                    //是否自动更新打开，则更新数据
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.NoAutoDataUpdate == "YES")
                    {
                        // NoAutoDataUpdate "YES" means no table download: only AI, NFC, parameter
                        // and key setup run through InitDataTask.
                        StartInitDataThread();
                    }
                    else
                    {
                        // Any other value runs the full table download.
                        StartDownloadDataThread();
                    }

                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsQuickLoginMode == 2)
                    {
                        // Mode 2 starts the QR scan login at once; BtnSubmit handles mode 1 as
                        // quick login and mode 0 as normal employee login.
                        ucLogin.ucScanLogin1.StartQRLogin = true;
                    }
                }
                else
                {
                    btnMenu.Visible = false;
                    lblCreateDesktopShortcut.Visible = false;
                }

                // Update tips show only on the first open of the base version; the flag is saved
                // as "0" and cleared in memory so they appear once.
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsFistOpen && POSInformation.Version == POSInformation.BaseVersion)
                {
                    pnlTips.Visible = true;
                    _posConfigBc.SaveOpt("IsFistOpen", "0");
                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsFistOpen = false;
                }
            }
            catch (Exception ex)
            {
                _log.Error("NewLoginView PerformLoadLogic 失败", ex);
            }
        }

        /// <summary>
        /// 窗口关闭前
        /// </summary>
        public void ParentForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Joins each alive worker on the closing thread so its writes finish before the form
            // closes; workers post UI updates with BeginInvoke, which does not wait on this
            // thread.
            if (_downloadDataThread != null && _downloadDataThread.IsAlive)
            {
                _log.InfoFormat("Waiting DownloadDataThread end, state={0}", _downloadDataThread.ThreadState);
                _downloadDataThread.Join();
            }
            else if (_downloadDataThread?.ThreadState == System.Threading.ThreadState.WaitSleepJoin)
            {
                _log.InfoFormat("Interrupt DownloadDataThread, state={0}", _downloadDataThread.ThreadState);
                _downloadDataThread?.Interrupt();
            }

            if (_helperThread != null && _helperThread.IsAlive)
            {
                _log.InfoFormat("Waiting HelperThread end, state={0}", _helperThread.ThreadState);
                _helperThread.Join();
            }
            else if (_helperThread?.ThreadState == System.Threading.ThreadState.WaitSleepJoin)
            {
                _helperThread.Interrupt();
            }

            if (_initDataTread != null && _initDataTread.IsAlive)
            {
                _log.InfoFormat("Waiting InitDataTread end, state={0}", _initDataTread.ThreadState);
                _initDataTread.Join();
            }
            else if (_initDataTread?.ThreadState == System.Threading.ThreadState.WaitSleepJoin)
            {
                _log.InfoFormat("Interrupt InitDataTread, state={0}", _initDataTread?.ThreadState);
                _initDataTread?.Interrupt();
            }
        }

        /// <summary>
        /// 隐藏掉商户注册的相关功能
        /// </summary>
        private void HideTenantRegisterFunc()
        {
            // Hides the register prompt, the register switch and the hardware config label; used
            // once the device is registered or a tenant registration has returned.
            lblTips1.Visible = false;
            lblSwitchMode.Visible = false;
            btnHardwareAndParamsConfig.Visible = false;
        }

        /// <summary>
        /// 显示与隐藏 进入管理后台界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMenu_Click(object sender, EventArgs e)
        {
            // Shows or hides the docked menu panel that holds loginLeftView1.
            pnlMenu.Visible = !pnlMenu.Visible;
        }

        /// <summary>
        /// 处理 注册商户后，弹出注册成功界面后的事件
        /// </summary>
        /// <param name="model"></param>
        private void AfterRegisterTenantAction(RegisterTenantResponseModel model)
        {
            // Always returns to the login view; with a model it also fills the credentials from
            // the registration result and submits as if the button were clicked. Quick mode 1
            // fills the phone number, any other mode puts the login name in the tenant code field.
            ShowNormalLoginView();
            if (model != null)
            {
                HideTenantRegisterFunc();
                ucLogin.Pwd = model.LoginPass;
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsQuickLoginMode == 1)
                {
                    ucLogin.UserName = model.PhoneNumber;
                }
                else
                {
                    ucLogin.TenantCode = model.LoginName;
                }

                // BtnSubmit ignores sender and args, so nulls are passed.
                BtnSubmit(null, null);
            }
        }

        private void ScanLoginSuccess(object sender, EventArgs e)
        {
            // The scan control passes the scanned user code as sender; a sender that is not a
            // string gives null.
            var usercode = sender as string;
            // A local clock earlier than the last shift handover blocks login, and the QR code is
            // marked timed out so the user has to scan again.
            if (!_loginController.CheckLocalTime())
            {
                _log.Info("本地当前时间早于上次交班时间,不允许进入。");

                PosFuncPub.ShowMessageInInvoke(this.FindForm(), "本地当前时间早于上次交班时间，请检查。");
                if (this.FindForm().InvokeRequired)
                {
                    this.FindForm().BeginInvoke(new Action(() => { ucLogin.ucScanLogin1.SetTimeOutQRCode(); }));
                    return;
                }
                ucLogin.ucScanLogin1.SetTimeOutQRCode();

                return;
            }
            // Login runs on the form's thread because LoginOldWay shows dialogs and touches
            // controls, and this handler may be called off that thread.
            if (this.FindForm().InvokeRequired)
            {
                this.FindForm().BeginInvoke(new Action(() =>
                {
                    // Scan login passes an empty password with isScamLogin true, leaving the check
                    // to CrBack.
                    if (LoginOldWay(usercode, "", true))
                    {
                        LoginOrRegisterSuccess?.Invoke(this, EventArgs.Empty);
                    }
                    else
                    {
                        ucLogin.ucScanLogin1.SetTimeOutQRCode();
                    }
                }));
                return;
            }

            if (LoginOldWay(usercode, "", true))
            {
                LoginOrRegisterSuccess?.Invoke(this, EventArgs.Empty);
            }
            else
            {
                ucLogin.ucScanLogin1.SetTimeOutQRCode();
            }
        }
        #region 按钮事件-提交
        /// <summary>
        /// 提交-事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnSubmit(object sender, EventArgs e)
        {
            try
            {
                _log.Info("进入 BtnSubmit() 方法");
                // Clicks are ignored while the button is disabled, which is the case during
                // background loading and during a running submit.
                if (!ucLogin.BtnSubmitEnabled)
                {
                    return;
                }
                // Same clock guard as scan login, shown as a modal dialog here.
                if (!_loginController.CheckLocalTime())
                {
                    _log.Info("本地当前时间早于上次交班时间,不允许进入。");
                    using (var frm = new FrmNewConfirmDialog(true))
                    {
                        frm.SetInit("本地当前时间早于上次交班时间，请检查。", false);
                        frm.ShowDialog(this.FindForm());
                    }
                    return;
                }
                // Disabled for the whole submit; re-enabled at the end of the try block, or by
                // LoginFailure when an error is caught.
                ucLogin.BtnSubmitEnabled = false;

                //注册后的登录
                if (CurrUserLogin.IsRegistered)
                {
                    // Connectivity is refreshed first; only when both web and cloud are reachable
                    // must the token and POS limit check return an empty message before login.
                    // Offline, this check is skipped and login continues locally.
                    checkYunAndWebServerStatus.CheckWebConnectStatus();
                    if (CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsWebConnect && CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect)
                    {
                        var verificationInfo = PosService.GetUserTokenAndCheckPosLimit();
                        if (!string.IsNullOrEmpty(verificationInfo))
                        {
                            LoginFailure("登录失败！" + verificationInfo, false);
                            return;
                        }
                    }
                    //快捷登录
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsQuickLoginMode == 1)
                    {
                        // QuickLogin returns true only after both the server login and the local
                        // LoginOldWay pass.
                        if (QuickLogin())
                        {
                            LoginOrRegisterSuccess?.Invoke(this, EventArgs.Empty);
                        }
                    }
                    else
                    {
                        //普通登录
                        if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsQuickLoginMode == 0 && CheckNormalLogin() && LoginOldWay(ucLogin.EmpNumber, ucLogin.Pwd))
                        {
                            // Only mode 0 reaches this branch's logins; the && chain stops at the
                            // first failure, so LoginOldWay runs only after CheckNormalLogin
                            // passes. In mode 2 neither branch logs in and submit just re-enables
                            // the button.
                            LoginOrRegisterSuccess?.Invoke(this, EventArgs.Empty);
                        }
                    }
                }
                else //注册
                {
                    // Unregistered device: this submit registers the POS.
                    if (!CheckRegister())
                    {
                        return;
                    }
                    _log.Info("POS注册成功");
                    // Empty message means success, the literal cancel text means the user
                    // cancelled, any other text is an error to show.
                    var msg = _loginController.RegisterEntrance(ucLogin.TenantCode, ucLogin.EmpNumber, ucLogin.Pwd, DeviceCode, ucLogin.UserName, FindParentForm());
                    if (string.IsNullOrEmpty(msg))
                    {
                        // Download runs on a pool task and the continuation on the context
                        // captured here, which for a click is the UI thread; it performs quick
                        // login, remembers the account, marks first login and reports the version.
                        // The continuation runs even after a failed download, since
                        // DownloadDataTask catches its own errors.
                        TaskEx.LogExceptions(Task.Factory.StartNew(() => DownloadDataTask()).ContinueWith(x =>
                          {
                              if (QuickLogin())
                              {
                                  if (!string.IsNullOrEmpty(ucLogin.UserName))
                                  {
                                      _loginController.SaveCurrLoginAccount(ucLogin.UserName);
                                  }
                                  CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsFirstLogin = true;
                                  _posConfigBc.SaveOpt("IsFirstLogin", "1");
                                  try
                                  {
                                      PosApi.Version();
                                  }
                                  catch (Exception es)
                                  {
                                      _log.Error("上报版本信息出错", es);
                                  }

                                  LoginOrRegisterSuccess?.Invoke(this, EventArgs.Empty);
                                  _log.Info("POS注册后的初始化结束");
                              }
                          }, TaskScheduler.FromCurrentSynchronizationContext()));
                    }
                    else if (msg != "取消注册")
                    {
                        Alert(msg);
                    }
                    else
                    {
                        _log.Info("用户取消注册");
                    }
                }
                // Reached after the synchronous part, while the registration continuation may
                // still be running.
                ucLogin.BtnSubmitEnabled = true;
            }
            catch (Exception ex)
            {
                _log.Error("BtnSubmit() 方法异常", ex);
                LoginFailure("登录失败");
            }
        }

        #endregion

        private bool VerifyUserProtocol()
        {
            // Returns true, letting login continue, when the fetch fails, no protocol comes back,
            // the accepted version already matches or there is no content. Otherwise the user must
            // accept in a dialog and the acceptance must be saved on the server.
            var result = PosApi.GetUserProtocol();
            if (result.IsSuccess)
            {
                var protocol = result.Data;
                if (protocol != null
                    && protocol.UserProtocolVersion != protocol.ProtocolVersion
                    && protocol.Content != null)
                {
                    var dialogResult = DialogResult.None;
                    // InvokeMethod uses the synchronous Invoke, so dialogResult is set before it
                    // is read below; if the handle is gone it stays None and the login is refused.
                    InvokeMethod(() =>
                   {
                       using (var frm = new FrmUserProtocol())
                       {
                           frm.DataSource = result.Data;
                           frm.StartPosition = FormStartPosition.CenterParent;
                           dialogResult = frm.ShowDialog(FindParentForm());
                       }
                   });

                    // Only OK counts as acceptance; closing the dialog any other way returns
                    // false.
                    if (dialogResult == DialogResult.OK)
                    {
                        var up = PosApi.AssentUserProtocol(result.Data.ProtocolVersion);
                        if (!up.IsSuccess)
                        {
                            InvokeMethod(() =>
                           {
                               FrmHelper.ShowOkDialog(this, up.Message, false);
                           });
                            // Server refusal of the acceptance shows its message and blocks login.
                            return false;
                        }
                        return true;
                    }

                    return false;
                }
            }
            return true;
        }

        private bool ScanLogin(string name)
        {
            // Logs in with the first employee in the local list, using its code and local
            // password, through the normal submit path; returns false only when that list is
            // empty.
            ShowNormalLoginView();
            var pos = CurrUserLogin.CurrReadAllOpt.PosEmployeeList.FirstOrDefault();
            if (pos == null) return false;
            ucLogin.EmpNumber = pos.code;
            ucLogin.Pwd = pos.passwordforlocal;
            BtnSubmit(null, null);
            return true;
        }

        /// <summary>
        /// 快捷登录
        /// </summary>
        /// <returns></returns>
        private bool QuickLogin()
        {
            // Input checks apply only in quick mode; after registration this can run in mode 0,
            // where GetLoginParamsData sends tenant code and employee number instead.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsQuickLoginMode == 1)
            {
                if (!CheckQuickLogin())
                {
                    return false;
                }
            }
            try
            {
                _log.Info("开始快捷登录");
                // Server login; a null JSON object means the reply could not be read.
                var json = PosApi.Login(GetLoginParamsData()).JsonToJObject();
                if (json != null)
                {
                    if (json["isSuccess"].Obj2Bool())
                    {
                        var data = (JObject)json["data"];
                        if (data != null)
                        {
                            // Server user id is mapped to a local employee: for example userId 12
                            // with no local employee whose userid is 12 gives the not-this-store
                            // error.
                            var userId = data["userId"].Obj2Int(0);
                            var temporary = CurrUserLogin.CurrReadAllOpt.PosEmployeeList.Where(x => x.userid == userId).FirstOrDefault();
                            if (temporary == null)
                            {
                                LoginFailure("该账号不属于本店员工，请核实");
                                return false;
                            }
                            // Local login uses the stored employee code and local password, not
                            // the typed password.
                            var result = LoginOldWay(temporary.code, temporary.passwordforlocal);
                            // Account is remembered only when a username was typed.
                            if (result && !string.IsNullOrEmpty(ucLogin.UserName))
                            {
                                _loginController.SaveCurrLoginAccount(ucLogin.UserName);
                                return true;
                            }
                            else if (result)
                            {
                                return true;
                            }
                        }
                        else
                        {
                            LoginFailure("登录失败", true);
                            return false;
                        }
                    }
                    else
                    {
                        // Error text may arrive under either key casing.
                        var message = json["message"].Obj2String();
                        if (string.IsNullOrEmpty(message))
                        {
                            message = json["Message"].Obj2String();
                        }
                        // When the cloud is down the message points to normal login: isDisconnect
                        // replaces the whole message, otherwise a hint is appended.
                        if (CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect == false)
                        {
                            if (json["isDisconnect"].Obj2Bool())
                            {
                                message = "快捷登录失败，请使用【普通登录】，当前可能处于断网状态，请检查网络设置";
                            }
                            else
                            {
                                message += Environment.NewLine + "当前可能处于断网状态，可以尝试使用普通登录";
                            }
                        }
                        LoginFailure(message, true);
                        return false;
                    }
                }
                else
                {
                    LoginFailure("未知错误", true);
                }
            }
            catch (Exception e)
            {
                // Exceptions are logged only, with no alert.
                _log.Error("快捷登录异常", e);
            }
            // Also reached when LoginOldWay fails, which has already shown its own message.
            return false;
        }

        #region 检查输入
        /// <summary>
        /// 检查快捷登录注册输入
        /// </summary>
        /// <returns></returns>
        private bool CheckRegister()
        {
            // Quick mode needs a phone/account and a password, checked after trimming; other modes
            // need tenant code and password without trimming, so spaces pass. Each failure alerts
            // and focuses the field.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsQuickLoginMode == 1)
            {
                if (string.IsNullOrEmpty(ucLogin.UserName.Trim()))
                {
                    LoginFailure("请输入手机号/账号");
                    ucLogin.GetFocusUserName();
                    return false;
                }
                if (string.IsNullOrEmpty(ucLogin.Pwd.Trim()))
                {
                    LoginFailure("请输入密码");
                    ucLogin.GetFocusPwd();
                    return false;
                }
            }
            else
            {
                if (string.IsNullOrEmpty(ucLogin.TenantCode))
                {
                    LoginFailure("请输入商户号");
                    ucLogin.GetFocusTenantCode();
                    return false;
                }
                if (string.IsNullOrEmpty(ucLogin.Pwd))
                {
                    LoginFailure("请输入密码");
                    ucLogin.GetFocusPwd();
                    return false;
                }
            }

            return true;
        }

        private bool CheckQuickLogin()
        {
            // Same trimmed checks as quick registration, with a phone-number prompt.
            if (string.IsNullOrEmpty(ucLogin.UserName.Trim()))
            {
                LoginFailure("请输入手机号");
                ucLogin.GetFocusUserName();
                return false;
            }
            if (string.IsNullOrEmpty(ucLogin.Pwd.Trim()))
            {
                LoginFailure("请输入密码");
                ucLogin.GetFocusPwd();
                return false;
            }

            return true;
        }

        /// <summary>
        /// 检查普通登录输入
        /// </summary>
        /// <returns></returns>
        private bool CheckNormalLogin()
        {
            // Tenant code is always required. An empty employee number fails only on a registered
            // device, and the password is checked only when an employee number was typed, so both
            // empty passes on an unregistered device.
            if (string.IsNullOrEmpty(ucLogin.TenantCode))
            {
                LoginFailure("请输入商户号");
                ucLogin.GetFocusTenantCode();
                return false;
            }
            if (string.IsNullOrEmpty(ucLogin.EmpNumber))
            {
                if (CurrUserLogin.IsRegistered)
                {
                    LoginFailure("请输入员工号");
                    ucLogin.GetFocusEmpNumber();
                    return false;
                }

            }
            else if (string.IsNullOrEmpty(ucLogin.Pwd))
            {
                LoginFailure("请输入密码");
                ucLogin.GetFocusPwd();
                return false;
            }

            return true;
        }
        #endregion

        private void LoginFailure(string msg, bool isNeedSwitchNormalLogin = false)
        {
            // Alerts, restores the submit button and caption, and with isNeedSwitchNormalLogin
            // moves the login control to normal mode, as the quick-login errors request.
            Alert(msg);
            ucLogin.BtnSubmitEnabled = true;
            ucLogin.BtnSubmitText = "登录";

            if (isNeedSwitchNormalLogin)
            {
                ucLogin.SwitchLoginMode(LoginMode.Normal);
            }
        }

        /// <summary>
        /// 显示警告框
        /// </summary>
        /// <param name="message"></param>
        private void Alert(string message)
        {
            // Local function so the same dialog code runs directly or through BeginInvoke; the
            // dialog is disposed after it closes.
            void ShowAlertDialogAction(Form owner, string text)
            {
                var frm = new FrmNewConfirmDialog(true);
                frm.SetInit(text, false);
                frm.ShowDialog(owner);
                frm.Dispose();
            }

            var form = FindParentForm();
            // No form means the control is not placed yet; the message is only logged.
            if (form == null)
            {
                _log.Error("The form of this component not found");
                return;
            }

            // From a worker the dialog is posted and this returns at once without waiting for the
            // user.
            if (form.InvokeRequired)
            {
                form.BeginInvoke(new Action<Form, string>(ShowAlertDialogAction), FindParentForm(), message);
            }
            else
            {
                ShowAlertDialogAction(FindParentForm(), message);
            }
        }

        private string GetLoginParamsData()
        {
            string data;
            // Quick mode sends username and password; other modes send the registered tenant code
            // from CurrUserLogin with the typed employee number and password, e.g. employee 001
            // and password abc give tenantCode=…&empCode=001&password=abc.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsQuickLoginMode == 1)
            {
                data = $"username={ucLogin.UserName}&password={ucLogin.Pwd}";
            }
            else
            {
                data = $"tenantCode={CurrUserLogin.PosTenantCode}&empCode={ucLogin.EmpNumber}&password={ucLogin.Pwd}";
            }
            return data;
        }

        #region 数据下载

        /// <summary>
        /// 启动下载数据线程
        /// </summary>
        public void StartDownloadDataThread()
        {
            // Alive thread: nothing to do. Finished or aborted thread: replaced, since a Thread
            // cannot restart. Unstarted thread: started as it is.
            if (_downloadDataThread.IsAlive)
            {
                _log.Warn("DownloadDataThread has started");
                return;
            }

            if ((_downloadDataThread.ThreadState & (System.Threading.ThreadState.Aborted | System.Threading.ThreadState.Stopped)) != 0)
            {
                _downloadDataThread = null;
                _downloadDataThread = new Thread(DownloadDataTask) { IsBackground = true };
            }
            _downloadDataThread.Start();
        }

        /// <summary>
        /// 执行下载数据任务
        /// </summary>
        private void DownloadDataTask()
        {
            // Tells the scan login a download is running; the outer finally clears it on every
            // exit, including a duplicate run that returns early.
            ucLogin.ucScanLogin1.PosInDownLoad = true;

            try
            {
                lock (_downloadTaskLocker)
                {
                    // A second run, from the thread or from a registration task, returns without
                    // downloading.
                    if (_downloadStarted)
                    {
                        _log.WarnFormat("DownloadDataThread has started, current thread id={0}",
                            Thread.CurrentThread.ManagedThreadId);
                        return;
                    }

                    _downloadStarted = true;
                }
                // First download after registration: the overlay hides cancel, tables are fetched
                // with isFirst, and a cloud backup of settings may be restored later.
                var isFirst = "YES".Equals(CurrUserLogin.IsFirst);
                UpdateText("开始更新", !isFirst);
                Thread.Sleep(100);
                UpdateText("正在获取门店信息", !isFirst);
                BeginInvoke(new Action(() =>
                {
                    ucLogin.BtnSubmitText = "正在更新";
                    ucLogin.BtnSubmitEnabled = false;
                }));
                var startTime = DateTime.Now;
                {
                    _log.DebugFormat("");
                    _log.DebugFormat("======== {0:yyyy-MM-dd HH:mm:ss.fff} DownloadDataTask 开始，线程 {1} ========",
                        startTime,
                        Thread.CurrentThread.ManagedThreadId);
                }

                // Status refresh sets the ConnectConfig flags that the finally block and later
                // logins read.
                checkYunAndWebServerStatus.CheckWebConnectStatus();
                if (!checkYunAndWebServerStatus.CheckYunServeStatus())
                {
                    _log.Debug("云平台链接异常");
                }

                try
                {
                    // Public IP is saved to the options only when it is non-empty and has changed.
                    var ip = PublicIP.GetPublicIP();
                    if (!String.IsNullOrEmpty(ip) && ip != CurrUserLogin.CurrReadAllOpt.PosOptPrm.PublicIpaddress)
                    {
                        CurrUserLogin.CurrReadAllOpt.PosOptPrm.PublicIpaddress = ip;
                        ReadAllOpt.SetOptValue("PublicIpaddress", ip, "0");
                    }
                    // Locks the login controls for the rest of the download; they are unlocked
                    // after initialization succeeds.
                    ToggleScreenState(false);

                    #region 基础信息, 只有当门店信息变更时才会更新
                    UpdateText("正在获取门店信息", !isFirst);
                    DowloadBaseData.ClearGoodsUnitList();

                    var branchList = DowloadBaseData.GetNewData("Branch", isFirst);
                    var branch = _loginController.GetBranch();
                    // Branch details are applied only for the branch whose code matches
                    // CurrUserLogin.BranchCode, and only while the view is visible.
                    if (branchList != null && branchList.Count > 0 && Visible)
                    {
                        for (int i = 0; i < branchList.Count; i++)
                        {
                            Branch tempBranch = (Branch)branchList[i];
                            if (tempBranch.branchcode.Equals(CurrUserLogin.BranchCode))
                            {
                                if (branch != null && tempBranch.isusehqgoods != branch.isusehqgoods)
                                {
                                    //更改为使用总部商品库，或变更商品库,需要清空避免有脏数据
                                    _posWebBc.DeleteGoods();
                                }
                                // Changed business type is saved and copied into CurrUserLogin;
                                // type "5" also resets LaunchMode to 0. Type "1" enables the spec
                                // tables and set-meal wording further down.
                                if (branch != null && branch.business != tempBranch.business)
                                {
                                    _posConfigBc.UpdateBusiness(tempBranch.business);
                                    var newBusiness = tempBranch.business;
                                    CurrUserLogin.Business = newBusiness;
                                    CurrUserLogin.PosBusiness = newBusiness;
                                    if (CurrUserLogin.Business == "5")
                                    {
                                        CurrUserLogin.CurrReadAllOpt.PosOptPrm.LaunchMode = 0;
                                    }
                                }
                                // After download the tenant code field shows the branch name.
                                ucLogin.TenantCode = tempBranch.branchname;
                                CurrUserLogin.BranchName = tempBranch.branchname;
                                CurrUserLogin.IsAllowNegativeStockSell = tempBranch.isAllowNegativeStockSell != 0;
                                CurrUserLogin.MeiTuanToken = tempBranch.meituantoken;
                                CurrUserLogin.MeiTuanBusiness = tempBranch.meituanbusiness;
                            }
                        }
                    }
                    #endregion

                    // Result of the USB reader check for the two hex IDs is stored in
                    // CanUseAliNFC, which InitAliNFC reads later.
                    var usb = UsbContorl.IsUsbInstallNFC("248A", "89D0");
                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.CanUseAliNFC = usb;
                    #region 基础信息
                    UpdateText("正在获取人员信息", !isFirst);
                    DowloadBaseData.GetNewData("Employee", isFirst);
                    DowloadBaseData.GetNewData("Res", isFirst);

                    // Spec tables are fetched only for business type "1".
                    if (CurrUserLogin.Business == "1")
                    {
                        UpdateText("正在获取口味信息", !isFirst);
                        DowloadBaseData.GetNewData("GoodsSpec", isFirst);
                        DowloadBaseData.GetNewData("GoodsSpecGroupR", isFirst);
                        DowloadBaseData.GetNewData("SpecGroup", isFirst);
                    }

                    UpdateText("正在获取商品信息", !isFirst);
                    {
                        var message = $"{DateTime.Now:yyyy-MM-dd HH:mm:ss.fff} DownloadDataTask 开始首次获取商品数据";
                        _log.Debug(message);
                    }
                    // On incremental runs the non-deleted changed goods are kept in
                    // _validUpdatedGoodsList; on a first run the list keeps its previous content.
                    var goodsList = DowloadBaseData.GetNewData("Goods", isFirst);//第一次获取商品
                    if (!isFirst && goodsList != null && goodsList.Count > 0)
                    {
                        _validUpdatedGoodsList = goodsList.ConvertAll(s => (Item)s).FindAll(p => p.isdeleted == false);
                    }
                    {
                        var message = $"{DateTime.Now:yyyy-MM-dd HH:mm:ss.fff} DownloadDataTask 完成首次获取商品数据";
                        _log.Debug(message);
                    }

                    UpdateText("正在获取桌台信息", !isFirst);
                    DowloadBaseData.GetNewData("BranchArea", isFirst);
                    DowloadBaseData.GetNewData("BranchTable", isFirst);
                    UpdateText("正在获取分类信息", !isFirst);
                    DowloadBaseData.GetNewData("GoodsUnit", isFirst);
                    DowloadBaseData.GetNewData("CategoryV2", isFirst);
                    UpdateText("正在获取品牌信息", !isFirst);
                    DowloadBaseData.GetNewData("BrandV4", isFirst);

                    if (CurrUserLogin.Business == "1")
                    {
                        UpdateText("正在获取套餐信息   ", !isFirst);
                    }
                    else
                    {
                        UpdateText("正在获取组合商品信息   ", !isFirst);
                    }
                    var packageList = DowloadBaseData.GetNewData("Package", isFirst);
                    // Same filtering for packages into _validUpdatedPackageList.
                    if (!isFirst && packageList != null && packageList.Count > 0)
                    {
                        _validUpdatedPackageList = packageList.ConvertAll(s => (Package)s).FindAll(p => p.isdeleted == false);
                    }
                    DowloadBaseData.GetNewData("GroupGoods", isFirst);
                    DowloadBaseData.GetNewData("PackageGroup", isFirst);
                    UpdateText("正在获取基础配置信息", !isFirst);
                    DowloadBaseData.GetNewData("PosConfig", isFirst);
                    DowloadBaseData.GetNewData("Payment", isFirst);
                    // Local VIP types are cleared first, then fetched again.
                    _loginController.ClearVipType();
                    DowloadBaseData.GetNewData("VipType", isFirst);
                    UpdateText("正在获取促销信息", !isFirst);
                    DowloadBaseData.GetNewData("DietPromotion", isFirst);
                    DowloadBaseData.GetNewData("DietPromotionBuyGive", isFirst);
                    DowloadBaseData.GetNewData("DietPromotionDiscount", isFirst);
                    DowloadBaseData.GetNewData("DietPromotionSatisfyReduce", isFirst);
                    DowloadBaseData.GetNewData("DietPromotionSpecial", isFirst);
                    DowloadBaseData.GetNewData("DietPromotionGoodsR", isFirst);
                    DowloadBaseData.GetNewData("DietPromotionQuantity", isFirst);
                    DowloadBaseData.GetNewData("DietPromotionTotalReduce", isFirst);
                    DowloadBaseData.GetNewData("PromotionBrandV4", isFirst);
                    DowloadBaseData.GetNewData("PromotionCategoryV4", isFirst);
                    DowloadBaseData.GetNewData("PromotionCustomerV4", isFirst);
                    DowloadBaseData.GetNewData("PromotionPlanV4", isFirst);
                    DowloadBaseData.GetNewData("PromotionSupplierV4", isFirst);
                    DowloadBaseData.GetNewData("QrFoodOrderSet", isFirst);
                    UpdateText("正在获取条码秤信息", !isFirst);
                    DowloadBaseData.GetNewData("ScaleInfo", isFirst);
                    DowloadBaseData.GetNewData("ScaleRangeCategory", isFirst);
                    DowloadBaseData.GetNewData("ScaleRangeGoods", isFirst);
                    DowloadBaseData.GetNewData("ScaleRangeSupplier", isFirst);
                    DowloadBaseData.GetNewData("ScaleHotkeys", isFirst);
                    UpdateText("正在获取赠送、退货原因", !isFirst);
                    DowloadBaseData.GetNewData("GiveBackReason", isFirst);
                    UpdateText("正在获取档口、追溯信息", !isFirst);
                    try
                    {
                        // Clear and fetch share one try: a failure in either is logged at debug
                        // level and the download goes on.
                        _loginController.ClearTraceStallInfo();//清空档口信息表
                        DowloadBaseData.GetNewData("TraceStallInfo", isFirst);
                    }
                    catch (Exception e)
                    {
                        _log.Debug("清空档口表出错", e);
                    }
                    DowloadBaseData.GetNewData("TraceGoodsInDetail", isFirst);
                    DowloadBaseData.GetNewData("TraceOutGoodsInfo", isFirst);
                    UpdateText("正在获取一品多码数据", !isFirst);
                    DowloadBaseData.GetNewData("GoodsBarCodeR", isFirst);
                    UpdateText("正在获取支付插件名称表", !isFirst);
                    DowloadBaseData.GetNewData("SysPosPlugins", isFirst);
                    if (CurrUserLogin.Business == "1")
                    {
                        UpdateText("正在获取菜牌数据   ", !isFirst);
                    }
                    else
                    {
                        UpdateText("正在获取上架商品数据   ", !isFirst);
                    }
                    DowloadBaseData.GetNewData("BranchMenuR3", isFirst);
                    DowloadBaseData.GetNewData("Menu3", isFirst);
                    DowloadBaseData.GetNewData("MenuGoods3", isFirst);

                    // Key exchange: fetch the RSA exponent and modulus, request the key for this
                    // tenant and POS with them, then decrypt the reply's Data into
                    // CurrUserLogin.SecretKey. If the first step fails nothing is logged and the
                    // download continues.
                    var rsaJson = PosApi.Rsa().JsonToJObject();
                    if ((string)rsaJson["Result"] == "SUCCESS")
                    {
                        string exponent = (string)rsaJson["exponent"];
                        string modulus = (string)rsaJson["modulus"];
                        rsaJson = PosApi.Aes(CurrUserLogin.PosTenantCode, CurrUserLogin.PosCode, exponent, modulus).JsonToJObject();
                        if ((string)rsaJson["Result"] == "SUCCESS")
                        {
                            CurrUserLogin.SecretKey = RSAPrivateKeyCrypto.Decrypt((string)rsaJson["Data"], exponent, modulus);
                        }
                        else
                        {
                            _log.Debug("获取公钥授权失败！");
                        }
                    }

                    UpdateText("正在更新网络副屏信息", !isFirst);
                    // Each of the three screen configs is saved to its own .pos file only when its
                    // result is SUCCESS.
                    var stallScreenconfig = PosApi.AdvertisingScreen();
                    var jsonObj = JsonUtil.JsonToJObject(stallScreenconfig);//Json转化为JObject对象

                    _log.Debug("档口副屏信息：" + stallScreenconfig);
                    if ("SUCCESS".Equals((string)jsonObj["result"]))
                    {
                        _posConfigBc.SaveNetWorkScreenConfig("NetWork.pos", stallScreenconfig);
                    }

                    var evaluateScreen = PosApi.EvaluateScreen();
                    _log.Debug("档口副屏评价信息：" + evaluateScreen);
                    jsonObj = JsonUtil.JsonToJObject(evaluateScreen);//Json转化为JObject对象
                    if ("SUCCESS".Equals((string)jsonObj["result"]))
                    {
                        _posConfigBc.SaveNetWorkScreenConfig("Evaluate.pos", evaluateScreen);
                    }
                    //档口参数设置信息
                    var branchScreenSet = PosApi.AdvertisingScreenset();
                    var jsonObjs = JsonUtil.JsonToJObject(branchScreenSet);//Json转化为JObject对象
                    _log.Debug("档口副屏参数设置信息：" + branchScreenSet);
                    if ("SUCCESS".Equals((string)jsonObjs["result"]))
                    {
                        _posConfigBc.SaveNetWorkScreenConfig("branchSet.pos", branchScreenSet);
                    }

                    UpdateText("正在更新自定义小票信息", !isFirst);
                    DowloadBaseData.GetNewData("CustomizeBillPrint", isFirst);

                    // From here the overlay shows cancel even on a first run.
                    UpdateText("正在更新商户&门店参数  ",true);
                    DowloadBaseData.GetNewData("TenantConfig", isFirst);

                    UpdateText("正在更新开台必点商品",true);
                    DowloadBaseData.GetNewData("OrderingGoods", isFirst);

                    UpdateText("正在更新自助称重商品", true);
                    DowloadBaseData.GetNewData("SelfWeighingGoods", isFirst);
                    DowloadBaseData.GetNewData("SelfWeighingRequire", isFirst);
                    DowloadBaseData.GetNewData("SelfWeighingOption", isFirst);

                    UpdateText("正在应用数据更改", false);
                    // Commit with true after the main tables; the paged follow-up below commits
                    // with false after each pass.
                    DowloadBaseData.CommitData(true);
                    _log.DebugFormat("{0:yyyy-MM-dd HH:mm:ss.fff} DownloadDataTask 数据下载完成，开始加载", DateTime.Now);

                    _log.DebugFormat("{0:yyyy-MM-dd HH:mm:ss.fff} DownloadDataTask 大数据表加载开始", DateTime.Now);
                    UpdateText("开始更新大数据表", false);
                    // Large tables listed as pending are fetched page by page, 5000 rows per page,
                    // from the recorded page and timestamp. IsPending is cleared before each
                    // fetch, and the loop repeats while any entry is pending after the commit, so
                    // entries made pending during a pass get another pass.
                    while (CurrUserLogin.CurrReadAllOpt.TableInfoAdditionList.FindAll(x => x.IsPending).Count > 0)
                    {
                        var additionList = CurrUserLogin.CurrReadAllOpt.TableInfoAdditionList.FindAll(x => x.IsPending);
                        foreach (var item in additionList)
                        {
                            item.IsPending = false;
                            var dataList = DowloadBaseData.PagingDownloadTableData(item.TableName, isFirst,
                                item.Page, 5000, item.TimeStamp);
                            _log.DebugFormat("{0:yyyy-MM-dd HH:mm:ss.fff} DownloadDataTask 补充获取 {1}，得到 {2} 条", DateTime.Now,
                                   item.TableName, dataList.Count);
                            //如果中途有商品修改，则需要补充到找到的修改数据中
                            if (item.TableName == "Goods")
                            {
                                // Extra Goods and Package rows join the lists passed to
                                // InsertChudaGoods below.
                                goodsList.AddRange(dataList);
                            }
                            else if (item.TableName == "Package")
                            {
                                packageList.AddRange(dataList);
                            }
                        }
                        DowloadBaseData.CommitData(false);
                    }

                    // Goods unit names are updated once, after all pages are in.
                    DowloadBaseData.UpdateGoodsUnitName(false);

                    //如果posid为空，要重新获取并更新
                    if (string.IsNullOrEmpty(CurrUserLogin.PosId.ToString()) || CurrUserLogin.PosId == 1
                        || CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsChangePosId == false)
                    {
                        // POS id is fetched again when it is 1 or not yet marked changed; success
                        // saves it and sets IsChangePosId so later runs skip this step.
                        try
                        {
                            JObject json2 = JsonUtil.JsonToJObject(PosApi.getPosidOrAiActivationCode());
                            if ((bool)json2["isSuccess"])
                            {
                                CurrUserLogin.PosId = (int)((JObject)json2["data"])["id"];
                                CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsChangePosId = true;
                                ReadAllOpt.SetOptValue("PosID", CurrUserLogin.PosId.ToString(), "1");
                                _posConfigBc.SaveOpt("IsChangePosId", "1");
                            }
                        }
                        catch (Exception e)
                        {
                            _log.Error("获取最新posid", e);
                        }
                    }
                    // Pending table list is emptied once the loop is done.
                    CurrUserLogin.CurrReadAllOpt.TableInfoAdditionList.Clear();
                    _log.DebugFormat("{0:yyyy-MM-dd HH:mm:ss.fff} DownloadDataTask 大数据表加载结束", DateTime.Now);
                    #endregion

                    UpdateText("数据更新完成，等待初始化", false);

                    if (CurrUserLogin.CurrReadAllOpt == null)
                    {
                        CurrUserLogin.CurrReadAllOpt = new ReadAllOpt();
                    }
                    var fromRedis = false;
                    // Cloud backup of settings is tried only on a first run; fromRedis is true
                    // only when InitParam reports that it applied the backup.
                    if (isFirst)
                    {
                        _log.DebugFormat("{0:yyyy-MM-dd HH:mm:ss.fff} DownloadDataTask 开始恢复云端备份的配置参数", DateTime.Now);
                        var jsonObject = PosApi.GetRedis().JsonToJObject();
                        if ("SUCCESS" == (string)jsonObject["result"])
                        {
                            var data = (string)jsonObject["data"];
                            try
                            {
                                if (!string.IsNullOrEmpty(data))
                                {
                                    var item = data.JsonToObject<RedisConfig>();
                                    if (item != null)
                                    {
                                        fromRedis = ReadAllOpt.InitParam(item, FindForm());
                                    }
                                }
                            }
                            catch (Exception e)
                            {
                                _log.Error("获取备份数据出错", e);
                            }
                        }
                    }

                    // Without a backup the parameters load locally, and changed goods or packages
                    // go to InsertChudaGoods: the full fetched lists are passed, while the
                    // filtered lists only serve as non-empty checks.
                    if (!fromRedis)
                    {
                        _log.DebugFormat("{0:yyyy-MM-dd HH:mm:ss.fff} DownloadDataTask 没有找到云端备份的配置参数，开始从本地加载", DateTime.Now);
                        ReadAllOpt.InitParam(FindForm());

                        if (_validUpdatedGoodsList != null && _validUpdatedGoodsList.Count > 0)
                        {
                            _posConfigBc.InsertChudaGoods(goodsList, false);
                        }

                        if (_validUpdatedPackageList != null && _validUpdatedPackageList.Count > 0)
                        {
                            _posConfigBc.InsertChudaGoods(packageList, true);
                        }
                    }
                    // Store logo is saved as LOGO.jpg in the data folder.
                    DowloadBaseData.GetLogo(SystemFilePath.DirData + @"\LOGO.jpg");
                    // In-memory first flag is cleared now; the stored flag is written only after
                    // the remaining steps succeed.
                    CurrUserLogin.IsFirst = "NO";
                    if (fromRedis)
                    {
                        UpdateText("已为您恢复POS的营业参数及打印机设置，请检查是否需要调整", false);
                    }
                    else
                    {
                        UpdateText("系统初始化完成，请登录   ", false);
                    }
                    _log.DebugFormat("{0:yyyy-MM-dd HH:mm:ss.fff} DownloadDataTask 数据初始化完成", DateTime.Now);

                    // AI failure alerts but does not stop the remaining steps.
                    string errMsg = null;
                    try
                    {
                        InitAi();
                    }
                    catch
                    {
                        errMsg = "AI初始化失败";
                    }
                    finally
                    {
                        if (!string.IsNullOrWhiteSpace(errMsg))
                        {
                            FindParentForm()?.Alert(errMsg);
                        }
                    }
                    _log.DebugFormat("{0:yyyy-MM-dd HH:mm:ss.fff} DownloadDataTask AI 初始化完成", DateTime.Now);

                    InitAliNFC();
                    _log.DebugFormat("{0:yyyy-MM-dd HH:mm:ss.fff} DownloadDataTask NFC 初始化完成", DateTime.Now);

                    try
                    {
                        if (DownloadFinished != null)
                        {
                            // First run creates the second-screen config: style 1 with network
                            // screens for the agricultural commercial type, style 0 otherwise, and
                            // saves it.
                            if (isFirst)
                            {
                                CurrUserLogin.CurrReadAllOpt.DoubleScreen = new belbebex.wpos.App.Components.PosConfig.PosConfigUtil.DoubleScreenModel.DoubleScreenS()
                                {
                                    StyleIndex = CurrUserLogin.CommercialType == CommercialType.Agricultural ? 1 : 0
                                };
                                //农批版本接入电子档口
                                if (CurrUserLogin.CurrReadAllOpt.DoubleScreen.StyleIndex == 1)
                                {
                                    CurrUserLogin.CurrReadAllOpt.DoubleScreen.isNetWorkScreens = true;
                                }
                                var json = CurrUserLogin.CurrReadAllOpt.DoubleScreen.ObjectToJson();
                                _posConfigBc.SaveScreenConfig(json);
                            }
                            _log.DebugFormat("{0:yyyy-MM-dd HH:mm:ss.fff} DownloadDataTask 开始后处理", DateTime.Now);
                            // Delegate BeginInvoke runs the callback asynchronously on a pool
                            // thread; the field is then cleared so the callback runs once.
                            DownloadFinished.BeginInvoke(null, null);
                            DownloadFinished = null;
                        }
                    }
                    catch (Exception dfe)
                    {
                        _log.Error("DownloadDataTask - DownloadFinished 处理发生错误", dfe);
                    }

                    _log.DebugFormat("{0:yyyy-MM-dd HH:mm:ss.fff} DownloadDataTask 开始更新 UI", DateTime.Now);
                    FindParentForm()?.CloseLoading();

                    BeginInvoke(new Action(() =>
                    {
                        ucLogin.BtnSubmitEnabled = true;
                        ucLogin.BtnSubmitText = "登录";
                    }));
                    ToggleScreenState(true);
                    // Stored first flag is written last, so a first download that fails earlier
                    // leaves it unchanged.
                    if (isFirst)
                    {
                        ReadAllOpt.SetOptValue("IsFirst", "NO", "1");
                    }
                }
                catch (Exception e)
                {
                    // Errors end the download here; the controls locked at the start are not
                    // unlocked on this path, but the overlay is still closed in finally.
                    _log.Error("DownloadDataTask 发生错误", e);
                }
                finally
                {
                    var endTime = DateTime.Now;
                    var elapsed = endTime - startTime;
                    {
                        _log.DebugFormat("======== {0:yyyy-MM-dd HH:mm:ss.fff} DownloadDataTask 结束，用时 {1:0.000} ========",
                            endTime, elapsed.TotalSeconds);
                        _log.DebugFormat("");
                    }
                    // Offline state read from the status refresh at the start of the download.
                    if (CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect == false)
                    {
                        //网络未连接时, 直接进入离线登录模式
                        ucLogin.BeginInvoke(new Action(() => { ucLogin.SwitchLoginMode(LoginMode.Normal); }));
                    }
                    // Overlay is closed in every outcome, success or error.
                    BeginInvoke(new Action(() =>
                    {
                        FrmHelper.GetInstance().LoadingClose();
                    }));
                    // Flag is cleared last under the lock so another download may start.
                    lock (_downloadTaskLocker)
                    {
                        _downloadStarted = false;
                    }
                }
            }
            finally
            {
                ucLogin.ucScanLogin1.PosInDownLoad = false;
            }
        }

        #endregion 数据下载

        /// <summary>
        /// 使用原有方式进入
        /// </summary>
        /// <param name="empNumber"></param>
        /// <param name="empPwd"></param>
        private bool LoginOldWay(string empNumber, string empPwd, bool isScamLogin = false)
        {
            // Checks the employee locally through CrBack, which returns rights and an empState
            // code: empty is success, "1" unknown user, "2" wrong number or password, "3"
            // disabled, "4" last shift not handed over, and any other text is shown as is. Each
            // failure alerts and resets fields.
            if (CurrUserLogin.CurrReadAllOpt == null)
            {
                CurrUserLogin.CurrReadAllOpt = new ReadAllOpt();
            }
            // Disabled here; success leaves it off while the host switches screens, and failures
            // turn it back on through LoginFailure.
            ucLogin.BtnSubmitEnabled = false;
            PosEmployee posEmployee = new PosEmployee();
            CashierRight cashierRight = _loginController.CrBack(empNumber, empPwd, out var empState, out posEmployee, isScamLogin);
            if (empState == "")
            {
                // LoginState 0 is the normal login; any other value takes the last branch, which
                // skips the reserve prompt and the login time.
                if (_loginController.LoginState == 0)
                {
                    CurrUserLogin.CurrentUserRight = cashierRight;

                    //读取收银员权限
                    try
                    {
                        // Employee rights are read into the options from the cashier database; a
                        // failure is logged and login continues.
                        using (var conn = ReadAllOpt.GetConnectionNew())
                        {
                            using (var cashierDB = new CashierDataContext(conn))
                            {
                                if (cashierDB.Connection.State == ConnectionState.Closed)
                                {
                                    cashierDB.Connection.Open();
                                }
                                ReadAllOpt.ReadEmployeeRightInfo(cashierDB);
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        _log.Error("ReadEmployeeRightInfo 执行异常", e);
                    }

                    DialogResult res;
                    string reserve;

                    // Without the reserve-cash option the reserve is 0; with it, FrmNewNumPutIn(3)
                    // asks for the amount, which comes back in the form's Tag.
                    if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsUpStandbyGold)
                    {
                        //非备用金
                        if (ServiceLocator.CurrentUser == null)
                        {
                            ServiceLocator.CurrentUser = new UserInfo();
                        }
                        ServiceLocator.CurrentUser.Reserve = 0;
                        ServiceLocator.CurrentUser.LoginName = cashierRight.CashierCode;
                        ServiceLocator.CurrentUser.UserName = cashierRight.CashierName;
                        ServiceLocator.CurrentUser.Password = cashierRight.CashierPwd;

                        // Quick mode keeps the typed password, trimmed, as OriginalPassword.
                        if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsQuickLoginMode == 1)
                        {
                            ServiceLocator.CurrentUser.OriginalPassword = ucLogin.Pwd.Trim();
                        }

                        ServiceLocator.CurrentUser.LoginTime = DateTime.Now;
                        CurrUserLogin.CurrentUserRight = cashierRight;
                        TradeProdBC.WritePosLog("用户：" + cashierRight.CashierCode + "-" + cashierRight.CashierName + "登录");
                        _loginController.LoginBc.CashierLoginInfo(this.FindParentForm());
                        // Protocol refusal keeps the user on the login screen with the button
                        // re-enabled on the UI thread.
                        if (!VerifyUserProtocol())
                        {
                            this.InvokeMethod(() =>
                           {
                               this.BtnSubmitEnabled = true;
                           });
                            return false;
                        }
                        // RemindLimitDate returns true for an expired service: the host then gets
                        // Cancel and login fails; otherwise the host gets OK.
                        if (!RemindLimitDate())
                        {
                            HandleWindowDialogResultAction(DialogResult.OK);
                            return true;
                        }
                        else
                        {
                            HandleWindowDialogResultAction(DialogResult.Cancel);
                            return false;
                        }

                    }
                    else
                    {
                        // Reserve prompt; Cancel turns submit back on and the method ends with
                        // false.
                        FrmNewNumPutIn f = new FrmNewNumPutIn(3);

                        res = f.ShowDialog(this.FindParentForm());
                        reserve = f.Tag as string;
                        f.Dispose();

                        if (DialogResult.OK == res)
                        {
                            if (ServiceLocator.CurrentUser == null)
                            {
                                ServiceLocator.CurrentUser = new UserInfo();
                            }

                            // Tag text is converted with Convert.ToDecimal, e.g. "200" gives a
                            // reserve of 200; a null string converts to 0.
                            ServiceLocator.CurrentUser.Reserve = Convert.ToDecimal(reserve);
                            ServiceLocator.CurrentUser.LoginName = cashierRight.CashierCode;
                            ServiceLocator.CurrentUser.UserName = cashierRight.CashierName;
                            ServiceLocator.CurrentUser.Password = cashierRight.CashierPwd;
                            ServiceLocator.CurrentUser.LoginTime = DateTime.Now;
                            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsQuickLoginMode == 1)
                            {
                                ServiceLocator.CurrentUser.OriginalPassword = ucLogin.Pwd.Trim();
                            }
                            ServiceLocator.CurrentUser.LoginTime = DateTime.Now;
                            CurrUserLogin.CurrentUserRight = cashierRight;
                            TradeProdBC.WritePosLog("用户：" + cashierRight.CashierCode + "-" + cashierRight.CashierName + "登录");
                            _loginController.LoginBc.CashierLoginInfo(this.FindParentForm());

                            if (!VerifyUserProtocol())
                            {
                                this.InvokeMethod(() =>
                               {
                                   this.BtnSubmitEnabled = true;
                               });
                                return false;
                            }
                            if (!RemindLimitDate())
                            {
                                HandleWindowDialogResultAction(DialogResult.OK);

                                return true;
                            }
                            else
                            {
                                HandleWindowDialogResultAction(DialogResult.Cancel);
                                return false;
                            }
                        }
                        else
                        {
                            //返回
                            BtnSubmitEnabled = true;
                        }
                    }
                }
                else
                {
                    //进仓模式
                    if (ServiceLocator.CurrentUser == null)
                    {
                        ServiceLocator.CurrentUser = new UserInfo();
                    }
                    // This branch sets no reserve and no login time.
                    ServiceLocator.CurrentUser.LoginName = cashierRight.CashierCode;
                    ServiceLocator.CurrentUser.UserName = cashierRight.CashierName;
                    ServiceLocator.CurrentUser.Password = cashierRight.CashierPwd;
                    CurrUserLogin.CurrentUserRight = cashierRight;
                    TradeProdBC.WritePosLog("用户：" + cashierRight.CashierCode + "-" + cashierRight.CashierName + "登录");
                    _loginController.LoginBc.CashierLoginInfo(this.FindParentForm());

                    if (!VerifyUserProtocol())
                    {
                        this.InvokeMethod(() =>
                       {
                           this.BtnSubmitEnabled = true;
                       });
                        return false;
                    }

                    if (!RemindLimitDate())
                    {
                        HandleWindowDialogResultAction(DialogResult.OK);
                        return true;
                    }
                    else
                    {
                        HandleWindowDialogResultAction(DialogResult.Cancel);
                    }

                    return false;
                }
            }
            else if (empState == "1")
            {
                // Unknown user: both fields are cleared and the employee number is focused and
                // selected.
                LoginFailure("输入的用户不存在或已被删除，请重新输入");
                ucLogin.EmpNumber = "";
                ucLogin.Pwd = "";
                ucLogin.GetFocusEmpNumber();

                ucLogin.SelectAllEmpNumber();
            }
            else if (empState == "2")
            {
                // Wrong credentials keep the employee number and clear only the password.
                LoginFailure("您所输入的工号或密码错误，请重新输入");
                ucLogin.Pwd = "";
                ucLogin.GetFocusPwd();
            }
            else if (empState == "3")
            {
                LoginFailure("该用户已被停用");
                ucLogin.Pwd = "";
                ucLogin.GetFocusPwd();
            }
            else if (empState == "4")
            {
                // posEmployee from CrBack names the cashier still on shift; that code goes into
                // the field so the same cashier can log in and hand over.
                if (posEmployee != null)
                {
                    ucLogin.EmpNumber = posEmployee.code;
                    LoginFailure("工号：" + posEmployee.code + "，姓名：" + posEmployee.name + "，上次未正常完成交班，请完成交班！");
                }
                else
                {
                    LoginFailure("上次登录的收银员未正常完成交班，请完成交班！");
                }

                ucLogin.GetFocusPwd();
                ucLogin.Pwd = "";
            }
            else
            {
                // Any other non-empty state is itself the message shown.
                LoginFailure(empState);
                ucLogin.EmpNumber = "";
                ucLogin.Pwd = "";
                ucLogin.GetFocusEmpNumber();
            }
            return false;
        }

        /// <summary>
        /// 检查到期时间，临近7天显示提醒，到期时间已过将无法登录
        /// </summary>
        /// <returns></returns>
        private bool RemindLimitDate()
        {
            // Returns whether the service has expired; a limit date of 1900-01-01 is skipped and
            // shows nothing.
            bool expire = false;
            try
            {
                var json = PosApi.GetLimitDate();
                _log.Info("临近到期接口返回值：" + json);
                this.InvokeAndClose(new ThreadStart(() =>
                {
                    JObject jsonObj = JsonUtil.JsonToJObject(json);//Json转化为JObject对象
                    if ("SUCCESS".Equals((string)jsonObj["result"]) || "SUCCESS".Equals((string)jsonObj["Result"]))
                    {
                        var limitTime = Convert.ToDateTime((string)jsonObj["data"]);
                        if (limitTime != Convert.ToDateTime("1900-01-01 00:00:00"))
                        {
                            // Between 0 and 7 days left, the remaining days are rounded with
                            // Convert.ToInt32 and one is added: 3.4 days gives 3 + 1 = 4, 3.6 days
                            // gives 4 + 1 = 5, since ToInt32 rounds to nearest with halves to
                            // even.
                            if (limitTime.Subtract(DateTime.Now).TotalDays > 0 && limitTime.Subtract(DateTime.Now).TotalDays < 7)
                            {
                                int days = Convert.ToInt32(limitTime.Subtract(System.DateTime.Now).TotalDays) + 1;
                                var strMessage = "您购买的云平台服务有效期不足" + days.ToString() + "天，请尽快续费避免影响使用";
                                // One OEM application name gets a message with the OEM service
                                // phone number instead.
                                if (OemConfigHolder.IsOem() && POSInformation.ApplicationName == "常旺管家")
                                {
                                    strMessage = "您购买的云平台服务有效期不足" + days.ToString() + "天，请尽快联系客服续费或联系电话：" + OemConfigHolder.OemConfig.AppServiceCall;
                                }

                                this.BeginInvoke((Action)(() =>
                                {
                                    FrmNewConfirmDialog frm = new FrmNewConfirmDialog(true);
                                    frm.StartPosition = FormStartPosition.CenterScreen;
                                    frm.SetInit(strMessage, false);
                                    // OK on the reminder opens NewFrmAboutCongfig as a modal
                                    // dialog.
                                    if (frm.ShowDialog(this.FindParentForm()) == DialogResult.OK)
                                    {
                                        using (var family = new belbebex.wpos.App.POS.PosConfig.NewFrmAboutCongfig())
                                        {
                                            family.ShowDialog(this.FindParentForm());
                                        }
                                    }
                                    frm.Dispose();
                                }));
                            }
                            else if (limitTime.Subtract(DateTime.Now).TotalDays < 0)
                            {
                                // Expired: the dialog is posted, OK opens the management link,
                                // then expire is set and the application exits; the flag is set
                                // inside the posted callback.
                                this.BeginInvoke((Action)(() =>
                                {
                                    FrmNewConfirmDialog frm = new FrmNewConfirmDialog(true);
                                    frm.StartPosition = FormStartPosition.CenterScreen;
                                    frm.SetInit("您购买的云平台服务已到期，将无法登录！请到云平台续费。", false);
                                    var result = frm.ShowDialog(this.FindParentForm());
                                    frm.Dispose();
                                    if (result == DialogResult.OK)
                                    {
                                        Process.Start(POSInformation.ManagementLinks);
                                    }
                                    expire = true;
                                    ContextHolder.App.Exit();
                                }));
                            }
                        }
                    }
                }));
            }
            catch (Exception e)
            {
                // Errors are logged at info level and the service counts as not expired.
                _log.Info("临近到期接口：" + e);
            }
            return expire;
        }

        /// <summary>
        /// 启动初始化线程，用于初始化AI和NFC等
        /// </summary>
        private void StartInitDataThread()
        {
            // Controls are locked before the alive check, so a duplicate call still locks them;
            // the running task unlocks them when it ends.
            ToggleScreenState(false);
            if (_initDataTread != null && _initDataTread.IsAlive)
            {
                _log.Warn("InitDataTread has started");
                return;
            }
            // A new thread is made when the old one is null or has already been started, since a
            // Thread cannot start twice.
            if (_initDataTread == null || (_initDataTread.ThreadState & System.Threading.ThreadState.Unstarted) == 0)
            {
                _initDataTread = new Thread(InitDataTask) { IsBackground = true };
            }
            _initDataTread.Start();
        }

        /// <summary>
        /// 执行初始化数据任务
        /// </summary>
        private void InitDataTask()
        {
            // Same guard pattern as DownloadDataTask without fetching tables: AI, NFC, parameter
            // table init, key exchange, then uploading the current settings with SetRedis, the
            // counterpart of the GetRedis restore in a first download.
            ucLogin.ucScanLogin1.PosInDownLoad = true;
            try
            {
                lock (_initDataTaskLocker)
                {
                    if (_initDataTaskStarted)
                    {
                        _log.WarnFormat("InitDataTask has started, current thread id={0}",
                            Thread.CurrentThread.ManagedThreadId);
                        return;
                    }

                    _initDataTaskStarted = true;
                }
                _log.DebugFormat("InitDataTask start, current thread id={0}", Thread.CurrentThread.ManagedThreadId);
                // errMsg collects the AI or overall failure and is alerted once in finally, after
                // the overlay closes.
                var errMsg = string.Empty;
                try
                {
                    BeginInvoke(new Action(() =>
                    {
                        ucLogin.BtnSubmitText = "正在初始化";
                        ucLogin.BtnSubmitEnabled = false;
                    }));
                    UpdateText("正在初始化");
                    Thread.Sleep(100);
                    try
                    {
                        // AI failure only records the message; NFC and the rest still run.
                        InitAi();
                    }
                    catch
                    {
                        errMsg = "AI初始化失败";
                    }
                    InitAliNFC();

                    if (CurrUserLogin.CurrReadAllOpt == null)
                    {
                        CurrUserLogin.CurrReadAllOpt = new ReadAllOpt();
                    }
                    ReadAllOpt.InitParamtable(FindForm());

                    UpdateText("上传配置信息");
                    var rsaJson = PosApi.Rsa().JsonToJObject();
                    if ((string)rsaJson["Result"] == "SUCCESS")
                    {
                        string exponent = (string)rsaJson["exponent"];
                        string modulus = (string)rsaJson["modulus"];
                        rsaJson = PosApi.Aes(CurrUserLogin.PosTenantCode, CurrUserLogin.PosCode, exponent,
                            modulus).JsonToJObject();
                        if ((string)rsaJson["Result"] == "SUCCESS")
                        {
                            CurrUserLogin.SecretKey = RSAPrivateKeyCrypto.Decrypt((string)rsaJson["Data"], exponent,
                                modulus);
                        }
                        else
                        {
                            _log.Debug("获取公钥授权失败！");
                        }
                    }
                    else
                    {
                        _log.Error("获取 RSA 密钥失败！");
                    }

                    // Current settings are converted and sent to the server as the cloud
                    // configuration.
                    PosApi.SetRedis(PosConvert.ConvertToConfig());
                }
                catch (Exception e)
                {
                    _log.Error("InitDataTask 错误", e);
                    errMsg = "数据初始化失败";
                }
                finally
                {
                    // finally always restores the button, unlocks the screen and clears the
                    // started flag, even after an error.
                    _log.DebugFormat("InitDataTask end, current thread id={0}", Thread.CurrentThread.ManagedThreadId);
                    Thread.Sleep(200);
                    UpdateText("系统初始化完成，请登录");
                    UpdateText("");

                    BeginInvoke(new Action(() =>
                    {
                        ucLogin.BtnSubmitEnabled = true;
                        ucLogin.BtnSubmitText = "登录";
                    }));
                    ToggleScreenState(true);
                    FindParentForm()?.CloseLoading();

                    if (!string.IsNullOrWhiteSpace(errMsg))
                    {
                        FindParentForm()?.Alert(errMsg);
                    }

                    lock (_initDataTaskLocker)
                    {
                        _initDataTaskStarted = false;
                    }
                }
            }
            finally
            {
                ucLogin.ucScanLogin1.PosInDownLoad = false;
            }
        }

        /// <summary>
        /// 切换登录状态
        /// </summary>
        public void ToggleScreenState(bool isAfter)
        {
            // false locks the login controls and the close/switch labels during loading; true
            // unlocks them and closes the loading spinner. Returns early while the control or the
            // close label has no handle.
            if (IsDisposed || !IsHandleCreated)
            {
                return;
            }

            this.BeginInvoke(new Action(() =>
            {
                ucLogin.FirstLoginVisible = isAfter;
                ucLogin.BtnQuickLoginEnabled = isAfter;
                ucLogin.BtnNormalLoginEnabled = isAfter;
            }));

            if (lblClose.IsDisposed || !lblClose.IsHandleCreated)
            {
                return;
            }

            LblCloseEnabled = isAfter;
            LblSwitchModeEnabled = isAfter;

            // A remembered account is put in the username field; quick mode then focuses the
            // password.
            if (!string.IsNullOrEmpty(CurrUserLogin.CurrReadAllOpt.PosOptPrm.RememberLoginAccount))
            {
                ucLogin.UserName = CurrUserLogin.CurrReadAllOpt.PosOptPrm.RememberLoginAccount;
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsQuickLoginMode == 1)
                {
                    ucLogin.GetFocusPwd();
                }
            }
            if (isAfter)
            {
                this.BeginInvoke(new Action(() => { FrmHelper.GetInstance().LoadingClose(); }));//关闭转圈
            }
        }

        #region 关闭或最小化

        /// <summary>
        /// 关闭
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Print in progress needs the user's OK on the confirm dialog; any other result keeps
            // the window open.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.inHandOverPrint)//正在打印交班，则需要提示并设置状态后再退出
            {
                using (var confirmDialog = new FrmNewConfirmDialog(true))
                {
                    confirmDialog.SetInit("正在打印交班数据，是否要继续退出？", true);
                    confirmDialog.ShowDialog(this.FindForm());
                    if (confirmDialog.DialogResult != DialogResult.OK)
                    {
                        return;
                    }
                }
            }

            // Host gets Cancel to close the login, then the AI camera is closed.
            HandleWindowDialogResultAction?.Invoke(DialogResult.Cancel);
            CloseAi();
        }

        /// <summary>
        /// 最小化
        /// </summary>
        private void btnMinimize_Click(object sender, EventArgs e)
        {
            MinWindowAction?.Invoke();
        }

        #endregion 关闭或最小化

        #region 创建桌面快捷方式

        /// <summary>
        /// 登录与 新用户注册
        /// </summary>
        private void lblSwitchMode_Click(object sender, EventArgs e)
        {
            // Each click flips between tenant registration and login; the Wi-Fi icon is hidden in
            // both states, and the scan registration image and tips show only on the login side.
            _isLoginMode = !_isLoginMode;
            if (!_isLoginMode)
            {
                picReg.Visible = false;
                picWiFi.Visible = false;
                scanPicTips.Visible = false;
                ShowTenantRegisterView();
                // Refresh repaints at once after the panel resize.
                this.Refresh();
            }
            else
            {
                picReg.Visible = true;
                picWiFi.Visible = false;
                scanPicTips.Visible = true;
                ShowNormalLoginView();
            }
        }

        /// <summary>
        /// 显示与隐藏 欢迎界面
        /// </summary>
        private void ShowNormalLoginView()
        {
            // Update tips come back only while IsFistOpen is still set.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsFistOpen)
            {
                pnlTips.Visible = true;
            }
            lblTips1.Text = "没有帐号？";
            lblSwitchMode.Text = "立即注册";
            // Restores pnlLeft to its designer width of 628 after the register view widened it to
            // 800.
            ucTenantRegister.Parent.Width = 628;
            ucTenantRegister.Visible = false;
            ucLogin.Visible = true;
            GetFocusDefault();
        }

        public void GetFocusDefault()
        {
            ucLogin.GetFocusDefault();
        }

        /// <summary>
        /// 展示商户注册界面
        /// </summary>
        private void ShowTenantRegisterView()
        {
            pnlTips.Visible = false;
            ucLogin.Visible = false;
            lblTips1.Text = "已有帐号？";
            lblSwitchMode.Text = "直接登录";

            // Location and then Left are both set; Left 40 wins, so the panel sits 40 px from the
            // left of the 800-px parent.
            ucTenantRegister.Location = new Point(80, 80);
            ucTenantRegister.Size = new Size(720, 329);
            ucTenantRegister.Visible = true;
            ucTenantRegister.Parent.Width = 800;
            ucTenantRegister.Left = 40;
            // Centers the panel vertically below the top bar: parent height 514, top bar 110 and
            // panel 329 give (514 − 110 − 329) / 2 + 110 = 37 + 110 = 147 with integer division.
            ucTenantRegister.Top = (ucTenantRegister.Parent.Height - this.pnlTopBtn.Height - ucTenantRegister.Height) / 2 + this.pnlTopBtn.Height;

            ucTenantRegister.GetFocusPhoneNumber();
        }

        /// <summary>
        /// 打开设备与参数配置
        /// </summary>
        private void btnHardwareAndParamsConfig_Click(object sender, EventArgs e)
        {
            HardwareAndParamsConfigClickedEventHandler?.Invoke(sender, e);
        }

        /// <summary>
        /// 创建桌面快捷方式
        /// </summary>
        private void lblCreateDesktopShortcut_Click(object sender, EventArgs e)
        {
            CreateDesktopShortcutClickedEventHandler?.Invoke(sender, e);
        }

        #endregion 创建桌面快捷方式

        private void InvokeMethod(Action action)
        {
            // Runs action synchronously on the UI thread through Invoke, or directly when already
            // there; nothing runs once the handle is gone or the control is disposed, and
            // exceptions are logged, not thrown.
            if (!IsHandleCreated || this.IsDisposed)
            {
                return;
            }

            try
            {
                if (InvokeRequired && !IsDisposed && IsHandleCreated)
                {
                    Invoke(new Action(() =>
                    {
                        action?.Invoke();
                    }));
                }
                else
                {
                    action?.Invoke();
                }
            }
            catch (Exception e)
            {
                _log.Error("NewLoginView InvokeMethod 报错", e);
            }
        }

        /// <summary>
        /// 初始化支付宝Nfc
        /// </summary>
        private void InitAliNFC()
        {
            try
            {
                // Runs only when the USB check found the reader, initializes only if the NFC
                // component is installed, and logs any error.
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.CanUseAliNFC)
                {
                    UpdateText("正在初始化支付宝NFC设备...", false);
                    if (belbebex.pos.driver.nfc.alipay.AbcpInvoker.IsAbcpInstalled())//如果安装了alipay nfc
                    {
                        belbebex.pos.driver.nfc.alipay.AbcpInvoker.AbcpInit();//扫描设备--初始化
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Error($"NewloginView[InitAliNFC]->{ex}");
            }
        }

        /// <summary>
        /// 初始化ai摄像头
        /// </summary>
        private bool InitAi()
        {
            try
            {
                // Needs an activation code and a device not in launch-table mode; platform "OS"
                // loads the os driver, any other value the wm driver.
                if (!string.IsNullOrEmpty(CurrUserLogin.CurrReadAllOpt.PosOptPrm.AI_ActivationCode) && !CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
                {
                    UpdateText("正在初始化AI...", false);
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.AI_Platform != "OS")
                    {
                        AiDriverManager.LoadAiDriver("wm");
                    }
                    else
                    {
                        AiDriverManager.LoadAiDriver("os");
                    }

                    _pluAi = AiDriverManager.GetPluAi();
                    try
                    {
                        // Serial check with the activation code; a failure returns false without
                        // opening the camera.
                        _pluAi.VerifySn(CurrUserLogin.CurrReadAllOpt.PosOptPrm.AI_ActivationCode);
                    }
                    catch (Exception e)
                    {
                        _log.Error("InitAi 错误", e);
                        // Codes -4005 or -4007 in the error text: report the unbind to the server,
                        // alert, and clear the code in memory and in the AiSnNo option. The OS
                        // platform does the same for any verify error, so both blocks can run.
                        if (e.ToString().Contains("-4005") || e.ToString().Contains("-4007"))//激活码被解绑了
                        {
                            PosApi.saveActivateInfo(CurrUserLogin.CurrReadAllOpt.PosOptPrm.AI_ActivationCode, "true", CurrUserLogin.CurrReadAllOpt.PosOptPrm.AI_Platform);
                            Alert($"激活码：{CurrUserLogin.CurrReadAllOpt.PosOptPrm.AI_ActivationCode}已在后台解绑，请重新激活");
                            CurrUserLogin.CurrReadAllOpt.PosOptPrm.AI_ActivationCode = "";
                            _posConfigBc.SaveOpt("AiSnNo", "");
                        }
                        if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.AI_Platform == "OS")//os平台版本激活有问题
                        {
                            PosApi.saveActivateInfo(CurrUserLogin.CurrReadAllOpt.PosOptPrm.AI_ActivationCode, "true", CurrUserLogin.CurrReadAllOpt.PosOptPrm.AI_Platform);
                            Alert($"激活码：{CurrUserLogin.CurrReadAllOpt.PosOptPrm.AI_ActivationCode}激活状态有误{e.Message}");
                            CurrUserLogin.CurrReadAllOpt.PosOptPrm.AI_ActivationCode = "";
                            _posConfigBc.SaveOpt("AiSnNo", "");
                        }
                        return false;
                    }

                    try
                    {
                        // Camera open failure alerts, but InitAi still returns true.
                        if (AiDriverManager.GetPluAi().Open("0"))
                        {
                            UpdateText("初始化AI成功...", false);
                        }
                    }
                    catch (Exception e)
                    {
                        _log.Error("InitAi 错误", e);
                        Alert("初始化失败，摄像头未打开: " + e.Message);
                    }
                    //开启局域网学习
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.AI_Platform == "OS" && CurrUserLogin.CurrReadAllOpt.PosOptPrm.AI_SynchronousLANLearning == 1)
                    {
                        // LAN learning share starts only on the OS platform with sync set to 1.
                        try
                        {
                            if (!AiDriverManager.GetPluAi().StartShareData())
                            {
                                Alert("开启局域网同步失败");
                            }
                        }
                        catch (Exception ex)
                        {
                            _log.Error("开启局域网同步失败", ex);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Error($"NewloginView->{ex}");
                // Unexpected errors are logged and rethrown; every caller catches them and alerts.
                throw;
            }
            return true;
        }

        /// <summary>
        /// 关闭AI摄像头
        /// </summary>
        private void CloseAi()
        {
            try
            {
                // Closes the recognizer only when an activation code is set and InitAi created
                // one.
                if (!string.IsNullOrEmpty(CurrUserLogin.CurrReadAllOpt.PosOptPrm.AI_ActivationCode))
                {
                    _pluAi?.Close();
                }
            }
            catch (Exception e)
            {
                _log.Error("AI 关闭失败", e);
            }
        }

        /// <summary>
        /// 查找父级Form
        /// </summary>
        /// <returns></returns>
        private Form FindParentForm()
        {
            // FindForm walks up the parents and returns null before the view sits on a form; that
            // case is logged and callers check for null.
            var frm = FindForm();
            if (frm == null)
            {
                _log.Error("The form of this component is not found");
                return null;
            }

            return frm;
        }

        private void picReg_Click(object sender, EventArgs e)
        {
            ScanRegisterEventHandler?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// 扫码激活成功
        /// </summary>
        public void ScanRegSuccess(string json, string deviceCode)
        {
            // Public entry after scan activation. Ignored while submit is disabled, forces normal
            // login mode 0, completes registration, then downloads and logs in the first local
            // employee on the captured context.
            _log.Info("扫码注册成功，进行下一步");
            if (!ucLogin.BtnSubmitEnabled) return;
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsQuickLoginMode = 0;
            var errMsg = _loginController.AfterScanRegSuccess(json, deviceCode);

            if (string.IsNullOrEmpty(errMsg))
            {
                TaskEx.LogExceptions(Task.Factory.StartNew(() => DownloadDataTask()).ContinueWith(x =>
                {
                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsFirstLogin = true;
                    _posConfigBc.SaveOpt("IsFirstLogin", "1");
                    if (ScanLogin(ServiceLocator.SystemSettings.ProxyInfo.Tenant))
                    {
                        _log.Info("POS注册后的初始化结束");
                    }
                }, TaskScheduler.FromCurrentSynchronizationContext()));
            }
            else
            {
                if (errMsg != "取消注册")
                {
                    Alert(errMsg);
                }
                else
                {
                    _log.Info("用户取消注册");
                }
            }
        }

        private void pnlTopBtn_SizeChanged(object sender, EventArgs e)
        {
            // Centers both labels horizontally: parent width 628 and the 366-px notice label give
            // Left = (628 − 366) / 2 = 131.
            lblNoRegTips.Left = (lblNoRegTips.Parent.Width - lblNoRegTips.Width) / 2;
            lblMachNoTips.Left = (lblMachNoTips.Parent.Width - lblMachNoTips.Width) / 2;
        }

        /// <summary>
        /// 线上线下切换回调函数
        /// </summary>
        /// <param name="isOnline">true 线上; false 线下</param>
        private void SwitchAppOnline(bool isOnline, bool isByHand = false)
        {
            // Callback from the network popup. Offline forces both connection flags false with
            // offline status texts; online re-runs both checks. The Wi-Fi icon is refreshed either
            // way.
            if (!isOnline)
            {
                CurrUserLogin.CurrReadAllOpt.ConnectConfig.WebConnect = "离线运行";
                CurrUserLogin.CurrReadAllOpt.ConnectConfig.YunConnect = "云服务访问暂停";
                CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsWebConnect = false;
                CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect = false;
            }
            else
            {
                checkYunAndWebServerStatus.CheckWebConnectStatus();
                checkYunAndWebServerStatus.CheckYunServeStatus();
            }
            RefreshWiFiPicStatus();
        }

        private void WindowsNetworkConnection(object sender, EventArgs e)
        {
            // Hover and click both rebuild the popup; the previous one is disposed so only one
            // exists at a time.
            if (topControlView != null)
            {
                topControlView.Dispose();
                topControlView = null;
            }
            topControlView = new NewTopControView(true, this.FindForm());
            topControlView.CallBackSwitchOnline = SwitchAppOnline;
            topControlView.btnExchange.RightSelected = CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsOnlineMode;

            // Placed just below the Wi-Fi icon, shifted right by pnlPic's width minus 150 px.
            topControlView.Location = new Point(this.picWiFi.Left + this.pnlPic.Width - 150, this.picWiFi.Top + this.picWiFi.Height);
            // Missing status text falls back to an error text.
            topControlView.labWifi.Text = CurrUserLogin.CurrReadAllOpt.ConnectConfig.WebConnect ?? "网络连接异常";
            topControlView.labYun.Text = CurrUserLogin.CurrReadAllOpt.ConnectConfig.YunConnect ?? "云服务访问异常";
            topControlView.Show(this);
        }

        private void RefreshWiFiPicStatus()
        {
            // Picks one of four images by theme (default or dark) and cloud connection, and sets
            // it on the icon's thread.
            Image img = null;
            //根据IsYunConnect切换图片，注意判断当前主题色，黑白不同 CurrReadAllOpt.PosOptPrm.ThemeColor_Effect
            if (ThemeHelper.Str2ThemeColorEnum(CurrUserLogin.CurrReadAllOpt.PosOptPrm.ThemeColor_Effect) == ThemeColorEnum.Default)
            {
                img = CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect ? Properties.Resources.wifi_白_默认 : Properties.Resources.wifi_白_默认_断网;
            }
            else
            {
                img = CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect ? Properties.Resources.wifi_黑_默认 : Properties.Resources.wifi_黑_默认_断网;
            }
            if (picWiFi.InvokeRequired)
            {
                picWiFi.InvokeAndClose(new Action(() => { picWiFi.Image = img; }));
                return;
            }
            picWiFi.Image = img;
        }

        private void picWiFi_Click(object sender, EventArgs e)
        {
            WindowsNetworkConnection(sender, e);
        }

        private void picWiFi_MouseHover(object sender, EventArgs e)
        {
            WindowsNetworkConnection(sender, e);
        }

        private void picWiFi_MouseLeave(object sender, EventArgs e)
        {
            // Leaving the icon restores the non-hover image.
            RefreshWiFiPicStatus();
        }

        private void picWiFi_MouseMove(object sender, MouseEventArgs e)
        {
            // Hover variants of the same four-way choice, set directly since mouse events arrive
            // on the UI thread.
            if (ThemeHelper.Str2ThemeColorEnum(CurrUserLogin.CurrReadAllOpt.PosOptPrm.ThemeColor_Effect) == ThemeColorEnum.Default)
            {
                picWiFi.Image = CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect ? Properties.Resources.wifi_白_悬停 : Properties.Resources.wifi_白_悬停_断网;
            }
            else
            {
                picWiFi.Image = CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect ? Properties.Resources.wifi_黑_悬停 : Properties.Resources.wifi_黑_悬停_断网; ;
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Runs every 20 s (timer interval 20000 ms) on the UI thread; only registered devices
            // check web and cloud status and update the icon, and errors are logged.
            try
            {
                if (CurrUserLogin.IsRegistered)
                {
                    checkYunAndWebServerStatus.CheckWebConnectStatus();
                    checkYunAndWebServerStatus.CheckYunServeStatus();
                    RefreshWiFiPicStatus();
                }
            }
            catch (Exception ex)
            {
                _log.Error("定时检测网络状态出错。", ex);
            }
        }
    }
}
