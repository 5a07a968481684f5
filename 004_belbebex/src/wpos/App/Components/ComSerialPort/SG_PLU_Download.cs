/*
 * Sends PLU or key data files to scales by running the digicon tool from SystemFilePath.DirBin
 * through cmd.exe, and returns whatever the tool prints. Both public methods first reject
 * arguments that contain command-line special characters. They then build the full command line,
 * quoting the template and CSV paths.
 */
using log4net;
using belbebex.pos.constant;
using System;
using System.Diagnostics;

namespace belbebex.wpos.App.Components.ComSerialPort
{
    public class SG_PLU_Download
    {
        private String _ips = string.Empty;

        #region SendPLUData
        public static String SendPLUData(String ips, String csvFileName)
        {
            // If either argument fails the check, an empty string is returned, the same as a run
            // with no output. ips is inserted unquoted after -s.
            if (!IsSafeArgument(ips) || !IsSafeArgument(csvFileName))
            {
                return string.Empty;
            }
            return ExecCommand("\"" + SystemFilePath.DirBin + "\\digicon\" -P -s " + ips + " -m \"" + SystemFilePath.DirBin + "\\plu_template.json\" -i \"" + SystemFilePath.DirBin + "\\" + csvFileName + "\"");
        }
        public static String SendKeyData(String ips, String csvFileName)
        {
            if (!IsSafeArgument(ips) || !IsSafeArgument(csvFileName))
            {
                return string.Empty;
            }
            return ExecCommand("\"" + SystemFilePath.DirBin + "\\digicon\" -K -s " + ips + " -m \"" + SystemFilePath.DirBin + "\\kas_template.json\" -i \"" + SystemFilePath.DirBin + "\\" + csvFileName + "\"");
        }
        #endregion

        /// <summary>
        /// 参数中不得含有命令行特殊字符
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static bool IsSafeArgument(String value)
        {
            // A null value passes, and concatenating it adds nothing. Any listed character,
            // including the double quote and line breaks, causes rejection.
            return value == null || value.IndexOfAny(new[] { '&', '|', '<', '>', '^', '"', '%', '\r', '\n' }) < 0;
        }

        #region ExecCommand 通过批处理命令行形式指定电子秤下发数据
        /// <summary>
        /// 通过批处理命令行形式指定电子秤下发数据
        /// </summary>
        /// <param name="cmd"></param>
        /// <returns></returns>
        private static string ExecCommand(string cmd)
        {
            using (Process process = new Process())
            {
                //调用cmd命令执行原始的批处理指令
                process.StartInfo.FileName = "cmd.exe";
                process.StartInfo.UseShellExecute = false;
                process.StartInfo.RedirectStandardInput = true;
                process.StartInfo.RedirectStandardOutput = true;
                process.StartInfo.RedirectStandardError = true;
                process.StartInfo.CreateNoWindow = true;
                process.Start();
                // Standard error is read asynchronously so the tool cannot stall on a full error
                // pipe while standard output is read to the end.
                process.BeginErrorReadLine();

                //多条命令用&符号进行间隔.最后一条命令执行返回退出命令
                process.StandardInput.WriteLine(cmd + "&exit");
                process.StandardInput.AutoFlush = true;

                //获得cmd的输出语法值
                string result = process.StandardOutput.ReadToEnd();

                // ReadToEnd above can return only because the appended &exit ends cmd after the
                // command, which closes its output.
                process.WaitForExit();
                process.Close();

                return result;
            }
        }
        #endregion
    }
}
