/*
 * Handles full-application upgrades. NeedLiveUpdate decides from the server's answer whether an
 * upgrade applies, then asks the user through a confirmation dialog that is either forced or
 * optional, and on OK calls ExecuteUpdate. DownLoadFile fetches the installer to
 * SystemFilePath.UpdateFileName. ExecuteUpdate runs that file only when its MD5 matches the
 * expected value, then kills the main process and exits the application.
 */
using log4net;
using belbebex.pos.constant;
using belbebex.pos.context;
using belbebex.pos.settings.application;
using belbebex.pos.update.views;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.PosWeb;
using System;
using System.Diagnostics;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace belbebex.pos.update
{
    public static class UpdateUtil
    {
        private static readonly ILog _log = LogManager.GetLogger(typeof(UpdateUtil));

        /// <summary>
        /// 是否新升级
        /// </summary>
        /// <param name="processSymbol"></param>
        /// <param name="apiResult"></param>
        /// <param name="md5"></param>
        /// <param name="currentVersion"></param>
        /// <param name="supportVersion"></param>
        /// <param name="downloadUrl"></param>
        /// <param name="isMustUpdate"></param>
        /// <returns></returns>
        public static bool NeedLiveUpdate(string processSymbol,
            string apiResult,
            string md5,
            string currentVersion,
            string supportVersion,
            string downloadUrl,
            string isMustUpdate, Form ownerForm)
        {
            // apiResult must be "SUCCESS" in any letter case; currentVersion and isMustUpdate must
            // not be null, since Equals is called on them.
            if (!"SUCCESS".Equals(apiResult, StringComparison.InvariantCultureIgnoreCase))
            {
                _log.Info("检测升级版本失败");
                return false;
            }
            // Exact string equality ends the check before any version parsing.
            if (currentVersion.Equals(supportVersion))
            {
                _log.Info("当前版本与最新版本相同，不需要升级");
                return false;
            }

            // A true result stops the upgrade; see CompareVersion for the operand order.
            bool flag = CompareVersion(currentVersion, supportVersion);  // 比较版本号的大小
            if (flag)
            {
                _log.Info("当前版本比最新版本高，不需要升级");
                return false;
            }

            bool forceUpgrade = false;
            // Only "False" in any case makes the upgrade optional; any other value, including "0"
            // or an empty string, forces it.
            if (isMustUpdate.Equals("False", StringComparison.InvariantCultureIgnoreCase))
            {
                _log.Info("非强制升级，需要用户确认是否升级");
            }
            else
            {
                forceUpgrade = true;
                _log.Info("强制升级");
            }

            // The dialog result alone decides the return value: true means the user confirmed,
            // whether or not ExecuteUpdate started the installer.
            var updateForm = new UpdateConfirmationForm(forceUpgrade);
            var result = updateForm.ShowDialog(ownerForm);

            if (result == DialogResult.OK)
            {
                // When the MD5 matches, this call starts the installer and closes the application.
                ExecuteUpdate(
                    processSymbol,
                    apiResult,
                    md5,
                    currentVersion,
                    supportVersion,
                    downloadUrl,
                    isMustUpdate);
            }

            return result == DialogResult.OK;
        }

        public static void DownLoadFile(string liveUpdateUrl)
        {
            try
            {
                if (!Directory.Exists(SystemFilePath.DirDownload))
                {
                    Directory.CreateDirectory(SystemFilePath.DirDownload);
                }
                // An earlier package is removed first, so a stale file does not stay under the
                // same name. Failures are logged, not thrown, so callers see them only through the
                // log and the MD5 check in ExecuteUpdate.
                if (File.Exists(SystemFilePath.UpdateFileName))
                {
                    File.Delete(SystemFilePath.UpdateFileName);
                }

                if (!PosService.DownloadFile(liveUpdateUrl, SystemFilePath.UpdateFileName))
                {
                    _log.InfoFormat("从 '{0}' 下载升级包失败", liveUpdateUrl);
                    return;
                }
                _log.InfoFormat("从 '{0}' 下载升级包成功", liveUpdateUrl);
            }
            catch (Exception ex)
            {
                _log.Error("下载升级包出错", ex);
            }
        }

        /// <summary>
        /// 清空文件夹
        /// </summary>
        /// <param name="dir"></param>
        private static void DeleteFolder(string dir)
        {
            // Recursively empties dir but leaves dir itself in place; read-only files are reset to
            // normal first so File.Delete can remove them.
            foreach (string d in Directory.GetFileSystemEntries(dir))
            {
                if (File.Exists(d))
                {
                    FileInfo fi = new FileInfo(d);
                    if (fi.Attributes.ToString().IndexOf("ReadOnly") != -1)
                        fi.Attributes = FileAttributes.Normal;
                    File.Delete(d);
                }
                else
                {
                    DirectoryInfo d1 = new DirectoryInfo(d);
                    // Recursion happens only when the subfolder holds files directly.
                    if (d1.GetFiles().Length != 0)
                    {
                        DeleteFolder(d1.FullName);
                    }
                    Directory.Delete(d);
                }
            }
        }

        private static void ExecuteUpdate(string processSymbol,
            string apiResult,
            string md5,
            string currentVersion,
            string supportVersion,
            string downloadUrl,
            string isMustUpdate)
        {
            if (!Directory.Exists(SystemFilePath.DirDownload))
            {
                Directory.CreateDirectory(SystemFilePath.DirDownload);
            }
            // Stays empty when no package has been downloaded, so a non-empty expected md5 does
            // not match and nothing is started.
            string tempMD5 = string.Empty;
            if (File.Exists(SystemFilePath.UpdateFileName))
            {
                tempMD5 = GetMd5HashFromFile(SystemFilePath.UpdateFileName);
            }

            // Case-insensitive because both sides are upper-cased; the local hash is lowercase
            // hex.
            if (tempMD5.ToUpper().Equals(md5.ToUpper()))
            {
                try
                {
                    _log.Info($"安装程序已经下载，文件的MD5值为：{tempMD5}");
                    _log.Info($"开始执行 {SystemFilePath.UpdateFileName}");
                    Process.Start(SystemFilePath.UpdateFileName);
                    _log.Info("关闭主程序 belbebex-app-wpos");
                    // Kills every process named exactly belbebex-app-wpos, which includes this
                    // application when it runs under that name.
                    KillProcess("belbebex-app-wpos");
                }
                catch (Exception ex)
                {
                    _log.Error("关闭进程时发生异常", ex);
                    // Rethrown, so App.Exit is skipped when launching or killing fails.
                    throw;
                }
                ContextHolder.App.Exit();
            }
            else
            {
                _log.Info("文件MD5值不同重新下载");
                // The mismatching package is removed so that a later DownLoadFile fetches it
                // fresh; ExecuteUpdate itself never downloads.
                File.Delete(SystemFilePath.UpdateFileName);
                return;
            }
        }

        /// <summary>
        /// Matches on ProcessName, which carries no ".exe" extension, using a case-sensitive
        /// comparison.
        /// </summary>
        private static void KillProcess(string processName)
        {
            Process[] arrayProcess = Process.GetProcesses();
            foreach (Process p in arrayProcess)
            {
                if (p.ProcessName == processName)
                {
                    p.Kill();
                }
            }
        }

        /// <summary>
        /// Returns 32 lowercase hex characters, two per byte of the 16-byte digest; any failure is
        /// rethrown wrapped, with the original as the inner exception.
        /// </summary>
        private static string GetMd5HashFromFile(string fileName)
        {
            FileStream file = null;
            try
            {
                file = new FileStream(fileName, System.IO.FileMode.Open);
                var md5 = new MD5CryptoServiceProvider();
                var retVal = md5.ComputeHash(file);
                file.Close();
                var sb = new StringBuilder();

                for (int i = 0; i < retVal.Length; i++)
                {
                    sb.Append(retVal[i].ToString("x2"));
                }
                return sb.ToString();
            }
            catch (Exception ex)
            {
                throw new Exception("GetMD5HashFromFile() fail", ex);
            }
            finally
            {
                if (file != null) { file.Dispose(); }
            }
        }

        /// <summary>
        /// Builds the first argument's APPVersionInfo and passes the second argument's as Compare's
        /// first operand, returning true when the result is positive; NeedLiveUpdate passes
        /// currentVersion first and supportVersion second.
        /// </summary>
        private static bool CompareVersion(string serverVersion, string appVersion)
        {
            var apvServer = new APPVersionInfo(serverVersion);
            return APPVersionInfo.Compare(new APPVersionInfo(appVersion), apvServer) > 0;
        }
    }
}
