/*
 * Checks the POS client against the server's latest version and drives the live update. Update
 * first reports the current version, then asks the server for version, MD5, download URL and force
 * flag. It stores whether an update is needed in the IsNeedUpdate option, both in memory and in
 * the local PosOpt table. If an update is needed, it either hands a package that passes the MD5
 * check to UpdateUtil.NeedLiveUpdate, or starts a background download. A download started here is
 * not installed in the same call; a later call finds the file and checks its fingerprint.
 */
using log4net;
using Newtonsoft.Json.Linq;
using belbebex.core.utils;
using belbebex.pos.constant;
using belbebex.pos.model.cashierdb;
using belbebex.pos.product;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.POS.POSMain;
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace belbebex.pos.update
{
    public class LiveUpdateService
    {
        /// <summary>
        /// The logger is keyed to FrmNewStart, so these entries appear under that logger's name.
        /// </summary>
        private static readonly ILog _log = LogManager.GetLogger(typeof(FrmNewStart));

        public void Update(Form ownerForm)
        {
            try
            {
                // A failed version report is only logged, and the version check still runs.
                PosApi.Version();
                _log.Info("上报当前版本信息");
            }
            catch (Exception exception)
            {
                _log.Error("上报版本信息失败", exception);
            }

            string strResult;
            string MD5 = string.Empty;
            string updateVersion = string.Empty;
            string currentVersion = string.Empty;
            string downloadUrl;
            string updateResult;
            string forceUpdate;

            _log.Info("升级包版本检查 - 开始");
            // This call sits outside any try block, so an exception thrown here leaves Update.
            strResult = PosApi.CheckVersion();
            _log.Info("检查升级包版本的返回数据：" + strResult);

            try
            {
                JObject versionJsonObject = JsonUtil.JsonToJObject(strResult);

                var result = (string)versionJsonObject["Result"];
                if (string.IsNullOrEmpty(result))
                {
                    // A missing or non-SUCCESS Result returns at once, so IsNeedUpdate is neither
                    // changed nor saved in that case.
                    return;
                }

                if (!result.Equals("SUCCESS"))
                {
                    return;
                }
                updateResult = (string)versionJsonObject["Result"];
                // A missing MD5 becomes an empty string. An empty MD5 then fails the fingerprint
                // match below and leads to a re-download.
                MD5 = (versionJsonObject["MD5"] != null) ? (string)versionJsonObject["MD5"] : "";
                updateVersion = (string)versionJsonObject["Version"];
                downloadUrl = (string)versionJsonObject["Download"];
                forceUpdate = (string)versionJsonObject["ForceUpdate"];
            }
            catch (Exception ex)
            {
                _log.Error("Update 发生异常", ex);
                // After a parse failure, updateVersion is empty, so the code below equates it with
                // the current version and the flag ends up 0.
                updateResult = "FALSE";
                MD5 = "";
                updateVersion = "";
                downloadUrl = "";
                forceUpdate = "False";
            }
            currentVersion = POSInformation.BuildVersion;
            if (string.IsNullOrEmpty(updateVersion))
            {
                _log.Debug("updateVersion is null");
                // An empty server version counts as equal to the current one, so no update is
                // flagged.
                updateVersion = currentVersion;
            }
            if (string.IsNullOrEmpty(currentVersion))
            {
                _log.Debug("currentVersion is null");
            }
            // Any difference in the version strings sets the flag, even an older server version.
            // Whether the server version is actually newer is decided later by
            // PosApi.CompareVersion.
            if (!string.IsNullOrEmpty(updateVersion) && !string.IsNullOrEmpty(currentVersion) && (!currentVersion.Equals(updateVersion)))
            {
                CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsNeedUpdate = 1;
            }
            else
            {
                CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsNeedUpdate = 0;
            }

            // The flag is saved before the early return below, so a value of 0 is stored too.
            SaveIsNeedUpdateToPosOptPrm();

            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsNeedUpdate == 0)
            {
                _log.Info("当前版本无需更新");
                return;
            }

            _log.Info("升级包版本检查 - 结束");

            if (File.Exists(SystemFilePath.UpdateFileName))
            {
                string localFileMD5 = FileUtil.GetMd5HashOfFile(SystemFilePath.UpdateFileName);

                _log.Debug("检测到本地存在升级包，本地文件的指纹：" + localFileMD5 + "，下载源的指纹：" + MD5);

                // The fingerprints are compared without regard to case, so an uppercase and a
                // lowercase hex digest of the same file match.
                if (MD5 != null && localFileMD5.ToUpper().Equals(MD5.ToUpper()))
                {
                    //是否需要更新POS客户端
                    if (!string.IsNullOrEmpty(updateVersion) && !string.IsNullOrEmpty(currentVersion))
                    {
                        try
                        {

                            // Only a server version that CompareVersion reports as newer reaches
                            // the update prompt. Otherwise, a matching package is left on disk
                            // unused.
                            if (PosApi.CompareVersion(updateVersion, currentVersion))
                            {
                                _log.DebugFormat("检测到有新的版本 {0} 需要升级", updateVersion);

                                // NeedLiveUpdate receives every server field plus the owner form.
                                // A false result is logged as the user declining the update.
                                if (!UpdateUtil.NeedLiveUpdate("POS", updateResult, MD5, currentVersion, updateVersion, downloadUrl, forceUpdate, ownerForm))
                                {
                                    _log.Debug("用户选择了不升级");
                                }
                            }

                        }
                        catch (Exception exception)
                        {
                            _log.Error("升级时发生异常", exception);
                        }
                    }
                }
                else
                {
                    _log.Debug("升级包指纹不匹配，需要重新下载 ......");
                    // BeginInvoke runs the download on a thread-pool thread and is never awaited.
                    // Update returns at once, and any error in the download does not reach this
                    // method.
                    new Action(() => { UpdateUtil.DownLoadFile(downloadUrl); }).BeginInvoke(null, null);
                    
                }

            }
            else
            {
                _log.Debug("开始下载升级包 ......");
                new Action(() => { UpdateUtil.DownLoadFile(downloadUrl); }).BeginInvoke(null, null);
            }
        }

        /// <summary>
        /// Upserts the IsNeedUpdate row in PosOpt from the in-memory flag. It holds
        /// ReadAllOpt._dbLock so that writes do not interleave with other code that uses the same
        /// lock. Failures are logged and swallowed, so the in-memory value and the stored value can
        /// then differ.
        /// </summary>
        private void SaveIsNeedUpdateToPosOptPrm()
        {
            lock (ReadAllOpt._dbLock)
            {
                using (var conn = ReadAllOpt.GetConnectionNew())
                {
                    using (CashierDataContext ssDB = new CashierDataContext(conn))
                    {
                        try
                        {
                            // The context may receive an unopened connection, so the code opens it
                            // only when it is closed, to avoid opening it twice.
                            if (ssDB.Connection.State == System.Data.ConnectionState.Closed)
                            {
                                ssDB.Connection.Open();
                            }
                            // FirstOrDefault updates only the first matching row, if duplicates
                            // exist.
                            var findPosOpt = ssDB.PosOpt.FirstOrDefault(oo => oo.OptName == "IsNeedUpdate");
                            if (findPosOpt != null)
                            {
                                findPosOpt.OptValue = CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsNeedUpdate.ToString();
                            }
                            else
                            {
                                ssDB.PosOpt.InsertOnSubmit(new model.cashierdb.table.PosOpt()
                                {
                                    Ftype = "0",
                                    OptName = "IsNeedUpdate",
                                    OptValue = CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsNeedUpdate.ToString()
                                });
                            }

                            // One SubmitChanges writes either the update or the insert.
                            ssDB.SubmitChanges();
                        }
                        catch (Exception exception)
                        {
                            _log.Error("SavePosOptPrm 执行异常", exception);
                        }
                    }
                }
            }
        }
        
    }
}
