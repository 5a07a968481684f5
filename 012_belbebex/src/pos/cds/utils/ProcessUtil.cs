/*
 * Looks up process relationships through WMI Win32_Process queries: the parent of a Process or of
 * a process id, the ids of a process's direct children, and the first running process with a given
 * name. The parent lookups swallow any failure and return null or 0, while the child lookup lets
 * exceptions propagate.
 */
using log4net;
using System;
using System.Linq;
using System.Management;

namespace belbebex.pos.cds.utils
{
    public static class ProcessUtil
    {
        public static System.Diagnostics.Process GetParent(this System.Diagnostics.Process process) 
        {
            try 
            {
                using (var mos = new ManagementObjectSearcher(@"root\CIMV2",
                    "SELECT ParentProcessId FROM Win32_Process WHERE ProcessId=" + process.Id))
                {
                    // ParentProcessId arrives boxed as uint, so it is unboxed as uint before the
                    // int cast; GetProcessById throws if the parent has exited, and the catch
                    // turns that into null.
                    return mos.Get().OfType<ManagementObject>()
                      .Select(p => System.Diagnostics.Process.GetProcessById((int)(uint)p["ParentProcessId"]))
                      .FirstOrDefault();
                }
            }
            catch (Exception e) 
            {
                return null;
            }
        }

        public static int GetParentProcessId(int processId) 
        {
            try
            {
                using (var mos = new ManagementObjectSearcher(@"root\CIMV2",
                    "SELECT ParentProcessId FROM Win32_Process WHERE ProcessId=" + processId))
                {
                    // FirstOrDefault gives 0 when no process has this id, the same value returned
                    // on failure.
                    return mos.Get().OfType<ManagementObject>()
                      .Select(p => (int)(uint)p["ParentProcessId"])
                      .FirstOrDefault();
                }
            }
            catch (Exception e) 
            {
                return 0;
            }
            
        }

        /// <summary>
        /// 获得进程的全部子进程
        /// </summary>
        /// <param name="pid">父进程ID</param>
        /// <returns>子进程ID集</returns>
        public static int[] GetChildrenProcessIds(int pid)
        {
            // No namespace is passed, so this searcher uses the default WMI scope, unlike the
            // parent lookups that name root\CIMV2.
            using (ManagementObjectSearcher moSearcher = new ManagementObjectSearcher("Select ProcessID From Win32_Process Where ParentProcessID=" + pid))
            {
                var moc = moSearcher.Get();
                // The array is sized from the result count, so no matches give an empty array.
                int[] pids = new int[moc.Count];
                int i = 0;
                foreach (ManagementObject mo in moc)
                {
                    pids[i] = Convert.ToInt32(mo["ProcessID"]);
                    i++;
                }
                return pids;
            }
        }

        /// <summary>
        /// 查找名称相同的进程
        /// </summary>
        /// <param name="processName"></param>
        /// <returns></returns>
        public static System.Diagnostics.Process FindProcess(string processName) 
        {
            if (string.IsNullOrWhiteSpace(processName))
            {
                return null;
            }
            // The comparison is exact and case-sensitive, and ProcessName carries no .exe
            // extension, so "notepad" matches but "notepad.exe" does not.
            return System.Diagnostics.Process.GetProcesses().FirstOrDefault(process => processName == process.ProcessName);
        }
    }
}
