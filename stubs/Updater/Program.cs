// Stand-in for the updater program belbebex-app-update.exe (the real one is not among these files).
// It downloads and applies nothing. The till reads its standard output as a boolean:
// - 补丁更新 (PatchUpdateService.StartUpdateProcess): 补丁版本 时间戳 主程序名 附带程序名(逗号分隔)
//   answers "false" (no patch applied) and starts the named main exe again when it is not running.
// - 版本更新检测 (StartingUtil.NeedLiveUpdate): 7 个参数, answers "false" (no update needed).
using System;
using System.Diagnostics;
using System.IO;

namespace belbebex.app.update
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            if (args.Length == 4)
            {
                string mainExeName = args[2];
                Console.Out.Write("false");
                Console.Out.Flush();
                StartMainExe(mainExeName);
                return 0;
            }

            Console.Out.Write("false");
            return 0;
        }

        /// <summary>
        /// 重新启动主程序（主程序已在运行时不再启动）
        /// </summary>
        private static void StartMainExe(string mainExeName)
        {
            string exePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, mainExeName + ".exe");
            if (!File.Exists(exePath) || Process.GetProcessesByName(mainExeName).Length > 0)
            {
                return;
            }

            Process.Start(new ProcessStartInfo(exePath) { UseShellExecute = false, WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory });
        }
    }
}
