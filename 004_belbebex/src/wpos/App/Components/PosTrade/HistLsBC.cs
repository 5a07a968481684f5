/*
 * Finds rows in the local cashier database that have not been sent yet and posts them to server
 * APIs through PosApi. When the server reports success, it stamps each row's sync column so later
 * passes skip it. UploadSale drives this with a fixed sequence of sections, each in its own try so
 * one failure does not stop the rest. The private Get* readers open a fresh connection, return
 * small batches and turn errors into an empty result. The Update* writers reopen a connection
 * under ReadAllOpt._dbLock to write the timestamp. UploadFile separately ships log files,
 * screenshots and two database files, guarded by the isupdate flag.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Linq;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Web;
using Newtonsoft.Json.Linq;
using belbebex.pos.constant;
using belbebex.pos.context;
using belbebex.pos.extension;
using belbebex.pos.model.cashierdb;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.utils;
using belbebex.pos.web.token;
using belbebex.wpos.App.Components.PosConfig.BarCodeScale.Services;
using belbebex.wpos.App.Components.PosReport;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.Components.PosWeb.Util.PosSale;
using belbebex.wpos.Service.melnolia;
using belbebex.wpos.Service.melnolia.Cache;

namespace belbebex.wpos.App.Components.PosTrade
{
    /// <summary>
    /// Keeps no database handles between calls; every method opens and disposes its own connection,
    /// so the only instance state is the upload guard and the report helper.
    /// </summary>
    public class HistLsBC
    {

        /// <summary>
        /// Set true while UploadFile runs and reset in its finally; a call that finds it already
        /// true does nothing and returns false.
        /// </summary>
        public bool isupdate = false;
        /// <summary>
        /// Supplies the pending sales list, each sale's check payload and the pending
        /// abnormal-payment records used by UploadSale.
        /// </summary>
        private PosReportBC mPosReportBC = new PosReportBC();

        private static readonly log4net.ILog _log = log4net.LogManager.GetLogger(typeof(HistLsBC));

		#region 获取表数据再上传

		/// <summary>
		/// Returns up to 10 sales whose Retrospectivelastsyncat is still null and that were created
		/// more than a minute before time, oldest first. This column is separate from lastsyncat,
		/// so a sale is sent to the main sales API and to the traceability API independently.
		/// </summary>
		private List<PosSale> GetZzPosSalesNotUpload(DateTime time)
        {
            List<PosSale> bills = new List<PosSale>();
            try
            {
                // Each reader opens its own connection and context and disposes both; unlike the
                // Update* writers, the reads do not take ReadAllOpt._dbLock.
                using (IDbConnection con = ReadAllOpt.GetConnectionNew())
                {
                    using (CashierDataContext CTX = new CashierDataContext(con))
                    {
                        try
                        {
                            // Opens the connection only when it is closed, so a connection handed
                            // back already open is used as is.
                            if (CTX.Connection.State == ConnectionState.Closed)
                                CTX.Connection.Open();
                            // The one-minute margin leaves recent rows for a later pass: called
                            // with 10:00:30, a sale created at 09:59:40 is skipped while one from
                            // 09:59:20 is picked.
                            var zltime = time.AddMinutes(-1);
                            bills =
                                CTX.PosSale.Where(
                                        oo =>
                                                oo.Retrospectivelastsyncat.HasValue == false &&
                                                oo.createat < zltime)
                                    .OrderBy(oo => oo.createat)
                                    .Take(10)
                                    .ToList();
                        }
                        catch (Exception e1)
                        {
                            // The inner catch covers query failures and the outer one covers
                            // connection setup or disposal; both only log, so the method returns
                            // the empty list, which UploadSale treats the same as nothing to send.
                            _log.Error("查询质尊追溯未上传信息异常", e1);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                _log.Error("查询质尊追溯未上传信息异常", e);
            }
            return bills;
        }
        /// <summary>
        /// Same batching as the other readers: up to 10 SaleAbnormal rows with no lastSyncAt,
        /// oldest first, created more than a minute before time.
        /// </summary>
        private List<SaleAbnormal> GetSaleAbnormalNotUpload(DateTime time)
        {
            List<SaleAbnormal> bills = new List<SaleAbnormal>();
            try
            {
                using (IDbConnection con = ReadAllOpt.GetConnectionNew())
                {
                    using(CashierDataContext CTX = new CashierDataContext(con))
                    {
                        try {
                            if (CTX.Connection.State == ConnectionState.Closed)
                                CTX.Connection.Open();
                            // createdMillis is numeric, so the cutoff goes through
                            // PosConvert.DatetimeToTimeStamp and the comparison happens on that
                            // numeric value rather than on a DateTime.
                            var dtime = PosConvert.DatetimeToTimeStamp(time.AddMinutes(-1));
                            bills =
                                CTX.SaleAbnormal.Where(
                                        oo =>
                                                oo.lastSyncAt.HasValue == false &&
                                                oo.createdMillis < dtime)
                                    .OrderBy(oo => oo.createdMillis)
                                    .Take(10)
                                    .ToList();
                        } catch (Exception e1) {
                            _log.Error("获取当前未上传流水异常", e1);

                        }
                    }
                }
            }
            catch (Exception e)
            {
                _log.Error("获取当前未上传流水异常", e);
            }
            return bills;
        }
        /// <summary>
        /// Reads up to 10 scale weight readings not yet stamped with lastupdateat and taken more
        /// than a minute before time, ordered by reading time.
        /// </summary>
        private List<PosScaledata> GetScaleDataNotUpload(DateTime time)
        {
            List<PosScaledata> bills = new List<PosScaledata>();
            try
            {
                using (IDbConnection con = ReadAllOpt.GetConnectionNew())
                {
                    using (CashierDataContext CTX = new CashierDataContext(con))
                    {
                        try {
                            if (CTX.Connection.State == ConnectionState.Closed)
                                CTX.Connection.Open();
                            var dtime = time.AddMinutes(-1);
                            bills =
                                CTX.PosScaledata.Where(
                                        oo =>
                                                oo.lastupdateat.HasValue == false &&
                                                oo.datetime < dtime)
                                    .OrderBy(oo => oo.datetime)
                                    .Take(10)
                                    .ToList();
                        } catch (Exception e1) {
                            _log.Error("获取当前未上传秤体重量异常", e1);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                _log.Error("获取当前未上传秤体重量异常", e);
            }
            return bills;
        }
        /// <summary>
        /// Up to 10 refund-failure rows without lastupdateat, created more than a minute before
        /// time.
        /// </summary>
        private List<HZFRefundUponCancellation> GetHzfRefundUponCancellationNotUpload(DateTime time)
        {
            List<HZFRefundUponCancellation> bills = new List<HZFRefundUponCancellation>();
            try
            {
                using (IDbConnection con = ReadAllOpt.GetConnectionNew())
                {
                    using(CashierDataContext CTX = new CashierDataContext(con))
                    {
                        try {
                            if (CTX.Connection.State == ConnectionState.Closed)
                                CTX.Connection.Open();
                            var dtime = time.AddMinutes(-1);
                            bills =
                                CTX.HZFRefundUponCancellation.Where(
                                        oo =>
                                                oo.lastupdateat.HasValue == false &&
                                                oo.createdAt < dtime)
                                    .OrderBy(oo => oo.salecode)
                                    .Take(10)
                                    .ToList();

                        } catch (Exception e1) {
                            _log.Error("获取退款失败数据异常", e1);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                _log.Error("获取退款失败数据异常", e);
            }
            return bills;
        }
        /// <summary>
        /// A shift reconciliation row qualifies only when it is unsynced and carries a non-empty
        /// uploaddata. That payload is what gets posted, so rows with a null or empty payload are
        /// never picked. No time cutoff applies; up to 10 rows are taken in id order.
        /// </summary>
        private List<PosCashierWork> GetPosCashierWorkUpload()
        {
            List<PosCashierWork> bills = new List<PosCashierWork>();
            try
            {
                using (IDbConnection con = ReadAllOpt.GetConnectionNew())
                {
                    using(CashierDataContext CTX = new CashierDataContext(con))
                    {
                        try {
                            if (CTX.Connection.State == ConnectionState.Closed)
                                CTX.Connection.Open();
                            bills =
                                CTX.PosCashierWork.Where(oo => !oo.lastsyncat.HasValue && oo.uploaddata != null && oo.uploaddata != "")
                                    .OrderBy(oo => oo.id)
                                    .Take(10)
                                    .ToList();

                        } catch (Exception e1) {
                            _log.Error("获取当前未上传交班对帐数据异常", e1);

                        }
                    }
                }
            }
            catch (Exception e)
            {
                _log.Error("获取当前未上传交班对帐数据异常", e);
            }
            return bills;
        }
        /// <summary>
        /// Builds the barcode-scale payload from up to 10 scales that are neither deleted nor
        /// marked uploaded. For each scale it gathers the non-deleted category, goods, supplier and
        /// hotkey rows linked by the scale's localId, or by its server id once one exists. On an
        /// error it logs and returns whatever scales were built before the failure.
        /// </summary>
        public UpLoadScaleInfo GetScaleInfosUpload()
        {
            UpLoadScaleInfo upLoadScaleInfo = new UpLoadScaleInfo();
            upLoadScaleInfo.list = new List<ScaleInfos>();
            try
            {
                using (IDbConnection con = ReadAllOpt.GetConnectionNew())
                {
                    using (CashierDataContext CTX = new CashierDataContext(con))
                    {
                        try
                        {
                            if (CTX.Connection.State == ConnectionState.Closed)
                                CTX.Connection.Open();
                            foreach (var scale in
                                CTX.ScaleInfo.Where(oo => oo.isDeleted == false && oo.isUpload == false).OrderBy(oo => oo.id)
                                    .Take(10).ToList())
                            {
                                // empId is the cashier currently logged in, not a value stored
                                // with the scale.
                                var sicaleone = new ScaleInfos()
                                {
                                    id = scale.id,
                                    tenantId = scale.tenantId,
                                    branchId = scale.branchId,
                                    empId = CurrUserLogin.CurrentUserRight.CashierID,
                                    scaleName = scale.scaleName,
                                    ip = scale.ip,
                                    modelType = scale.modelType,
                                    useStatus = scale.useStatus.Obj2Int(1),
                                    rangeAll = scale.rangeAll,
                                    operatorTerminal = scale.operatorTerminal,
                                    scaleCode = scale.scaleCode
                                };
                                // The scale.id > 0 guard keeps the id match off while the scale
                                // has no server id. Without it, a scale whose id is 0 would also
                                // pull in every child row whose scaleId is still 0, including
                                // children of other unsent scales.
                                var listcategory = CTX.ScaleRangeCategory.Where(
                                        x => ((x.scaleLocalId == scale.localId) || (scale.id > 0 && x.scaleId == scale.id)) &&
                                             x.isDeleted == false).ToList();
                                sicaleone.categoryIdList = listcategory.Select(x => x.categoryId.ToString()).ToList();
                                // Each range flag is true exactly when at least one matching child
                                // row exists.
                                sicaleone.rangeCategory = sicaleone.categoryIdList != null && sicaleone.categoryIdList.Count > 0;
                                var listgoods = CTX.ScaleRangeGoods.Where(
                                        x => ((x.scaleLocalId == scale.localId) || (scale.id > 0 && x.scaleId == scale.id)) && x.isDeleted == false)
                                    .ToList();
                                sicaleone.goodsIdList = listgoods.Select(x => x.goodsId.ToString()).ToList();
                                sicaleone.rangeGoods = sicaleone.goodsIdList != null && sicaleone.goodsIdList.Count > 0;
                                var listsupplier = CTX.ScaleRangeSupplier.Where(x => ((x.scaleLocalId == scale.localId) || (scale.id > 0 && x.scaleId == scale.id)) && x.isDeleted == false)
                                    .ToList();
                                sicaleone.supplierIdList = listsupplier.Select(x => x.supplierId.ToString()).ToList();
                                sicaleone.rangeSupplier = sicaleone.supplierIdList != null && sicaleone.supplierIdList.Count > 0;
                                // rangeAll is recomputed here and replaces the stored value copied
                                // above. It is true only when there are no category, goods or
                                // supplier ranges. For example, a scale with two goods rows and
                                // nothing else gets rangeGoods true and rangeAll false.
                                sicaleone.rangeAll = !sicaleone.rangeCategory && !sicaleone.rangeGoods && !sicaleone.rangeSupplier;
                                sicaleone.hotKeysList = new List<HotKeys>();
                                var listkeys = CTX.ScaleHotkeys.Where(x => ((x.scaleLocalId == scale.localId) || (scale.id > 0 && x.scaleId == scale.id)) && x.isDeleted == false)
                                    .ToList();
                                // A hotkey is sent only if its goodsId matches a non-deleted item
                                // in the in-memory PLU goods cache. Hotkeys for goods missing from
                                // the cache are left out of the payload but not removed locally.
                                foreach (var hotKey in listkeys)
                                {
                                    var iteminfo =
                                        CurrCache.PluGoods.FindAll(x => x.id == hotKey.goodsId && x.isdeleted==false)
                                            .FirstOrDefault();
                                    if (iteminfo != null)
                                    {
                                        HotKeys hk = new HotKeys();
                                        hk.goodsId = iteminfo.id;
                                        hk.hotKeys = hotKey.hotKeys;
                                        sicaleone.hotKeysList.Add(hk);
                                    }
                                }
                                upLoadScaleInfo.list.Add(sicaleone);
                            }
                        }
                        catch (Exception e1)
                        {
                            _log.Error("自动上传ScaleInfosUpload，当前获取未上传条码秤数据;出现问题原因：", e1);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                _log.Error("自动上传ScaleInfosUpload，当前获取未上传条码秤数据;出现问题原因：", e);
            }
            return upLoadScaleInfo;
        }
        /// <summary>
        ///     效验收集时，获取销售单数量；
        /// </summary>
        /// <returns></returns>
        public int GetPosSalesNotUploadCount(DateTime time)
        {
            try
            {
                using (IDbConnection con = ReadAllOpt.GetConnectionNew())
                {
                    using (CashierDataContext CTX = new CashierDataContext(con))
                    {
                        if (CTX.Connection.State == ConnectionState.Closed)
                            CTX.Connection.Open();
                        // This cutoff is one minute after time, not before it as in the batch
                        // readers, so rows created in the minute after time are also counted.
                        // There is no batch limit: every matching sale counts.
                        var lasttime = time.AddMinutes(1);
                        var posSales = CTX.PosSale.Where(oo => !oo.lastsyncat.HasValue && oo.createat < lasttime).OrderByDescending(oo => oo.createat);
                        // The FirstOrDefault probe answers the empty case with a one-row query;
                        // otherwise the whole set is loaded and counted. Errors also yield 0, so a
                        // caller cannot tell a failure from an empty backlog.
                        if (posSales.FirstOrDefault() == null)
                        {
                            return 0;
                        }
                        return posSales.ToList().Count();
                    }
                }
            }
            catch (Exception exp)
            {
                _log.Error("GetPosSalesNotUploadCount出错.", exp);
                return 0;
            }
        }
        /// <summary>
        ///     通过单号获取小票表数据；
        /// </summary>
        /// <returns></returns>
        private List<PosSaleDetail> GetPosOrderDetails(string id)
        {
            try
            {
                using (IDbConnection con = ReadAllOpt.GetConnectionNew())
                {
                    using (CashierDataContext CTX = new CashierDataContext(con))
                    {
                        if (CTX.Connection.State == ConnectionState.Closed)
                            CTX.Connection.Open();
                        // Returns every detail row of the sale id. On error it returns an empty
                        // list, and the traceability upload still sends the sale with no detail
                        // lines.
                        var orderInfos = CTX.PosSaleDetail.Where(oo => oo.saleid == id);
                        return orderInfos.ToList();
                    }
                }
            }
            catch (Exception exp)
            {
                _log.Error("GetPosOrderDetails出错。", exp);
                return new List<PosSaleDetail>();
            }
        }
        /// <summary>
        ///     通过单号获取付款表数据；
        /// </summary>
        /// <returns></returns>
        private List<PosSalePayment> GetPosSalePayments(string id)
        {
            try
            {
                using (IDbConnection con = ReadAllOpt.GetConnectionNew())
                {
                    using (CashierDataContext CTX = new CashierDataContext(con))
                    {
                        if (CTX.Connection.State == ConnectionState.Closed)
                            CTX.Connection.Open();
                        // Returns every payment row of the sale id. On error it returns an empty
                        // list, and the traceability upload still sends the sale with no payment
                        // lines.
                        var posSalePayments = CTX.PosSalePayment.Where(oo => oo.possaleid == id);
                        return posSalePayments.ToList();
                    }
                }
            }
            catch (Exception exp)
            {
                _log.Error("GetPosSalePayments出错。", exp);
                return new List<PosSalePayment>();
            }
        }

		#endregion
		/// <summary>
		///     上传日志，截图，数据库文件
		/// </summary>
		public bool UploadFile()
        {
            // Only log and screenshot uploads set this true, and any caught failure sets it false,
            // so the last outcome wins. A log success followed by a screenshot exception gives
            // false; a failed log followed by a successful screenshot gives true. The database
            // uploads can only clear it.
            bool bResult = false;
            // Re-entry guard for the whole upload. The outer try has a finally but no catch, so an
            // uncaught exception propagates to the caller after isupdate is reset. The File.Copy
            // of either database file is one such case.
            if (isupdate == false)
            {
                isupdate = true;
                _log.Debug("UploadFile start, isupdate=" + isupdate);
                try
                {
                WebClient wc = new WebClient();
                string param = string.Empty;
                // The same query string is appended to the endpoint for every upload below,
                // carrying tenant, branch and POS ids; envName is added only when the registration
                // has one.
                param += "?acn=console";
                param += "&tenantId=" + CurrUserLogin.PosTenantId;
                param += "&branchId=" + CurrUserLogin.BranchId;
                param += "&posId=" + CurrUserLogin.PosId;
                if (!string.IsNullOrEmpty(TakenInfo.PosRegisterEd.env_name))
                {
                    param += "&envName=" + TakenInfo.PosRegisterEd.env_name;
                }

                //压缩                               
                string pathLog = ContextHolder.App.DefaultLogsBaseDir;

                //拷贝正在被使用的文件进行压缩；
                string pathTem = Path.Combine(pathLog, "Tem");
                // The staging folder is wiped and recreated on each run, which also clears copies
                // left behind by uploads that did not succeed last time.
                if (Directory.Exists(pathTem))
                    Directory.Delete(pathTem, true);
                Directory.CreateDirectory(pathTem);
                DirectoryInfo theFolder = new DirectoryInfo(pathLog);
                foreach (FileInfo item in theFolder.GetFiles())
                {
                    try
                    {
                        // Copying first lets files still held open by the logger be read, because
                        // CopyLockedFile opens the source with FileShare.ReadWrite. Only top-level
                        // files are copied; the screenshots subfolder is handled separately.
                        CopyLockedFile(Path.Combine(pathLog, item.Name), Path.Combine(pathTem, item.Name));
                    }
                    catch (Exception e)
                    {
                        _log.Error("日志拷贝出错：", e);
                    }
                }
                DirectoryInfo theTemFolder = new DirectoryInfo(pathTem);
                foreach (FileInfo item in theTemFolder.GetFiles())
                {
                    try
                    {
                        string gzipPath = "";
                        try
                        {
                            //IsFileInUse日志可能会被锁定导致无法上传
                            if (File.Exists(pathTem + "\\" + item.Name))
                            {
                                // IsFileInUse tries an exclusive open of the staged copy. If that
                                // fails, the copy is not zipped in this run and stays in the
                                // staging folder.
                                if (IsFileInUse(pathTem + "\\" + item.Name))
                                {
                                    _log.Debug("日志文件被使用，无法压缩");
                                }
                                else
                                {
                                    // PosPub.ZipFile returns the archive path; an empty result is
                                    // treated below as a compression failure.
                                    gzipPath = PosPub.ZipFile(pathTem, item.Name);
                                }
                            }
                        }
                        catch (Exception eZip)
                        {
                            _log.Error("日志文件压缩错误", eZip);
                        }
                        if (string.IsNullOrEmpty(gzipPath))
                        {
                            _log.Debug("日志压缩出错");
                        }
                        else if (File.Exists(gzipPath))
                        {
                            byte[] res = wc.UploadFile(
                                     "https://test.upload.example/gateway/log/console" + param, gzipPath);
                            string result = Encoding.UTF8.GetString(res);
                            _log.Debug("上传日志文件 " + item.FullName + "，返回信息" + result);
                            // Only a JSON Result of exactly SUCCESS counts. Then the archive and
                            // the staged copy are deleted, while the original log file in the log
                            // folder is never removed.
                            if ((string)JsonUtil.JsonToJObject(result)["Result"] == "SUCCESS")
                            {
                                bResult = true;
                                try
                                {
                                    File.Delete(gzipPath);
                                    if (File.Exists(Path.Combine(pathTem, item.Name)))
                                    {
                                        File.Delete(Path.Combine(pathTem, item.Name));
                                    }
                                }
                                catch (Exception eDel)
                                {
                                    _log.Error("删除压缩的日志文件错误", eDel);
                                }
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        _log.Error("上传日志文件异常", e);
                        bResult = false;
                    }
                }

                //screenshot
                pathLog = Path.Combine(pathLog, "screenshots");
                if (Directory.Exists(pathLog))
                {
                    DirectoryInfo imgFolder = new DirectoryInfo(pathLog);
                    foreach (FileInfo item in imgFolder.GetFiles())
                    {
                        try
                        {
                            byte[] res = wc.UploadFile(
                                     "https://test.upload.example/gateway/log/console" + param, item.FullName);
                            string result = Encoding.UTF8.GetString(res);
                            _log.Debug("上传屏幕截图文件：" + item.FullName + "，返回信息" + result);
                            if ((string)JsonUtil.JsonToJObject(result)["Result"] == "SUCCESS")
                            {
                                bResult = true;
                                try
                                {
                                    if (File.Exists(Path.Combine(pathLog, item.Name)))
                                    {
                                        File.Delete(Path.Combine(pathLog, item.Name));
                                    }
                                }
                                catch (Exception eDel)
                                {
                                    _log.Error("删除压缩的屏幕截图文件错误", eDel);
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            _log.Error("上传屏幕截图文件异常", e);
                            bResult = false;
                        }
                    }
                }

                //database
                string pathDb =
                        SystemFilePath.DirBin + "\\Database\\BasicInfor.db";
                //先复制，再上传，确保不受使用；
                string tempPathDb
                    = SystemFilePath.DirBin + "\\Database\\BasicInforTempForUpload.db";
                // The live database is first copied to a temporary name so the upload reads a
                // separate file. The copy overwrites any earlier temp file and is deleted in the
                // finally whatever the outcome. The server reply is only logged, not checked for
                // success.
                File.Copy(pathDb, tempPathDb, true);
                try
                {
                    byte[] res = wc.UploadFile(
                        "https://test.upload.example/gateway/log/console" + param, tempPathDb);
                    string result = Encoding.UTF8.GetString(res);
                    _log.Debug("上传数据库文件：" + pathDb + "，返回信息" + result);
                }
                catch (Exception e)
                {
                    _log.Error("上传数据库文件异常", e);
                    bResult = false;
                }
                finally
                {
                    if (File.Exists(tempPathDb))
                    {
                        File.Delete(tempPathDb);
                    }
                }


                //orderDatabase
                string pathDb2 =
                        SystemFilePath.DirBin + "\\Database\\BasicInforForOrder.db";
                //先复制，再上传，确保不受使用；
                string tempPathDb2
                    = SystemFilePath.DirBin + "\\Database\\BasicInforForOrderTempForUpload.db";
                // Same copy, upload and delete sequence for the order database, again without
                // checking the reply.
                File.Copy(pathDb2, tempPathDb2, true);
                try
                {
                    byte[] res = wc.UploadFile(
                        "https://test.upload.example/gateway/log/console" + param, tempPathDb2);
                    string result = Encoding.UTF8.GetString(res);
                    _log.Debug("上传订单数据库文件：" + pathDb2 + "，返回信息" + result);
                }
                catch (Exception e)
                {
                    _log.Error("上传订单数据库文件异常", e);
                    bResult = false;
                }
                finally
                {
                    if (File.Exists(tempPathDb2))
                    {
                        File.Delete(tempPathDb2);
                    }
                }

                }
                finally
                {
                    // Reset in finally so a failed run does not leave every later call returning
                    // false at the guard.
                    isupdate = false;
                    _log.Debug("UploadFile end, isupdate=" + isupdate);
                }
            }
            return bResult;
        }
        /// <summary>
        ///     复制被锁定的文件
        /// </summary>
        /// <param name="sourcePath">要复制的文件</param>
        /// <param name="destinationPath">复制后的文件</param>
        public static void CopyLockedFile(string sourcePath, string destinationPath)
        {
            // FileShare.ReadWrite on the source allows opening a file another handle is still
            // writing to, and FileMode.Create overwrites an existing destination. Failures are
            // logged and swallowed, so UploadFile's per-file catch never sees them. A failed
            // source open simply leaves no staged file.
            try
            {
                using (var sourceStream = new FileStream(sourcePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    using (var destinationStream = new FileStream(destinationPath, FileMode.Create))
                    {
                        sourceStream.CopyTo(destinationStream);
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Error("尝试复制被锁文件出错。",ex);
            }
        }
        /// <summary>
        /// 判断文件是否可以进行读写操作
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public static bool IsFileInUse(string filePath)
        {
            // Tries an exclusive read-write open; success means no other handle holds the file,
            // and it returns false. IOException, which also covers a missing file, and
            // UnauthorizedAccessException both return true. Any other exception type propagates to
            // the caller.
            try
            {
                using (var fileStream = new FileStream(filePath, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                {
                    return false; // 文件可以进行读写操作
                }
            }
            catch (IOException ex)
            {
                _log.Error("文件被占用" + ex);
                return true; // 文件被其他程序占用
            }
            catch (UnauthorizedAccessException ex)
            {
                _log.Error("无权限获取文件" + ex);
                return true; // 无权限获取文件
            }
        }
        /// <summary>
        /// Reports whether a sale with this sale code has been synced. It matches salecode, not the
        /// id used by UpdateSync. It returns false both when no synced row exists and on any error.
        /// </summary>
        public bool IsUpload(string idNew)
        {
            bool uploadState;
            try
            {
                using (IDbConnection con = ReadAllOpt.GetConnectionNew())
                {
                    using (CashierDataContext CTX = new CashierDataContext(con))
                    {
                        try
                        {
                            if (CTX.Connection.State == ConnectionState.Closed)
                                CTX.Connection.Open();

                            var sale = CTX.PosSale.Where(oo => oo.salecode == idNew && oo.lastsyncat.HasValue).FirstOrDefault();
                            uploadState = sale != null;
                        }
                        catch (Exception)
                        {
                            uploadState = false;
                            _log.Error("查找是否上传失败：" + idNew);
                        }
                    }
                }
            }
            catch (Exception)
            {
                uploadState = false;
                _log.Error("查找是否上传失败：" + idNew);
            }
            return uploadState;
        }

		#region 单据明细表数据上传
		/// <summary>
		/// 后台上传数据
		/// </summary>
		public void UploadSale()
		{
			// Makes sure the shared option holder exists before later sections read Tracestallinfo
			// and PosOptPrm from CurrUserLogin.CurrReadAllOpt.
			if (CurrUserLogin.CurrReadAllOpt == null)
			{
				CurrUserLogin.GetInstance();
				CurrUserLogin.CurrReadAllOpt = new ReadAllOpt();
			}

            #region 上传POS异常操作记录 SaleAbnormal
            // Every section has its own try, so an exception in one is logged and the next section
            // still runs. A record is marked synced only after the server's reply says so; an
            // unmarked record is picked again on a later call.
            try
            {
                List<SaleAbnormal> posSales2 = GetSaleAbnormalNotUpload(DateTime.Now);
                if (posSales2.Count > 0)
                {
                    _log.Info("本次需要同步的POS异常操作记录有 " + posSales2.Count + " 条");
                    foreach (SaleAbnormal posSale in posSales2)
                    {
                        _log.Debug("POS异常操作记录上传:" + JsonUtil.ObjectToJson(posSale, "yyyy-MM-dd HH:mm:ss"));
                        var posSaleCheckResult = PosApi.SaveUploadAbnormal(posSale);
                        var resultSyncPosSale = JsonUtil.JsonToJObject(posSaleCheckResult);
                        // isSuccess is turned into text and upper-cased, so a JSON boolean true,
                        // whose text is True, matches. If the key is missing, the indexer gives
                        // null and ToString throws. The section's catch then ends this loop,
                        // leaving the remaining records for a later call.
                        if (((object)resultSyncPosSale["isSuccess"]).ToString().ToUpper().Equals("TRUE"))
                        {
                            // Marks the record by its localId, the same key UpdateDeleteSync
                            // searches on.
                            UpdateDeleteSync(posSale.localId);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                _log.Error("POS异常操作记录上传错误", e);
            }
            #endregion
            #region 上传秤体重量数据 PosScaledata
            try
            {
                List<PosScaledata> posSales2 = GetScaleDataNotUpload(DateTime.Now);
                if (posSales2.Count > 0)
                {
                    _log.Info("本次需要同步的秤体重量数据有 " + posSales2.Count + " 条");
                    // postScaleDates is created once outside the loop and grows on each pass, so
                    // every request carries all readings converted so far. With three pending
                    // readings, the third request holds three entries. After each SUCCESS reply
                    // only the current reading's saleid is stamped.
                    PosUpScaledata posup = new PosUpScaledata();
                    List<PosScaleDate> postScaleDates = new List<PosScaleDate>();
                    foreach (PosScaledata posSale in posSales2)
                    {
                        PosScaleDate postScaleDate = PosConvert.SaveScaledata(posSale);
                         
                        postScaleDates.Add(postScaleDate);

                        posup.PosScaledata = postScaleDates;

                        string SbPosSale = JsonUtil.ObjectToJson(posup, "yyyy-MM-dd HH:mm:ss");

                        string posSaleCheckResult = PosApi.SaveJournalAccount(SbPosSale);
                        _log.Debug("秤体重量数据上传成功，json=" + SbPosSale);
                        JObject resultSyncPosSale = (JObject)JsonUtil.JsonToJObject(posSaleCheckResult);
                        if ("SUCCESS".Equals((string)resultSyncPosSale["Result"]))
                        {
                            // UpdateScaleDataSync stamps every reading that shares this saleid,
                            // not just this one row.
                            UpdateScaleDataSync(posSale.saleid);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                _log.Error("秤体重量数据上传错误", e);
            }
			#endregion


			#region POS 销售数据 订单流水数据

			try
			{
				// The pending sales and their check payloads come from PosReportBC rather than
				// from this class's readers.
				List<PosSale> posSales = mPosReportBC.GetPosSaleAllNotUp(false);
				if (posSales.Count > 0)
				{
					_log.Info("本次需要同步的销售流水数据有 " + posSales.Count + " 条");
					foreach (var item in posSales)
					{
						PosSaleCheck posSaleCheck = mPosReportBC.GetSaleCheck(item);

						// The per-sale try keeps one failed sale from stopping the rest; the
						// failed sale stays unsynced and is retried on a later call.
						try
						{
							string sbPosSale = JsonUtil.ObjectToJson(posSaleCheck, "yyyy-MM-dd HH:mm:ss");

							string posSaleCheckResult = PosApi.SaveUploadDate(sbPosSale);

							var resultSyncPosSale = JsonUtil.JsonToJObject(posSaleCheckResult);
							if (((object)resultSyncPosSale["isSuccess"]).ToString().ToUpper() == "TRUE")
							{
								// UpdateSync stamps the sale and all its detail rows in one
								// transaction.
								UpdateSync(item.id);
								_log.Info("上传销售流水数据成功");
							}
							else
							{
								_log.Error("上传销售流水数据失败");
							}
						}
						catch (Exception e)
						{
							_log.Error("上传销售流水数据发生异常", e);
						}
					}
				}
			}
			catch (Exception e)
			{
				_log.Error("流水表数据上传错误", e);
            }
			#endregion

			#region 标准商超质尊追溯表数据 passthroughSalesTable

			try
			{
				// Traceability sales are sent only when a trace stall configuration exists with
				// platCode ZZ. Otherwise they are not read, and their Retrospectivelastsyncat
				// stays null.
				if (CurrUserLogin.CurrReadAllOpt.Tracestallinfo != null && CurrUserLogin.CurrReadAllOpt.Tracestallinfo.platCode == "ZZ")
				{
					List<PosSale> posSales3 = GetZzPosSalesNotUpload(DateTime.Now);
					if (posSales3.Count > 0)
					{
						// This try wraps the whole loop, so an exception on one sale skips the
						// rest of this batch until a later call.
						try
						{
							
							foreach (var item in posSales3)
							{
								SalesTableS strs = PosConvert.NewSalesTableS(item);
								List<PosSaleDetail> orderDetails = GetPosOrderDetails(item.id);
								uploadSaleData upsale = new uploadSaleData();
								List<detail> details = new List<detail>();
								if (orderDetails.Count > 0)
								{
									foreach (PosSaleDetail ptt in orderDetails)
									{
										var det = new detail();
										// priceType 0 maps to saleType 1, and any other value to
										// 2.
										det.saleType = ptt.priceType == 0 ? "1" : "2";
										det.barCode = ptt.barcode;
										det.quantity = ptt.quantity.ToString();
										det.receivedAmount = ptt.receivedamount.ToString();
										det.saleActualPrice = ptt.salepriceactual.ToString();
										details.Add(det);
									}

								}

								List<PosSalePayment> posSalePayments = GetPosSalePayments(item.id);
								var pays = new List<pay>();
								if (posSalePayments.Count > 0)
								{
									foreach (PosSalePayment ptt in posSalePayments)
									{
										var pys = new pay()
										{
											amount = ptt.amount.ToString(),
											payCode = ptt.paymentcode
										};

										pays.Add(pys);
									}
								}

								upsale.detail = details;
								upsale.pay = pays;
								upsale.isRefund = strs.isRefund == 1 ? "1" : "0";
								upsale.discountAmount = strs.discountAmount.ToString();
								// For a sale with retreatreason, the original sale code is
								// recovered by removing two fixed phrases. A reason made of the
								// first phrase, a code, then the second phrase becomes just the
								// code. With no reason, the sale's own code is used.
								upsale.orgSaleCode = item.retreatreason != null ? item.retreatreason.Replace("从流水号：", "").Replace("整单退货", "") : strs.saleCode;
								upsale.saleCode = strs.saleCode;
								upsale.saleTime = strs.checkoutat;
								upsale.totalAmount = strs.totalAmount.ToString();
								upsale.receivedAmount = strs.receivedAmount.ToString();
								// The sale is sent even when its detail or payment list came back
								// empty from a failed lookup. The braces that follow only scope
								// the reply handling.
								string Zzjson = PosApi.SaveZZ(JsonUtil.ObjectToJson(upsale, "yyyy-MM-dd HH:mm:ss"));
								{
									_log.Debug("质尊追溯上传成功，json=" + Zzjson);
									JObject resultSyncPosSale = (JObject)JsonUtil.JsonToJObject(Zzjson);
									if ("SUCCESS".Equals((string)resultSyncPosSale["Result"]))
									{
										// Stamps only Retrospectivelastsyncat, leaving lastsyncat
										// to the main sales section.
										UpdateRetrospectiveSync(item.id);
									}
								}

							}
						}
						catch(Exception e )
						{
							_log.Error("质尊表数据上传错误" + e);
						}
					}
				}
			}
			catch (Exception e)
			{
				_log.Error("质尊表数据上传错误", e);
			}

			#endregion

			#region 退款失败数据 HZFRefundUponCancellation

			try
			{
				var refundRecords = GetHzfRefundUponCancellationNotUpload(DateTime.Now);
				if (refundRecords.Count > 0)
				{
					// Each refund-failure row is posted as its own request holding a one-item
					// list.
					foreach (var param in refundRecords)
					{
						var salesV = new belbebex.wpos.App.Components.PosPayOut.Controller.HZFSalePayAbnormal();
						// Builds one abnormal-payment entry from the stored row: the error reason
						// is URL-encoded as UTF-8, and the creation time is formatted to second
						// precision.
						var abnormal = new belbebex.wpos.App.Components.PosPayOut.Controller.SalePayAbnormal()
						{
							amount = param.amount.ToString(),
							cashier = param.createdBy,
							localId = param.localid,
							orderCode = param.tradeNo,
							saleCode = param.salecode,
							recordTime = param.createdAt.ToString("yyyy-MM-dd HH:mm:ss"),
							memo = HttpUtility.UrlEncode(param.errorreson, Encoding.GetEncoding("UTF-8")),
							type = param.type,
							goodsJson = param.goodsJson
						};
						var payAbnormals = new List<belbebex.wpos.App.Components.PosPayOut.Controller.SalePayAbnormal>();
						payAbnormals.Add(abnormal);

						salesV.SalePayAbnormal = payAbnormals;
						string sbsalesV = JsonUtil.ObjectToJson(salesV, "yyyy-MM-dd HH:mm:ss");

						string postResult1 = PosApi.SaveJournalAccount(sbsalesV);
						_log.Debug("HZFRefundUponCancellation 上传成功，json=" + sbsalesV);
						JObject resultNfc = (JObject)JsonUtil.JsonToJObject(postResult1);
						if ("SUCCESS".Equals((string)resultNfc["Result"]))
						{
							// Marked by localid, which UpdateHzfRefundUponCancellationSync uses to
							// find the row again.
							UpdateHzfRefundUponCancellationSync(param.localid);
						}
					}
				} 
				
			}
			catch (Exception e)
			{
				_log.Error("异常数据表数据上传错误", e);
			}

			#endregion
			#region 交班对账数据PosCashierWork
			try
			{
				List<PosCashierWork> posSales2 = GetPosCashierWorkUpload();
				if (posSales2 != null && posSales2.Count > 0)
				{
					foreach (PosCashierWork posSale in posSales2)
					{
						// The stored uploaddata string is posted exactly as saved.
						var postResult1 = PosApi.UploadPrintData(posSale.uploaddata);
						_log.Debug("交班对账数据上传成功，json=" + postResult1);
						JObject resultNfc = (JObject)JsonUtil.JsonToJObject(postResult1);
						// This reply is read with a lowercase result key. JObject lookups are
						// case-sensitive, so a reply that carries only Result would not mark the
						// row.
						if ("SUCCESS".Equals((string)resultNfc["result"]))
						{
							// The row is found again by employee code plus login time; if two rows
							// shared both, only the first found is stamped.
							UpdateCashierUploadSync(posSale.empcode, posSale.loginat);
						}
					}
				}
			}
			catch (Exception e)
			{
				_log.Error("交班对账数据上传错误", e);
			}
			#endregion
			#region 条码秤数据ScaleInfo
			try
			{
				// Scale info is sent only when ScaleDataSync is enabled in the POS options, with
				// all pending scales, at most 10, in one request.
				if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ScaleDataSync)
				{
					UpLoadScaleInfo posSales2 = GetScaleInfosUpload();
					if (posSales2 != null && posSales2.list != null && posSales2.list.Count > 0)
					{
						var sss = JsonUtil.ObjectToJson(posSales2, "yyyy-MM-dd HH:mm:ss");
						var postResult1 = PosApi.SaveOrUpdateScaleInfo(sss);
						var jj = JsonUtil.JsonToJObject(postResult1);
						if (((object)jj["isSuccess"]).ToString().ToUpper() == "TRUE")
						{
							// The server's data array carries the ids it assigned, and those
							// returned entries, not the ones sent, drive the local marking.
							var scaleInfos = JsonUtil.DeserializeJsonToList<ScaleInfos>(((object)jj["data"]).ToString());
							if (scaleInfos != null && scaleInfos.Count > 0)
							{
								UpdateScaleInfosUploadSync(scaleInfos);
							}
						}
					}
				}
			}
			catch (Exception e)
			{
				_log.Error("条码秤数据上传错误", e);
			}
			#endregion

			#region 惠支付表数据HZFAbnormalPaymentRecords

			try
			{
				// Each pending abnormal payment is re-sent through HZFupLoad by its sale code;
				// nothing is marked in this method.
				var abnormalPayments = mPosReportBC.GetHZFAbnormalPaymentAllNotUp();
				if (null != abnormalPayments && abnormalPayments.Count > 0)
				{
					var mHZFupLoad = new belbebex.wpos.App.Components.PosPayOut.View.HZFupLoad();
					abnormalPayments.ForEach((item) => {
						mHZFupLoad.ReSaveHZFAbnormalPaymentRecords(item.saleCode);
					});
				}
			}
			catch (Exception e)
			{
				_log.Error("惠支付异常支付记录开始上传错误", e);
			}
			#endregion

		}
		/// <summary>
		/// Stamps a sale and its detail rows as synced, under ReadAllOpt._dbLock like the other
		/// writers. If the sale is not found, nothing is committed. On failure the transaction is
		/// rolled back and the error logged. The sale then stays unsynced and is uploaded again
		/// later, even though the server already accepted it.
		/// </summary>
		private void UpdateSync(string idNew)
        {
            lock (ReadAllOpt._dbLock)
            {
                try
                {
                    using (IDbConnection con = ReadAllOpt.GetConnectionNew())
                    {
                        using (CashierDataContext CTX = new CashierDataContext(con))
                        {
                            if (CTX.Connection.State == ConnectionState.Closed)
                                CTX.Connection.Open();

                            // The transaction is assigned to CTX.Transaction so SubmitChanges runs
                            // inside it and Commit or Rollback covers both the sale and its
                            // details.
                            using (var transaction = CTX.Transaction = CTX.Connection.BeginTransaction())
                            {
                                try
                                {
                                    var currentBill = CTX.PosSale.Where(oo => oo.id == idNew).FirstOrDefault();

                                    if (currentBill != null)
                                    {
                                        // The sale and each detail row read DateTime.Now
                                        // separately, so their stamps can differ slightly.
                                        currentBill.lastsyncat = DateTime.Now;
                                        var posSaleDetails =
                                            CTX.PosSaleDetail.Where(oo => oo.saleid == idNew).ToList();
                                        if (posSaleDetails.Count > 0)
                                        {
                                            foreach (var item in posSaleDetails)
                                            {
                                                item.lastsyncat = DateTime.Now;
                                            }
                                        }


										// ContinueOnConflict attempts every pending update before
										// reporting conflicts, instead of stopping at the first.
										// Any reported conflict throws and leads to the rollback
										// below.
										CTX.SubmitChanges(ConflictMode.ContinueOnConflict);
										CTX.Transaction.Commit();
									}
                                }
                                catch (Exception e1)
                                {
                                    _log.Error("自动上传成功后，更改标记时出现问题【当前：" + idNew + "已自动上传但本地标记更改时发生问题】", e1);
                                    try
                                    {
                                        CTX.Transaction.Rollback();
                                        _log.Info("事务已回滚");
                                    }
                                    catch (Exception rollbackEx)
                                    {
                                        _log.Error("事务回滚失败", rollbackEx);
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    _log.Error("自动上传成功后，更改标记时出现问题【当前：" + idNew + "已自动上传但本地标记更改时发生问题】", e);
                }
            }
        }
        /// <summary>
        /// Stamps lastupdateat on the first refund-failure row with this localid; if no row
        /// matches, nothing changes.
        /// </summary>
        private static void UpdateHzfRefundUponCancellationSync(string idNew)
        {
            lock (ReadAllOpt._dbLock)
            {
                try
                {
                    using (IDbConnection con = ReadAllOpt.GetConnectionNew())
                    {
                        using (CashierDataContext CTX = new CashierDataContext(con))
                        {
                            try
                            {
                                if (CTX.Connection.State == ConnectionState.Closed)
                                    CTX.Connection.Open();

                                HZFRefundUponCancellation currentBill = null;
                                var posSales =
                                    CTX.HZFRefundUponCancellation.Where(
                                        oo => oo.localid == idNew).ToList();
                                if (posSales.Count > 0)
                                {
                                    currentBill = posSales.First();
                                }

                                if (currentBill != null)
                                {
                                    currentBill.lastupdateat = DateTime.Now;
                                    CTX.SubmitChanges();
                                }
                            }
                            catch (Exception e1)
                            {
                                _log.Error("UpdateHzfRefundUponCancellationSync 异常，流水 id：" + idNew, e1);
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    _log.Error("UpdateHzfRefundUponCancellationSync 异常，流水 id：" + idNew, e);
                }
            }
        }

        /// <summary>
        /// Stamps lastSyncAt on the SaleAbnormal row with this localId. SubmitChanges runs even
        /// when no row was found, and then nothing is written.
        /// </summary>
        private static void UpdateDeleteSync(string idNew)
        {
            lock (ReadAllOpt._dbLock)
            {
                try
                {
                    using (IDbConnection con = ReadAllOpt.GetConnectionNew())
                    {
                        using (CashierDataContext CTX = new CashierDataContext(con))
                        {
                            try
                            {
                                if (CTX.Connection.State == ConnectionState.Closed)
                                    CTX.Connection.Open();
                                var currentBill = CTX.SaleAbnormal.Where(o => o.localId == idNew).FirstOrDefault();
                                if (currentBill != null)
                                {
                                    currentBill.lastSyncAt = DateTime.Now;
                                }
                                CTX.SubmitChanges();
                            }
                            catch (Exception e1)
                            {
                                _log.Error("UpdateDeleteSync 异常，流水 localId：" + idNew, e1);
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    _log.Error("UpdateDeleteSync 异常，流水 localId：" + idNew, e);
                }
            }
        }
        /// <summary>
        /// Stamps every scale reading that shares this saleid, so readings recorded under one sale
        /// are all marked after a single successful request.
        /// </summary>
        private static void UpdateScaleDataSync(string idNew)
        {
            lock (ReadAllOpt._dbLock)
            {
                try
                {
                    using (IDbConnection con = ReadAllOpt.GetConnectionNew())
                    {
                        using (CashierDataContext CTX = new CashierDataContext(con))
                        {
                            try
                            {
                                if (CTX.Connection.State == ConnectionState.Closed)
                                    CTX.Connection.Open();

                                var posSaleDetails =
                                    CTX.PosScaledata.Where(oo => oo.saleid == idNew).ToList();
                                if (posSaleDetails.Count > 0)
                                {
                                    foreach (var item in posSaleDetails)
                                    {
                                        item.lastupdateat = DateTime.Now;
                                    }
                                }
                                CTX.SubmitChanges();
                            }
                            catch (Exception e1)
                            {
                                _log.Error("UpdateScaleDataSync 异常，流水 id：" + idNew, e1);
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    _log.Error("UpdateScaleDataSync 异常，流水 id：" + idNew, e);
                }
            }
        }
		#endregion

		#region 质尊追溯表数据

		/// <summary>
		/// Sets only the traceability timestamp on the sale with this id, under the shared database
		/// lock.
		/// </summary>
		private static void UpdateRetrospectiveSync(string idNew)
		{
			lock (ReadAllOpt._dbLock)
			{
				try
				{
					using (IDbConnection con = ReadAllOpt.GetConnectionNew())
					{
						using (CashierDataContext CTX = new CashierDataContext(con))
						{
							try
							{
								if (CTX.Connection.State == ConnectionState.Closed)
									CTX.Connection.Open();
								PosSale currentBill = null;
								var posSales =
									CTX.PosSale.Where(
										oo => oo.id == idNew).ToList();
								if (posSales.Count > 0)
								{
									currentBill = posSales.First();
								}

								if (currentBill != null)
								{
									currentBill.Retrospectivelastsyncat = DateTime.Now;
									CTX.SubmitChanges();
									
								}
							}
							catch (Exception e1)
							{
								_log.Error("UpdateRetrospectiveSync 异常，流水 id：" + idNew, e1);
							}
						}
					}
				}
				catch (Exception e)
				{
					_log.Error("UpdateRetrospectiveSync 异常，流水 id：" + idNew, e);
				}
			}
		}

		#endregion

		/// <summary>
		/// Finds the shift row by employee code plus login time and stamps its lastsyncat. The
		/// error log lines report the current user from ServiceLocator rather than the two
		/// arguments.
		/// </summary>
		private void UpdateCashierUploadSync(string sEmpCode, DateTime? tLoginTime)
        {
            lock (ReadAllOpt._dbLock)
            {
                try
                {
                    using (IDbConnection con = ReadAllOpt.GetConnectionNew())
                    {
                        using (CashierDataContext CTX = new CashierDataContext(con))
                        {
                            try
                            {
                                if (CTX.Connection.State == ConnectionState.Closed)
                                    CTX.Connection.Open();
                                PosCashierWork posCashierWork = CTX.PosCashierWork.Where(cw => cw.empcode == sEmpCode && cw.loginat == tLoginTime).FirstOrDefault();
                                if (posCashierWork != null)
                                {
                                    posCashierWork.lastsyncat = DateTime.Now;
                                    CTX.SubmitChanges();
                                }
                            }
                            catch (Exception e1)
                            {
                                _log.Error("UpdateCashierUploadSync 异常，用户 EmpCode：" + ServiceLocator.CurrentUser.LoginName + "，登录时间：" + ServiceLocator.CurrentUser.LoginTime, e1);
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    _log.Error("UpdateCashierUploadSync 异常，用户 EmpCode：" + ServiceLocator.CurrentUser.LoginName + "，登录时间：" + ServiceLocator.CurrentUser.LoginTime, e);
                }
            }
        }
        /// <summary>
        /// Marks the scales the server confirmed. Each returned entry is matched to a local
        /// non-deleted scale by ip, not by id. The scale is flagged uploaded and takes the server
        /// id. Its child range and hotkey rows whose scaleId is still 0 get that id too.
        /// </summary>
        private void UpdateScaleInfosUploadSync(List<ScaleInfos> scaleInfos)
        {
            lock (ReadAllOpt._dbLock)
            {
                try
                {
                    using (IDbConnection con = ReadAllOpt.GetConnectionNew())
                    {
                        using (CashierDataContext CTX = new CashierDataContext(con))
                        {
                            try
                            {
                                if (CTX.Connection.State == ConnectionState.Closed)
                                    CTX.Connection.Open();
                                foreach (var item in scaleInfos)
                                {
                                    var ip = item.ip;
                                    var id = item.id;
                                    // A returned entry whose ip has no local non-deleted scale is
                                    // skipped without error.
                                    var scaleInfo = CTX.ScaleInfo.FirstOrDefault(oo => oo.ip == ip && oo.isDeleted==false);
                                    if (scaleInfo != null)
                                    {
                                        scaleInfo.isUpload = true;
                                        // Copying the server id here is what later lets
                                        // GetScaleInfosUpload match children by scaleId as well as
                                        // by localId.
                                        scaleInfo.id = id;
                                        var listcategory = CTX.ScaleRangeCategory.Where(
                                            oo => oo.scaleLocalId == scaleInfo.localId && oo.scaleId == 0 && oo.isDeleted==false).ToList();
                                        if (listcategory.Count > 0)
                                        {
                                            foreach (var one in listcategory)
                                            {
                                                one.scaleId = id;
                                            }
                                        }
                                        var listgoods = CTX.ScaleRangeGoods.Where(
                                                oo => oo.scaleLocalId == scaleInfo.localId && oo.scaleId == 0 && oo.isDeleted==false).ToList();
                                        if (listgoods.Count > 0)
                                        {
                                            foreach (var one in listgoods)
                                            {
                                                one.scaleId = id;
                                            }
                                        }
                                        var listsupplier = CTX.ScaleRangeSupplier.Where(
                                                oo =>
                                                        oo.scaleLocalId == scaleInfo.localId && oo.scaleId == 0 && oo.isDeleted==false)
                                            .ToList();
                                        if (listsupplier.Count > 0)
                                        {
                                            foreach (var one in listsupplier)
                                            {
                                                one.scaleId = id;
                                            }
                                        }
                                        var listkeys = CTX.ScaleHotkeys.Where(
                                                oo =>
                                                        oo.scaleLocalId == scaleInfo.localId && oo.scaleId == 0 && oo.isDeleted==false)
                                            .ToList();
                                        if (listkeys.Count > 0)
                                        {
                                            foreach (var one in listkeys)
                                            {
                                                one.scaleId = id;
                                            }
                                        }
                                    }
                                }
                                // All changes are saved in this one SubmitChanges. An exception
                                // anywhere before it leaves every scale unmarked, so they are all
                                // sent again on a later pass. Failures are logged only at debug
                                // level.
                                CTX.SubmitChanges();
                            }
                            catch (Exception e1)
                            {
                                _log.Debug("更改条码秤上传标记过程中产生异常，data：" + JsonUtil.ObjectToJson(scaleInfos, "yyyy-MM-dd HH:mm:ss"), e1);
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    _log.Debug("更改条码秤上传标记过程中产生异常，data：" + JsonUtil.ObjectToJson(scaleInfos, "yyyy-MM-dd HH:mm:ss"), e);
                }
            }
        }
    }
}
