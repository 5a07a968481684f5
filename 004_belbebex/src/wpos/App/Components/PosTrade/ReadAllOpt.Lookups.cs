/*
 * Snapshots the current sale for printing and reads lookup data for the till: sales guides from
 * the web API, home-page config, branch, download tasks, menus and tenant settings from the
 * cashier database, and goods from the in-memory GoodsInfo cache. The snapshot methods fill the
 * print fields of CurrUserLogin.CurrReadAllOpt with new instances made by JsonUtil.CopyToT from
 * the live trade, product and payment lists. Each database reader opens its own connection and
 * CashierDataContext, opening the connection when needed, and disposes both on return. Most
 * readers log failures and return null or an empty list; GetBranch lets exceptions reach the
 * caller.
 */
using log4net;
using Newtonsoft.Json.Linq;
using belbebex.pos.goods.models;
using belbebex.pos.model.cashierdb;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.PosPayOut.Info;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosWeb;
using System;
using System.Collections.Generic;
using System.Linq;
using DbLinq.Data.Linq;
using belbebex.pos.@extension;
using System.Data;
using belbebex.wpos.App.Components.PosTrade.PosTradeModel;
using belbebex.pos.constant;
using System.Net.NetworkInformation;

namespace belbebex.wpos.App.Components.PosTrade
{
    public partial class ReadAllOpt
    {
        public void SetCurrPrintTradeInfo()
        {
            //由于可以改桌台号,私有副本尽量在打印后更改

            CurrUserLogin.CurrSaleTradeInfo.DeskNoCopy = CurrUserLogin.CurrSaleTradeInfo.DeskNo;
            // Keeps the step value and, below, the description and phone number alongside the
            // print copy, so the printout uses the values held when this ran.
            CurrUserLogin.MstepCopy = CurrUserLogin.Mstep;
            CurrUserLogin.CurrReadAllOpt._printTradeInfo = JsonUtil.CopyToT<CurrTradeInfo>(CurrUserLogin.CurrSaleTradeInfo, new CurrTradeInfo());
            CurrUserLogin.CurrReadAllOpt._printRetails = new List<RetailProdInfo>();
            CurrUserLogin.newDescription = CurrUserLogin.Description;
            CurrUserLogin.CurrReadAllOpt.sMobilPhone = CurrUserLogin.CurrSaleTradeInfo.MobilePhone;
            // Each product row is copied into a fresh RetailProdInfo, so adding or removing rows
            // in the live list later does not change the print list.
            foreach (var row in CurrUserLogin.CurrRetailProdInfo)
            {
                var t = JsonUtil.CopyToT<RetailProdInfo>(row, new RetailProdInfo());
                CurrUserLogin.CurrReadAllOpt._printRetails.Add(t);
            }
            CurrUserLogin.CurrReadAllOpt._printPayments = new List<HistLsPayDetailEntityInfo>();
            // Only payment rows with IsPay == 1 are copied; other rows never reach the printout.
            foreach (var row in CurrUserLogin.CurrHistLsPayDetailEntityInfo.Where(pd => pd.IsPay == 1))
            {
                var t = JsonUtil.CopyToT<HistLsPayDetailEntityInfo>(row, new HistLsPayDetailEntityInfo());
                CurrUserLogin.CurrReadAllOpt._printPayments.Add(t);
            }
        }

        /// <summary>
        /// Unlike SetCurrPrintTradeInfo, this does not capture desk number, step, description or
        /// phone, and leaves _printPayments as it was.
        /// </summary>
        public void SetReturnCurrPrintTradeInfo()
        {
            CurrUserLogin.CurrReadAllOpt._printTradeInfo = JsonUtil.CopyToT<CurrTradeInfo>(CurrUserLogin.CurrSaleTradeInfo, new CurrTradeInfo());
            // The return flag is set on the copy only, so the live sale trade keeps its own
            // TradeFlag.
            CurrUserLogin.CurrReadAllOpt._printTradeInfo.TradeFlag = "R";
            CurrUserLogin.CurrReadAllOpt._printRetails = new List<RetailProdInfo>();
            foreach (var row in CurrUserLogin.CurrRetailProdInfo)
            {
                var t = JsonUtil.CopyToT<RetailProdInfo>(row, new RetailProdInfo());
                CurrUserLogin.CurrReadAllOpt._printRetails.Add(t);
            }
        }

        public void GetGuideList()
        {
            try
            {
                // Reset on every call, so ids holds only the guides excluded by this call.
                ids = new List<int>();
                JObject jObjects = JsonUtil.JsonToJObject(PosApi.QueryGuide(""));
                var success = (string)jObjects["isSuccess"];
                // The API reports success as a string, compared without regard to case.
                if ("TRUE".Equals(success, StringComparison.InvariantCultureIgnoreCase))
                {
                    JObject data = (JObject)jObjects["data"];
                    // The same rows are parsed twice: as PosEmployee for the result and as
                    // PosEmployeeCopy to read each row's state.
                    guideList = JsonUtil.JsonToObject<List<PosEmployee>>(data?["rows"]?.ToString());
                    var standEmployeeCopies = JsonUtil.JsonToObject<List<PosEmployeeCopy>>(data?["rows"]?.ToString());
                    if (guideList.Count > 0)
                    {
                        // Example: rows id 5 with state 1 and id 7 with state 0 put 7 into ids, so
                        // guideList keeps only guide 5.
                        for (int i = 0; i < standEmployeeCopies.Count; i++)
                        {
                            if (standEmployeeCopies[i].state != 1)
                            {
                                ids.Add(standEmployeeCopies[i].id);
                            }
                        }

                        if (ids.Count > 0)
                        {
                            guideList.RemoveAll(g => ids.Contains(g.id));
                        }
                    }
                }
                else
                {
                    // A failed response leaves an empty list rather than the previous guides.
                    guideList = new List<PosEmployee>();
                }
            }
            catch (Exception ex)
            {
                _log.Error("GetGuideList 发生错误", ex);
                // On any exception the list is reset to empty so callers still get a usable
                // collection.
                guideList = new List<PosEmployee>();
            }
        }

        /// <summary>
        /// 门店POS机首页更改
        /// </summary>
        /// <returns></returns>
        public static PosRoutConfig GetPosHomeFromDb()
        {
            try
            {
                using (IDbConnection conn = GetConnectionNew(0))
                using (CashierDataContext cashierData = new CashierDataContext(conn))
                {
                    if (cashierData.Connection.State == ConnectionState.Closed) cashierData.Connection.Open();
                    var routConfigs = cashierData.PosRoutConfig;
                    // Only the first configuration row is used; null when the table is empty.
                    var posRoutConfig = routConfigs.FirstOrDefault();

                    return posRoutConfig;
                }
            }
            catch (Exception ex)
            {
                _log.Error("SavePosOptPrm 执行异常", ex);
                // Errors are logged and reported as null, the same value as an empty table.
                return null;
            }
        }

        /// <summary>
        /// 读门店信息
        /// </summary>
        public Branch GetBranch()
        {
            // No try block here, so a connection or query error propagates to the caller.
            using (IDbConnection conn = GetConnectionNew(0))
            using (CashierDataContext cashierData = new CashierDataContext(conn))
            {
                if (cashierData.Connection.State == ConnectionState.Closed) cashierData.Connection.Open();

                // Returns the first branch row, or null if the table has none.
                return cashierData.Branch.FirstOrDefault();
            }
        }

        /// <summary>
        /// 读取下载任务表
        /// </summary>
        public List<PosDownload> GetPosDownload(string tableName = "")
        {
            try
            {
                using (var connection = GetConnection(0))
                using (CashierDataContext cashierData = new CashierDataContext(connection))
                {
                    if (cashierData.Connection.State == ConnectionState.Closed) cashierData.Connection.Open();
                    // A null or empty table name returns every download task; otherwise only rows
                    // whose tablename matches exactly.
                    if (string.IsNullOrEmpty(tableName))
                        return cashierData.PosDownload.ToList();
                    return cashierData.PosDownload.Where(x => x.tablename == tableName).ToList();
                }
            }
            catch (Exception ex)
            {
                _log.Error("GetPosDownload 发生错误", ex);
                // Failures yield an empty list, so callers cannot tell an error from having no
                // tasks.
                return new List<PosDownload>();
            }
        }
        public bool GetIsFrequentlyGoods(int goodsId)
        {
            // True when goodsId appears anywhere in the cached frequently-sold list.
            var any = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goods_FrequentlySold.FirstOrDefault(x => x.goodsid == goodsId);
            return any != null;
        }

        public List<Item> GetGoodsFrequentlySold(GoodsSearchModeEnum mode)
        {
            List<Item> GoodsList;
            // Normal mode draws on effective goods, PrePack on PLU goods, and any other mode on an
            // empty list, which makes the result empty.
            switch (mode)
            {
                case GoodsSearchModeEnum.Normal:

                    // Goods with isshow null or false are treated as hidden and excluded.
                    GoodsList = CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsesEffective.Where(x => x.isshow.HasValue && x.isshow.Value).ToList();
                    break;
                case GoodsSearchModeEnum.PrePack:
                    GoodsList = CurrUserLogin.CurrReadAllOpt.GoodsInfo.PLUGoodses.Where(x => x.isshow.HasValue && x.isshow.Value).ToList();
                    break;
                default:
                    GoodsList = new List<Item>();
                    break;
            }
            // The inner join drops frequently-sold entries whose goods are not in the visible
            // list. Example: entries (goods 10, sortno 2) and (goods 11, sortno 1) with goods 11
            // hidden return only goods 10.
            return CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goods_FrequentlySold.OrderBy(x => x.sortno)
                .Join(GoodsList, item => item.goodsid, g => g.id, (item, g) => new { item, g })
                .OrderBy(x => x.item.sortno)
                .Select(x =>
                {
                    // Writes sortno into neworderid on the cached Item itself, so the value
                    // persists on that goods object beyond this call.
                    x.g.neworderid = x.item.sortno;
                    return x.g;
                })
                .ToList();
        }

        public PosMenu EnableMenu()
        {
            try
            {
                using (var connection = GetConnectionNew())
                using (CashierDataContext cashierData = new CashierDataContext(connection))
                {
                    // Opens unless the connection is already Open, a broader check than the Closed
                    // test in the other readers.
                    if (cashierData.Connection.State != ConnectionState.Open) cashierData.Connection.Open();

                    // One timestamp is taken so every row is tested against the same moment.
                    DateTime cdt = DateTime.Now;

                    // A menu qualifies only inside its inclusive cron window, with status 1, not
                    // deleted, linked to a non-deleted branch-menu row, and of menutype 1 or 3.
                    List<PosMenu> menus = (from A in cashierData.PosMenu
                                           join B in cashierData.BranchMenuR3 on A.id equals B.menuId
                                           where cdt >= A.cronstartat && cdt <= A.cronendat && A.status == 1 && A.isdeleted == false && B.isDeleted == false && (A.menutype == 1 || A.menutype == 3)
                                           select A).ToList();

                    // Menus that CheckMenuTime rejects are dropped after the query, in memory.
                    menus.RemoveAll(x => !CheckMenuTime(x));

                    // The qualifying menu with the highest id wins; null when none remain.
                    return menus.OrderByDescending(p => p.id).FirstOrDefault();
                }
            }
            catch (Exception ex)
            {
                _log.Error("EnableMenu 发生错误", ex);
                return null;
            }
        }
        /// <summary>
        /// 获取商品规格
        /// </summary>
        /// <param name="goodsId"></param>
        /// <returns></returns>
        public List<GoodTemp> GetSpecGoodses(int goodsId)
        {
            // Returns null when the cache is not loaded, but an empty list when the goods id is
            // unknown or has no variants.
            if (GoodsInfo.GoodsesEffective == null)
            {
                return null;
            }
            var goodsesEffective = new List<GoodTemp>();
            var currGoods = GoodsInfo.GoodsesEffective.FirstOrDefault(x => x.id == goodsId);
            if (currGoods != null)
            {
                List<Item> parentIdGoodsList = new List<Item>();
                // A top-level goods item returns itself plus its children only when it has
                // children; a standalone item gives an empty list.
                if (currGoods.parentid == 0)
                {
                    var goodses = GoodsInfo.GoodsesEffective.Where(x => x.parentid == goodsId).ToList();
                    if (goodses.Count > 0)
                    {
                        parentIdGoodsList.Add(currGoods);
                        parentIdGoodsList.AddRange(goodses);
                    }
                }
                else
                {
                    // A child returns its parent and all siblings including itself. Example: goods
                    // 20 with parentid 10 yields goods 10 and every item whose parentid is 10.
                    parentIdGoodsList = GoodsInfo.GoodsesEffective.Where(x => x.id == currGoods.parentid || x.parentid == currGoods.parentid).ToList();
                }
                if(parentIdGoodsList.Count > 0)
                {
                    foreach (var item in parentIdGoodsList)
                    {
                        goodsesEffective.Add(new GoodTemp(item));
                    }
                }
            }

            return goodsesEffective;
        }

        internal Item GetGoodsById(long? goodsid)
        {
           // Searches all cached goods, not only effective ones; a null goodsid matches nothing
           // and returns null.
           var res = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.FirstOrDefault(x => goodsid.HasValue && x.id == goodsid.Value);
            return res;
        }
        internal Package GetPackagesById(long? goodsid)
        {
            // Same lookup over cached packages; null goodsid or no match returns null.
            var res = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Packages.FirstOrDefault(x => goodsid.HasValue && x.id == goodsid.Value);
            return res;
        }

        /// <summary>
        /// 获取门店配置（租户）的设定值
        /// </summary>
        /// <param name="cashierData"></param>
        /// <param name="name"></param>
        /// <param name="defValue"></param>
        /// <returns></returns>
        private static string GetTenantConfigValue(CashierDataContext cashierData, string name, string defValue)
        {
            // The name is compared in upper case, so "VIP_PRICE_LEVEL_NUM" and
            // "vip_price_level_num" match the same row.
            var tenantConfigs = from o in cashierData.TenantConfig
                                where o.name.ToUpper() == name.ToUpper()
                                select new { o.value };

            var value = tenantConfigs.FirstOrDefault();
            if (value == null)
            {
                // A missing setting falls back to the caller's default; a stored row is returned
                // unchanged, even if its value is empty.
                return defValue;
            }
            else
            {
                try
                {
                    return value.value;
                }
                catch (Exception e)
                {
                    _log.Error("GetTenantConfigValue 发生错误", e);
                    return defValue;
                }
            }
        }

        /// <summary>
        /// 读取终端配置表的值
        /// </summary>
        public static void ReadTenantConfigInfo(CashierDataContext cashierData)
        {
            // Writes into the shared PosOptPrm, which must already exist. The price level count
            // uses "3" when no row exists, converted by Obj2Int with 0 as its second argument.
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.VipPriceLevelNum = DataExtensions.Obj2Int(GetTenantConfigValue(cashierData, "vip_price_level_num", "3"), 0);
            // Both flags default to "0" when their row is missing and are converted by Obj2Bool.
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.SearchMemberOnlyScan = GetTenantConfigValue(cashierData, "search_member_only_scan", "0").Obj2Bool();
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.ScaleDataSync = GetTenantConfigValue(cashierData, "scale_data_sync", "0").Obj2Bool();
        }
    }
}
