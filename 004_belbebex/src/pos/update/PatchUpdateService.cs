/*
 * Keeps the POS application patched in two phases, linked by option rows in the cashier database
 * and by flag files in the bin directory. Update first launches an external updater executable
 * when an earlier run left a downloaded patch (isDownloadCompleted equal to 1) or when a reinstall
 * is detected. It then starts a background check that asks the patch service for a newer patch,
 * downloads it into the patch folder, verifies its MD5 and unpacks zip archives. A finished
 * download is recorded by setting tmpCurrPatchVersion, PatchVersionTimeStamp and
 * isDownloadCompleted to 1, so the install happens on a later call to Update, not right after the
 * download. Database writes take ReadAllOpt._dbLock and open a fresh connection for each call.
 */
using log4net;
using Newtonsoft.Json.Linq;
using belbebex.core.utils;
using belbebex.pos.constant;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.pos.model.cashierdb;
using belbebex.pos.product;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.PosWeb;
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using belbebex.pos.context;

namespace belbebex.pos.update
{
    /// <summary>
    /// 补丁包定制升级
    /// </summary>
    public class PatchUpdateService
    {
        private static readonly ILog _log = LogManager.GetLogger(typeof(PatchUpdateService));

        /// <summary>
        /// Updater executable expected beside the application's own files; StartUpdateProcess runs
        /// it.
        /// </summary>
        private readonly string _updateExePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "belbebex-app-update.exe");
        /// <summary>
        /// Downloads are resolved and unpacked inside this folder, and Update reads its existence
        /// together with isNewpatch.txt as a reinstall over an already installed patch.
        /// </summary>
        private readonly string _patchPackageDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "patch");  // 补丁存放的位置

        /// <summary>
        /// Names handed to the updater: the main executable and the attached executables, which are
        /// joined with commas.
        /// </summary>
        private readonly PatchOptions _patchOptions;

        /// <summary>
        /// Default targets are the main app belbebex-app-wpos and one attached app,
        /// belbebex-app-order.
        /// </summary>
        public PatchUpdateService()
        {
            _patchOptions = new PatchOptions
            {
                MainExeName = "belbebex-app-wpos",
                AttachedExeNames = new[] { "belbebex-app-order" }
            };
        }

        /// <summary>
        /// Options are stored as given; a null value only fails later, when Update reaches
        /// StartUpdateProcess and reads MainExeName.
        /// </summary>
        public PatchUpdateService(PatchOptions patchOptions)
        {
            _patchOptions = patchOptions;
        }

        /// <summary>
        /// 补丁更新。
        /// 1）如果已经下载了补丁包，则启动 belbebex-app-update.exe 进行补丁更新。
        /// 2）if(没有补丁) {使用网络请求方式查看是否有可用的补丁包，如果存在，则下载补丁包。}
        /// </summary>
        public void Update()
        {
            // Marker file whose presence, together with the patch folder, signals a reinstall; it
            // is deleted whenever the updater is started.
            var isNewpatch = Path.Combine(SystemFilePath.DirBin, "isNewpatch.txt");
            // 覆盖安装补丁情况下，强制下载补丁
            var forcedDownload = false;
            // Any failure while reading this state is logged and leaves forcedDownload false, so
            // the rest of Update still runs.
            try
            {
                if (Directory.Exists(_patchPackageDir)
                    && File.Exists(isNewpatch))
                {
                    // State 2 means the patch was already applied; with the marker still present,
                    // the updater is run again to reapply the patch files.
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.isDownloadCompleted == 2)
                    {
                        _log.Info($"覆盖安装补丁，重新更新补丁文件");
                        forcedDownload = true;
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Error($"判断是否重新安装补丁发生错误", ex);
            }

            _log.Info($"是否需要强制更新补丁：{forcedDownload}，补丁包下载进度：{CurrUserLogin.CurrReadAllOpt.PosOptPrm.isDownloadCompleted}");
            // Success marker named from the pending patch version, its timestamp and "succee.txt";
            // for version "5" and timestamp 123 the file is "5123succee.txt" in the bin directory.
            var succeeFile = Path.Combine(SystemFilePath.DirBin, CurrUserLogin.CurrReadAllOpt.PosOptPrm.tmpCurrPatchVersion + CurrUserLogin.CurrReadAllOpt.PosOptPrm.PatchVersionTimeStamp + "succee.txt");

            // A pending download whose success marker exists is treated as installed: the state
            // moves to 2, currPatchVersion is stored, and the marker is removed so the updater
            // below is not started for it.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.isDownloadCompleted == 1
                && File.Exists(succeeFile))
            {
                CurrUserLogin.CurrReadAllOpt.PosOptPrm.isDownloadCompleted = 2;
                SetIsDownloadCompleted(CurrUserLogin.CurrReadAllOpt.PosOptPrm.isDownloadCompleted.ToString(), CurrUserLogin.CurrReadAllOpt.PosOptPrm.tmpCurrPatchVersion);
                File.Delete(succeeFile);
            }
                
            // Non-short-circuit OR: both operands are evaluated, and either a pending download
            // (state still 1) or a forced reinstall launches the updater.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.isDownloadCompleted == 1
                | forcedDownload)
            {  // 如果补丁文件已经下载，则启动补丁升级
                File.Delete(isNewpatch); // 不管有没有都删除
                // 如果之前下载补丁文件就结束了，则需要启动补丁升级
                _log.Info("启动自动补丁升级小程序");
                // Runs synchronously: the updater returns or its wait limit passes before the
                // background check below is started.
                StartUpdateProcess(
                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.tmpCurrPatchVersion,
                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.PatchVersionTimeStamp.ToString(),
                    _patchOptions.MainExeName,
                    _patchOptions.AttachedExeNames);
            }

            // 查看是否有可用的补丁包，如果有，则下载补丁包
            var mi = new Action(CheckAndDownloadPatchPackage);
            // Runs the check and download on a thread-pool thread through delegate BeginInvoke, so
            // Update returns without waiting; this relies on .NET Framework asynchronous
            // delegates.
            mi.BeginInvoke(ar =>
            {
                if (ar == null) return;
                // The callback waits for completion, then EndInvoke on the delegate carried in
                // AsyncState finishes the call, and the wait handle is closed.
                while (!ar.IsCompleted) { ar.AsyncWaitHandle.WaitOne(100, false); }
                ((Action)ar.AsyncState).EndInvoke(ar);
                ar.AsyncWaitHandle.Close();
            }, mi);
        }

        /// <summary>
        /// / 检查并下载可用的补丁包
        /// </summary>
        private void CheckAndDownloadPatchPackage()
        {
            // Every failure in this method, including network, JSON, number conversion and IO
            // errors, ends in the catch below and leaves the stored patch state unchanged.
            try
            {
                // Asks the patch service for patches built on the current application version,
                // identified by the patch app key.
                var queryString = $"?appKey={POSInformation.PatchAPPKey}&baseVersion={CurrUserLogin.CurrReadAllOpt.PosOptPrm.CurrVersion}";
                var resultInfo = PosService.DoGetWithoutToken(
                    queryString,
                    PosServiceConfig.PatchUpdateUrl);
                _log.Info($"检查是否有可使用的补丁包：{resultInfo}");

                // A null result covers an empty or unparsable response.
                var jobj = JsonUtil.JsonToJObject(resultInfo);
                if (jobj == null)
                {
                    _log.Warn($"检查是否有可使用的补丁包，请求失败1");
                    return;
                }

                // Only a msg of exactly "success" counts; a missing msg casts to null and is
                // rejected too.
                if ((string)jobj["msg"] != "success")
                {
                    _log.Warn($"检查是否有可使用的补丁包，请求失败2");
                    return;
                }
                var array = (JArray)jobj["data"]?["updates"];
                if (array == null || array.Count <= 0)
                {
                    _log.Info($"未检查到有可使用的补丁包");
                    return;
                }

                // Only the first entry of data.updates is considered.
                var update = (JObject)array[0];
                var remotePatchVersion = (string)update["version"];
                var remotePatchCreatedAtStamp = DataConvert.Str2Long((string)update["createdAt"]);
                _log.Info($"补丁包创建时间 remotePatchCreatedAtStamp：{remotePatchCreatedAtStamp}");
                _log.Info($"本地补丁的创建时间 CurrPatchVersionTimeStamp：{CurrUserLogin.CurrReadAllOpt.PosOptPrm.PatchVersionTimeStamp}");
                // Timestamps are compared as longs, and the remote createdAt must be strictly
                // newer than the locally recorded one; local 200 and remote 200 stop here.
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.PatchVersionTimeStamp >= remotePatchCreatedAtStamp)
                {
                    _log.Info($"程序已是最新版本，不需要下载补丁包");
                    return;
                }

                // 确保补丁的文件版本，高于当前客户端的文件版本，若低，则判断成，正式包已经是最新版本。
                var appVersion = POSInformation.PatchVersion;   // 解决下载补丁过程中，如果生产环境的测试包已是最新版时，主程序关闭未升级补丁的问题
                if (!string.IsNullOrEmpty(appVersion)
                    && !string.IsNullOrEmpty(remotePatchVersion))
                {
                    // Both versions must be integer strings, and a non-numeric value throws into
                    // the outer handler. With an installed patch version of 8, a remote 7 or 8
                    // stops the download, while a remote 9 continues.
                    var resVersion = Convert.ToInt32(appVersion);
                    var currVesion = Convert.ToInt32(remotePatchVersion);
                    if (resVersion >= currVesion)
                    {
                        _log.Info($"正式包环境：当前版本已是最新版本，不需要下载补丁包");
                        return;
                    }
                }

                var urls = (JArray)(update["urls"]);
                if (urls == null)
                {
                    _log.Info($"不能获取补丁包下载地址，无法下载");
                    return;
                }
                // Only the first URL is used; an empty urls array throws on indexing and ends in
                // the catch.
                var remotePatchUrl = (string)urls[0];
                if (remotePatchUrl == null)
                {
                    _log.Info($"补丁包下载地址为空，无法下载");
                    return;
                }
                var patchFileName = (string)update["name"];
                if (patchFileName == null)
                {
                    _log.Info($"不能获取补丁包文件名称，无法下载");
                    return;
                }
                // A missing hash reads as null and is compared as such in the MD5 check below.
                var remotePatchHash = (string)update["hash"];

                // The folder is created if absent and then passed to PosPub.DeleteFolder before
                // the new file is written into it.
                if (!Directory.Exists(_patchPackageDir))
                    Directory.CreateDirectory(_patchPackageDir);
                PosPub.DeleteFolder(_patchPackageDir);

                // Canonical folder path with exactly one trailing separator, so a sibling folder
                // such as "patch2" cannot pass the prefix test.
                var patchDirFullPath = Path.GetFullPath(_patchPackageDir).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
                // The server-supplied name is combined and resolved; a name like "..\x.zip" or an
                // absolute path resolves outside the folder and is rejected by the prefix check.
                var localPatchFilePath = Path.GetFullPath(Path.Combine(_patchPackageDir, patchFileName));
                if (!localPatchFilePath.StartsWith(patchDirFullPath, StringComparison.OrdinalIgnoreCase))
                {
                    _log.Info($"补丁包文件名称无效，无法下载：{patchFileName}");
                    return;
                }
                if (!PosService.DownloadFile(remotePatchUrl, localPatchFilePath))
                {
                    _log.InfoFormat("从 '{0}' 下载补丁失败", remotePatchUrl);
                    return;
                }

                // Compared as a case-sensitive string against the server hash; on a mismatch the
                // state is not updated, so the next check downloads again.
                var localPatchHash = FileUtil.GetMd5HashOfFile(localPatchFilePath);
                _log.Info($@"补丁本地下载后 MD5 值: {localPatchHash}");
                if (localPatchHash != remotePatchHash)
                {
                    _log.Info("线上补丁和本地MD5对比失败：下次重新下载");
                    return;
                }
                // From here the download counts as good; after unpacking, the version and
                // createdAt value are stored with state 1, which makes the next Update start the
                // updater.
                _log.InfoFormat("从 '{0}' 下载补丁成功", remotePatchUrl);

                // 解压补丁文件到 patch 目录
                var extension = Path.GetExtension(localPatchFilePath);
                // Only .zip packages are unpacked into the patch folder; other extensions are left
                // as downloaded.
                if (extension == ".zip")
                {
                    // 解压压缩包
                    PosPub.UnZip(localPatchFilePath, _patchPackageDir, true);
                }

                //补丁记录已经更新状态，并保存成功补丁版本
                SetTmpPatchVersion(remotePatchVersion, remotePatchCreatedAtStamp.ToString());
            }
            catch (Exception ex)
            {
                _log.Error($"处理补丁的过程中发生错误", ex);
            }
        }

        /// <summary>
        /// 开始升级补丁
        /// </summary>
        /// <param name="patchVersion"></param>
        /// <param name="timestamp"></param>
        /// <param name="mainExeName"></param>
        /// <param name="attachedExeNames"></param>
        private void StartUpdateProcess(string patchVersion, string timestamp, string mainExeName, string[] attachedExeNames)
        {
            _log.InfoFormat("启动 {0} ......", _updateExePath);
            string updateResult;
            try
            {
                // Updater command line of version, timestamp, main exe and comma-joined attached
                // names, separated by spaces, e.g. "9 123 belbebex-app-wpos belbebex-app-order".
                var arguments = patchVersion + ' ' + timestamp + ' ' + mainExeName + ' ' + string.Join(",", attachedExeNames);
                // 300 is passed as the wait limit, and the updater's standard output is taken as
                // its result.
                updateResult = Util.StartProcessAndWaitForStandardOut(_updateExePath, arguments, 300);
            }
            catch (Exception ex)
            {
                _log.WarnFormat("{0} 启动失败\r\n{1}", _updateExePath, ex);
                // A launch failure becomes "failed", which the parse below maps to false.
                updateResult = "failed";
            }

            _log.InfoFormat("补丁更新结果：{0}", updateResult);
            bool updateSuccess;
            try
            {
                // Success needs output that bool.Parse reads as true, such as "True" or "true";
                // empty output, "False" or any other text gives false.
                updateSuccess = !string.IsNullOrWhiteSpace(updateResult) && bool.Parse(updateResult);
            }
            catch
            {
                updateSuccess = false;
            }

            if (updateSuccess)
            {  // 当成功更新时更改配置表中的版本号等
                // Only a successful run promotes the pending version to currPatchVersion; on
                // failure the stored state is left as it was.
                SetPatchVersion();
            }
        }

        /// <summary>
        /// Upserts the three pending-patch rows in one submit: tmpCurrPatchVersion,
        /// PatchVersionTimeStamp, and isDownloadCompleted set to "1". Missing rows are inserted
        /// with Ftype "0", and the in-memory CurrUserLogin options are not changed here.
        /// </summary>
        private void SetTmpPatchVersion(string tmpPatchVersion, string tmpPatchVersionTimeStamp)
        {
            // This shared lock serialises writes to the options table with other code that uses
            // ReadAllOpt._dbLock.
            lock (ReadAllOpt._dbLock)
            {
                using (IDbConnection conn = ReadAllOpt.GetConnectionNew())
                {
                    using (CashierDataContext db = new CashierDataContext(conn))
                    {
                        db.Connection.Open();

                        // One query fetches all three rows, and Find then picks each one by name,
                        // giving null when it is absent.
                        var posOptList = db.PosOpt.Where(oo => oo.OptName == "tmpCurrPatchVersion" || oo.OptName == "PatchVersionTimeStamp" || oo.OptName == "isDownloadCompleted").ToList();
                        var posOpt = posOptList.Find(x => x.OptName == "tmpCurrPatchVersion");
                        var posOpt2 = posOptList.Find(x => x.OptName == "PatchVersionTimeStamp");
                        var posOpt3 = posOptList.Find(x => x.OptName == "isDownloadCompleted");
                        if (posOpt != null)
                        {
                            posOpt.OptValue = tmpPatchVersion;
                        }
                        else
                        {
                            posOpt = new model.cashierdb.table.PosOpt
                            {
                                Ftype = "0",
                                OptName = "tmpCurrPatchVersion",
                                OptValue = tmpPatchVersion
                            };
                            db.PosOpt.InsertOnSubmit(posOpt);
                        }

                        if (posOpt2 != null)
                        {
                            posOpt2.OptValue = tmpPatchVersionTimeStamp;
                        }
                        else
                        {
                            posOpt2 = new model.cashierdb.table.PosOpt
                            {
                                Ftype = "0",
                                OptName = "PatchVersionTimeStamp",
                                OptValue = tmpPatchVersionTimeStamp
                            };
                            db.PosOpt.InsertOnSubmit(posOpt2);
                        }
                        if (posOpt3 != null)
                        {
                            posOpt3.OptValue = "1";
                        }
                        else
                        {
                            posOpt3 = new model.cashierdb.table.PosOpt
                            {
                                Ftype = "0",
                                OptName = "isDownloadCompleted",
                                OptValue = "1"
                            };
                            db.PosOpt.InsertOnSubmit(posOpt3);
                        }

                        db.SubmitChanges();
                    }
                }
            }

            _log.InfoFormat("补丁号为 {0}，补丁时间戳为 {1}，补丁下载状态为 {2}", tmpPatchVersion, tmpPatchVersionTimeStamp, 1);
        }

        /// <summary>
        /// Records the pending version as installed: the currPatchVersion row and the in-memory
        /// CurrPatchVersion get patchVersion, and isDownloadCompleted becomes 2.
        /// </summary>
        private void SetIsDownloadCompleted(string strIsDownloadCompleted, string patchVersion)
        {
            lock (ReadAllOpt._dbLock)
            {
                using (IDbConnection conn = ReadAllOpt.GetConnectionNew())
                {
                    using (CashierDataContext db = new CashierDataContext(conn))
                    {
                        db.Connection.Open();

                        var posOptList = db.PosOpt.Where(oo => oo.OptName == "isDownloadCompleted" || oo.OptName == "currPatchVersion").ToList();
                        var posOpt = posOptList.Find(x => x.OptName == "isDownloadCompleted");
                        var posOpt2 = posOptList.Find(x => x.OptName == "currPatchVersion");

                        if (posOpt2 != null)
                        {
                            posOpt2.OptValue = patchVersion;
                        }
                        else
                        {
                            posOpt2 = new belbebex.pos.model.cashierdb.table.PosOpt();
                            posOpt2.Ftype = "0";
                            posOpt2.OptName = "currPatchVersion";
                            posOpt2.OptValue = patchVersion;
                            db.PosOpt.InsertOnSubmit(posOpt2);
                        }

                        CurrUserLogin.CurrReadAllOpt.PosOptPrm.CurrPatchVersion = patchVersion;
                        // An existing row is set to "2"; the strIsDownloadCompleted argument is
                        // used only when the row has to be inserted.
                        if (posOpt != null)
                        {
                            posOpt.OptValue = "2";
                        }
                        else
                        {
                            posOpt = new model.cashierdb.table.PosOpt
                            {
                                Ftype = "0",
                                OptName = "isDownloadCompleted",
                                OptValue = strIsDownloadCompleted
                            };
                            db.PosOpt.InsertOnSubmit(posOpt);
                        }
                        db.SubmitChanges();
                    }
                }
            }
            _log.InfoFormat("补丁记录已经更新状态，并保存成功补丁版本");
        }

        /// <summary>
        /// 修改配置表中最新版本、补丁的生产时间戳、以及补丁是否已经升级的状态。
        /// 成功安装补丁之后再调用。优先级最高
        /// </summary>
        private void SetPatchVersion()
        {
            // Both values are read through separate connections before the lock is taken, and a
            // missing row or read error gives "0". The timestamp is only logged.
            string tmpPatchVersion = GetTmpPatchVersion() ?? "0";
            string tmpPatchVersionTimeStamp = GetPatchVersionTimestamp() ?? "0";

            lock (ReadAllOpt._dbLock)
            {
                using (IDbConnection conn = ReadAllOpt.GetConnectionNew())
                {
                    using (CashierDataContext db = new CashierDataContext(conn))
                    {
                        db.Connection.Open();

                        // A missing isDownloadCompleted row is not inserted here; only an existing
                        // one is set to "2", and in-memory options stay untouched.
                        var posOptList = db.PosOpt.Where(oo => oo.OptName == "currPatchVersion" || oo.OptName == "isDownloadCompleted").ToList();
                        var posOpt = posOptList.Find(x => x.OptName == "currPatchVersion");
                        var posOpt2 = posOptList.Find(x => x.OptName == "isDownloadCompleted");

                        if (posOpt != null)
                        {
                            posOpt.OptValue = tmpPatchVersion;
                        }
                        else
                        {
                            posOpt = new belbebex.pos.model.cashierdb.table.PosOpt
                            {
                                Ftype = "0",
                                OptName = "currPatchVersion",
                                OptValue = tmpPatchVersion
                            };
                            db.PosOpt.InsertOnSubmit(posOpt);
                        }
                        if (posOpt2 != null)
                        {
                            posOpt2.OptValue = "2";
                        }
                        db.SubmitChanges();
                    }
                }
            }
            _log.InfoFormat("补丁号为 {0}，补丁时间戳为 {1}，补丁下载状态为 {2}", tmpPatchVersion, tmpPatchVersionTimeStamp, 2);
        }

        /// <summary>
        /// 读取缓存最新补丁版本
        /// </summary>
        /// <returns></returns>
        private string GetTmpPatchVersion()
        {
            // Returns null when the row is missing or any database error occurs; SetPatchVersion
            // then substitutes "0".
            try
            {
                using (IDbConnection conn = ReadAllOpt.GetConnectionNew())
                {
                    using (CashierDataContext db = new CashierDataContext(conn))
                    {
                        // The new connection is opened only if it is still closed.
                        if (db.Connection.State == ConnectionState.Closed)
                        {
                            db.Connection.Open();
                        }
                        return db.PosOpt.Where(opt => opt.OptName == "tmpCurrPatchVersion").FirstOrDefault()?.OptValue;
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Error(ex);
                return null;
            }
        }

        /// <summary>
        /// Reads the stored PatchVersionTimeStamp string, returning null on a missing row or any
        /// error, and opens the connection unconditionally.
        /// </summary>
        private string GetPatchVersionTimestamp()
        {
            try
            {
                using (IDbConnection conn = ReadAllOpt.GetConnectionNew())
                {
                    using (CashierDataContext db = new CashierDataContext(conn))
                    {
                        db.Connection.Open();
                        return db.PosOpt.Where(opt => opt.OptName == "PatchVersionTimeStamp").FirstOrDefault()?.OptValue;
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Error(ex);
                return null;
            }
        }
    }
}
