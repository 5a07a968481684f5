/*
 * Builds and runs the point-of-sale "about" screen. It shows the tenant code, branch name,
 * application version and expiry date, and offers renewal, a version check, manual log upload and
 * opening the log folder. The constructor builds the controls and binds the buttons. The SetTheme
 * override logs, positions the panels against the screen width and fills in the labels, and the
 * Load event calls ShowDate to fill in the expiry date. Work off the UI thread, such as the online
 * expiry query and the log upload, reaches controls only through InvokeMethod. All handlers read
 * the global CurrUserLogin options for online mode and cloud connection, and the renewal path
 * writes the stored validity back into it.
 */
using System;
using System.Drawing;
using System.Security.Cryptography;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using log4net;
using Newtonsoft.Json.Linq;
using belbebex.core.diagnostics;
using belbebex.core.extension;
using belbebex.core.oem;
using belbebex.pos.constant;
using belbebex.pos.context;
using belbebex.pos.product;
using belbebex.pos.ui;
using belbebex.pos.ui.Controls;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.UserControls;
using belbebex.pos.ui.themes;
using belbebex.pos.update;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.Components.PosConfig.View;
using belbebex.wpos.App.Components.FrmCommonUtil;
using DialogResult = System.Windows.Forms.DialogResult;

namespace belbebex.wpos.App.POS.PosConfig
{
    public class NewFrmAboutCongfig : BaseForm
    {
        /// <summary>
        /// Shared by all instances; each lifecycle entry below carries a millisecond timestamp and
        /// the window handle, so creation, load, closing and close of one form can be matched up in
        /// the log.
        /// </summary>
        private static readonly ILog _log = LogManager.GetLogger(typeof (NewFrmAboutCongfig));

        #region for button edit

        /// <summary>
        /// Assigned in SetInit rather than in the constructor, so ManualUploadLog_Click relies on
        /// SetInit having run; its isupdate flag both blocks a second upload and turns a true
        /// UploadFile result into a failure.
        /// </summary>
        private belbebex.wpos.App.Components.PosTrade.HistLsBC _histLsBc;
        #endregion for button edit

        /// <summary>
        /// Owns the LabelEx controls built with it in InitializeComponent and is disposed in
        /// Dispose(bool).
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Panel metroPanel3;
        private BtnEx btnCheckVer;
        public BtnEx ManualUploadLog;
        private BtnEx metroButton1;
        private Panel metroPanel2;
        private LabelEx labVersion;
        private PictureBox pictureBox1;
        private LabelEx metroLabel1;
        private BtnEx metrobtnPayDues;
        /// <summary>
        /// Horizontal anchor for the layout in SetInit: the other panels and the renew button are
        /// placed relative to its left edge and width.
        /// </summary>
        private Panel pnlMiddle;
        private Panel metroPnlName;
        private LabelEx labName;
        private LabelEx metroLabName;
        private Panel metroPnlIndate;
        /// <summary>
        /// Receives the expiry text from ShowDate and from the renewal handler, which can run on
        /// different threads; off-UI writes go through InvokeMethod.
        /// </summary>
        private LabelEx labIndate;
        private LabelEx metroLabIndate;
        private Panel metroPnlId;
        private LabelEx labId;
        private LabelEx metroLabId;

        public NewFrmAboutCongfig()
        {
            InitializeComponent();
            // This is a static, process-wide switch, so every control in the app throws on access
            // from a non-UI thread; background work in this form therefore goes through
            // InvokeMethod.
            Control.CheckForIllegalCrossThreadCalls = true;

            // Must follow InitializeComponent, because until then the button fields it subscribes
            // to are null.
            SetBind();

            // The handle usually does not exist yet here; reading Handle would force its creation,
            // so "0" is logged instead.
            _log.DebugFormat("{0:yyyy-MM-dd HH:mm:ss.fff} New, Handle={1}", DateTime.Now,
                IsHandleCreated ? Handle.ToString() : "0");
        }

        /// <summary>
        /// 上传日志的简单监视器，用来判断是否是客户端上传日志被触发了
        /// </summary>
        private readonly SimpleMonitor _manualUploadLogMonitor = new SimpleMonitor();

        /// <summary>
        /// The OEM logo replaces the designer image only when OEM mode is on; SetInit then lays out
        /// and fills the labels before the base theme is applied.
        /// </summary>
        protected override void SetTheme()
        {
            //OEM适配
            if (OemConfigHolder.IsOem())
            {
                pictureBox1.BackgroundImage = OemConfigHolder.GetImage(OemConfigHolder.OemConfig.AppLogo);
            }
            metroLabel1.Text = POSInformation.FullApplicationName;
            SetInit();
            base.SetTheme();
        }

        private void SetInit()
        {
            var bounds = Screen.GetBounds(this);
            var fWidth = bounds.Width;
            // Centres the middle panel on the screen holding this form; for a 1920-pixel screen
            // and the 390-wide panel, Left = (1920 - 390) / 2 = 765, with integer division
            // dropping any half pixel.
            pnlMiddle.Left = (fWidth - pnlMiddle.Width) / 2;
            // The 393-wide logo panel ends exactly at the middle panel's left edge (X = 765 - 393
            // = 372), the button panel shares its left edge, and the renew button starts at its
            // right edge (765 + 390 = 1155); the Y values from the designer are kept.
            metroPanel2.Location = new Point(pnlMiddle.Location.X - metroPanel2.Width, metroPanel2.Location.Y);
            metroPanel3.Location = new Point(pnlMiddle.Location.X, metroPanel3.Location.Y);
            metrobtnPayDues.Location = new Point(pnlMiddle.Location.X + pnlMiddle.Width, metrobtnPayDues.Location.Y);
            labVersion.Text = "v" + POSInformation.Version;
            var buildVersion = CurrUserLogin.CurrReadAllOpt.PosOptPrm.CurrPatchVersion;
            // The patch number is appended only when it is non-empty and not "0"; for version 3.2
            // with patch 15 the label reads "v3.2 -15".
            if (!string.IsNullOrEmpty(buildVersion) && buildVersion != "0")
            {
                labVersion.Text += " -" + buildVersion;
            }
            
            #region title
            //
            // posTopView1
            //
            posTopView1.btnReturn.Click += new EventHandler(btnReturn_Click);
            // The same image is used for the normal, up and down states, so the return button does
            // not change look when pressed.
            posTopView1.btnReturn.BackgroundImage = Properties.Resources.新版报表返回;
            posTopView1.btnReturn.BackgroundImageUp = Properties.Resources.新版报表返回;
            posTopView1.btnReturn.BackgroundImageDown = Properties.Resources.新版报表返回;
            posTopView1.toptitle.Text = "关于";
            posTopView1.HiddenControl();
            #endregion title
            
            labId.Text = CurrUserLogin.PosTenantCode;
            labName.Text = CurrUserLogin.BranchName;

            // A new HistLsBC replaces any earlier one each time SetInit runs.
            _histLsBc = new HistLsBC();
        }

        /// <summary>
        /// Removing before adding leaves exactly one handler per button however often this runs;
        /// removing a handler that was never attached does nothing.
        /// </summary>
        private void SetBind()
        {
            metrobtnPayDues.BtnClick -= metrobtnPayDues_Click;
            btnCheckVer.BtnClick -= btnCheckVer_Click;
            ManualUploadLog.BtnClick -= ManualUploadLog_Click;
            metroButton1.BtnClick -= metroButton1_Click;

            metrobtnPayDues.BtnClick += metrobtnPayDues_Click;
            btnCheckVer.BtnClick += btnCheckVer_Click;
            ManualUploadLog.BtnClick += ManualUploadLog_Click;
            metroButton1.BtnClick += metroButton1_Click;
        }

        protected override void OnLoad(EventArgs e)
        {
            // Set before base.OnLoad, which raises Load and so starts ShowDate.
            labVersion.AutoSize = true;
            base.OnLoad(e);
            _log.DebugFormat("{0:yyyy-MM-dd HH:mm:ss.fff} OnLoad, Handle={1}, Owner={2}", DateTime.Now, Handle.ToString(),
                Owner == null ? "NULL" : Owner.GetType().ToString());
        }

        private void NewFrmAboutCongfig_Load(object sender, EventArgs e)
        {
            ShowDate();
        }

        /// <summary>
        /// Hooked to the top view's return button in SetInit.
        /// </summary>
        private void btnReturn_Click(object sender, EventArgs e)
        {
            Close();
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// WinForms normally passes FormClosingEventArgs, which carries the close reason; any other
        /// CancelEventArgs only has its Cancel flag logged. Logging comes before base.OnClosing, so
        /// it records the state before Closing handlers can cancel.
        /// </summary>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            var args = e as FormClosingEventArgs;
            if (args != null)
            {
                _log.DebugFormat("{0:yyyy-MM-dd HH:mm:ss.fff} OnClosing，reason={1}, handle={2}", DateTime.Now,
                       args.CloseReason, Handle);
            }
            else
            {
                _log.DebugFormat("{0:yyyy-MM-dd HH:mm:ss.fff} OnClosing，cancel_event={1}, handle={2}", DateTime.Now,
                       e.Cancel, Handle);
            }
            
            base.OnClosing(e);
        }

        protected override void OnClosed(EventArgs e)
        {
            // By this point the handle may already be destroyed, so IsHandleCreated is checked
            // before reading it.
            base.OnClosed(e);
            _log.DebugFormat("{0:yyyy-MM-dd HH:mm:ss.fff} OnClosed, Handle={1}, Owner={2}", DateTime.Now,
                IsHandleCreated ? Handle.ToInt32() : 0, Owner == null ? "NULL" : Owner.GetType().ToString());
        }

        private void metroButton1_Click(object sender, EventArgs e)
        {
            // Opens Explorer at the app's log directory; Process.Start returns without waiting for
            // it.
            string logPath = ContextHolder.App.DefaultLogsBaseDir;
            System.Diagnostics.Process.Start("Explorer.exe", logPath);
        }

        private void ShowDate()
        {
            // Online mode queries the server asynchronously and shows a waiting text meanwhile;
            // offline mode uses the validity string stored in the options.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsOnlineMode)
            {
                labIndate.Text = @"请稍等 ...";
                // The delegate runs through BeginInvoke with no EndInvoke, so its own try/catch is
                // the only place its exceptions are seen; when the call throws, the label keeps
                // the waiting text.
                new Action(() =>
                {
                    try
                    {
                        var json = JsonUtil.JsonToJObject(PosApi.GetLimitDate());
                        // Success is accepted under either "result" or "Result" casing.
                        if ("SUCCESS".Equals((string) json["result"]) || "SUCCESS".Equals((string) json["Result"]))
                        {
                            DateTime limitDate = Convert.ToDateTime((string) json["data"]);
                            InvokeMethod(new Action(() =>
                            {
                                // The value 1900-01-01 00:00:00 is handled as no expiry: the label
                                // shows the permanent text and the renew button is hidden. Any
                                // other date is shown in the yyyy年MM月dd日 format.
                                if (limitDate == Convert.ToDateTime("1900-01-01 00:00:00"))
                                {
                                    labIndate.Text = @"永久";
                                    metrobtnPayDues.Visible = false;
                                    return;
                                }
                                labIndate.Text = limitDate.ToString("yyyy年MM月dd日");
                            }));
                        }
                        else
                        {
                            InvokeMethod(new Action(() => { labIndate.Text = @"服务器连接异常，请查看！"; }));
                        }
                    }
                    catch (Exception exception)
                    {
                        _log.Error(@"获取有效期发生错误", exception);
                    }
                }).BeginInvoke(null, null);
            }
            else
            {
                labIndate.Text = CurrUserLogin.CurrReadAllOpt.PosOptPrm.Validity ?? "未获取到有效期";
                // Any stored validity containing the permanent marker hides the renew button; the
                // renewal handler stores such a value when the new date is the no-expiry value.
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.Validity != null && CurrUserLogin.CurrReadAllOpt.PosOptPrm.Validity.Contains("永久"))
                {//裸机校验有效期，无限制
                    metrobtnPayDues.Visible = false;
                }
            }
        }

        private void metrobtnPayDues_Click(object sender, EventArgs e)
        {
            // Renewal needs both online mode and a live cloud connection; each failed check shows
            // a message and returns before the dialog opens.
            if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsOnlineMode)
            {
                WindowsControl.ShowTextWindows(this, "离线模式无法进行此操作");
                return;
            }
            if (!CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect)
            {
                var result = @"服务器连接异常，请稍后再试";
                FrmHelper.ShowOkDialog(this, result, false);
                return;
            }

            using (var frmCollectFee = new NewActivateProduct())
            {
                frmCollectFee.TopMost = true;
                var dialogresult = frmCollectFee.ShowDialog(this);
                if (dialogresult == DialogResult.OK)
                {
                    // On OK the dialog's Tag carries the new expiry as a string; the using block
                    // disposes the dialog only after Tag has been read.
                    var newDate = frmCollectFee.Tag.ToString();
                    if ("1900-01-01 00:00:00" == newDate)
                    {
                        var result = "续费成功！永久有效";
                        FrmHelper.ShowOkDialog(this, result, false);
                        CurrUserLogin.CurrReadAllOpt.PosOptPrm.Validity = "永久有效";
                    }
                    else
                    {
                        var result = "续费成功！有效期至" + newDate;
                        FrmHelper.ShowOkDialog(this, result, false);
                        DateTime newDateTime;
                        if (DateTime.TryParse(newDate, out newDateTime))
                        {
                            // The stored validity is updated only when the string parses;
                            // otherwise it keeps its old value while the message still shows the
                            // raw string.
                            CurrUserLogin.CurrReadAllOpt.PosOptPrm.Validity = newDateTime.ToString("yyyy-MM-dd");
                        }
                    }
                    try
                    {
                        // Re-parses the same string for the label; if that throws, ShowDate
                        // fetches the expiry again instead.
                        var limitDate = Convert.ToDateTime(newDate);
                        if (limitDate == Convert.ToDateTime("1900-01-01 00:00:00"))
                        {
                            labIndate.Text = @"永久";
                            metrobtnPayDues.Visible = false;
                        }
                        else
                        {
                            labIndate.Text = limitDate.ToString("yyyy年MM月dd日");
                        }
                    }
                    catch (Exception exception)
                    {
                        _log.Error(@"Convert DateTime 发生错误", exception);
                        ShowDate();
                    }
                    // Setting DialogResult on a form shown with ShowDialog ends its modal loop, so
                    // a successful renewal returns OK to the caller.
                    this.DialogResult = DialogResult.OK;
                }
                else if (dialogresult == DialogResult.No)
                {
                    // On No, Tag carries a message for the user rather than a date.
                    FrmHelper.ShowOkDialog(this, frmCollectFee.Tag.ToString(), false);
                }
            }
        }

        private void btnCheckVer_Click(object sender, EventArgs e)
        {
            if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsOnlineMode)
            {
                WindowsControl.ShowTextWindows(this, "离线模式无法进行此操作");
                return;
            }
            if (!CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect)
            {//服务器没有连接，则本次不能执行升级
                const string result01 = @"服务器连接异常，请稍后再试";
                FrmHelper.ShowOkDialog(this, result01, false);
                return;
            }
            try
            {
                // The server call runs on the UI thread, so the form does not respond until it
                // returns.
                var resp = PosApi.CheckVersion();
                string forceUpdate = "False";
                string result, updateMd5, updateVersion, downloadUrl;
                try
                {
                    var jsonObject = JsonUtil.JsonToJObject(resp);
                    var resultFlag = (string) jsonObject["Result"];
                    // A missing or non-SUCCESS Result returns here, so result is always "SUCCESS"
                    // past this block; the "FALSE" path below is reached only when parsing throws.
                    if (string.IsNullOrEmpty(resultFlag) || !resultFlag.Equals("SUCCESS"))
                    {
                        FrmHelper.ShowOkDialog(this, "检测升级包失败！", false);
                        return;
                    }
                    result = (string) jsonObject["Result"];
                    updateMd5 = (string) jsonObject["MD5"];
                    updateVersion = (string) jsonObject["Version"];
                    downloadUrl = (string) jsonObject["Download"];
                    forceUpdate = (string)jsonObject["ForceUpdate"];//强制更新 
                }
                catch (Exception exception)
                {
                    _log.Error("Update 发生异常", exception);
                    result = "FALSE";
                    updateMd5 = "";
                    updateVersion = "";
                    downloadUrl = "";
                }

                if (result == "FALSE")
                {
                    FrmHelper.ShowOkDialog(this, "检测升级包失败！", false);
                    _log.Warn("获取更新信息失败");
                    return;
                }

                //列出当前版本信息，如果需要下载升级，检验版本所带指纹是否一致，一致则提示安装升级，不一致下载升级
                var currentVersion = POSInformation.BuildVersion;
                // An empty server version is replaced by the current one, so CompareVersion then
                // decides.
                if (string.IsNullOrEmpty(updateVersion))
                {
                    updateVersion = currentVersion;//如果更新包为空，则认为版本一致
                    _log.Debug("updateVersion is null");
                }
                // An empty current version also empties updateVersion, so the next check returns
                // without any message.
                if (string.IsNullOrEmpty(currentVersion))
                {
                    updateVersion = currentVersion;//如果当前版本为空，则认为版本一致
                    _log.Debug("currentVersion is null");
                }
                if (string.IsNullOrEmpty(updateVersion) || string.IsNullOrEmpty(currentVersion))
                {
                    return;
                }
                // A true result leads to the update path; otherwise the "already latest" message
                // is shown.
                if (PosApi.CompareVersion(updateVersion, currentVersion))
                {
                    if (System.IO.File.Exists(SystemFilePath.UpdateFileName))
                    {
                        //判断本地升级包指纹和升级指纹 
                        var fileMd5 = GetMd5HashFromFile(SystemFilePath.UpdateFileName, this);
                        _log.Debug("检测到本地存在升级包，本地文件的指纹：" + fileMd5 + "，下载源的指纹：" + updateMd5);
                        // The fingerprints are compared case-insensitively, because
                        // GetMd5HashFromFile returns lowercase hex. A null server fingerprint
                        // counts as a mismatch and leads to a new download.
                        if (updateMd5 != null && fileMd5.ToUpper().Equals(updateMd5.ToUpper()))
                        {
                            _log.DebugFormat("检测到有新的版本 {0} 需要升级", updateVersion);
                            // The background thread hands NeedLiveUpdate to the form through
                            // InvokeAndClose; the handler returns at once after starting it.
                            var thread = new Thread(() =>
                            {
                                _log.DebugFormat("Thread start: '{0}'", "NeedLiveUpdate");
                                this.InvokeAndClose(new ThreadStart(() =>
                                {
                                    UpdateUtil.NeedLiveUpdate("POS", result, updateMd5, currentVersion, updateVersion, downloadUrl, forceUpdate, this);//云升级
                                }));
                                _log.DebugFormat("Thread end: '{0}'", "NeedLiveUpdate");
                            }) { IsBackground = true };
                            thread.Start();

                        }
                        else
                        {
                            _log.Debug("升级包指纹不匹配，需要重新下载 ......");
                            // A local package whose fingerprint does not match is downloaded again
                            // through the modal FrmUpdateInfo dialog.
                            using (var _UpdateInfo = new FrmUpdateInfo(downloadUrl))
                            {
                                _UpdateInfo.ShowDialog(this);
                            }
                        }
                    }
                    else
                    {
                        WindowsControl.ShowTextWindows(this, "检测到最新版本，下载中，请稍后升级！");
                        _log.Debug(@"开始下载升级包 ......");
                        using (var _UpdateInfo = new FrmUpdateInfo(downloadUrl))
                        {
                            _UpdateInfo.ShowDialog(this);//下载升级
                        }
                    }
                }
                else
                {
                    var result01 = @"当前已是最新版本";
                    FrmHelper.ShowOkDialog(this, result01, false);
                }
            }
            catch (Exception exception)
            {
                // Also catches the exception rethrown by GetMd5HashFromFile, after that method has
                // shown its own message.
                _log.Error("版本检测处理过程中产生异常", exception);
            }
        }
        
        /// <summary>
        /// Each time the window handle is created, one extra bit is ORed into the extended style
        /// the base returns; all other base values are kept.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }

        /// <summary>
        /// Hashes the whole file and returns 32 lowercase hex characters, two per byte; for
        /// example, byte 0x0A becomes "0a". On any failure it shows the background-download message
        /// to ownerForm and then throws a wrapping exception, so callers must handle it.
        /// </summary>
        private static string GetMd5HashFromFile(string fileName, Form ownerForm)
        {
            //得到指定文件的MD5指纹 
            try
            {
                // FileMode.Open throws when the file is missing; the caller checks File.Exists
                // first.
                var file = new System.IO.FileStream(fileName, System.IO.FileMode.Open);
                var md5 = new MD5CryptoServiceProvider();
                var retVal = md5.ComputeHash(file);
                file.Close();
                file.Dispose();
                var sb = new System.Text.StringBuilder();
                for (var i = 0; i < retVal.Length; i++)
                {
                    sb.Append(retVal[i].ToString("x2"));
                }
                return sb.ToString();
            }
            catch (Exception e)
            {
                const string result = "已检测到新版本，正在为您后台下载，下载完成后下次登录进行安装";
                FrmHelper.ShowOkDialog(ownerForm, result, false);
                throw new Exception("GetMD5HashFromFile() fail", e);
            }
        }

        private void ManualUploadLog_Click(object sender, EventArgs e)
        {
            //离线校验
            if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsOnlineMode)
            {
                WindowsControl.ShowTextWindows(this, "离线模式无法进行此操作");
                return;
            }
            //云平台异常
            if (!CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect)
            {
                WindowsControl.ShowTextWindows(this, "云平台连接异常，暂无法操作");
                return;
            }
            // Upload is refused while HistLsBC reports one in progress or while this form's own
            // upload has not finished.
            if (_histLsBc.isupdate || _manualUploadLogMonitor.Busy)
            {
                WindowsControl.ShowTextWindows(this, "日志正在上传，请稍后再试");
                return;
            }

            //询问是否上传日志
            using ( var fGq = new FrmNewConfirmDialog (true,true,false))
            {
                fGq.TopMost = true;
                fGq.SetInit("开始手动上传日志？", "上传日志", "上传日志", "取消", true,false,false,false,10);
                if (fGq.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }                
            }


            // Entered on the UI thread before the task starts, so a second click made before the
            // task runs already sees Busy.
            _manualUploadLogMonitor.Enter();
            WindowsControl.ShowTextWindows(this, "正在为您上传日志，请稍后");
            Task.Factory.StartNew(() =>
            {
                try
                {
                    //开始上传压缩包
                    bool result = _histLsBc.UploadFile();

                    string info = "手动上传日志或者数据库失败";
                    // UploadFile returning true counts as success only when isupdate has also
                    // cleared.
                    if (result && !_histLsBc.isupdate)
                    {
                        info = "日志已成功手动上传";
                        // The form may be closed while the upload runs, so the result dialog is
                        // raised only while the handle exists and the form is not disposed.
                        if (IsHandleCreated && !IsDisposed)
                        {
                            InvokeMethod(new Action(() => 
                            {
                                if (IsHandleCreated && !IsDisposed)
                                {
                                    FrmHelper.ShowOkDialog(this, info, false);
                                }
                            }));
                        }
                    }
                    else
                    {
                        if (IsHandleCreated && !IsDisposed)
                        {
                            InvokeMethod(new Action(() => 
                            {
                                 FrmHelper.ShowOkDialog(this, info, false);
                            }));
                        }
                    }
                    _log.Debug(info);
                }
                catch (AggregateException ae)
                {
                    _log.Error("日志或数据库自动上传定时任务出现异常");
                    if (IsHandleCreated && !IsDisposed)
                    {
                        InvokeMethod(new Action(() => 
                        {
                            if (IsHandleCreated && !IsDisposed)
                            {
                                FrmHelper.ShowOkDialog(this, "日志或数据库自动上传定时任务出现异常", false);
                            }
                        }));
                    }
                    // A predicate that returns false for every inner exception makes Handle throw
                    // a new AggregateException, so the task still faults after logging; the
                    // finally block still runs.
                    ae.Handle(innerEx =>
                    {
                        _log.Debug("日志或数据库自动上传定时任务出现异常", innerEx);
                        return false;
                    });
                }
                finally
                {
                    // SimpleMonitor.Dispose decrements the counter, so Busy clears once this
                    // upload ends, whether it succeeds, fails or throws.
                    _manualUploadLogMonitor.Dispose();
                }
            }).LogExceptions();
        }

        /// <summary>
        /// Runs the action on the UI thread. It does nothing when there is no handle or the form is
        /// disposed, and a null action is ignored. Invoke is synchronous, so the calling worker
        /// waits until the action has run.
        /// </summary>
        private void InvokeMethod(Action action)
        {
            if (!IsHandleCreated || IsDisposed)
            {
                return;
            }
            if (InvokeRequired)
            {
                // Checked again right before Invoke, because the form can close between the first
                // check and this point.
                if (!IsDisposed && IsHandleCreated)
                {
                    Invoke(new System.Action(() =>
                    {
                        if (action != null) action();
                    }));
                }
            }
            else
            {
                if (action != null) action();
            }
        }

        /// <summary>
        /// The components container is disposed only on explicit disposal, not from a finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and their fixed layout and wires the Load event. SetInit later moves
        /// four of these panels and buttons horizontally and replaces the version text. In the
        /// middle panel the rows are docked Top, and the last row added sits on top, so the id row
        /// ends up at Y 0, the expiry row at 37 and the name row at 74.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewFrmAboutCongfig));
            this.metroPanel3 = new Panel();
            this.btnCheckVer = new BtnEx();
            this.ManualUploadLog = new BtnEx();
            this.metroButton1 = new BtnEx();
            this.metroPanel2 = new Panel();
            this.labVersion = new LabelEx(this.components);
            this.pictureBox1 = new PictureBox();
            this.metroLabel1 = new LabelEx(this.components);
            this.metrobtnPayDues = new BtnEx();
            this.pnlMiddle = new Panel();
            this.metroPnlName = new Panel();
            this.labName = new LabelEx(this.components);
            this.metroLabName = new LabelEx(this.components);
            this.metroPnlIndate = new Panel();
            this.labIndate = new LabelEx(this.components);
            this.metroLabIndate = new LabelEx(this.components);
            this.metroPnlId = new Panel();
            this.labId = new LabelEx(this.components);
            this.metroLabId = new LabelEx(this.components);
            this.pnlBody.SuspendLayout();
            this.cbBody.SuspendLayout();
            this.metroPanel3.SuspendLayout();
            this.metroPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pnlMiddle.SuspendLayout();
            this.metroPnlName.SuspendLayout();
            this.metroPnlIndate.SuspendLayout();
            this.metroPnlId.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBody
            // 
            this.pnlBody.Location = new Point(8, 0);
            this.pnlBody.Size = new Size(1008, 791);
            // 
            // cbBody
            // 
            this.cbBody.Controls.Add(this.metroPanel3);
            this.cbBody.Controls.Add(this.metroPanel2);
            this.cbBody.Controls.Add(this.metrobtnPayDues);
            this.cbBody.Controls.Add(this.pnlMiddle);
            this.cbBody.Size = new Size(1008, 791);
            // 
            // splitLine_V1
            // 
            this.splitLine_V1.Size = new Size(0, 791);
            // 
            // cbLeft
            // 
            this.cbLeft.Size = new Size(0, 791);
            // 
            // pnlTop
            // 
            this.pnlTop.Size = new Size(1008, 0);
            // 
            // metroPanel3
            // 
            this.metroPanel3.BackColor = Color.Transparent;
            this.metroPanel3.Controls.Add(this.btnCheckVer);
            this.metroPanel3.Controls.Add(this.ManualUploadLog);
            this.metroPanel3.Controls.Add(this.metroButton1);
            this.metroPanel3.Location = new Point(400, 218);
            this.metroPanel3.Name = "metroPanel3";
            this.metroPanel3.Size = new Size(463, 104);
            this.metroPanel3.TabIndex = 15;
            // 
            // btnCheckVer
            // 
            this.btnCheckVer.BackColor = Color.Transparent;
            this.btnCheckVer.BackgroundImage = ((Image)(resources.GetObject("btnCheckVer.BackgroundImage")));
            this.btnCheckVer.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnCheckVer.BtnBackColor = Color.Transparent;
            this.btnCheckVer.BtnFont = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnCheckVer.BtnForeColor = Color.FromArgb(2, 190, 187);
            this.btnCheckVer.BtnImgType = BtnImgType.Default;
            this.btnCheckVer.BtnText = "版本检测";
            this.btnCheckVer.BtnType = BtnType.Img;
            this.btnCheckVer.ConerRadius = 15;
            this.btnCheckVer.CtlName = null;
            this.btnCheckVer.Cursor = Cursors.Hand;
            this.btnCheckVer.FillColor = Color.Transparent;
            this.btnCheckVer.ImgBtn_TransFillColor = true;
            this.btnCheckVer.ImgLayout = ImageLayout.Stretch;
            this.btnCheckVer.IsAllowCheckd = false;
            this.btnCheckVer.IsAllowShowRect = true;
            this.btnCheckVer.IsChecked = false;
            this.btnCheckVer.IsChecked_Tips = false;
            this.btnCheckVer.IsClickCancel = true;
            this.btnCheckVer.IsRadioButton = false;
            this.btnCheckVer.IsRadius = true;
            this.btnCheckVer.IsShowRect = false;
            this.btnCheckVer.IsShowTips = false;
            this.btnCheckVer.IsThemeButton = true;
            this.btnCheckVer.Location = new Point(3, 35);
            this.btnCheckVer.Margin = new Padding(10, 3, 3, 3);
            this.btnCheckVer.Name = "btnCheckVer";
            this.btnCheckVer.RadioButtonGroup = "";
            this.btnCheckVer.RectColor = Color.Transparent;
            this.btnCheckVer.RectWidth = 1;
            this.btnCheckVer.Size = new Size(140, 58);
            this.btnCheckVer.TabIndex = 15;
            this.btnCheckVer.TabStop = false;
            this.btnCheckVer.ThemeColor = ThemeColorEnum.Default;
            this.btnCheckVer.TipsBackColor = Color.Transparent;
            this.btnCheckVer.TipsForeColor = Color.White;
            this.btnCheckVer.TipsText = "";
            // 
            // ManualUploadLog
            // 
            this.ManualUploadLog.BackColor = Color.Transparent;
            this.ManualUploadLog.BackgroundImage = ((Image)(resources.GetObject("ManualUploadLog.BackgroundImage")));
            this.ManualUploadLog.BackgroundImageLayout = ImageLayout.Stretch;
            this.ManualUploadLog.BtnBackColor = Color.Transparent;
            this.ManualUploadLog.BtnFont = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.ManualUploadLog.BtnForeColor = Color.FromArgb(2, 190, 187);
            this.ManualUploadLog.BtnImgType = BtnImgType.Default;
            this.ManualUploadLog.BtnText = "手动上传日志";
            this.ManualUploadLog.BtnType = BtnType.Img;
            this.ManualUploadLog.ConerRadius = 15;
            this.ManualUploadLog.CtlName = null;
            this.ManualUploadLog.Cursor = Cursors.Hand;
            this.ManualUploadLog.FillColor = Color.Transparent;
            this.ManualUploadLog.ImgBtn_TransFillColor = true;
            this.ManualUploadLog.ImgLayout = ImageLayout.Stretch;
            this.ManualUploadLog.IsAllowCheckd = false;
            this.ManualUploadLog.IsAllowShowRect = true;
            this.ManualUploadLog.IsChecked = false;
            this.ManualUploadLog.IsChecked_Tips = false;
            this.ManualUploadLog.IsClickCancel = true;
            this.ManualUploadLog.IsRadioButton = false;
            this.ManualUploadLog.IsRadius = true;
            this.ManualUploadLog.IsShowRect = false;
            this.ManualUploadLog.IsShowTips = false;
            this.ManualUploadLog.IsThemeButton = true;
            this.ManualUploadLog.Location = new Point(160, 35);
            this.ManualUploadLog.Margin = new Padding(10, 3, 3, 3);
            this.ManualUploadLog.Name = "ManualUploadLog";
            this.ManualUploadLog.RadioButtonGroup = "";
            this.ManualUploadLog.RectColor = Color.Transparent;
            this.ManualUploadLog.RectWidth = 1;
            this.ManualUploadLog.Size = new Size(140, 58);
            this.ManualUploadLog.TabIndex = 14;
            this.ManualUploadLog.TabStop = false;
            this.ManualUploadLog.ThemeColor = ThemeColorEnum.Default;
            this.ManualUploadLog.TipsBackColor = Color.Transparent;
            this.ManualUploadLog.TipsForeColor = Color.White;
            this.ManualUploadLog.TipsText = "";
            // 
            // metroButton1
            // 
            this.metroButton1.BackColor = Color.Transparent;
            this.metroButton1.BackgroundImage = ((Image)(resources.GetObject("metroButton1.BackgroundImage")));
            this.metroButton1.BackgroundImageLayout = ImageLayout.Stretch;
            this.metroButton1.BtnBackColor = Color.Transparent;
            this.metroButton1.BtnFont = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.metroButton1.BtnForeColor = Color.FromArgb(2, 190, 187);
            this.metroButton1.BtnImgType = BtnImgType.Default;
            this.metroButton1.BtnText = "打开日志";
            this.metroButton1.BtnType = BtnType.Img;
            this.metroButton1.ConerRadius = 15;
            this.metroButton1.CtlName = null;
            this.metroButton1.Cursor = Cursors.Hand;
            this.metroButton1.FillColor = Color.Transparent;
            this.metroButton1.ImgBtn_TransFillColor = true;
            this.metroButton1.ImgLayout = ImageLayout.Stretch;
            this.metroButton1.IsAllowCheckd = false;
            this.metroButton1.IsAllowShowRect = true;
            this.metroButton1.IsChecked = false;
            this.metroButton1.IsChecked_Tips = false;
            this.metroButton1.IsClickCancel = true;
            this.metroButton1.IsRadioButton = false;
            this.metroButton1.IsRadius = true;
            this.metroButton1.IsShowRect = false;
            this.metroButton1.IsShowTips = false;
            this.metroButton1.IsThemeButton = true;
            this.metroButton1.Location = new Point(317, 35);
            this.metroButton1.Name = "metroButton1";
            this.metroButton1.RadioButtonGroup = "";
            this.metroButton1.RectColor = Color.Transparent;
            this.metroButton1.RectWidth = 1;
            this.metroButton1.Size = new Size(140, 58);
            this.metroButton1.TabIndex = 9;
            this.metroButton1.TabStop = false;
            this.metroButton1.ThemeColor = ThemeColorEnum.Default;
            this.metroButton1.TipsBackColor = Color.Transparent;
            this.metroButton1.TipsForeColor = Color.White;
            this.metroButton1.TipsText = "";
            // 
            // metroPanel2
            // 
            this.metroPanel2.BackColor = Color.Transparent;
            this.metroPanel2.Controls.Add(this.labVersion);
            this.metroPanel2.Controls.Add(this.pictureBox1);
            this.metroPanel2.Controls.Add(this.metroLabel1);
            this.metroPanel2.Location = new Point(4, 6);
            this.metroPanel2.Name = "metroPanel2";
            this.metroPanel2.Size = new Size(393, 365);
            this.metroPanel2.TabIndex = 14;
            // 
            // labVersion
            // 
            this.labVersion.Anchor = AnchorStyles.Top;
            this.labVersion.BackColor = Color.Transparent;
            this.labVersion.Font = new Font("微软雅黑", 12F);
            this.labVersion.FontSize = 12;
            this.labVersion.ForeColor = Color.FromArgb(202, 208, 215);
            this.labVersion.IsBold = false;
            this.labVersion.IsThemeTxt = true;
            this.labVersion.LabelFont = new Font("微软雅黑", 12F);
            this.labVersion.LabelType = LabelType.Label_2;
            this.labVersion.Location = new Point(271, 273);
            this.labVersion.Name = "labVersion";
            this.labVersion.Size = new Size(118, 21);
            this.labVersion.TabIndex = 3;
            this.labVersion.Text = "v 1.1.1-release";
            this.labVersion.ThemeColor = ThemeColorEnum.Default;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = AnchorStyles.Top;
            this.pictureBox1.BackColor = Color.Transparent;
            this.pictureBox1.BackgroundImage = Properties.Resources.新版关于logo;
            this.pictureBox1.BackgroundImageLayout = ImageLayout.Stretch;
            this.pictureBox1.Location = new Point(153, 59);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(180, 180);
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            // 
            // metroLabel1
            // 
            this.metroLabel1.Anchor = AnchorStyles.Top;
            this.metroLabel1.BackColor = Color.Transparent;
            this.metroLabel1.Font = new Font("微软雅黑", 12F);
            this.metroLabel1.FontSize = 12;
            this.metroLabel1.ForeColor = Color.FromArgb(202, 208, 215);
            this.metroLabel1.IsBold = false;
            this.metroLabel1.IsThemeTxt = true;
            this.metroLabel1.LabelFont = new Font("微软雅黑", 12F);
            this.metroLabel1.LabelType = LabelType.Label_2;
            this.metroLabel1.Location = new Point(46, 264);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new Size(184, 41);
            this.metroLabel1.TabIndex = 2;
            this.metroLabel1.TextAlign = ContentAlignment.MiddleCenter;
            this.metroLabel1.ThemeColor = ThemeColorEnum.Default;
            // 
            // metrobtnPayDues
            // 
            this.metrobtnPayDues.Anchor = AnchorStyles.Top;
            this.metrobtnPayDues.BackColor = Color.Transparent;
            this.metrobtnPayDues.BackgroundImage = ((Image)(resources.GetObject("metrobtnPayDues.BackgroundImage")));
            this.metrobtnPayDues.BackgroundImageLayout = ImageLayout.Stretch;
            this.metrobtnPayDues.BtnBackColor = Color.Transparent;
            this.metrobtnPayDues.BtnFont = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.metrobtnPayDues.BtnForeColor = Color.FromArgb(2, 190, 187);
            this.metrobtnPayDues.BtnImgType = BtnImgType.Default;
            this.metrobtnPayDues.BtnText = "续费";
            this.metrobtnPayDues.BtnType = BtnType.Img;
            this.metrobtnPayDues.ConerRadius = 10;
            this.metrobtnPayDues.CtlName = null;
            this.metrobtnPayDues.Cursor = Cursors.Hand;
            this.metrobtnPayDues.FillColor = Color.Transparent;
            this.metrobtnPayDues.ImgBtn_TransFillColor = true;
            this.metrobtnPayDues.ImgLayout = ImageLayout.Stretch;
            this.metrobtnPayDues.IsAllowCheckd = false;
            this.metrobtnPayDues.IsAllowShowRect = true;
            this.metrobtnPayDues.IsChecked = false;
            this.metrobtnPayDues.IsChecked_Tips = false;
            this.metrobtnPayDues.IsClickCancel = true;
            this.metrobtnPayDues.IsRadioButton = false;
            this.metrobtnPayDues.IsRadius = true;
            this.metrobtnPayDues.IsShowRect = false;
            this.metrobtnPayDues.IsShowTips = false;
            this.metrobtnPayDues.IsThemeButton = true;
            this.metrobtnPayDues.Location = new Point(799, 102);
            this.metrobtnPayDues.Name = "metrobtnPayDues";
            this.metrobtnPayDues.RadioButtonGroup = "";
            this.metrobtnPayDues.RectColor = Color.Transparent;
            this.metrobtnPayDues.RectWidth = 1;
            this.metrobtnPayDues.Size = new Size(64, 37);
            this.metrobtnPayDues.TabIndex = 13;
            this.metrobtnPayDues.TabStop = false;
            this.metrobtnPayDues.ThemeColor = ThemeColorEnum.Default;
            this.metrobtnPayDues.TipsBackColor = Color.Transparent;
            this.metrobtnPayDues.TipsForeColor = Color.White;
            this.metrobtnPayDues.TipsText = "";
            // 
            // pnlMiddle
            // 
            this.pnlMiddle.BackColor = Color.Transparent;
            this.pnlMiddle.Controls.Add(this.metroPnlName);
            this.pnlMiddle.Controls.Add(this.metroPnlIndate);
            this.pnlMiddle.Controls.Add(this.metroPnlId);
            this.pnlMiddle.Location = new Point(403, 67);
            this.pnlMiddle.Name = "pnlMiddle";
            this.pnlMiddle.Size = new Size(390, 147);
            this.pnlMiddle.TabIndex = 12;
            // 
            // metroPnlName
            // 
            this.metroPnlName.Controls.Add(this.labName);
            this.metroPnlName.Controls.Add(this.metroLabName);
            this.metroPnlName.Dock = DockStyle.Top;
            this.metroPnlName.Location = new Point(0, 74);
            this.metroPnlName.Name = "metroPnlName";
            this.metroPnlName.Size = new Size(390, 37);
            this.metroPnlName.TabIndex = 12;
            // 
            // labName
            // 
            this.labName.BackColor = Color.Transparent;
            this.labName.Dock = DockStyle.Fill;
            this.labName.Font = new Font("微软雅黑", 12F);
            this.labName.FontSize = 12;
            this.labName.ForeColor = Color.FromArgb(202, 208, 215);
            this.labName.IsBold = false;
            this.labName.IsThemeTxt = true;
            this.labName.LabelFont = new Font("微软雅黑", 12F);
            this.labName.LabelType = LabelType.Label_2;
            this.labName.Location = new Point(104, 0);
            this.labName.Name = "labName";
            this.labName.Size = new Size(286, 37);
            this.labName.TabIndex = 7;
            this.labName.TextAlign = ContentAlignment.MiddleCenter;
            this.labName.ThemeColor = ThemeColorEnum.Default;
            // 
            // metroLabName
            // 
            this.metroLabName.BackColor = Color.Transparent;
            this.metroLabName.Dock = DockStyle.Left;
            this.metroLabName.Font = new Font("微软雅黑", 12F);
            this.metroLabName.FontSize = 12;
            this.metroLabName.ForeColor = Color.FromArgb(202, 208, 215);
            this.metroLabName.IsBold = false;
            this.metroLabName.IsThemeTxt = true;
            this.metroLabName.LabelFont = new Font("微软雅黑", 12F);
            this.metroLabName.LabelType = LabelType.Label_2;
            this.metroLabName.Location = new Point(0, 0);
            this.metroLabName.Name = "metroLabName";
            this.metroLabName.Size = new Size(104, 37);
            this.metroLabName.TabIndex = 6;
            this.metroLabName.Text = "门店名称：";
            this.metroLabName.TextAlign = ContentAlignment.MiddleLeft;
            this.metroLabName.ThemeColor = ThemeColorEnum.Default;
            // 
            // metroPnlIndate
            // 
            this.metroPnlIndate.Controls.Add(this.labIndate);
            this.metroPnlIndate.Controls.Add(this.metroLabIndate);
            this.metroPnlIndate.Dock = DockStyle.Top;
            this.metroPnlIndate.Location = new Point(0, 37);
            this.metroPnlIndate.Name = "metroPnlIndate";
            this.metroPnlIndate.Size = new Size(390, 37);
            this.metroPnlIndate.TabIndex = 11;
            // 
            // labIndate
            // 
            this.labIndate.BackColor = Color.Transparent;
            this.labIndate.Dock = DockStyle.Fill;
            this.labIndate.Font = new Font("微软雅黑", 12F);
            this.labIndate.FontSize = 12;
            this.labIndate.ForeColor = Color.FromArgb(202, 208, 215);
            this.labIndate.IsBold = false;
            this.labIndate.IsThemeTxt = true;
            this.labIndate.LabelFont = new Font("微软雅黑", 12F);
            this.labIndate.LabelType = LabelType.Label_2;
            this.labIndate.Location = new Point(104, 0);
            this.labIndate.Name = "labIndate";
            this.labIndate.Size = new Size(286, 37);
            this.labIndate.TabIndex = 11;
            this.labIndate.TextAlign = ContentAlignment.MiddleCenter;
            this.labIndate.ThemeColor = ThemeColorEnum.Default;
            // 
            // metroLabIndate
            // 
            this.metroLabIndate.BackColor = Color.Transparent;
            this.metroLabIndate.Dock = DockStyle.Left;
            this.metroLabIndate.Font = new Font("微软雅黑", 12F);
            this.metroLabIndate.FontSize = 12;
            this.metroLabIndate.ForeColor = Color.FromArgb(202, 208, 215);
            this.metroLabIndate.IsBold = false;
            this.metroLabIndate.IsThemeTxt = true;
            this.metroLabIndate.LabelFont = new Font("微软雅黑", 12F);
            this.metroLabIndate.LabelType = LabelType.Label_2;
            this.metroLabIndate.Location = new Point(0, 0);
            this.metroLabIndate.Name = "metroLabIndate";
            this.metroLabIndate.Size = new Size(104, 37);
            this.metroLabIndate.TabIndex = 10;
            this.metroLabIndate.Text = "   有效期：   ";
            this.metroLabIndate.TextAlign = ContentAlignment.MiddleLeft;
            this.metroLabIndate.ThemeColor = ThemeColorEnum.Default;
            // 
            // metroPnlId
            // 
            this.metroPnlId.Controls.Add(this.labId);
            this.metroPnlId.Controls.Add(this.metroLabId);
            this.metroPnlId.Dock = DockStyle.Top;
            this.metroPnlId.Location = new Point(0, 0);
            this.metroPnlId.Name = "metroPnlId";
            this.metroPnlId.Size = new Size(390, 37);
            this.metroPnlId.TabIndex = 10;
            // 
            // labId
            // 
            this.labId.BackColor = Color.Transparent;
            this.labId.Dock = DockStyle.Fill;
            this.labId.Font = new Font("微软雅黑", 12F);
            this.labId.FontSize = 12;
            this.labId.ForeColor = Color.FromArgb(202, 208, 215);
            this.labId.IsBold = false;
            this.labId.IsThemeTxt = true;
            this.labId.LabelFont = new Font("微软雅黑", 12F);
            this.labId.LabelType = LabelType.Label_2;
            this.labId.Location = new Point(104, 0);
            this.labId.Name = "labId";
            this.labId.Size = new Size(286, 37);
            this.labId.TabIndex = 6;
            this.labId.TextAlign = ContentAlignment.MiddleCenter;
            this.labId.ThemeColor = ThemeColorEnum.Default;
            // 
            // metroLabId
            // 
            this.metroLabId.BackColor = Color.Transparent;
            this.metroLabId.Dock = DockStyle.Left;
            this.metroLabId.Font = new Font("微软雅黑", 12F);
            this.metroLabId.FontSize = 12;
            this.metroLabId.ForeColor = Color.FromArgb(202, 208, 215);
            this.metroLabId.IsBold = false;
            this.metroLabId.IsThemeTxt = true;
            this.metroLabId.LabelFont = new Font("微软雅黑", 12F);
            this.metroLabId.LabelType = LabelType.Label_2;
            this.metroLabId.Location = new Point(0, 0);
            this.metroLabId.Name = "metroLabId";
            this.metroLabId.Size = new Size(104, 37);
            this.metroLabId.TabIndex = 5;
            this.metroLabId.Text = "   商户号：";
            this.metroLabId.TextAlign = ContentAlignment.MiddleLeft;
            this.metroLabId.ThemeColor = ThemeColorEnum.Default;
            // 
            // NewFrmAboutCongfig
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1024, 846);
            this.Location = new Point(0, 0);
            this.Name = "NewFrmAboutCongfig";
            this.ShowInTaskbar = false;
            this.Text = "FrmAboutCongfig";
            this.Load += new EventHandler(this.NewFrmAboutCongfig_Load);
            this.pnlBody.ResumeLayout(false);
            this.cbBody.ResumeLayout(false);
            this.metroPanel3.ResumeLayout(false);
            this.metroPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pnlMiddle.ResumeLayout(false);
            this.metroPnlName.ResumeLayout(false);
            this.metroPnlIndate.ResumeLayout(false);
            this.metroPnlId.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #region class
        /// <summary>
        /// 简单监视器
        /// </summary>
        [Serializable()]
        [System.Runtime.CompilerServices.TypeForwardedFrom("WindowsBase, Version=3.0.0.0, Culture=Neutral, PublicKeyToken=31bf3856ad364e35")]
        private class SimpleMonitor : IDisposable
        {
            /// <summary>
            /// True while more Enter calls have been made than Dispose calls.
            /// </summary>
            public bool Busy
            {
                get { return (_busyCount > 0); }
            }

            /// <summary>
            /// Each Enter must be paired with one Dispose, as the upload task's finally block does.
            /// </summary>
            public void Enter()
            {
                _busyCount++;
            }

            public void Dispose()
            {
                _busyCount--;
            }

            /// <summary>
            /// Starts at zero, so a new monitor is not busy.
            /// </summary>
            private int _busyCount;
        }
        #endregion
    }
}
