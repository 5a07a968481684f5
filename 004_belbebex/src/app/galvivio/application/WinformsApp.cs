/*
 * Starts the point-of-sale desktop client. Run sets up WinForms and builds the app, whose
 * constructor checks for the updater executable, registers the app with ContextHolder and sets
 * process-wide HTTP defaults before calling Start. OnPrepare starts the watchdog, adds a TLS
 * certificate check limited to four wildcard domains, registers three SQLite data sources, loads
 * the XML settings, upgrades the basic database, starts speech and runs the update checks behind a
 * start window. OnReady forces a login and exits if it is cancelled or fails, while OnExit and the
 * session-ending handler shut down speech, the watchdog and the app.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Microsoft.Win32;
using belbebex.app.galvivio.watchdog;
using belbebex.core.db;
using belbebex.core.db.sqlite;
using belbebex.core.modular;
using belbebex.core.tts.api;
using belbebex.pos.cds.master;
using belbebex.pos.configuration;
using belbebex.pos.constant;
using belbebex.pos.context;
using belbebex.pos.log;
using belbebex.pos.model.cashierdb;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.product;
using belbebex.pos.ui.Forms;
using belbebex.pos.utils;
using belbebex.pos.web;
using belbebex.pos.web.token;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.Util;
using belbebex.wpos.App.POS.POSMain;
using belbebex.wpos.App.POS.PosLogin;
using log = belbebex.pos.log.Logger;
using System.Data.SQLite;
using System.Linq.Expressions;

namespace belbebex.app.galvivio.application
{
    /// <summary>
    /// The constructor is private, so instances come only from Run.
    /// </summary>
    class WinformsApp : App
    {
        private WinformsApp()
        {
            // Runs first, so a missing updater shows its message and calls Exit before any context
            // or network setting is made.
            CheckUpdate();

            ContextHolder.Create(this);

            // These settings are static and affect every HttpWebRequest in the process.
            ServicePointManager.DefaultConnectionLimit = 128;
            // 10000 ms lets an idle connection live for 10 seconds before it is closed.
            ServicePointManager.MaxServicePointIdleTime = 10000;
            // Request bodies are sent at once instead of waiting for a 100-Continue reply.
            ServicePointManager.Expect100Continue = false;
            // The flags are ORed, so every listed protocol stays allowed in the handshake.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Ssl3 | SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

            // ReSharper disable once LocalizableElement
            SystemEvents.SessionEnding += SystemEvents_SessionEnding;

            WindowsControl.Trace = true;
            // With this on, touching a control from a thread other than the one that created it
            // throws InvalidOperationException.
            Control.CheckForIllegalCrossThreadCalls = true;
        }

        protected override void OnPrepare(ModuleStartEventArgs e)
        {
            // Started before anything else is prepared; OnExit stops it last.
            ProcessWatchdog.Start();

            #region 服务器证书认证

            //服务器证书认证
            ServicePointManager.ServerCertificateValidationCallback += (sender, cert, chain, sslPolicyErrors) =>
            {
                // The certificate is accepted only if all checks below pass, in order: the sender
                // is an HttpWebRequest with a host, the certificate is an X509Certificate2, both
                // host and subject match a pattern, and there are no SSL policy errors.
                string[] allowedDomains = { "*.cashier-cloud.example", "*.cashier-cloud-cn.example", "*.cashier-net.example", "*.cashier-web.example" };

                // 检查请求的URI
                var requestDomain = (sender as HttpWebRequest)?.RequestUri.Host;
                // The host is null when the sender is not an HttpWebRequest, so other clients'
                // connections are rejected here.
                if (string.IsNullOrEmpty(requestDomain))
                {
                    return false;
                }

                // 检查证书类型
                if (!(cert is X509Certificate2))
                {
                    return false;
                }

                // 检查域名是否允许
                if (!CheckDomainAllowed(requestDomain, allowedDomains))
                {
                    return false;
                }

                // The subject is a distinguished name, so the leading ".*" has to absorb prefixes
                // such as "CN=": "CN=api.cashier-net.example" matches, while a subject with a
                // trailing ", O=..." part does not.
                if (!CheckDomainAllowed(cert.Subject, allowedDomains))
                {
                    return false;
                }

                // 检查SSL错误
                return sslPolicyErrors == SslPolicyErrors.None;
            };
            #endregion

            // 先拿到 oem 信息，后续请求接口时会用到 
            POSInformation.RefreshOemInfo();

            // Order matters: the data sources are registered before the settings load and before
            // the basic database is upgraded.
            InitDataSources();

            LoadConfiguration();
            DatabaseMigration();

            InitTts();


            // 初始化启动进度窗口
            using (FrmNewStart startProgress = new FrmNewStart())
            {
                // Shown non-modally; the using block disposes the window after both checks.
                startProgress.Show();
                // 开机时不提示更新版本，只有重启时才提示
                string[] startArgs = e.CommandLineArgs;
                // Besides answering, this fills TakenInfo.PosRegisterEd when the POS is
                // registered.
                bool isPosRegistered = CheckPosRegistered();
                Logger.InfoFormat("startArgs.Length={0} registered={1}", startArgs.Length, isPosRegistered);
                // The version check runs only on a plain start with no arguments and a registered
                // POS; the patch check below always runs.
                if (startArgs.Length == 0 && isPosRegistered)
                {
                    startProgress.CheckVersionUpdate();
                }
                //检查补丁更新
                startProgress.CheckPatchUpdate();
            }
        }

        /// <summary>
        /// Returns true on the first matching pattern and false if none match, including for an
        /// empty pattern array.
        /// </summary>
        private static bool CheckDomainAllowed(string domain, string[] allowedPatterns)
        {
            foreach (var pattern in allowedPatterns)
            {
                // 将通配符转换为正则表达式
                var regexPattern = "^" + Regex.Escape(pattern)
                    .Replace("\\*", ".*")
                    .Replace("\\.", @"\.") + "$";

                // For "*.cashier-web.example" the pattern becomes "^.*\.cashier-web\.example$",
                // matched case-insensitively: "Pay.Cashier-Web.example" matches, but
                // "cashier-web.example" does not because the literal dot is required.
                if (Regex.IsMatch(domain, regexPattern, RegexOptions.IgnoreCase))
                {
                    return true;
                }
            }
            return false;
        }

        protected override void OnReady(ModuleStartEventArgs e)
        {
            // These options are set before the login check, so they apply whether or not a dialog
            // is shown.
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.ProgramVersion = "New"; //收银模式切换到新UI
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.CurrentInputMethod = ReadAllOpt.IsChineseInputMethod() ? 1 : 0; //根据当前输入法设置
            // The login dialog is skipped if a user is already logged in.
            if (CurrUserLogin.CurrentUserRight == null)
            {
                using (FrmNewLogin newFrmLogin = new FrmNewLogin())
                {
                    // On Cancel the CDS window is closed and the app exits; the return stops any
                    // further work.
                    if (newFrmLogin.ShowDialog() == DialogResult.Cancel)
                    {
                        //退出时关闭CDS
                        CdsMaster.CloseCdsApplication();

                        Logger.Info("用户取消登录，程序退出");
                        Exit();
                        return;
                    }

                    // A dialog that closes without Cancel but leaves no user right ends the app
                    // the same way.
                    if (CurrUserLogin.CurrentUserRight == null)
                    {
                        //退出时关闭CDS
                        CdsMaster.CloseCdsApplication();

                        Logger.Info("用户登录失败 CurrentUserRight == null，程序退出");
                        Exit();
                    }
                }
            }
        }

        protected override void OnExit(ModuleExitEventArgs e)
        {
            // Speech is closed before the base shutdown and the watchdog is stopped after it.
            CloseTts();
            base.OnExit(e);
            ProcessWatchdog.Stop();
        }

        // ReSharper disable once SuggestBaseTypeForParameter
        private void SystemEvents_SessionEnding(object sender, SessionEndingEventArgs e)
        {
            // Lets the logoff or shutdown go ahead rather than blocking it.
            e.Cancel = false;
            Logger.WarnFormat("操作系统正在 {0} 退出，程序停止运行", e.Reason);

            // Blocks the event thread for 5 seconds before calling Exit.
            System.Threading.Thread.Sleep(5000);
            Exit();
        }


        /// <summary>
        /// Registers three data sources under the keys "basic", "order" and "demo-basic"; only the
        /// first two are created from the scripts if their files are missing.
        /// </summary>
        private void InitDataSources()
        {
            var path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Database", "BasicInfor.db");
            var pathOrder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Database", "BasicInforForOrder.db");
            // 首次启动时按 Database 下的建表脚本建库
            DatabaseCreator.CreateIfMissing(path);
            DatabaseCreator.CreateIfMissing(pathOrder);

            IDataSource<SQLiteConnection> ds = new SqliteDataSource(path);
            DataSourcesManager.AddDataSource("basic", ds);
            IDataSource<SQLiteConnection> dsOrder = new SqliteDataSource(pathOrder);
            DataSourcesManager.AddDataSource("order", dsOrder);
            IDataSource<SQLiteConnection> dsDemo = new SqliteDataSource(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Database", "BasicInforTest.db"));
            DataSourcesManager.AddDataSource("demo-basic", dsDemo);
        }

        private void CheckUpdate()
        {
            // The updater check is skipped while a debugger is attached.
            if (System.Diagnostics.Debugger.IsAttached)
            {
                return;
            }

            try
            {
                //检测更新启动文件是否存在  为了防止误删相关补丁文件导致检测更新失败，启动文件是一定存在的。 
                // ReSharper disable once StringLiteralTypo
                string updatePatch = "belbebex-app-update";
                // A missing updater shows a message and exits; any exception from the check is
                // only logged and startup goes on.
                if (!File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, updatePatch + ".exe")))
                {
                    MessageBox.Show("当前程序缺少文件无法登录，请重新安装！", "提示");
                    Exit();
                }
            }
            catch (Exception e)
            {
                Logger.ErrorFormat("检测补丁启动文件是否存在错误, {0}", e);
            }
        }

        /// <summary>
        /// The four XML files load in a fixed order; a failure logs the file path and rethrows, so
        /// later files and the server settings are not reached.
        /// </summary>
        private void LoadConfiguration()
        {
            try
            {
                ServiceLocator.SystemConfig = XmlConfigurationHelper.LoadSystemConfig(SystemFilePath.FilePathSystemConfigSetting);
            }
            catch (Exception e)
            {
                Logger.ErrorFormat("加载配置文件 {0} 失败, {1}", SystemFilePath.FilePathSystemConfigSetting, e);
                throw;
            }

            try
            {
                ServiceLocator.SystemSettings = XmlConfigurationHelper.LoadSystemSettings(SystemFilePath.FilePathSystemSetting);
            }
            catch (Exception e)
            {
                Logger.ErrorFormat("加载配置文件 {0} 失败, {1}", SystemFilePath.FilePathSystemSetting, e);
                throw;
            }

            try
            {
                ServiceLocator.CustomSettings = XmlConfigurationHelper.LoadCustomSetting(SystemFilePath.FilePathCustomSetting);
            }
            catch (Exception e)
            {
                Logger.ErrorFormat("加载配置文件 {0} 失败, {1}", SystemFilePath.FilePathCustomSetting, e);
                throw;
            }

            try
            {
                ServiceLocator.MachineSetting = XmlConfigurationHelper.LoadMachineSetting(SystemFilePath.FilePathMachineConfigSetting);
            }
            catch (Exception e)
            {
                Logger.ErrorFormat("加载配置文件 {0} 失败, {1}", SystemFilePath.FilePathMachineConfigSetting, e);
                throw;
            }

            // Server address, port, image host and backtracking come from the system config first.
            PosServiceConfig.PosHome = ServiceLocator.SystemConfig.ServerHostName.HostName;
            PosServiceConfig.PosServicePort = ServiceLocator.SystemConfig.ServerHostName.ServerPortName;
            PosServiceConfig.PosPicHome = ServiceLocator.SystemConfig.ServerHostName.ServerImageName;
            // 启用回溯功能
            PosServiceConfig.Backtracking = ServiceLocator.SystemConfig.ServerHostName.Backtracking;


            //posHome Server服务资源地址
            PosRoutConfig _posHome = ReadAllOpt.GetPosHomeFromDb();
            // A route saved in the database overrides only the host and port; the image host and
            // backtracking keep their XML values.
            if (_posHome != null)
            {
                PosServiceConfig.PosHome = _posHome.poshomeurl;
                PosServiceConfig.PosServicePort = _posHome.serverportname;
            }

            // Created only if missing; OnReady writes to CurrReadAllOpt.PosOptPrm and relies on it
            // being set.
            if (CurrUserLogin.CurrReadAllOpt == null)
            {
                CurrUserLogin.CurrReadAllOpt = new ReadAllOpt();
            }

            Logger.Info("加载 XML 配置文件完成");
        }

        private void DatabaseMigration()
        {
            // Only BasicInfor.db is upgraded here; the order database is only created if it is
            // missing.
            DatabaseCreator.Upgrade(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Database", "BasicInfor.db"));
            Logger.Info("初始化数据库完成");
        }


        private bool CheckPosRegistered()
        {
            using (var conn = ReadAllOpt.GetConnectionNew())
            using (var confData = new CashierDataContext(conn))
            {
                try
                {
                    // Opens the connection only if it is closed, so an already open one is reused.
                    if (confData.Connection.State == System.Data.ConnectionState.Closed)
                    {
                        confData.Connection.Open();
                    }

                    // A POS counts as registered only if a Ftype "1" row named Client_Id has a
                    // value that is not blank.
                    string clientId = confData.PosOpt.Where(k => k.Ftype == "1" && k.OptName == "Client_Id").Select(k => k.OptValue).FirstOrDefault();
                    if (clientId == null || clientId.Trim() == "")
                    {
                        Logger.Info("当前 POS 尚未注册");
                        return false;
                    }

                    Logger.Info("当前 POS 的 clientId 为 " + clientId);
                    GetPosRegister(confData);
                    return true;
                }
                catch (Exception ex)
                {
                    // Any query error is logged and treated as unregistered, so the version check
                    // is skipped.
                    Logger.Error("查询 POS 注册信息时发生错误。", ex);
                    return false;
                }
            }
        }

        private void GetPosRegister(CashierDataContext confData)
        {
            // Reads the three Ftype "1" registration options; a missing row gives null.
            string clientId = confData.PosOpt.Where(k => k.Ftype == "1" && k.OptName == "Client_Id").Select(k => k.OptValue).FirstOrDefault();
            string clientSecret = confData.PosOpt.Where(k => k.Ftype == "1" && k.OptName == "Client_Secret").Select(k => k.OptValue).FirstOrDefault();
            string envName = confData.PosOpt.Where(k => k.Ftype == "1" && k.OptName == "envName").Select(k => k.OptValue).FirstOrDefault();

            // Builds JSON text from the three values and parses it into a PosRegister, e.g.
            // {"client_id":"abc","client_secret":"xyz","env_name":"prod"}; a null value turns into
            // an empty string here.
            TakenInfo.PosRegisterEd = JsonUtil.JsonToObject<PosRegister>($"{{\"{nameof(PosRegister.client_id)}\":\"{clientId}\",\"{nameof(PosRegister.client_secret)}\":\"{clientSecret}\",\"{nameof(PosRegister.env_name)}\":\"{envName}\"}}");
        }

        private void InitTts()
        {
            // If speech fails to initialise, no voice is selected and startup goes on.
            if (!Tts.Init())
            {
                return;
            }

            // 优先使用 Huihui 
            var voice = Tts.GetInstalledVoice().FirstOrDefault(v => v.Name.Contains(@"Huihui"));
            if (voice != null)
            {
                Tts.SelectVoice(voice.Name);
                Logger.Info("使用 Huihui 作为默认语音");
            }
        }

        private void CloseTts()
        {
            Tts.Close();
        }

        internal static void Run(params string[] commandLineArgs)
        {
            // These calls must come before the app creates any window, which is why they precede
            // the constructor.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Exceptions on the UI thread go to Application.ThreadException rather than ending the
            // process.
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);

            new WinformsApp().Start(commandLineArgs);
        }
    }
}
