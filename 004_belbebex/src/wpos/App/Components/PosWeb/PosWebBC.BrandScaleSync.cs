/*
 * Stores configuration lists received through the POS web component in the local cashier database,
 * then brings the in-memory cache under CurrUserLogin.CurrReadAllOpt into line with them. Tenant,
 * brand, promotion and scan-to-order meal-period data follow one pattern: remove the matching
 * rows, batch-insert the whole incoming list with SQL from CashierDataHelper, then call the paired
 * Sync...2Memory method. The database is written before the cache is touched. Scale settings work
 * differently: each record goes to a Deal... handler on a freshly opened CashierDataContext. Most
 * of those paths hold obj_lock, and their wrappers log exceptions instead of rethrowing them.
 */
using log4net;
using Newtonsoft.Json.Linq;
using belbebex.pos.data;
using belbebex.pos.model.cashierdb;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.model.orderdb;
using belbebex.wpos.App.Components.PosTrade;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Management;

namespace belbebex.wpos.App.Components.PosWeb
{
    public partial class PosWebBC
    {
        #region 保存租户配置
        /// <summary>
        /// Deletes the tenant rows whose ids arrive, inserts the full list and reloads the cache
        /// from the database. Deleting first lets a resent id replace its old row instead of
        /// sitting beside it.
        /// </summary>
        internal void SaveTenantConfig2Local(List<TenantConfig> tenantList)
        {
            // DeleteByIds takes an int array, so each id is cast to int here.
            var idList = tenantList.Select(x => (int)x.id).ToArray();
            DeleteByIds(idList, "TenantConfig");
            var lstSql = CashierDataHelper.GetBatchInsertSQL(tenantList);
            ExeSQL(lstSql);
            // Unlike the other sections, the cache is not merged from the incoming list but
            // re-read from the database, so it reflects every stored tenant row.
            SyncTenantConfig2Memory();
        }
        /// <summary>
        /// Opens its own connection, opening it only if it is still closed, and rebuilds tenant
        /// config through ReadAllOpt.ReadTenantConfigInfo. Failures are logged and swallowed, so
        /// the database can hold the new rows while memory still has the old ones.
        /// </summary>
        private void SyncTenantConfig2Memory()
        {
            using (IDbConnection conn = ReadAllOpt.GetConnectionNew())
            {
                using (CashierDataContext cashierDb = new CashierDataContext(conn))
                {
                    try
                    {
                        if (cashierDb.Connection.State == ConnectionState.Closed)
                            cashierDb.Connection.Open();
                        ReadAllOpt.ReadTenantConfigInfo(cashierDb);
                    }
                    catch (Exception e)
                    {
                        // The exception is not rethrown, so SaveTenantConfig2Local returns
                        // normally even when the reload fails.
                        _log.Error("SyncTenantConfig2Memory", e);
                    }
                }
            }
        }
        #endregion

        #region 保存品牌信息
        /// <summary>
        /// Rows flagged isDeleted are still inserted into the BrandV4 table, because the whole list
        /// goes to GetBatchInsertSQL; only the in-memory copy filters them out.
        /// </summary>
        internal void SaveBrand2Local(List<BrandV4> brandList)
        {
            int[] ids = brandList.Select(x => x.id).ToArray();
            DeleteByIds(ids, "BrandV4");
            List<string> lstSql = CashierDataHelper.GetBatchInsertSQL(brandList);
            ExeSQL(lstSql);
            SyncBrand2Memory(brandList);
        }
        /// <summary>
        /// Merges by id. Every cached brand whose id is in the incoming list is dropped, then the
        /// incoming brands that are not deleted are appended. For example, a cache with ids {1,2,3}
        /// and input {2 deleted, 4} becomes {1,3,4}. When no list exists yet, one is built from the
        /// non-deleted items.
        /// </summary>
        private void SyncBrand2Memory(List<BrandV4> brandList)
        {
            if (CurrUserLogin.CurrReadAllOpt.GoodsInfo.BrandV4 != null)
            {
                int[] ids = brandList.Select(x => x.id).ToArray();
                // Removing before adding keeps one cache entry per incoming id, and a deleted flag
                // makes the brand drop out. ids.Contains scans the array once per cached item.
                CurrUserLogin.CurrReadAllOpt.GoodsInfo.BrandV4.RemoveAll(x => ids.Contains(x.id));
                CurrUserLogin.CurrReadAllOpt.GoodsInfo.BrandV4.AddRange(brandList.Where(x => x.isDeleted == false));
            }
            else
            {
                CurrUserLogin.CurrReadAllOpt.GoodsInfo.BrandV4 = new List<BrandV4>(brandList.Where(x => x.isDeleted == false));
            }
        }
        #endregion

        #region 保存促销主品牌信息
        /// <summary>
        /// Same delete-insert-merge pattern as brands, applied to promotion brand rows and to
        /// TradePromotion.PromotionBrandV4 in memory.
        /// </summary>
        internal void SavePromotionBrand2Local(List<PromotionBrandV4> promotionBrandList)
        {
            int[] ids = promotionBrandList.Select(x => x.id).ToArray();
            DeleteByIds(ids, "PromotionBrandV4");
            List<string> lstSql = CashierDataHelper.GetBatchInsertSQL(promotionBrandList);
            ExeSQL(lstSql);
            SyncPromotionBrand2Memory(promotionBrandList);
        }
        /// <summary>
        /// A deleted incoming id leaves the cache entirely, while ids that are not sent keep their
        /// cached entries.
        /// </summary>
        private void SyncPromotionBrand2Memory(List<PromotionBrandV4> promotionBrandList)
        {
            if (CurrUserLogin.CurrReadAllOpt.TradePromotion.PromotionBrandV4 != null)
            {
                int[] ids = promotionBrandList.Select(x => x.id).ToArray();
                CurrUserLogin.CurrReadAllOpt.TradePromotion.PromotionBrandV4.RemoveAll(x => ids.Contains(x.id));
                CurrUserLogin.CurrReadAllOpt.TradePromotion.PromotionBrandV4.AddRange(promotionBrandList.Where(x => x.isDeleted == false));
            }
            else
            {
                CurrUserLogin.CurrReadAllOpt.TradePromotion.PromotionBrandV4 = new List<PromotionBrandV4>(promotionBrandList.Where(x => x.isDeleted == false));
            }
        }
        #endregion

        #region 保存促销主小类信息逻辑
        /// <summary>
        /// Promotion category rows use the same pattern: delete by id, insert all, then merge into
        /// TradePromotion.PromotionCategoryV4.
        /// </summary>
        internal void SavePromotionCategory2Local(List<PromotionCategoryV4> promotionCategoryList)
        {
            int[] ids = promotionCategoryList.Select(x => x.id).ToArray();
            DeleteByIds(ids, "PromotionCategoryV4");
            List<string> lstSql = CashierDataHelper.GetBatchInsertSQL(promotionCategoryList);
            ExeSQL(lstSql);
            SyncPromotionCategory2Memory(promotionCategoryList);
        }
        /// <summary>
        /// If the cached list is null, it is replaced by the non-deleted incoming items. Otherwise
        /// matching ids are swapped out in place.
        /// </summary>
        private void SyncPromotionCategory2Memory(List<PromotionCategoryV4> promotionCategoryList)
        {
            if (CurrUserLogin.CurrReadAllOpt.TradePromotion.PromotionCategoryV4 != null)
            {
                int[] ids = promotionCategoryList.Select(x => x.id).ToArray();
                CurrUserLogin.CurrReadAllOpt.TradePromotion.PromotionCategoryV4.RemoveAll(x => ids.Contains(x.id));
                CurrUserLogin.CurrReadAllOpt.TradePromotion.PromotionCategoryV4.AddRange(promotionCategoryList.Where(x => x.isDeleted == false));
            }
            else
            {
                CurrUserLogin.CurrReadAllOpt.TradePromotion.PromotionCategoryV4 = new List<PromotionCategoryV4>(promotionCategoryList.Where(x => x.isDeleted == false));
            }
        }
        #endregion

        #region 保存促销主会员等级信息逻辑
        /// <summary>
        /// Promotion member-level rows use the same pattern, with the cache in
        /// TradePromotion.PromotionCustomerV4.
        /// </summary>
        internal void SavePromotionCustomer2Local(List<PromotionCustomerV4> promotionCustomerList)
        {
            int[] ids = promotionCustomerList.Select(x => x.id).ToArray();
            DeleteByIds(ids, "PromotionCustomerV4");
            List<string> lstSql = CashierDataHelper.GetBatchInsertSQL(promotionCustomerList);
            ExeSQL(lstSql);
            SyncPromotionCustomer2Memory(promotionCustomerList);
        }
        /// <summary>
        /// The merge rule is unchanged: incoming ids replace cached ones, and deleted items are
        /// left out of memory but kept in the table.
        /// </summary>
        private void SyncPromotionCustomer2Memory(List<PromotionCustomerV4> promotionCustomerList)
        {
            if (CurrUserLogin.CurrReadAllOpt.TradePromotion.PromotionCustomerV4 != null)
            {
                int[] ids = promotionCustomerList.Select(x => x.id).ToArray();
                CurrUserLogin.CurrReadAllOpt.TradePromotion.PromotionCustomerV4.RemoveAll(x => ids.Contains(x.id));
                CurrUserLogin.CurrReadAllOpt.TradePromotion.PromotionCustomerV4.AddRange(promotionCustomerList.Where(x => x.isDeleted == false));
            }
            else
            {
                CurrUserLogin.CurrReadAllOpt.TradePromotion.PromotionCustomerV4 = new List<PromotionCustomerV4>(promotionCustomerList.Where(x => x.isDeleted == false));
            }
        }
        #endregion

        #region 保存促销主方案信息逻辑
        /// <summary>
        /// Promotion plan rows use the same pattern, with the cache in
        /// TradePromotion.PromotionPlanV4.
        /// </summary>
        internal void SavePromotionPlan2Local(List<PromotionPlanV4> promotionPlanList)
        {
            int[] ids = promotionPlanList.Select(x => x.id).ToArray();
            DeleteByIds(ids, "PromotionPlanV4");
            List<string> lstSql = CashierDataHelper.GetBatchInsertSQL(promotionPlanList);
            ExeSQL(lstSql);
            SyncPromotionPlan2Memory(promotionPlanList);
        }
        /// <summary>
        /// The cache entries for the plans sent are rebuilt from this batch, and other plans stay
        /// as they were.
        /// </summary>
        private void SyncPromotionPlan2Memory(List<PromotionPlanV4> promotionPlanList)
        {
            if (CurrUserLogin.CurrReadAllOpt.TradePromotion.PromotionPlanV4 != null)
            {
                int[] ids = promotionPlanList.Select(x => x.id).ToArray();
                CurrUserLogin.CurrReadAllOpt.TradePromotion.PromotionPlanV4.RemoveAll(x => ids.Contains(x.id));
                CurrUserLogin.CurrReadAllOpt.TradePromotion.PromotionPlanV4.AddRange(promotionPlanList.Where(x => x.isDeleted == false));
            }
            else
            {
                CurrUserLogin.CurrReadAllOpt.TradePromotion.PromotionPlanV4 = new List<PromotionPlanV4>(promotionPlanList.Where(x => x.isDeleted == false));
            }
        }
        #endregion

        #region 保存促销供应商逻辑
        /// <summary>
        /// Promotion supplier rows use the same pattern, with the cache in
        /// TradePromotion.PromotionSupplierV4.
        /// </summary>
        internal void SavePromotionSupplier2Local(List<PromotionSupplierV4> promotionSupplierList)
        {
            int[] ids = promotionSupplierList.Select(x => x.id).ToArray();
            DeleteByIds(ids, "PromotionSupplierV4");
            List<string> lstSql = CashierDataHelper.GetBatchInsertSQL(promotionSupplierList);
            ExeSQL(lstSql);
            SyncPromotionSupplier2Memory(promotionSupplierList);
        }

        /// <summary>
        /// The same id-based merge applies: entries whose ids arrive are removed, then those not
        /// marked deleted are added back.
        /// </summary>
        private void SyncPromotionSupplier2Memory(List<PromotionSupplierV4> promotionSupplierList)
        {
            if (CurrUserLogin.CurrReadAllOpt.TradePromotion.PromotionSupplierV4 != null)
            {
                int[] ids = promotionSupplierList.Select(x => x.id).ToArray();
                CurrUserLogin.CurrReadAllOpt.TradePromotion.PromotionSupplierV4.RemoveAll(x => ids.Contains(x.id));
                CurrUserLogin.CurrReadAllOpt.TradePromotion.PromotionSupplierV4.AddRange(promotionSupplierList.Where(x => x.isDeleted == false));
            }
            else
            {
                CurrUserLogin.CurrReadAllOpt.TradePromotion.PromotionSupplierV4 = new List<PromotionSupplierV4>(promotionSupplierList.Where(x => x.isDeleted == false));
            }
        }
        #endregion

        #region 扫码点餐餐段信息

        /// <summary>
        /// Meal-period settings for scan-to-order are handled as a whole set, not by id. The delete
        /// call gets an empty id array instead of the incoming ids, and the cache is replaced
        /// outright.
        /// </summary>
        internal void SaveQrFoodOrderSet2Local(List<QrFoodOrderSet> qrFoodOrderSetList)
        {
            int[] ids = new int[] { };
            // Goes through ExeBatchDelete, not the DeleteByIds used by the sections above.
            ExeBatchDelete(ids, "QrFoodOrderSet");
            var lstSql = CashierDataHelper.GetBatchInsertSQL(qrFoodOrderSetList);
            ExeSQL(lstSql);
            SyncQrFoodOrderSet2Memory(qrFoodOrderSetList);
        }
        /// <summary>
        /// There is no isDeleted filter and no merge by id. After this call, memory holds exactly
        /// the incoming list.
        /// </summary>
        private void SyncQrFoodOrderSet2Memory(List<QrFoodOrderSet> qrFoodOrderSetList)
        {
            // A list that already exists and has items is cleared and refilled in place, so code
            // holding a reference to it sees the new contents. A null or empty list is replaced by
            // a new instance.
            if (CurrUserLogin.CurrReadAllOpt.QrFoodOrderSet != null && CurrUserLogin.CurrReadAllOpt.QrFoodOrderSet.Count > 0)
            {
                CurrUserLogin.CurrReadAllOpt.QrFoodOrderSet.Clear();
                CurrUserLogin.CurrReadAllOpt.QrFoodOrderSet.AddRange(qrFoodOrderSetList);
            }
            else
            {
                CurrUserLogin.CurrReadAllOpt.QrFoodOrderSet = new List<QrFoodOrderSet>(qrFoodOrderSetList);
            }
        }
        #endregion

        #region 电子秤配置

        /// <summary>
        /// 保存秤配置信息，自助秤使用
        /// </summary>
        /// <param name="scaleInfoList"></param>
        internal void SaveScaleInfo2Local(List<ScaleInfo> scaleInfoList)
        {
            // Opens one connection for the whole batch and hands each ScaleInfo to DealScaleInfo.
            // This loop runs without taking obj_lock, unlike the other scale saves.
            try
            {
                using (IDbConnection conn = ReadAllOpt.GetConnectionNew())
                {
                    using (CashierDataContext cashierDb = new CashierDataContext(conn))
                    {
                        if (cashierDb.Connection.State == ConnectionState.Closed)
                            cashierDb.Connection.Open();
                        foreach (ScaleInfo info in scaleInfoList)
                        {
                            // If one record throws, the loop stops. Earlier records have already
                            // been handled, and the error is only logged.
                            DealScaleInfo(info, cashierDb);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Error("SaveScaleInfo2Local方法过程中产生异常，异常信息", ex);
            }
        }

        /// <summary>
        /// 保存秤价区配置
        /// </summary>
        /// <param name="scaleRangeCategoryList"></param>
        internal void SaveScaleRangeCategory2Local(List<ScaleRangeCategory> scaleRangeCategoryList)
        {
            // Opens a connection if it is closed, then delegates to the public
            // SaveScaleRangeCategory. Any exception, including one from opening the connection, is
            // logged and not rethrown.
            try
            {
                using (IDbConnection conn = ReadAllOpt.GetConnectionNew())
                {
                    using (CashierDataContext cashierDb = new CashierDataContext(conn))
                    {
                        if (cashierDb.Connection.State == ConnectionState.Closed)
                            cashierDb.Connection.Open();
                        SaveScaleRangeCategory(scaleRangeCategoryList, cashierDb);
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Error("SaveScaleRangeCategory2Local方法过程中产生异常，异常信息", ex);
            }

        }

        /// <summary>
        /// 保存秤价区配置
        /// </summary>
        /// <param name="scaleRangeCategoryList"></param>
        /// <param name="mybasicMsg"></param>
        public void SaveScaleRangeCategory(List<ScaleRangeCategory> scaleRangeCategoryList, CashierDataContext mybasicMsg)
        {
            // obj_lock serializes this loop with the other scale range and hotkey saves and with
            // any other code locking the same object. Callers must pass a context whose connection
            // is already usable, because this method does not open it.
            lock (obj_lock)
            {
                foreach (ScaleRangeCategory info in scaleRangeCategoryList)
                {
                    DealScaleRangeCategory(info, mybasicMsg);
                }
            }
        }

        /// <summary>
        /// 保存秤配置商品范围
        /// </summary>
        /// <param name="scaleRangeGoodsList"></param>
        internal void SaveScaleRangeGoods2Local(List<ScaleRangeGoods> scaleRangeGoodsList)
        {
            try
            {
                // Same wrapper shape as the range-category save: a new connection per call, then
                // the lock-protected public method does the work.
                using (IDbConnection conn = ReadAllOpt.GetConnectionNew())
                {
                    using (CashierDataContext cashierDb = new CashierDataContext(conn))
                    {
                        if (cashierDb.Connection.State == ConnectionState.Closed)
                            cashierDb.Connection.Open();
                        SaveScaleRangeGoods(scaleRangeGoodsList, cashierDb);
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Error("SaveScaleRangeGoods2Local方法过程中产生异常，异常信息", ex);
            }
        }

        /// <summary>
        /// 保存秤配置商品范围
        /// </summary>
        /// <param name="scaleRangeGoodsList"></param>
        /// <param name="mybasicMsg"></param>
        public void SaveScaleRangeGoods(List<ScaleRangeGoods> scaleRangeGoodsList, CashierDataContext mybasicMsg)
        {
            // Each goods-range record goes to DealScaleRangeGoods in list order while the lock is
            // held. An exception leaves the lock and skips the remaining records.
            lock (obj_lock)
            {
                foreach (ScaleRangeGoods info in scaleRangeGoodsList)
                {
                    DealScaleRangeGoods(info, mybasicMsg);
                }
            }
        }

        /// <summary>
        /// 保存秤配置供应商范围
        /// </summary>
        /// <param name="scaleRangeSupplierList"></param>
        internal void SaveScaleRangeSupplier2Local(List<ScaleRangeSupplier> scaleRangeSupplierList)
        {
            try
            {
                // Supplier-range wrapper. It needs no lock of its own, because
                // SaveScaleRangeSupplier takes obj_lock.
                using (IDbConnection conn = ReadAllOpt.GetConnectionNew())
                {
                    using (CashierDataContext cashierDb = new CashierDataContext(conn))
                    {
                        if (cashierDb.Connection.State == ConnectionState.Closed)
                            cashierDb.Connection.Open();
                        SaveScaleRangeSupplier(scaleRangeSupplierList, cashierDb);
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Error("SaveScaleRangeSupplier2Local方法过程中产生异常，异常信息", ex);
            }
        }

        /// <summary>
        /// 保存秤配置供应商范围
        /// </summary>
        /// <param name="scaleRangeSupplierList"></param>
        /// <param name="mybasicMsg"></param>
        public void SaveScaleRangeSupplier(List<ScaleRangeSupplier> scaleRangeSupplierList, CashierDataContext mybasicMsg)
        {
            // Holds obj_lock while every supplier-range record is handed to DealScaleRangeSupplier
            // with the caller's context.
            lock (obj_lock)
            {
                foreach (ScaleRangeSupplier info in scaleRangeSupplierList)
                {
                    DealScaleRangeSupplier(info, mybasicMsg);
                }
            }
        }

        /// <summary>
        /// Saves the scale hotkey settings on a new local connection through SaveScaleHotKeys and
        /// logs any exception instead of passing it to the caller.
        /// </summary>
        internal void SaveScaleHotKeys2Local(List<ScaleHotkeys> scaleHotKeysList)
        {
            try
            {
                using (IDbConnection conn = ReadAllOpt.GetConnectionNew())
                {
                    using (CashierDataContext cashierDb = new CashierDataContext(conn))
                    {
                        if (cashierDb.Connection.State == ConnectionState.Closed)
                            cashierDb.Connection.Open();
                        SaveScaleHotKeys(scaleHotKeysList, cashierDb);
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Error("SaveScaleHotKeys2Local方法过程中产生异常，异常信息", ex);
            }
        }

        /// <summary>
        /// 保存秤配置热键
        /// </summary>
        /// <param name="scaleHotKeysList"></param>
        /// <param name="mybasicMsg"></param>
        public void SaveScaleHotKeys(List<ScaleHotkeys> scaleHotKeysList, CashierDataContext mybasicMsg)
        {
            // Serialized on obj_lock like the range saves. Each hotkey record goes to
            // DealScaleHotKeys in the order given.
            lock (obj_lock)
            {
                foreach (ScaleHotkeys info in scaleHotKeysList)
                {
                    DealScaleHotKeys(info, mybasicMsg);
                }
            }
        }
        #endregion
    }
}
