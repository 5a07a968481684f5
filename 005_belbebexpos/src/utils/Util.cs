/*
 * Finds, brings forward, starts and kills Windows processes, runs an executable to collect its
 * output, and reads or trims memory use. The finder methods look processes up by name, skip any
 * without a main window (and the current process where they check its Id), and bring the rest
 * forward with SwitchToThisWindow. The start methods check that the file exists and wrap launch
 * failures in RunStateException. The output runner also polls for a timeout and turns a non-zero
 * exit code into an exception carrying the standard error text.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Diagnostics;
using belbebex.pos.context;
using log4net;
using belbebex.core.exception;
using belbebex.pos.constant;
using System.Security.Permissions;
namespace belbebex.pos.utils
{
    public static class Util
    {
        private static readonly ILog _logger = LogManager.GetLogger(typeof(Util));
        

        /// <summary>
        /// Marshalled sequentially for GlobalMemoryStatus, so the field order and the 32-bit uint
        /// sizes must stay as they are.
        /// </summary>
        public struct MEMORYSTATUS1
        {
            internal uint dwLength;
            internal uint dwMemoryLoad;
            internal uint dwTotalPhys;
            internal uint dwAvailPhys;
            internal uint dwTotalPageFile;
            internal uint dwAvailPageFile;
            internal uint dwTotalVirtual;
            internal uint dwAvailVirtual;
        }
        [DllImport("User32.dll", EntryPoint = "ShowWindowAsync")]
        public static extern bool ShowWindowAsync(IntPtr hWnd, int cmdShow);
        [DllImport("User32.dll", EntryPoint = "SetForegroundWindow")]
        public static extern bool SetForegroundWindow(IntPtr hWnd);
        [DllImport("User32.dll", EntryPoint = "SwitchToThisWindow")]
        public static extern void SwitchToThisWindow(IntPtr hWnd, bool fAltTab);

        [DllImport("kernel32.dll ")]
        public static extern void GlobalMemoryStatus(ref MEMORYSTATUS1 lpBuffer);
        /// <summary>
        /// Trims a process's working set; FlushMemory calls it for other processes.
        /// </summary>
        [DllImport("psapi.dll")]
        static extern int EmptyWorkingSet(IntPtr hwProc);
        /// <summary>
        /// FlushMemory calls this with -1, -1, which asks Windows to trim the current process's
        /// working set.
        /// </summary>
        [DllImport("kernel32.dll")]
        private static extern bool SetProcessWorkingSetSize(IntPtr process, int minSize, int maxSize);


        /// <summary>
        /// Returns the operating-system thread id as text, which is not the same value as
        /// Thread.ManagedThreadId.
        /// </summary>
        public static string GetCurrentThreadId()
        {
            return AppDomain.GetCurrentThreadId().ToString();
        }

        /// <summary>
        /// Waits in a loop while pumping Windows messages, so the UI stays responsive and its event
        /// handlers can run during the delay. The loop keeps a CPU core busy until milliSeconds
        /// have passed.
        /// </summary>
        public static void Delay(int milliSeconds)
        {
            int tick = Environment.TickCount;
            while (Math.Abs(Environment.TickCount - tick) < milliSeconds)
            {
                Application.DoEvents();
            }
        }

        public static bool IsProcessExists(string processName)
        {
            foreach (Process p in Process.GetProcesses())
            {
                // ProcessName has no ".exe" and is compared case-sensitively; Id 0, the idle
                // process, is skipped.
                if (p.Id != 0 && p.ProcessName == processName)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns true only if at least one process with that name had a main window to switch to;
        /// matches without a window are ignored.
        /// </summary>
        public static bool CheckAndActivateProcess(string processName)
        {
            Process[] lst = Process.GetProcessesByName(processName);
            if (lst.Length == 0)
            {
                return false;
            }
            bool activated = false;
            foreach (Process p in lst)
            {
                IntPtr handle = p.MainWindowHandle;
                if (handle == IntPtr.Zero)
                {
                    continue;
                }
                activated = true;
                SwitchToThisWindow(handle, true);
            }
            return activated;
        }

        /// <summary>
        /// Same test over processes sharing this executable's name, but excluding the current
        /// process, so true means another copy with a window was brought forward.
        /// </summary>
        public static bool CheckAndActivateOtherProcessInstances()
        {
            Process[] lst = Process.GetProcessesByName(Process.GetCurrentProcess().ProcessName);
            if (lst.Length == 0)
            {
                return false;
            }
            bool activated = false;
            foreach (Process p in lst)
            {
                IntPtr handle = p.MainWindowHandle;
                if (handle == IntPtr.Zero)
                {
                    continue;
                }
                if (p.Id == Process.GetCurrentProcess().Id)
                {
                    continue;
                }
                activated = true;
                SwitchToThisWindow(handle, true);
            }
            return activated;
        }

        /// <summary>
        /// Applies the same filter as CheckAndActivateOtherProcessInstances without bringing
        /// anything forward.
        /// </summary>
        public static bool CheckOtherProcessInstances()
        {
            Process[] lst = Process.GetProcessesByName(Process.GetCurrentProcess().ProcessName);
            if (lst.Length == 0)
            {
                return false;
            }
            bool exists = false;
            foreach (Process p in lst)
            {
                if (p.MainWindowHandle == IntPtr.Zero)
                {
                    continue;
                }
                if (p.Id == Process.GetCurrentProcess().Id)
                {
                    continue;
                }
                exists = true;
            }
            return exists;
        }

        /// <summary>
        /// Brings other copies forward like CheckAndActivateOtherProcessInstances, but reports
        /// nothing.
        /// </summary>
        public static void ActivateOtherProcessInstances()
        {
            Process[] lst = Process.GetProcessesByName(Process.GetCurrentProcess().ProcessName);
            if (lst.Length == 0)
            {
                return;
            }
            foreach (Process p in lst)
            {
                IntPtr handle = p.MainWindowHandle;
                if (handle == IntPtr.Zero)
                {
                    continue;
                }
                if (p.Id == Process.GetCurrentProcess().Id)
                {
                    continue;
                }
                SwitchToThisWindow(handle, true);
            }
        }

        /// <summary>
        /// Kills every process whose name exactly matches one in the list. An exception from Kill,
        /// such as for a process that cannot be opened, ends the loop and reaches the caller.
        /// </summary>
        public static void KillProcesses(params string[] processNames)
        {
            if (processNames == null || processNames.Length == 0)
            {
                return;
            }
            Process[] lst = Process.GetProcesses();
            foreach (Process p in lst)
            {
                if (processNames.Contains(p.ProcessName))
                {
                    p.Kill();
                }
            }
        }
        /// <summary>
        /// The working directory is set to SystemFilePath.DirRoot; the two-argument overload leaves
        /// it unset.
        /// </summary>
        [EnvironmentPermissionAttribute(SecurityAction.LinkDemand, Unrestricted = true)]
        public static void StartProcess(string exeFilePath)
        {
            if (!File.Exists(exeFilePath))
            {
                throw new RunStateException("EXE文件不存在(path=" + exeFilePath + ")");
            }
            ProcessStartInfo process = new ProcessStartInfo();
            process.FileName = exeFilePath;
            process.WorkingDirectory = SystemFilePath.DirRoot;
            try
            {
                Process.Start(process);
            }
            catch (Exception e)
            {
                throw new RunStateException("EXE启动失败(path=" + exeFilePath + ")", e);
            }
        }
        [EnvironmentPermissionAttribute(SecurityAction.LinkDemand, Unrestricted = true)]
        public static void StartProcess(string exeFilePath, string argument)
        {
            if (!File.Exists(exeFilePath))
            {
                throw new RunStateException("EXE文件不存在(path=" + exeFilePath + ")");
            }
            ProcessStartInfo process = new ProcessStartInfo();
            process.FileName = exeFilePath;
            if (!string.IsNullOrEmpty(argument))
            {
                process.Arguments = argument;
            }
            try
            {
                Process.Start(process);
            }
            catch (Exception e)
            {
                throw new RunStateException("EXE启动失败(path=" + exeFilePath + ")", e);
            }
        }

        /// <summary>
        /// Runs the file hidden, with its streams redirected, and returns its standard output. The
        /// wait is polled in 10-second steps, each one logged, and timeoutSeconds 0 means no limit.
        /// Because the limit is checked only every 10 seconds, the default 600 kills the process
        /// after the 60th wait, and a value of 15 kills it after 20 seconds. A non-zero exit code
        /// throws with the standard error text.
        /// </summary>
        [EnvironmentPermissionAttribute(SecurityAction.LinkDemand, Unrestricted = true)]
        public static string StartProcessAndWaitForStandardOut(string exeFilePath, string argument = null, int timeoutSeconds = 600)
        {
            if (!File.Exists(exeFilePath))
            {
                throw new RunStateException("EXE文件不存在(path=" + exeFilePath + ")");
            }
            ProcessStartInfo process = new ProcessStartInfo()
            {
                FileName = exeFilePath,
                UseShellExecute = false,
                CreateNoWindow = true,
                RedirectStandardOutput = true,
                RedirectStandardInput = true,
                RedirectStandardError = true,
            };

            if (!string.IsNullOrEmpty(argument))
            {
                process.Arguments = argument;
            }
            Process p;
            try
            {
                p = Process.Start(process);
            }
            catch (Exception e)
            {
                throw new RunStateException("EXE启动失败(path=" + exeFilePath + ")", e);
            }
            // Process.Start can return null when it starts no new process.
            if (p == null)
            {
                throw new RunStateException("EXE启动失败(path=" + exeFilePath + ")，进程可能已经启动");
            }
            try
            {
                int maxExcuteSeconds = timeoutSeconds == 0 ? int.MaxValue : timeoutSeconds;
                int processedSeconds = 0;
                var stdOut = p.StandardOutput.ReadToEndAsync();
                var stdErr = p.StandardError.ReadToEndAsync();
                while (!p.WaitForExit(10000))
                {
                    processedSeconds+=10;
                    if (processedSeconds < maxExcuteSeconds)
                    {
                        _logger.InfoFormat("进程 {0} 已执行 {1} 秒钟，继续等待", p.ProcessName, processedSeconds);
                    }
                    else
                    {
                        p.Kill();
                        throw new Exception(string.Format("进程 {0} 已执行超过 {1} 秒钟，已被强制关闭", p.ProcessName, processedSeconds));
                    }
                }
                string msg;
                // Output is read while the process runs, so a child that writes more than the
                // pipe buffer holds does not block.
                if (p.ExitCode == 0)
                {
                    msg = stdOut.Result;
                }
                else
                {
                    msg = stdErr.Result;
                    throw new Exception(msg.ToString());
                }
                return msg.ToString();
            }
            finally
            {
                // Close releases the process handle on every path, including the timeout and error
                // throws; it does not end the process.
                p.Close();
            }
        }

        public static string GetUserDesciption()
        {
            // Formats the LoginName followed by the UserName in full-width parentheses;
            // ServiceLocator.CurrentUser must be set.
            return ServiceLocator.CurrentUser.LoginName  + "（" + ServiceLocator.CurrentUser.UserName + "）";
        }

        /// <summary>
        /// Returns true whenever a process with that name exists, even if none had a window to
        /// bring forward, unlike CheckAndActivateProcess.
        /// </summary>
        public static bool CheckProcessIsRun(string processName)
        {
            Process[] instance = Process.GetProcessesByName(processName);
            if (instance.Length !=  0)
            {
                for (int i = 0; i < instance.Length; i++)
                {
                    IntPtr handle = instance[i].MainWindowHandle;
                    if (handle == IntPtr.Zero)
                    {
                        continue;
                    }
                    SwitchToThisWindow(handle, true);
                }
                return true;
            }
            return false;
        }
        /// <summary>
        /// 当前进程占用内存
        /// </summary>
        /// <returns></returns>
        public static double GetCurrProcessUsedMemory()
        {
            Process p = Process.GetCurrentProcess();
            // Converts bytes to MB, so 104857600 bytes gives 100.0.
            double memory = p.WorkingSet64 / 1024.0 / 1024.0;
            return memory;
        }


        /// <summary>
        /// 剩余可用内存
        /// </summary>
        /// <returns></returns>
        public static double GetremainingMemory()
        {
            // Floor drops the fraction, so 2047.9 becomes 2047; any exception is rethrown to the
            // caller.
            try
            {
                // MemoryUtil reads the 64-bit counts; the result is in whole MB.
                return Math.Floor(belbebex.core.utils.MemoryUtil.GetRemainingMemory());
            }catch(Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// 清理内存
        /// </summary>
        public static void FlushMemory()
        {
            // Runs garbage collection and pending finalizers first so freed memory is released
            // before the working sets are trimmed. The trim of this process's own working set runs
            // only on NT-family Windows.
            try
            {
                GC.Collect();
                GC.WaitForPendingFinalizers();
                if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                {
                    SetProcessWorkingSetSize(System.Diagnostics.Process.GetCurrentProcess().Handle, -1, -1);
                }
                // Enumerating every process makes this step act on the whole machine, not just
                // this application.
                Process[] processes = Process.GetProcesses();
                foreach (Process process in processes)
                {
                    try
                    {
                        // Every process except one named "galvivio.app.pos" has its working set
                        // emptied. Processes whose handle cannot be opened throw and are skipped.
                        if (process.ProcessName != "galvivio.app.pos")
                        {
                            EmptyWorkingSet(process.Handle);
                        }
                    }catch
                    { }
                }

            }catch(Exception ex)
            {
                throw ex;
            }
        }

    }
}
