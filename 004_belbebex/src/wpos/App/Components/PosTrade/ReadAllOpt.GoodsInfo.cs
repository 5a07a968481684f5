/*
 * Loads point-of-sale print plans, categories and goods data from the cashier database into the
 * shared CurrUserLogin.CurrReadAllOpt state, which other code reads after these methods run.
 * ReadPrintPlan, GetAllCategory and GetAllGoodsInfo each open their own context over
 * GetConnectionNew(0), while ReadGoodsInfo works on a context the caller supplies. ReadGoodsInfo
 * fills its collections in a fixed order and calls ReadEffectGoodses to narrow the active goods to
 * the current menu and apply menu prices before packages and PLU goods are derived.
 * GetAllGoodsInfo caches every item, and ReadGoodsInfo clears that cache so the next call reloads
 * it. DeleteLog prunes log and screenshot files older than thirty days.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Net.NetworkInformation;
using System.Runtime.Serialization.Json;
using DbLinq.Data.Linq;
using DbLinq.Vendor;
using Newtonsoft.Json;
using belbebex.pos.model.cashierdb;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.goods.models;
using belbebex.pos.context;
using belbebex.pos.ui;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.PosTrade.PosTradeModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using log4net;
namespace belbebex.wpos.App.Components.PosTrade
{
    public partial class ReadAllOpt
    {
        #region 小票方案

        /// <summary>
        /// 读取小票方案
        /// </summary>
        public static void ReadPrintPlan()
        {
            // Failures are only logged, so any list not yet assigned when a query throws keeps its
            // earlier value.
            try
            {
                using (var cashierData0 = GetConnectionNew(0))
                {
                    using (var cashierData = new CashierDataContext(cashierData0))
                    {
                        // The connection is opened only when closed, so a connection that is
                        // already open is reused as it is.
                        if (cashierData.Connection.State == ConnectionState.Closed)
                        {
                            cashierData.Connection.Open();
                        }
                        // ToList materializes each whole table, so the lists stay usable after the
                        // using blocks dispose the context.
                        CurrUserLogin.CurrReadAllOpt.PrintPlan.PosPrintPlans = cashierData.PosPrintPlan.Select(oo => oo).ToList();
                        CurrUserLogin.CurrReadAllOpt.PrintPlan.PosPrintPlanGoodrs = cashierData.PosPrintPlanGoodr.Select(oo => oo).ToList();
                        CurrUserLogin.CurrReadAllOpt.PrintPlan.PosPrintTagConfigs = cashierData.PosPrintTagConfig.Select(oo => oo).ToList();
                    }
                }
            }
            catch (Exception e)
            {
                _log.Error("SavePosOptPrm 执行异常", e);
            }
        }

        #endregion




        /// <summary>
        /// Deletes files in the default logs folder and then in its screenshots subfolder, but not
        /// files in deeper subfolders. If the logs folder is missing, the method returns before the
        /// screenshots folder is checked. Any exception, such as a locked file, stops the remaining
        /// deletions and is logged.
        /// </summary>
        private static void DeleteLog()
        {
            try
            {
                var logsDir = ContextHolder.App.DefaultLogsBaseDir;
                var logsDi = new DirectoryInfo(logsDir);
                if (!logsDi.Exists)
                {
                    return;
                }
                var files = logsDi.GetFiles();
                for (var i = 0; i < files.Length; i++)
                {
                    // The cutoff is recomputed for each file. A file created 31 days ago is
                    // deleted, and one created 29 days ago is kept.
                    if (files[i].CreationTime < DateTime.Now.AddDays(-30))
                    {
                        files[i].Delete();
                    }
                }
                logsDi = new DirectoryInfo(Path.Combine(logsDir, "screenshots"));
                if (!logsDi.Exists)
                {
                    return;
                }
                files = logsDi.GetFiles();
                for (var i = 0; i < files.Length; i++)
                {
                    if (files[i].CreationTime < DateTime.Now.AddDays(-30))
                    {
                        files[i].Delete();
                    }
                }
            }
            catch (Exception ex)
            {
            _log.Error("删除过期的日志文件失败。",ex);
            }

        }


        #region 品类

        /// <summary>
        /// Returns every category row, deleted ones included, with one row kept per distinct
        /// catcode and id pair. On error it returns null, unlike GetAllGoodsInfo, which returns an
        /// empty list.
        /// </summary>
        public static List<Category> GetAllCategory()
        {
            try
            {
                using (var cashierData0 = GetConnectionNew(0))
                {
                    using (var cashierData = new CashierDataContext(cashierData0))
                    {
                        if (cashierData.Connection.State == ConnectionState.Closed)
                        {
                            cashierData.Connection.Open();
                        }
                        // Grouping runs in memory after ToList. Two rows with catcode "A" and id 5
                        // collapse to the first one, while rows that share a catcode but differ in
                        // id are both kept.
                        return cashierData.Category.Select(oo => oo).ToList().GroupBy(p => new {p.catcode, p.id})
                            .Select(g => g.First())
                            .ToList();
                    }
                }
            }
            catch (Exception e)
            {
                _log.Error("GetAllCategory 执行异常", e);
                return null;
            }
        }




        #endregion

        #region 商品信息

        /// <summary>
        /// The first call loads all Item rows, including deleted and inactive ones, into
        /// AllGoodses. Later calls return that same list instance until ReadGoodsInfo sets it to
        /// null.
        /// </summary>
        public static List<Item> GetAllGoodsInfo()
        {
            if (CurrUserLogin.CurrReadAllOpt.GoodsInfo.AllGoodses != null)
            {
                return CurrUserLogin.CurrReadAllOpt.GoodsInfo.AllGoodses;
            }


            try
            {
                using (var cashierData0 = GetConnectionNew(0))
                {
                    using (var cashierData = new CashierDataContext(cashierData0))
                    {
                        if (cashierData.Connection.State == ConnectionState.Closed)
                        {
                            cashierData.Connection.Open();
                        }
                        CurrUserLogin.CurrReadAllOpt.GoodsInfo.AllGoodses = cashierData.GetTable<Item>().Select(oo => oo)
                            .ToList();

                        return CurrUserLogin.CurrReadAllOpt.GoodsInfo.AllGoodses;
                    }
                }
            }
            catch (Exception e)
            {
                _log.Error("GetAllGoodsInfo 执行异常", e);
                // The empty list is not cached, so the next call queries the database again.
                return new List<Item>();
            }
        }





        /// <summary>
        /// The caller must pass a usable context. With the default null, the first query throws,
        /// the error is logged, and nothing is assigned. Goodses must be loaded before
        /// ReadEffectGoodses runs, because that call sets GoodsesEffective, which the PLU step
        /// reads. Everything runs in one try, so a failing step leaves every later collection at
        /// its previous value.
        /// </summary>
        public static void ReadGoodsInfo(CashierDataContext cashierData = null)
        {
            try
            {

                #region 无码商品
                
                _log.Debug("无码商品");
                // The uncoded item is the first row whose goodscode is "00000000". It is null if
                // there is no such row.
                CurrUserLogin.CurrReadAllOpt.GoodsInfo.UncodedGoods =
                    cashierData.GetTable<Item>()
                        .Where(oo => oo.goodscode == "00000000")
                        .FirstOrDefault();
                if (CurrUserLogin.CurrReadAllOpt.GoodsInfo.UncodedGoods != null)
                {
                    // Only the loaded object is renamed, and only when IsLaunchTable is set.
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
                    {
                        CurrUserLogin.CurrReadAllOpt.GoodsInfo.UncodedGoods.goodsname = "临时菜品";
                    }

                }
                 
                #endregion
                
                #region 有效商品
                
                _log.Debug("有效商品");
                // Active goods are rows that are not deleted and have goodsstatus 0.
                CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses =
                    cashierData.GetTable<Item>().Where(oo => !oo.isdeleted && oo.goodsstatus == 0).ToList();
                
                #endregion

                #region 常售商品

                _log.Debug("常售商品");
                CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goods_FrequentlySold = cashierData.GoodsFrequentlySold.ToList();

                #endregion

                #region 套餐
                
                _log.Debug("套餐");
                // Besides returning the menu goods ids that matched no active item, this call sets
                // GoodsesEffective and PLUGoodses.
                var effectGoodsIds = ReadEffectGoodses(CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses);
                // With a menu, packages come only from ChangePackagePriceByMenu, fed with those
                // unmatched ids, or are an empty list when there are none. Without a menu, every
                // package that is not deleted and has packagestatus 0 is loaded.
                if (CurrUserLogin.CurrReadAllOpt.MenuId > 0)
                {
                    if (effectGoodsIds != null && effectGoodsIds.Any())
                    {
                        CurrUserLogin.CurrReadAllOpt.GoodsInfo.Packages = ChangePackagePriceByMenu(effectGoodsIds);
                    }
                    else
                    {
                        CurrUserLogin.CurrReadAllOpt.GoodsInfo.Packages = new List<Package>();
                    }
                }
                else
                {
                    CurrUserLogin.CurrReadAllOpt.GoodsInfo.Packages =
                        cashierData.Package.Where(x => x.isdeleted == false && x.packagestatus == 0).ToList();
                }

                #endregion

                #region 商品图片

                _log.Debug("商品图片");
                ReadAllGoodsImg();

                #endregion

                #region PLU

                _log.Debug("PLU");
                // This replaces the PLU list that ReadEffectGoodses built, adding the deleted and
                // status checks. An item with a null weighplu passes, because only the string "0"
                // is excluded.
                CurrUserLogin.CurrReadAllOpt.GoodsInfo.PLUGoodses = CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsesEffective.Where(x =>
                    !x.isdeleted && x.goodsstatus == 0 && x.weighplu != "0").ToList();

                #endregion
                
                #region 品类
                
                _log.Debug("品类");
                // Uses the same in-memory deduplication as GetAllCategory, but skips deleted rows.
                CurrUserLogin.CurrReadAllOpt.GoodsInfo.Categories = cashierData.Category.Where(x => x.isdeleted == false)
                    .ToList().GroupBy(p => new {p.catcode, p.id})
                    .Select(g => g.First())
                    .ToList();

                #endregion
                #region 单位
                _log.Debug("单位");
                CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsUnits =
                    cashierData.GoodsUnit.Where(x => x.isdeleted == false)
                        .ToList();
                #endregion


                #region 套餐组

                _log.Debug("套餐组");
                CurrUserLogin.CurrReadAllOpt.GoodsInfo.PackageGroups =
                    cashierData.PackageGroup.Where(x => x.isdeleted == false).ToList();
                CurrUserLogin.CurrReadAllOpt.GoodsInfo.PackageGroupGoodses =
                    cashierData.PackageGroupGoods.Where(x => x.isdeleted == false).ToList();

                #endregion

                #region 口味和口味组

                _log.Debug("口味和口味组");
                CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsSpecGroupR = cashierData.GoodsSpecGroupR.ToList();

                CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsSpecs =
                    cashierData.GoodsSpec.Where(x => x.isdeleted == false).ToList();
                // Ordering by id runs in SQL, and grouping after AsEnumerable keeps the first row
                // for each id, so every id appears once.
                CurrUserLogin.CurrReadAllOpt.GoodsInfo.SpecGroup =
                    cashierData.SpecGroup.Where(x => x.isDeleted == false).OrderBy(y => y.id).AsEnumerable()
                        .GroupBy(x => x.id)
                        .Select(y => y.FirstOrDefault())
                        .ToList();
                #endregion

                // Clearing the cache makes the next GetAllGoodsInfo call reload all items.
                CurrUserLogin.CurrReadAllOpt.GoodsInfo.AllGoodses = null;

                _log.Debug("品牌");
                CurrUserLogin.CurrReadAllOpt.GoodsInfo.BrandV4 =
                    (cashierData.BrandV4.Select(oo => oo).ToList());

                CurrUserLogin.CurrReadAllOpt.GoodsInfo.OrderingGoods =
                    cashierData.OrderingGoods.Select(oo => oo).ToList();
                CurrUserLogin.CurrReadAllOpt.GoodsInfo.SelfWeighingGoods = cashierData.SelfWeighingGoods
                    .Where(x => x.deleted == false).ToList();
                CurrUserLogin.CurrReadAllOpt.GoodsInfo.SelfWeighingOption = cashierData.SelfWeighingOption
                    .Where(x => x.deleted == false).ToList();
                CurrUserLogin.CurrReadAllOpt.GoodsInfo.SelfWeighingRequire =
                    cashierData.SelfWeighingRequire.Select(x => x).ToList();
            }
            catch (Exception e)
            {

                _log.Error("读取商品信息错误", e);
            }
        }




        /// <summary>
        /// With a menu, GoodsesEffective becomes the items in GoodsInfo.Goodses whose id appears on
        /// the menu, with menu prices copied over when the menu uses custom prices. The method
        /// returns the menu ids that matched none of those items. Without a menu, or after an error
        /// in the menu branch, it returns an empty array.
        /// </summary>
        public static int[] ReadEffectGoodses(List<Item> goodses)
        {
            List<int> lanchGoodsIds = new List<int>();
            if (CurrUserLogin.CurrReadAllOpt.MenuId > 0)
            {
                try
                {
                    //当前菜牌商品
                    var allGoodsIds = CurrUserLogin.CurrReadAllOpt.PosMenuGoodses.Where(x => x.goodsid != null)
                        .Select(x => x.goodsid.Value).ToArray();
                    //前端所属菜品只在有效商品范围取
                    if (allGoodsIds.Length > 999)
                    {
                        // The ids are processed in pages of 999. For example, 2500 ids give 2500 /
                        // 999 = 2 with a remainder of 502, so i = 3 and the pages hold 999, 999
                        // and 502 ids.
                        int i = allGoodsIds.Length / 999;
                        if (allGoodsIds.Length % 999 > 0)
                        {
                            i++;
                        }
                        CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsesEffective = new List<Item>();
                        for (int j = 0; j < i; j++)
                        {
                            var pageIds = allGoodsIds.Skip(j * 999).Take(999).ToArray();
                            // Results are appended page by page, so the list is ordered by page
                            // and then by Goodses order within each page.
                            CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsesEffective.AddRange(CurrUserLogin.CurrReadAllOpt
                                .GoodsInfo.Goodses
                                .Where(x => pageIds.Contains(x.id)).ToList());
                        }
                    }
                    else
                    {
                        CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsesEffective = CurrUserLogin.CurrReadAllOpt
                            .GoodsInfo.Goodses
                            .Where(x => allGoodsIds.Contains(x.id)).ToList();
                    }


                    // Prices are overridden only when an effective menu exists and its
                    // isCustomPrice is 1.
                    var is_cover = false;
                    if (CurrUserLogin.CurrReadAllOpt.EffectPosMenu != null)
                    {
                        is_cover = CurrUserLogin.CurrReadAllOpt.EffectPosMenu.isCustomPrice == 1;
                    }

                    if (is_cover)
                    {
                        // The join pairs each effective item with every menu row that has the same
                        // goods id, and keeps only pairs where at least one of the six prices
                        // differs. If an item appears in several such rows, the pairs are applied
                        // in order and the last one wins.
                        var differece = CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsesEffective.Join(
                                CurrUserLogin.CurrReadAllOpt.PosMenuGoodses, a => (int?)a.id, b => b.goodsid,
                                (a, b) => new
                                {
                                    a,
                                    b
                                })
                            .Where(x =>
                                x.a.saleprice != x.b.saleprice || x.a.memPrice3 != x.b.vipPrice3 ||
                                x.a.memprice2 != x.b.vipprice2 ||
                                x.a.memprice != x.b.vipprice || x.a.memPrice4 != x.b.vipPrice4 ||
                                x.a.memPrice5 != x.b.vipPrice5)
                            .ToList();
                        // The Item objects changed here are the same instances held in Goodses.
                        // For example, an item with saleprice 10 and a menu saleprice of 8 ends
                        // with saleprice 8.
                        differece.ForEach(x =>
                        {
                            // Sale price, member price and member price 2 change only when the
                            // menu value is non-null, whereas prices 3 to 5 are copied as they
                            // are, null included.
                            if (x.b.saleprice != null)
                            {
                                x.a.saleprice = x.b.saleprice.Value;
                            }
                            if (x.b.vipprice != null)
                            {
                                x.a.memprice = x.b.vipprice.Value;
                            }
                            if (x.b.vipprice2 != null)
                            {
                                x.a.memprice2 = x.b.vipprice2.Value;
                            }
                            x.a.memPrice3 = x.b.vipPrice3;
                            x.a.memPrice4 = x.b.vipPrice4;
                            x.a.memPrice5 = x.b.vipPrice5;
                        });
                    }

                    var effectGoodsIds =
                        CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsesEffective.Select(x => x.id).ToArray();
                    // Except also removes duplicates. For example, menu ids {1, 2, 3, 3} with
                    // effective ids {1, 2} yield {3}.
                    lanchGoodsIds = allGoodsIds.Except(effectGoodsIds).ToList();
                }
                catch (Exception e)
                {
                    _log.Error("读取菜牌失败",e);
                }
            }
            else
            {
                // Without a menu, GoodsesEffective is the same list instance as Goodses.
                CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsesEffective =
                    CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses;
            }
            // This PLU list filters only on weighplu, and ReadGoodsInfo later replaces it with a
            // stricter one.
            CurrUserLogin.CurrReadAllOpt.GoodsInfo.PLUGoodses = CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsesEffective
                .Where(x => x.weighplu != "0").ToList();
            return lanchGoodsIds.ToArray();
        }
        #endregion
    }
}
