/*
 * Logs the current process's memory figures and forces a garbage collection when the process or
 * the machine looks short of memory. ReclaimCurrentProcessMemory takes one Process object. It
 * first refreshes and logs that process's working set, private and virtual sizes, then hands the
 * same object to the reclaim step. That step reads system free physical memory through
 * GlobalMemoryStatusEx into a struct laid out to match it. Collection happens only when the
 * working set is at least 250 MB or free physical memory is below 200 MB. Failures inside either
 * step are logged and swallowed.
 */
namespace belbebex.core.diagnostics
{
    using System.Runtime.InteropServices;
    using log4net;
    using System;
    using System.Diagnostics;

    /// <summary>
    /// 内存管理器
    /// </summary>
    public static class MemoryManager
    {
        /// <summary>
        /// The log
        /// </summary>
        private static readonly ILog _log = LogManager.GetLogger(typeof(MemoryManager));

        /// <summary>
        /// 内存状态的结构
        /// </summary>
        private struct LPMEMORYSTATUS
        {
            /// <summary>
            /// 结构体的长度
            /// </summary>
            internal uint dwLength;
            /// <summary>
            /// 物理内存使用率
            /// </summary>
            internal uint dwMemoryLoad;
            /// <summary>
            /// 总的物理内存大小
            /// </summary>
            internal ulong dwTotalPhys;
            /// <summary>
            /// 可用物理内存大小
            /// </summary>
            internal ulong dwAvailPhys;
            /// <summary>
            /// 总的提交虚拟内存大小
            /// </summary>
            internal ulong dwTotalPageFile;
            /// <summary>
            /// 剩余的提交虚拟内存大小
            /// </summary>
            internal ulong dwAvailPageFile;
            /// <summary>
            /// 总的用户区域虚拟内存大小
            /// </summary>
            internal ulong dwTotalVirtual;
            /// <summary>
            /// 剩余的用户区域虚拟内存大小
            /// </summary>
            internal ulong dwAvailVirtual;
            /// <summary>
            /// 保留字段
            /// </summary>
            internal ulong ullAvailExtendedVirtual;
        }

        /// <summary>
        /// 取得当前系统的内存状态
        /// </summary>
        /// <param name="lpBuffer"></param>
        [DllImport("kernel32.dll ", EntryPoint = "GlobalMemoryStatusEx")]
        private static extern void GlobalMemoryStatus(ref LPMEMORYSTATUS lpBuffer);

        /// <summary>
        /// 刷新当前进程的物理内存信息
        /// </summary>
        private static void RefreshProcessMemoryStatus(Process process)
        {
            // A null or exited process is logged and skipped without throwing.
            if (process == null || process.HasExited)
            {
                _log.Info("进程已退出，不再跟踪内存使用状态");
                return;
            }

            // Process caches its values until Refresh is called. The Refresh below keeps these
            // figures current, and also the WorkingSet64 read later in ReclaimProcessMemory, so
            // this method must run first.
            try
            {
                //每次重新取得 Process 状态才是最新的数值
                process.Refresh();

                //表示分配给此进程的物理内存大小，字节为单位。
                _log.Info("分配的物理内存             : " + string.Format("{0,15:###,###,###,###,###} Byte", process.WorkingSet64));

                //表示此进程的私有内存资源专用于此进程，不与其他进程共享。
                _log.Info("分配的专用内存量            : " + string.Format("{0,15:###,###,###,###,###} Byte", process.PrivateMemorySize64));

                //表示为此进程虚拟内存资源大小。虚拟内存用量计算方式是将物理内存用量 （同 Process.WorkingSet64），加上分页档的用量。
                //Windows 使用虚拟内存资源，作为进程的私有、逻辑内部内存储存空间。
                _log.Info("分配的虚拟内存量            : " + string.Format("{0,15:###,###,###,###,###} Byte", process.VirtualMemorySize64));

                //如 MSDN 建议，有些属性通常是不需要的，但却非常消耗资源，所以默认情况下导出的信息只有以上的属性值。
                //下面几项属性和上面虽然没有什么区别，但是获取过程需要先重新获取 Process 的状态数据，所以比较占用资源
                _log.Debug(string.Format("用户处理器时间             : {0}", process.UserProcessorTime));
                // The processor times are written only at Debug level.
                _log.Debug(string.Format("特权处理器时间             : {0}", process.PrivilegedProcessorTime));
                _log.Debug(string.Format("总的处理器时间             : {0}", process.TotalProcessorTime));
            }
            catch (Exception ex)
            {
                _log.Error("刷新内存使用状态发生异常", ex);
            }
        }

        /// <summary>
        /// 回收当前进程的物理内存
        /// </summary>
        public static void ReclaimCurrentProcessMemory()
        {
            // The using block disposes the Process once both steps have used it.
            using (Process process = Process.GetCurrentProcess())
            {
                // 刷新当前进程内存信息
                RefreshProcessMemoryStatus(process);

                // 执行系统物理内存优化
                ReclaimProcessMemory(process);
            }
        }

        /// <summary>
        /// 回收机器的物理内存（PS：建议在程序退出时使用）
        /// </summary>
        private static void ReclaimProcessMemory(Process process)
        {
            if (process == null || process.HasExited)
            {
                _log.Info("进程已退出，不再执行内存回收");
                return;
            }

            try 
            {
                // The limits are 250 MB = 262,144,000 bytes and 200 MB = 209,715,200 bytes. For
                // example, a 180 MB working set with 150 MB free still collects because free
                // memory is under its limit, and a 300 MB working set collects regardless of free
                // memory.
                long startMemorySize = process.WorkingSet64;
                // The free memory value is read from a 64-bit field.
                long startMemoryFree = GetFreePhysicalMemory();

                // belbebex-h5来回切换导致内存不停增大，导致 galvivio 死掉问题。经验验证暂时规避一下 GC.Collect()兼容处理问题。
                if ((startMemorySize >= (250L * 1024 * 1024)) || (startMemoryFree < (200L * 1024 * 1024))) // （经验值）
                {
                    // 执行垃圾回收
                    _log.Info("开始垃圾回收");    // 经验值

                    //GC.Collect()：强制进行垃圾回收	
                    System.GC.Collect();

                    //GC.WaitForPendingFinalizers()：暂停当前线程，直到处理终结器队列的线程清空该队列为止。 
                    System.GC.WaitForPendingFinalizers();

                    // 记录回收后的系统内存状态
                    GetFreePhysicalMemory();
                }
            }
            catch (Exception ex)
            {
                _log.Error("回收内存时发生异常", ex);
            }
        }

        /// <summary>
        /// 获取可用物理内存大小,以字节(Byte)为单位
        /// </summary>
        /// <returns></returns>
        private static long GetFreePhysicalMemory()
        {
            // The reclaim step calls this twice. The second call's result is discarded and only
            // serves to debug-log the figures after collection.
            LPMEMORYSTATUS meminfo = GetMemoryStatus();

            // Values are right-aligned in 15 characters with group separators, e.g. "
            // 262,144,000".
            _log.Debug(string.Format("系统总物理内存：  {0,15:###,###,###,###,###}", meminfo.dwTotalPhys));
            _log.Debug(string.Format("系统可用物理内存: {0,15:###,###,###,###,###}", meminfo.dwAvailPhys));

            _log.Debug(string.Format("系统总虚拟内存：  {0,15:###,###,###,###,###}", meminfo.dwTotalVirtual));
            _log.Debug(string.Format("系统可用虚拟内存：{0,15:###,###,###,###,###}", meminfo.dwAvailVirtual));

            // The unsigned 64-bit field is converted to long.
            return (long)meminfo.dwAvailPhys;
        }

        /// <summary>
        /// 构建内存状态的结构并取得当前状态
        /// </summary>
        /// <returns></returns>
        private static LPMEMORYSTATUS GetMemoryStatus()
        {
            LPMEMORYSTATUS meminfo = new LPMEMORYSTATUS();
            // dwLength must be set to the struct size before the call: two uint plus seven ulong
            // fields, 64 bytes. The API uses this value to recognise the structure.
            meminfo.dwLength = (uint)Marshal.SizeOf(meminfo);
            // The native call fills the struct in place through the ref parameter.
            GlobalMemoryStatus(ref meminfo);
            return meminfo;
        }
    }
}
