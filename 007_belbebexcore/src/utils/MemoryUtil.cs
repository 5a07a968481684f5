using System;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace belbebex.core.utils
{
    public static class MemoryUtil
    {
        /// <summary>
        /// Returns the structure of the current memory status
        /// </summary>
        public struct MEMORYSTATUS1
        {
            /// <summary>
            /// sizeof(MEMORYSTATUS)
            /// </summary>
            internal uint dwLength;

            /// <summary>
            /// Percentage of mem in use
            /// </summary>
            internal uint dwMemoryLoad;

            /// <summary>
            /// Bytes of physical memory
            /// </summary>
            internal uint dwTotalPhys;

            /// <summary>
            /// Free physical mem bytes
            /// </summary>
            internal uint dwAvailPhys;

            /// <summary>
            /// Bytes of paging mem
            /// </summary>
            internal uint dwTotalPageFile;

            /// <summary>
            /// Free paging mem bytes 8
            /// </summary>
            internal uint dwAvailPageFile;

            /// <summary>
            /// User bytes of address space
            /// </summary>
            internal uint dwTotalVirtual;

            /// <summary>
            /// Free user bytes  8
            /// </summary>
            internal uint dwAvailVirtual;
        }

        /// <summary>
        /// Returns the current memory status information
        /// </summary>
        /// <param name="lpBuffer"></param>
        [DllImport("kernel32.dll ")]
        public static extern void GlobalMemoryStatus(ref MEMORYSTATUS1 lpBuffer);

        /// <summary>
        /// 清除进程虚拟内存
        /// </summary>
        /// <param name="hwProc">进程句柄</param>
        /// <returns>返回值</returns>
        [DllImport("psapi.dll")]
        private static extern int EmptyWorkingSet(IntPtr hwProc);

        /// <summary>
        /// 清除进程无用的内存
        /// </summary>
        /// <param name="process">进程句柄</param>
        /// <param name="minSize">最小尺寸（字节）</param>
        /// <param name="maxSize">最大尺寸（字节）</param>
        /// <returns>成功则返回true</returns>
        [DllImport("kernel32.dll")]
        private static extern bool SetProcessWorkingSetSize(IntPtr process, int minSize, int maxSize);

        [StructLayout(LayoutKind.Sequential)]
        private struct MEMORYSTATUSEX
        {
            internal uint dwLength;
            internal uint dwMemoryLoad;
            internal ulong ullTotalPhys;
            internal ulong ullAvailPhys;
            internal ulong ullTotalPageFile;
            internal ulong ullAvailPageFile;
            internal ulong ullTotalVirtual;
            internal ulong ullAvailVirtual;
            internal ulong ullAvailExtendedVirtual;
        }

        [DllImport("kernel32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        private static extern bool GlobalMemoryStatusEx(ref MEMORYSTATUSEX lpBuffer);

        /// <summary>
        /// 获取剩余未使用的内存值（单位 MB，10242）
        /// </summary>
        /// <returns></returns>
        public static double GetRemainingMemory()
        {
            // Sizes are 64-bit fields, matching this struct's field layout.
            var memoryStatus = new MEMORYSTATUSEX { dwLength = (uint)Marshal.SizeOf(typeof(MEMORYSTATUSEX)) };
            GlobalMemoryStatusEx(ref memoryStatus);
            // Bytes to MB: 2147483648 available bytes gives 2048.
            return double.Parse(memoryStatus.ullAvailPhys.ToString()) / 1024 / 1024;
        }

        /// <summary>
        /// 强制 GC 回收
        /// </summary>
        /// <param name="currentProcessName">当前进行程名称（非冻结）</param>
        public static void FlushMemory(string? currentProcessName = null)
        {
            // Collect first, then wait for finalizers, so objects freed by finalizers are released
            // before the working set is trimmed.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            //设置进程缓存尺寸
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                // Passing -1 for both sizes asks Windows to trim the current process's working
                // set.
                SetProcessWorkingSetSize(Process.GetCurrentProcess().Handle, -1, -1);
            }

            foreach (Process objProcess in Process.GetProcesses())
            {
                // Reading another process's handle can fail, for example on access denial. Such
                // errors are swallowed so the loop goes on.
                try
                {
                    //冻结当前进程，避免被清理缓存，因为当前进程可能正被调用了
                    if(currentProcessName != null && objProcess.ProcessName != currentProcessName)
                    {
                        EmptyWorkingSet(objProcess.Handle);
                    }

                }
                catch
                { }
            }
        }

        /// <summary>
        /// 获取当前应用程序使用的物理内存数（单位 MB，10242）
        /// </summary>
        /// <returns></returns>
        public static double GetCurrProcessUsedMemory()
        {
            var workingSet64 = Process.GetCurrentProcess().WorkingSet64;
            // 104857600 bytes gives 100 MB.
            return workingSet64 / 1024d / 1024d;
        }
    }
    
}
