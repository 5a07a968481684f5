/*
 * Serves one shared instance that reads categories, goods, packages and frequently sold items from
 * the cashier database, opening a fresh connection through ReadAllOpt.GetConnectionNew for each
 * call. The three category readers load every non-deleted category into memory and filter it or
 * walk its parent links there. They order the result by neworderid, then by id, with a
 * CustomGoodsSortComparer built from the "GoodsOrderingRules" option. SavePosOpt writes under
 * ReadAllOpt._dbLock, the lock StartService holds while editing print settings.
 */
using belbebex.wpos.App.Components.PosTrade;
using System;
using System.Collections.Generic;
using System.Linq;
using belbebex.pos.model.cashierdb;
using belbebex.pos.model.cashierdb.table;
using belbebex.wpos.Service.melnolia.Helpers;
using belbebex.pos.goods.models;

namespace belbebex.wpos.Service.melnolia.ReadDbService
{
    public class BasicDataService
    {
        private static BasicDataService _singleton = new BasicDataService();
        private BasicDataService() { }

        public static BasicDataService GetInstance()
        {
            return _singleton;
        }

        public static BasicDataService Instance
        {
            get { return _singleton; }
        }

        /// <summary>
        /// 加载所有的大类
        /// </summary>
        /// <returns></returns>
        public List<Category> ReadCategories(int[] ids)
        {
            try
            {
                using (var conn = ReadAllOpt.GetConnectionNew())
                using (var cdb = new CashierDataContext(conn))
                {
                    var customGoodsSortComparer = new CustomGoodsSortComparer(cdb.PosOpt.FirstOrDefault(item => item.OptName == "GoodsOrderingRules"));
                    // Keeps the requested ids plus any category whose trimmed name is "套餐" or
                    // "组合商品", whatever ids holds. With rule 0 the id tie-break treats all ids as
                    // equal, and because OrderBy is stable those ties keep the order in which rows
                    // were loaded.
                    return cdb.Category.Where(p => p.isdeleted == false).ToList().Where(x => ids.Contains(x.id) || x.catname.Trim() == "套餐" || x.catname.Trim() == "组合商品").OrderBy(item => item.neworderid, customGoodsSortComparer).ThenBy(x => x.id, customGoodsSortComparer).ToList();
                }
            }
            catch (Exception e)
            {
                // Any failure returns null instead of a list, including a null ids array or a null
                // catname on a row outside ids.
                return null;
            }
        }

        public List<Category> ReadFirstCategoriesBySecondIds(int[] ids, int Highlimit = 100)
        {
            try
            {
                using (var conn = ReadAllOpt.GetConnectionNew())
                using (var cdb = new CashierDataContext(conn))
                {
                    var customGoodsSortComparer = new CustomGoodsSortComparer(cdb.PosOpt.FirstOrDefault(item => item.OptName == "GoodsOrderingRules"));
                    var allCategories = cdb.Category.Where(p => p.isdeleted == false).ToList();
                    var firstCateIds = new int[0];
                    var level = 1;
                    // Climbs one level per pass: parents of the current ids with parentid -1 are
                    // collected as top-level, and the rest become the next ids. Example: with
                    // 30→20→10→-1 and ids {30}, the first pass finds parent 20 and sets ids to
                    // {20}. The second finds 10, collects it and empties ids, so the result is
                    // {10}. A given id that is already top-level adds nothing, because only its
                    // parent is looked up.
                    while (ids.Length > 0) //如果查询得到的父小类还有子类，重复查询得到父小类的父小类
                    {
                        var parentIds = allCategories.Where(x => ids.Contains(x.id) && x.categorytype == 0).Select(x => x.parentid).Distinct().ToArray();
                        var firstCateId = allCategories.Where(x => parentIds.Contains(x.id) && x.categorytype == 0 && x.parentid == -1).Select(x => x.id).Distinct().ToArray();
                        ids = allCategories.Where(x => parentIds.Contains(x.id) && x.categorytype == 0 && x.parentid != -1).Select(x => x.id).Distinct().ToArray();
                        firstCateIds = firstCateIds.Union(firstCateId).ToArray();
                        level++;
                        // After Highlimit passes the walk stops and adds the still-pending
                        // non-top-level ids, so a parent cycle ends the loop.
                        if (level > Highlimit)
                        {
                            firstCateIds = firstCateIds.Union(ids).ToArray();
                            break;
                        }
                    }
                    //根据排序
                    return allCategories.Where(x => firstCateIds.Contains(x.id) && x.categorytype == 0).OrderBy(item => item.neworderid, customGoodsSortComparer).ThenBy(x => x.id, customGoodsSortComparer).ToList();

                }
            }
            catch (Exception e)
            {
                return null;
            }
        }


        /// <summary>
        /// Descends from category id to the leaf categories at any depth below it and returns those
        /// of categorytype 0. Unlike the two readers above, it lets exceptions reach the caller.
        /// </summary>
        public List<Category> ReadSecondCategoriesByFirstIds(int id, int Highlimit = 100)
        {
            using (var conn = ReadAllOpt.GetConnectionNew())
            using (var cdb = new CashierDataContext(conn))
            {
                var customGoodsSortComparer = new CustomGoodsSortComparer(cdb.PosOpt.FirstOrDefault(item => item.OptName == "GoodsOrderingRules"));

                var allCategories = cdb.Category.Where(p => p.isdeleted == false).ToList();
                var lastCateIds = new int[0];
                int level = 1;
                var childIds = allCategories.Where(x => x.parentid == id).Select(x => x.id).Distinct().ToArray();
                var t = childIds;
                // haveChildIds starts as the grandchildren of id. Children that appear as a
                // grandchild's parent are inner nodes, and the rest are leaves. Example: id 1 has
                // children {2,3} and 3→4, so the grandchildren are {4}, the inner node is {3} and
                // the leaves are {2}. The loop then finds that 4 has no children and adds it,
                // giving {2,4}.
                var haveChildIds = allCategories.Where(x => childIds.Contains(x.parentid)).Select(x => x.id).Distinct().ToArray();
                var tmpparentid = allCategories.Where(x => haveChildIds.Contains(x.id)).Select(x => x.parentid).ToArray().Distinct();
                var h = t.Where(x => !tmpparentid.Contains(x)).ToArray();
                lastCateIds = lastCateIds.Union(h).ToArray();
                while (haveChildIds.Length > 0) //如果查询得到的父小类还有子类，重复查询得到父小类的父小类
                {
                    var ar = haveChildIds;
                    haveChildIds = allCategories.Where(x => haveChildIds.Contains(x.parentid)).Select(x => x.id).Distinct().ToArray();
                    var tmpparentid1 = allCategories.Where(x => haveChildIds.Contains(x.id)).Select(x => x.parentid).ToArray().Distinct();

                    var k = ar.Where(x => !tmpparentid1.Contains(x)).ToArray();
                    lastCateIds = lastCateIds.Union(k).ToArray();
                    level++;
                    // Past Highlimit levels the unexpanded level is added as if it were leaves.
                    if (level > Highlimit)
                    {
                        lastCateIds = lastCateIds.Union(haveChildIds).ToArray();
                        break;
                    }
                }
                return allCategories.Where(x => lastCateIds.Contains(x.id) && x.categorytype == 0).OrderBy(item => item.neworderid, customGoodsSortComparer).ThenBy(x => x.id, customGoodsSortComparer).ToList();

            }
        }

        /// <summary>
        /// Updates the named option or inserts it with Ftype "0". The write runs one at a time with
        /// other code that holds ReadAllOpt._dbLock.
        /// </summary>
        public void SavePosOpt(string key, string value)
        {
            lock (ReadAllOpt._dbLock)
            {
                using (var conn = ReadAllOpt.GetConnectionNew())
                using (var cdb = new CashierDataContext(conn))
                {
                    var item = cdb.PosOpt.Where(x => x.OptName == key).FirstOrDefault();
                    if (item == null)
                    {
                        item = new PosOpt() { Ftype = "0", OptName = key, OptValue = value };
                        cdb.PosOpt.InsertOnSubmit(item);
                    }
                    else
                    {
                        item.OptValue = value;
                    }
                    cdb.SubmitChanges();
                }
            }
        }

        public List<Item> ReadGoodsStatus_1()
        {
            using (var conn = ReadAllOpt.GetConnectionNew())
            using (var cdb = new CashierDataContext(conn))
            {
                // Returns only non-deleted goods with goodsstatus 1 whose isstore converts to
                // true.
                return cdb.GetTable<Item>().Where(x => x.isdeleted == false && x.goodsstatus == 1 && Convert.ToBoolean(x.isstore)).ToList();
            }
        }

        public List<pos.model.cashierdb.table.Package> ReadPackageStatus_1()
        {
            using (var conn = ReadAllOpt.GetConnectionNew())
            using (var cdb = new CashierDataContext(conn))
            {
                return cdb.Package.Where(x => x.isdeleted == false && x.packagestatus == 1).ToList();
            }
        }

        /// <summary>
        /// 获取常买商品
        /// </summary>
        /// <returns></returns>
        public List<GoodsFrequentlySold> ReadGoodsFrequently()
        {
            using (var conn = ReadAllOpt.GetConnectionNew())
            using (var cdb = new CashierDataContext(conn))
            {
                return cdb.GoodsFrequentlySold.ToList();
            }
        }
    }
}
