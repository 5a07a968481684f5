/*
 * Keeps the cashier's local database and the current login's in-memory goods cache in step with
 * downloaded goods data. Each Save method deletes the incoming ids from its table, runs the
 * generated insert SQL through ExeSQL, then calls the matching Sync…2Memory method. That method
 * drops the same ids from the cached list and re-adds only the rows not flagged deleted. Goods
 * work differently: SaveGoods also writes unit names, then SyncGoods2Memory rereads the whole
 * Goods table, applies menu prices and rebuilds the effective and PLU lists. SaveGoods looks units
 * up in the cached GoodsUnits list, so that list must already be loaded when it runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using belbebex.pos.model.cashierdb;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.data;
using belbebex.wpos.App.Components.PosTrade;
using System.Data;
using belbebex.pos.goods.models;

namespace belbebex.wpos.App.Components.PosWeb
{
    public partial class PosWebBC
    {
        /// <summary>
        /// 将本地下载的商品打包数据保存到内存中
        /// </summary>
        /// <param name="ggList"></param>
        void SyncGroupGoods2Memory(List<PackageGroupGoods> ggList)
        {
            // The first sync creates the cached list. Later syncs merge into it by id.
            if (CurrUserLogin.CurrReadAllOpt.GoodsInfo.PackageGroupGoodses != null)
            {
                var ids = ggList.Select(x => x.id).ToArray();
                // Every incoming id is removed first, deleted or not, so an updated row replaces
                // its old entry and a soft-deleted row simply disappears. For example, incoming 5
                // (live) and 6 (deleted) against a cache holding 5 and 6 leave only the new 5.
                CurrUserLogin.CurrReadAllOpt.GoodsInfo.PackageGroupGoodses.RemoveAll(x => ids.Contains(x.id));
                CurrUserLogin.CurrReadAllOpt.GoodsInfo.PackageGroupGoodses.AddRange(ggList.Where(x => !x.isdeleted));
            }
            else
            {
                CurrUserLogin.CurrReadAllOpt.GoodsInfo.PackageGroupGoodses = new List<PackageGroupGoods>(ggList.Where(x => !x.isdeleted));
            }
        }

        /// <summary>
        /// 将下载的计量单位保存到本地内存
        /// </summary>
        /// <param name="dataList"></param>
        void SyncGoodsUnits2Memory(List<GoodsUnit> dataList)
        {
            if (CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsUnits != null)
            {
                var ids = dataList.Select(x => x.id).ToArray();
                CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsUnits.RemoveAll(x => ids.Contains(x.id));
                CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsUnits.AddRange(dataList.Where(x => !x.isdeleted));
            }
            else
            {
                CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsUnits = new List<GoodsUnit>(dataList.Where(x => !x.isdeleted));
            }
        }

        /// <summary>
        /// 将下载的计量单位保存到本地
        /// </summary>
        internal void SaveGoodsUnits(List<GoodsUnit> list)
        {
            // Each call replaces _syncGoodsUnit with a new list holding this batch's items.
            this._syncGoodsUnit = new List<GoodsUnit>();
            this._syncGoodsUnit.AddRange(list);
            //先删除表内的数据
            var ids = list.Select(x => x.id).ToArray();
            // Deleting and then inserting acts as an upsert. Rows flagged deleted are still
            // written to the table; only the memory sync filters them out.
            this.DeleteByIds(ids, "GoodsUnit");
            // The batch SQL comes back as a list of statement strings, which ExeSQL runs in order.
            var insertSQL = CashierDataHelper.GetBatchInsertSQL(list);
            ExeSQL(insertSQL);
            //同步数据到内存
            SyncGoodsUnits2Memory(list);
        }

        /// <summary>
        /// 将商品规格保存到本地内存
        /// </summary>
        /// <param name="gsrList"></param>
        void SyncGoodsSpec2Memory(List<GoodsSpec> gsrList)
        {
            if (CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsSpecs != null)
            {
                var ids = gsrList.Select(x => x.id).ToArray();
                CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsSpecs.RemoveAll(x => ids.Contains(x.id));
                CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsSpecs.AddRange(gsrList.Where(x => x.isdeleted == false));
            }
            else
            {
                CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsSpecs = new List<GoodsSpec>(gsrList.Where(x => x.isdeleted == false));
            }
        }

        /// <summary>
        /// 将商品规格保存到本地
        /// </summary>
        internal void SaveGoodsSpec2Local(List<GoodsSpec> list)
        {
            //先删除表内的数据
            var ids = list.Select(x => x.id).ToArray();
            // The same delete-then-insert upsert as for units.
            this.DeleteByIds(ids, "GoodsSpec");
            var insertSQL = CashierDataHelper.GetBatchInsertSQL(list);
            ExeSQL(insertSQL);
            //同步数据到内存
            SyncGoodsSpec2Memory(list);

        }




        /// <summary>
        /// The same merge as the other caches, but this type's deleted flag is isDeleted.
        /// </summary>
        void SyncGoodsBarCodeR2Memory(List<GoodsBarCodeR> gbcrList)
        {
            if (CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsBarCodeR != null)
            {
                var ids = gbcrList.Select(x => x.id).ToArray();
                CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsBarCodeR.RemoveAll(x => ids.Contains(x.id));
                CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsBarCodeR.AddRange(gbcrList.Where(x => x.isDeleted == false));
            }
            else
            {
                CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsBarCodeR = new List<GoodsBarCodeR>(gbcrList.Where(x => x.isDeleted == false));
            }
        }

        /// <summary>
        /// 将商品条码保存到本地
        /// </summary>
        internal void SaveGoodsBarCodeR(List<GoodsBarCodeR> list)
        {
            //先删除表内的数据
            var ids = list.Select(x => x.id).ToArray();
            // The same delete-then-insert upsert as for units.
            this.DeleteByIds(ids, "GoodsBarCodeR");
            var insertSQL = CashierDataHelper.GetBatchInsertSQL(list);
            ExeSQL(insertSQL);
            //同步数据到内存
            SyncGoodsBarCodeR2Memory(list);

        }


        //-同步商品信息
        /// <summary>
        /// 将本地保存的商品数据保存到内存中，1、内存中商品数据；2、有效期商品
        /// </summary>
        void SyncGoods2Memory()
        {
            IDbConnection dbcon = null;
            // Each call opens its own connection, and the finally block disposes it.
            dbcon = ReadAllOpt.GetConnectionNew();
            try
            {
                using (CashierDataContext context = new CashierDataContext(dbcon))
                {
                    if (context.Connection.State == ConnectionState.Closed)
                    {
                        context.Connection.Open();
                    }

                    var oo = context.GetTable<Item>();

                    // allGoods is still an unexecuted query, so every ToList or ToArray below
                    // reads the Goods table again.
                    var allGoods = from x in oo select x;


                    // Only goods that are not deleted and have goodsstatus 0 go into the cache.
                    var gList = allGoods.Where(x => !x.isdeleted && x.goodsstatus == 0).ToList();
                    if (CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses != null)
                    {
                        // The ids come from the whole table, inactive and deleted rows included,
                        // so those rows leave the cache and are not added back.
                        var ids = allGoods.Select(x => x.id).ToArray();
                        CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.RemoveAll(x => ids.Contains(x.id));
                        CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.AddRange(gList);
                    }
                    else
                    {
                        CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses = new List<Item>(gList);
                    }

                    //根据菜单设置商品价格
                    if (CurrUserLogin.CurrReadAllOpt.MenuId > 0)
                    {
                        // With no EffectPosMenu, prices stay untouched, but the effective list is
                        // still built below.
                        bool isCustomPrice = false;
                        if (CurrUserLogin.CurrReadAllOpt.EffectPosMenu != null)
                        {
                            isCustomPrice = (CurrUserLogin.CurrReadAllOpt.EffectPosMenu.isCustomPrice == 1);
                        }

                        if (isCustomPrice)
                        {

                            var dd = from a in gList
                                     join b in CurrUserLogin.CurrReadAllOpt.PosMenuGoodses on a.id equals b.goodsid
                                     select new { a, b };

                            // Only pairs where at least one of the six prices differs get
                            // overwritten here.
                            var newGoodsList = (from x in dd where (x.a.saleprice != x.b.saleprice || x.a.memPrice3 != x.b.vipPrice3 || x.a.memprice2 != x.b.vipprice2 || x.a.memprice != x.b.vipprice || x.a.memPrice4 != x.b.vipPrice4 || x.a.memPrice5 != x.b.vipPrice5) select x).ToList();
                            // Item is a class, so these writes change the same instances already
                            // placed in Goodses. The cached goods therefore carry the menu prices
                            // too.
                            newGoodsList.ForEach(x =>
                            {
                                // saleprice, vipprice and vipprice2 are copied only when set,
                                // while vipPrice3 to vipPrice5 are copied unconditionally.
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

                        // Only active goods that appear on the menu reach the effective list. For
                        // example, active goods 1 and 2 with menu entries for 1 and 3 yield just
                        // item 1.
                        var hasModifyGoodsList = (from x in (from a in gList
                                                             join b in CurrUserLogin.CurrReadAllOpt.PosMenuGoodses on a.id equals b.goodsid
                                                             select new { a, b }) select x).ToList();
                        // When no active goods are on the menu, GoodsesEffective keeps its
                        // previous contents.
                        if (hasModifyGoodsList.Count > 0)
                        {
                            if (isCustomPrice)
                            {
                                // This pass applies the same overwrite to every matched pair,
                                // whether or not its prices differed.
                                hasModifyGoodsList.ForEach(x =>
                                {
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

                            var modifyGoodsList = hasModifyGoodsList.Select(x => x.a).ToList();
                            if (CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsesEffective != null)
                            {
                                // As with Goodses, ids from the whole table are removed before the
                                // menu goods are added.
                                var ids = allGoods.Select(x => x.id).ToArray();
                                CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsesEffective.RemoveAll(x => ids.Contains(x.id));
                                CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsesEffective.AddRange(modifyGoodsList);
                            }
                            else
                            {
                                CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsesEffective = new List<Item>(modifyGoodsList);
                            }
                        }
                    }


                    // Rebuilt in full from the effective list on every call, or from the goods
                    // list while no effective list is loaded. Items whose weighplu is "0" are left
                    // out.
                    CurrUserLogin.CurrReadAllOpt.GoodsInfo.PLUGoodses = (CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsesEffective ?? CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses).Where(x => x.weighplu != "0").ToList();
                    // Marks the cashier goods cache for rebuilding, now that the lists have
                    // changed.
                    CurrUserLogin.GetInstance().AutoUpdateModelInfo.IsNeedReCacheCashierGoods = true;
                }
            }
            finally
            {
                // The connection is disposed even when a query throws.
                if (dbcon != null)
                {
                    dbcon.Dispose();
                }
            }
        }


        /// <summary>
        /// 保存商品到本地内存
        /// <para>:下载全部商品不能调用此方法</para>
        /// </summary>
        /// <param name="list"></param>
        internal void SaveGoods(List<Item> list)
        {
            //先删除表内的数据
            var ids = list.Select(x => x.id).ToArray();
            // Rows are deleted before the insert statements are generated, so the inserts cannot
            // collide with the old rows.
            this.DeleteByIds(ids, "Goods");
            var insertSQL = CashierDataHelper.GetBatchInsertSQL(list);

            //清理计价单位数据 begin
            StringBuilder sqlUpdate_GoodsUnitName = new StringBuilder();
            int executeUdptaeCount = 0;
            foreach (var item in list)
            {
                string unitName = "";
                // Find on a null GoodsUnits list would throw, which is why units must be loaded
                // first.
                var unit = CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsUnits.Find(x => x.id == item.goodsunitid);
                if (unit != null)
                {
                    unitName = unit.goodsunitname;
                }
                else
                {
                    unitName = item.goodsunitname;//当本地缓存的计价信息有错误时，使用商品表中最后一次保存的值
                }

                // Single quotes are doubled so the name stays inside the SQL string literal.
                string safeUnitName = unitName == null ? null : unitName.Replace("'", "''");
                // string.Format turns a null name into an empty string, so a missing name is
                // stored as ''. Each statement starts with a semicolon, so the lines in one chunk
                // form separate statements.
                sqlUpdate_GoodsUnitName.AppendLine(string.Format(";UPDATE Goods SET goods_unit_name = '{0}' where id = {1}", safeUnitName, item.id));
                executeUdptaeCount++;

                // Updates are grouped into strings of 500 statements each. For example, 1203 goods
                // give chunks of 500, 500 and 203.
                if (executeUdptaeCount == 500)
                {
                    insertSQL.Add(sqlUpdate_GoodsUnitName.ToString());
                    executeUdptaeCount = 0;
                    sqlUpdate_GoodsUnitName.Clear();
                }
            }

            // Appends the final partial chunk. These strings follow the insert statements in the
            // list, so the updates run after the rows exist.
            if (!string.IsNullOrEmpty(sqlUpdate_GoodsUnitName.ToString()))
            {
                insertSQL.Add(sqlUpdate_GoodsUnitName.ToString());
                sqlUpdate_GoodsUnitName.Clear();
            }
            //清理计价单位数据 end

            ExeSQL(insertSQL);

            // Rereads the whole table instead of merging only this batch.
            SyncGoods2Memory();
        }

        void ExeSQL(List<string> sql)
        {
            // The shared lock serializes all writes made through this method.
            lock (ReadAllOpt._dbLock)
            {
                IDbConnection dbcon = null;
                dbcon = ReadAllOpt.GetConnectionNew();
                try
                {
                    using (CashierDataContext context = new CashierDataContext(dbcon))
                    {
                        if (context.Connection.State == ConnectionState.Closed)
                        {
                            context.Connection.Open();
                        }

                        // Statements run one at a time in list order. If one throws, the loop
                        // stops: earlier statements stay applied and later ones never run.
                        foreach (var s in sql)
                        {
                            context.ExecuteCommand(s);
                        }
                    }
                }
                finally
                {
                    if (dbcon != null)
                    {
                        dbcon.Dispose();
                    }
                }
            }
        }


        /// <summary>
        /// 根据ID删除数据
        /// </summary>
        /// <param name="ids">ID数组</param>
        /// <param name="tableName">表名</param>
        void DeleteByIds(int[] ids, string tableName)
        {
            // A null array does nothing. An empty array skips the chunking and goes straight to
            // ExeBatchDelete.
            if (ids == null)
            {
                return;
            }

            // Larger arrays are deleted in chunks of at most 999 ids. For example, 2000 ids give
            // chunks of 999, 999 and 2.
            if (ids.Length > 999)
            {
                int page = 0;
                List<int> subIds = null;
                while (true)
                {
                    subIds = ids.Skip(page * 999).Take(999).ToList();

                    if (subIds.Count == 0)
                    {
                        break;
                    }

                    this.ExeBatchDelete(subIds.ToArray(), tableName);
                    // A short chunk must be the last one. An exact multiple, such as 1998 ids,
                    // instead ends when the next chunk comes back empty.
                    if (subIds.Count != 999)
                    {
                        break;
                    }

                    page++;
                }
            }
            else
            {
                this.ExeBatchDelete(ids, tableName);
            }
        }
    }
}
