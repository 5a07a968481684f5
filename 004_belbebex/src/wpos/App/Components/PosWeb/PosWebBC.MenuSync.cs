/*
 * Keeps the local cashier database and the in-memory menu state in step with downloaded menu data,
 * and records per-table sync times in PosDownload. Each Save*2Local method deletes stored rows
 * whose ids are in the incoming batch, batch-inserts the whole batch, then updates memory.
 * SyncMenu2Memory picks the menu that should be in effect now and leaves its decision in
 * AutoUpdateModelInfo (IsSwitchMenu, NewMenu) without loading any goods. SaveMenuGoods2Local later
 * reads those flags and, when a switch is flagged, calls HandleMenuSwitch to reload goods,
 * packages and images, so the menu save has to run before the menu-goods save for a switch to take
 * effect.
 */
using DbLinq.Data.Linq;
using log4net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using belbebex.pos.data;
using belbebex.pos.goods.models;
using belbebex.pos.model.cashierdb;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.PosTrade;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace belbebex.wpos.App.Components.PosWeb
{
    public partial class PosWebBC
    {
        /// <summary>
        /// Upserts the sync time for one table: the PosDownload row with this tablename is updated,
        /// or a new row is inserted. A caller-supplied context is used as is and left open;
        /// otherwise a connection is created here and closed in finally. Errors are only logged, so
        /// the caller cannot tell the save failed.
        /// </summary>
        public void SaveTableTimeStamp(string tableName, string timestamp, CashierDataContext cashierData = null)
        {
            bool isMemo = cashierData != null;
            IDbConnection conn = null;
            try
            {
                if (!isMemo)
                {
                    conn = ReadAllOpt.GetConnectionNew();
                    cashierData = new CashierDataContext(conn);
                }
                // Runs for a caller-supplied context too, so a closed connection passed in is
                // opened here and, in that case, not closed again.
                if (cashierData.Connection.State == ConnectionState.Closed)
                    cashierData.Connection.Open();
                // If several rows share the tablename, only the first one found is updated.
                PosDownload table = cashierData.PosDownload.FirstOrDefault(x=>x.tablename == tableName);
                if (table != null)
                {
                    table.synctime = timestamp;
                }
                else
                {
                    table = new PosDownload() { synctime = timestamp, tablename = tableName };
                    cashierData.PosDownload.InsertOnSubmit(table);
                }
                cashierData.SubmitChanges();
            }
            catch (Exception e)
            {
                _log.Error("SaveTableTimeStamp：", e);
            }
            finally {

                // Only the connection and context created by this method are closed; a caller's
                // context stays under the caller's control.
                if (!isMemo)
                {
                    cashierData?.Connection?.Close();
                    cashierData?.Dispose();
                    conn?.Close();
                    conn?.Dispose();
                }
            }
        }

        /// <summary>
        /// Deleting by id in "Menu3" before inserting makes a resent menu replace its stored row
        /// rather than duplicate it. Rows flagged as deleted are still inserted; the filtering
        /// happens in SyncMenu2Memory.
        /// </summary>
        internal void SaveMenu2Local(List<PosMenu> menuList)
        {
            int[] ids = menuList.Select(x => x.id).ToArray();
            this.DeleteByIds(ids, "Menu3");
            List<string> sqls = CashierDataHelper.GetBatchInsertSQL(menuList);
            this.ExeSQL(sqls);

            //更新到缓存菜单信息到本地
            this.SyncMenu2Memory(menuList);
        }
        /// <summary>
        /// Only menus in this batch are candidates. The result goes only into AutoUpdateModelInfo
        /// and, when the current menu is dropped, into CurrReadAllOpt.
        /// </summary>
        public void SyncMenu2Memory(List<PosMenu> menuList)
        {

            // A single timestamp is taken so every candidate is checked against the same moment.
            DateTime now = DateTime.Now;
            List<PosMenu> menus = new List<PosMenu>();
            // Branch assignments come from the cached BranchMenus when present, otherwise from the
            // BranchMenuR3 table; both branches apply the same filter.
            if (CurrUserLogin.CurrReadAllOpt.BranchMenus != null)
            {
                // A menu qualifies when now lies within cronstartat..cronendat, status is 1, it is
                // not deleted, menutype is 1 or 3, and it joins a non-deleted branch assignment. A
                // menu linked by two branch rows appears twice in the result.
                menus = (from a in menuList
                         join b in CurrUserLogin.CurrReadAllOpt.BranchMenus on a.id equals b.menuId
                         where a.cronstartat <= now
                         && a.cronendat >= now
                         && a.status == 1
                         && !a.isdeleted
                         && (a.menutype == 1 || a.menutype == 3)
                         && b.isDeleted == false
                         select a).ToList();
            }
            else
            {

                List<BranchMenuR3> branchMenuR3s = null;
                using (IDbConnection conn = ReadAllOpt.GetConnectionNew())
                {
                    using (CashierDataContext cashierData = new CashierDataContext(conn))
                    {
                        if (cashierData.Connection.State == ConnectionState.Closed)
                            cashierData.Connection.Open();
                        branchMenuR3s = cashierData.BranchMenuR3.Where(oo => oo.isDeleted != true).ToList();
                    }
                }
               
                menus = (from a in menuList
                         join b in branchMenuR3s on a.id equals b.menuId
                         where a.cronstartat <= now
                         && a.cronendat >= now
                         && a.status == 1
                         && !a.isdeleted
                         && (a.menutype == 1 || a.menutype == 3)
                         && b.isDeleted == false
                         select a).ToList();
            }

            // CheckMenuTime drops menus that pass the date range but fall outside their current
            // time slot.
            menus.RemoveAll(x => !ReadAllOpt.CheckMenuTime(x));//先将不在当前菜单时间段内的时段菜单去除

            // The highest id wins; with valid menus 12 and 15, menu 15 is chosen.
            PosMenu newMenu = menus.OrderByDescending(p => p.id).FirstOrDefault(); //时段菜单列表
            // A positive MenuId means a menu is currently in effect.
            if (CurrUserLogin.CurrReadAllOpt.MenuId > 0)
            {

                if (newMenu != null)
                {
                    // A switch is flagged for a different id, or for the same id whose
                    // isCustomPrice, dayType, daySetting or menutype changed, so prices and goods
                    // get reloaded.
                    if (newMenu.id != CurrUserLogin.CurrReadAllOpt.MenuId)
                        CurrUserLogin.GetInstance().AutoUpdateModelInfo.IsSwitchMenu = true;
                    else
                    {
                        if (CurrUserLogin.CurrReadAllOpt.EffectPosMenu.isCustomPrice == newMenu.isCustomPrice
                           && CurrUserLogin.CurrReadAllOpt.EffectPosMenu.dayType == newMenu.dayType
                           && CurrUserLogin.CurrReadAllOpt.EffectPosMenu.daySetting == newMenu.daySetting
                           && CurrUserLogin.CurrReadAllOpt.EffectPosMenu.menutype == newMenu.menutype)
                        {
                            //菜单属性未变，保持当前菜单
                        }
                        else
                        {
                            CurrUserLogin.GetInstance().AutoUpdateModelInfo.IsSwitchMenu = true;
                        }

                    }
                }
                else
                {
                    // With no valid candidate, this only acts when the current menu is in the
                    // batch, meaning it was updated and no longer qualifies; otherwise
                    // IsSwitchMenu is left untouched here and NewMenu still ends up null.
                    if (menuList.Exists(x => x.id == CurrUserLogin.CurrReadAllOpt.MenuId))
                    {
                        //当前菜单已不在有效的时段菜单内
                        CurrUserLogin.GetInstance().AutoUpdateModelInfo.IsSwitchMenu = true;
                        // EnableMenu supplies a fallback menu. Without one, the current menu state
                        // is cleared, so HandleMenuSwitch receives null and loads all goods.
                        PosMenu posMenu = CurrUserLogin.CurrReadAllOpt.EnableMenu();
                        if (posMenu != null)
                            newMenu = posMenu;
                        else
                        {
                            CurrUserLogin.GetInstance().AutoUpdateModelInfo.IsSwitchMenu = true;
                            CurrUserLogin.CurrReadAllOpt.EffectPosMenu = null; //禁用之前菜单
                            CurrUserLogin.CurrReadAllOpt.MenuId = 0; //禁用之前菜单
                            CurrUserLogin.CurrReadAllOpt.BranchMenus = null;
                        }
                    }
                }

            }
            else
            {
                // With no menu in effect, any valid candidate flags a switch. If none qualifies
                // but the batch is not empty, a switch is still flagged with a null NewMenu, which
                // HandleMenuSwitch treats as running without a menu.
                if (newMenu != null)
                {
                    CurrUserLogin.GetInstance().AutoUpdateModelInfo.IsSwitchMenu = true;
                }
                else
                {
                    if (menuList.Count > 0)
                    {
                        CurrUserLogin.GetInstance().AutoUpdateModelInfo.IsSwitchMenu = true;
                    }
                    // Clearing the cache makes the next sync read branch assignments from the
                    // database.
                    CurrUserLogin.CurrReadAllOpt.BranchMenus = null;
                }
            }

            // NewMenu is written on every path, possibly as null, and is read later by
            // SaveMenuGoods2Local.
            CurrUserLogin.GetInstance().AutoUpdateModelInfo.NewMenu = newMenu;
        }
        /// <summary>
        /// Loads the goods and packages for menuNow into CurrReadAllOpt; null means no menu, in
        /// which case all active goods and packages are loaded. Returns false and sets
        /// IsNeedManualPullData when a count exceeds 2000, and returns false on any exception. An
        /// exception after EffectPosMenu is set can leave the menu state partly updated.
        /// </summary>
        public bool HandleMenuSwitch(PosMenu menuNow)
        {
            using (IDbConnection conn = ReadAllOpt.GetConnectionNew())
            {
                using (CashierDataContext cashierData = new CashierDataContext(conn))
                {
                    try
                    {
                        if (cashierData.Connection.State == ConnectionState.Closed)
                            cashierData.Connection.Open();
                        if (menuNow == null)
                        {
                            // With, for example, 2500 active goods, nothing is loaded and a manual
                            // pull is requested instead.
                            int pkgCount = cashierData.Package.Where(x => !x.isdeleted).Count();
                            int goodsCount = cashierData.Goods.Where(x => !x.isdeleted && x.goodsstatus == 0).Count();
                            if (goodsCount > 2000 || pkgCount > 2000)
                            {
                                CurrUserLogin.GetInstance().AutoUpdateModelInfo.IsNeedManualPullData = true;
                                return false;
                            }
                            Table<Item> tableG = cashierData.GetTable<Item>();
                            CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses = tableG.Where(x => !x.isdeleted && x.goodsstatus == 0).ToList();
                            // Without a menu, every active good counts as effective; PLUGoodses
                            // are those whose weighplu is not "0".
                            CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsesEffective = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses;
                            CurrUserLogin.CurrReadAllOpt.PosMenuGoodses = null;
                            CurrUserLogin.CurrReadAllOpt.GoodsInfo.Packages = cashierData.Package.Where(x => !x.isdeleted).ToList();

                            CurrUserLogin.CurrReadAllOpt.GoodsInfo.PLUGoodses = CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsesEffective.Where(x => x.weighplu != "0" ).ToList();
                            return true;
                        }
                        // Counts with the same filter as the list loaded below: this menu's
                        // non-package, shop-visible, non-deleted rows.
                        int goodsCountMenu = cashierData.PosMenuGoods.Where(x => x.menuid == menuNow.id && !x.isdeleted && !x.ispackage && x.isShopShow == 1).Count();
                        if (goodsCountMenu > 2000)
                        {
                            CurrUserLogin.GetInstance().AutoUpdateModelInfo.IsNeedManualPullData = true;
                            return false;
                        }
                        CurrUserLogin.CurrReadAllOpt.EffectPosMenu = JsonUtil.DeepCopy(menuNow);
                        CurrUserLogin.CurrReadAllOpt.MenuId = menuNow.id;
                        CurrUserLogin.CurrReadAllOpt.PosMenuGoodses = cashierData.PosMenuGoods.Where(x => x.menuid == menuNow.id && !x.isdeleted && !x.ispackage && x.isShopShow == 1).ToList(); //新菜单的物料

                        // For a custom-price menu the existing Goodses list is kept; otherwise it
                        // is reloaded from the table before the effective goods are worked out.
                        bool isCustomPrice = false;
                        if (CurrUserLogin.CurrReadAllOpt.EffectPosMenu != null)
                        {
                            isCustomPrice = CurrUserLogin.CurrReadAllOpt.EffectPosMenu.isCustomPrice == 1;
                        }
                        if (!isCustomPrice)
                        {
                            Table<Item> tableG = cashierData.GetTable<Item>();
                            CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses = tableG.Where(x => !x.isdeleted && x.goodsstatus == 0).ToList();
                        }
                        // ReadEffectGoodses yields package ids; a null or empty result leaves an
                        // empty package list.
                        int[] packageIds = ReadAllOpt.ReadEffectGoodses(CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses);
                        if (packageIds != null && packageIds.Length > 0)
                        {

                            // The 2000 limit is checked against all non-deleted packages, not only
                            // those in packageIds.
                            if (cashierData.Package.Where(x => !x.isdeleted).Count() > 2000)
                            {
                                CurrUserLogin.GetInstance().AutoUpdateModelInfo.IsNeedManualPullData = true;
                                return false;
                            }
                            CurrUserLogin.CurrReadAllOpt.GoodsInfo.Packages = ReadAllOpt.ChangePackagePriceByMenu(packageIds);
                        }
                        else
                            CurrUserLogin.CurrReadAllOpt.GoodsInfo.Packages = new List<Package>();
                        // Images are cleared first so that ReadAllGoodsImg rebuilds them for the
                        // new goods set.
                        CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsImgs.Clear();
                        ReadAllOpt.ReadAllGoodsImg();

                        return true;
                    }
                    catch (Exception e)
                    {
                        _log.Error("HandleMenuSwitch", e);
                        return false;
                    }
                }
            }
        }

        /// <summary>
        /// Same delete-then-insert replacement as for menus, applied to the BranchMenuR3 table.
        /// </summary>
        internal void SaveMenuBranch2Local(List<BranchMenuR3> menuBranchList)
        {
            int[] ids = menuBranchList.Select(x => x.id).ToArray();
            this.DeleteByIds(ids, nameof(BranchMenuR3));
            List<string> sqls = CashierDataHelper.GetBatchInsertSQL(menuBranchList);
            this.ExeSQL(sqls);

            SyncMenuBranch2Memory(menuBranchList);
        }

        /// <summary>
        /// Merges into the cache by removing entries with batch ids and adding the non-deleted
        /// batch rows. When the cache is null, it is built from this batch alone, and
        /// SyncMenu2Memory then treats it as the full set.
        /// </summary>
        private void SyncMenuBranch2Memory(List<BranchMenuR3> menuBranchList)
        {
            if (CurrUserLogin.CurrReadAllOpt.BranchMenus != null)
            {
                int[] ids = menuBranchList.Select(x => x.id).ToArray();
                CurrUserLogin.CurrReadAllOpt.BranchMenus.RemoveAll(x => ids.Contains(x.id));
                CurrUserLogin.CurrReadAllOpt.BranchMenus.AddRange(menuBranchList.Where(x => x.isDeleted == false));
            }
            else
            {
                CurrUserLogin.CurrReadAllOpt.BranchMenus = new List<BranchMenuR3>(menuBranchList.Where(x => x.isDeleted == false));
            }
            
        }

        internal void SaveMenuGoods2Local(List<PosMenuGoods> menuGList)
        {
            if (menuGList != null && menuGList.Any())
            {
                int[] ids = menuGList.Select(x => x.id).ToArray();
                this.DeleteByIds(ids, "MenuGoods3");
                List<string> sqls = CashierDataHelper.GetBatchInsertSQL(menuGList);
                this.ExeSQL(sqls);
            }


            // Rows are stored only for a non-empty batch. A flagged switch reloads memory through
            // HandleMenuSwitch and, on success, asks for the cashier goods cache and area to be
            // refreshed; IsSwitchMenu is not reset here. Without a switch, the batch (possibly
            // null or empty) is merged into memory.
            if (CurrUserLogin.GetInstance().AutoUpdateModelInfo.IsSwitchMenu)
            {
                 if(HandleMenuSwitch(CurrUserLogin.GetInstance().AutoUpdateModelInfo.NewMenu))
                {
                    CurrUserLogin.GetInstance().AutoUpdateModelInfo.IsNeedReCacheCashierGoods = true;
                    CurrUserLogin.GetInstance().AutoUpdateModelInfo.IsNeedAutoRefreshCashierGoodsArea = true;
                }
            }
            else
                SyncMenuGoods2Memory(menuGList);
        }
    }
}
