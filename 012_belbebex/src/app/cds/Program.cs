/*
 * Starts the customer display app: it hooks process-wide exception handlers, sets up log4net and
 * logs the environment, then takes the static mutex without waiting. If the mutex is held, this
 * copy logs a warning, shows a box or activates the other instances, and exits with code 1;
 * otherwise WpfApp runs its message loop. Both handlers log the error, show an error box with the
 * time, and may end the process.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using belbebex.app.cds.application;
using belbebex.core.utils;
using belbebex.core.os;
using belbebex.core.exception;
using System.Linq;
using System.Threading.Tasks;
using System.Globalization;
using belbebex.core.diagnostics;
using belbebex.core.threading;

namespace belbebex.app.cds
{
    /// <summary>
    /// 应用程序入口类
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// Built from the current process name during type initialization, before Main's first
        /// line; the static field keeps it reachable for the life of the process.
        /// </summary>
        private readonly static ProcessMutex _mutex = new ProcessMutex(Process.GetCurrentProcess().ProcessName);
        private static log4net.ILog _logger;

        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        public static void Main()
        {
            // Both handlers write through _logger, so they depend on the assignment two steps
            // below having run.
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
            TaskScheduler.UnobservedTaskException += TaskScheduler_UnobservedTaskException;

            LogUtil.InitLog4Net();
            _logger = log4net.LogManager.GetLogger("main");

            //打印日志
            _logger.Info("\n\n");
            _logger.InfoFormat("☆☆☆ {0} 开始 ☆☆☆", Assembly.GetExecutingAssembly().GetName().Name);
            _logger.InfoFormat("操作系统类型：{0}", Environment.Is64BitOperatingSystem ? "64 位操作系统" : "32 位操作系统");
            _logger.InfoFormat("操作系统版本：{0}", WindowsOsUtil.GetEdition());
            _logger.InfoFormat(".NET 版本：{0}", Environment.Version);
            _logger.InfoFormat("单实例进程: {0}", Process.GetCurrentProcess().ProcessName);
            _logger.InfoFormat("基目录: {0}", AppDomain.CurrentDomain.BaseDirectory);
            _logger.InfoFormat("工作目录: {0}", Environment.CurrentDirectory);

            //防止相同程序重复启动，导致多个客户端显示异常的问题。
            if (!_mutex.WaitOne(0))
            {
                _logger.Warn(Process.GetCurrentProcess().ProcessName + " 程序已经启动，禁止同时开启多个实例");
                // Looks up processes that share this process's name: if none are found, a message
                // box is shown; any match leads to activating the other instances instead.
                if (!Process.GetProcessesByName(Process.GetCurrentProcess().ProcessName).Any())
                {
                    new SupportMessageBox()
                        .Caption("程序已启动")
                        .Message(Process.GetCurrentProcess().ProcessName + "程序已经被启动！")
                        .Show();
                }
                else
                {
                    ProgramUtil.ActivateOtherProcessInstances();
                }

                // Ends the process with exit code 1 before WpfApp is created, so the return below
                // is not reached.
                Environment.Exit(1);
                return;
            }

            var app = new WpfApp();
            app.InitializeComponent();
            // Run blocks until the WPF application shuts down; the [STAThread] on Main gives it
            // the single-threaded apartment WPF requires.
            app.Run();
        }

        /// <summary>
        /// Handles task exceptions that no code observed: it logs them and shows an error box,
        /// then, once the box is closed, exits with code 1 unless a handler already marked the
        /// exception observed.
        /// </summary>
        private static void TaskScheduler_UnobservedTaskException(object sender, UnobservedTaskExceptionEventArgs e)
        {
            var ex = e.Exception;
            _logger.Error("发生未捕获异常" + Environment.NewLine + ExceptionTranslator.GetExParaText(ex, ""));
            string content = "【发生时间】：" + DateTime.Now.ToString(CultureInfo.CurrentCulture) + Environment.NewLine;
            // Under a debugger the box shows the full translated exception text; otherwise it
            // shows only the top-level message.
            if (Debugger.IsAttached)
            {
                content += ExceptionTranslator.GetExText(ex, "");
            }
            else
            {
                content += "【异常信息】：" + ex.Message;
            }
            const string title = "发生异常";

            System.Windows.MessageBox.Show(content, title, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
            if (!e.Observed)
            {
                Environment.Exit(1);
            }
        }

        private static void CurrentDomain_UnhandledException(object sender, System.UnhandledExceptionEventArgs e)
        {
            Exception ex = (Exception)e.ExceptionObject;
            _logger.Error("发生未捕获异常，terminating=" + e.IsTerminating + Environment.NewLine + ExceptionTranslator.GetExParaText(ex, ""));
            string content = "【发生时间】：" + DateTime.Now.ToString(CultureInfo.CurrentCulture) + Environment.NewLine;
            if (Debugger.IsAttached)
            {
                content += ExceptionTranslator.GetExText(ex, "");
            }
            else
            {
                content += "【异常信息】：" + ex.Message;
            }
            // IsTerminating means the runtime ends the process after this handler; the title says
            // so, and Exit(1) ends it as soon as the box is closed.
            string title = e.IsTerminating ? "发生异常，终止执行" : "发生异常";
            System.Windows.MessageBox.Show(content, title, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
            if (e.IsTerminating)
            {
                Environment.Exit(1);
            }
        }
    }
}
