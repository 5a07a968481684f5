/*
 * Runs a POS login and first-run setup screen with two modes: scanning a QR code that a phone app
 * confirms, or typing a merchant code, an employee number and a password. A foreground polling
 * thread asks the server every three seconds about the current QR id. Depending on the status it
 * gets back, it shows the confirm page, the success page or a fresh code; the OK button then
 * activates the terminal, registers it or signs in. Registration and later starts run
 * DownloadDataTask, which pulls the base tables into the local store, restores configuration,
 * starts the AI driver and reports progress through UpdateText on a loading overlay of the parent
 * form. The static CurrUserLogin settings hold the shared state, and the _isContinue, _isLogin and
 * _isCancel flags coordinate the polling thread with the UI handlers. The download, init and
 * helper routines each turn away overlapping runs with a started flag kept under a lock.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using log4net;
using Newtonsoft.Json.Linq;
using belbebex.core.ai.api;
using belbebex.core.extension;
using belbebex.core.oem;
using belbebex.pos.constant;
using belbebex.pos.context;
using belbebex.pos.extension;
using belbebex.pos.goods.models;
using belbebex.pos.model.cashierdb;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.product;
using belbebex.pos.settings.user;
using belbebex.pos.utils;
using belbebex.pos.web.token;
using belbebex.wpos.App.POS.PosConfig;
using belbebex.pos.ui.Forms;
using belbebex.wpos.App.Components.CommonControl;
using belbebex.wpos.App.Components.FrmCommonUtil;
using belbebex.wpos.App.Components.PosConfig;
using belbebex.wpos.App.Components.PosConfig.PosConfigUtil;
using belbebex.wpos.App.Components.PosConfig.PosConfigUtil.DoubleScreenModel;
using belbebex.wpos.App.Components.PosLogin.Controller;
using belbebex.wpos.App.Components.PosMain;
using belbebex.wpos.App.Components.PosPrintUtil.PosPrintClassApi;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.Components.PosWeb.Models;
using belbebex.wpos.App.Components.PosWeb.Util.DownloadData;
using belbebex.pos.models;

namespace belbebex.wpos.App.Components.PosLogin.View
{
    /// <summary>
    /// Hosted inside a parent form, which subscribes to HandleWindowDialogResultAction,
    /// DownloadFinished and the two events. ParentForm_FormClosing is public with a FormClosing
    /// signature so the host can attach it and let the worker threads end before the form goes.
    /// </summary>
    public class UCLoginShouQianBa : System.Windows.Forms.UserControl
    {
        private static readonly ILog _log = LogManager.GetLogger(typeof(UCLoginShouQianBa));
        /// <summary>
        /// One controller per control instance; LoginOldWay reads its LoginState right after
        /// calling CrBack on it, so the two calls must stay in that order.
        /// </summary>
        private LoginController loginController = new LoginController();
        /// <summary>
        /// Static, so every instance of this control shares one lock. queryQRCode holds it for a
        /// whole poll, including any modal message it shows, and the recursive call in case 5
        /// re-enters it on the same thread.
        /// </summary>
        private static object _obj = new object();

        /// <summary>
        /// Overwritten from external_user_id on every successful poll, with 0 as the fallback
        /// argument; scan-mode QuickLogin and PosRegister send whatever the latest poll left here.
        /// </summary>
        private long _userId;
        /// <summary>
        /// Id of the QR code on screen. GetQRCode replaces it only when the server answers with
        /// success, which is what lets case 5 of queryQRCode tell whether a fresh code really
        /// arrived.
        /// </summary>
        private string _qrId = string.Empty;
        private string _qrContent = string.Empty;
        /// <summary>
        /// Set by ParentForm_FormClosing; the polling loop checks it once per pass and ends when it
        /// is true.
        /// </summary>
        private bool _isCancel = false;
        private Thread _thread = null;
        /// <summary>
        /// Gates polling. It goes false when the confirm page, the success page or password mode is
        /// shown, and true again after Activate succeeds, after a cancelled activation and on
        /// returning to scan mode.
        /// </summary>
        private bool _isContinue = true;
        /// <summary>
        /// Becomes true on polling status 3 or 4. From then on OK in scan mode registers or
        /// quick-logs in instead of calling Activate.
        /// </summary>
        private bool _isLogin = false;
        /// <summary>
        /// Device identifier returned by loginController.GetMacAddress in Load; sent with the QR
        /// request, with registration and with scan-mode login.
        /// </summary>
        private string _deviceCode = string.Empty;

        /// <summary>
        /// Created in Load, not in the constructor, so it stays null until the control has loaded;
        /// every option write in this class runs after that point.
        /// </summary>
        private PosConfigBC _posConfigBc;

        /// <summary>
        /// Assigned only by InitAi and closed by CloseAi, so it is null when no activation code was
        /// configured.
        /// </summary>
        private IPluAi _pluAi;

        /// <summary>
        /// Static and shared by all instances; used only to delete local goods when the branch's
        /// goods-source flag changes during a download.
        /// </summary>
        private static readonly PosWebBC _posWebBc = new PosWebBC();
        /// <summary>
        /// Non-deleted goods collected on incremental downloads. A non-empty list makes the
        /// local-config branch of DownloadDataTask pass the downloaded goods to InsertChudaGoods.
        /// </summary>
        private List<Item> _validUpdatedGoodsList = new List<Item>();
        /// <summary>
        /// Same as the goods list, but for packages, feeding the package call to InsertChudaGoods.
        /// </summary>
        private List<Package> _validUpdatedPackageList = new List<Package>();

        /// <summary>
        /// Invoked with Cancel by the close button and with OK after a successful LoginOldWay; what
        /// those results do is up to the host.
        /// </summary>
        public Action<DialogResult> HandleWindowDialogResultAction;

        /// <summary>
        /// One-shot callback. DownloadDataTask fires it with BeginInvoke and HelperTask calls it
        /// inline, and both clear the field afterwards, so each assignment runs at most once.
        /// </summary>
        public Action DownloadFinished;


        #region 更新数据相关属性、方法，事件，线程同步的东西

        /// <summary>
        /// Not readonly, because StartDownloadDataThread swaps in a new Thread once the old one has
        /// finished; a Thread object can be started only once.
        /// </summary>
        private Thread _downloadDataThread;
        /// <summary>
        /// The started flags are volatile and only changed under their lockers. They stop a second
        /// call from running while one is under way, for example a direct DownloadDataTask call
        /// from a registration task while the thread is running.
        /// </summary>
        private volatile bool _downloadStarted = false;
        private readonly object _downloadTaskLocker = new object();

        /// <summary>
        /// Started only from CancelUpdateEvent, after the download thread is aborted, to commit
        /// what was fetched and finish initialisation.
        /// </summary>
        private readonly Thread _helperThread;
        private volatile bool _helperTaskStarted = false;
        private readonly object _helperTaskLocker = new object();

        /// <summary>
        /// Runs InitDataTask instead of a full download when automatic data update is turned off.
        /// </summary>
        private readonly Thread _initDataTread;
        private volatile bool _initDataTaskStarted = false;
        private readonly object _initDataTaskLocker = new object();

        #endregion

        /// <summary>
        /// Creates the three worker threads without starting them. All three are background
        /// threads, so they don't keep the process alive; Load and the cancel handler decide which
        /// one starts.
        /// </summary>
        public UCLoginShouQianBa()
        {
            InitializeComponent();
            SetTheme();
            this._initDataTread = new Thread(InitDataTask) {IsBackground = true};
            this._downloadDataThread = new Thread(DownloadDataTask) {IsBackground = true};
            this._helperThread = new Thread(HelperTask) {IsBackground = true};
        }

        /// <summary>
        /// 设置界面风格
        /// </summary>
        private void SetTheme()
        {
        }

        /// <summary>
        /// Raised by the close button after the Cancel result has been passed on and the AI driver
        /// closed.
        /// </summary>
        public event EventHandler CancelEvent;

        /// <summary>
        /// Raised after a successful login, either from QuickLogin or from the password path of the
        /// OK handler.
        /// </summary>
        public event EventHandler LoginOrRegisterSuccess;

        /// <summary>
        /// The config helper and the device code are set up before the design-mode check, so they
        /// also exist in the designer; the QR request, the polling thread and the key handler are
        /// skipped there.
        /// </summary>
        private void UCLogin_Load(object sender, EventArgs e)
        {
            _posConfigBc = new PosConfigBC();
            _deviceCode = this.loginController.GetMacAddress();
            //免疫设计器模式
            if (this.Site != null && this.Site.DesignMode) return;

            //界面数据初始化
            InitializeData();
            //监听控件事件
            SetEvent();
        }

        /// <summary>
        /// Fetches a QR code on the UI thread, starts polling, and for a terminal that is already
        /// registered starts one of the data threads at once.
        /// </summary>
        private void InitializeData()
        {
            // Runs synchronously before the polling thread exists, so the first poll already has a
            // QR id whenever this request succeeded.
            GetQRCode();

            //启动定时器
            _thread = new Thread(() =>
            {
                // The thread is created without IsBackground, so it is a foreground thread and
                // runs until _isCancel is set or btnClose aborts it. Each pass queries once and
                // then sleeps 3000 ms; while _isContinue is false, both steps are skipped until a
                // handler sets it again.
                while (!_isCancel)
                {
                    if (_isContinue)
                    {
                        queryQRCode();
                    }

                    if (_isContinue)
                    {
                        Thread.Sleep(3000);
                    }
                }
            });
            _thread.Start();

            // A registered terminal starts loading immediately behind an overlay with no text. An
            // unregistered one waits until registration starts the download itself.
            if (CurrUserLogin.IsRegistered)
            {
                FrmHelper.GetInstance().LoadingShow(FindParentForm(), "", false, null);
                // With the no-auto-update option set to "YES", only the parameters, the AI driver
                // and the keys are initialised; any other value runs the whole base-data download.
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.NoAutoDataUpdate == "YES")
                {
                    StartInitDataThread();
                }
                else
                {
                    StartDownloadDataThread();
                }
            }

            // Clears the first-open flag both in the stored options and in memory, and only when
            // the running version equals the base version.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsFistOpen && POSInformation.Version == POSInformation.BaseVersion)
            {
                _posConfigBc.SaveOpt("IsFistOpen", "0");
                CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsFistOpen = false;
            }

            // Password mode was restored from settings, so the merchant code, shop name and last
            // employee are filled in before the user types.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsShouQianBaLoginMode == 1)
            {
                SetNormalLoginValue();
            }
        }

        /// <summary>
        /// 启动下载数据的线程
        /// </summary>
        public void StartDownloadDataThread()
        {
            // A live thread is left alone and only a warning is logged.
            if (_downloadDataThread.IsAlive)
            {
                _log.Warn("DownloadDataThread has started");
                return;
            }

            // A finished Thread can't be restarted, so a new one on the same method replaces it.
            // Even with a second start, DownloadDataTask's own started flag turns away a run that
            // overlaps one in progress.
            if (_downloadDataThread.ThreadState == System.Threading.ThreadState.Aborted || _downloadDataThread.ThreadState == System.Threading.ThreadState.Stopped)
            {
                _downloadDataThread = null;
                _downloadDataThread = new Thread(DownloadDataTask) { IsBackground = true };
            }
            _downloadDataThread.Start();
        }

        private void SetEvent()
        {
            // Enter in the password box submits exactly like the OK button.
            txtPwd.KeyDown += TxtPwd_KeyDown;
        }

        private void TxtPwd_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Passes null sender and args, which btnOk_BtnClick never reads.
                btnOk_BtnClick(null, null);
            }
        }

        /// <summary>
        /// Blocks the UI thread with Join until the background threads end, so closing the form can
        /// wait for a whole download. While waiting for the download thread, messages are pumped so
        /// its Invoke calls are processed; an Invoke from the other threads during their wait cannot be.
        /// </summary>
        public void ParentForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only asks the polling loop to stop; the polling thread is not joined here.
            _isCancel = true;

            if (this._downloadDataThread != null && this._downloadDataThread.IsAlive)
            {
                _log.InfoFormat("Waiting DownloadDataThread end, state={0}", _downloadDataThread.ThreadState);
                while (!this._downloadDataThread.Join(100))
                {
                    Application.DoEvents();
                }
            }
            else if (this._downloadDataThread?.ThreadState == System.Threading.ThreadState.WaitSleepJoin)
            {
                _log.InfoFormat("Interrupt DownloadDataThread, state={0}", _downloadDataThread.ThreadState);
                this._downloadDataThread?.Interrupt();
            }

            if (this._helperThread != null && this._helperThread.IsAlive)
            {
                _log.InfoFormat("Waiting HelperThread end, state={0}", _helperThread.ThreadState);
                this._helperThread.Join();
            }
            else if (this._helperThread?.ThreadState == System.Threading.ThreadState.WaitSleepJoin)
            {
                this._helperThread.Interrupt();
            }

            if (this._initDataTread != null && this._initDataTread.IsAlive)
            {
                _log.InfoFormat("Waiting InitDataTread end, state={0}", _initDataTread.ThreadState);
                this._initDataTread.Join();
                // Returns right after joining the init thread, so the interrupt check below runs
                // only when that thread is not alive.
                return;
            }

            if (this._initDataTread?.ThreadState == System.Threading.ThreadState.WaitSleepJoin)
            {
                _log.InfoFormat("Interrupt InitDataTread, state={0}", this._initDataTread?.ThreadState);
                this._initDataTread?.Interrupt();
            }
        }

        /// <summary>
        /// Requests a QR code for this device and draws it into pnlPicQRCode. A failed reply
        /// returns early and any exception is swallowed, so _qrId, _qrContent and the picture keep
        /// their old values.
        /// </summary>
        private void GetQRCode()
        {
            try
            {
                JObject jo = JsonUtil.JsonToJObject(PosApi.GenerateQRCode(_deviceCode));
                // isSuccess is compared as upper-cased text, so a JSON true and the string "true"
                // in any case both pass. A missing key or a null parse result throws and ends in
                // the empty catch.
                if (((object)jo["isSuccess"]).ToString().ToUpper().Equals("TRUE"))
                {
                    _qrContent = ((object)jo["data"]["qr_content"]).ToString();
                    _qrId = ((object)jo["data"]["qr_id"]).ToString();
                }
                else
                {
                    return;
                }
                // Empty content leaves the previous image in place; 7 is passed straight to
                // CreateQRCode_Advanced together with black on white.
                if (!string.IsNullOrEmpty(_qrContent))
                {
                    Bitmap bitmap = PosPrintBitmap.CreateQRCode_Advanced(_qrContent, Color.Black, Color.White, 7);
                    pnlPicQRCode.BackgroundImage = bitmap;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Polls the activation state of _qrId and drives the screen. It runs on the polling
        /// thread. Exceptions are logged, and the loop tries again on its next poll.
        /// </summary>
        private void queryQRCode()
        {
            lock (_obj)
            {
                try
                {
                string response = PosApi.QueryQRCode(_qrId);
                _log.Debug("queryQRCode接口已返回");
                JObject jo = JsonUtil.JsonToJObject(response);
                // Replies that are not successful are ignored, so polling simply goes on with the
                // same QR id.
                if (((object)jo["isSuccess"]).ToString().ToUpper().Equals("TRUE"))
                {
                    // A status that matches none of the cases, 0 included, changes nothing, and
                    // polling continues.
                    int status = DataExtensions.Obj2Int(jo["data"]["status"], 0);
                    string storeName = (string)jo["data"]["store_name"];
                    string cashRegisterName = (string)jo["data"]["cash_register_name"];
                    _userId = DataExtensions.Obj2Int(jo["data"]["external_user_id"], 0);
                    switch (status)
                    {
                        // Polling stops while the confirm page waits for OK or Cancel. OK calls
                        // Activate and turns polling back on; Cancel calls CancelActivate and does
                        // the same.
                        case 1:
                            _isContinue = false;
                            ShowActivatePage(storeName);
                            break;
                        // Marks the terminal as logged in and shows the success page. Registration
                        // credentials are built from this reply only if none exist yet, from
                        // device_id and terminal_key, with env_name left empty.
                        case 3:
                            _isContinue = false;
                            _isLogin = true;
                            ShowActivateSuccessPage(storeName, cashRegisterName);
                            if (TakenInfo.PosRegisterEd == null)
                            {
                                string client_id = (string)jo["data"]["device_id"];
                                string client_secret = (string)jo["data"]["terminal_key"];
                                string env_name = string.Empty;
                                //初始化
                                TakenInfo.PosRegisterEd =
                                    JsonUtil.JsonToObject<PosRegister>("{\"client_id\":\"" + client_id + "\",\"client_secret\":\"" +
                                                                  client_secret + "\",\"env_name\":\"" + env_name + "\"}");
                            }
                            break;
                        // Shows the same success page but, instead of building credentials, closes
                        // the loading overlay through DoSthInitData. _isLogin is set afterwards,
                        // so the next OK registers or quick-logs in.
                        case 4:
                            _isContinue = false;
                            ShowActivateSuccessPage(storeName, cashRegisterName);
                            //初始化数据
                            DoSthInitData();
                            _isLogin = true;
                            break;
                        // The QR code has expired. When a new one is fetched it is queried straight
                        // away; otherwise the loop tries again on its next poll. The lock is
                        // reentrant for the same thread, so the nested call does not deadlock.
                        case 5:
                            string oldQrId = _qrId;
                            GetQRCode();
                            if (_qrId != oldQrId)
                            {
                                queryQRCode();
                            }
                            break;
                        // Shows the failure reason modally from the polling thread while the lock
                        // is held. Polling stays on, so the status is asked again after the dialog
                        // closes and the 3 s sleep passes.
                        case 6:
                            ShowMessage("激活失败，原因：" + (string)jo["data"]["fail_message"]);
                            break;
                        default:
                            break;
                    }
                }
                }
                catch (Exception ex)
                {
                    _log.Error("queryQRCode 异常", ex);
                }
            }
        }

        /// <summary>
        /// Back to the QR view; OK and Cancel are hidden because they belong only to the confirm
        /// and success pages.
        /// </summary>
        private void ShowScanCodePage()
        {
            if (this.InvokeRequired)
            {
                this.InvokeAndClose(new Action(ShowScanCodePage));
            }
            else
            {
                lblMessage.Text = "请使用收钱吧app扫码激活登录";

                pnlScanCode.Visible = true;
                pnlPicQRCode.Visible = true;
                btnOk.Visible = false;
                btnCancel.Visible = false;
            }
        }
        /// <summary>
        /// Confirm page: hides the QR, places OK at y 283 at Cancel's x position and shows both
        /// buttons.
        /// </summary>
        private void ShowActivatePage(string storeName)
        {
            if (this.InvokeRequired)
            {
                this.InvokeAndClose(new Action<string>(ShowActivatePage), storeName);
            }
            else
            {
                lblMessage.Text = "是否确认激活“" + storeName + "”的收银机";

                pnlScanCode.Visible = false;
                pnlPicQRCode.Visible = false;
                btnOk.Location = new Point(btnCancel.Location.X, 283);
                btnOk.Size = new Size(260, 56);
                btnOk.BtnText = "确认";
                btnOk.Visible = true;
                btnCancel.Visible = true;
            }
        }
        /// <summary>
        /// Success page: shows the store and register names, moves OK lower to y 338 and hides
        /// Cancel, so OK is the only way forward.
        /// </summary>
        private void ShowActivateSuccessPage(string storeName, string cashRegisterName)
        {
            if (this.InvokeRequired)
            {
                this.InvokeAndClose(new Action<string, string>(ShowActivateSuccessPage), storeName, cashRegisterName);
            }
            else
            {
                lblMessage.Text = "激活成功";
                lblMessage.FontShape = belbebex.ui.metro.LabelFontShape.Bold;
                lblMessage.ForeColor = System.Drawing.Color.FromArgb(255, 152, 0);
                lblLoginInfo.Text = "所属门店：" + storeName + "\r\n收银机名称：" + cashRegisterName;
                pnlLoginInfo.Visible = true;
                btnOk.Location = new Point(btnCancel.Location.X, 338);
                btnOk.Size = new Size(260, 56);
                btnOk.BtnText = "确认";
                btnOk.Visible = true;
                btnCancel.Visible = false;

                pnlScanCode.Visible = false;
                pnlPicQRCode.Visible = false;
            }
        }

        /// <summary>
        /// Stops polling by aborting the poll thread rather than through _isCancel, reports Cancel
        /// to the host, closes the AI driver and then raises CancelEvent.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            _thread.Abort();
            HandleWindowDialogResultAction?.Invoke(DialogResult.Cancel);
            CloseAi();
            if (CancelEvent != null)
            {
                CancelEvent(sender, e);
            }
        }

        /// <summary>
        /// One Enter/OK handler for both modes. In scan mode it activates, registers or quick-logs
        /// in; in password mode it registers or signs in. Exceptions are logged and shown, and
        /// btnOk is enabled again.
        /// </summary>
        private void btnOk_BtnClick(object sender, EventArgs e)
        {
            try
            {
                _log.Info("进入 btnOk_BtnClick 方法");
                // Goes no further when CheckLocalTime fails; the log text says the local clock is
                // earlier than the last shift handover.
                if (!this.loginController.CheckLocalTime())
                {
                    _log.Info("本地当前时间早于上次交班时间,不允许进入。");
                    using (var confimrm = new FrmNewConfirmDialog(true, true, false))
                    {
                        confimrm.SetInit("本地当前时间早于上次交班时间，请检查。", false, false);
                        confimrm.ShowDialog(this.FindForm());
                    }

                    return;
                }

                // Scan mode. The branch depends on whether polling has already reached status 3 or
                // 4.
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsShouQianBaLoginMode == 0)
                {
                    if (this._isLogin)
                    {
                        // An unregistered terminal registers with the polled user id; PosRegister
                        // logs in on its own after the download. A false result, either an error
                        // or a cancel by the user, stops here.
                        if (!CurrUserLogin.IsRegistered)
                        {
                            if (!PosRegister())
                            {
                                return;
                            }
                        }
                        else
                        {
                            QuickLogin();
                        }
                    }
                    else
                    {
                        // Activation must succeed with data.status 1. Any other status, or a
                        // failed reply, shows the server's reason and leaves the confirm page up.
                        JObject jo = JsonUtil.JsonToJObject(PosApi.Activate(_qrId));
                        if (((object)jo["isSuccess"]).ToString().ToUpper().Equals("TRUE"))
                        {
                            if (DataExtensions.Obj2Int(jo["data"]["status"], 0) != 1)
                            {
                                ShowMessage("激活收银机失败，原因：" + ((object)jo["data"]["message"])?.ToString());
                                return;
                            }
                        }
                        else
                        {
                            ShowMessage("激活收银机失败，原因：" + ((object)jo["message"])?.ToString());
                            return;
                        }

                        // Shows the activation overlay and resumes polling, so a later poll moves
                        // on to status 3 or 4; the overlay is closed by DoSthInitData or by a data
                        // thread.
                        FrmHelper.GetInstance().LoadingShow(FindParentForm(), "正在激活", false, null);
                        _isContinue = true;
                    }
                }
                else
                {
                    // Password mode. btnOk.Enabled doubles as a busy flag, so a second Enter or
                    // click during a login is ignored until it is re-enabled.
                    if (!btnOk.Enabled)
                    {
                        return;
                    }
                    btnOk.Enabled = false;
                    if (CurrUserLogin.IsRegistered)
                    {
                        // A registered terminal validates the typed fields and logs in locally
                        // with the typed employee number and password.
                        if (CheckNormalLogin())
                        {
                            if (LoginOldWay(txtEmpNumber.Text, txtPwd.Text))
                            {
                                //登录成功
                                LoginOrRegisterSuccess?.Invoke(this, EventArgs.Empty);
                            }
                        }
                    }
                    else
                    {
                        // Registration needs only the merchant code and the password.
                        if (!CheckRegister())
                        {
                            btnOk.Enabled = true;
                            return;
                        }

                        _log.Info("POS注册成功");
                        string tenantCode = string.Empty;
                        string empCode = string.Empty;
                        string userName = string.Empty;
                        // A blank employee number uses the merchant code as the username and sets
                        // quick-login mode 1; otherwise the merchant and employee codes are sent
                        // and the mode is 0. Example: merchant "A1", employee blank gives userName
                        // "A1", with tenantCode and empCode empty.
                        if (string.IsNullOrEmpty(txtEmpNumber.Text))
                        {
                            userName = txtTenantCode.Text;
                            CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsQuickLoginMode = 1;
                        }
                        else
                        {
                            CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsQuickLoginMode = 0;
                            tenantCode = txtTenantCode.Text;
                            empCode = txtEmpNumber.Text;
                        }

                        // Returns an empty string on success, "取消注册" when the user cancels, and
                        // any other text is an error to show.
                        string loginbl = this.loginController.RegisterEntrance(tenantCode, empCode, txtPwd.Text, _deviceCode, userName, FindParentForm());
                        // On success the download runs on a pool task. The continuation then runs
                        // on the UI context captured here, because QuickLogin reads the text boxes
                        // and shows dialogs; it logs in with the quick-login mode set just above.
                        if (string.IsNullOrEmpty(loginbl))
                        {
                            // 因为首次启动可能会有 IDbConnection 共用的问题
                            Task.Factory.StartNew(() =>
                            {
                                // 重新恢复数据采集线程
                                DownloadDataTask();
                                return;
                            }).ContinueWith(t =>
                            {
                                //基础资料下载完毕后需要再次登录
                                if (this.QuickLogin())
                                {
                                    // The first-login flag is set in memory and stored only when
                                    // the quick login after the download succeeds; the version
                                    // report follows, and its failure is just logged.
                                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsFirstLogin = true;
                                    this._posConfigBc.SaveOpt("IsFirstLogin", "1");
                                    try
                                    {
                                        //上报版本
                                        PosApi.Version();
                                    }
                                    catch (Exception ex)
                                    {
                                        _log.Error("上报版本信息出错", ex);
                                    }

                                    _log.Info("POS注册后的初始化结束");
                                }
                            }, TaskScheduler.FromCurrentSynchronizationContext());
                        }
                        else if (loginbl != "取消注册")
                        {
                            FrmHelper.ShowOkDialog(this.FindForm(), loginbl, false);
                        }
                        else
                        {
                            _log.Info("用户取消注册");
                        }
                    }
                }
                // Re-enabled as soon as the download task is queued, not when it finishes.
                btnOk.Enabled = true;
            }
            catch (Exception ez)
            {
                _log.Error("btnOk_BtnClick 方法异常", ez);
                btnOk.Enabled = true;
                ShowMessage("登录失败：" + ez.Message);
            }
        }

        /// <summary>
        /// The merchant code is always required. A blank employee number fails only on a registered
        /// terminal, and a typed one requires a password. Example: registered, employee "12",
        /// password blank prompts for the password; unregistered with employee blank returns true
        /// without checking the password.
        /// </summary>
        private bool CheckNormalLogin()
        {
            if (string.IsNullOrEmpty(txtTenantCode.Text))
            {
                FrmHelper.ShowOkDialog(this.FindForm(), "请输入商户号", false);
                txtTenantCode.Focus();
                return false;
            }

            if (string.IsNullOrEmpty(txtEmpNumber.Text))
            {
                if (CurrUserLogin.IsRegistered)
                {
                    FrmHelper.ShowOkDialog(this.FindForm(), "请输入员工号", false);
                    txtEmpNumber.Focus();
                    return false;
                }
            }
            else if (string.IsNullOrEmpty(txtPwd.Text))
            {
                FrmHelper.ShowOkDialog(this.FindForm(), "请输入密码", false);
                txtPwd.Focus();
                return false;
            }
            return true;

        }

        /// <summary>
        /// Requires the merchant code and the password. The employee number is optional here
        /// because leaving it blank switches registration to username mode.
        /// </summary>
        private bool CheckRegister()
        {
            if (string.IsNullOrEmpty(txtTenantCode.Text))
            {
                FrmHelper.ShowOkDialog(this.FindForm(), "请输入商户号", false);
                txtTenantCode.Focus();
                return false;
            }

            if (string.IsNullOrEmpty(txtPwd.Text))
            {
                FrmHelper.ShowOkDialog(this.FindForm(), "请输入密码", false);
                txtPwd.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Refreshes and commits the Employee table first so the local staff list matches the
        /// server. It then logs in remotely and finishes through LoginOldWay with the matched
        /// employee's local code and password. Returns true only when that local login succeeds;
        /// exceptions are logged and give false.
        /// </summary>
        private bool QuickLogin()
        {
            try
            {
                _log.Info("开始快捷登录");
                DowloadBaseData.GetNewData("Employee", false);
                DowloadBaseData.CommitData(false);
                string response = string.Empty;
                // Scan mode logs in by the polled user id and the device code. Password mode posts
                // form-style arguments built from the settings and the text boxes.
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsShouQianBaLoginMode == 0)
                {
                    response = PosApi.LoginByPosUser(this._userId, this._deviceCode);
                }
                else
                {
                    var args = string.Empty;
                    // Mode 1 sends the merchant code as the username. Example: merchant "A1" and
                    // password "p" give username=A1&password=p, while mode 0 gives
                    // tenantCode=A1&empCode= plus the employee box, then &password=p.
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsQuickLoginMode == 1)
                    {
                        args = "username=" + CurrUserLogin.PosTenantCode + "&password=" + txtPwd.Text;
                    }
                    else
                    {
                        args = "tenantCode=" + CurrUserLogin.PosTenantCode + "&empCode=" + txtEmpNumber.Text + "&password=" + txtPwd.Text;
                    }
                    response = PosApi.Login(args);
                }

                JObject joResult = JsonUtil.JsonToJObject(response);
                if (joResult != null)
                {
                    if (DataExtensions.Obj2Bool(joResult["isSuccess"]))
                    {
                        JObject jodata = (JObject)joResult["data"];
                        if (jodata != null)
                        {
                            int userId = DataExtensions.Obj2Int(jodata["userId"], 0);
                            string resLoginName = DataExtensions.Obj2String(jodata["loginName"], "");
                            // The employee must match both the login name and the user id in the
                            // cached list. With no match, login stops with a
                            // not-staff-of-this-store message.
                            PosEmployee posEmployee = CurrUserLogin.CurrReadAllOpt.PosEmployeeList.FirstOrDefault(x => x.loginname == resLoginName && x.userid == userId);
                            if (posEmployee == null)
                            {
                                ShowMessage("该手机号不属于本店员工，请核实");
                                return false;
                            }
                            // The local login uses the employee's stored local password, not the
                            // one typed in the box.
                            var bl = LoginOldWay(posEmployee.code, posEmployee.passwordforlocal);
                            // The account name is saved only when it is non-empty; both branches
                            // raise LoginOrRegisterSuccess and return true.
                            if (bl && !string.IsNullOrEmpty(posEmployee.loginname))
                            {
                                loginController.SaveCurrLoginAccount(posEmployee.loginname);
                                LoginOrRegisterSuccess?.Invoke(this, EventArgs.Empty);
                                return true;
                            }
                            else if (bl)
                            {
                                LoginOrRegisterSuccess?.Invoke(this, EventArgs.Empty);
                                return true;
                            }
                        }
                        else
                        {
                            ShowMessage("登录失败");
                            return false;
                        }
                    }
                    else
                    {
                        // The error text may arrive under either message or Message, so both keys
                        // are tried.
                        string message = DataExtensions.Obj2String(joResult["message"], "");
                        if (string.IsNullOrEmpty(message))
                        {
                            message = DataExtensions.Obj2String(joResult["Message"], "");
                        }
                        // When not in cloud-connect mode, an isDisconNet reply replaces the text
                        // with a hint to use password login; otherwise the same kind of hint is
                        // appended on a new line.
                        if (!CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect)
                        {
                            if (DataExtensions.Obj2Bool(joResult["isDisconNet"]))
                            {
                                message = "快捷登录失败，请使用【普通登录】，当前可能处于断网状态，请检查网络设置";
                            }
                            else
                            {
                                message = message + Environment.NewLine + "当前可能处于断网状态，可以尝试使用普通登录";
                            }   
                        }

                        ShowMessage(message);
                        return false;
                    }
                }
                else
                {
                    // A null parse result shows a generic error and falls through to return false.
                    ShowMessage("未知错误");
                }
            }
            catch (Exception ex)
            {
                _log.Error("收钱吧登录异常", ex);
            }

            return false;
        }

        /// <summary>
        /// Registers with the polled user id and the device code. Returns true as soon as
        /// registration succeeds. The download, first-login flag, version report and quick login
        /// follow asynchronously, the last three on the UI context captured at this call.
        /// </summary>
        private bool PosRegister()
        {
            bool flag = false;
            string result = loginController.RegisterEntrance(_userId, _deviceCode);
            if (string.IsNullOrEmpty(result))
            {
                flag = true;
                _log.Info("POS注册成功");
                // 重新恢复数据采集线程
                Task.Factory.StartNew(() =>
                {
                    DownloadDataTask();
                }).ContinueWith(t =>
                {
                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsFirstLogin = true;
                    _posConfigBc.SaveOpt("IsFirstLogin", "1");
                    try
                    {
                        //上报版本
                        PosApi.Version();
                    }
                    catch (Exception ex)
                    {
                        _log.Error("上报版本信息出错", ex);
                    }
                    //自动登录
                    QuickLogin();
                }, TaskScheduler.FromCurrentSynchronizationContext());
            }
            else if (result != "取消注册")
            {
                ShowMessage(result);
            }
            return flag;
        }

        /// <summary>
        /// Checks the employee locally through CrBack and, on success, fills the current user and
        /// cashier rights, checks the user agreement and the service expiry, then reports OK to the
        /// host. message is "" on success; "1" to "4" map to fixed texts, and anything else is
        /// shown as it is.
        /// </summary>
        private bool LoginOldWay(string empNumber, string empPwd)
        {
            string message;
            PosEmployee employee = new PosEmployee();
            // Makes sure an option object exists before its settings are read below.
            if (CurrUserLogin.CurrReadAllOpt == null)
            {
                CurrUserLogin.CurrReadAllOpt = new ReadAllOpt();
            }
            CashierRight cashierRight = loginController.CrBack(empNumber, empPwd, out message, out employee, false);
            if (message == "")
            {
                //收银员登录成功，并且没有未完成交班信息
                if (loginController.LoginState == 0)
                {
                    CurrUserLogin.CurrentUserRight = cashierRight;

                    // A failure to reload the right info is logged, and the login goes on.
                    try
                    {
                        // Opens a fresh connection for this read, opens it only if the context
                        // left it closed, and disposes both afterwards.
                        using (var conn = ReadAllOpt.GetConnectionNew())
                        {
                            using (var dbContext = new CashierDataContext(conn))
                            {
                                if (dbContext.Connection.State == ConnectionState.Closed)
                                {
                                    dbContext.Connection.Open();
                                }
                                ReadAllOpt.ReadEmployeeRightInfo(dbContext);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        _log.Error("ReadEmployeeRightInfo 执行异常", ex);
                    }

                    // Without the float option the reserve is set to 0; with it, the cashier
                    // enters a float amount before login completes.
                    if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsUpStandbyGold)
                    {
                        if (ServiceLocator.CurrentUser == null)
                        {
                            ServiceLocator.CurrentUser = new UserInfo();
                        }
                        ServiceLocator.CurrentUser.Reserve = 0;
                        ServiceLocator.CurrentUser.LoginName = cashierRight.CashierCode;
                        ServiceLocator.CurrentUser.UserName = cashierRight.CashierName;
                        ServiceLocator.CurrentUser.Password = cashierRight.CashierPwd;
                        // The plain password is kept only in quick-login mode 1.
                        if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsQuickLoginMode == 1)
                        {
                            ServiceLocator.CurrentUser.OriginalPassword = empPwd;
                        }
                        ServiceLocator.CurrentUser.LoginTime = DateTime.Now;
                        CurrUserLogin.CurrentUserRight = cashierRight;
                        TradeProdBC.WritePosLog("用户：" + cashierRight.CashierCode + "-" + cashierRight.CashierName + "登录", "");
                        this.loginController.LoginBc.CashierLoginInfo(FindParentForm());
                        //验证用户协议
                        if (!VerifyUserProtocol())
                        {
                            return false;
                        }
                        limitDate();
                        HandleWindowDialogResultAction(DialogResult.OK);
                        return true;
                    }
                    else
                    {
                        // The dialog is created with mode 3, and the entered amount comes back in
                        // Tag as text and goes through Convert.ToDecimal. Cancelling skips the
                        // whole block and returns false.
                        FrmNewNumPutIn frmNewNumPutIn = new FrmNewNumPutIn(3);
                        DialogResult drNumPutIn = frmNewNumPutIn.ShowDialog(this.Parent.FindForm());
                        if (DialogResult.OK == drNumPutIn)
                        {
                            string cash = frmNewNumPutIn.Tag as string;
                            if (ServiceLocator.CurrentUser == null)
                            {
                                ServiceLocator.CurrentUser = new UserInfo();
                            }
                            ServiceLocator.CurrentUser.Reserve = Convert.ToDecimal(cash);
                            ServiceLocator.CurrentUser.LoginName = cashierRight.CashierCode;
                            ServiceLocator.CurrentUser.UserName = cashierRight.CashierName;
                            ServiceLocator.CurrentUser.Password = cashierRight.CashierPwd;
                            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsQuickLoginMode == 1)
                            {
                                ServiceLocator.CurrentUser.OriginalPassword = empPwd;
                            }
                            ServiceLocator.CurrentUser.LoginTime = DateTime.Now;
                            CurrUserLogin.CurrentUserRight = cashierRight;
                            string loginLog = "用户：" + cashierRight.CashierCode + "-" + cashierRight.CashierName + "登录";
                            string funcCode = "";
                            TradeProdBC.WritePosLog(loginLog, funcCode);
                            this.loginController.LoginBc.CashierLoginInfo(FindParentForm());
                            //验证用户协议
                            if (!VerifyUserProtocol())
                            {
                                return false;
                            }
                            limitDate();
                            HandleWindowDialogResultAction(DialogResult.OK);
                            return true;
                        }

                        if (frmNewNumPutIn != null)
                        {
                            frmNewNumPutIn.Dispose();
                        }
                    }
                }
                else
                {
                    // The branch for a nonzero LoginState updates the names, password and rights
                    // and writes the log, but leaves Reserve and LoginTime unchanged and asks for
                    // no float.
                    ServiceLocator.CurrentUser.LoginName = cashierRight.CashierCode;
                    ServiceLocator.CurrentUser.UserName = cashierRight.CashierName;
                    ServiceLocator.CurrentUser.Password = cashierRight.CashierPwd;
                    CurrUserLogin.CurrentUserRight = cashierRight;
                    string loginLog = "用户：" + cashierRight.CashierCode + "-" + cashierRight.CashierName + "登录";
                    string funcCode = "";
                    TradeProdBC.WritePosLog(loginLog, funcCode);
                    loginController.LoginBc.CashierLoginInfo(FindParentForm());
                    //验证用户协议
                    if (!VerifyUserProtocol())
                    {
                        return false;
                    }
                    limitDate();
                    HandleWindowDialogResultAction(DialogResult.OK);
                    return true;
                }
            }
            else if (message == "1")
            {
                ShowMessage("输入的用户不存在或已被删除，请重新输入");
            }
            else if (message == "2")
            {
                ShowMessage("您所输入的工号或密码错误，请重新输入");
            }
            else if (message == "3")
            {
                ShowMessage("该用户已被停用");
            }
            else if (message == "4")
            {
                // employee is CrBack's out value; when it is null, a generic handover text is
                // shown instead.
                if (employee != null)
                {
                    ShowMessage("工号：" + employee.code + "，姓名：" + employee.name + "，上次未正常完成交班，请完成交班！");
                }
                else
                {
                    ShowMessage("上次登录的收银员未正常完成交班，请完成交班！");
                }
            }
            else
            {
                ShowMessage(message);
            }

            return false;
        }

        /// <summary>
        /// 检查程序到期时间
        /// </summary>
        private void limitDate()
        {
            // The expiry request runs on the caller's thread. Parsing and dialogs run on the UI
            // thread through Invoke, which blocks the caller until they close.
            string json = PosApi.GetLimitDate();
            _log.Info("临近到期接口返回值：" + json);
            this.Invoke(new ThreadStart(delegate
            {
                var jObject = JsonUtil.JsonToJObject(json);
                if ("SUCCESS".Equals((string)jObject["result"]) || "SUCCESS".Equals((string)jObject["Result"]))
                {
                    // A date equal to the fixed placeholder in the code skips both expiry checks.
                    DateTime date = Convert.ToDateTime((string)jObject["data"]);
                    if (date != Convert.ToDateTime("1900-01-01 00:00:00"))
                    {
                        // Warns only when the days left are between 0 and 7. Example: 3.4 days
                        // rounds through Convert.ToInt32 to 3, and +1 shows 4; 2.5 rounds to even
                        // 2 and shows 3.
                        if (0 < date.Subtract(DateTime.Now).TotalDays)
                        {
                            if (date.Subtract(DateTime.Now).TotalDays < 7)
                            {
                                int totalDays = Convert.ToInt32(date.Subtract(DateTime.Now).TotalDays) + 1;
                                var frmNewConfirmDialog = new FrmNewConfirmDialog(true, true, false)
                                {
                                    StartPosition = FormStartPosition.CenterScreen
                                };

                                string message = "您购买的云平台服务有效期不足" + totalDays + "天，请尽快续费避免影响使用";
                                // OEM builds with one specific application name show the
                                // configured service phone number in place of the generic advice.
                                if (OemConfigHolder.IsOem() && POSInformation.ApplicationName == "常旺管家")
                                {
                                    message = "您购买的云平台服务有效期不足" + totalDays + "天，请尽快联系客服续费或联系电话：" + OemConfigHolder.OemConfig.AppServiceCall;
                                }
                                frmNewConfirmDialog.SetInit(message, false, false);
                                // OK on the warning opens the about/config dialog; the login
                                // continues either way.
                                if (DialogResult.OK == frmNewConfirmDialog.ShowDialog())
                                {
                                    NewFrmAboutCongfig newFrmAboutCongfig = new NewFrmAboutCongfig();
                                    newFrmAboutCongfig.ShowDialog(this.FindForm());
                                }
                            }
                        }
                        // An expired service ends the process with Environment.Exit(0) after the
                        // dialog, whether or not OK opened the management link.
                        if (date.Subtract(DateTime.Now).TotalDays < 0)
                        {
                            var frmNewConfirmDialog = new FrmNewConfirmDialog(true, true, false)
                            {
                                StartPosition = FormStartPosition.CenterScreen
                            };
                            frmNewConfirmDialog.SetInit("您购买的云平台服务已到期，将无法登录！请到云平台续费。", false, false);
                            if (DialogResult.OK == frmNewConfirmDialog.ShowDialog())
                            {
                                Process process = new Process();
                                process.StartInfo.FileName = POSInformation.ManagementLinks;
                                process.Start();
                            }
                            Environment.Exit(0);
                        }
                    }
                }
            }));
        }

        /// <summary>
        /// Runs action synchronously on the UI thread when called from elsewhere and the handle is
        /// alive; otherwise it runs inline. Exceptions from either path are logged and swallowed.
        /// </summary>
        private void InvokeMethod(Action action)
        {

            try
            {
                if (this.InvokeRequired && !this.IsDisposed && this.IsHandleCreated)
                {
                    this.Invoke(new Action(() =>
                    {
                        if (action != null)
                        {
                            action();
                        }
                    }));
                }
                else
                {
                    if (action != null)
                    {
                        action();
                    }
                }
            }
            catch (Exception ex)
            {

                _log.Error("NewLoginView 报错", ex);
            }
        }

        /// <summary>
        /// Returns true when the request fails, has no data, the versions already match or there is
        /// no content. Otherwise it shows the agreement and returns true only if the user accepts
        /// and the accept call succeeds.
        /// </summary>
        public bool VerifyUserProtocol()
        {
            // 验证用户协议
            FrmUserProtocol fup;
            var response = PosApi.GetUserProtocol();
            if (response.IsSuccess && response.Data != null)
            {
                var userProtocolData = response.Data;
                if (userProtocolData.UserProtocolVersion != userProtocolData.ProtocolVersion && userProtocolData.Content != null)
                {
                    fup = null;
                    // Synchronous, so fup is assigned and its dialog closed before the result is
                    // read. If the action threw, fup can stay null and the method returns false.
                    InvokeMethod(() =>
                    {
                        fup = new FrmUserProtocol();
                        fup.DataSource = response.Data;
                        fup.StartPosition = FormStartPosition.CenterParent;
                        fup.ShowDialog();
                    });
                    if (fup != null && fup.DialogResult == DialogResult.OK)
                    {
                        // 确认
                        var res = PosApi.AssentUserProtocol(response.Data.ProtocolVersion);
                        if (!res.IsSuccess)
                        {
                            ShowMessage(res.Message);
                            return false;
                        }
                        return true;
                    }
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Shows a modal confirm dialog owned by this control. From another thread it goes through
        /// Invoke, so the caller waits until the dialog is closed.
        /// </summary>
        private void ShowMessage(string message)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() =>
                {
                    using (var confimrm = new FrmNewConfirmDialog(true, true, false))
                    {
                        confimrm.SetInit(message, false, false);
                        confimrm.ShowDialog(this);
                    }
                }));
            }
            else
            {
                using (var confimrm = new FrmNewConfirmDialog(true, true, false))
                {
                    confimrm.SetInit(message, false, false);
                    confimrm.ShowDialog(this);
                }
            }

        }

        /// <summary>
        /// Cancels the pending activation. A data.status of 0, or a failed reply, shows the reason
        /// and keeps the confirm page; otherwise the QR view returns and polling resumes.
        /// </summary>
        private void btnCancel_BtnClick(object sender, EventArgs e)
        {
            JObject jo = JsonUtil.JsonToJObject(PosApi.CancelActivate(_qrId));
            if (((object)jo["isSuccess"]).ToString().ToUpper().Equals("TRUE"))
            {
                if (DataExtensions.Obj2Int(jo["data"]["status"], 0) == 0)
                {
                    ShowMessage("取消激活收银机失败，原因：" + ((object)jo["data"]["message"])?.ToString());
                    return;
                }
            }
            else
            {
                ShowMessage("取消激活收银机失败，原因：" + ((object)jo["message"])?.ToString());
                return;
            }

            ShowScanCodePage();
            _isContinue = true;
        }

        /// <summary>
        /// 设置双缓存
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                // Adds the extended-style bit to the base parameters each time the handle is
                // created, keeping the flags already there.
                CreateParams createParams = base.CreateParams;
                createParams.ExStyle |= 0x02000000;
                return createParams;
            }
        }

        /// <summary>
        /// Skips a live thread. Because the field is readonly, this is always the Thread object
        /// made in the constructor.
        /// </summary>
        private void StartInitDataThread()
        {
            if (_initDataTread.IsAlive)
            {
                _log.Warn("InitDataTread has started");
                return;
            }
            _initDataTread?.Start();
        }

        /// <summary>
        /// Light start-up for terminals with automatic update off: AI driver, parameter table, key
        /// exchange and config upload, with overlay text along the way. Errors are collected into
        /// one alert at the end, and finally closes the overlay and resets the started flag.
        /// </summary>
        private void InitDataTask()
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

            _log.DebugFormat("InitDataTask start, current thread id={0}",
                Thread.CurrentThread.ManagedThreadId);

            var errorMessage = string.Empty;

            try
            {
                this.UpdateText("正在初始化");
                Thread.Sleep(100);

                try
                {
                    this.InitAi();
                }
                catch
                {
                    errorMessage = "AI初始化失败";
                }

                //初始化系统参数
                if (CurrUserLogin.CurrReadAllOpt == null)
                {
                    CurrUserLogin.CurrReadAllOpt = new ReadAllOpt();
                }

                ReadAllOpt.InitParamtable(this.FindForm());

                this.UpdateText("上传配置信息");

                // Two-step key setup. The RSA reply carries exponent and modulus, the AES request
                // sends them with the tenant and POS codes, and the returned Data is decrypted
                // with the same pair into CurrUserLogin.SecretKey. A failure at either step is
                // only logged.
                JObject jOb = JsonUtil.JsonToJObject(PosApi.Rsa());
                if ((string)jOb["Result"] == "SUCCESS")
                {
                    string exponent = (string)jOb["exponent"];
                    string modulus = (string)jOb["modulus"];
                    //获取AES密钥秘文
                    jOb = JsonUtil.JsonToJObject(
                        PosApi.Aes(
                            CurrUserLogin.PosTenantCode,
                            CurrUserLogin.PosCode,
                            exponent,
                            modulus)
                    );
                    if ((string)jOb["Result"] == "SUCCESS")
                    {
                        //暂存AES密钥秘文
                        CurrUserLogin.SecretKey = RSAPrivateKeyCrypto.Decrypt((string)jOb["Data"], exponent, modulus);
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
                // Uploads the current configuration built by PosConvert, after the key exchange
                // whatever its outcome.
                PosApi.SetRedis(PosConvert.ConvertToConfig());
            }
            catch (Exception ex)
            {
                _log.Error("InitDataTask 错误", ex);
                errorMessage = "数据初始化失败";
            }
            finally
            {
                _log.DebugFormat("InitDataTask end, current thread id={0}", Thread.CurrentThread.ManagedThreadId);

                Thread.Sleep(200);
                // The second call passes an empty string, which UpdateText ignores, so the overlay
                // keeps the previous text until it is closed.
                this.UpdateText("系统初始化完成，请登录");
                this.UpdateText("");
                FindParentForm()?.CloseLoading();

                if (!string.IsNullOrWhiteSpace(errorMessage))
                {
                    FindParentForm()?.Alert(errorMessage);
                }

                lock (_initDataTaskLocker)
                {
                    _initDataTaskStarted = false;
                }
            }
        }

        private void DoSthInitData()
        {
            // Queued with BeginInvoke so the polling thread doesn't wait for the UI to close the
            // overlay.
            this.BeginInvoke(new Action(() =>
            {
                FrmHelper.GetInstance().LoadingClose();
            }));
        }

        /// <summary>
        /// Shows or updates the loading overlay on the parent form. Blank values do nothing, and a
        /// missing or disposed parent form skips the call. showCancel is passed through, with
        /// CancelUpdateEvent as the cancel handler.
        /// </summary>
        public void UpdateText(string value, bool showCancel = true)
        {
            var parentForm = FindParentForm();
            if (parentForm != null && !parentForm.IsDisposed)
            {
                if (parentForm.InvokeRequired)
                {
                    parentForm.Invoke(new Action(() =>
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
        }

        /// <summary>
        /// Does nothing without an activation code. Otherwise it loads the platform driver,
        /// verifies the code, opens the camera and, on the OS platform with LAN learning set to 1,
        /// starts sharing. Returns false only when verification fails; other errors are reported
        /// and init goes on, and anything thrown outside the inner handlers is logged and rethrown
        /// to the caller.
        /// </summary>
        private bool InitAi()
        {
            var retVal = true;
            try
            {
                //ai 初始化
                if (!string.IsNullOrEmpty(CurrUserLogin.CurrReadAllOpt.PosOptPrm.AI_ActivationCode))
                {
                    UpdateText("正在初始化AI...", false);
                    //AI接口有区分 windows 、 OS
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.AI_Platform != "OS")
                    {
                        AiDriverManager.LoadAiDriver("wm");
                    }
                    else
                    {
                        AiDriverManager.LoadAiDriver("os");
                    }

                    //AI接口
                    _pluAi = AiDriverManager.GetPluAi();

                    try
                    {
                        //检验激活码是否正确
                        _pluAi.VerifySn(CurrUserLogin.CurrReadAllOpt.PosOptPrm.AI_ActivationCode);
                    }
                    catch (Exception ex)
                    {
                        _log.Error("InitAi 错误", ex);
                        // When the exception text holds either listed code, the code is reported,
                        // then cleared in memory and in the AiSnNo option. On the OS platform the
                        // same happens for any verify error, so both blocks can run and show two
                        // messages.
                        if (ex.ToString().Contains("-4005") || ex.ToString().Contains("-4007"))
                        {
                            PosApi.saveActivateInfo(CurrUserLogin.CurrReadAllOpt.PosOptPrm.AI_ActivationCode, "true", CurrUserLogin.CurrReadAllOpt.PosOptPrm.AI_Platform);
                            ShowMessage("激活码：" + CurrUserLogin.CurrReadAllOpt.PosOptPrm.AI_ActivationCode + "已在后台解绑，请重新激活");
                            CurrUserLogin.CurrReadAllOpt.PosOptPrm.AI_ActivationCode = "";
                            this._posConfigBc.SaveOpt("AiSnNo", "");
                        }
                        if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.AI_Platform == "OS")
                        {
                            PosApi.saveActivateInfo(CurrUserLogin.CurrReadAllOpt.PosOptPrm.AI_ActivationCode, "true", CurrUserLogin.CurrReadAllOpt.PosOptPrm.AI_Platform);
                            ShowMessage("激活码：" + CurrUserLogin.CurrReadAllOpt.PosOptPrm.AI_ActivationCode + "激活状态有误" + ex.Message);
                            CurrUserLogin.CurrReadAllOpt.PosOptPrm.AI_ActivationCode = "";
                            this._posConfigBc.SaveOpt("AiSnNo", "");
                        }
                        return false;
                    }

                    try
                    {
                        // A failed camera open only shows a message; init continues to the LAN
                        // step.
                        if (AiDriverManager.GetPluAi().Open("0"))
                        {
                            UpdateText("初始化AI成功...", false);
                        }
                    }
                    catch (Exception ex)
                    {
                        _log.Error("InitAi 错误", ex);
                        ShowMessage("初始化失败，摄像头未打开: " + ex.Message); //AI 初始化 
                    }


                    // LAN sync is tried only on the OS platform with the option at 1; failures are
                    // shown or logged, not thrown.
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.AI_Platform == "OS")
                    {
                        if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.AI_SynchronousLANLearning == 1)
                        {
                            try
                            {
                                if (!AiDriverManager.GetPluAi().StartShareData())
                                {
                                    ShowMessage("开启局域网同步失败");
                                }
                            }
                            catch (Exception ex)
                            {
                                _log.Error("开启局域网同步失败", ex);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                _log.Error($"NewloginView->{e}");
                throw;
            }

            return retVal;
        }

        #region 数据采集线程

        /// <summary>
        /// Downloads base data table by table into DowloadBaseData, commits, loads the paged big
        /// tables, restores configuration, starts the AI driver and fires DownloadFinished. On a
        /// first run (a true) the overlay has no cancel button, config comes from the cloud backup
        /// when one exists, and the first-run flag is stored at the end. Errors are logged; finally
        /// closes the overlay and resets the started flag.
        /// </summary>
        private void DownloadDataTask()
        {
            // Returns at once if another run holds the flag, whether that run is on the dedicated
            // thread or in a registration task.
            lock (_downloadTaskLocker)
            {
                if (_downloadStarted)
                {
                    _log.WarnFormat("DownloadDataThread has started, current thread id={0}",
                        Thread.CurrentThread.ManagedThreadId);
                    return;
                }

                _downloadStarted = true;
            }

            // A first run is when IsFirst is "YES"; later runs are incremental.
            var a = CurrUserLogin.IsFirst == "YES" ? true : false;

            if (a) UpdateText("开始更新", false);
            else UpdateText("开始更新");

            Thread.Sleep(100);

            if (a) UpdateText("正在获取门店信息", false);
            else UpdateText("正在获取门店信息");

            DateTime startTime = DateTime.Now;
            _log.DebugFormat("");

            _log.DebugFormat("======== {0:yyyy-MM-dd HH:mm:ss.fff} DownloadDataTask 开始，线程 {1} ========", startTime, Thread.CurrentThread.ManagedThreadId);

            try
            {

                if (a) UpdateText("正在获取门店信息", false);
                else UpdateText("正在获取门店信息");

                // Branch rows are matched to this terminal's BranchCode and compared with the
                // stored branch; the whole block is skipped while the control is hidden.
                List<object> lstDataBranch = DowloadBaseData.GetNewData("Branch", a);
                Branch branch = loginController.GetBranch();
                if (lstDataBranch != null && lstDataBranch.Count > 0 && this.Visible)
                {
                    for (int i = 0; i < lstDataBranch.Count; i++)
                    {
                        Branch branch2 = (Branch)lstDataBranch[i];
                        if (branch2.branchcode.Equals(CurrUserLogin.BranchCode))
                        {
                            // A change of goods source wipes the local goods before the new ones
                            // arrive.
                            if (branch != null && branch2.isusehqgoods != branch.isusehqgoods)
                            {
                                _posWebBc.DeleteGoods();
                            }
                            // A change of business type is stored and copied into both settings;
                            // type "5" also resets the launch mode to 0.
                            if (branch2 !=null && branch != null && branch.business != branch2.business)
                            {
                                _posConfigBc.UpdateBusiness(branch2.business);
                                var businessTmp = branch2.business;
                                CurrUserLogin.Business = businessTmp;
                                CurrUserLogin.PosBusiness= businessTmp;
                                if (CurrUserLogin.Business == "5")
                                {
                                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.LaunchMode = 0;
                                }
                            }

                            CurrUserLogin.BranchName = branch2.branchname;
                            CurrUserLogin.IsAllowNegativeStockSell = branch2.isAllowNegativeStockSell != 0;
                            CurrUserLogin.MeiTuanToken = branch2.meituantoken;
                            CurrUserLogin.MeiTuanBusiness = branch2.meituanbusiness;
                        }
                    }
                }

                // Clears the unit cache before units are downloaded again further down.
                DowloadBaseData.ClearGoodsUnitList();

                if (a) UpdateText("正在获取人员信息", false);
                else UpdateText("正在获取人员信息");

                DowloadBaseData.GetNewData("Employee", a);
                DowloadBaseData.GetNewData("Res", a);

                // Business type "1" also fetches the spec and spec-group tables; other types skip
                // them.
                if (CurrUserLogin.Business == "1")
                {
                    if (a) UpdateText("正在获取口味信息", false);
                    else UpdateText("正在获取口味信息");

                    DowloadBaseData.GetNewData("GoodsSpec", a);
                    DowloadBaseData.GetNewData("GoodsSpecGroupR", a);
                    DowloadBaseData.GetNewData("SpecGroup", a);
                }

                if (a) UpdateText("正在获取商品信息", false);
                else UpdateText("正在获取商品信息");

                _log.DebugFormat("{0:yyyy-MM-dd HH:mm:ss.fff} DownloadDataTask 开始首次获取商品数据", DateTime.Now);
                List<object> goodsList = DowloadBaseData.GetNewData("Goods", a);
                // Incremental runs keep only the non-deleted items, for the local-config branch
                // later on.
                if (!a)
                {
                    if (goodsList != null && goodsList.Count > 0)
                    {
                        _validUpdatedGoodsList =
                            (from s in goodsList select (Item)s).ToList().FindAll(p => !p.isdeleted);
                    }
                }
                _log.DebugFormat("{0:yyyy-MM-dd HH:mm:ss.fff} DownloadDataTask 完成首次获取商品数据", DateTime.Now);

                if (a) UpdateText("正在获取桌台信息", false);
                else UpdateText("正在获取桌台信息");

                DowloadBaseData.GetNewData("BranchArea", a);
                DowloadBaseData.GetNewData("BranchTable", a);

                if (a) UpdateText("正在获取分类信息", false);
                else UpdateText("正在获取分类信息");

                DowloadBaseData.GetNewData("GoodsUnit", a);
                DowloadBaseData.GetNewData("CategoryV2", a);

                if (a) UpdateText("正在获取品牌信息", false);
                else UpdateText("正在获取品牌信息");

                DowloadBaseData.GetNewData("BrandV4", a);

                // Only the progress label differs by business type; the same Package and group
                // tables are fetched either way.
                if (CurrUserLogin.Business == "1")
                {
                    if (a) UpdateText("正在获取套餐信息   ", false);
                    else UpdateText("正在获取套餐信息   ");
                }
                else
                {
                    if (a) UpdateText("正在获取组合商品信息   ", false);
                    else UpdateText("正在获取组合商品信息   ");
                }

                List<object> pgList = DowloadBaseData.GetNewData("Package", a);
                if (!a)
                {
                    if (pgList != null && pgList.Count > 0)
                    {
                        _validUpdatedPackageList =
                            (from s in pgList select (Package)s).ToList().FindAll(p => !p.isdeleted);
                    }
                }

                DowloadBaseData.GetNewData("GroupGoods", a);
                DowloadBaseData.GetNewData("PackageGroup", a);


                if (a) UpdateText("正在获取基础配置信息", false);
                else UpdateText("正在获取基础配置信息");
                DowloadBaseData.GetNewData("PosConfig", a);
                DowloadBaseData.GetNewData("Payment", a);

                // VIP types are cleared first so the download replaces them fully.
                loginController.ClearVipType();
                DowloadBaseData.GetNewData("VipType", a);

                if (a) UpdateText("正在获取促销信息", false);
                else UpdateText("正在获取促销信息");

                DowloadBaseData.GetNewData("DietPromotion", a);
                DowloadBaseData.GetNewData("DietPromotionBuyGive", a);
                DowloadBaseData.GetNewData("DietPromotionDiscount", a);
                DowloadBaseData.GetNewData("DietPromotionSatisfyReduce", a);
                DowloadBaseData.GetNewData("DietPromotionSpecial", a);
                DowloadBaseData.GetNewData("DietPromotionGoodsR", a);
                DowloadBaseData.GetNewData("DietPromotionQuantity", a);
                DowloadBaseData.GetNewData("DietPromotionTotalReduce", a);

                DowloadBaseData.GetNewData("PromotionBrandV4", a);
                DowloadBaseData.GetNewData("PromotionCategoryV4", a);
                DowloadBaseData.GetNewData("PromotionCustomerV4", a);
                DowloadBaseData.GetNewData("PromotionPlanV4", a);

                DowloadBaseData.GetNewData("PromotionSupplierV4", a);

                DowloadBaseData.GetNewData("QrFoodOrderSet", a);

                if (a) UpdateText("正在获取条码秤信息", false);
                else UpdateText("正在获取条码秤信息");

                DowloadBaseData.GetNewData("ScaleInfo", a);
                DowloadBaseData.GetNewData("ScaleRangeCategory", a);
                DowloadBaseData.GetNewData("ScaleRangeGoods", a);
                DowloadBaseData.GetNewData("ScaleRangeSupplier", a);
                DowloadBaseData.GetNewData("ScaleHotkeys", a);

                if (a) UpdateText("正在获取赠菜、退货原因", false);
                else UpdateText("正在获取赠菜、退货原因");
                DowloadBaseData.GetNewData("GiveBackReason", a);

                if (a) UpdateText("正在获取档口、追溯信息", false);
                else UpdateText("正在获取档口、追溯信息");

                // Stall info is cleared and then fetched again; a failure here is logged at debug
                // level and the run goes on.
                try
                {
                    loginController.ClearTraceStallInfo();//清理表内信息
                    DowloadBaseData.GetNewData("TraceStallInfo", a);
                }
                catch (Exception e)
                {
                    _log.Debug("清空档口表出错", e);
                }
                DowloadBaseData.GetNewData("TraceGoodsInDetail", a);
                DowloadBaseData.GetNewData("TraceOutGoodsInfo", a);

                if (a) UpdateText("正在获取一品多码数据", false);
                else UpdateText("正在获取一品多码数据");

                DowloadBaseData.GetNewData("GoodsBarCodeR", a);

                if (a) UpdateText("正在获取支付插件名称表", false);
                else UpdateText("正在获取支付插件名称表");

                DowloadBaseData.GetNewData("SysPosPlugins", a);

                if (CurrUserLogin.Business == "1")
                {
                    if (a) UpdateText("正在获取菜牌数据   ", false);
                    else UpdateText("正在获取菜牌数据   ");
                }
                else
                {
                    if (a) UpdateText("正在获取上架商品数据   ", false);
                    else UpdateText("正在获取上架商品数据   ");
                }

                DowloadBaseData.GetNewData("BranchMenuR3", a);
                DowloadBaseData.GetNewData("Menu3", a);
                DowloadBaseData.GetNewData("MenuGoods3", a);

                // Same key setup as InitDataTask, repeated on every download.
                JObject jOb = JsonUtil.JsonToJObject(PosApi.Rsa());
                if ((string)jOb["Result"] == "SUCCESS")
                {
                    string exponent = (string)jOb["exponent"];
                    string modulus = (string)jOb["modulus"];
                    //获取AES密钥秘文
                    jOb = JsonUtil.JsonToJObject(
                        PosApi.Aes(
                            CurrUserLogin.PosTenantCode,
                            CurrUserLogin.PosCode,
                            exponent,
                            modulus)
                    );
                    if ((string)jOb["Result"] == "SUCCESS")
                    {
                        //暂存AES密钥秘文
                        CurrUserLogin.SecretKey = RSAPrivateKeyCrypto.Decrypt((string)jOb["Data"], exponent, modulus);
                    }
                    else
                    {
                        _log.Debug("获取公钥授权失败！");
                    }
                }

                // 更新档口副屏信息
                if (a) UpdateText("正在更新网络副屏信息", false);
                else UpdateText("正在更新网络副屏信息");

                String result = PosApi.AdvertisingScreen();
                JObject jo = JsonUtil.JsonToJObject(result);
                _log.Debug("档口副屏信息：" + result);
                // Each screen setting is saved to its own file only when the reply's result is
                // SUCCESS; otherwise the old file stays.
                if ("SUCCESS".Equals((string)jo["result"]))
                {
                    _posConfigBc.SaveNetWorkScreenConfig("NetWork.pos", result);
                }

                //获取评价信息
                string result0 = PosApi.EvaluateScreen();
                _log.Debug("档口副屏评价信息：" + result0);
                jo = JsonUtil.JsonToJObject(result0);
                if ("SUCCESS".Equals((string)jo["result"]))
                {
                    _posConfigBc.SaveNetWorkScreenConfig("Evaluate.pos", result0);
                }

                //获取广告时间参数
                string result1 = PosApi.AdvertisingScreenset();
                JObject jo1 = JsonUtil.JsonToJObject(result1);
                _log.Debug("档口副屏参数设置信息：" + result1);
                if ("SUCCESS".Equals((string)jo1["result"]))
                {
                    _posConfigBc.SaveNetWorkScreenConfig("branchSet.pos", result1);
                }

                if (a) UpdateText("正在更新自定义小票信息", false);
                else UpdateText("正在更新自定义小票信息");

                DowloadBaseData.GetNewData("CustomizeBillPrint", a);

                UpdateText("正在更新商户&门店参数  ");   //正在更新商户&门店参数 
                DowloadBaseData.GetNewData("TenantConfig", a);

                UpdateText("正在更新开台必点商品");
                DowloadBaseData.GetNewData("OrderingGoods", a);
                
                UpdateText("正在更新自助称重商品");
                DowloadBaseData.GetNewData("SelfWeighingGoods", a);
                DowloadBaseData.GetNewData("SelfWeighingRequire", a);
                DowloadBaseData.GetNewData("SelfWeighingOption", a);

                UpdateText("正在应用数据更改", false);

                // Commits the first round of tables before any paging starts.
                DowloadBaseData.CommitData(true);
                UpdateText("开始更新大数据表", false);
                _log.DebugFormat("{0:yyyy-MM-dd HH:mm:ss.fff} DownloadDataTask 数据下载完成，开始加载", DateTime.Now);
                var start = DateTime.Now;
                _log.DebugFormat("{0:yyyy-MM-dd HH:mm:ss.fff} DownloadDataTask 大数据表加载开始", start);
                UpdateText("开始更新大数据表", false);
                // Paging loop. Each pending entry is cleared first, then 5000 rows are fetched
                // from its page and timestamp. The batch is committed and the list checked again,
                // so the loop runs while any entry is still pending after a commit. Goods and
                // Package pages are appended to the lists used later for InsertChudaGoods.
                while (CurrUserLogin.CurrReadAllOpt.TableInfoAdditionList.FindAll(x => x.IsPending).Count > 0)
                {
                    foreach (var item in CurrUserLogin.CurrReadAllOpt.TableInfoAdditionList.FindAll(x => x.IsPending))
                    {
                        item.IsPending = false;

                        var f = DowloadBaseData.PagingDownloadTableData(item.TableName, a, item.Page,
                            5000, item.TimeStamp);

                        _log.DebugFormat("{0:yyyy-MM-dd HH:mm:ss.fff} DownloadDataTask 补充获取 {1}，得到 {2} 条", DateTime.Now, item.TableName, f.Count);

                        if (item.TableName == "Goods")
                        {
                            goodsList.AddRange(f);
                        }
                        else if (item.TableName == "Package")
                        {
                            pgList.AddRange(f);
                        }
                    }

                    DowloadBaseData.CommitData(false);
                }

                DowloadBaseData.UpdateGoodsUnitName(false);

                // Entries are dropped once loaded, so a later run starts with an empty list.
                CurrUserLogin.CurrReadAllOpt.TableInfoAdditionList.Clear();
                _log.DebugFormat("{0:yyyy-MM-dd HH:mm:ss.fff} DownloadDataTask 大数据表加载结束", DateTime.Now);
                UpdateText("数据更新完成,等待初始化", false);

                //初始化系统参数
                if (CurrUserLogin.CurrReadAllOpt == null)
                {
                    CurrUserLogin.CurrReadAllOpt = new ReadAllOpt();
                }

                //先从云端拉取配置参数
                if (a)
                {
                    var response = PosApi.GetRedis();
                    JObject jobj = JsonUtil.JsonToJObject(response);
                    if ("SUCCESS" == (string)jobj["result"])
                    {
                        string redisData = (string)jobj["data"];
                        try
                        {
                            if (!string.IsNullOrEmpty(redisData))
                            {
                                RedisConfig config = JsonUtil.JsonToObject<RedisConfig>(redisData);
                                if (config != null)
                                {
                                    ReadAllOpt.InitParam(config, this.FindForm());
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            _log.Error("获取备份数据出错", ex);
                        }
                    }
                }


                // True only when a first run applied the cloud backup; then the local defaults and
                // the goods inserts below are skipped.
                var hasCloudBackupConfigParam = false;
                if (a)
                {
                    _log.DebugFormat("{0:yyyy-MM-dd HH:mm:ss.fff} DownloadDataTask 开始恢复云端备份的配置参数", DateTime.Now);

                    var response = PosApi.GetRedis();
                    JObject jobj = JsonUtil.JsonToJObject(response);
                    if ("SUCCESS" == (string)jobj["result"])
                    {
                        string redisData = (string)jobj["data"];
                        try
                        {
                            if (!string.IsNullOrEmpty(redisData))
                            {
                                RedisConfig config = JsonUtil.JsonToObject<RedisConfig>(redisData);
                                if (config != null)
                                {
                                    hasCloudBackupConfigParam = ReadAllOpt.InitParam(config, this.FindForm());
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            _log.Error("获取备份数据出错", ex);
                        }
                    }
                }
                // Without a cloud backup, parameters come from the local store, and the goods or
                // package lists are passed on when the incremental run collected valid items.
                if (!hasCloudBackupConfigParam)
                {
                    _log.DebugFormat("{0:yyyy-MM-dd HH:mm:ss.fff} DownloadDataTask 没有找到云端备份的配置参数，开始从本地加载", DateTime.Now);

                    //初始化系统参数
                    ReadAllOpt.InitParam(this.FindForm());

                    //过滤掉套打，自动匹配菜品
                    if (CurrUserLogin.CurrReadAllOpt.PrintPlan.PosPrintPlans != null && CurrUserLogin.CurrReadAllOpt.PrintPlan.PosPrintPlans.Count > 0
                        && CurrUserLogin.CurrReadAllOpt.PrintPlan.PosPrintPlanGoodrs != null && CurrUserLogin.CurrReadAllOpt.PrintPlan.PosPrintPlanGoodrs.Count>0)
                    {
                        CurrUserLogin.CurrReadAllOpt.PrintPlan.PosPrintPlans.FindAll(mm => mm.isAutoAddPaint == 0 && mm.plantype == 1);
                        CurrUserLogin.CurrReadAllOpt.PrintPlan.PosPrintPlanGoodrs.FindAll(p => p.idtype == 0);
                    }
                    
                    if (_validUpdatedGoodsList != null && _validUpdatedGoodsList.Count > 0)
                    {
                        _posConfigBc.InsertChudaGoods(goodsList, false);
                    }

                    if (_validUpdatedPackageList != null && _validUpdatedPackageList.Count > 0)
                    {
                        _posConfigBc.InsertChudaGoods(pgList, true);
                    }
                }
                
                DowloadBaseData.GetLogo(SystemFilePath.DirData + "\\LOGO.jpg");

                // Marked in memory here; it is stored at the end of the try only on a first run.
                CurrUserLogin.IsFirst = "NO";
                if (hasCloudBackupConfigParam)
                {
                    UpdateText("已为您恢复POS的营业参数及打印机设置，请检查是否需要调整", false);
                }
                else
                {
                    UpdateText("系统初始化完成，请登录   ", false);   //恢复营业参数及硬件配置
                }
                _log.DebugFormat("{0:yyyy-MM-dd HH:mm:ss.fff} DownloadDataTask 数据初始化完成", DateTime.Now);
                var errorMessage = string.Empty;

                // An AI failure becomes one alert on the hosting form, and the download still
                // completes.
                try
                {
                    try
                    {
                        InitAi();
                    }
                    catch
                    {
                        errorMessage = "AI初始化失败";
                    }
                }
                finally
                {
                    if (!string.IsNullOrWhiteSpace(errorMessage))
                    {
                        FindForm()?.Alert(errorMessage);
                    }
                }

                _log.DebugFormat("{0:yyyy-MM-dd HH:mm:ss.fff} DownloadDataTask AI 初始化完成", DateTime.Now);

                try
                {

                    if (this.DownloadFinished != null)
                    {
                        // A first run writes a fresh screen config; agricultural terminals get
                        // style 1.
                        if (a)
                        {
                            CurrUserLogin.CurrReadAllOpt.DoubleScreen = new DoubleScreenS();
                            CurrUserLogin.CurrReadAllOpt.DoubleScreen.StyleIndex =
                                (CurrUserLogin.CommercialType == CommercialType.Agricultural) ? 1 : 0;
                            //农贸市场端 副屏界面确定为 网络副屏
                            if (CurrUserLogin.CurrReadAllOpt.DoubleScreen.StyleIndex == 1)
                            {
                                CurrUserLogin.CurrReadAllOpt.DoubleScreen.isNetWorkScreens = true;
                            }
                            string screenConfig = JsonUtil.ObjectToJson(CurrUserLogin.CurrReadAllOpt.DoubleScreen, "yyyy-MM-dd HH:mm:ss");
                            _posConfigBc.SaveScreenConfig(screenConfig);
                        }
                        
                        _log.DebugFormat("{0:yyyy-MM-dd HH:mm:ss.fff} DownloadDataTask 开始后处理", DateTime.Now);
                        // BeginInvoke runs the callback on a pool thread, so this method goes on
                        // without waiting. Clearing the field stops it from firing again,
                        // including from HelperTask.
                        this.DownloadFinished.BeginInvoke(null, null);
                        this.DownloadFinished = null;

                    }
                }
                catch (Exception ex)
                {
                    _log.Error("DownloadDataTask - DownloadFinished 处理发生错误", ex);
                }

                _log.DebugFormat("{0:yyyy-MM-dd HH:mm:ss.fff} DownloadDataTask 开始更新 UI", DateTime.Now);

                this.FindParentForm()?.CloseLoading();

                // 若不是补充数据，都要更新是否是第一次的标记
                if (a)
                {
                    ReadAllOpt.SetOptValue("IsFirst", "NO", "1");
                }
            }
            catch (Exception ex)
            {
                _log.Error("DownloadDataTask 发生错误", ex);
            }
            finally
            {
                // Logs the elapsed time, queues the overlay close on the UI thread with
                // BeginInvoke, then clears the started flag so a later call can run.
                var endTime = DateTime.Now;
                var timeSpan = endTime - startTime;

                _log.DebugFormat("======== {0:yyyy-MM-dd HH:mm:ss.fff} DownloadDataTask 结束，用时 {1:0.000} ========", endTime, timeSpan.TotalSeconds);
                _log.DebugFormat("");

                // 隐藏 UI 蒙版，关闭提示
                this.BeginInvoke(new Action(() =>
                {
                    FrmHelper.GetInstance().LoadingClose();
                }));

                lock (_downloadTaskLocker)
                {
                    _downloadStarted = false;
                }
            }
        }

        /// <summary>
        /// 取消更新事件
        /// </summary>
        private void CancelUpdateEvent()
        {
            // Cancel on the overlay aborts a live download thread and starts the helper to commit
            // what was already fetched. Any exception from these calls is logged.
            try
            {
                _log.Info("点击取消更新数据");
                if (this._downloadDataThread != null && this._downloadDataThread.IsAlive)
                {
                    _log.Info("DownloadDataThread 任务被取消");
                    this._downloadDataThread.Abort();
                    this._helperThread.Start();
                }
            }
            catch (Exception ep)
            {
                _log.Error("取消更新数据异常", ep);
            }
        }

        #endregion

        /// <summary>
        /// Finishes after a cancelled download: commits the fetched data, loads local parameters,
        /// starts the AI driver and calls DownloadFinished on this thread. It is guarded by its own
        /// started flag, and finally closes the overlay.
        /// </summary>
        private void HelperTask()
        {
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

            _log.DebugFormat("HelperTask start, current thread id={0}",
                Thread.CurrentThread.ManagedThreadId);

            try
            {
                UpdateText("正在应用数据更改", false);
                DowloadBaseData.CommitData(false);

                UpdateText("正在初始化", false);

                //初始化系统参数
                if (CurrUserLogin.CurrReadAllOpt == null)
                {
                    CurrUserLogin.CurrReadAllOpt = new ReadAllOpt();
                }

                ReadAllOpt.InitParam(this.FindForm());

                string errorMessage = null;

                try
                {
                    try
                    {
                        InitAi();
                    }
                    catch
                    {
                        errorMessage = "AI初始化失败";
                    }
                }
                finally
                {
                    if (!string.IsNullOrWhiteSpace(errorMessage))
                    {
                        FindParentForm()?.Alert(errorMessage);
                    }
                }

                try
                {
                    // Called synchronously here, unlike in DownloadDataTask, and cleared
                    // afterwards so it fires once.
                    if (this.DownloadFinished != null)
                    {
                        _log.Debug("Invoke DownloadFinished action in HelperTask");
                        this.DownloadFinished();
                        this.DownloadFinished = null;
                    }
                }
                catch (Exception ex)
                {
                    _log.Error("DownloadFinished", ex);
                }
            }
            catch (Exception ex)
            {
                _log.Error("HelperTask 发生错误", ex);
            }
            finally
            {
                _log.Debug("HelperTask end");
                FindParentForm()?.CloseLoading();

                lock (_helperTaskLocker)
                {
                    _helperTaskStarted = false;
                }
            }
        }

        /// <summary>
        /// FindForm with an error log when the control has no form yet; callers guard the result
        /// with ?.
        /// </summary>
        private Form FindParentForm()
        {
            var retVal = this.FindForm();
            if (retVal == null)
            {
                _log.Error("The form of this component is not found");
                return null;
            }

            return retVal;
        }

        private void lblScanLogin_Click(object sender, EventArgs e)
        {
            // The underline sits 8 px left of the active tab label. Example: lblScanLogin at x 229
            // puts it at 221, its designer position, so scan mode starts selected and a click on
            // it does nothing. Otherwise it switches and stores mode 0.
            if (lblLine.Location.X != lblScanLogin.Location.X - 8)
            {
                SetNormalLoginVisible(false);
                CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsShouQianBaLoginMode = 0;
                ReadAllOpt.SetOptValue("IsShouQianBaLoginMode", "0", "0");
            }
        }

        private void lblNormalLogin_Click(object sender, EventArgs e)
        {
            // Same test for the password tab at x 379, with the underline at 371. Switching fills
            // the fields and stores mode 1.
            if (lblLine.Location.X != lblNormalLogin.Location.X - 8)
            {
                SetNormalLoginVisible(true);
                SetNormalLoginValue();

                CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsShouQianBaLoginMode = 1;
                ReadAllOpt.SetOptValue("IsShouQianBaLoginMode", "1", "0");
            }
        }

        /// <summary>
        /// 设置该界面是否包含账号密码登录
        /// </summary>
        /// <param name="isShow"></param>
        private void SetNormalLoginVisible(bool isShow)
        {
            // Shows or hides the four input rows. Tabs and OK are restyled, polling is paused in
            // password mode and resumed in scan mode, and the login info panel is hidden in both.
            ctlTenantCode.Visible = isShow;
            ctlShopName.Visible = isShow;
            ctlEmpNumber.Visible = isShow;
            ctlPwd.Visible = isShow;
            pnlLoginInfo.Visible = false;

            if (isShow)
            {
                lblScanLogin.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
                lblNormalLogin.ForeColor = System.Drawing.Color.FromArgb(34, 34, 34);
                lblLine.Location = new Point(lblNormalLogin.Location.X - 8, 112);
                btnOk.Visible = true;
                btnOk.BtnText = "开始使用";
                btnOk.Location = new Point(171, 368);
                btnOk.Size = new Size(354, 40);

                lblMessage.Visible = false;
                pnlScanCode.Visible = false;
                pnlPicQRCode.Visible = false;
                btnCancel.Visible = false;
                _isContinue = false;
            }
            else
            {
                lblScanLogin.ForeColor = System.Drawing.Color.FromArgb(34, 34, 34);
                lblNormalLogin.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
                lblLine.Location = new Point(lblScanLogin.Location.X - 8, 112);
                btnOk.Location = new Point(187, 283);
                btnOk.Size = new Size(260, 56);
                btnOk.BtnText = "确认";

                ShowScanCodePage();
                lblMessage.Visible = true;
                _isContinue = true;
            }
        }

        /// <summary>
        /// Registered: the merchant code is locked and filled in, the shop name shown, and the
        /// employee taken from the trimmed last login name, falling back to GetLastLoginEmpCode
        /// when that is blank; focus goes to the password. Unregistered: the merchant code is
        /// editable and focused.
        /// </summary>
        private void SetNormalLoginValue()
        {
            if (CurrUserLogin.IsRegistered)
            {
                txtTenantCode.ReadOnly = true;
                txtTenantCode.Text = CurrUserLogin.PosTenantCode;
                txtShopName.Text = CurrUserLogin.BranchName;
                txtEmpNumber.Text = CurrUserLogin.CurrReadAllOpt.PosOptPrm.LastLoginName.Trim();

                string empCode = loginController.GetLastLoginEmpCode();
                if (CurrUserLogin.IsRegistered && string.IsNullOrEmpty(txtEmpNumber.Text) && !string.IsNullOrEmpty(empCode))
                {
                    txtEmpNumber.Text = empCode;
                }
                this.ActiveControl = txtPwd;
                txtPwd.Focus();
            }
            else
            {
                txtTenantCode.ReadOnly = false;
                txtTenantCode.Focus();
            }
        }

        /// <summary>
        /// 关闭AI
        /// </summary>
        private void CloseAi()
        {
            // Closes the driver only when an activation code is set and InitAi created one; errors
            // are logged.
            try
            {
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

        private void UCLoginShouQianBa_BindingContextChanged(object sender, EventArgs e)
        {
            //免疫设计器模式
            if (this.Site != null && this.Site.DesignMode) return;

            SetNormalLoginVisible(CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsShouQianBaLoginMode == 1);
        }

        #region 组件设计器生成的代码

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: creates the controls at fixed positions and wires btnClose, btnCancel,
        /// btnOk, both tab labels, Load and BindingContextChanged. txtEmpNumber has TxtType
        /// Integer, txtShopName is disabled for display only, and the QR panel starts without an
        /// image until GetQRCode fills it.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnClose = new belbebex.pos.ui.Controls.ImageButton();
            this.pnlFill = new belbebex.ui.metro.Controls.MetroPanel();
            this.lblMessage = new belbebex.ui.metro.Controls.MetroLabel();
            this.pnlScanCode = new belbebex.ui.metro.Controls.MetroPanel();
            this.pnlPicQRCode = new belbebex.ui.metro.Controls.MetroPanel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.pnlLoginInfo = new belbebex.ui.metro.Controls.MetroPanel();
            this.lblLoginInfo = new belbebex.ui.metro.Controls.MetroLabel();
            this.label1 = new System.Windows.Forms.Label();
            this.lblScanLogin = new System.Windows.Forms.Label();
            this.lblLine = new System.Windows.Forms.Label();
            this.lblNormalLogin = new System.Windows.Forms.Label();
            this.lblTenantCode = new System.Windows.Forms.Label();
            this.ctlTenantCode = new belbebex.pos.ui.UserControls.ControlBase();
            this.txtTenantCode = new belbebex.pos.ui.Controls.TextBoxEx();
            this.ctlShopName = new belbebex.pos.ui.UserControls.ControlBase();
            this.txtShopName = new belbebex.pos.ui.Controls.TextBoxEx();
            this.lblShopName = new System.Windows.Forms.Label();
            this.ctlEmpNumber = new belbebex.pos.ui.UserControls.ControlBase();
            this.txtEmpNumber = new belbebex.pos.ui.Controls.TextBoxEx();
            this.lblEmpNumber = new System.Windows.Forms.Label();
            this.ctlPwd = new belbebex.pos.ui.UserControls.ControlBase();
            this.txtPwd = new belbebex.pos.ui.Controls.TextBoxEx();
            this.lblPwd = new System.Windows.Forms.Label();
            this.btnOk = new belbebex.pos.ui.UserControls.BtnEx();
            this.pnlLoginInfo.SuspendLayout();
            this.ctlTenantCode.SuspendLayout();
            this.ctlShopName.SuspendLayout();
            this.ctlEmpNumber.SuspendLayout();
            this.ctlPwd.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.BackgroundImage = Properties.Resources.收钱吧关闭;
            this.btnClose.BackgroundImageDown = null;
            this.btnClose.BackgroundImageUp = null;
            this.btnClose.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.btnClose.IsChecked = false;
            this.btnClose.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.btnClose.IsShowBottomLine = false;
            this.btnClose.Location = new System.Drawing.Point(643, 32);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(20, 20);
            this.btnClose.TabIndex = 23;
            this.btnClose.UseSelectable = true;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // pnlFill
            // 
            this.pnlFill.BackgroundImage = Properties.Resources.收钱吧logo;
            this.pnlFill.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlFill.HorizontalScrollbarBarColor = true;
            this.pnlFill.HorizontalScrollbarHighlightOnWheel = false;
            this.pnlFill.HorizontalScrollbarSize = 10;
            this.pnlFill.Location = new System.Drawing.Point(32, 30);
            this.pnlFill.Name = "pnlFill";
            this.pnlFill.Size = new System.Drawing.Size(145, 22);
            this.pnlFill.TabIndex = 24;
            this.pnlFill.UseCustomBackColor = true;
            this.pnlFill.VerticalScrollbarBarColor = true;
            this.pnlFill.VerticalScrollbarHighlightOnWheel = false;
            this.pnlFill.VerticalScrollbarSize = 10;
            // 
            // lblMessage
            // 
            this.lblMessage.BackColor = System.Drawing.Color.Transparent;
            this.lblMessage.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.lblMessage.FontShape = belbebex.ui.metro.LabelFontShape.Regular;
            this.lblMessage.ForeColor = System.Drawing.Color.Black;
            this.lblMessage.Location = new System.Drawing.Point(50, 156);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(594, 24);
            this.lblMessage.TabIndex = 35;
            this.lblMessage.Text = "员工首次激活，请使用收钱吧app扫码激活登录";
            this.lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblMessage.UseCustomBackColor = true;
            this.lblMessage.UseCustomForeColor = true;
            // 
            // pnlScanCode
            // 
            this.pnlScanCode.BackgroundImage = Properties.Resources.收钱吧扫一扫图片;
            this.pnlScanCode.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlScanCode.HorizontalScrollbarBarColor = true;
            this.pnlScanCode.HorizontalScrollbarHighlightOnWheel = false;
            this.pnlScanCode.HorizontalScrollbarSize = 10;
            this.pnlScanCode.Location = new System.Drawing.Point(157, 212);
            this.pnlScanCode.Name = "pnlScanCode";
            this.pnlScanCode.Size = new System.Drawing.Size(172, 161);
            this.pnlScanCode.TabIndex = 36;
            this.pnlScanCode.UseCustomBackColor = true;
            this.pnlScanCode.VerticalScrollbarBarColor = true;
            this.pnlScanCode.VerticalScrollbarHighlightOnWheel = false;
            this.pnlScanCode.VerticalScrollbarSize = 10;
            // 
            // pnlPicQRCode
            // 
            this.pnlPicQRCode.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlPicQRCode.HorizontalScrollbarBarColor = true;
            this.pnlPicQRCode.HorizontalScrollbarHighlightOnWheel = false;
            this.pnlPicQRCode.HorizontalScrollbarSize = 10;
            this.pnlPicQRCode.Location = new System.Drawing.Point(379, 215);
            this.pnlPicQRCode.Name = "pnlPicQRCode";
            this.pnlPicQRCode.Size = new System.Drawing.Size(157, 159);
            this.pnlPicQRCode.TabIndex = 37;
            this.pnlPicQRCode.UseCustomBackColor = true;
            this.pnlPicQRCode.VerticalScrollbarBarColor = true;
            this.pnlPicQRCode.VerticalScrollbarHighlightOnWheel = false;
            this.pnlPicQRCode.VerticalScrollbarSize = 10;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnCancel.ForeColor = System.Drawing.Color.Black;
            this.btnCancel.Location = new System.Drawing.Point(218, 345);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(260, 56);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_BtnClick);
            // 
            // pnlLoginInfo
            // 
            this.pnlLoginInfo.BackColor = System.Drawing.Color.FromArgb(247, 247, 247);
            this.pnlLoginInfo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlLoginInfo.Controls.Add(this.lblLoginInfo);
            this.pnlLoginInfo.HorizontalScrollbarBarColor = true;
            this.pnlLoginInfo.HorizontalScrollbarHighlightOnWheel = false;
            this.pnlLoginInfo.HorizontalScrollbarSize = 10;
            this.pnlLoginInfo.Location = new System.Drawing.Point(62, 193);
            this.pnlLoginInfo.Name = "pnlLoginInfo";
            this.pnlLoginInfo.Size = new System.Drawing.Size(571, 96);
            this.pnlLoginInfo.TabIndex = 38;
            this.pnlLoginInfo.UseCustomBackColor = true;
            this.pnlLoginInfo.VerticalScrollbarBarColor = true;
            this.pnlLoginInfo.VerticalScrollbarHighlightOnWheel = false;
            this.pnlLoginInfo.VerticalScrollbarSize = 10;
            // 
            // lblLoginInfo
            // 
            this.lblLoginInfo.AutoSize = true;
            this.lblLoginInfo.BackColor = System.Drawing.Color.Transparent;
            this.lblLoginInfo.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.lblLoginInfo.FontShape = belbebex.ui.metro.LabelFontShape.Regular;
            this.lblLoginInfo.ForeColor = System.Drawing.Color.Black;
            this.lblLoginInfo.Location = new System.Drawing.Point(24, 20);
            this.lblLoginInfo.Name = "lblLoginInfo";
            this.lblLoginInfo.Size = new System.Drawing.Size(126, 50);
            this.lblLoginInfo.TabIndex = 36;
            this.lblLoginInfo.Text = "所属门店：\r\n收银机名称：";
            this.lblLoginInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblLoginInfo.UseCustomBackColor = true;
            this.lblLoginInfo.UseCustomForeColor = true;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(228, 112);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(112, 4);
            this.label1.TabIndex = 88;
            // 
            // lblScanLogin
            // 
            this.lblScanLogin.Font = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblScanLogin.ForeColor = System.Drawing.Color.FromArgb(34, 34, 34);
            this.lblScanLogin.Location = new System.Drawing.Point(229, 72);
            this.lblScanLogin.Name = "lblScanLogin";
            this.lblScanLogin.Size = new System.Drawing.Size(110, 32);
            this.lblScanLogin.TabIndex = 89;
            this.lblScanLogin.Text = "扫码登录";
            this.lblScanLogin.Click += new System.EventHandler(this.lblScanLogin_Click);
            // 
            // lblLine
            // 
            this.lblLine.BackColor = System.Drawing.Color.FromArgb(255, 152, 0);
            this.lblLine.Location = new System.Drawing.Point(221, 112);
            this.lblLine.Name = "lblLine";
            this.lblLine.Size = new System.Drawing.Size(126, 4);
            this.lblLine.TabIndex = 90;
            // 
            // lblNormalLogin
            // 
            this.lblNormalLogin.Font = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblNormalLogin.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.lblNormalLogin.Location = new System.Drawing.Point(379, 72);
            this.lblNormalLogin.Name = "lblNormalLogin";
            this.lblNormalLogin.Size = new System.Drawing.Size(110, 32);
            this.lblNormalLogin.TabIndex = 91;
            this.lblNormalLogin.Text = "普通登录";
            this.lblNormalLogin.Click += new System.EventHandler(this.lblNormalLogin_Click);
            // 
            // lblTenantCode
            // 
            this.lblTenantCode.AutoSize = true;
            this.lblTenantCode.BackColor = System.Drawing.Color.FromArgb(247, 247, 247);
            this.lblTenantCode.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTenantCode.ForeColor = System.Drawing.Color.FromArgb(34, 34, 34);
            this.lblTenantCode.Location = new System.Drawing.Point(12, 10);
            this.lblTenantCode.Name = "lblTenantCode";
            this.lblTenantCode.Size = new System.Drawing.Size(65, 20);
            this.lblTenantCode.TabIndex = 93;
            this.lblTenantCode.Text = "商户号：";
            this.lblTenantCode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ctlTenantCode
            // 
            this.ctlTenantCode.BackColor = System.Drawing.Color.FromArgb(247, 247, 247);
            this.ctlTenantCode.ConerRadius = 24;
            this.ctlTenantCode.Controls.Add(this.txtTenantCode);
            this.ctlTenantCode.Controls.Add(this.lblTenantCode);
            this.ctlTenantCode.FillColor = System.Drawing.Color.FromArgb(247, 247, 247);
            this.ctlTenantCode.IsAllowShowRect = true;
            this.ctlTenantCode.IsRadius = false;
            this.ctlTenantCode.IsShowRect = false;
            this.ctlTenantCode.Location = new System.Drawing.Point(171, 144);
            this.ctlTenantCode.Name = "ctlTenantCode";
            this.ctlTenantCode.RectColor = System.Drawing.Color.FromArgb(56, 206, 203);
            this.ctlTenantCode.RectWidth = 1;
            this.ctlTenantCode.Size = new System.Drawing.Size(354, 40);
            this.ctlTenantCode.TabIndex = 100;
            // 
            // txtTenantCode
            // 
            this.txtTenantCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.txtTenantCode.BackColor = System.Drawing.Color.FromArgb(247, 247, 247);
            this.txtTenantCode.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtTenantCode.DecimalPlaces = 2;
            this.txtTenantCode.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtTenantCode.IsNegatice = false;
            this.txtTenantCode.IsShowRect = true;
            this.txtTenantCode.Location = new System.Drawing.Point(77, 10);
            this.txtTenantCode.MaxValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtTenantCode.MinValue = new decimal(new int[] { -1, -1, -1, -2147483648 });
            this.txtTenantCode.Name = "txtTenantCode";
            this.txtTenantCode.PromptColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.txtTenantCode.PromptFont = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtTenantCode.PromptText = "商户号";
            this.txtTenantCode.RectColor = System.Drawing.Color.Empty;
            this.txtTenantCode.RectWidth = 1;
            this.txtTenantCode.Size = new System.Drawing.Size(277, 19);
            this.txtTenantCode.TabIndex = 94;
            this.txtTenantCode.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            // 
            // ctlShopName
            // 
            this.ctlShopName.BackColor = System.Drawing.Color.FromArgb(247, 247, 247);
            this.ctlShopName.ConerRadius = 24;
            this.ctlShopName.Controls.Add(this.txtShopName);
            this.ctlShopName.Controls.Add(this.lblShopName);
            this.ctlShopName.FillColor = System.Drawing.Color.FromArgb(247, 247, 247);
            this.ctlShopName.IsAllowShowRect = true;
            this.ctlShopName.IsRadius = false;
            this.ctlShopName.IsShowRect = false;
            this.ctlShopName.Location = new System.Drawing.Point(171, 200);
            this.ctlShopName.Name = "ctlShopName";
            this.ctlShopName.RectColor = System.Drawing.Color.FromArgb(56, 206, 203);
            this.ctlShopName.RectWidth = 1;
            this.ctlShopName.Size = new System.Drawing.Size(354, 40);
            this.ctlShopName.TabIndex = 101;
            // 
            // txtShopName
            // 
            this.txtShopName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.txtShopName.BackColor = System.Drawing.Color.FromArgb(247, 247, 247);
            this.txtShopName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtShopName.DecimalPlaces = 2;
            this.txtShopName.Enabled = false;
            this.txtShopName.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtShopName.IsNegatice = false;
            this.txtShopName.IsShowRect = true;
            this.txtShopName.Location = new System.Drawing.Point(91, 10);
            this.txtShopName.MaxValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtShopName.MinValue = new decimal(new int[] { -1, -1, -1, -2147483648 });
            this.txtShopName.Name = "txtShopName";
            this.txtShopName.PromptColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.txtShopName.PromptFont = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtShopName.PromptText = "这是一个门店名称";
            this.txtShopName.RectColor = System.Drawing.Color.Empty;
            this.txtShopName.RectWidth = 1;
            this.txtShopName.Size = new System.Drawing.Size(272, 19);
            this.txtShopName.TabIndex = 96;
            this.txtShopName.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            // 
            // lblShopName
            // 
            this.lblShopName.AutoSize = true;
            this.lblShopName.BackColor = System.Drawing.Color.FromArgb(247, 247, 247);
            this.lblShopName.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblShopName.ForeColor = System.Drawing.Color.FromArgb(34, 34, 34);
            this.lblShopName.Location = new System.Drawing.Point(12, 10);
            this.lblShopName.Name = "lblShopName";
            this.lblShopName.Size = new System.Drawing.Size(79, 20);
            this.lblShopName.TabIndex = 97;
            this.lblShopName.Text = "门店名称：";
            this.lblShopName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ctlEmpNumber
            // 
            this.ctlEmpNumber.BackColor = System.Drawing.Color.FromArgb(247, 247, 247);
            this.ctlEmpNumber.ConerRadius = 24;
            this.ctlEmpNumber.Controls.Add(this.txtEmpNumber);
            this.ctlEmpNumber.Controls.Add(this.lblEmpNumber);
            this.ctlEmpNumber.FillColor = System.Drawing.Color.FromArgb(247, 247, 247);
            this.ctlEmpNumber.IsAllowShowRect = true;
            this.ctlEmpNumber.IsRadius = false;
            this.ctlEmpNumber.IsShowRect = false;
            this.ctlEmpNumber.Location = new System.Drawing.Point(171, 256);
            this.ctlEmpNumber.Name = "ctlEmpNumber";
            this.ctlEmpNumber.RectColor = System.Drawing.Color.FromArgb(56, 206, 203);
            this.ctlEmpNumber.RectWidth = 1;
            this.ctlEmpNumber.Size = new System.Drawing.Size(354, 40);
            this.ctlEmpNumber.TabIndex = 102;
            // 
            // txtEmpNumber
            // 
            this.txtEmpNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.txtEmpNumber.BackColor = System.Drawing.Color.FromArgb(247, 247, 247);
            this.txtEmpNumber.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtEmpNumber.DecimalPlaces = 2;
            this.txtEmpNumber.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtEmpNumber.IsNegatice = false;
            this.txtEmpNumber.IsShowRect = true;
            this.txtEmpNumber.Location = new System.Drawing.Point(77, 10);
            this.txtEmpNumber.MaxValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtEmpNumber.MinValue = new decimal(new int[] { -1, -1, -1, -2147483648 });
            this.txtEmpNumber.Name = "txtEmpNumber";
            this.txtEmpNumber.PromptColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.txtEmpNumber.PromptFont = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtEmpNumber.PromptText = "请输入员工号";
            this.txtEmpNumber.RectColor = System.Drawing.Color.Empty;
            this.txtEmpNumber.RectWidth = 1;
            this.txtEmpNumber.Size = new System.Drawing.Size(286, 19);
            this.txtEmpNumber.TabIndex = 98;
            this.txtEmpNumber.TxtType = belbebex.pos.ui.Controls.TxtInputType.Integer;
            // 
            // lblEmpNumber
            // 
            this.lblEmpNumber.AutoSize = true;
            this.lblEmpNumber.BackColor = System.Drawing.Color.FromArgb(247, 247, 247);
            this.lblEmpNumber.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblEmpNumber.ForeColor = System.Drawing.Color.FromArgb(34, 34, 34);
            this.lblEmpNumber.Location = new System.Drawing.Point(12, 10);
            this.lblEmpNumber.Name = "lblEmpNumber";
            this.lblEmpNumber.Size = new System.Drawing.Size(65, 20);
            this.lblEmpNumber.TabIndex = 99;
            this.lblEmpNumber.Text = "员工号：";
            this.lblEmpNumber.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ctlPwd
            // 
            this.ctlPwd.BackColor = System.Drawing.Color.FromArgb(247, 247, 247);
            this.ctlPwd.ConerRadius = 24;
            this.ctlPwd.Controls.Add(this.txtPwd);
            this.ctlPwd.Controls.Add(this.lblPwd);
            this.ctlPwd.FillColor = System.Drawing.Color.FromArgb(247, 247, 247);
            this.ctlPwd.IsAllowShowRect = true;
            this.ctlPwd.IsRadius = false;
            this.ctlPwd.IsShowRect = false;
            this.ctlPwd.Location = new System.Drawing.Point(171, 312);
            this.ctlPwd.Name = "ctlPwd";
            this.ctlPwd.RectColor = System.Drawing.Color.FromArgb(56, 206, 203);
            this.ctlPwd.RectWidth = 1;
            this.ctlPwd.Size = new System.Drawing.Size(354, 40);
            this.ctlPwd.TabIndex = 103;
            // 
            // txtPwd
            // 
            this.txtPwd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.txtPwd.BackColor = System.Drawing.Color.FromArgb(247, 247, 247);
            this.txtPwd.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtPwd.DecimalPlaces = 2;
            this.txtPwd.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtPwd.IsNegatice = false;
            this.txtPwd.IsShowRect = true;
            this.txtPwd.Location = new System.Drawing.Point(63, 10);
            this.txtPwd.MaxValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtPwd.MinValue = new decimal(new int[] { -1, -1, -1, -2147483648 });
            this.txtPwd.Name = "txtPwd";
            this.txtPwd.PasswordChar = '*';
            this.txtPwd.PromptColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.txtPwd.PromptFont = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtPwd.PromptText = "请输入密码";
            this.txtPwd.RectColor = System.Drawing.Color.Empty;
            this.txtPwd.RectWidth = 1;
            this.txtPwd.Size = new System.Drawing.Size(300, 19);
            this.txtPwd.TabIndex = 100;
            this.txtPwd.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            // 
            // lblPwd
            // 
            this.lblPwd.AutoSize = true;
            this.lblPwd.BackColor = System.Drawing.Color.FromArgb(247, 247, 247);
            this.lblPwd.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblPwd.ForeColor = System.Drawing.Color.FromArgb(34, 34, 34);
            this.lblPwd.Location = new System.Drawing.Point(12, 10);
            this.lblPwd.Name = "lblPwd";
            this.lblPwd.Size = new System.Drawing.Size(51, 20);
            this.lblPwd.TabIndex = 101;
            this.lblPwd.Text = "密码：";
            this.lblPwd.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnOk
            // 
            this.btnOk.BackColor = System.Drawing.Color.Transparent;
            this.btnOk.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOk.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnOk.BtnFont = new System.Drawing.Font("微软雅黑", 15F);
            this.btnOk.BtnForeColor = System.Drawing.Color.White;
            this.btnOk.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnOk.BtnText = "确认";
            this.btnOk.BtnType = belbebex.pos.ui.themes.BtnType.Confirm;
            this.btnOk.ConerRadius = 8;
            this.btnOk.CtlName = null;
            this.btnOk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOk.FillColor = System.Drawing.Color.FromArgb(255, 152, 0);
            this.btnOk.ImgBtn_TransFillColor = true;
            this.btnOk.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOk.IsAllowCheckd = false;
            this.btnOk.IsAllowShowRect = true;
            this.btnOk.IsChecked = false;
            this.btnOk.IsChecked_Tips = false;
            this.btnOk.IsClickCancel = true;
            this.btnOk.IsRadioButton = false;
            this.btnOk.IsRadius = true;
            this.btnOk.IsShowRect = false;
            this.btnOk.IsShowTips = false;
            this.btnOk.IsThemeButton = false;
            this.btnOk.Location = new System.Drawing.Point(218, 283);
            this.btnOk.Name = "btnOk";
            this.btnOk.RadioButtonGroup = "";
            this.btnOk.RectColor = System.Drawing.Color.Transparent;
            this.btnOk.RectWidth = 1;
            this.btnOk.Size = new System.Drawing.Size(260, 56);
            this.btnOk.TabIndex = 87;
            this.btnOk.TabStop = false;
            this.btnOk.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            this.btnOk.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnOk.TipsForeColor = System.Drawing.Color.White;
            this.btnOk.TipsText = "";
            this.btnOk.BtnClick += new System.EventHandler(this.btnOk_BtnClick);
            // 
            // UCLoginShouQianBa
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.ctlPwd);
            this.Controls.Add(this.ctlEmpNumber);
            this.Controls.Add(this.ctlShopName);
            this.Controls.Add(this.ctlTenantCode);
            this.Controls.Add(this.lblNormalLogin);
            this.Controls.Add(this.lblLine);
            this.Controls.Add(this.lblScanLogin);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.pnlLoginInfo);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.pnlPicQRCode);
            this.Controls.Add(this.pnlScanCode);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.pnlFill);
            this.Controls.Add(this.btnClose);
            this.Name = "UCLoginShouQianBa";
            this.Size = new System.Drawing.Size(696, 454);
            this.Load += new System.EventHandler(this.UCLogin_Load);
            this.BindingContextChanged += new System.EventHandler(this.UCLoginShouQianBa_BindingContextChanged);
            this.pnlLoginInfo.ResumeLayout(false);
            this.pnlLoginInfo.PerformLayout();
            this.ctlTenantCode.ResumeLayout(false);
            this.ctlTenantCode.PerformLayout();
            this.ctlShopName.ResumeLayout(false);
            this.ctlShopName.PerformLayout();
            this.ctlEmpNumber.ResumeLayout(false);
            this.ctlEmpNumber.PerformLayout();
            this.ctlPwd.ResumeLayout(false);
            this.ctlPwd.PerformLayout();
            this.ResumeLayout(false);

        }

        private belbebex.pos.ui.Controls.ImageButton btnClose;
        private belbebex.ui.metro.Controls.MetroPanel pnlFill;
        private belbebex.ui.metro.Controls.MetroLabel lblMessage;
        private belbebex.ui.metro.Controls.MetroPanel pnlScanCode;
        /// <summary>
        /// Receives the generated QR bitmap as its background image.
        /// </summary>
        private belbebex.ui.metro.Controls.MetroPanel pnlPicQRCode;
        private System.Windows.Forms.Button btnCancel;
        private belbebex.ui.metro.Controls.MetroPanel pnlLoginInfo;
        private belbebex.ui.metro.Controls.MetroLabel lblLoginInfo;
        /// <summary>
        /// Custom button whose Enabled state also serves as the busy guard on the password path.
        /// </summary>
        private belbebex.pos.ui.UserControls.BtnEx btnOk;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblScanLogin;
        /// <summary>
        /// Its x position records which tab is active and is read by both tab click handlers.
        /// </summary>
        private System.Windows.Forms.Label lblLine;
        private System.Windows.Forms.Label lblNormalLogin;
        private System.Windows.Forms.Label lblTenantCode;
        private belbebex.pos.ui.UserControls.ControlBase ctlTenantCode;
        private belbebex.pos.ui.Controls.TextBoxEx txtTenantCode;
        private belbebex.pos.ui.UserControls.ControlBase ctlShopName;
        /// <summary>
        /// Display-only shop name, filled from the branch name on a registered terminal.
        /// </summary>
        private belbebex.pos.ui.Controls.TextBoxEx txtShopName;
        private System.Windows.Forms.Label lblShopName;
        private belbebex.pos.ui.UserControls.ControlBase ctlEmpNumber;
        private belbebex.pos.ui.Controls.TextBoxEx txtEmpNumber;
        private System.Windows.Forms.Label lblEmpNumber;
        private belbebex.pos.ui.UserControls.ControlBase ctlPwd;
        /// <summary>
        /// Password box; Enter here submits through TxtPwd_KeyDown.
        /// </summary>
        private belbebex.pos.ui.Controls.TextBoxEx txtPwd;
        private System.Windows.Forms.Label lblPwd;

        #endregion
    }
}
