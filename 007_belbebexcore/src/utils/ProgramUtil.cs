using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using log4net;

namespace belbebex.core.utils
{
    /// <summary>
    /// 程序（进程）工具类
    /// </summary>
    public static class ProgramUtil
    {
        private static readonly ILog _log = LogManager.GetLogger(typeof(ProgramUtil));

        /// <summary>
        /// Win32 ShowWindow command that restores a minimized window.
        /// </summary>
        private const int SW_RESTORE = 9;

        [DllImport("user32.dll")]
        private static extern bool ShowWindowAsync(IntPtr hWnd, int nCmdShow);

        [DllImport("user32.dll")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);

        [DllImport("user32.dll")]
        private static extern bool IsIconic(IntPtr hWnd);

        /// <summary>
        /// 激活同名程序的其它进程实例的主窗口（还原并置于前台）
        /// </summary>
        public static void ActivateOtherProcessInstances()
        {
            // Matches by process name only, so any process with the same executable name counts.
            using (var current = Process.GetCurrentProcess())
            {
                foreach (var process in Process.GetProcessesByName(current.ProcessName))
                {
                    // Every Process returned is disposed, including the skipped current one.
                    using (process)
                    {
                        if (process.Id == current.Id)
                        {
                            continue;
                        }

                        // MainWindowHandle can throw if the process exits meanwhile; the error is
                        // logged and the loop continues.
                        try
                        {
                            var handle = process.MainWindowHandle;
                            // Zero when the process has no main window, so there is nothing to
                            // activate.
                            if (handle == IntPtr.Zero)
                            {
                                continue;
                            }

                            // Restores only when minimized, so a maximized window keeps its state.
                            if (IsIconic(handle))
                            {
                                ShowWindowAsync(handle, SW_RESTORE);
                            }

                            SetForegroundWindow(handle);
                            _log.InfoFormat("激活已启动的进程实例 {0}", process.Id);
                        }
                        catch (Exception ex)
                        {
                            _log.Warn("激活进程实例 " + process.Id + " 失败", ex);
                        }
                    }
                }
            }
        }
    }
}
