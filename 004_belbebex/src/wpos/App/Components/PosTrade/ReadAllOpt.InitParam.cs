/*
 * Loads the cashier database into the in-memory state kept on CurrUserLogin and
 * CurrUserLogin.CurrReadAllOpt. InitParam does the full startup load under _dbLock with one shared
 * data context. It normalizes the payment methods, calls a fixed sequence of readers, cleans data,
 * and after releasing the lock starts the goods cache from the lists it built.
 * ReadGoodsBySyncInfo, UpdateCategoryCache, InitializationPresetParameter and
 * ReloadDoubleScreenConfig refresh parts of that same state later, each on its own connection.
 * Because readers write shared static state in sequence, order matters: ReadTraceStallInfo runs
 * before the two trace readers, which skip their work when it found no stall.
 */
#region # USING # 引用

using Newtonsoft.Json.Linq;
using belbebex.pos.constant;
using belbebex.pos.context;
using belbebex.pos.goods.models;
using belbebex.pos.model.cashierdb;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.PosConfig.PosConfigUtil;
using belbebex.wpos.App.Components.PosConfig.PosConfigUtil.DoubleScreenModel;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using belbebex.pos.cds.master;
using belbebex.pos.cds.models.screen;
using belbebex.wpos.Service.melnolia.Cache;

#endregion # USING #

namespace belbebex.wpos.App.Components.PosTrade
{
    public partial class ReadAllOpt
    {
        /// <summary>
        /// 获取需要更新的商品
        /// </summary>
        /// <param name="syncInfo"></param>
        public static void ReadGoodsBySyncInfo(List<SyncInfo> syncInfo)
        {
            // Patches the cached goods and package lists from sync records. When a table has
            // exactly one changed object, only that row is refreshed by id; when it has more, the
            // whole table is reloaded.
            _log.Debug("[新增商品后更新缓存]开始");
            // An empty or null list returns before any connection is opened, so the closing debug
            // entry is not written in that case.
            if (syncInfo == null || syncInfo.Count <= 0)
            {
                return;
            }
            try
            {
                using (IDbConnection conn = GetConnectionNew())
                {
                    using (CashierDataContext cashierData = new CashierDataContext(conn))
                    {
                        // State 0 is ConnectionState.Closed, so the connection is opened here
                        // before the first query runs.
                        if (cashierData.Connection.State == 0)
                        {
                            cashierData.Connection.Open();
                        }
                        SyncInfo syncInfo2 = null;
                        // Only the first entry whose table name is "Goods" is used; later entries
                        // with the same name are ignored.
                        syncInfo2 = syncInfo.Find((SyncInfo x) => x.tableName == "Goods");
                        if (syncInfo2 != null && syncInfo2.ObjectList != null && syncInfo2.ObjectList.Count > 0)
                        {
                            // With one object, the cached item with that id is removed and
                            // re-added only if the row is still undeleted with goodsstatus 0. For
                            // example, with {"id": 42} and row 42 now deleted, RemoveAll drops 42,
                            // the query returns nothing and the item stays out of the cache.
                            if (syncInfo2.ObjectList.Count == 1)
                            {
                                JObject jObject = JsonUtil.JsonToJObject(syncInfo2.ObjectList[0].ToString());
                                // The cast throws if "id" is missing or not an integer. The outer
                                // catch then logs the error, so the package step below is skipped.
                                int iid = (int)jObject["id"];
                                var gList = cashierData.GetTable<Item>().Where(oo => oo.isdeleted == false && (oo.goodsstatus == 0 && oo.id == iid)).ToList();
                                CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.RemoveAll(x => x.id == iid);
                                if (gList != null && gList.Count > 0)
                                {
                                    CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.AddRange(gList);
                                }
                            }
                            else
                            {
                                // With several objects, the list reference is replaced by a fresh
                                // query rather than edited in place.
                                CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses =
                                    cashierData.GetTable<Item>().Where(oo => oo.isdeleted == false && oo.goodsstatus == 0).ToList();
                            }
                        }
                        syncInfo2 = null;
                        // Packages follow the same single-id or full-reload rule, but are filtered
                        // only on isdeleted, with no status check.
                        syncInfo2 = syncInfo.Find((SyncInfo x) => x.tableName == "Package");
                        if (syncInfo2 != null && syncInfo2.ObjectList != null && syncInfo2.ObjectList.Count > 0)
                        {
                            if (syncInfo2.ObjectList.Count == 1)
                            {
                                JObject jObject = JsonUtil.JsonToJObject(syncInfo2.ObjectList[0].ToString());
                                int iid = (int)jObject["id"];
                                var pList = cashierData.GetTable<Package>().Where(oo => oo.isdeleted == false && oo.id == iid).ToList();
                                CurrUserLogin.CurrReadAllOpt.GoodsInfo.Packages.RemoveAll(x => x.id == iid);
                                if (pList != null && pList.Count > 0)
                                {
                                    CurrUserLogin.CurrReadAllOpt.GoodsInfo.Packages.AddRange(pList);
                                }
                            }
                            else
                            {
                                CurrUserLogin.CurrReadAllOpt.GoodsInfo.Packages =
                                    cashierData.GetTable<Package>().Where(oo => oo.isdeleted == false).ToList();
                            }
                        }
                        // Without a menu, the effective goods list is the same object as Goodses.
                        // The PLU list holds items whose weighplu is not "0", so a null weighplu
                        // counts as PLU. With a menu set, both derived lists are left as they
                        // were.
                        if (CurrUserLogin.CurrReadAllOpt.MenuId <= 0)
                        {
                            CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsesEffective = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses;
                            CurrUserLogin.CurrReadAllOpt.GoodsInfo.PLUGoodses = CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsesEffective.FindAll(x => x.weighplu != "0");
                        }
                        _log.Debug("商品新增后更新缓存数据成功");
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Error("新增商品后更新缓存数据出错。", ex);
            }
            _log.Debug("[新增商品后更新缓存]结束");
        }

        /// <summary>
        /// Runs the full startup load. The order of the readers below matters because several of
        /// them read state that earlier ones set.
        /// </summary>
        public static void InitParam(Form owner)
        {
            // Holding _dbLock makes the whole database load exclusive with other code that takes
            // the same lock; the cache start at the end runs outside it.
            lock (_dbLock)
            {
                _log.Info("开始读取数据库中的配置参数");
                // An exception from any reader stops the remaining readers and is only logged;
                // StartCaching still runs with whatever state was built so far.
                try
                {
                    using (IDbConnection conn = GetConnectionNew())
                    {
                        using (CashierDataContext cashierData = new CashierDataContext(conn))
                        {
                            if (cashierData.Connection.State == 0)
                            {
                                cashierData.Connection.Open();
                            }
                            _log.Debug("读取支付方式");
                            CurrUserLogin.CurrReadAllOpt.PayInfoList = ReadPayInfo(cashierData);
                            // The inner try keeps a failure while normalizing payment flags from
                            // stopping the rest of the load.
                            try
                            {
                                if (CurrUserLogin.CurrReadAllOpt.PayInfoList != null && CurrUserLogin.CurrReadAllOpt.PayInfoList.Count > 0)
                                {
                                    for (int i = 0; i < CurrUserLogin.CurrReadAllOpt.PayInfoList.Count; i++)
                                    {
                                        // Null flags get defaults, and values already stored are
                                        // kept: isStore becomes 1, and isOpenCashbox becomes 1 for
                                        // "CSH" and 0 for any other code.
                                        if (CurrUserLogin.CurrReadAllOpt.PayInfoList[i].isStore == null)
                                        {
                                            CurrUserLogin.CurrReadAllOpt.PayInfoList[i].isStore = 1;
                                        }
                                        if (CurrUserLogin.CurrReadAllOpt.PayInfoList[i].isOpenCashbox == null)
                                        {
                                            if (CurrUserLogin.CurrReadAllOpt.PayInfoList[i].paymentcode == "CSH")
                                            {
                                                CurrUserLogin.CurrReadAllOpt.PayInfoList[i].isOpenCashbox = 1;
                                            }
                                            else
                                            {
                                                CurrUserLogin.CurrReadAllOpt.PayInfoList[i].isOpenCashbox = 0;
                                            }
                                        }
                                    }
                                    // iPayCode becomes the list index of the first "CSH" payment,
                                    // for example 1 for [WX, CSH, ALI]. If there is no such entry,
                                    // the previous value is kept.
                                    PosPayment payment = CurrUserLogin.CurrReadAllOpt.PayInfoList.FirstOrDefault(x => x.paymentcode == "CSH");
                                    if (payment != null)
                                    {
                                        CurrUserLogin.CurrReadAllOpt.PosOptPrm.iPayCode = CurrUserLogin.CurrReadAllOpt.PayInfoList.IndexOf(payment);
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                _log.Error("读取支付方式失败。", ex);
                            }
                            _log.Debug("读取沽清数据");
                            // Sold-out records are selected for today's date, passed as an
                            // eight-digit year-month-day string.
                            CurrUserLogin.CurrReadAllOpt.PosStackList = ReadPosStackList(cashierData, DateTime.Now.ToString("yyyyMMdd"));
                            _log.Debug("读取门店信息");
                            // This sets BranchId and PosBusiness from the first branch row.
                            // ReadBranchId sets them again later, and falls back to defaults when
                            // no row exists.
                            ReadBranchInfo(cashierData);
                            _log.Debug("读取打印和其他pos配置");
                            ReadPosConfig(cashierData);
                            _log.Debug("读取促销数据");
                            ReadPosPromotion(cashierData);
                            _log.Debug("读取菜牌数据");
                            // The menu is read for the current time without the data context,
                            // before the goods are read.
                            ReadMenuConfig(DateTime.Now);
                            _log.Debug("读取商品信息");
                            ReadGoodsInfo(cashierData);
                            //加载扫码点餐数据
                            _log.Debug("读取扫码点餐配置信息");
                            ReadQrFoodOrderSet(cashierData);
                            _log.Debug("一品多码表");
                            ReadGoodsBarCodeR(cashierData);
                            _log.Debug("读取自定义打印方案");
                            ReadCustomizePrintPlan(cashierData);
                            _log.Debug("读取未结账单信息");
                            // Skipped inside the method when unpaid orders are already cached, so
                            // a repeat InitParam keeps the existing open orders.
                            ReadPosSaleInfo(cashierData);
                            _log.Debug("读取桌台信息");
                            ReadTableInfo(cashierData, owner);
                            _log.Debug("读取员工信息");
                            ReadEmployeeInfo(cashierData);
                            _log.Debug("读取员工权限信息");
                            ReadEmployeeRightInfo(cashierData);
                            _log.Debug("读取打印方案");
                            ReadPrintPlan(cashierData);
                            _log.Debug("读取打印机参数");
                            ReadPrinters(cashierData);
                            _log.Debug("读取会员等级");
                            ReadMemberGrade(cashierData);
                            _log.Debug("读取当前是否是第一次登录");
                            ReadIsFirstLogin(cashierData);
                            _log.Debug("读取当前BranchId");
                            ReadBranchId(cashierData);
                            _log.Debug("读取当前TraceStallInfo");
                            // Must come before the two trace readers below, which load only when a
                            // stall was found here.
                            ReadTraceStallInfo(cashierData);
                            _log.Debug("读取当前SysPosPlugins");
                            ReadSysPosPlugins(cashierData);
                            _log.Debug("读取当前TraceGoodsInDetail");
                            ReadTraceGoodsInDetail(cashierData);
                            ReadTraceOutGoodsInfo(cashierData);
                            _log.Debug("读取副屏信息");
                            // Passing true broadcasts a screen refresh if either screen config
                            // text differs from what this process last stored.
                            ReloadDoubleScreenConfig(cashierData, true);
                            _log.Debug("读取当前TenantConfig");
                            ReadTenantConfigInfo(cashierData);
                            _log.Debug("读取当前条码秤信息");
                            ReadScaleInfo(cashierData);
                            _log.Debug("删除过期日志");
                            DeleteLog();
                            _log.Debug("清理垃圾数据");
                            // Cleanup has its own try, so a failure here is logged without
                            // affecting the data already loaded.
                            try
                            {
                                _log.Debug("清理垃圾数据开始时间：" + DateTime.Now);
                                CleanData(DateTime.Now, cashierData);
                                _log.Debug("清理垃圾数据结束时间：" + DateTime.Now);
                            }
                            catch (Exception ex)
                            {
                                _log.Error("清理垃圾数据失败", ex);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    _log.Error("InitParam 执行异常", ex);
                }

            }
            // Reads the goods lists and display mode built above. ClassificationDisplayMode is
            // cast directly to CategoryShowModeEnum, so its stored number must match an enum
            // value.
            CurrCache.StartCaching(CurrUserLogin.Business, (CategoryShowModeEnum)CurrUserLogin.CurrReadAllOpt.PosOptPrm.ClassificationDisplayMode,
                CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsesEffective, CurrUserLogin.CurrReadAllOpt.GoodsInfo.Packages, CurrUserLogin.CurrReadAllOpt.GoodsInfo.PLUGoodses, CurrUserLogin.IsMelnolia);
        }

        /// <summary>
        /// 更新类别缓存
        /// </summary>
        public static void UpdateCategoryCache()
        {
            try
            {
                using (IDbConnection conn = GetConnectionNew())
                {
                    using (CashierDataContext cashierData = new CashierDataContext(conn))
                    {
                        if (cashierData.Connection.State == 0)
                        {
                            cashierData.Connection.Open();
                        }

                        // Replaces the category list with all undeleted rows; on any exception the
                        // previous list is kept.
                        CurrUserLogin.CurrReadAllOpt.GoodsInfo.Categories =
                            cashierData.Category.Where(x => x.isdeleted == false).ToList();
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Error("UpdateCategoryCache 执行异常", ex);
            }

        }

        /// <summary>
        ///     初始化预设参数
        /// </summary>
        public static void InitializationPresetParameter()
        {
            try
            {
                using (IDbConnection conn = GetConnectionNew())
                {
                    using (CashierDataContext cashierData = new CashierDataContext(conn))
                    {
                        if (cashierData.Connection.State == 0)
                        {
                            cashierData.Connection.Open();
                        }
                        _log.Info("读取打印和其他pos配置");
                        // Only POS configuration and print plans are re-read here; other cached
                        // state is untouched.
                        ReadPosConfig(cashierData);
                        ReadPrintPlan(cashierData);
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Error("InitializationPresetParameter 发生错误", ex);
            }
        }

        /// <summary>
        ///     获取所有插件状态信息
        /// </summary>
        /// <param name="cashierData"></param>
        private static void ReadSysPosPlugins(CashierDataContext cashierData)
        {
            // Replaces the plugin list with every row ordered by id; deleted rows are not filtered
            // out.
            var query = cashierData.SysPosPlugins.OrderBy(o => o.id).ToList();
            CurrUserLogin.CurrReadAllOpt.ListSysPosPlugins = query;
        }

        /// <summary>
        ///     重载副屏数据
        /// </summary>
        /// <param name="cashierData"></param>
        /// <param name="isSendUpdateInformation"></param>
        public static void ReloadDoubleScreenConfig(CashierDataContext cashierData, bool isSendUpdateInformation = true)
        {
            // Set when either screen config changed, and used to decide whether screens are
            // notified.
            bool isRefresh = false;
            try
            {
                // Picks the newest undeleted row (highest id) for package "NetWork.pos".
                // Convert.ToBoolean treats any nonzero isdeleted as deleted.
                var advertisingConfig =
                    cashierData.PosConfig.Where(oo => oo.packagename == "NetWork.pos" && !Convert.ToBoolean(oo.isdeleted))
                        .OrderByDescending(oo => oo.id)
                        .FirstOrDefault();
                // The raw config text is compared with the last stored text, so unchanged text
                // skips parsing and sends no notification. A missing row also leaves the previous
                // config in place.
                if (advertisingConfig != null && advertisingConfig.config != _mAdvertisingScreenConfig)
                {
                    _mAdvertisingScreenConfig = advertisingConfig.config;
                    CurrUserLogin.CurrReadAllOpt.NetWorkScreen =
                        JsonUtil.JsonToObject<NewNetWorkScreen>(_mAdvertisingScreenConfig);
                    isRefresh = true;
                }

                var evaluateScreenConfig =
                    cashierData.PosConfig.Where(oo => oo.packagename == "Evaluate.pos" && !Convert.ToBoolean(oo.isdeleted))
                        .OrderByDescending(oo => oo.id)
                        .FirstOrDefault();
                // Applies the same newest-row and text-comparison rule to the evaluation screen,
                // using _evalScreenConfig.
                if (evaluateScreenConfig != null && evaluateScreenConfig.config != _evalScreenConfig)
                {
                    _evalScreenConfig = evaluateScreenConfig.config;
                    CurrUserLogin.CurrReadAllOpt.EvalScreen =
                        JsonUtil.JsonToObject<EvaluateScreen>(_evalScreenConfig);
                    isRefresh = true;
                }

                // Notification is sent only when the caller asks for it and at least one config
                // actually changed.
                if (isSendUpdateInformation && isRefresh)
                {
                    CdsMaster.SendInformationUpdateModelAsync(ScreenUpdateType.DoubleScreenConfigRefresh);
                }
            }
            catch (Exception ex)
            {
                _log.Error("ReloadDoubleScreenConfig:", ex);
            }
        }

        /// <summary>
        /// 读取门店信息
        /// </summary>
        /// <param name="cashierData"></param>
        private static void ReadBranchInfo(CashierDataContext cashierData)
        {
            // Opens the connection if it is closed, because this reader queries the context
            // directly.
            if (cashierData.Connection.State == 0)
            {
                cashierData.Connection.Open();
            }
            // Only the first branch row is used; with no row, none of these user fields change.
            var currBranch = cashierData.Branch.FirstOrDefault();
            if (currBranch != null)
            {
                CurrUserLogin.BranchName = currBranch.branchname;
                // Any nonzero value allows selling with negative stock.
                CurrUserLogin.IsAllowNegativeStockSell = currBranch.isAllowNegativeStockSell != 0;
                CurrUserLogin.MeiTuanToken = currBranch.meituantoken;
                CurrUserLogin.MeiTuanBusiness = currBranch.meituanbusiness;
                CurrUserLogin.BranchId = currBranch.id;
                CurrUserLogin.PosBusiness = currBranch.business;
                CurrUserLogin.IsControlRange = currBranch.iscontrolrange;
                CurrUserLogin.IsUseHQGoods = currBranch.isusehqgoods;
                CurrUserLogin.IsisUseOrderPay = currBranch.isUseOrderPay;
                CurrUserLogin.IsUseAi = currBranch.isUseAi;
                // Only commercialType 3 sets Agricultural; other values leave CommercialType
                // unchanged rather than resetting it.
                if (currBranch.commercialType != null && currBranch.commercialType == 3)
                {
                    CurrUserLogin.CommercialType = CommercialType.Agricultural;
                }
            }
        }

        /// <summary>
        ///     读取是否是第一次登录
        /// </summary>
        /// <param name="cashierData"></param>
        private static void ReadIsFirstLogin(CashierDataContext cashierData)
        {
            // No work records means a first login, and more than one means not. With exactly one,
            // it counts as first login when that record has no logout time. For example, a single
            // row with logoutat null gives true.
            IQueryable<PosCashierWork> queryable = cashierData.PosCashierWork.Select(o => o);
            if (queryable.FirstOrDefault() == null)
                CurrUserLogin.CurrReadAllOpt.IsFirstLogin = true;
            else if (queryable.Count() > 1) //本地数据大于一条
            {
                CurrUserLogin.CurrReadAllOpt.IsFirstLogin = false;
            }
            else
            {
                // With exactly one row, this ordering returns that row; the null check covers a
                // row vanishing between queries.
                PosCashierWork queryfirst = queryable.OrderBy(p => p.loginat).FirstOrDefault();
                CurrUserLogin.CurrReadAllOpt.IsFirstLogin = queryfirst == null || queryfirst.logoutat == null;
            }

            _log.Info("是否第一次登录：" + CurrUserLogin.CurrReadAllOpt.IsFirstLogin);
        }

        /// <summary>
        ///     读取BranchId
        /// </summary>
        /// <param name="cashierData"></param>
        private static void ReadBranchId(CashierDataContext cashierData)
        {
            // With no branch row, BranchId falls back to -999 and PosBusiness to "1".
            Branch branchCurr = cashierData.Branch.Select(o => o).FirstOrDefault();
            if (branchCurr == null)
            {
                CurrUserLogin.BranchId = -999;
                CurrUserLogin.PosBusiness = "1";
            }
            else
            {
                CurrUserLogin.BranchId = branchCurr.id;
                CurrUserLogin.PosBusiness = branchCurr.business;
            }
        }

        /// <summary>
        ///     读取当前档位信息
        /// </summary>
        /// <param name="cashierData"></param>
        private static void ReadTraceStallInfo(CashierDataContext cashierData)
        {
            // Stores the undeleted stall with state 0 and the lowest id, or null when there is
            // none.
            var query = cashierData.tracestallinfo.Where(o => !o.isdeleted && o.state == 0).OrderBy(o => o.id)
                .FirstOrDefault();
            CurrUserLogin.CurrReadAllOpt.Tracestallinfo = query;
        }

        private static void ReadTraceGoodsInDetail(CashierDataContext cashierData)
        {
            // Without a current stall, the previous detail list is kept unchanged.
            if (CurrUserLogin.CurrReadAllOpt.Tracestallinfo != null)
            {
                var query = cashierData.tracegoodsindetail.Where(o => !o.isdeleted).ToList();
                CurrUserLogin.CurrReadAllOpt.Tracegoodsindetail = query;
            }
        }

        private static void ReadTraceOutGoodsInfo(CashierDataContext cashierData)
        {
            // Uses the same stall check as above, so outbound goods are kept unchanged when there
            // is no stall.
            if (CurrUserLogin.CurrReadAllOpt.Tracestallinfo != null)
            {
                var query = cashierData.TraceOutGoodsInfo.Where(o => !o.isDeleted).ToList();
                CurrUserLogin.CurrReadAllOpt.TraceOutGoodsInfo = query;
            }
        }

        public static void ReadPosSaleInfo(CashierDataContext cashierData)
        {
            // Returns early when open orders are already cached, leaving both the order list and
            // the detail list as they are.
            if (CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrders !=
                null && CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrders.Count > 0)
            {
                return;
            }
            // Loads undeleted orders with status 0; the detail lookups below run against this
            // list.
            CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrders =
                cashierData.PosSaleOrder.Where(oo => oo.status == 0 && oo.isdeleted == false).ToList();
            List<PosSaleOrderDetail> details = new List<PosSaleOrderDetail>();
            foreach (var order in CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrders)
            {
                // Issues one detail query per order and collects the results in order sequence; N
                // open orders cost N extra queries.
                var posSaleOrderDetails = cashierData.PosSaleOrderDetail.Where(oo => oo.saleid == order.id).ToList();
                details.AddRange(posSaleOrderDetails);
            }
            CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrderDetails = details;
        }

        /// <summary>
        ///     读取员工信息
        /// </summary>
        /// <param name="cashierData"></param>
        private static void ReadEmployeeInfo(CashierDataContext cashierData)
        {
            // Loads every employee row, with no deletion or status filter.
            CurrUserLogin.CurrReadAllOpt.PosEmployeeList = cashierData.PosEmployee.Select(oo => oo).ToList();
        }
    }
}
