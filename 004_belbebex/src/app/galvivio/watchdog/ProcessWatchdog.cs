/*
 * Runs a background loop that wakes every ten seconds to log handle, GUI-object and thread-pool
 * figures and free space on drive C, to let the memory manager reclaim memory, and to watch for a
 * hung user interface. All state is static: one worker, one cancellation source, and a flag that
 * EnableResponding and DisableResponding switch on and off. Start launches the loop. The loop ends
 * when the application context reports Aborted or when Stop cancels the wait. It can also end the
 * process, after an exception or when the user declines to keep waiting. GDI and User object
 * counts come from GetGuiResources and read as -1 wherever they cannot be obtained.
 */
namespace belbebex.app.galvivio.watchdog
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Runtime.InteropServices;
    using System.Threading;
    using System.Windows.Forms;
    using belbebex.core.diagnostics;
    using belbebex.pos.context;
    using log4net;
    using System.IO;

    /// <summary>
    /// 进程看门狗
    /// </summary>
    class ProcessWatchdog
    {
        /// <summary>
        /// 检查是否启用用户界面响应进行探测播放器
        /// </summary>
        private static bool _respondingEnabled = false;

        /// <summary>
        /// GetGuiResources 获取程序的 图形设备界面(GDI) 对象引用
        /// </summary>
        private const int GR_GDIOBJECTS = 0;

        /// <summary>
        /// GetGuiResources 获取程序的 User 对象引用
        /// </summary>
        private const int GR_USEROBJECTS = 1;

        /// <summary>
        /// 日志
        /// </summary>
        private static readonly ILog _log = LogManager.GetLogger(typeof(ProcessWatchdog));

        /// <summary>
        /// 工作线程
        /// </summary>
        private static readonly BackgroundWorker _worker = new BackgroundWorker();

        /// <summary>
        /// 取消标识
        /// </summary>
        private static readonly CancellationTokenSource _cancellationTokenSource = new CancellationTokenSource();

        /// <summary>
        /// Windows(r) 函数。
        /// 详情参见：http://msdn.microsoft.com/en-us/library/ms683192(v=VS.85).aspx
        /// </summary>
        [DllImport("User32", SetLastError = true)]
        static extern int GetGuiResources(IntPtr hProcess, int uiFlags);

        /// <summary>
        /// 清理进程
        /// </summary>
        public static void Start()
        {
            //如果正在工作， 则直接返回
            if (_worker.IsBusy)
            {
                // A second Start while the loop is still running does nothing.
                return;
            }

            // These counters are locals captured by the DoWork lambda, so they keep their values
            // across passes of the loop. Starting them at 0 makes the periodic checks run on the
            // very first pass.
            int respondingCount = 0;
            int handlesCount = 0;
            int memoryCount = 0;

            _log.Info("启动 watchdog");

            //当前处理器数
            _log.InfoFormat("计算机的处理器数={0}", Environment.ProcessorCount);

            //工作线程数和 I/O 完成端口线程数
            PrintThreadWorkerInfo();

            // The loop body runs on the BackgroundWorker's thread-pool thread, not on the UI
            // thread.
            _worker.DoWork += (sender, e) =>
            {
                _log.Info("ProcessWatchdog 启动成功，threadId=" + Thread.CurrentThread.ManagedThreadId);

                while (true)
                {
                    // Aborted is checked only at the top of each pass, so once it is set the loop
                    // can still sit in one more 10-second wait before noticing. Stop's
                    // cancellation, by contrast, wakes that wait at once.
                    if (ContextHolder.App.Aborted)
                    {
                        break;
                    }

                    try
                    {
                        // This branch runs on passes 0, 60, 120 and so on. With the 10-second wait
                        // at the end of each pass, that is roughly every 600 seconds plus the time
                        // the passes themselves take.
                        if (handlesCount % 60 == 0)   // 用于检测软件运行问题（可能存在问题，也可能没有问题），过于频繁会影响到性能，经验值：60s
                        {
                            // Collecting and then waiting for finalizers before counting lets
                            // handles held only by unreachable objects be released, so they do not
                            // inflate the figures logged below.
                            System.GC.Collect();

                            System.GC.WaitForPendingFinalizers();

                            //测试句柄泄漏
                            using (Process process = Process.GetCurrentProcess())
                            {
                                // Each helper refreshes the process snapshot itself. A value of -1
                                // in this line means that count could not be read.
                                _log.Info("句柄数 = " + GetHandleCountOfProcess(process) + "，UserObjects = " + GetUserObjectsOfProcess(process) + "，GDIObjects = " + GetGDIObjectsOfProcess(process) + "，线程数 = " + process.Threads.Count);
                            }

                            //工作线程数和I/O 完成端口线程数
                            PrintThreadWorkerInfo();

                            // 检查 C 盘剩余空间是否小于 500M
                            CheckDiskSpace("C", 500L * 1024 * 1024);  // 500MB
                        }
                        handlesCount++;

                        // This runs on the same 60-pass cadence as above. MemoryManager decides
                        // from its own thresholds whether to actually collect.
                        if (memoryCount % 60 == 0)   // belbebex-h5来回切换导致内存不停增大，导致 galvivio 死掉问题。经验值：60s
                        {
                            //回收 galvivio 进程物理内存
                            MemoryManager.ReclaimCurrentProcessMemory();
                        }
                        memoryCount++;

                        // 无响应检测
                        if (_respondingEnabled && !Process.GetCurrentProcess().Responding)
                        {
                            // The logged number is the 1-based count of consecutive detections.
                            _log.Warn("检测到界面无响应 " + (respondingCount + 1));

                            // 无响应 第12 次 起
                            if (respondingCount >= 11)    // 经验值
                            {
                                // Action is taken on the twelfth consecutive detection: the
                                // counter reaches 11 after eleven detections. At 10 seconds apart,
                                // that is about 110 seconds after the first one. With a debugger
                                // attached there is no prompt, only a log entry and a reset.
                                if (Debugger.IsAttached)
                                {
                                    // Debug 模式，仅记录 + 重置计数
                                    _log.Error(string.Format("连续{0}次检测到界面无响应，debug 模式下继续...", respondingCount + 1));

                                    respondingCount = 0;
                                }
                                else
                                {
                                    // Release 模式，弹窗等待用户选择
                                    _log.Error(string.Format("连续{0}次检测到界面无响应，等待用户选择...", respondingCount + 1));

                                    // 询问是否继续
                                    if (MessageBox.Show("检测到界面无响应，是否继续等待？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly) == DialogResult.No)
                                    {
                                        // 用户选择退出
                                        _log.Error(string.Format("连续{0}次检测到界面无响应，用户选择退出程序", respondingCount + 1));

                                        // The message box above blocks this loop until the user
                                        // answers, so no checks run meanwhile. Answering No ends
                                        // the whole process with exit code 1.
                                        Environment.Exit(1);  // 程序退出
                                    }
                                    else
                                    {
                                        // 用户选择继续
                                        _log.Error(string.Format("连续{0}次检测到界面无响应，用户选择继续", respondingCount + 1));

                                        // After the reset, the user is asked again only after
                                        // another twelve consecutive detections.
                                        respondingCount = 0;
                                    }
                                }
                            }
                            else
                            {
                                // 无响应 第1-11 次
                                respondingCount++;
                            }
                        }
                        else
                        {
                            // A responsive pass, or a pass with detection disabled, clears the
                            // streak, so only back-to-back detections count.
                            respondingCount = 0;
                        }

                        // 休眠 10 秒，进行下次循环
                        if (_cancellationTokenSource.Token.WaitHandle.WaitOne(10000)) break;
                    }
                    catch (Exception ex)
                    {
                        // Any exception in a pass, including one from the disk check or a message
                        // box, terminates the process instead of continuing the loop.
                        _log.Error("ProcessWatchdog 发生异常，程序退出", ex);

                        // 退出程序
                        Environment.Exit(1);
                    }
                }
            };

            // This runs once DoWork has returned and records a final snapshot of the same figures.
            _worker.RunWorkerCompleted += (sender, e) =>
            {
                using (Process process = Process.GetCurrentProcess())
                {
                    _log.Info("句柄数 = " + GetHandleCountOfProcess(process) + "，UserObjects = " + GetUserObjectsOfProcess(process) + "，GDIObjects = " + GetGDIObjectsOfProcess(process) + "，线程数 = " + process.Threads.Count);
                }

                _log.Info("ProcessWatchdog 停止");
            };

            try
            {
                // If starting fails, the error is only logged and the watchdog stays off.
                _worker.RunWorkerAsync();
            }
            catch (Exception ex)
            {
                _log.Error("ProcessWatchdog 启动失败", ex);
            }
        }

        /// <summary>
        /// 停止清理进程
        /// </summary>
        public static void Stop()
        {
            // Cancelling signals the token's wait handle, so the WaitOne at the end of the pass
            // returns true at once and the loop breaks.
            _cancellationTokenSource.Cancel();
            // This pumps the calling thread's pending messages before the short wait below.
            Application.DoEvents();

            // This waits at most 10 × 10 ms, about 100 ms, for the worker to finish. It returns
            // either way, so the worker may still be busy after Stop returns.
            for (int i = 0; _worker.IsBusy && (i < 10); i++)
            {
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// 启用检查是否用户界面响应
        /// </summary>
        public static void EnableResponding()
        {
            _log.Info("开始探测用户界面是否响应");

            // Detection is off by default. The worker reads this flag on every pass, so the change
            // takes effect on the next pass.
            _respondingEnabled = true;
        }

        /// <summary>
        /// 禁用检查用不是是否界面响应
        /// </summary>
        public static void DisableResponding()
        {
            _respondingEnabled = false;

            _log.Info("停止探测用户界面是否响应");
        }

        /// <summary>
        /// 调 GetGuiResources；没有 User32 的系统（如 Mono）上读不到，返回 -1
        /// </summary>
        static int ReadGuiResources(IntPtr processHandle, int uiFlags)
        {
            try
            {
                // Flag 0 asks for GDI objects and flag 1 for User objects, matching the two
                // constants.
                return GetGuiResources(processHandle, uiFlags);
            }
            catch (Exception ex) when (ex is EntryPointNotFoundException || ex is DllNotFoundException)
            {
                // A missing library or entry point yields -1 instead of an exception, the same
                // value returned for a null process or a zero handle.
                return -1;
            }
        }

        /// <summary>
        /// 获取一个进程的 GDI 对象
        /// 详情参见：http://msdn.microsoft.com/en-us/library/ms725343(VS.85).aspx
        /// </summary>
        /// <returns>The GDIO bjects.</returns>
        /// <param name="processHandle">Process handle.</param>
        static int GetGDIObjects(IntPtr processHandle)
        {
            // A zero handle reaches here when the helpers below could not obtain Process.Handle.
            if (processHandle == IntPtr.Zero)
            {
                return -1;
            }

            return ReadGuiResources(processHandle, GR_GDIOBJECTS);
        }

        /// <summary>
        /// 获取一个进程的 User 对象
        /// 详情参见：http://msdn.microsoft.com/en-us/library/ms725343(VS.85).aspx
        /// </summary>
        /// <returns>The Users. </returns>
        /// <param name="processHandle">Process handle.</param>
        static int GetUserObjects(IntPtr processHandle)
        {
            if (processHandle == IntPtr.Zero)
            {
                return -1;
            }

            return ReadGuiResources(processHandle, GR_USEROBJECTS);
        }

        /// <summary>
        /// 获取一个进程的 GDI 对象
        /// </summary>
        /// <param name="process"></param>
        /// <returns></returns>
        private static int GetGDIObjectsOfProcess(Process process)
        {
            if (process == null)
            {
                return -1;
            }

            //每次都重新取回状态数据
            process.Refresh();

            IntPtr handle;
            try
            {
                // Reading Handle can throw when the process cannot be opened. The error is logged
                // and a zero handle is used instead, so the result becomes -1.
                handle = process.Handle;
            }
            catch (Exception ex)
            {
                _log.Error("Failed to get process handle", ex);
                handle = IntPtr.Zero;
            }

            return GetGDIObjects(handle);
        }

        /// <summary>
        /// 获取一个进程的 User 对象
        /// </summary>
        /// <param name="process"></param>
        /// <returns></returns>
        private static int GetUserObjectsOfProcess(Process process)
        {
            if (process == null)
            {
                return -1;
            }

            //每次都重新取回状态数据
            process.Refresh();

            IntPtr handle;
            try
            {
                handle = process.Handle;
            }
            catch (Exception ex)
            {
                _log.Error("Failed to get process handle", ex);
                handle = IntPtr.Zero;
            }

            return GetUserObjects(handle);
        }

        /// <summary>
        /// 获取一个进程的句柄数
        /// </summary>
        /// <param name="process"></param>
        /// <returns></returns>
        private static int GetHandleCountOfProcess(Process process)
        {
            if (process == null)
            {
                return -1;
            }

            //每次都重新取回状态数据
            process.Refresh();

            // Refresh above makes this a fresh count rather than a cached one.
            return process.HandleCount;
        }

        /// <summary>
        /// 记录工作线程数和I/O完成端口线程数
        /// </summary>
        private static void PrintThreadWorkerInfo()
        {
            //工作线程数 最小数量
            //线程池中的工作线程由线程池维护。线程池维持至少为所选最小数目的空闲线程。 
            //在由于计算机的物理限制而确定线程池可以处理的最少数量的线程之前，不会分配由 MinWorkerThreads 指定的最少数量的线程。

            //初始线程数
            int workerThreadsMin;

            //已完成 I/O 的线程池线程的最小数目。
            //此数量将作为已完成 I/O 的线程池线程的可用数目保持“即用”状态，直到达到 MinThreads 中所指定数目的线程。
            //在计算机的体系结构和配置确定线程的最大数量之前，系统不会使线程数量少于指定的限制。使用 MinThreads 请求的线 程数可能无效。
            int completionPortThreadsMin;
            ThreadPool.GetMinThreads(out workerThreadsMin, out completionPortThreadsMin);

            //工作线程数 最大数量
            int workerThreadsMax;
            int completionPortThreadsMax;
            ThreadPool.GetMaxThreads(out workerThreadsMax, out completionPortThreadsMax);

            //有多个线程处于非活动状态的线程池线程的数目。
            int workerThreadsAvailable;
            int completionPortThreadsAvailable;
            ThreadPool.GetAvailableThreads(out workerThreadsAvailable, out completionPortThreadsAvailable);

            // Each pool is printed as [min~max, available]; for example, min 4, max 32767 and
            // 32765 available print as "[4~32767, 32765]".
            _log.InfoFormat("工作线程数=[{0}~{1}, {2}]，I/O 完成线程数=[{3}~{4}, {5}]", workerThreadsMin, workerThreadsMax, workerThreadsAvailable, completionPortThreadsMin, completionPortThreadsMax, completionPortThreadsAvailable);
        }

        /// <summary>
        /// 监控磁盘空间
        /// </summary>
        /// <param name="driveLetter">"C"</param>
        /// <param name="requiredSpace">信字节数</param>
        public static void CheckDiskSpace(string driveLetter, long requiredSpace)
        {
            // DriveInfo accepts a bare letter such as "C"; a system without that drive (no drive
            // letters under Mono) is logged like a drive that is not ready.
            DriveInfo drive;
            try
            {
                // A bare letter such as "C" is accepted. An invalid name throws ArgumentException,
                // which is logged and ends the check without a prompt.
                drive = new DriveInfo(driveLetter);
            }
            catch (ArgumentException)
            {
                _log.Info("驱动器 " + driveLetter + " 不存在");
                return;
            }
            if (drive.IsReady)
            {
                long availableSpace = drive.AvailableFreeSpace;

                _log.Info("磁盘可用空间" + FormatBytes(availableSpace));

                // For example, the watchdog's limit is 500 × 1024 × 1024 = 524,288,000 bytes, so
                // 400 MB available triggers the warning.
                if (availableSpace < requiredSpace)
                {
                    // The modal box blocks the calling thread until OK is pressed; when called
                    // from the watchdog, that thread is the loop itself. It is shown again on
                    // every check while space stays low.
                    MessageBox.Show(
                        $"磁盘空间不足！\n驱动器: {driveLetter}\n可用空间: {FormatBytes(availableSpace)}\n所需空间: {FormatBytes(requiredSpace)}\n请清理磁盘空间后重试。",
                        "磁盘空间警告",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                }
            }
            else
            {
                _log.InfoFormat("驱动器 " + driveLetter + " 未就绪");
            }
        }

        /// <summary>
        /// 格式话字节数
        /// </summary>
        private static string FormatBytes(long bytes)
        {
            string[] sizes = { "B", "KB", "MB", "GB", "TB" };
            int order = 0;
            double size = bytes;
            // Division stops at TB, so very large values stay in TB. For example, 1536 gives 1.5
            // KB, and 524,288,000 gives 512000 KB and then 500 MB.
            while (size >= 1024 && order < sizes.Length - 1)
            {
                size /= 1024;
                order++;
            }
            // The "0.##" format keeps up to two decimals and drops trailing zeros.
            return $"{size:0.##} {sizes[order]}";
        }
    }
}
