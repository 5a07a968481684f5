/*
 * Runs the POS login window. It shows either the standard login view with an on-screen keyboard,
 * or, for one OEM application name, a centred alternative login panel. The constructor wires the
 * view's callbacks for shutdown, data download, shortcut keys, hardware setup and registration.
 * When the form is first shown, it fills in the device code, the version text and the advert
 * picture asynchronously. It then focuses login on registered terminals, or lays the QR-code
 * registration view over everything on unregistered non-OEM ones. A successful login or
 * registration resets the session lists, resends store data to a connected second screen, and
 * swaps this form for the main choice form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using log4net;
using Newtonsoft.Json.Linq;
using belbebex.app.galvivio.watchdog;
using belbebex.core.@extension;
using belbebex.core.diagnostics;
using belbebex.core.oem;
using belbebex.pos.cds.master;
using belbebex.pos.constant;
using belbebex.pos.context;
using belbebex.pos.product;
using belbebex.pos.ui;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.themes;
using belbebex.pos.utils;
using belbebex.ui.metro.Controls;
using belbebex.wpos.App.Common.PosPublic;
using belbebex.wpos.App.Components.FrmCommonUtil;
using belbebex.wpos.App.Components.PosKeyBoard;
using belbebex.wpos.App.Components.PosLogin;
using belbebex.wpos.App.Components.PosLogin.Controller;
using belbebex.wpos.App.Components.PosLogin.View;
using belbebex.wpos.App.Components.PosMain;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.POS.PosConfig;
using belbebex.wpos.App.POS.POSMain;
using Properties;

namespace belbebex.wpos.App.POS.PosLogin
{
    public partial class FrmNewLogin : Form
    {
        private static readonly ILog _log = LogManager.GetLogger(typeof(FrmNewLogin));
        public readonly CashierRight CashierRight;
        private readonly loginBC _mLoginBc = new loginBC();
        /// <summary>
        /// Read only by GetDataClick: while it is true, a click returns without starting another
        /// status-check thread.
        /// </summary>
        private bool _isStart = false;
        private string _version;
        /// <summary>
        /// Set back to false in OnLoad and to true in StartMainChooseForm. OnClosed stops the
        /// process watchdog only while it is false, so closing the login window without logging in
        /// stops the watchdog.
        /// </summary>
        private bool _loggedIn;
        #region 取推广页显示
        /// <summary>
        /// There are four cache folders under the entry assembly's directory, one per theme (white
        /// or black) and per page (login for registered terminals, active for unregistered ones).
        /// Each matching file field holds the local path of the last image downloaded into that
        /// folder, or an empty string when there is none.
        /// </summary>
        private string _LoginWhitePicPath = Path.Combine(Path.GetDirectoryName(Assembly.GetEntryAssembly()?.Location), @"Data\AdvertPic\LoginWhite");
        private string _LoginWhitePicFile = "";

        private string _LoginBlackPicPath = Path.Combine(Path.GetDirectoryName(Assembly.GetEntryAssembly()?.Location), @"Data\AdvertPic\LoginBlack");
        private string _LoginBlackPicFile = "";
       
        
        private string _ActiveWhitePicPath = Path.Combine(Path.GetDirectoryName(Assembly.GetEntryAssembly()?.Location), @"Data\AdvertPic\ActiveWhite");
        private string _ActiveWhitePicFile = "";

        private string _ActiveBlackPicPath = Path.Combine(Path.GetDirectoryName(Assembly.GetEntryAssembly()?.Location), @"Data\AdvertPic\ActiveBlack");
        private string _ActiveBlackPicFile = "";
        #endregion

        /// <summary>
        /// The setter also copies the value into lblVersion, so the footer label always shows the
        /// last assigned version string.
        /// </summary>
        public string Version
        {
            get { return _version; }
            set { _version = value;lblVersion.Text = value; }
        }


        public FrmNewLogin()
        {
            // InitializeComponent must run first, because every statement below reads controls
            // that it creates.
            InitializeComponent();
            // The cache folders are created up front, so the later background download can save
            // into them without checking.
            CreatePicPath();

            // The QR registration view is built only for unregistered non-OEM terminals. Otherwise
            // newShowQRCode1 stays null, which SetAdPic, SuccessReg, OtherRegWay and ScanReg test
            // before using it.
            if (CurrUserLogin.IsRegistered == false && !OemConfigHolder.IsOem())
            {
                newShowQRCode1 = new NewShowQRCode();
            }
            //操作来自于非这个Form创建的线程上
            Control.CheckForIllegalCrossThreadCalls = true;
            metroLink1.Text = "Copyright  2015-" + DateTime.Now.Year.ToString() + " " + POSInformation.Company;
            // For this one OEM application name, the alternative panel takes over and the early
            // return skips every standard-view wiring below, so none of those handlers are
            // attached.
            if (OemConfigHolder.IsOem() && POSInformation.ApplicationName == "惠管家×收钱吧")
            {
                ShouQianBaOemSet();
                return;
            }
            // Hiding the alternative panel lets the standard view in metroPanel1 show, since both
            // panels are docked to fill the form.
            pnlShouQianBa.Visible = false;
            newLoginView1.loginLeftView1.btnShutdown.Click += btnShutdown_Click;
            newLoginView1.loginLeftView1.btnUpdate.Click += GetDataClick;
            newLoginView1.loginLeftView1.btnShortcutKeys.Click += btnShortCut_Click;
            newLoginView1.HandleWindowDialogResultAction = HandleDialogResult;
            newLoginView1.MinWindowAction = OnMinWindow;
            // Each handler is removed before it is added, so it is attached exactly once even if
            // this wiring runs again.
            newLoginView1.HardwareAndParamsConfigClickedEventHandler -= NewLoginView1BtnHardwareAndParamsConfigClickedEventHandler;
            newLoginView1.HardwareAndParamsConfigClickedEventHandler += NewLoginView1BtnHardwareAndParamsConfigClickedEventHandler;
            newLoginView1.ScanRegisterEventHandler -= ScanReg;
            newLoginView1.ScanRegisterEventHandler += ScanReg;
            newLoginView1.CreateDesktopShortcutClickedEventHandler -= Shortcut;
            newLoginView1.CreateDesktopShortcutClickedEventHandler += Shortcut;
            newLoginView1.DownloadFinished = OnDownloadFinished;
            // Both the standard view and the alternative control feed this same success handler,
            // so either path ends in StartMainChooseForm.
            newLoginView1.LoginOrRegisterSuccess += OnLoginOrRegisterSuccess;
            FormClosing += newLoginView1.ParentForm_FormClosing;
        }

        /// <summary>
        /// Checks each of the four advert folders and creates any that do not exist yet.
        /// </summary>
        private void CreatePicPath()
        {
            if (!Directory.Exists(_LoginWhitePicPath))
            {
                Directory.CreateDirectory(_LoginWhitePicPath);
            }
            if (!Directory.Exists(_LoginBlackPicPath))
            {
                Directory.CreateDirectory(_LoginBlackPicPath);
            }
            if (!Directory.Exists(_ActiveWhitePicPath))
            {
                Directory.CreateDirectory(_ActiveWhitePicPath);
            }
            if (!Directory.Exists(_ActiveBlackPicPath))
            {
                Directory.CreateDirectory(_ActiveBlackPicPath);
            }
        }
       

        /// <summary>
        /// Repeats the constructor's OEM test, so a call made under any other configuration only
        /// hides the alternative panel.
        /// </summary>
        private void ShouQianBaOemSet()
        {
            if (OemConfigHolder.IsOem() && POSInformation.ApplicationName == "惠管家×收钱吧")
            {
                // The screen bounds of the monitor holding the form are used for centring. For
                // example, a 1920x1080 screen with the 696x454 panel gives Top = (1080-454)/2 =
                // 313 and Left = (1920-696)/2 = 612.
                var curScreen = Screen.GetBounds(this);
                metroPanel1.Visible = false;
                pnlCenter.Top = (curScreen.Height - pnlCenter.Height) / 2;
                pnlCenter.Left = (curScreen.Width - pnlCenter.Width) / 2;
                //V4.39.17.0 JS-7418; 惠管家登录界面调整
                if (curScreen.Width > 1920 || curScreen.Height > 1080)
                {
                    pnlShouQianBa.BackgroundImage = Resources.收钱吧登录页背景图3x;
                }
                else if (curScreen.Width > 1024 || curScreen.Height > 768)
                {
                    pnlShouQianBa.BackgroundImage = Resources.收钱吧登录页背景图2x;
                }
                // The alternative control is wired to the same download, success and dialog-result
                // handlers as the standard view, plus a cancel event that closes the form.
                ucLoginShouQianBa1.DownloadFinished = OnDownloadFinished;
                ucLoginShouQianBa1.CancelEvent += CancelEvent;
                ucLoginShouQianBa1.LoginOrRegisterSuccess += OnLoginOrRegisterSuccess;
                ucLoginShouQianBa1.HandleWindowDialogResultAction = HandleDialogResult;
                FormClosing += ucLoginShouQianBa1.ParentForm_FormClosing;
                return;
            }
            pnlShouQianBa.Visible = false;
        }

        /// <summary>
        /// Closing here happens while _loggedIn is still false, so OnClosed also stops the
        /// watchdog.
        /// </summary>
        private void CancelEvent(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The OEM icon is applied before base.OnLoad. The title is set for every build except the
        /// OEM application name that uses the alternative panel.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            _log.Debug("OnLoad enter");
            if (OemConfigHolder.IsOem())
            {
                Icon = OemConfigHolder.GetIcon(OemConfigHolder.OemConfig.AppIcon);
            }
            if (!OemConfigHolder.IsOem() || POSInformation.ApplicationName != "惠管家×收钱吧")
            {
                Text = POSInformation.ApplicationName + "-登录";
            }            
            base.OnLoad(e);

            // Reset after base.OnLoad, so a new load always begins in the not-logged-in state.
            _loggedIn = false;
            _log.Debug("OnLoad exit");
        }

        protected override void OnClosed(EventArgs e)
        {
            // Stops the watchdog only when the form closes without a completed login.
            // StartMainChooseForm sets _loggedIn first, so the watchdog keeps running for the main
            // form.
            if (!_loggedIn)
            {
                ProcessWatchdog.Stop();
            }

            base.OnClosed(e);
            _log.Debug("OnClosed");
        }

        void NewLoginView1BtnHardwareAndParamsConfigClickedEventHandler(object sender, EventArgs e)
        {
            // Preset parameters are initialised before the configuration form is built, so its
            // pages read current values.
            ReadAllOpt.InitializationPresetParameter();
            var frmDynamicConfig = new NewFrmDynamicConfig(this);
            // The configuration form gets five pages: business parameters, printing, peripherals,
            // shortcut functions and quick help.
            frmDynamicConfig.Init(NewFrmDynamicConfig.DynamicButton.BusinessParameterSetting, NewFrmDynamicConfig.DynamicButton.PrintSetting, NewFrmDynamicConfig.DynamicButton.PeripheralSetting, NewFrmDynamicConfig.DynamicButton.ShortcutFunctionSettings, NewFrmDynamicConfig.DynamicButton.QuickHelp);
            // With TopLevel false and this form as parent, the configuration form is embedded
            // inside the login window as a child control instead of opening as a separate window.
            // BringToFront puts it above the docked login panels.
            frmDynamicConfig.TopLevel = false;
            frmDynamicConfig.Parent = this;
            frmDynamicConfig.Show();
            frmDynamicConfig.BringToFront();
        }


        /// <summary>
        /// Works in two steps. First it writes a .url internet shortcut in the bin folder that
        /// points at POSInformation.ManagementLinks, but only if that file is missing. Then it
        /// always rewrites a desktop .lnk named after CloudName that targets that .url file. Any
        /// failure is only logged, and no success dialog is shown.
        /// </summary>
        private void Shortcut(object sender, EventArgs e)
        {
            try
            {
                string path = SystemFilePath.DirBin + "\\惠管家后台.url";

                if (!File.Exists(path))
                {
                    var link = POSInformation.ManagementLinks;
                    var shdShortcut = new IWshRuntimeLibrary.WshShell();
                    // Use the CreateShortcut method to instantiate a WshShortcut object.
                    IWshRuntimeLibrary.IWshURLShortcut myShortcut;
                    // Set the shortcut object properties.
                    myShortcut = shdShortcut.CreateShortcut(path) as IWshRuntimeLibrary.IWshURLShortcut;
                    // CreateShortcut returns an internet-shortcut object for a .url path. The as
                    // cast leaves null otherwise, in which case nothing is saved.
                    if (myShortcut != null)
                    {
                        myShortcut.TargetPath = link;
                        myShortcut.Save();
                    }
                }

                // 使用桌面路径和快捷方式名称来构建完整的路径
                string str = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory), POSInformation.CloudName + ".lnk");

                var wsh = new IWshRuntimeLibrary.WshShell();
                var disShorcut = (IWshRuntimeLibrary.IWshShortcut)wsh.CreateShortcut(str);
                disShorcut.TargetPath = SystemFilePath.DirBin + "\\惠管家后台.url";
                // A WindowStyle of 1 opens the shortcut's target in a normal window.
                disShorcut.WindowStyle = 1;
                disShorcut.Description = POSInformation.CloudName;
                // OEM builds take the icon file named after the OEM from the bin folder. Other
                // builds use a fixed icon file there.
                if (OemConfigHolder.IsOem()) // OEM
                {
                    var oemName = OemConfigHolder.OemName;
                    disShorcut.IconLocation = SystemFilePath.DirBin + "\\portal_icon_" + oemName + ".ico";
                }
                else
                    disShorcut.IconLocation = SystemFilePath.DirBin + "\\惠管家云平台.ico";
                disShorcut.Save();

                var frmConfirm = new FrmNewConfirmDialog(true, true, false);
                frmConfirm.SetInit(POSInformation.CloudName + "快捷方式已创建成功，请桌面查看！", false, false);
                frmConfirm.ShowDialog(this);
                frmConfirm.Dispose();
            }
            catch (Exception ex)
            {
                _log.Error("点击了快捷添加后台图标按钮", ex);
            }
        }

        /// <summary>
        /// Calls ToggleDesktop on the Shell.Application COM object through late binding. This
        /// minimises or restores every top-level window, not only this form. Any COM failure is
        /// logged and ignored.
        /// </summary>
        void OnMinWindow()
        {
            try
            {
                Type shellType = Type.GetTypeFromProgID("Shell.Application");
                object shell = Activator.CreateInstance(shellType);
                shellType.InvokeMember("ToggleDesktop", BindingFlags.InvokeMethod, null, shell, null);
            }
            catch (Exception esc)
            {
                _log.Error("最小化时出错：", esc);
            }
        }

        /// <summary>
        /// The result is stored on the form. Any result other than OK exits the whole application
        /// through ContextHolder.App.Exit.
        /// </summary>
        void HandleDialogResult(DialogResult dialogResult)
        {
            DialogResult = dialogResult;
            if (DialogResult != DialogResult.OK)
                ContextHolder.App.Exit();
        }

        /// <summary>
        /// Ignored while the view's submit button is disabled. If the cloud connection flag is
        /// already true, it goes straight to the data download.
        /// </summary>
        private void GetDataClick(object sender, EventArgs e)
        {
            if (!newLoginView1.BtnSubmitEnabled)
                return;
            if (!CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect)
                if (newLoginView1.BtnSubmitEnabled && (!CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect))
                {
                    // When not connected, a background thread starts that checks the web server
                    // and then the cloud server status, marked as background so it cannot keep the
                    // process alive.
                    if (!_isStart)
                    {
                        var task11 = new Thread(() =>
                        {
                            _log.DebugFormat("Thread start: '{0}'", "CheckYunServeStatus");
                            newLoginView1.checkYunAndWebServerStatus.CheckWebConnectStatus();
                            newLoginView1.checkYunAndWebServerStatus.CheckYunServeStatus();
                            _log.DebugFormat("Thread end: '{0}'", "CheckYunServeStatus");
                        }) {IsBackground = true};
                        task11.Start();
                    }
                    else  //有在下载数据，直接退出
                        return;

                    // The flag is read again right after the check thread starts. Only if it is
                    // true by then does the method fall through to the download. Otherwise it
                    // shows the error dialog and stops.
                    if (!CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect)
                    {
                        var str = "服务器连接异常，请稍后再试";
                        var frmConfirmInfo = new FrmNewConfirmDialog(true, true, false);
                        frmConfirmInfo.SetInit(str, false, false);
                        frmConfirmInfo.ShowDialog(this);
                        frmConfirmInfo.Dispose();
                        // On a failed connection the dialog is shown and the left panel stays visible,
                        // and no data download starts.
                        newLoginView1.loginLeftView1.Visible = true;
                        return;
                    }
                }
                else
                    return;

            // The download runs on the view's own thread. OnDownloadFinished is called when it
            // completes, because the constructor assigned it to DownloadFinished.
            newLoginView1.StartDownloadDataThread();

            pnlFill.Left = 0;
        }

        /// <summary>
        /// Shuts down the machine only after the user confirms the dialog with OK. Any other result
        /// returns without doing anything.
        /// </summary>
        private void btnShutdown_Click(object sender, EventArgs e)
        {
            var str = "请确认是否关机？";
            const string title = "提示";
            var frmConfirmInfo = new FrmNewConfirmDialog(true, true, false);
            frmConfirmInfo.SetInit(str, title, "确定", "取消", true, false, false, false, 10);
            var ret = frmConfirmInfo.ShowDialog(this);
            frmConfirmInfo.Dispose();
            if (ret != DialogResult.OK)
                return;

            // A hidden cmd.exe process with redirected input is used to type the commands into it.
            var p = new Process
            {
                StartInfo =
                {
                    FileName = "cmd.exe",
                    UseShellExecute = false,
                    RedirectStandardInput = true,
                    CreateNoWindow = true,
                    RedirectStandardOutput = true,
                    RedirectStandardError = true
                }
            };
            p.Start();
            // shutdown /s /t 2 asks Windows to power off after two seconds. The exit that follows
            // closes the shell.
            p.StandardInput.WriteLine("shutdown /s /t 2");
            p.StandardInput.WriteLine("exit");
        }

        /// <summary>
        /// The MAC lookup runs on the thread pool. The continuation runs on the UI synchronisation
        /// context, so it can set the label even though cross-thread checks are on. It must be
        /// called from the UI thread, as FrmNewLogin_Shown does.
        /// </summary>
        private void ShowMacAddress()
        {
            var sender = Task.Factory.StartNew<string>(() =>
                {
                    return new LoginController().GetMacAddress();
                });
            TaskEx.LogExceptions(sender.ContinueWith(x =>
                {
                    lblAddress.Text = x.Result;
                    // The same value is shown in the footer and handed to the view as its device
                    // code.
                    newLoginView1.DeviceCode = x.Result;
                }, TaskScheduler.FromCurrentSynchronizationContext()));
        }

        #region MyRegion

        /// <summary>
        /// Returns the local file path, or an empty string when the URL is empty or any step
        /// throws. Callers treat an empty string as "no picture".
        /// </summary>
        public string DownloadAndSaveImage(string imageUrl, string savePath)
        {
            if (string.IsNullOrEmpty(imageUrl))
            {
                _log.Debug("imageUrl为空");
                return "";
            }
            // 下载和保存图片的逻辑  更改图片名字 ， 每次图片删除都要保证还剩下一个
            try
            {
                // 下载
                string newFileName = UseMD5.EncryMd5(imageUrl) + ".png";
                // The file name is the MD5 of the URL plus .png. The same URL therefore reuses the
                // cached file without downloading, while a new URL produces a new file.
                string localPath = Path.Combine(savePath, newFileName);
                if (File.Exists(localPath))
                {
                    _log.Debug("图片已存在。");
                }
                else
                {
                    using (WebClient webClient = new WebClient())
                    {
                        webClient.DownloadFile(imageUrl, localPath);
                        _log.Debug("图片下载成功");
                    }
                }
                //删除 所有旧的图片，留一个。
                PosFuncPub.DeleteAllFilesExcept(savePath, newFileName);
                // The cleanup call gets the folder and the name of the file just kept, so the
                // returned path names a file that was not passed for deletion.
                return localPath;
            }
            catch (Exception ex)
            {
                _log.Error("下载图片失败。", ex);
                return "";
            }
            

        }

        /// <summary>
        /// Runs on a worker thread and only writes the picture-file fields, without touching
        /// controls. The registration state picks which pair to fetch: active images when
        /// unregistered, login images when registered. Both theme variants are fetched, so either
        /// theme has a file. It returns false if any request or parse throws.
        /// </summary>
        private bool DownloadAdPics()
        {
            try
            {
                string strImgUrl;
                JObject jResultObj =null;
                JObject jObject = null;
                
                if (!CurrUserLogin.IsRegistered) //没登录
                {
                    //主题类型 受理页背景图（白） 图片读取
                    jResultObj = JsonUtil.JsonToJObject(PosApi.GetLoginAdvertPicture(AdvertPicType.activeWhite));
                    // ToString().ToUpper() accepts both a JSON boolean true (rendered "True") and
                    // the string "true". A response that fails the test, or has null data, leaves
                    // that file field at its previous value.
                    if (jResultObj["isSuccess"].ToString().ToUpper().Equals("TRUE"))
                    {
                        jObject = (JObject)jResultObj["data"];
                        if (jObject != null)
                        {
                            strImgUrl = jObject["imgUrl"].ToString();
                            _ActiveWhitePicFile = DownloadAndSaveImage(strImgUrl, _ActiveWhitePicPath);
                        }
                    }
                    //主题类型 受理页背景图（黑） 图片读取
                    jResultObj = JsonUtil.JsonToJObject(PosApi.GetLoginAdvertPicture(AdvertPicType.activeBlack));
                    if (jResultObj["isSuccess"].ToString().ToUpper().Equals("TRUE"))
                    {
                        jObject = (JObject)jResultObj["data"];
                        if (jObject != null)
                        {
                            strImgUrl = jObject["imgUrl"].ToString();
                            _ActiveBlackPicFile = DownloadAndSaveImage(strImgUrl, _ActiveBlackPicPath);
                        }
                    }
                }
                else //登录过
                {
                    //主题类型 登录广告图（白）图片读取
                    jResultObj = JsonUtil.JsonToJObject(PosApi.GetLoginAdvertPicture(AdvertPicType.loginWhite));
                    if (jResultObj["isSuccess"].ToString().ToUpper().Equals("TRUE"))
                    {
                        jObject = (JObject)jResultObj["data"];
                        if (jObject != null)
                        {
                            strImgUrl = jObject["imgUrl"].ToString();
                            _LoginWhitePicFile = DownloadAndSaveImage(strImgUrl, _LoginWhitePicPath);
                        }
                    }
                    //主题类型 登录广告图（黑）图片读取
                    jResultObj = JsonUtil.JsonToJObject(PosApi.GetLoginAdvertPicture(AdvertPicType.loginBlack));
                    if (jResultObj["isSuccess"].ToString().ToUpper().Equals("TRUE"))
                    {
                        jObject = (JObject)jResultObj["data"];
                        if (jObject != null)
                        {
                            strImgUrl = jObject["imgUrl"].ToString();
                            _LoginBlackPicFile = DownloadAndSaveImage(strImgUrl, _LoginBlackPicPath);
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                _log.Error("DownloadAdPics出错。", ex);
                return false;
            }
        }

        /// <summary>
        /// Picks the cached file that matches the current theme and registration state, provided
        /// the download succeeded and the file exists. Otherwise it falls back to the built-in
        /// image for the theme. The new image goes to both the standard view and the QR view, and
        /// the previous image is disposed afterwards.
        /// </summary>
        private void SetAdPic(bool isSuccess)
        {
            Image image = null;
            Image oldImage = null;
            try
            {
                string localPicFile = null;
                if (isSuccess)
                {
                    if (ThemeHelper.Str2ThemeColorEnum(CurrUserLogin.CurrReadAllOpt.PosOptPrm.ThemeColor_Effect) == ThemeColorEnum.ThemeColorWhite)
                    {
                        if (CurrUserLogin.IsRegistered && !String.IsNullOrEmpty(_LoginWhitePicFile))
                        {
                            localPicFile = _LoginWhitePicFile;
                        }
                        else if (!CurrUserLogin.IsRegistered && !String.IsNullOrEmpty(_ActiveWhitePicFile))
                        {
                            localPicFile = _ActiveWhitePicFile;
                        }
                    }
                    else
                    {
                        if (CurrUserLogin.IsRegistered && !String.IsNullOrEmpty(_LoginBlackPicFile))
                        {
                            localPicFile = _LoginBlackPicFile;
                        }
                        else if(!CurrUserLogin.IsRegistered && !String.IsNullOrEmpty(_ActiveBlackPicFile))
                        {
                            localPicFile = _ActiveBlackPicFile;
                        }
                    }
                }
                if (!String.IsNullOrEmpty(localPicFile) && File.Exists(localPicFile))
                {
                    // The file is loaded and copied into a new Bitmap inside using. GDI+ keeps a
                    // file from Image.FromFile locked until that image is disposed, so the copy
                    // releases the file for later deletion by DownloadAndSaveImage.
                    using (Image bg = Image.FromFile(localPicFile))
                    {
                        image = new Bitmap(bg);
                    }
                }
                else
                {
                    image = ThemeHelper.Str2ThemeColorEnum(CurrUserLogin.CurrReadAllOpt.PosOptPrm.ThemeColor_Effect) == ThemeColorEnum.ThemeColorWhite ? Resources.registerPic1 : Resources.registerPic1_black;
                }
                oldImage = newLoginView1.AdvertPicture;
                newLoginView1.AdvertPicture = image;
                if (newShowQRCode1 != null)
                {
                    newShowQRCode1.AdvertPicture = image;
                }
                // The old picture is disposed only when IsResourceImage does not match it, and
                // only after the new one is assigned, so the view never holds a disposed image.
                if (oldImage != null && !IsResourceImage(oldImage))
                {
                    oldImage.Dispose();
                }
            }
            catch (Exception ex)
            {
                // Any load failure ends with the theme's built-in image, swapped in the same way
                // as the normal path.
                _log.Error("加载图片出错。", ex);
                var img = ThemeHelper.Str2ThemeColorEnum(CurrUserLogin.CurrReadAllOpt.PosOptPrm.ThemeColor_Effect) == ThemeColorEnum.ThemeColorWhite ? Resources.registerPic1 : Resources.registerPic1_black;
                oldImage = newLoginView1.AdvertPicture;
                newLoginView1.AdvertPicture = img;
                if (newShowQRCode1 != null)
                {
                    newShowQRCode1.AdvertPicture = img;
                }
                if (oldImage != null && !IsResourceImage(oldImage))
                {
                    oldImage.Dispose();
                }
            }
        }

        /// <summary>
        /// Compares by reference against the two built-in advert images.
        /// </summary>
        private bool IsResourceImage(Image img)
        {
            return img == Resources.registerPic1 || img == Resources.registerPic1_black;
        }

        /// <summary>
        /// Downloads on a worker task, then applies the result on the UI thread. The continuation
        /// also runs when the download returned false, so SetAdPic can fall back to the built-in
        /// image. It must be called from the UI thread.
        /// </summary>
        private void DownloadAdPicsFactory()
        {
            var task = Task.Factory.StartNew<bool>(() =>
            { return DownloadAdPics(); })
                .ContinueWith(x =>
                {
                    SetAdPic(x.Result);
                }, TaskScheduler.FromCurrentSynchronizationContext());
            TaskEx.LogExceptions(task);
        }
        #endregion

        private void FrmNewLogin_Shown(object sender, EventArgs e)
        {
            // Both asynchronous jobs start first, so the device code and advert picture load while
            // the rest of this handler runs.
            ShowMacAddress();
            DownloadAdPicsFactory();
            metroLink1.Left = (metroLink1.Parent.Width - metroLink1.Width) / 2;
            FrmHelper.GetInstance().LoadingClose();
            if (!OemConfigHolder.IsOem() || POSInformation.ApplicationName != "惠管家×收钱吧")
            {
                newLoginView1.PerformLoadLogic();
            }
            // The black theme also darkens the left panel, which its own colour does not follow.
            if (ThemeHelper.Str2ThemeColorEnum(CurrUserLogin.CurrReadAllOpt.PosOptPrm.ThemeColor_Effect) == ThemeColorEnum.ThemeColorBlack)
            {
                newLoginView1.loginLeftView1.BackColor = Color.FromArgb(73, 75, 76);
            }

            if (!OemConfigHolder.IsOem() || POSInformation.ApplicationName != "惠管家×收钱吧")
            {
                // Example: version 3.2.1 with patch version 5 shows "v3.2.1 p5". An empty patch
                // version or "0" leaves "v3.2.1".
                Version = "v" + POSInformation.Version;
                var ppVersion = CurrUserLogin.CurrReadAllOpt.PosOptPrm.CurrPatchVersion;
                if (!string.IsNullOrEmpty(ppVersion) && ppVersion != "0")
                {
                    Version = Version + " p" + ppVersion;
                }
                newLoginView1.loginLeftView1.labCompany.Text = CurrUserLogin.BranchName;
                keyBoardAll1.LblFoldupEnale = false;
                if (CurrUserLogin.IsRegistered)
                {
                    newLoginView1.picReg.Visible = false;
                    newLoginView1.picWiFi.Visible = true;
                    newLoginView1.scanPicTips.Visible = false;
                    newLoginView1.lblNoRegTips.Visible = false;
                    newLoginView1.lblMachNoTips.Visible = false;

                    // The empty task only serves to schedule the limit-date lookup on the UI
                    // thread after this handler returns.
                    var task = Task.Factory.StartNew(() =>
                    {
                    }).ContinueWith(x =>
                    {
                        newLoginView1.loginLeftView1.labtime.Text = _mLoginBc.GetLimitDate();
                    }, TaskScheduler.FromCurrentSynchronizationContext());
                    TaskEx.LogExceptions(task);

                    // Hot keys are hooked only for registered terminals. KeyPreview is set on the
                    // form, so it sees keys before the focused child does.
                    KeyDown += FrmNewLogin_KeyDown;
                    //设置焦点
                    newLoginView1.ToggleScreenState(true);

                    newLoginView1.GetFocusDefault();

                }
                else
                {
                    // Other OEM builds stop here without a QR view, since newShowQRCode1 was never
                    // created for them.
                    if (OemConfigHolder.IsOem())
                    {
                        return;
                    }
                    // The QR view is added directly to the form and docked to fill it.
                    // BringToFront places it above both login panels.
                    Controls.Add(newShowQRCode1);
                    newShowQRCode1.Dock = DockStyle.Fill;
                    newShowQRCode1.Visible = true;
                    newShowQRCode1.BringToFront();

                    newShowQRCode1.HardSetEvent -= NewLoginView1BtnHardwareAndParamsConfigClickedEventHandler;
                    newShowQRCode1.HardSetEvent += NewLoginView1BtnHardwareAndParamsConfigClickedEventHandler;
                    newShowQRCode1.OtherWayEvent -= OtherRegWay;
                    newShowQRCode1.OtherWayEvent += OtherRegWay;
                    newShowQRCode1.SuccessRegEvent -= SuccessReg;
                    newShowQRCode1.SuccessRegEvent += SuccessReg;
                    newShowQRCode1.HandleWindowDialogResultAction = HandleDialogResult;

                }
            }

        }
        //下面是二维码页面的方法
        //成功调用注册的
        private void SuccessReg(object sender, EventArgs e)
        {
            // Hides the QR view and passes its JsonStr and DeviceCode to the standard view to
            // finish registration.
            if (newShowQRCode1 != null)
            {
                newShowQRCode1.Visible = false;
                newShowQRCode1.SendToBack();
            }
            newLoginView1.ScanRegSuccess(newShowQRCode1.JsonStr, newShowQRCode1.DeviceCode);
        }
        //调用其他终端注册
        private void OtherRegWay(object sender, EventArgs e)
        {
            // Hides the QR view and turns the standard view's registration picture and scan tips
            // back on, for registering another way.
            if (newShowQRCode1 != null)
            {
                newShowQRCode1.Visible = false;
                newLoginView1.picReg.Visible = true;
                newLoginView1.picWiFi.Visible = false;
                newLoginView1.scanPicTips.Visible = true;
                newShowQRCode1.SendToBack();
            }
        }
        //点击扫码注册的LOGO按钮调用的事件
        private void ScanReg(object sender, EventArgs e)
        {
            // Brings the QR view back over the standard view. It does nothing where the view was
            // never created.
            if (newShowQRCode1 != null)
            {
                newShowQRCode1.Visible = true;
                newShowQRCode1.BringToFront();
            }
        }


        private void btnShortCut_Click(object sender, EventArgs e)
        {
            try
            {
                // In IsLaunchTable mode a message is shown and the shortcut-key form is not
                // opened. The same flag also turns off the F-key handling in FrmNewLogin_KeyDown.
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
                {
                    var frmConfirmInfo = new FrmNewConfirmDialog(true, true, false);
                    frmConfirmInfo.SetInit("后结模式不支持快捷键！", false, false);
                    frmConfirmInfo.ShowDialog();
                    frmConfirmInfo.Dispose();
                    return;
                }
                // The shortcut-key form is modal to this window and disposed when the using block
                // ends.
                using (var frmShortcutKeys = new NewFrmShortcutKeys())
                {
                    frmShortcutKeys.ShowDialog(this);
                }
            }
            catch (Exception ex)
            {
                _log.Error("点击btnShortCut_Click发生错误", ex);
            }
        }

        private void FrmNewLogin_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Every key press clears the isClen flag, whichever key it is.
                CurrUserLogin.CurrReadAllOpt.PosOptPrm.isClen = false;
                // Alt+F4 is logged and marked handled.
                if (e.KeyCode == Keys.F4 && e.Alt)
                {
                    _log.Info("【ALT】+【F4】 pressed");
                    e.Handled = true;
                }
                if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
                {
                    switch (e.KeyCode)
                    {
                        // F1 opens shortcut keys, F9 runs the same data download as the button,
                        // and F12 asks to shut down. Each goes through the same checks as its
                        // button.
                        case Keys.F1:
                            btnShortCut_Click(this, EventArgs.Empty);
                            break;
                        case Keys.F9:
                            GetDataClick(this, EventArgs.Empty);
                            break;
                        case Keys.F12:
                            btnShutdown_Click(this, EventArgs.Empty);
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Error("键盘点击发生错误", ex);
            }
        }

        protected override CreateParams CreateParams
        {
            get
            {
                // Clearing WS_CLIPCHILDREN and setting WS_EX_COMPOSITED makes the window and all
                // its children paint in one double-buffered pass, which reduces flicker when the
                // large stacked panels redraw.
                CreateParams cp = base.CreateParams;
                cp.Style &= ~0x02000000; //WS_CLIPCHILDREN
                cp.ExStyle |= 0x02000000; //WS_EX_COMPOSITED
                return cp;
            }
        }

        /// <summary>
        /// 当数据全部下载完毕时调用
        /// </summary>
        private void OnDownloadFinished()
        {
            _log.Debug("OnDownloadFinished begin");
            // Acts only when the double-screen option equals 1.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsDoubleScreen == 1)
            {
                // With a single monitor it returns without starting the second screen, unless a
                // debugger is attached, which allows testing on one screen.
                if (Screen.AllScreens.Length <= 1 && !Debugger.IsAttached)
                {
                    // no second screen existed
                    return;
                }

                // The style index defaults to 0 when the configuration or its double-screen
                // section is null. Advertising mode always overrides it to 2.
                int styleIndex =
                    CurrUserLogin.CurrReadAllOpt?.DoubleScreen?.StyleIndex ?? 0;
                bool isAdmode = CurrUserLogin.CurrReadAllOpt?.DoubleScreen?.IsADScreenMode ?? false;
                if (isAdmode)
                {
                    styleIndex = 2;
                }

                // A failed start is logged as a warning only. Login continues without the second
                // screen.
                if (!CdsMaster.StartCdsApplicationIfNotStarted(styleIndex))
                {
                    _log.Warn("开启副屏失败");
                }
            }
            _log.Debug("OnDownloadFinished end");
        }

        private void OnLoginOrRegisterSuccess(object sender, EventArgs args)
        {
            // The current-user product list, payment history list, sale trade and last clerk name
            // are reset, so the new session does not inherit data from a previous one.
            _log.Debug("OnLoginOrRegisterSuccess start");
            CurrUserLogin.CurrRetailProdInfo = new List<RetailProdInfo>();
            CurrUserLogin.CurrHistLsPayDetailEntityInfo = new List<belbebex.wpos.App.Components.PosPayOut.Info.HistLsPayDetailEntityInfo>();
            CurrUserLogin.CurrSaleTradeInfo = new CurrTradeInfo();
            CurrUserLogin.LastClerkName = "";
            try
            {
                // Store information and the common configuration are resent only when the
                // second-screen application is running and connected and this is not a first
                // login. A failure here is only logged, so login still proceeds.
                if (CdsMaster.IsCdsApplicationStarted && !CurrUserLogin.CurrReadAllOpt.IsFirstLogin && CdsMaster.IsCdsConnected)
                {
                    //如果副屏已开启且非首次登录，重发副屏门店信息
                    CdsMaster.SendStoreInformation(null);
                    CdsMaster.SendDoubleScreenCommonConfig(null);
                }
            }
            catch (Exception e1)
            {
                _log.Warn("开启重发副屏配置信息失败", e1);
            }
            try
            {
                _log.InfoFormat("用户 [{0}][{1}]{2} {3} 已完成登录",
                    CurrUserLogin.CurrentUserRight.CashierUserId,
                    CurrUserLogin.CurrentUserRight.CashierID,
                    CurrUserLogin.CurrentUserRight.CashierCode,
                    CurrUserLogin.CurrentUserRight.CashierName);
                var mOperatingBc = new MainChooseBC();
                // The cashier login count is updated before the form switch is requested.
                mOperatingBc.UpdateCashierLoginNum();

                // StartMainChooseForm is passed to InvokeAndClose on this form.
                this.InvokeAndClose(new Action(StartMainChooseForm));
            }
            catch (ArgumentException ex1)
            {
                // Only an ArgumentException is wrapped into an "Open main form failed" exception.
                // Other exceptions propagate unchanged.
                throw new Exception("Open main form failed", ex1);
            }
            _log.Debug("OnLoginOrRegisterSuccess end");
        }

        private void StartMainChooseForm()
        {
            // _loggedIn is set before the form is hidden and torn down, so OnClosed leaves the
            // watchdog running for the main form.
            _loggedIn = true;
            Hide();
            var t = new NewFrmMainChoose();
            // The main choice form is shown before this form is disposed, so an application window
            // stays on screen throughout the switch.
            t.Show();
            Dispose();
            Close();
        }
    }
}
