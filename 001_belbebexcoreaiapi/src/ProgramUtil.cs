namespace belbebex.core.ai.api
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;

    /// <summary>
    /// Process helpers used to start and stop driver executables.
    /// </summary>
    public static class ProgramUtil
    {
        /// <summary>
        /// Find process by process name.
        /// </summary>
        /// <param name="processName"> The process name. </param>
        /// <returns> Return <c>null</c> if not found. </returns>
        public static Process FindProcess(string processName)
        {
            if (string.IsNullOrWhiteSpace(processName))
                return null;

            // Exact process name match without the ".exe" extension; returns the first one when
            // several are running.
            return Process.GetProcesses().FirstOrDefault(p => p.ProcessName == processName);
        }

        /// <summary>
        /// Start a program process.
        /// </summary>
        /// <param name="exePath"> Executable file path. </param>
        /// <param name="startArguments"> Start arguments. </param>
        public static Process StartProcess(string exePath, string startArguments = null)
        {
            if (string.IsNullOrWhiteSpace(exePath))
                throw new ArgumentNullException("exePath");

            var exeFile = new FileInfo(exePath);
            // new FileInfo never returns null, and a missing file surfaces only as an exception
            // from Process.Start.
            if (exeFile == null)
                throw new InvalidOperationException("File " + exePath + " not found");

            var startInfo = new ProcessStartInfo
            {
                FileName = exePath,
                CreateNoWindow = false,
                UseShellExecute = false,
            };
            if (exeFile.DirectoryName != null)
            {
                // The working directory is set to the executable's folder, so relative paths
                // inside the program resolve next to it.
                startInfo.WorkingDirectory = exeFile.DirectoryName;
            }
            if (startArguments != null)
            {
                startInfo.Arguments = startArguments;
            }

            return Process.Start(startInfo);
        }

        /// <summary>
        /// Kill existed processes by specified process name.
        /// </summary>
        /// <param name="processName"> The process name. </param>
        public static void KillProcess(string processName)
        {
            // Only the first process with this name is killed.
            var process = FindProcess(processName);
            if (process != null)
                process.Kill();

            // 这里防止在进程退出后让其它操作发生错误
            if (process != null)
                process.WaitForExit(5000);
        }
    }
}
