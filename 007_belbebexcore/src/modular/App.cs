/*
 * Runs a Windows Forms application through a fixed lifecycle: the constructor sets up log4net, and
 * Start hooks global exception logging, calls OnPrepare and OnReady, then runs the message loop
 * with this context. Once Start gets past its first check, it always calls OnExit and unhooks the
 * handlers. A shared abort flag is set once by Exit and checked between stages, so calling Exit
 * from any stage skips the stages that remain.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using belbebex.core.exception;
using belbebex.core.utils;
using log4net;
using log4net.Appender;

namespace belbebex.core.modular
{
    /// <summary>
    /// 应用程序基类（Windows 窗体应用上下文）。
    /// Start 依次执行 OnPrepare（准备）、OnReady（就绪），随后运行消息循环，退出时执行 OnExit。
    /// 任何时候调用 Exit 都会中止程序：尚未进入消息循环时不再进入，已在消息循环中时结束消息循环。
    /// </summary>
    public abstract class App : ApplicationContext
    {
        private static readonly ILog _log = LogManager.GetLogger(typeof(App));

        /// <summary>
        /// The abort flag is an int so that Interlocked.Exchange can set it atomically; 0 means not
        /// aborted and 1 means aborted.
        /// </summary>
        private int _aborted;

        /// <summary>
        /// True only while Application.Run is active, so Exit knows whether there is a message loop
        /// to end.
        /// </summary>
        private bool _running;

        protected App()
        {
            LogUtil.InitLog4Net();
            _log.InfoFormat("☆☆☆ {0} 开始 ☆☆☆", Assembly.GetEntryAssembly()?.GetName().Name);
            _log.InfoFormat("基目录: {0}", AppDomain.CurrentDomain.BaseDirectory);
        }

        /// <summary>
        /// 程序是否已被中止（已调用 Exit）
        /// </summary>
        public bool Aborted => _aborted != 0;

        /// <summary>
        /// 日志文件所在目录：取 log4net 文件日志的目录，未配置文件日志时为基目录下的 logs
        /// </summary>
        public string DefaultLogsBaseDir
        {
            get
            {
                // Picks the first FileAppender whose File is set; for a file C:\app\log\app.log
                // the result is C:\app\log.
                var fileAppender = LogManager.GetRepository().GetAppenders().OfType<FileAppender>().FirstOrDefault(a => !string.IsNullOrEmpty(a.File));
                if (fileAppender != null)
                {
                    return Path.GetDirectoryName(fileAppender.File);
                }

                return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "logs");
            }
        }

        /// <summary>
        /// 启动程序
        /// </summary>
        /// <param name="commandLineArgs">命令行参数</param>
        public void Start(params string[] commandLineArgs)
        {
            // When Exit was called before Start, nothing runs, not even OnExit.
            if (Aborted)
            {
                _log.Info("程序已中止，不再启动");
                return;
            }

            Application.ThreadException += Application_ThreadException;
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;

            var e = new ModuleStartEventArgs(commandLineArgs);
            try
            {
                _log.Info("准备启动 OnPrepare");
                OnPrepare(e);
                _log.Info("准备完成 OnPrepare");

                // Checked again after each stage, because OnPrepare or OnReady may call Exit.
                if (!Aborted)
                {
                    _log.Info("进入就绪 OnReady");
                    OnReady(e);
                    _log.Info("就绪完成 OnReady");
                }

                if (!Aborted)
                {
                    _log.Info("进入消息循环");
                    _running = true;
                    Application.Run(this);
                }
            }
            finally
            {
                // Runs whether the loop ended, a stage called Exit or a stage threw; in the last
                // case the exception propagates after OnExit.
                _running = false;
                OnExit(new ModuleExitEventArgs());
                Application.ThreadException -= Application_ThreadException;
                AppDomain.CurrentDomain.UnhandledException -= CurrentDomain_UnhandledException;
            }
        }

        /// <summary>
        /// 退出程序
        /// </summary>
        public void Exit()
        {
            // Only the first call gets past this check; later calls, from any thread, return
            // without logging or ending the loop again.
            if (Interlocked.Exchange(ref _aborted, 1) != 0)
            {
                return;
            }

            _log.Info("程序退出");
            // Before the loop starts, setting the flag is enough because Start checks it; during
            // the loop, ExitThread ends Application.Run.
            if (_running)
            {
                ExitThread();
            }
        }

        /// <summary>
        /// 准备：加载配置、初始化资源
        /// </summary>
        protected virtual void OnPrepare(ModuleStartEventArgs e)
        {
        }

        /// <summary>
        /// 就绪：显示首个窗口
        /// </summary>
        protected virtual void OnReady(ModuleStartEventArgs e)
        {
        }

        /// <summary>
        /// 退出：释放资源
        /// </summary>
        protected virtual void OnExit(ModuleExitEventArgs e)
        {
            _log.InfoFormat("☆☆☆ {0} 结束，退出代码={1} ☆☆☆", Assembly.GetEntryAssembly()?.GetName().Name, e.Code);
        }

        private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            _log.Error("界面线程发生未捕获异常" + Environment.NewLine + ExceptionTranslator.GetExParaText(e.Exception));
        }

        private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // The cast yields null when ExceptionObject is not an Exception, so its
            // Convert.ToString text is passed as well.
            _log.Error("发生未捕获异常，terminating=" + e.IsTerminating + Environment.NewLine + ExceptionTranslator.GetExParaText(e.ExceptionObject as Exception, Convert.ToString(e.ExceptionObject)));
        }
    }
}
