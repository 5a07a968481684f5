/*
 * Starts the display application as a helper tied to a master process. Startup parses the
 * command-line options and finds the master process, which must carry the configured master name;
 * it then publishes a socket client through CdsAppContext and opens the main window. When the
 * master process exits, this application shuts down, and OnExit stops the socket client. Unhandled
 * dispatcher exceptions are ignored until the main window has been shown; after that they are
 * logged, shown in a message box, and the application keeps running.
 */
using log4net;

using belbebex.core.exception;
using belbebex.pos.cds;
using belbebex.pos.cds.constant;
using belbebex.pos.cds.socket;
using belbebex.pos.cds.utils;
using belbebex.pos.cds.views.windows;

using System;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Security.Principal;
using System.Windows;
using System.Windows.Threading;

namespace belbebex.app.cds.application
{
    /// <summary>
    /// Interaction logic for WpfApp.xaml
    /// </summary>
    public partial class WpfApp
    {
        private static readonly ILog _logger = LogManager.GetLogger(typeof(WpfApp));
        /// <summary>
        /// Captured at startup so the exit handler can log the master's name.
        /// </summary>
        private String _parentProcessName = String.Empty;
        /// <summary>
        /// Static flag set only after the main window has opened; until then the exception handler
        /// leaves exceptions unhandled.
        /// </summary>
        private static Boolean _ready = false;

        private void App_OnStartup(Object sender, StartupEventArgs e)
        {
            // Subscribed first so that every later dispatcher exception reaches the handler,
            // although before _ready is set those exceptions are not marked handled.
            Current.DispatcherUnhandledException += Current_DispatcherUnhandledException;

            _logger.InfoFormat("命令行参数：{0}", String.Join(" ", e.Args));
            CdsOptions options = ArgsParser.Parse(e.Args);
            // Throws InvalidOperationException if no matching master is found; on success the
            // Exited handler is already attached.
            var masterProcess = this.SearchMasterProcess(options.MasterProcessId);
            this._parentProcessName = masterProcess.ProcessName;
            _logger.InfoFormat("发现主进程 [{0}]{1}", masterProcess.Id, masterProcess.ProcessName);

            // Held in CdsAppContext for use beyond this class; OnExit calls StopClient on it.
            CdsAppContext.CdsSocketClient = new CdsSocketClient(options.SocketServerIp, options.SocketServerPort);

            try
            {
                Current.MainWindow = new MainWindow(options, masterProcess);
                Current.MainWindow.Show();
                // Reached only if the window was built and shown without throwing.
                _ready = true;
            }
            catch (Exception ex)
            {
                _logger.Error("主窗口打开失败", ex);
                // Shutting down still runs OnExit, which stops the socket client.
                Shutdown();
            }
        }

        protected override void OnExit(ExitEventArgs e)
        {
            _logger.InfoFormat("☆☆☆ {0} 结束 ☆☆☆", Assembly.GetExecutingAssembly().GetName().Name);
            CdsAppContext.CdsSocketClient.StopClient();
            base.OnExit(e);
        }

        /// <summary>
        /// 父进程退出后，无条件关闭自己
        /// </summary>
        private void MasterProcess_Exited(Object sender, EventArgs e)
        {
            _logger.InfoFormat("☆☆☆ 父进程 {0} 结束 ☆☆☆", this._parentProcessName);
            // Process.Exited is raised on a thread-pool thread, so Shutdown is marshalled to the
            // UI thread at the highest dispatcher priority.
            if (Dispatcher.CheckAccess())
                Shutdown();
            else
                Dispatcher.BeginInvoke(DispatcherPriority.Send, new Action(Shutdown));
        }

        private void Current_DispatcherUnhandledException(Object sender, DispatcherUnhandledExceptionEventArgs e)
        {
            //非标准 WPF 程序周期的捕获到的异常直接忽略
            if (!_ready) return;
            // Marking the exception handled keeps the application alive after the error dialog.
            e.Handled = true;

            Exception ex = e.Exception;
            _logger.Error("发生未捕获异常" + Environment.NewLine + ExceptionTranslator.GetExParaText(ex, ""));

            String message = "【发生时间】：" + DateTime.Now.ToString(CultureInfo.CurrentCulture) + Environment.NewLine;
            // With a debugger attached the full exception text is shown; otherwise only the
            // exception message is shown.
            if (Debugger.IsAttached)
                message += ExceptionTranslator.GetExText(ex, "");
            else
                message += "【异常信息】：" + ex.Message;

            String caption = "发生异常";
            MessageBox.Show(message, caption, MessageBoxButton.OK, MessageBoxImage.Error);
        }

        /// <summary>
        /// For example, PID 0 without a debugger becomes the parent's PID, while PID 0 under a
        /// debugger falls back to a search by name. A given PID that no longer exists makes
        /// GetProcessById throw ArgumentException, which also falls back to a search by name.
        /// </summary>
        private Process SearchMasterProcess(Int32 masterProcessId)
        {
            // no debug mode
            if (masterProcessId == 0 && !Debugger.IsAttached)
                masterProcessId = ProcessUtil.GetParentProcessId(Process.GetCurrentProcess().Id);

            Process masterProcess;
            // PID not specified
            if (masterProcessId == 0)
            {
                // Search for wpos...
                masterProcess = ProcessUtil.FindProcess(Constants.MASTER_APPLICATION_NAME);
            }
            else // PID specified
            {
                // test this process to see whether it's the master process
                try
                {
                    masterProcess = Process.GetProcessById(masterProcessId);
                }
                catch (ArgumentException)
                {
                    masterProcess = ProcessUtil.FindProcess(Constants.MASTER_APPLICATION_NAME);
                }
            }

            // master process not found
            if (masterProcess == null || Constants.MASTER_APPLICATION_NAME != masterProcess.ProcessName)
                throw new InvalidOperationException("请通过主程序启动本程序，或通过命令行参数 '-PID' 指定主程序的进程 ID");


            // Runs under a debugger require administrator rights; otherwise startup fails here.
            if (Debugger.IsAttached)
            {
                // debug mode. Current process is not child process of belbebex.app.wpos
                var identity = WindowsIdentity.GetCurrent();
                var principal = new WindowsPrincipal(identity);
                if (!principal.IsInRole(WindowsBuiltInRole.Administrator))
                    throw new InvalidOperationException("请以管理员权限运行");
            }

            masterProcess.Exited += MasterProcess_Exited;
            // Exited fires only once EnableRaisingEvents is true; the handler is attached
            // beforehand so the event is not missed.
            masterProcess.EnableRaisingEvents = true;

            return masterProcess;
        }
    }
}
