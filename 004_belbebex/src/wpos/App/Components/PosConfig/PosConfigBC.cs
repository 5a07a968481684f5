/*
 * Reads and writes the till's stored configuration in the cashier database: named option rows,
 * JSON config packages, print plans with their goods links and label tag layouts, plus some stock,
 * goods, package, card-history and branch fields. Most writers take the static ReadAllOpt._dbLock,
 * open a new connection and CashierDataContext per call, submit, and log and swallow exceptions.
 * Failure therefore reaches callers only as null, an empty list, false or nothing at all. The
 * print-link methods also edit the cached PrintPlan lists on CurrUserLogin.CurrReadAllOpt so those
 * lists track the table. getAllParameterConfig exports the whole setup, device settings included,
 * as one JSON object, and setAllParameterConfig restores it inside one transaction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;
using DbLinq.Data.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using log4net;
using belbebex.pos.model.orderdb;
using belbebex.pos.model.cashierdb;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.constant;
using belbebex.pos.context;
using belbebex.pos.goods.models;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.pos.configuration;
using PosPrintModel = belbebex.wpos.App.Components.PosPrintUtil.PosPrintModel;

namespace belbebex.wpos.App.Components.PosConfig
{
    using belbebex.pos.@extension;
    using PosConfig = belbebex.pos.model.cashierdb.table.PosConfig;

    /// <summary>
    /// 后台静态配置信息
    /// </summary>
    public class PosConfigBC
    {


        /// <summary>
        /// Static and shared by every instance. The catch blocks below report through it, and those
        /// methods hand back defaults instead of rethrowing. This log is therefore where a
        /// maintainer finds out why a save or read silently did nothing.
        /// </summary>
        private static readonly ILog _log = LogManager.GetLogger(typeof(PosConfigBC));

        /// <summary>
        /// 根据大类，获取商品下面所有小类
        /// </summary>
        /// <param name="smallBigId"></param>
        /// <returns></returns>
        public List<Category> ReadSmall(int smallBigId)
        {
            // Works purely on the goods and category lists already cached in
            // CurrReadAllOpt.GoodsInfo and issues no query. The inner join keeps only
            // subcategories of smallBigId that are not deleted and hold at least one goods item.
            // It yields a category once per goods item, and Distinct collapses the repeats.
            // Example: under parent 3, category A with two goods and category B with none gives
            // [A]. The catcode ordering survives only as a tie-break, because Distinct keeps
            // first-seen order and the final OrderBy on neworderid is stable.
            var list = (from a in CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses
                        join b in CurrUserLogin.CurrReadAllOpt.GoodsInfo.Categories
                        on a.catid equals b.id
                        where b.parentid == smallBigId && !b.isdeleted
                        orderby b.catcode
                        select b).ToList().Distinct().OrderBy(p => p.neworderid).ToList();
            return list;
        }

        /// <summary>
        /// 根据选取小类，获取商品下面所有小类
        /// </summary>
        /// <param name="categories"></param>
        /// <returns></returns>
        public List<Category> SelectChild(List<Category> categories)
        {
            // Gathers the children of every category passed in, one tree level per call. It uses
            // ReadSmall, so only categories that hold goods are seen. An empty input list yields
            // an empty result at once.
            List<Category> lists = new List<Category>();
            foreach (var item in categories)
            {
                var ll = ReadSmall(item.id);
                lists.AddRange(ll);
            }
            if (lists.Count > 0)
            {
                // Recursion goes one level deeper, and if that level has anything, its result
                // replaces this one. The method therefore returns only the deepest non-empty level
                // reached, not the union of all levels. Example: from [top], the children are [x,
                // y], x has child z and y has none. The call on [x, y] finds [z], the call on [z]
                // finds nothing and returns [], so [z] is returned all the way up and y is not in
                // it. It stops only when a level has no children, so the parentid links must not
                // form a loop.
                var list = SelectChild(lists);
                if (list.Count > 0)
                {
                    return list.OrderBy(p => p.neworderid).ToList();
                }
                return lists.OrderBy(p => p.neworderid).ToList();
            }
            return lists.OrderBy(p => p.neworderid).ToList();
        }
        /// <summary>
        /// 商品库存
        /// </summary>
        /// <param name="ddd"></param>
        /// <param name="id"></param>
        public PosStackSell SaveStock(decimal ddd, int id)
        {
            // The static ReadAllOpt._dbLock is held for the whole database round trip, and the
            // other writers here take the same lock, so no two of them submit at once. Each call
            // builds its own connection through GetConnectionNew and its own CashierDataContext.
            // The using blocks dispose both, including on the early return inside.
            lock (ReadAllOpt._dbLock)
            {
                try
                {
                    using (var conn = ReadAllOpt.GetConnectionNew())
                    {
                        using (CashierDataContext dataContext = new CashierDataContext(conn))
                        {
                            // GetConnectionNew may hand back a connection that is already open, so
                            // it is opened only when closed. The same guard recurs in each method
                            // here that opens a context.
                            if (dataContext.Connection.State == ConnectionState.Closed)
                            {
                                dataContext.Connection.Open();
                            }
                            // Always inserts a new stock row rather than updating one. Quantity is
                            // the passed amount, nothing is locked, localid is a fresh GUID
                            // string, and created is today's local date as eight digits: year,
                            // month, day. The created string and the goods id are what the
                            // PosStackSell overload of SaveStock uses later to find the row again.
                            PosStackSell goods = new PosStackSell();
                            goods.goodsid = id;
                            goods.quantity = ddd;
                            goods.lockquantity = 0;
                            goods.localid = Guid.NewGuid().ToString();
                            goods.created = DateTime.Now.ToString("yyyyMMdd");
                            dataContext.PosStackSell.InsertOnSubmit(goods);
                            dataContext.SubmitChanges();
                            return goods;
                        }
                    }

                }
                catch (Exception er)
                {
                    _log.Error("SaveStock 执行异常", er);
                    // On any failure a new, unsaved PosStackSell is returned instead of null. A
                    // non-null result therefore does not prove the insert happened; only the log
                    // shows the error.
                    return new PosStackSell();
                }
            }
        }
        /// <summary>
        /// 商品库存
        /// </summary>
        /// <param name="ppp"></param>
        public void DeleteStock(PosStackSell ppp)
        {
            lock (ReadAllOpt._dbLock)
            {
                try
                {
                    using (var conn = ReadAllOpt.GetConnectionNew())
                    {
                        using (CashierDataContext dataContext = new CashierDataContext(conn))
                        {
                            if (dataContext.Connection.State == ConnectionState.Closed)
                            {
                                dataContext.Connection.Open();
                            }
                            // The row is matched by localid alone, the GUID assigned when
                            // SaveStock created it. When no row matches, nothing is deleted and
                            // nothing is reported.
                            var goods = dataContext.PosStackSell.Where(rr => rr.localid == ppp.localid).FirstOrDefault();
                            if (goods != null)
                            {
                                dataContext.PosStackSell.DeleteOnSubmit(goods);
                                dataContext.SubmitChanges();
                            }
                        }
                    }

                }
                catch (Exception er)
                {
                    _log.Error("DeleteStock 执行异常", er);
                }
            }
        }
        /// <summary>
        /// 商品库存
        /// </summary>
        /// <param name="ppp"></param>
        public void SaveStock(PosStackSell ppp)
        {
            lock (ReadAllOpt._dbLock)
            {
                try
                {
                    using (var conn = ReadAllOpt.GetConnectionNew())
                    {
                        using (CashierDataContext dataContext = new CashierDataContext(conn))
                        {
                            if (dataContext.Connection.State == ConnectionState.Closed)
                            {
                                dataContext.Connection.Open();
                            }
                            // Runs immediately as a command, with the {0}, {1} and {2} slots
                            // filled from the arguments, outside change tracking. It sets the
                            // quantity on every Pos_Stack_Sell row whose created day string and
                            // goods_id match. Two rows inserted for the same goods on the same day
                            // therefore both receive the new value; localid plays no part.
                            dataContext.ExecuteCommand("update Pos_Stack_Sell set quantity={0} where created={1} and goods_id={2}", ppp.quantity, ppp.created, ppp.goodsid);
                            dataContext.SubmitChanges();
                        }
                    }

                }
                catch (Exception er)
                {
                    _log.Error("SavePosOptPrm 执行异常", er);
                }
            }
        }
        /// <summary>
        /// 保存打印配置
        /// </summary>
        /// <param name="posPrintTagSizes"></param>
        /// <param name="posPrintPlan"></param>
        public void SaveTagConfig(List<PosPrintModel.PosPrintTagSize> posPrintTagSizes, PosPrintPlan posPrintPlan)
        {
            lock (ReadAllOpt._dbLock)
            {
                try
                {
                    using (var conn = ReadAllOpt.GetConnectionNew())
                    {
                        using (CashierDataContext dataContext = new CashierDataContext(conn))
                        {
                            if (dataContext.Connection.State == ConnectionState.Closed)
                            {
                                dataContext.Connection.Open();
                            }
                            //先删除
                            var lists = dataContext.PosPrintTagConfig.Where(oo => oo.printplanid == posPrintPlan.localid).ToList();
                            // The plan's existing tag rows are deleted and submitted first, so the
                            // list passed in fully replaces them, and an empty list leaves the
                            // plan with no tags. A null list throws in the loop below after this
                            // delete has gone through. In that case the plan ends with no tag rows
                            // and the exception is only logged.
                            if (lists != null && lists.Count > 0)
                            {
                                dataContext.PosPrintTagConfig.DeleteAllOnSubmit(lists);
                                dataContext.SubmitChanges();
                            }
                            List<PosPrintTagConfig> posPrintTagConfig = new List<PosPrintTagConfig>();
                            foreach (PosPrintModel.PosPrintTagSize posPrintTagSize in posPrintTagSizes)
                            {
                                // Each tag size becomes one row tied to the plan's localid. Only
                                // the left and top distances are converted from pixels to
                                // millimetres through DataConvert; ScaleX and ScaleY go into
                                // widthM and heightM as given. The row keeps the tag's RowId as
                                // its localid, which is the key the export and restore carry for
                                // tag rows.
                                PosPrintTagConfig posPrintTagConfig_1 = new PosPrintTagConfig()
                                {
                                    printplanid = posPrintPlan.localid,
                                    autoTxt = posPrintTagSize.Text,
                                    barCode = posPrintTagSize.BarCode,
                                    heightM = posPrintTagSize.ScaleY,
                                    isBold = posPrintTagSize.IsBold,
                                    isdeleted = false,
                                    leftDistance = DataConvert.PixelToMillimetersWidth(posPrintTagSize.LeftDistance),
                                    localid = posPrintTagSize.RowId,
                                    name = posPrintTagSize.Name,
                                    size = posPrintTagSize.FontSize,
                                    isshowlblname = posPrintTagSize.IsLblNameShow,
                                    topDistance = DataConvert.PixelToMillimetersHeight(posPrintTagSize.TopDistance),
                                    widthM = posPrintTagSize.ScaleX,
                                    isBargraph = posPrintTagSize.IsBargraph,
                                    rowCnt = posPrintTagSize.RowCnt
                                };
                                posPrintTagConfig.Add(posPrintTagConfig_1);
                            }
                            // All new rows go in a single submit. That submit and the earlier
                            // delete are separate, with no transaction around the two.
                            dataContext.PosPrintTagConfig.InsertAllOnSubmit(posPrintTagConfig);
                            dataContext.SubmitChanges();

                        }
                    }

                }
                catch (Exception er)
                {
                    _log.Error("SavePosOptPrm 执行异常", er);
                }
            }
        }
        /// <summary>
        /// 获取标签打印配置
        /// </summary>
        /// <param name="localid"></param>
        public List<PosPrintTagConfig> CheckTagConfig(string localid)
        {
            try
            {
                using (var conn = ReadAllOpt.GetConnectionNew())
                {
                    using (CashierDataContext dataContext = new CashierDataContext(conn))
                    {
                        if (dataContext.Connection.State == ConnectionState.Closed)
                        {
                            dataContext.Connection.Open();
                        }
                        // Reads without taking ReadAllOpt._dbLock. Returns null both when the plan
                        // has no tag rows and when the query fails, never an empty list, so
                        // callers need a null check rather than a Count check.
                        var lists = dataContext.PosPrintTagConfig.Where(oo => oo.printplanid == localid).ToList();
                        if (lists != null && lists.Count > 0)
                        {
                            return lists;
                        }
                        return null;
                    }
                }

            }
            catch (Exception er)
            {
                _log.Error("CheckTagConfig 执行异常", er);
                return null;
            }
        }
        /// <summary>
        /// 保存打印分类配置
        /// </summary>
        /// <param name="posConfig"></param>
        public void SavePosConfig(string posConfig, string packageName = "printconfig.pos")
        {
            lock (ReadAllOpt._dbLock)
            {
                try
                {
                    using (var conn = ReadAllOpt.GetConnectionNew())
                    {
                        using (CashierDataContext dataContext = new CashierDataContext(conn))
                        {
                            if (dataContext.Connection.State == ConnectionState.Closed)
                            {
                                dataContext.Connection.Open();
                            }
                            // Picks the newest live row for the package, by highest id, and
                            // overwrites only its config text; older rows with the same package
                            // name are left untouched. Example: if rows with id 1 and id 4 for
                            // printconfig.pos are both live, row 4 receives the new text.
                            var config = dataContext.PosConfig.Where(oo => oo.packagename == packageName && !Convert.ToBoolean(oo.isdeleted)).OrderByDescending(oo => oo.id).FirstOrDefault();
                            if (config != null)
                            {
                                config.config = posConfig;
                                dataContext.SubmitChanges();
                            }
                            else
                            {
                                // When no live row exists, a new one is inserted with a fresh GUID
                                // localid and an explicit id of 1, whatever ids other packages
                                // already hold.
                                config = new PosConfig();
                                config.localid = Guid.NewGuid().ToString();
                                config.id = 1;
                                config.isdeleted = false;
                                config.config = posConfig;
                                config.packagename = packageName;
                                dataContext.PosConfig.InsertOnSubmit(config);
                                dataContext.SubmitChanges();
                            }
                        }
                    }

                }
                catch (Exception er)
                {
                    _log.Error("SavePosConfig 执行异常", er);
                }
            }
        }
        /// <summary>
        /// 保存屏幕配置
        /// </summary>
        /// <param name="posConfig"></param>
        public void SaveScreenConfig(string posConfig)
        {
            lock (ReadAllOpt._dbLock)
            {
                try
                {
                    using (var conn = ReadAllOpt.GetConnectionNew())
                    {
                        using (CashierDataContext dataContext = new CashierDataContext(conn))
                        {
                            if (dataContext.Connection.State == ConnectionState.Closed)
                            {
                                dataContext.Connection.Open();
                            }
                            // Same upsert as SavePosConfig with the package name fixed to
                            // screenconfig.pos. The newest live row is updated; otherwise a new
                            // row with id 1 is inserted.
                            var config = dataContext.PosConfig.Where(oo => oo.packagename == "screenconfig.pos" && !Convert.ToBoolean(oo.isdeleted)).OrderByDescending(oo => oo.id).FirstOrDefault();
                            if (config != null)
                            {
                                config.config = posConfig;
                                dataContext.SubmitChanges();
                            }
                            else
                            {
                                config = new PosConfig();
                                config.localid = Guid.NewGuid().ToString();
                                config.id = 1;
                                config.isdeleted = false;
                                config.config = posConfig;
                                config.packagename = "screenconfig.pos";
                                dataContext.PosConfig.InsertOnSubmit(config);
                                dataContext.SubmitChanges();
                            }
                        }
                    }

                }
                catch (Exception er)
                {
                    _log.Error("SaveScreenConfig 执行异常", er);
                }
            }
        }
        /// <summary>
        /// 保存屏幕配置
        /// </summary>
        /// <param name="packgenname"></param>
        /// <param name="posConfig"></param>
        public void SaveNetWorkScreenConfig(string packgenname, string posConfig)
        {
            lock (ReadAllOpt._dbLock)
            {
                try
                {
                    using (var conn = ReadAllOpt.GetConnectionNew())
                    {
                        using (CashierDataContext dataContext = new CashierDataContext(conn))
                        {
                            if (dataContext.Connection.State == ConnectionState.Closed)
                            {
                                dataContext.Connection.Open();
                            }
                            // Behaves exactly like SavePosConfig, but the package name comes first
                            // and has no default. The two string arguments are in the opposite
                            // order from SavePosConfig, so a swapped call stores the config text
                            // as the package name.
                            var config = dataContext.PosConfig.Where(oo => oo.packagename == packgenname && !Convert.ToBoolean(oo.isdeleted)).OrderByDescending(oo => oo.id).FirstOrDefault();
                            if (config != null)
                            {
                                config.config = posConfig;
                                dataContext.SubmitChanges();
                            }
                            else
                            {
                                config = new PosConfig();
                                config.localid = Guid.NewGuid().ToString();
                                config.id = 1;
                                config.isdeleted = false;
                                config.config = posConfig;
                                config.packagename = packgenname;
                                dataContext.PosConfig.InsertOnSubmit(config);
                                dataContext.SubmitChanges();
                            }
                        }
                    }

                }
                catch (Exception er)
                {
                    _log.Error("SaveNetWorkScreenConfig 执行异常", er);
                }
            }
        }

        /// <summary>
        /// 获取商品单位
        /// </summary>
        /// <param name="unitId"></param>
        /// <returns></returns>
        public GoodsUnit GetGoodsUnitById(int unitId)
        {
            try
            {
                using (var conn = ReadAllOpt.GetConnectionNew())
                {
                    using (CashierDataContext dataContext = new CashierDataContext(conn))
                    {
                        if (dataContext.Connection.State == ConnectionState.Closed)
                        {
                            dataContext.Connection.Open();
                        }
                        // Lock-free read that returns the first GoodsUnit with that id. It returns
                        // null both when none exists and when the query throws.
                        return dataContext.GoodsUnit.Where(oo => oo.id == unitId).FirstOrDefault();
                    }
                }

            }
            catch (Exception er)
            {
                _log.Error("GetGoodsUnitById 执行异常", er);
                return null;
            }
        }
        /// <summary>
        /// 获取分类
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        public Category GetCategoryById(int p)
        {
            try
            {
                using (var conn = ReadAllOpt.GetConnectionNew())
                {
                    using (CashierDataContext dataContext = new CashierDataContext(conn))
                    {
                        if (dataContext.Connection.State == ConnectionState.Closed)
                        {
                            dataContext.Connection.Open();
                        }
                        // Same pattern as GetGoodsUnitById: the first matching Category or null.
                        // The category's isdeleted flag is not checked, unlike in ReadSmall.
                        return dataContext.Category.Where(oo => oo.id == p).FirstOrDefault();
                    }
                }

            }
            catch (Exception er)
            {
                _log.Error("GetCategoryById 执行异常", er);
                return null;
            }
        }
        /// <summary>
        /// by goodsid
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        public List<GoodsSpec> GetGoodsSpescByGoodsId(int p)
        {
            try
            {
                using (var conn = ReadAllOpt.GetConnectionNew())
                {
                    using (CashierDataContext dataContext = new CashierDataContext(conn))
                    {
                        if (dataContext.Connection.State == ConnectionState.Closed)
                        {
                            dataContext.Connection.Open();
                        }
                        // Resolves the goods' specs through the GoodsGoodsSpecr link table. Each
                        // link row for the goods id is joined to its GoodsSpec, so a spec linked
                        // twice appears twice. Errors give an empty list, not null.
                        return (from a in dataContext.GoodsGoodsSpecr
                                join t in dataContext.GoodsSpec
                               on a.goodsspecid equals t.id
                                where a.goodsid == p
                                select t).ToList();
                    }
                }

            }
            catch (Exception er)
            {
                _log.Error("GetGoodsSpescByGoodsId 执行异常", er);
                return new List<GoodsSpec>();
            }
        }
        /// <summary>
        /// 按促销类型取未删除的促销，每条满减设置一行，带上对应商品名称
        /// </summary>
        /// <param name="promotionType">促销类型</param>
        /// <returns>出错时为空列表</returns>
        public List<Promotion> GetPromotionsListByType(int promotionType)
        {
            try
            {
                using (var conn = ReadAllOpt.GetConnectionNew())
                {
                    using (CashierDataContext dataContext = new CashierDataContext(conn))
                    {
                        if (dataContext.Connection.State == ConnectionState.Closed)
                        {
                            dataContext.Connection.Open();
                        }
                        // Loads only the promotions of the requested type whose isdeleted flag is
                        // false.
                        var promotions = dataContext.PosPromotion.Where(p => p.promotiontype == promotionType && !p.isdeleted).ToList();
                        // Loads every live satisfy-reduce row regardless of promotion; the join
                        // below matches them to the promotions in memory.
                        var satisfies = dataContext.PosDietPromotionSatisfyReduce.Where(s => s.isdeleted != true).ToList();
                        // Collects each distinct goods id referenced by those rows, so that one
                        // query can fetch every name needed. Rows without a goods id are skipped
                        // here and later get an empty name.
                        var goodsIds = satisfies.Where(s => s.goodsid.HasValue).Select(s => s.goodsid.Value).Distinct().ToList();
                        // The Contains over the in-memory id list becomes the query filter.
                        // Grouping by id and taking the first name keeps ToDictionary from
                        // throwing if the same id comes back more than once.
                        var goodsNames = dataContext.Goods.Where(g => goodsIds.Contains(g.id)).ToList()
                            .GroupBy(g => g.id).ToDictionary(g => g.Key, g => g.First().goodsname);
                        // An in-memory inner join: a promotion yields one Promotion per satisfy
                        // row whose dietpromotionid equals its id, and a promotion with no such
                        // row is left out. The cast to int? lets the int id compare with the
                        // nullable key, and rows whose key is null match nothing. Example:
                        // promotion 12 with three satisfy rows gives three entries sharing the
                        // same PosPromotion.
                        return (from p in promotions
                                join s in satisfies on (int?)p.id equals s.dietpromotionid
                                select new Promotion
                                {
                                    // GoodsName below falls back to an empty string when the
                                    // satisfy row has no goods id, or when its goods id found no
                                    // Goods row in the lookup above.
                                    PosPromotion = p,
                                    PosDietPromotionSatisfy = s,
                                    GoodsName = s.goodsid.HasValue && goodsNames.ContainsKey(s.goodsid.Value) ? goodsNames[s.goodsid.Value] : string.Empty
                                }).ToList();
                    }
                }
            }
            catch (Exception er)
            {
                _log.Error("GetPromotionsListByType 执行异常", er);
                return new List<Promotion>();
            }
        }
        /// <summary>
        /// 保存切刀度
        /// </summary>
        /// <param name="i"></param>
        public void SaveCutDegree(int i)
        {
            lock (ReadAllOpt._dbLock)
            {
                try
                {
                    using (var conn = ReadAllOpt.GetConnectionNew())
                    {
                        using (CashierDataContext dataContext = new CashierDataContext(conn))
                        {
                            if (dataContext.Connection.State == ConnectionState.Closed)
                            {
                                dataContext.Connection.Open();
                            }
                            // Upsert of the CUTDEGREE option. An existing row only has its value
                            // replaced; a missing one is created with Ftype "0", which is the
                            // Ftype that getAllParameterConfig exports. The integer is stored as
                            // its decimal string, so 3 becomes "3".
                            var _op = dataContext.PosOpt.Where(oo => oo.OptName == "CUTDEGREE").FirstOrDefault();
                            if (_op != null)
                            {
                                _op.OptValue = i.ToString();
                            }
                            else
                            {
                                _op = new PosOpt();
                                _op.Ftype = "0";
                                _op.OptName = "CUTDEGREE";
                                _op.OptValue = i.ToString();
                                dataContext.PosOpt.InsertOnSubmit(_op);
                            }
                            // One submit covers both branches: an updated row is already tracked
                            // by this context, and a new one was queued with InsertOnSubmit.
                            dataContext.SubmitChanges();
                        }
                    }

                }
                catch (Exception er)
                {
                    _log.Error("SaveCutDegree 执行异常", er);
                }
            }
        }
        /// <summary>
        /// 保存自动切换
        /// </summary>
        /// <param name="i"></param>
        public void SaveAutoCut(int i)
        {
            lock (ReadAllOpt._dbLock)
            {
                try
                {
                    using (var conn = ReadAllOpt.GetConnectionNew())
                    {
                        using (CashierDataContext dataContext = new CashierDataContext(conn))
                        {
                            if (dataContext.Connection.State == ConnectionState.Closed)
                            {
                                dataContext.Connection.Open();
                            }
                            // Same upsert as SaveCutDegree under the AUTOCUT name. Like it, and
                            // unlike SaveOpt, it leaves an existing row's Ftype as it was.
                            var _op = dataContext.PosOpt.Where(oo => oo.OptName == "AUTOCUT").FirstOrDefault();
                            if (_op != null)
                            {
                                _op.OptValue = i.ToString();
                            }
                            else
                            {
                                _op = new PosOpt();
                                _op.Ftype = "0";
                                _op.OptName = "AUTOCUT";
                                _op.OptValue = i.ToString();
                                dataContext.PosOpt.InsertOnSubmit(_op);
                            }
                            dataContext.SubmitChanges();
                        }
                    }

                }
                catch (Exception er)
                {
                    _log.Error("SaveAutoCut 执行异常", er);
                }
            }
        }
        /// <summary>
        /// 保存是否需要桌号
        /// </summary>
        /// <param name="i"></param>
        public void SaveIsDeskNum(int i)
        {
            lock (ReadAllOpt._dbLock)
            {
                try
                {
                    using (var conn = ReadAllOpt.GetConnectionNew())
                    {
                        using (CashierDataContext dataContext = new CashierDataContext(conn))
                        {
                            if (dataContext.Connection.State == ConnectionState.Closed)
                            {
                                dataContext.Connection.Open();
                            }
                            // Same upsert under IsNeedDeskNum. The option name is compared as
                            // given; UpdateBusiness, by contrast, upper-cases both sides when it
                            // looks up its option.
                            var _op = dataContext.PosOpt.Where(oo => oo.OptName == "IsNeedDeskNum").FirstOrDefault();
                            if (_op != null)
                            {
                                _op.OptValue = i.ToString();
                            }
                            else
                            {
                                _op = new PosOpt();
                                _op.Ftype = "0";
                                _op.OptName = "IsNeedDeskNum";
                                _op.OptValue = i.ToString();
                                dataContext.PosOpt.InsertOnSubmit(_op);
                            }
                            dataContext.SubmitChanges();
                        }
                    }

                }
                catch (Exception er)
                {
                    _log.Error("SaveIsDeskNum 执行异常", er);
                }
            }
        }
        /// <summary>
        /// 保存数据显示终端
        /// </summary>
        /// <param name="i"></param>
        public void SaveNumShow(int i)
        {
            lock (ReadAllOpt._dbLock)
            {
                try
                {
                    using (var conn = ReadAllOpt.GetConnectionNew())
                    {
                        using (CashierDataContext dataContext = new CashierDataContext(conn))
                        {
                            if (dataContext.Connection.State == ConnectionState.Closed)
                            {
                                dataContext.Connection.Open();
                            }
                            // Same upsert under NumShow; an existing row keeps its Ftype and only
                            // its value string changes.
                            var _op = dataContext.PosOpt.Where(oo => oo.OptName == "NumShow").FirstOrDefault();
                            if (_op != null)
                            {
                                _op.OptValue = i.ToString();
                            }
                            else
                            {
                                _op = new PosOpt();
                                _op.Ftype = "0";
                                _op.OptName = "NumShow";
                                _op.OptValue = i.ToString();
                                dataContext.PosOpt.InsertOnSubmit(_op);
                            }
                            dataContext.SubmitChanges();
                        }
                    }

                }
                catch (Exception er)
                {
                    _log.Error("SaveNumShow 执行异常", er);
                }
            }
        }
        /// <summary>
        /// 保存是否显示图片
        /// </summary>
        /// <param name="i"></param>
        public void SaveImageShow(int i)
        {
            lock (ReadAllOpt._dbLock)
            {
                try
                {
                    using (var conn = ReadAllOpt.GetConnectionNew())
                    {
                        using (CashierDataContext dataContext = new CashierDataContext(conn))
                        {
                            if (dataContext.Connection.State == ConnectionState.Closed)
                            {
                                dataContext.Connection.Open();
                            }
                            // Same upsert under ImageShow, submitted once whether the row was
                            // updated or inserted.
                            var _op = dataContext.PosOpt.Where(oo => oo.OptName == "ImageShow").FirstOrDefault();
                            if (_op != null)
                            {
                                _op.OptValue = i.ToString();
                            }
                            else
                            {
                                _op = new PosOpt();
                                _op.Ftype = "0";
                                _op.OptName = "ImageShow";
                                _op.OptValue = i.ToString();
                                dataContext.PosOpt.InsertOnSubmit(_op);

                            }
                            dataContext.SubmitChanges();
                        }
                    }

                }
                catch (Exception er)
                {
                    _log.Error("SaveImageShow 执行异常", er);
                }
            }
        }
        /// <summary>
        /// 保存配置信息
        /// </summary>
        /// <param name="name"></param>
        /// <param name="value"></param>
        public void SaveOpt(string name, string value)
        {
            lock (ReadAllOpt._dbLock)
            {
                try
                {
                    using (var conn = ReadAllOpt.GetConnectionNew())
                    {
                        using (CashierDataContext dataContext = new CashierDataContext(conn))
                        {
                            if (dataContext.Connection.State == ConnectionState.Closed)
                            {
                                dataContext.Connection.Open();
                            }
                            // General form of the option upserts, used by SaveBalance and
                            // SaveblICCard. The first row with this name is updated; if several
                            // rows share the name, only that one changes.
                            var _op = dataContext.PosOpt.Where(oo => oo.OptName == name).FirstOrDefault();
                            if (_op != null)
                            {
                                _op.OptValue = value;
                                // Unlike the typed setters above, this also resets Ftype to "0" on
                                // an existing row. Any option written here therefore becomes part
                                // of what getAllParameterConfig exports, unless its name is
                                // AuthCard or Secretkey.
                                _op.Ftype = "0";
                            }
                            else
                            {
                                _op = new PosOpt();
                                _op.Ftype = "0";
                                _op.OptName = name;
                                _op.OptValue = value;
                                dataContext.PosOpt.InsertOnSubmit(_op);
                            }
                            dataContext.SubmitChanges();
                        }
                    }
                }
                catch (Exception er)
                {
                    _log.Error("SaveOpt 执行异常", er);
                }
            }
        }

        /// <summary>
        /// 插入打印对象
        /// </summary>
        /// <param name="posPrintPlanGoodr"></param>
        public void InsertPosPrintPlanGoodsR(PosPrintPlanGoodr posPrintPlanGoodr)
        {
            lock (ReadAllOpt._dbLock)
            {
                try
                {
                    using (var conn = ReadAllOpt.GetConnectionNew())
                    {
                        using (CashierDataContext dataContext = new CashierDataContext(conn))
                        {
                            if (dataContext.Connection.State == ConnectionState.Closed)
                            {
                                dataContext.Connection.Open();
                            }
                            // Inserts the link row exactly as given, with no lookup for an
                            // existing row, so the caller must already have set its localid;
                            // InsertChudaGoods does so before calling. Errors are logged and not
                            // reported back.
                            dataContext.PosPrintPlanGoodr.InsertOnSubmit(posPrintPlanGoodr);
                            dataContext.SubmitChanges();
                        }
                    }

                }
                catch (Exception er)
                {
                    _log.Error("InsertPosPrintPlanGoodsR 执行异常", er);
                }
            }
        }
        /// <summary>
        /// 插入或更新
        /// </summary>
        /// <param name="posPrintPlan"></param>
        public void UpdatePosPrintPlan(PosPrintPlan posPrintPlan)
        {
            lock (ReadAllOpt._dbLock)
            {
                try
                {
                    using (var conn = ReadAllOpt.GetConnectionNew())
                    {
                        using (CashierDataContext dataContext = new CashierDataContext(conn))
                        {
                            if (dataContext.Connection.State == ConnectionState.Closed)
                            {
                                dataContext.Connection.Open();
                            }
                            // Upsert keyed on localid. When a row exists, the listed fields are
                            // copied across one by one. printid, printcount and localid are not
                            // among them, so they keep their stored values.
                            var print = dataContext.PosPrintPlan.Where(oo => oo.localid == posPrintPlan.localid).FirstOrDefault();
                            if (print != null)
                            {
                                print.bottomblank = posPrintPlan.bottomblank;
                                print.leftmargin = posPrintPlan.leftmargin;
                                print.papertype = posPrintPlan.papertype;
                                print.plantype = posPrintPlan.plantype;
                                print.printtype = posPrintPlan.printtype;
                                print.planname = posPrintPlan.planname;
                                print.posprintid = posPrintPlan.posprintid;
                                print.iscancle = posPrintPlan.iscancle;
                                // A missing label width or height is stored as 0 rather than left
                                // null. Example: lableWidth null and lableHeight 40 are stored as
                                // 0 and 40.
                                print.lableWidth = (!posPrintPlan.lableWidth.HasValue) ? 0 : posPrintPlan.lableWidth;
                                print.lableHeight = (!posPrintPlan.lableHeight.HasValue) ? 0 : posPrintPlan.lableHeight;
                                print.IsPrintOtherOrder = posPrintPlan.IsPrintOtherOrder;
                                print.columnCount = posPrintPlan.columnCount;
                                print.columnDiatance = posPrintPlan.columnDiatance;
                                print.isPrintDelivery = posPrintPlan.isPrintDelivery;
                                print.SingleOrWhole = posPrintPlan.SingleOrWhole;
                                print.isPrintBill = posPrintPlan.isPrintBill;
                                print.isAutoAddPaint = posPrintPlan.isAutoAddPaint;
                                print.isPrintVip = posPrintPlan.isPrintVip;
                                print.ExtraProperties = posPrintPlan.ExtraProperties;
                                print.IsCustomizeRowAndColumn = posPrintPlan.IsCustomizeRowAndColumn;
                                print.PageColumn = posPrintPlan.PageColumn;
                                print.PageColumnDistance = posPrintPlan.PageColumnDistance;
                                // PageRow goes through Convert.ToInt32, which turns an unset value
                                // into 0. PageColumn and the distances are copied as they are,
                                // nulls included.
                                print.PageRow = Convert.ToInt32(posPrintPlan.PageRow);
                                print.PageRowDistance = posPrintPlan.PageRowDistance;
                                print.isPrintByCategory = posPrintPlan.isPrintByCategory;
                            }
                            else
                            {
                                // With no stored row, the passed object itself is inserted, so
                                // none of the null-to-0 rules above apply on this path.
                                dataContext.PosPrintPlan.InsertOnSubmit(posPrintPlan);
                            }
                            dataContext.SubmitChanges();
                        }
                    }

                }
                catch (Exception er)
                {
                    _log.Error("UpdatePosPrintPlan 执行异常", er);
                }
            }
        }
        /// <summary>
        /// 根据本地ID删除打印方案，联动
        /// </summary>
        /// <param name="posPrintPlanId"></param>
        public void DeletePosPrintPlan(string posPrintPlanId)
        {
            lock (ReadAllOpt._dbLock)
            {
                try
                {
                    using (var conn = ReadAllOpt.GetConnectionNew())
                    {
                        using (CashierDataContext dataContext = new CashierDataContext(conn))
                        {
                            if (dataContext.Connection.State == ConnectionState.Closed)
                            {
                                dataContext.Connection.Open();
                            }
                            // Deletes the plan by localid, then its goods links whose newplanid is
                            // that localid, then its tag rows whose printplanid is that localid,
                            // each with its own submit. Links and tags are deleted even when the
                            // plan row is already gone. The cached PrintPlan lists on
                            // CurrUserLogin are not changed here.
                            var print = dataContext.PosPrintPlan.Where(oo => oo.localid == posPrintPlanId).FirstOrDefault();
                            if (print != null)
                            {
                                dataContext.PosPrintPlan.DeleteOnSubmit(print);
                                dataContext.SubmitChanges();
                            }
                            var planss = dataContext.PosPrintPlanGoodr.Where(oo => oo.newplanid == posPrintPlanId).ToList();
                            if (planss.Count > 0)
                            {
                                dataContext.PosPrintPlanGoodr.DeleteAllOnSubmit(planss);
                                dataContext.SubmitChanges();
                            }
                            var tagConfig = dataContext.PosPrintTagConfig.Where(oo => oo.printplanid == posPrintPlanId).ToList();
                            if (tagConfig.Count > 0)
                            {
                                dataContext.PosPrintTagConfig.DeleteAllOnSubmit(tagConfig);
                                dataContext.SubmitChanges();
                            }
                        }
                    }

                }
                catch (Exception er)
                {
                    _log.Error("DeletePosPrintPlan 执行异常", er);
                }
            }
        }
        /// <summary>
        /// 初始化
        /// </summary>
        public void InitPrintPlan()
        {
            // Delegates to ReadAllOpt.ReadPrintPlan; this class does no database work of its own
            // for it.
            ReadAllOpt.ReadPrintPlan();
        }
        /// <summary>
        /// 电子秤保存
        /// </summary>
        public void SaveBalance()
        {
            // Copies the scale settings cached in CurrReadAllOpt.PosOptPrm into option rows. Each
            // SaveOpt call takes the lock and opens a connection on its own, so the seven writes
            // are separate. If one fails, the rest still run and the earlier ones stay saved. The
            // on/off flag is written as YES or NO, while the last two flags use "1" and "0".
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.Balance)
            {
                SaveOpt("BALANCE", "YES");
            }
            else
            {
                SaveOpt("BALANCE", "NO");
            }
            SaveOpt("BALANCETYPE", CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType);
            // The option names are stored exactly as spelled in these literals, including the
            // mixed case of BAlANCEBAUD. SaveOpt matches names by equality, so editing a spelling
            // here writes to whatever row has the new name.
            SaveOpt("BAlANCEBAUD", CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceBaud);
            SaveOpt("BALANCEPORT", CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalancePort);
            // BalanceAutoClose is written through ToString, so its text depends on the type
            // PosOptPrm gives it. The next two flags are mapped to "1" or "0" explicitly.
            SaveOpt("BalanceAutoClose", CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceAutoClose.ToString());
            SaveOpt("BalanceAutoWeight", CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceAutoWeight ? "1" : "0");
            SaveOpt("IsCatty", CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsCatty ? "1" : "0");



        }
        /// <summary>
        /// 保存读卡器
        /// </summary>
        public void SaveblICCard()
        {
            // Same pattern for the IC card reader: the flag as YES or NO, then each reader
            // parameter from PosOptPrm, each through its own SaveOpt call with its own lock and
            // connection.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.blICCard == true)
            {
                SaveOpt("BLICCARD", "YES");
            }
            else
            {
                SaveOpt("BLICCARD", "NO");
            }
            SaveOpt("IICRWTYPE", CurrUserLogin.CurrReadAllOpt.PosOptPrm.iICRWTYPE);
            SaveOpt("IICBAUDRATE", CurrUserLogin.CurrReadAllOpt.PosOptPrm.iICBaudRate);
            SaveOpt("IICPORT", CurrUserLogin.CurrReadAllOpt.PosOptPrm.iICPort);

            SaveOpt("IICCARDTYPE", CurrUserLogin.CurrReadAllOpt.PosOptPrm.iICCardType);
            // iICCustomConfig is the one value here converted with ToString; the other reader
            // values are passed to SaveOpt as they are.
            SaveOpt("IICCUSTOMCONFIG", CurrUserLogin.CurrReadAllOpt.PosOptPrm.iICCustomConfig.ToString());
            SaveOpt("IICSECTOR", CurrUserLogin.CurrReadAllOpt.PosOptPrm.iICSector);
            SaveOpt("IICPIECE", CurrUserLogin.CurrReadAllOpt.PosOptPrm.iICPiece);
            SaveOpt("IICCARDLENGTH", CurrUserLogin.CurrReadAllOpt.PosOptPrm.iICCardLength);
        }
        /// <summary>
        /// 操作单个商品
        /// </summary>
        /// <param name="goods"></param>
        public void SaveGoods(Goods goods)
        {
            lock (ReadAllOpt._dbLock)
            {
                try
                {
                    using (var conn = ReadAllOpt.GetConnectionNew())
                    {
                        using (CashierDataContext dataContext = new CashierDataContext(conn))
                        {
                            if (dataContext.Connection.State == ConnectionState.Closed)
                            {
                                dataContext.Connection.Open();
                            }

                            // GetGoods runs on its own connection and context while this method
                            // already holds the lock and has a context open. It only decides
                            // between update and insert. The row to change is then fetched again
                            // through this method's context, so that the change is tracked here.
                            var posOld = GetGoods(goods.id);
                            if (posOld != null)
                            {
                                // For a goods id already stored, only weighplu and toweigh are
                                // copied; every other field of the passed Goods is ignored.
                                Goods posw = dataContext.Goods.Where(oo => oo.id == posOld.id).FirstOrDefault();
                                posw.weighplu = goods.weighplu;
                                posw.toweigh = goods.toweigh;
                            }
                            else if (posOld == null && !goods.isdeleted)//不存在，且新增
                            {
                                // A goods id not yet stored is inserted with a fresh localid only
                                // when its isdeleted flag is false. A deleted goods item that is
                                // not stored is not written at all.
                                goods.localid = Guid.NewGuid().ToString();
                                dataContext.Goods.InsertOnSubmit(goods);
                            }


                            dataContext.SubmitChanges();
                        }
                    }
                }
                catch (Exception er)
                {
                    _log.Error("SaveGoods 执行异常", er);
                }
            }
        }
        /// <summary>
        /// Lock-free lookup by id used by SaveGoods. It returns null both when the row is absent
        /// and on error, and SaveGoods treats either as not stored.
        /// </summary>
        private Goods GetGoods(int id)
        {
            try
            {
                using (var conn = ReadAllOpt.GetConnectionNew())
                {
                    using (CashierDataContext dataContext = new CashierDataContext(conn))
                    {
                        if (dataContext.Connection.State == ConnectionState.Closed)
                        {
                            dataContext.Connection.Open();
                        }
                        return dataContext.Goods.Where(oo => oo.id == id).FirstOrDefault();
                    }
                }

            }
            catch (Exception er)
            {
                _log.Error("GetGoods 执行异常", er);
                return null;
            }
        }
        /// <summary>
        /// 保存手称编码商品重量
        /// </summary>
        /// <param name="toweigh"></param>
        public void SaveUnCodeGoodsWeigh(int toweigh)
        {
            lock (ReadAllOpt._dbLock)
            {
                try
                {
                    using (var conn = ReadAllOpt.GetConnectionNew())
                    {
                        using (CashierDataContext dataContext = new CashierDataContext(conn))
                        {
                            if (dataContext.Connection.State == ConnectionState.Closed)
                            {
                                dataContext.Connection.Open();
                            }
                            // Targets the first goods row whose goodscode equals the fixed literal
                            // here and sets its toweigh. When no such row exists, nothing happens.
                            var goods = dataContext.Goods.Where(x => x.goodscode == "00000000").FirstOrDefault();
                            if (goods != null)
                            {
                                goods.toweigh = toweigh;
                                dataContext.SubmitChanges();
                            }

                        }
                    }

                }
                catch (Exception er)
                {
                    _log.Error("SaveUnCodeGoodsWeigh 执行异常", er);
                }
            }
        }
        /// <summary>
        /// 操作单个打包
        /// </summary>
        /// <param name="posnew"></param>
        public void SavePackage(Package posnew)
        {
            lock (ReadAllOpt._dbLock)
            {
                try
                {
                    using (var conn = ReadAllOpt.GetConnectionNew())
                    {
                        using (CashierDataContext dataContext = new CashierDataContext(conn))
                        {
                            if (dataContext.Connection.State == ConnectionState.Closed)
                            {
                                dataContext.Connection.Open();
                            }

                            // Same shape as SaveGoods: GetPackage decides update versus insert,
                            // and an existing package has only isWeigh copied. There is no
                            // isdeleted check, so a deleted package that is not stored is still
                            // inserted.
                            Package posOld = GetPackage(posnew.id);
                            if (posOld != null)
                            {
                                Package posw = dataContext.Package.Where(oo => oo.id == posOld.id).FirstOrDefault();
                                posw.isWeigh = posnew.isWeigh;
                            }
                            else
                            {
                                // A new package gets a fresh GUID localid, and the same value
                                // becomes its parentlocalid, making it its own parent.
                                posnew.localid = Guid.NewGuid().ToString();
                                posnew.parentlocalid = posnew.localid;
                                dataContext.Package.InsertOnSubmit(posnew);
                            }
                            dataContext.SubmitChanges();
                        }
                    }
                }
                catch (Exception er)
                {
                    _log.Error("SavePackage 执行异常", er);
                }
            }
        }
        public Package GetPackage(int id)
        {
            try
            {
                using (var conn = ReadAllOpt.GetConnectionNew())
                {
                    using (CashierDataContext dataContext = new CashierDataContext(conn))
                    {
                        if (dataContext.Connection.State == ConnectionState.Closed)
                        {
                            dataContext.Connection.Open();
                        }
                        // The query runs twice, once through ToList to count and again through
                        // FirstOrDefault. The result is the first matching package, or null both
                        // when there is none and on error.
                        IQueryable<Package> queryable = dataContext.Package.Where(oo => oo.id == id);
                        if (queryable.ToList().Count > 0)
                        {
                            return queryable.FirstOrDefault();
                        }
                        return null;
                    }
                }

            }
            catch (Exception er)
            {
                _log.Error("GetPackage 执行异常", er);
                return null;
            }
        }
        /// <summary>
        /// 保存加密密钥
        /// </summary>
        /// <param name="sSecretkey"></param>
        /// <returns></returns>
        public Boolean SaveSecretKey(string sSecretkey)
        {
            lock (ReadAllOpt._dbLock)
            {
                try
                {
                    using (var conn = ReadAllOpt.GetConnectionNew())
                    {
                        using (CashierDataContext dataContext = new CashierDataContext(conn))
                        {
                            if (dataContext.Connection.State == ConnectionState.Closed)
                            {
                                dataContext.Connection.Open();
                            }

                            // bResult starts false and becomes true only after SubmitChanges
                            // returns, so a false result means the key was not stored. The inner
                            // catch covers the lookup and submit, the outer one the connection
                            // work, and both give false.
                            bool bResult = false;
                            try
                            {
                                // Upserts the Secretkey option, creating it with Ftype "0".
                                // getAllParameterConfig names this option explicitly to keep it
                                // out of the export.
                                var _op = dataContext.PosOpt.Where(oo => oo.OptName == "Secretkey").FirstOrDefault();
                                if (_op != null)
                                {
                                    _op.OptValue = sSecretkey;
                                }
                                else
                                {
                                    _op = new PosOpt();
                                    _op.Ftype = "0";
                                    _op.OptName = "Secretkey";
                                    _op.OptValue = sSecretkey;
                                    dataContext.PosOpt.InsertOnSubmit(_op);
                                }
                                dataContext.SubmitChanges();

                                bResult = true;
                            }
                            catch (Exception ex)
                            {
                                _log.Error("方法：SaveSecretKey保存过程中发生错误", ex);
                                bResult = false;
                            }

                            return bResult;
                        }
                    }

                }
                catch (Exception er)
                {
                    _log.Error("SaveSecretKey 执行异常", er);
                    return false;
                }
            }
        }

        /// <summary>
        /// 保存迎宾授权卡
        /// </summary>
        /// <param name="sAuthCard"></param>
        /// <returns></returns>
        public Boolean SaveAuthCard(string sAuthCard)
        {
            lock (ReadAllOpt._dbLock)
            {
                try
                {
                    using (var conn = ReadAllOpt.GetConnectionNew())
                    {
                        using (CashierDataContext dataContext = new CashierDataContext(conn))
                        {
                            if (dataContext.Connection.State == ConnectionState.Closed)
                            {
                                dataContext.Connection.Open();
                            }

                            bool bResult = false;
                            try
                            {
                                // Same upsert as SaveSecretKey, under the AuthCard option, with
                                // the result true only after the submit. The export also leaves
                                // this option out by name.
                                var _op = dataContext.PosOpt.Where(oo => oo.OptName == "AuthCard").FirstOrDefault();
                                if (_op != null)
                                {
                                    _op.OptValue = sAuthCard;
                                }
                                else
                                {
                                    _op = new PosOpt();
                                    _op.Ftype = "0";
                                    _op.OptName = "AuthCard";
                                    _op.OptValue = sAuthCard;
                                    dataContext.PosOpt.InsertOnSubmit(_op);

                                }
                                dataContext.SubmitChanges();
                                bResult = true;
                            }
                            catch (Exception ex)
                            {
                                _log.Error("方法：SaveAuthCard保存过程中发生错误", ex);
                                bResult = false;
                            }

                            return bResult;
                        }
                    }

                }
                catch (Exception er)
                {
                    _log.Error("SaveAuthCard 执行异常", er);
                    return false;
                }
            }
        }

        /// <summary>
        /// Inserts a LogoutCardHistory row stamped with the current cashier's name and id as both
        /// creator and last updater, and the local time for both timestamps. The type comes from
        /// the caller. Nothing is returned, and failures, including a missing CurrentUserRight, are
        /// only logged.
        /// </summary>
        public void SaveCardInfo(string cardno, string CardPhone, int type)
        {
            lock (ReadAllOpt._dbLock)
            {
                try
                {
                    using (var conn = ReadAllOpt.GetConnectionNew())
                    {
                        using (CashierDataContext dataContext = new CashierDataContext(conn))
                        {
                            if (dataContext.Connection.State == ConnectionState.Closed)
                            {
                                dataContext.Connection.Open();
                            }
                            LogoutCardHistory _p = new LogoutCardHistory()
                            {
                                localid = Guid.NewGuid().ToString(),
                                phone = CardPhone,
                                type = type,
                                createat = DateTime.Now,
                                cardno = cardno,
                                createby = CurrUserLogin.CurrentUserRight.CashierName,
                                lastupdateat = DateTime.Now,
                                lastupdateby = CurrUserLogin.CurrentUserRight.CashierName,
                                makeid = CurrUserLogin.CurrentUserRight.CashierID,
                            };
                            dataContext.LogoutCardHistory.InsertOnSubmit(_p);
                            dataContext.SubmitChanges();
                        }
                    }
                }
                catch (Exception ex)
                {
                    _log.Error("保存卡信息报错", ex);
                }
            }
        }

        public bool SaveLogoutCardInfo(string phone, string sCode)
        {
            lock (ReadAllOpt._dbLock)
            {
                try
                {
                    using (var conn = ReadAllOpt.GetConnectionNew())
                    {
                        using (CashierDataContext dataContext = new CashierDataContext(conn))
                        {
                            if (dataContext.Connection.State == ConnectionState.Closed)
                            {
                                dataContext.Connection.Open();
                            }

                            bool bResult = false;
                            try
                            {
                                // Same record as SaveCardInfo, with the type fixed at 0 and sCode
                                // stored as the card number. It returns true only after the submit
                                // succeeds. An error inside, such as a null CurrentUserRight, is
                                // caught by the inner block and gives false.
                                LogoutCardHistory _op = new LogoutCardHistory();
                                _op.cardno = sCode;
                                _op.createat = DateTime.Now;
                                _op.createby = CurrUserLogin.CurrentUserRight.CashierName;
                                _op.lastupdateat = DateTime.Now;
                                _op.lastupdateby = CurrUserLogin.CurrentUserRight.CashierName;
                                _op.localid = Guid.NewGuid().ToString();
                                _op.makeid = CurrUserLogin.CurrentUserRight.CashierID;
                                _op.phone = phone;
                                _op.type = 0;

                                dataContext.LogoutCardHistory.InsertOnSubmit(_op);
                                dataContext.SubmitChanges();

                                bResult = true;
                            }
                            catch (Exception ex)
                            {
                                PosConfigBC._log.Error("保存会员卡注销记录过程中，产生错误", ex);
                            }

                            return bResult;
                        }
                    }

                }
                catch (Exception er)
                {
                    _log.Error("SaveLogoutCardInfo 执行异常", er);
                    return false;
                }
            }
        }

        /// <summary>
        /// 更新美团客户端Key
        /// </summary>
        /// <param name="token"></param>
        public void UpdateMeiTuanToken(String token)
        {
            lock (ReadAllOpt._dbLock)
            {
                try
                {
                    using (var conn = ReadAllOpt.GetConnectionNew())
                    {
                        using (CashierDataContext dataContext = new CashierDataContext(conn))
                        {
                            if (dataContext.Connection.State == ConnectionState.Closed)
                            {
                                dataContext.Connection.Open();
                            }

                            // Looks up the Branch row for CurrUserLogin.BranchId and writes the
                            // token onto its token column. If the branch row is missing, nothing
                            // is stored and nothing is logged.
                            int Branchid = CurrUserLogin.BranchId;
                            Branch posBranch = dataContext.Branch.Where(oo => oo.id == Branchid).FirstOrDefault();
                            if (posBranch != null)
                            {
                                posBranch.meituantoken = token;
                                dataContext.SubmitChanges();
                            }
                        }
                    }
                }
                catch (Exception er)
                {
                    _log.Error("UpdateMeiTuanToken 执行异常", er);
                }
            }
        }
        /// <summary>
        /// 更新业务模式
        /// </summary>
        /// <param name="business"></param>
        public void UpdateBusiness(String business)
        {
            lock (ReadAllOpt._dbLock)
            {
                try
                {
                    using (var conn = ReadAllOpt.GetConnectionNew())
                    {
                        using (CashierDataContext dataContext = new CashierDataContext(conn))
                        {
                            if (dataContext.Connection.State == ConnectionState.Closed)
                            {
                                dataContext.Connection.Open();
                            }

                            // Three independent updates in one context: the branch's business
                            // field, then the option row, then possibly LaunchMode. Each has its
                            // own submit, so an error after the first leaves the earlier ones
                            // stored.
                            int Branchid = CurrUserLogin.BranchId;
                            Branch posBranch = dataContext.Branch.Where(oo => oo.id == Branchid).FirstOrDefault();
                            if (posBranch != null)
                            {
                                posBranch.business = business;
                                dataContext.SubmitChanges();
                            }

                            // The option is found by upper-casing both sides, so any casing of
                            // Bussiness matches. The first match is updated, and if none exists,
                            // no row is created.
                            PosOpt _op = dataContext.PosOpt.Where(oo => oo.OptName.ToUpper() == "Bussiness".ToUpper()).FirstOrDefault();

                            if (_op != null)
                            {
                                _op.OptValue = business;
                                dataContext.SubmitChanges();
                            }
                            //如果是混合模式（美团+抖音点餐），启动模式强制为自主点餐的模式
                            if (business == "5")
                            {
                                // LaunchMode is set to "0" only when that option row already
                                // exists; it is never inserted here.
                                var _op1 = dataContext.PosOpt.Where(aa => aa.OptName.ToUpper() == "LaunchMode".ToUpper())
                                    .FirstOrDefault();
                                if (_op1 != null)
                                {
                                    _op1.OptValue = "0";
                                    dataContext.SubmitChanges();
                                }
                            }
                        }
                    }
                }
                catch (Exception er)
                {
                    _log.Error("UpdateBusiness 执行异常", er);
                }
            }
        }
        /// <summary>
        /// Writes the string to the branch row's other business field for CurrUserLogin.BranchId.
        /// Nothing else changes, and a missing branch row is skipped without logging.
        /// </summary>
        public void UpdateMeiTuanBusiness(String business)
        {
            lock (ReadAllOpt._dbLock)
            {
                try
                {
                    using (var conn = ReadAllOpt.GetConnectionNew())
                    {
                        using (CashierDataContext dataContext = new CashierDataContext(conn))
                        {
                            if (dataContext.Connection.State == ConnectionState.Closed)
                            {
                                dataContext.Connection.Open();
                            }

                            int Branchid = CurrUserLogin.BranchId;
                            Branch posBranch = dataContext.Branch.Where(oo => oo.id == Branchid).FirstOrDefault();
                            if (posBranch != null)
                            {
                                posBranch.meituanbusiness = business;
                                dataContext.SubmitChanges();
                            }
                        }
                    }
                }
                catch (Exception er)
                {
                    _log.Error("UpdateMeiTuanBusiness 执行异常", er);
                }
            }
        }
        public string GetOptValue(string Key)
        {
            try
            {
                using (var conn = ReadAllOpt.GetConnectionNew())
                {
                    using (CashierDataContext dataContext = new CashierDataContext(conn))
                    {
                        if (dataContext.Connection.State == ConnectionState.Closed)
                        {
                            dataContext.Connection.Open();
                        }
                        // Returns the empty string both when no option has this name and when the
                        // query fails, so an absent option cannot be told apart from one stored
                        // empty. A row whose OptValue is null gives null.
                        String value = "";
                        PosOpt _op = dataContext.PosOpt.Where(oo => oo.OptName == Key).FirstOrDefault();
                        if (_op != null)
                        {
                            value = _op.OptValue;
                        }
                        return value;
                    }
                }

            }
            catch (Exception er)
            {
                _log.Error("GetOptValue 执行异常", er);
                return string.Empty;
            }
        }
        public void SavePosTenantId(string tenantid)
        {
            lock (ReadAllOpt._dbLock)
            {
                try
                {
                    using (var conn = ReadAllOpt.GetConnectionNew())
                    {
                        using (CashierDataContext dataContext = new CashierDataContext(conn))
                        {
                            if (dataContext.Connection.State == ConnectionState.Closed)
                            {
                                dataContext.Connection.Open();
                            }
                            PosOpt _op = dataContext.PosOpt.Where(oo => oo.OptName == "tenantid").FirstOrDefault();
                            if (_op != null)
                            {
                                _op.OptValue = tenantid;
                            }
                            else
                            {
                                _op = new PosOpt();
                                // A tenantid row created here gets Ftype "1", not "0", so
                                // getAllParameterConfig, which exports only Ftype "0" options,
                                // leaves it out. An existing row keeps whatever Ftype it has.
                                _op.Ftype = "1";
                                _op.OptName = "tenantid";
                                _op.OptValue = tenantid;
                                dataContext.PosOpt.InsertOnSubmit(_op);

                            }
                            dataContext.SubmitChanges();
                        }
                    }
                }
                catch (Exception er)
                {
                    _log.Error("方法：SavePosTenantId保存过程中发生错误", er);
                }
            }
        }

        /// <summary>
        /// 清除数据
        /// </summary>
        public void deleteData(Form owner)
        {
            lock (ReadAllOpt._dbLock)
            {
                try
                {
                    using (var conn = ReadAllOpt.GetConnectionNew())
                    {
                        using (CashierDataContext _db = new CashierDataContext(conn))
                        {

                            if (_db.Connection.State == ConnectionState.Closed)
                            {
                                _db.Connection.Open();
                            }
                            // Each whole table is handed to DeleteAllOnSubmit, so every row of the
                            // five sales and order tables is loaded and queued for deletion, and
                            // all go in one submit. The two reload calls that follow then run on
                            // this same context, after the tables are empty.
                            _db.PosSale.DeleteAllOnSubmit(_db.PosSale);
                            _db.PosSaleDetail.DeleteAllOnSubmit(_db.PosSaleDetail);
                            _db.PosSalePayment.DeleteAllOnSubmit(_db.PosSalePayment);
                            _db.PosSaleOrder.DeleteAllOnSubmit(_db.PosSaleOrder);
                            _db.PosSaleOrderDetail.DeleteAllOnSubmit(_db.PosSaleOrderDetail);
                            _db.SubmitChanges();
                            // ReadPosSaleInfo and ReadTableInfo are given this context, and
                            // ReadTableInfo also the owner form passed in.
                            ReadAllOpt.ReadPosSaleInfo(_db);
                            ReadAllOpt.ReadTableInfo(_db, owner);
                        }
                    }
                }
                catch (Exception er)
                {
                    _log.Error("清除数据过程中发生错误", er);
                }
            }
        }
        /// <summary>
        /// 获取
        /// </summary>
        /// <returns></returns>
        public string getAllParameterConfig()
        {
            // The lists start empty and are filled inside the lock. If the read fails partway, the
            // lists already filled keep their rows and the rest stay empty. The JSON below is
            // still built and returned from them, so a caller cannot tell a failed read from empty
            // tables.
            List<PosPrintPlan> lstPosPrintPlan = new List<PosPrintPlan>();
            List<PosPrintPlanGoodr> lstPosPrintPlanGoodr = new List<PosPrintPlanGoodr>();
            List<PosPrintTagConfig> lstPosPrintTagConfig = new List<PosPrintTagConfig>();
            List<PosConfig> lstPosConfig = new List<PosConfig>();
            List<PosOpt> lstPosOpt = new List<PosOpt>();
            List<UserShortCut> lstUserShortCut = new List<UserShortCut>();
            lock (ReadAllOpt._dbLock)
            {
                try
                {
                    using (var conn = ReadAllOpt.GetConnectionNew())
                    {
                        using (CashierDataContext CashierDataContext = new CashierDataContext(conn))
                        {

                            if (CashierDataContext.Connection.State == ConnectionState.Closed)
                            {
                                CashierDataContext.Connection.Open();
                            }
                            // The six reads run in one transaction on this connection, assigned to
                            // the context so that its queries use it. Commit ends the transaction;
                            // on error the catch rolls back and logs.
                            using (DbTransaction dbTransaction = CashierDataContext.Connection.BeginTransaction())
                            {
                                try
                                {
                                    //设置回滚
                                    CashierDataContext.Transaction = dbTransaction;
                                    lstPosPrintPlan = CashierDataContext.PosPrintPlan.Select(p => p).ToList();

                                    lstPosPrintPlanGoodr = CashierDataContext.PosPrintPlanGoodr.Select(p => p).ToList();

                                    lstPosPrintTagConfig = CashierDataContext.PosPrintTagConfig.Select(p => p).ToList();

                                    lstPosConfig = CashierDataContext.PosConfig.Select(p => p).ToList();

                                    // Only Ftype "0" options are exported, and even among those
                                    // AuthCard and Secretkey are excluded by name. Rows with other
                                    // Ftypes, such as a tenantid row created by SavePosTenantId,
                                    // stay local.
                                    lstPosOpt = CashierDataContext.PosOpt.Where(p => p.Ftype == "0" && p.OptName != "AuthCard" && p.OptName != "Secretkey").Select(p => p).ToList();

                                    lstUserShortCut = CashierDataContext.UserShortCut.Select(p => p).ToList();

                                    CashierDataContext.SubmitChanges();
                                    dbTransaction.Commit();


                                }
                                catch (Exception ex)
                                {
                                    try
                                    {
                                        dbTransaction.Rollback();  // 回滚事务
                                        _log.Info("事务已回滚");
                                    }
                                    catch (Exception rollbackEx)
                                    {
                                        // 记录回滚异常
                                        _log.Error("事务回滚失败", rollbackEx);
                                    }
                                    // 记录原始异常
                                    _log.Error("插入或更新商品信息失败", ex);
                                }
                            }
                        }



                    }
                }
                catch (Exception ex)
                {
                    _log.Error("BatchInsertPosPrintPlanGoodsR", ex);
                }
            }

            // Each table becomes one JArray under its own key, and a key is added only when its
            // array has entries, so an empty table leaves no key at all. setAllParameterConfig
            // treats a missing key as an empty array.
            JObject jdata = new JObject();
            {
                try
                {
                    JArray PosPrintTagConfigArray = new JArray();
                    foreach (var item in lstPosPrintPlan)
                    {
                        JObject obj = new JObject();
                        // Nullable fields go out as strings, with "" for no value, because
                        // ToString on an empty nullable returns "". Example: isPrintBill null
                        // becomes "" and isPrintBill 1 becomes "1". setAllParameterConfig reads
                        // back these same key names, so a rename must be made in both places.
                        obj.Add("local_id", item.localid == null ? "" : item.localid);
                        obj.Add("plan_name", item.planname == null ? "" : item.planname);
                        obj.Add("isPrintBill", item.isPrintBill.ToString() == null ? "" : item.isPrintBill.ToString());
                        obj.Add("isPrintVip", item.isPrintVip.ToString() == null ? "" : item.isPrintVip.ToString());
                        obj.Add("isPrintDelivery", item.isPrintDelivery.ToString() == null ? "" : item.isPrintDelivery.ToString());
                        obj.Add("SingleOrWhole", item.SingleOrWhole.ToString() == null ? "" : item.SingleOrWhole.ToString());
                        obj.Add("plan_type", !item.plantype.HasValue ? "" : item.plantype.ToString());
                        obj.Add("print_id", !item.printid.HasValue ? "" : item.printid.ToString());
                        obj.Add("paper_type", !item.papertype.HasValue ? "" : item.papertype.ToString());
                        obj.Add("print_type", !item.printtype.HasValue ? "" : item.printtype.ToString());
                        obj.Add("bottom_blank", !item.bottomblank.HasValue ? "" : item.bottomblank.ToString());
                        obj.Add("left_margin", !item.leftmargin.HasValue ? "" : item.leftmargin.ToString());
                        obj.Add("pos_print_id", item.posprintid == null ? "" : item.posprintid);
                        obj.Add("is_cancle", !item.iscancle.HasValue ? "" : item.iscancle.ToString());
                        obj.Add("IsPrintOtherOrder", item.IsPrintOtherOrder.ToString());
                        obj.Add("printcount", !item.printcount.HasValue ? "" : item.printcount.ToString());

                        obj.Add("lableWidth", !item.lableWidth.HasValue ? "" : item.lableWidth.ToString());
                        obj.Add("lableHeight", !item.lableHeight.HasValue ? "" : item.lableHeight.ToString());
                        obj.Add("columnDiatance", !item.columnDiatance.HasValue ? "" : item.columnDiatance.ToString());
                        obj.Add("columnCount", !item.columnCount.HasValue ? "" : item.columnCount.ToString());
                        obj.Add("isAutoAddPaint", !item.isAutoAddPaint.HasValue ? "" : item.isAutoAddPaint.ToString());
                        obj.Add("ExtraProperties", item.ExtraProperties == null ? "" : item.ExtraProperties);
                        obj.Add("IsCustomizeRowAndColumn", !item.IsCustomizeRowAndColumn.HasValue ? "" : item.IsCustomizeRowAndColumn.ToString());
                        obj.Add("PageColumn", !item.PageColumn.HasValue ? "" : item.PageColumn.ToString());
                        obj.Add("PageColumnDistance", !item.PageColumnDistance.HasValue ? "" : item.PageColumnDistance.ToString());
                        obj.Add("PageRow", !item.PageRow.HasValue ? "" : item.PageRow.ToString());
                        obj.Add("PageRowDistance", !item.PageRowDistance.HasValue ? "" : item.PageRowDistance.ToString());
                        obj.Add("isPrintByCategory", item.isPrintByCategory.ToString());

                        PosPrintTagConfigArray.Add(obj);
                    }
                    if (PosPrintTagConfigArray.Count > 0)
                    {
                        jdata.Add("posprintplan", PosPrintTagConfigArray);
                    }
                    JArray PosPrintGoodrArray = new JArray();

                    foreach (var item in lstPosPrintPlanGoodr)
                    {
                        JObject obj = new JObject();
                        // Goods link rows carry local_id, plan_id and new_plan_id side by side.
                        // new_plan_id is the plan localid that DeletePosPrintPlan and the cache
                        // lookups match on.
                        obj.Add("local_id", item.localid == null ? "" : item.localid);
                        obj.Add("plan_id", !item.planid.HasValue ? "" : item.planid.ToString());
                        obj.Add("choose_id", !item.chooseid.HasValue ? "" : item.chooseid.ToString());
                        obj.Add("id_type", !item.idtype.HasValue ? "" : item.idtype.ToString());
                        obj.Add("choose_name", item.choosename == null ? "" : item.choosename);
                        obj.Add("new_plan_id", item.newplanid == null ? "" : item.newplanid);
                        obj.Add("printNUM", item.printNUM == null ? "" : item.printNUM);
                        obj.Add("cat_id", item.catid == null ? "" : item.catid.ToString());
                        PosPrintGoodrArray.Add(obj);
                    }
                    if (PosPrintGoodrArray.Count > 0)
                    {
                        jdata.Add("posprintplangoods", PosPrintGoodrArray);
                    }
                    JArray PosPrintTagConfigArray2 = new JArray();

                    foreach (var item in lstPosPrintTagConfig)
                    {
                        JObject obj = new JObject();
                        // Tag rows use the key localid without an underscore, unlike the plan and
                        // link arrays; the restore loop reads the same spelling.
                        obj.Add("print_plan_id", item.printplanid == null ? "" : item.printplanid);
                        obj.Add("name", item.name == null ? "" : item.name);
                        obj.Add("topDistance", !item.topDistance.HasValue ? "" : item.topDistance.ToString());
                        obj.Add("leftDistance", !item.leftDistance.HasValue ? "" : item.leftDistance.ToString());
                        obj.Add("heightM", !item.heightM.HasValue ? "" : item.heightM.ToString());
                        obj.Add("widthM", !item.widthM.HasValue ? "" : item.widthM.ToString());
                        obj.Add("size", !item.size.HasValue ? "" : item.size.ToString());
                        obj.Add("isBold", !item.isBold.HasValue ? "" : item.isBold.ToString());
                        obj.Add("autoTxt", item.autoTxt == null ? "" : item.autoTxt);
                        obj.Add("localid", item.localid == null ? "" : item.localid);
                        obj.Add("barCode", item.barCode == null ? "" : item.barCode);
                        obj.Add("isBargraph", !item.isBargraph.HasValue ? "" : item.isBargraph.ToString());
                        obj.Add("isdeleted", !item.isdeleted.HasValue ? "" : item.isdeleted.ToString());
                        PosPrintTagConfigArray2.Add(obj);
                    }
                    if (PosPrintTagConfigArray2.Count > 0)
                    {
                        jdata.Add("posprinttag", PosPrintTagConfigArray2);
                    }
                    JArray PosConfigArray = new JArray();

                    foreach (var item in lstPosConfig)
                    {
                        JObject obj = new JObject();
                        // The package id is always written, and config carries the whole stored
                        // text, so a printconfig.pos package travels with its DriverPrint list for
                        // the logo check on restore.
                        obj.Add("id", item.id.ToString());
                        obj.Add("package_name", item.packagename == null ? "" : item.packagename);
                        obj.Add("config", item.config == null ? "" : item.config);
                        obj.Add("is_deleted", !item.isdeleted.HasValue ? "" : item.isdeleted.ToString());
                        obj.Add("local_id", item.localid == null ? "" : item.localid);
                        PosConfigArray.Add(obj);
                    }
                    if (PosConfigArray.Count > 0)
                    {
                        jdata.Add("posconfig", PosConfigArray);
                    }
                    JArray PosOptArray = new JArray();

                    foreach (var item in lstPosOpt)
                    {
                        JObject obj = new JObject();
                        // Each option keeps its Ftype, which the restore uses only when it has to
                        // create the row.
                        obj.Add("OptName", item.OptName == null ? "" : item.OptName);
                        obj.Add("OptValue", item.OptValue == null ? "" : item.OptValue);
                        obj.Add("Ftype", item.Ftype == null ? "" : item.Ftype);
                        PosOptArray.Add(obj);
                    }

                    if (PosOptArray.Count > 0)
                    {
                        jdata.Add("posopt", PosOptArray);
                    }
                    // Unlike the tables, the four device entries come from
                    // ServiceLocator.MachineSetting in memory. They are written unconditionally,
                    // so MachineSetting is present whenever this block completes. Each entry names
                    // its device in Name, which the restore switches on.
                    JArray MachineSettingArray = new JArray();

                    JObject MachineSetting = new JObject();
                    MachineSetting.Add("Name", "GuestDisplayer");
                    MachineSetting.Add("Type", ServiceLocator.MachineSetting.GuestDisplayer.Parameter.Type);
                    MachineSetting.Add("Port", ServiceLocator.MachineSetting.GuestDisplayer.Parameter.Port);
                    MachineSetting.Add("Baudrate", ServiceLocator.MachineSetting.GuestDisplayer.Parameter.Baudrate);
                    MachineSetting.Add("DataBit", ServiceLocator.MachineSetting.GuestDisplayer.Parameter.DataBit);
                    MachineSetting.Add("OddEvenCheck", ServiceLocator.MachineSetting.GuestDisplayer.Parameter.OddEvenCheck);
                    MachineSetting.Add("StopBit", ServiceLocator.MachineSetting.GuestDisplayer.Parameter.StopBit);
                    MachineSettingArray.Add(MachineSetting);
                    MachineSetting = new JObject();
                    MachineSetting.Add("Name", "CashBox");
                    MachineSetting.Add("Type", ServiceLocator.MachineSetting.CashBox.Parameter.Type);
                    MachineSetting.Add("Port", ServiceLocator.MachineSetting.CashBox.Parameter.Port);
                    MachineSetting.Add("Baudrate", ServiceLocator.MachineSetting.CashBox.Parameter.Baudrate);
                    MachineSetting.Add("DataBit", ServiceLocator.MachineSetting.CashBox.Parameter.DataBit);
                    MachineSetting.Add("OddEvenCheck", ServiceLocator.MachineSetting.CashBox.Parameter.OddEvenCheck);
                    MachineSetting.Add("StopBit", ServiceLocator.MachineSetting.CashBox.Parameter.StopBit);
                    MachineSetting.Add("Delay", ServiceLocator.MachineSetting.CashBox.Delay);
                    MachineSetting.Add("OpenCommand", ServiceLocator.MachineSetting.CashBox.OpenCommand);
                    MachineSetting.Add("PortAddress", ServiceLocator.MachineSetting.CashBox.PortAddress);
                    MachineSettingArray.Add(MachineSetting);
                    MachineSetting = new JObject();
                    MachineSetting.Add("Name", "CardReader");
                    MachineSetting.Add("Type", ServiceLocator.MachineSetting.CardReader.Parameter.Type);
                    MachineSetting.Add("Port", ServiceLocator.MachineSetting.CardReader.Parameter.Port);
                    MachineSetting.Add("Baudrate", ServiceLocator.MachineSetting.CardReader.Parameter.Baudrate);
                    MachineSetting.Add("DataBit", ServiceLocator.MachineSetting.CardReader.Parameter.DataBit);
                    MachineSetting.Add("OddEvenCheck", ServiceLocator.MachineSetting.CardReader.Parameter.OddEvenCheck);
                    MachineSetting.Add("StopBit", ServiceLocator.MachineSetting.CardReader.Parameter.StopBit);
                    MachineSettingArray.Add(MachineSetting);

                    MachineSetting = new JObject();
                    MachineSetting.Add("Name", "SmallTicketPrinter");
                    MachineSetting.Add("Type", ServiceLocator.MachineSetting.SmallTicketPrinter.Parameter.Type);
                    MachineSetting.Add("Port", ServiceLocator.MachineSetting.SmallTicketPrinter.Parameter.Port);
                    MachineSetting.Add("Baudrate", ServiceLocator.MachineSetting.SmallTicketPrinter.Parameter.Baudrate);
                    MachineSetting.Add("DataBit", ServiceLocator.MachineSetting.SmallTicketPrinter.Parameter.DataBit);
                    MachineSetting.Add("OddEvenCheck", ServiceLocator.MachineSetting.SmallTicketPrinter.Parameter.OddEvenCheck);
                    MachineSetting.Add("StopBit", ServiceLocator.MachineSetting.SmallTicketPrinter.Parameter.StopBit);
                    MachineSetting.Add("EndPrintShopList", ServiceLocator.MachineSetting.SmallTicketPrinter.EndPrintShopList);
                    MachineSettingArray.Add(MachineSetting);
                    if (MachineSettingArray.Count > 0)
                    {
                        jdata.Add("MachineSetting", MachineSettingArray);
                    }
                    JArray UserShortCutArray = new JArray();

                    foreach (var item in lstUserShortCut)
                    {
                        JObject obj = new JObject();
                        // createat is written with ToString, so its text follows the machine's
                        // current culture; the restore passes it to Obj2DateTime.
                        obj.Add("id", item.id == null ? "" : item.id);
                        obj.Add("cutName", item.cutName == null ? "" : item.cutName);
                        obj.Add("name", item.name == null ? "" : item.name);
                        obj.Add("baseKey", item.baseKey == null ? "" : item.baseKey);
                        obj.Add("isBaseKey", !item.isBaseKey.HasValue ? "" : item.isBaseKey.ToString());
                        obj.Add("keyValue", !item.keyValue.HasValue ? "" : item.keyValue.ToString());
                        obj.Add("keyCode", item.keyCode == null ? "" : item.keyCode);
                        obj.Add("keyString", item.keyString == null ? "" : item.keyString);
                        obj.Add("createat", !item.createat.HasValue ? "" : item.createat.ToString());
                        UserShortCutArray.Add(obj);
                    }
                    if (UserShortCutArray.Count > 0)
                    {
                        jdata.Add("userShortCut", UserShortCutArray);
                    }
                }
                catch (Exception ex)
                {
                    _log.Error("参数上传", ex);
                }
            }

            // The object is serialized through JsonUtil with the given date-time pattern. Nothing
            // is written to disk here; the string is returned to the caller.
            return JsonUtil.ObjectToJson(jdata, "yyyy-MM-dd HH:mm:ss");




        }
        /// <summary>
        /// 设置
        /// </summary>
        public bool setAllParameterConfig(JObject Jdata)
        {
            // Stays false unless every table write, the device settings file write and the
            // customer display refresh all finish. A caller therefore gets true only for a restore
            // that committed.
            bool reusult = false;
            // Holds the lock for the whole restore. The tables are wiped and refilled inside one
            // transaction, so until Commit any failure, including a malformed entry, rolls the
            // database back to its state before the call.
            lock (ReadAllOpt._dbLock)
            {
                try
                {
                    using (var conn = ReadAllOpt.GetConnectionNew())
                    {
                        using (CashierDataContext CashierDataContext = new CashierDataContext(conn))
                        {

                            if (CashierDataContext.Connection.State == ConnectionState.Closed)
                            {
                                CashierDataContext.Connection.Open();
                            }
                            using (DbTransaction dbTransaction = CashierDataContext.Connection.BeginTransaction())
                            {
                                try
                                {
                                    //设置回滚
                                    CashierDataContext.Transaction = dbTransaction;
                                    // Every row of the four print and package tables is queued for
                                    // deletion and submitted first. Options and shortcuts are not
                                    // wiped, so entries absent from the JSON keep their current
                                    // values.
                                    CashierDataContext.PosPrintPlan.DeleteAllOnSubmit(CashierDataContext.PosPrintPlan);
                                    CashierDataContext.PosPrintPlanGoodr.DeleteAllOnSubmit(CashierDataContext.PosPrintPlanGoodr);
                                    CashierDataContext.PosPrintTagConfig.DeleteAllOnSubmit(CashierDataContext.PosPrintTagConfig);
                                    CashierDataContext.PosConfig.DeleteAllOnSubmit(CashierDataContext.PosConfig);

                                    CashierDataContext.SubmitChanges();
                                    // A missing array is read as empty. Together with the wipe
                                    // above, a section that was empty at export, and so omitted,
                                    // leaves its table empty after restore.
                                    foreach (var obj in Jdata["posprintplan"] == null ? new JArray() : (JArray)Jdata["posprintplan"])
                                    {
                                        // local_id must be present in every plan entry: ToString
                                        // on a missing key throws, and the whole restore rolls
                                        // back.
                                        string localid = obj["local_id"].ToString();
                                        var lstPosPrintPlan = CashierDataContext.PosPrintPlan.Where(p => p.localid == localid).Select(p => p).ToList();
                                        PosPrintPlan pos = new PosPrintPlan();
                                        pos.localid = obj["local_id"] == null ? "" : obj["local_id"].ToString();
                                        try
                                        {
                                            // Convert.ToSByte turns a missing key into 0 but
                                            // throws on "", which the catch maps to a default.
                                            // Example: isPrintBill missing gives 0, "" gives null
                                            // and "1" gives 1. For SingleOrWhole, isPrintVip and
                                            // isPrintDelivery, an empty string gives 1 instead.
                                            pos.isPrintBill = Convert.ToSByte(obj["isPrintBill"]);
                                        }
                                        catch (Exception ex)
                                        {
                                            pos.isPrintBill = null;
                                        }
                                        try
                                        {
                                            pos.SingleOrWhole = Convert.ToSByte(obj["SingleOrWhole"]);
                                        }
                                        catch (Exception ex)
                                        {
                                            pos.SingleOrWhole = 1;
                                        }
                                        try
                                        {
                                            pos.isPrintVip = Convert.ToSByte(obj["isPrintVip"]);
                                        }
                                        catch (Exception ex)
                                        {
                                            pos.isPrintVip = 1;
                                        }
                                        try
                                        {
                                            pos.isPrintDelivery = Convert.ToSByte(obj["isPrintDelivery"]);
                                        }
                                        catch (Exception ex)
                                        {
                                            pos.isPrintDelivery = 1;
                                        }
                                        pos.planname = obj["plan_name"] == null ? "" : obj["plan_name"].ToString();
                                        // The remaining numeric fields treat a missing key and ""
                                        // alike as 0; any other text must parse as an integer, or
                                        // the restore rolls back. Example: plan_type "" becomes 0
                                        // and "2" becomes 2.
                                        pos.plantype = (obj["plan_type"] == null || obj["plan_type"].ToString() == "") ? 0 : Convert.ToInt32(obj["plan_type"].ToString());
                                        pos.printid = (obj["print_id"] == null || obj["print_id"].ToString() == "") ? 0 : Convert.ToInt32(obj["print_id"].ToString());
                                        pos.papertype = (obj["paper_type"] == null || obj["paper_type"].ToString() == "") ? 0 : Convert.ToInt32(obj["paper_type"].ToString());
                                        pos.printtype = (obj["print_type"] == null || obj["print_type"].ToString() == "") ? 0 : Convert.ToInt32(obj["print_type"].ToString());
                                        pos.bottomblank = (obj["bottom_blank"] == null || obj["bottom_blank"].ToString() == "") ? 0 : Convert.ToInt32(obj["bottom_blank"].ToString());
                                        pos.leftmargin = (obj["left_margin"] == null || obj["left_margin"].ToString() == "") ? 0 : Convert.ToInt32(obj["left_margin"].ToString());
                                        pos.posprintid = obj["pos_print_id"] == null ? "" : obj["pos_print_id"].ToString();
                                        pos.iscancle = (obj["is_cancle"] == null || obj["is_cancle"].ToString() == "") ? false : Convert.ToBoolean(obj["is_cancle"].ToString());

                                        pos.IsPrintOtherOrder = (obj["IsPrintOtherOrder"] == null || obj["IsPrintOtherOrder"].ToString() == "") ? 0 : Convert.ToInt32(obj["IsPrintOtherOrder"].ToString());
                                        pos.printcount = (obj["printcount"] == null || obj["printcount"].ToString() == "") ? 0 : Convert.ToInt32(obj["printcount"].ToString());
                                        pos.lableWidth = (obj["lableWidth"] == null || obj["lableWidth"].ToString() == "") ? 0 : Convert.ToInt32(obj["lableWidth"].ToString());
                                        pos.lableHeight = (obj["lableHeight"] == null || obj["lableHeight"].ToString() == "") ? 0 : Convert.ToInt32(obj["lableHeight"].ToString());
                                        pos.columnDiatance = (obj["columnDiatance"] == null || obj["columnDiatance"].ToString() == "") ? 0 : Convert.ToInt32(obj["columnDiatance"].ToString());
                                        pos.columnCount = (obj["columnCount"] == null || obj["columnCount"].ToString() == "") ? 0 : Convert.ToInt32(obj["columnCount"].ToString());
                                        // Backups made before these fields were exported lack them; such a
                                        // plan keeps them unset (isPrintByCategory 0), as before.
                                        pos.isAutoAddPaint = (obj["isAutoAddPaint"] == null || obj["isAutoAddPaint"].ToString() == "") ? (sbyte?)null : Convert.ToSByte(obj["isAutoAddPaint"].ToString());
                                        pos.ExtraProperties = (obj["ExtraProperties"] == null || obj["ExtraProperties"].ToString() == "") ? null : obj["ExtraProperties"].ToString();
                                        pos.IsCustomizeRowAndColumn = (obj["IsCustomizeRowAndColumn"] == null || obj["IsCustomizeRowAndColumn"].ToString() == "") ? (bool?)null : Convert.ToBoolean(obj["IsCustomizeRowAndColumn"].ToString());
                                        pos.PageColumn = (obj["PageColumn"] == null || obj["PageColumn"].ToString() == "") ? (int?)null : Convert.ToInt32(obj["PageColumn"].ToString());
                                        pos.PageColumnDistance = (obj["PageColumnDistance"] == null || obj["PageColumnDistance"].ToString() == "") ? (int?)null : Convert.ToInt32(obj["PageColumnDistance"].ToString());
                                        pos.PageRow = (obj["PageRow"] == null || obj["PageRow"].ToString() == "") ? (int?)null : Convert.ToInt32(obj["PageRow"].ToString());
                                        pos.PageRowDistance = (obj["PageRowDistance"] == null || obj["PageRowDistance"].ToString() == "") ? (int?)null : Convert.ToInt32(obj["PageRowDistance"].ToString());
                                        pos.isPrintByCategory = (obj["isPrintByCategory"] == null || obj["isPrintByCategory"].ToString() == "") ? 0 : Convert.ToInt32(obj["isPrintByCategory"].ToString());

                                        // Each plan is inserted and submitted on its own, inside
                                        // the transaction.
                                        CashierDataContext.PosPrintPlan.InsertOnSubmit(pos);
                                        CashierDataContext.SubmitChanges();
                                    }

                                    foreach (var obj in Jdata["posprintplangoods"] == null ? new JArray() : (JArray)Jdata["posprintplangoods"])
                                    {
                                        // Goods links follow the same rules: local_id is required,
                                        // numeric fields are 0 when missing or empty, and text
                                        // fields are "" when missing.
                                        string localid = obj["local_id"].ToString();
                                        var lstPosPlanGoods = CashierDataContext.PosPrintPlanGoodr.Where(p => p.localid == localid).Select(p => p).ToList();
                                        PosPrintPlanGoodr pos = new PosPrintPlanGoodr();
                                        pos.localid = obj["local_id"] == null ? "" : obj["local_id"].ToString();
                                        pos.planid = (obj["plan_id"] == null || obj["plan_id"].ToString() == "") ? 0 : Convert.ToInt32(obj["plan_id"].ToString());
                                        pos.chooseid = (obj["choose_id"] == null || obj["choose_id"].ToString() == "") ? 0 : Convert.ToInt32(obj["choose_id"].ToString());
                                        pos.idtype = (obj["id_type"] == null || obj["id_type"].ToString() == "") ? 0 : Convert.ToInt32(obj["id_type"].ToString());
                                        pos.choosename = obj["choose_name"] == null ? "" : obj["choose_name"].ToString();
                                        pos.newplanid = obj["new_plan_id"] == null ? "" : obj["new_plan_id"].ToString();
                                        pos.printNUM = obj["printNUM"] == null ? "" : obj["printNUM"].ToString();
                                        pos.catid = (obj["cat_id"] == null || obj["cat_id"].ToString() == "") ? 0 : Convert.ToInt32(obj["cat_id"].ToString());
                                        CashierDataContext.PosPrintPlanGoodr.InsertOnSubmit(pos);
                                        CashierDataContext.SubmitChanges();
                                    }

                                    foreach (var obj in Jdata["posprinttag"] == null ? new JArray() : (JArray)Jdata["posprinttag"])
                                    {
                                        // Tag rows are keyed by localid, without underscore, and
                                        // it must be present. Distances, sizes and scales go
                                        // through Convert.ToInt32, which needs whole-number text.
                                        // Flags use Convert.ToBoolean, which accepts the True and
                                        // False that the export writes.
                                        string localid = obj["localid"].ToString();
                                        var lstPosTagConfig = CashierDataContext.PosPrintTagConfig.Where(p => p.localid == localid).Select(p => p).ToList();
                                        PosPrintTagConfig pos = new PosPrintTagConfig();
                                        pos.printplanid = obj["print_plan_id"] == null ? "" : obj["print_plan_id"].ToString();
                                        pos.name = obj["name"] == null ? "" : obj["name"].ToString();
                                        pos.topDistance = (obj["topDistance"] == null || obj["topDistance"].ToString() == "") ? 0 : Convert.ToInt32(obj["topDistance"].ToString());
                                        pos.leftDistance = (obj["leftDistance"] == null || obj["leftDistance"].ToString() == "") ? 0 : Convert.ToInt32(obj["leftDistance"].ToString());
                                        pos.heightM = (obj["heightM"] == null || obj["heightM"].ToString() == "") ? 0 : Convert.ToInt32(obj["heightM"].ToString());
                                        pos.widthM = (obj["widthM"] == null || obj["widthM"].ToString() == "") ? 0 : Convert.ToInt32(obj["widthM"].ToString());
                                        pos.size = (obj["size"] == null || obj["size"].ToString() == "") ? 0 : Convert.ToInt32(obj["size"].ToString());
                                        pos.isBold = (obj["isBold"] == null || obj["isBold"].ToString() == "") ? false : Convert.ToBoolean(obj["isBold"].ToString());
                                        pos.autoTxt = obj["autoTxt"] == null ? "" : obj["autoTxt"].ToString();
                                        pos.localid = obj["localid"] == null ? "" : obj["localid"].ToString();
                                        pos.barCode = obj["barCode"] == null ? "" : obj["barCode"].ToString();
                                        pos.isBargraph = (obj["isBargraph"] == null || obj["isBargraph"].ToString() == "") ? false : Convert.ToBoolean(obj["isBargraph"].ToString());
                                        pos.isdeleted = (obj["isdeleted"] == null || obj["isdeleted"].ToString() == "") ? false : Convert.ToBoolean(obj["isdeleted"].ToString());
                                        CashierDataContext.PosPrintTagConfig.InsertOnSubmit(pos);
                                        CashierDataContext.SubmitChanges();
                                    }

                                    foreach (var obj in Jdata["posconfig"] == null ? new JArray() : (JArray)Jdata["posconfig"])
                                    {
                                        // package_name must be present. A missing id becomes 0,
                                        // but an id present as "" throws, because only null is
                                        // checked before Convert.ToInt32.
                                        string package_name = obj["package_name"].ToString();
                                        var lstPosPackage = CashierDataContext.PosConfig.Where(p => p.packagename == package_name).Select(p => p).ToList();
                                        PosConfig pos = new PosConfig();
                                        pos.id = obj["id"] != null ? Convert.ToInt32(obj["id"].ToString()) : 0;
                                        pos.packagename = obj["package_name"] == null ? "" : obj["package_name"].ToString();
                                        pos.config = obj["config"] == null ? "" : obj["config"].ToString();
                                        pos.isdeleted = (obj["is_deleted"] == null || obj["is_deleted"].ToString() == "") ? false : Convert.ToBoolean(obj["is_deleted"].ToString());
                                        pos.localid = obj["local_id"] == null ? "" : obj["local_id"].ToString();
                                        CashierDataContext.PosConfig.InsertOnSubmit(pos);
                                        // The package is submitted before the logo check below. An
                                        // error in that check is caught and logged there and does
                                        // not roll the restore back.
                                        CashierDataContext.SubmitChanges();
                                        //是否上传了打印的配置文件
                                        if (pos.packagename.Trim().Equals("printconfig.pos"))
                                        {
                                            try
                                            {
                                                // When the restored package is printconfig.pos, its
                                                // config is parsed and the DriverPrint array
                                                // scanned. The first entry with isPrintgLogo true
                                                // starts the logo step; b keeps later entries from
                                                // repeating it once a logo is in place.
                                                JArray config = (JArray)JsonUtil.JsonToJObject(pos.config)["DriverPrint"];
                                                bool b = false;
                                                foreach (JToken js in config)
                                                {
                                                    if (js["isPrintgLogo"] != null && (bool)js["isPrintgLogo"] && !b)    //是否打印logo
                                                    {
                                                        // A LOGO.jpg already in the data directory ends the
                                                        // scan without any download.
                                                        if (System.IO.File.Exists(SystemFilePath.DirData + "\\LOGO.jpg"))
                                                        {
                                                            b = true;
                                                            break;
                                                        }
                                                        else
                                                        {
                                                            // Otherwise the logo record for
                                                            // CurrUserLogin.PosTenantId is fetched through
                                                            // PosApi.GetLogo, and its data.tenant object is
                                                            // read. A response of another shape throws into the
                                                            // catch below and is only logged.
                                                            JObject jsonObj = (JObject)((JObject)JsonUtil.JsonToJObject(PosApi.GetLogo(CurrUserLogin.PosTenantId))["data"])["tenant"];
                                                            if (jsonObj != null)
                                                            {
                                                                string newLogoImage;
                                                                string newLogoImage2 = (string)jsonObj["imgUrl"];
                                                                // An imgUrl containing http is used as it is; any
                                                                // other value is appended to
                                                                // PosServiceConfig.PosPicHome. Example: img/a.jpg
                                                                // becomes PosPicHome followed by img/a.jpg.
                                                                if (!string.IsNullOrEmpty(newLogoImage2) && newLogoImage2.Contains("http"))
                                                                {
                                                                    newLogoImage = newLogoImage2;
                                                                }
                                                                else
                                                                {
                                                                    newLogoImage = PosServiceConfig.PosPicHome + newLogoImage2;
                                                                }
                                                                // The download into the data directory runs only for
                                                                // a non-empty imgUrl, with 30000 passed as its
                                                                // timeout argument. b becomes true only when
                                                                // DownloadFile reports success, so after a failed
                                                                // download a later entry with the flag tries again.
                                                                if (!string.IsNullOrEmpty(newLogoImage2) && PosService.DownloadFile(newLogoImage, SystemFilePath.DirData, 30000, null, null))
                                                                {
                                                                    b = true;
                                                                }
                                                            }
                                                        }
                                                    }

                                                }
                                            }
                                            catch (Exception ex)
                                            {
                                                _log.Error("参数备份logo下载问题：", ex);

                                            }
                                        }
                                    }
                                    // Options are merged, not replaced. A name already stored has
                                    // its first row's value overwritten, and its Ftype is left as
                                    // stored; a new name is inserted with the Ftype from the JSON.
                                    // OptName must be present, and for an existing name so must
                                    // OptValue.
                                    foreach (var item in Jdata["posopt"] == null ? new JArray() : (JArray)Jdata["posopt"])
                                    {
                                        string OptName = item["OptName"].ToString();
                                        var lst = CashierDataContext.PosOpt.Where(p => p.OptName == OptName).Select(p => p).ToList();
                                        if (lst != null && lst.Count > 0)
                                        {
                                            lst.FirstOrDefault().OptValue = item["OptValue"].ToString();
                                            CashierDataContext.SubmitChanges();
                                        }
                                        else
                                        {
                                            PosOpt pos = new PosOpt();
                                            pos.OptValue = item["OptValue"] == null ? "" : item["OptValue"].ToString();
                                            pos.OptName = item["OptName"] == null ? "" : item["OptName"].ToString();
                                            pos.Ftype = item["Ftype"] == null ? "" : item["Ftype"].ToString();
                                            CashierDataContext.PosOpt.InsertOnSubmit(pos);
                                            CashierDataContext.SubmitChanges();
                                        }
                                    }

                                    // Shortcuts are merged by id, and entries without a keyValue
                                    // key are skipped entirely. An existing shortcut has every
                                    // field overwritten; a new one is only queued here.
                                    foreach (var item in Jdata["userShortCut"] == null ? new JArray() : (JArray)Jdata["userShortCut"])
                                    {
                                        if (item["keyValue"] != null)
                                        {
                                            string id = item["id"].Obj2String();
                                            var _pos = CashierDataContext.UserShortCut.Where(x => x.id == id).FirstOrDefault();
                                            if (_pos != null)
                                            {
                                                _pos.cutName = item["cutName"].Obj2String();
                                                _pos.name = item["name"].Obj2String();
                                                _pos.baseKey = item["baseKey"].Obj2String();
                                                _pos.isBaseKey = item["isBaseKey"].Obj2Bool();
                                                _pos.keyValue = item["keyValue"].Obj2Int();
                                                _pos.keyCode = item["keyCode"].Obj2String();
                                                _pos.keyString = item["keyString"].Obj2String();
                                                _pos.createat = item["createat"].Obj2DateTime();
                                            }
                                            else
                                            {
                                                UserShortCut pos = new UserShortCut();
                                                pos.id = id;
                                                pos.cutName = item["cutName"].Obj2String();
                                                pos.name = item["name"].Obj2String();
                                                pos.baseKey = item["baseKey"].Obj2String();
                                                pos.isBaseKey = item["isBaseKey"].Obj2Bool();
                                                pos.keyValue = item["keyValue"].Obj2Int();
                                                pos.keyCode = item["keyCode"].Obj2String();
                                                pos.keyString = item["keyString"].Obj2String();
                                                pos.createat = item["createat"].Obj2DateTime();
                                                CashierDataContext.UserShortCut.InsertOnSubmit(pos);
                                            }
                                        }
                                    }
                                    // This submit saves the shortcut inserts and updates that the
                                    // loop above queued.
                                    CashierDataContext.SubmitChanges();

                                    // Device settings are written into
                                    // ServiceLocator.MachineSetting in memory. For a known Name,
                                    // every key read in its case must be present, or ToString
                                    // throws and the restore rolls back. An unknown Name falls to
                                    // default and is ignored.
                                    foreach (var item in Jdata["MachineSetting"] == null ? new JArray() : (JArray)Jdata["MachineSetting"])
                                    {
                                        string Name = item["Name"].ToString();
                                        switch (Name)
                                        {
                                            case "GuestDisplayer":
                                                ServiceLocator.MachineSetting.GuestDisplayer.Parameter.Type = item["Type"].ToString();
                                                ServiceLocator.MachineSetting.GuestDisplayer.Parameter.Port = item["Port"].ToString();
                                                ServiceLocator.MachineSetting.GuestDisplayer.Parameter.Baudrate = item["Baudrate"].ToString();
                                                ServiceLocator.MachineSetting.GuestDisplayer.Parameter.DataBit = item["DataBit"].ToString();
                                                ServiceLocator.MachineSetting.GuestDisplayer.Parameter.OddEvenCheck = item["OddEvenCheck"].ToString();
                                                ServiceLocator.MachineSetting.GuestDisplayer.Parameter.StopBit = item["StopBit"].ToString();
                                                break;
                                            case "CashBox":
                                                ServiceLocator.MachineSetting.CashBox.Parameter.Type = item["Type"].ToString();
                                                ServiceLocator.MachineSetting.CashBox.Parameter.Port = item["Port"].ToString();
                                                ServiceLocator.MachineSetting.CashBox.Parameter.Baudrate = item["Baudrate"].ToString();
                                                ServiceLocator.MachineSetting.CashBox.Parameter.DataBit = item["DataBit"].ToString();
                                                ServiceLocator.MachineSetting.CashBox.Parameter.OddEvenCheck = item["OddEvenCheck"].ToString();
                                                ServiceLocator.MachineSetting.CashBox.Parameter.StopBit = item["StopBit"].ToString();
                                                ServiceLocator.MachineSetting.CashBox.Delay = item["Delay"].ToString();
                                                ServiceLocator.MachineSetting.CashBox.OpenCommand = item["OpenCommand"].ToString();
                                                ServiceLocator.MachineSetting.CashBox.PortAddress = item["PortAddress"].ToString();
                                                break;
                                            case "CardReader":
                                                ServiceLocator.MachineSetting.CardReader.Parameter.Type = item["Type"].ToString();
                                                ServiceLocator.MachineSetting.CardReader.Parameter.Port = item["Port"].ToString();
                                                ServiceLocator.MachineSetting.CardReader.Parameter.Baudrate = item["Baudrate"].ToString();
                                                ServiceLocator.MachineSetting.CardReader.Parameter.DataBit = item["DataBit"].ToString();
                                                ServiceLocator.MachineSetting.CardReader.Parameter.OddEvenCheck = item["OddEvenCheck"].ToString();
                                                ServiceLocator.MachineSetting.CardReader.Parameter.StopBit = item["StopBit"].ToString();
                                                break;
                                            case "SmallTicketPrinter":
                                                ServiceLocator.MachineSetting.SmallTicketPrinter.Parameter.Type = item["Type"].ToString();
                                                ServiceLocator.MachineSetting.SmallTicketPrinter.Parameter.Port = item["Port"].ToString();
                                                ServiceLocator.MachineSetting.SmallTicketPrinter.Parameter.Baudrate = item["Baudrate"].ToString();
                                                ServiceLocator.MachineSetting.SmallTicketPrinter.Parameter.DataBit = item["DataBit"].ToString();
                                                ServiceLocator.MachineSetting.SmallTicketPrinter.Parameter.OddEvenCheck = item["OddEvenCheck"].ToString();
                                                ServiceLocator.MachineSetting.SmallTicketPrinter.Parameter.StopBit = item["StopBit"].ToString();
                                                ServiceLocator.MachineSetting.SmallTicketPrinter.EndPrintShopList = item["EndPrintShopList"].ToString();
                                                break;
                                            default:
                                                break;
                                        }
                                    }
                                    // The device settings are saved to the machine settings XML
                                    // file, and the customer display is reinitialised, before
                                    // Commit. A failure at Commit rolls back the tables, but the
                                    // file, the in-memory settings and the display keep the new
                                    // values.
                                    XmlConfigurationHelper.SaveMachineSetting(ServiceLocator.MachineSetting, SystemFilePath.FilePathMachineConfigSetting);
                                    //同步销显
                                    SystemSetting.CustomerDisplay.CustomerDisplay.IntiVar();
                                    dbTransaction.Commit();
                                    reusult = true;
                                }
                                catch (Exception ex)
                                {
                                    // Rollback sits in its own try, so a failed rollback is logged
                                    // separately and the original error is still logged after it;
                                    // either way the method returns false.
                                    try
                                    {
                                        dbTransaction.Rollback();  // 回滚事务
                                        _log.Info("事务已回滚");
                                    }
                                    catch (Exception rollbackEx)
                                    {
                                        // 记录回滚异常
                                        _log.Error("事务回滚失败", rollbackEx);
                                    }
                                    // 记录原始异常
                                    _log.Error("插入或更新商品信息失败", ex);
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Failures outside the transaction, such as opening the connection, land here
                    // and also leave the result false.
                    _log.Error("BatchInsertPosPrintPlanGoodsR", ex);
                }
            }
            return reusult;
        }
        /// <summary>
        /// 根据限定的菜品信息给可以打印的方案添加商品
        /// </summary>
        /// <param name="objs"></param>
        public void InsertChudaGoods(List<Object> objs, Boolean isPackage)
        {
            // Reads the cached print plans, not the database. planLists keeps plans with
            // isAutoAddPaint 0 and plantype 1, and printGoodrLists keeps cached links with idtype
            // 0. Those links serve as templates whose newplanid and catid decide which plans new
            // links go to.
            List<PosPrintPlan> planLists = CurrUserLogin.CurrReadAllOpt.PrintPlan.PosPrintPlans?.FindAll(mm => mm.isAutoAddPaint == 0 && mm.plantype == 1);
            List<PosPrintPlanGoodr> printGoodrLists = CurrUserLogin.CurrReadAllOpt.PrintPlan.PosPrintPlanGoodrs?.FindAll(p => p.idtype == 0);
            // With no ProducePrintPlan list loaded, the method returns before touching anything.
            if (CurrUserLogin.CurrReadAllOpt.CustomizePrint.ProducePrintPlan == null)
            {
                return;
            }
            // customizeBillPrints are the producing plans flagged isAutoAddPaint 1 and not
            // default; their localids select template links below.
            var customizeBillPrints = CurrUserLogin.CurrReadAllOpt.CustomizePrint.ProducePrintPlan.FindAll(ppp => ppp.isAutoAddPaint == 1 && ppp.isDefault == false);
            if (isPackage)
            {
                // Every object is cast to Package, so a list of another type throws. This method
                // has no try, so the exception reaches the caller. Deleted packages are dropped
                // before any link is made.
                var lstPakcage = objs.ConvertAll<Package>(p => (Package)p).FindAll(p => p.isdeleted == false);
                if (lstPakcage != null && lstPakcage.Count > 0 && printGoodrLists != null && printGoodrLists.Count > 0)
                {
                    List<PosPrintPlanGoodr> PosPrintPlanGoodr = new List<PosPrintPlanGoodr>();
                    // The templates are the idtype-0 links whose plan is one of
                    // customizeBillPrints, plus those whose plan is in planLists and whose
                    // chooseid is 0. A link that meets both tests is added twice; the existence
                    // check below keeps that from producing two new rows.
                    var planLocalIds = customizeBillPrints.Select(plan => plan.localid);//当前餐段所有打印的planlocalID
                    PosPrintPlanGoodr = printGoodrLists.FindAll(mppg => planLocalIds.Contains(mppg.newplanid));
                    foreach (var kk in printGoodrLists)
                    {
                        if (planLists.FindAll(ll => ll.localid == kk.newplanid && kk.chooseid == 0).Count > 0)
                        {
                            PosPrintPlanGoodr.Add(kk);
                        }
                    }
                    if (PosPrintPlanGoodr.Count > 0)
                    {
                        // For each package and each template, a link is prepared with idtype 1,
                        // the package id as chooseid and the package name as choosename. It is
                        // stored only if the cache has no link for that plan with the same name
                        // and id.
                        foreach (Package mm in lstPakcage)
                        {
                            for (int i = 0; i < PosPrintPlanGoodr.Count; i++)
                            {
                                var item = new PosPrintPlanGoodr();
                                item.chooseid = mm.id;
                                item.choosename = mm.packagename;
                                item.idtype = 1;
                                var planGoodrList = CurrUserLogin.CurrReadAllOpt.PrintPlan.PosPrintPlanGoodrs.FindAll(pp => pp.choosename == mm.packagename && pp.newplanid == PosPrintPlanGoodr[i].newplanid).ToList().FindAll(oo => oo.chooseid == mm.id);
                                if (planGoodrList.Count <= 0)
                                {
                                    // New links are added to the cache before being persisted, so
                                    // a later template for the same plan finds them and skips.
                                    // Each insert goes through InsertPosPrintPlanGoodsR, which
                                    // takes the lock and opens its own connection, so the inserts
                                    // are not one transaction. Example: two packages and three
                                    // templates for three different plans give up to six inserts.
                                    item.localid = Guid.NewGuid().ToString();
                                    item.newplanid = PosPrintPlanGoodr[i].newplanid;
                                    CurrUserLogin.CurrReadAllOpt.PrintPlan.PosPrintPlanGoodrs.Add(item);
                                    InsertPosPrintPlanGoodsR(item);
                                }
                            }

                        }
                    }
                }
            }
            else
            {
                // The non-package path casts every object to Item and keeps the undeleted ones; as
                // above, a wrong type throws to the caller.
                var lstpackages = objs.ConvertAll<Item>(p => (Item)p).FindAll(p => p.isdeleted == false);
                if (objs != null && objs.Count > 0 && lstpackages != null && lstpackages.Count > 0 && printGoodrLists.Count > 0)
                {
                    List<PosPrintPlanGoodr> PosPrintPlanGoodr = new List<PosPrintPlanGoodr>();
                    var planLocalIds = customizeBillPrints.Select(plan => plan.localid);//当前餐段所有打印的planlocalID
                    // Templates are chosen as in the package path, except that the planLists test
                    // does not require chooseid 0.
                    PosPrintPlanGoodr = printGoodrLists.FindAll(mppg => planLocalIds.Contains(mppg.newplanid));
                    foreach (var kk in printGoodrLists)
                    {
                        if (planLists.FindAll(ll => ll.localid == kk.newplanid).Count > 0)
                        {
                            PosPrintPlanGoodr.Add(kk);
                        }
                    }
                    foreach (Item mm in lstpackages)
                    {
                        for (int i = 0; i < PosPrintPlanGoodr.Count; i++)
                        {
                            // A template is used only for an item of the same category. Example:
                            // item 7 in category 3, with templates for plan A in category 3 and
                            // plan B in category 4, gets one new link, for plan A.
                            if (mm.catid == PosPrintPlanGoodr[i].catid)
                            {
                                var item = new PosPrintPlanGoodr();
                                item.chooseid = mm.id;
                                item.choosename = mm.goodsname;
                                item.idtype = 1;
                                // Existing links are matched by goods name and plan, then by item
                                // id, so an item is linked once per plan. The new link goes into
                                // the cache first and then to the database through
                                // InsertPosPrintPlanGoodsR.
                                var planGoodrList = CurrUserLogin.CurrReadAllOpt.PrintPlan.PosPrintPlanGoodrs.FindAll(pp => pp.choosename == mm.goodsname && pp.newplanid == PosPrintPlanGoodr[i].newplanid).ToList();

                                if (lstpackages.FindAll(p => p.catid == mm.catid).Count > 0)
                                {
                                    if (planGoodrList.FindAll(oo => oo.chooseid == mm.id).Count <= 0)
                                    {
                                        item.localid = Guid.NewGuid().ToString();
                                        item.newplanid = PosPrintPlanGoodr[i].newplanid;
                                        CurrUserLogin.CurrReadAllOpt.PrintPlan.PosPrintPlanGoodrs.Add(item);
                                        InsertPosPrintPlanGoodsR(item);
                                    }
                                }
                            }
                        }

                    }
                }
            }
        }
        /// <summary>
        /// 批量更新
        /// </summary>
        /// <param name="posPrintPlanGoodr"></param>
        public void UpdatePriceTagPrintGoodsR(List<PosPrintPlanGoodr> posPrintPlanGoodr)
        {
            lock (ReadAllOpt._dbLock)
            {
                try
                {
                    using (var conn = ReadAllOpt.GetConnectionNew())
                    {
                        using (CashierDataContext dataContext = new CashierDataContext(conn))
                        {
                            if (dataContext.Connection.State == ConnectionState.Closed)
                            {
                                dataContext.Connection.Open();
                            }
                            // The deletes and inserts that the loop queues go in one submit inside
                            // this transaction, so on the database side they all land or none do.
                            using (DbTransaction dbTransaction = dataContext.Connection.BeginTransaction())
                            {
                                try
                                {
                                    //设置回滚
                                    dataContext.Transaction = dbTransaction;
                                    foreach (var item in posPrintPlanGoodr)
                                    {
                                        // Only entries without a localid and with a non-zero
                                        // chooseid are handled; entries that already have a
                                        // localid are left alone.
                                        if (string.IsNullOrEmpty(item.localid))
                                        {
                                            if (item.chooseid != 0)
                                            {
                                                item.localid = Guid.NewGuid().ToString();
                                                // The entry gets a fresh localid and idtype 3 before
                                                // the lookup. The lookup therefore finds an earlier
                                                // idtype-3 link in the cache with the same chooseid
                                                // and catid. That link is queued for deletion and
                                                // removed from the cache, and the new entry takes
                                                // its place.
                                                item.idtype = 3;
                                                //先删除并从列表中移除
                                                var planGoodr = CurrUserLogin.CurrReadAllOpt.PrintPlan.PosPrintPlanGoodrs.Where(g => g.chooseid == item.chooseid && g.idtype == item.idtype && g.catid == item.catid).FirstOrDefault();
                                                if (planGoodr != null)
                                                {
                                                    dataContext.PosPrintPlanGoodr.DeleteOnSubmit(planGoodr);
                                                    CurrUserLogin.CurrReadAllOpt.PrintPlan.PosPrintPlanGoodrs.Remove(planGoodr);
                                                }
                                                // Cache edits happen as the loop runs, ahead of
                                                // SubmitChanges. The rollback in the catch restores
                                                // only the database, not the cached list.
                                                CurrUserLogin.CurrReadAllOpt.PrintPlan.PosPrintPlanGoodrs.Add(item);
                                                //再插入
                                                dataContext.PosPrintPlanGoodr.InsertOnSubmit(item);
                                            }
                                        }
                                    }
                                    dataContext.SubmitChanges();
                                    dbTransaction.Commit();
                                }
                                catch (Exception ex)
                                {
                                    try
                                    {
                                        dbTransaction.Rollback();  // 回滚事务
                                        _log.Info("事务已回滚");
                                    }
                                    catch (Exception rollbackEx)
                                    {
                                        // 记录回滚异常
                                        _log.Error("事务回滚失败", rollbackEx);
                                    }
                                    // 记录原始异常
                                    _log.Error("UpdatePriceTagPrintGoodsR", ex);
                                }
                            }
                        }
                    }

                }
                catch (Exception er)
                {
                    _log.Error("UpdatePriceTagPrintGoodsR", er);
                }
            }
        }
        /// <summary>
        /// 更新打印数量
        /// </summary>
        /// <param name="posPrintPlanGoodr"></param>
        public void UpdatePriceTagPrintGoodsR(PosPrintPlanGoodr posPrintPlanGoodr)
        {
            lock (ReadAllOpt._dbLock)
            {
                try
                {
                    using (var conn = ReadAllOpt.GetConnectionNew())
                    {
                        using (CashierDataContext dataContext = new CashierDataContext(conn))
                        {
                            if (dataContext.Connection.State == ConnectionState.Closed)
                            {
                                dataContext.Connection.Open();
                            }
                            using (DbTransaction dbTransaction = dataContext.Connection.BeginTransaction())
                            {
                                try
                                {
                                    //设置回滚
                                    dataContext.Transaction = dbTransaction;
                                    // Finds the stored link by localid and copies printNUM onto it
                                    // and onto the cached entry with the same localid. If the
                                    // stored row is missing, neither is changed.
                                    var postag = dataContext.PosPrintPlanGoodr.Where(oo => oo.localid == posPrintPlanGoodr.localid).FirstOrDefault();
                                    if (postag != null)
                                    {
                                        postag.printNUM = posPrintPlanGoodr.printNUM;
                                        var planGoodr = CurrUserLogin.CurrReadAllOpt.PrintPlan.PosPrintPlanGoodrs.FindAll(oo => oo.localid == posPrintPlanGoodr.localid).FirstOrDefault();
                                        if (planGoodr != null)
                                        {
                                            planGoodr.printNUM = posPrintPlanGoodr.printNUM;
                                        }
                                    }
                                    dataContext.SubmitChanges();
                                    dbTransaction.Commit();
                                }
                                catch (Exception ex)
                                {
                                    try
                                    {
                                        dbTransaction.Rollback();  // 回滚事务
                                        _log.Info("事务已回滚");
                                    }
                                    catch (Exception rollbackEx)
                                    {
                                        // 记录回滚异常
                                        _log.Error("事务回滚失败", rollbackEx);
                                    }
                                    // 记录原始异常
                                    _log.Error("UpdatePriceTagPrintGoodsR", ex);
                                }
                            }
                        }
                    }

                }
                catch (Exception er)
                {
                    _log.Error("UpdatePriceTagPrintGoodsR", er);
                }
            }
        }
        /// <summary>
        /// 批量删除
        /// </summary>
        /// <param name="posPrintPlanGoodr"></param>
        /// <param name="_posPrintPlanGoodrs"></param>
        public void DeletePriceTagPrintGoodsR(List<PosPrintPlanGoodr> posPrintPlanGoodr, List<PosPrintPlanGoodr> _posPrintPlanGoodrs)
        {
            lock (ReadAllOpt._dbLock)
            {
                try
                {
                    using (var conn = ReadAllOpt.GetConnectionNew())
                    {
                        using (CashierDataContext dataContext = new CashierDataContext(conn))
                        {
                            if (dataContext.Connection.State == ConnectionState.Closed)
                            {
                                dataContext.Connection.Open();
                            }
                            using (DbTransaction dbTransaction = dataContext.Connection.BeginTransaction())
                            {
                                try
                                {
                                    //设置回滚
                                    dataContext.Transaction = dbTransaction;
                                    // posPrintPlanGoodr lists the candidates, and
                                    // _posPrintPlanGoodrs lists the links to keep, matched by
                                    // localid. For each candidate not kept, every cached link with
                                    // the same chooseid, idtype and catid is gathered for
                                    // deletion. Example: with candidates L1 and L2 and a keep list
                                    // of [L1], only links matching L2's chooseid, idtype and catid
                                    // are removed.
                                    List<PosPrintPlanGoodr> lists = new List<PosPrintPlanGoodr>();
                                    foreach (var item in posPrintPlanGoodr)
                                    {
                                        var postag = _posPrintPlanGoodrs.Where(g => g.localid == item.localid).FirstOrDefault();
                                        if (postag == null)
                                        {
                                            lists.AddRange(CurrUserLogin.CurrReadAllOpt.PrintPlan.PosPrintPlanGoodrs.Where(g => g.chooseid == item.chooseid && g.idtype == item.idtype && g.catid == item.catid));
                                        }

                                    }
                                    // Distinct drops links gathered more than once when two
                                    // candidates share chooseid, idtype and catid.
                                    lists = lists.Distinct().ToList();
                                    if (lists.Count() > 0)
                                    {
                                        // The gathered cached objects are queued for deletion and
                                        // removed from the cache before the submit. The rollback
                                        // path restores only the database.
                                        dataContext.PosPrintPlanGoodr.DeleteAllOnSubmit(lists);
                                        lists.ForEach(x =>
                                        {
                                            CurrUserLogin.CurrReadAllOpt.PrintPlan.PosPrintPlanGoodrs.Remove(x);
                                        });

                                    }
                                    dataContext.SubmitChanges();
                                    dbTransaction.Commit();
                                }
                                catch (Exception ex)
                                {
                                    try
                                    {
                                        dbTransaction.Rollback();  // 回滚事务
                                        _log.Info("事务已回滚");
                                    }
                                    catch (Exception rollbackEx)
                                    {
                                        // 记录回滚异常
                                        _log.Error("事务回滚失败", rollbackEx);
                                    }
                                    // 记录原始异常
                                    _log.Error("DeletePriceTagPrintGoodsR", ex);
                                }
                            }
                        }
                    }

                }
                catch (Exception er)
                {
                    _log.Error("DeletePriceTagPrintGoodsR", er);
                }
            }
        }
        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="posPrintPlanGoodr"></param>
        public void DeletePriceTagPrintGoodsR(PosPrintPlanGoodr posPrintPlanGoodr)
        {
            lock (ReadAllOpt._dbLock)
            {
                try
                {
                    using (var conn = ReadAllOpt.GetConnectionNew())
                    {
                        using (CashierDataContext dataContext = new CashierDataContext(conn))
                        {
                            if (dataContext.Connection.State == ConnectionState.Closed)
                            {
                                dataContext.Connection.Open();
                            }
                            using (DbTransaction dbTransaction = dataContext.Connection.BeginTransaction())
                            {
                                try
                                {
                                    //设置回滚
                                    dataContext.Transaction = dbTransaction;
                                    // Deletes the stored link with the given localid and removes
                                    // the cached entry with the same localid. When the cache holds
                                    // no such entry, Remove receives null and returns false
                                    // without effect.
                                    var postag = dataContext.PosPrintPlanGoodr.Where(oo => oo.localid == posPrintPlanGoodr.localid).FirstOrDefault();
                                    if (postag != null)
                                    {
                                        dataContext.PosPrintPlanGoodr.DeleteOnSubmit(postag);
                                        var planGood = CurrUserLogin.CurrReadAllOpt.PrintPlan.PosPrintPlanGoodrs.Where(g => g.localid == posPrintPlanGoodr.localid).FirstOrDefault();
                                        if (postag != null)
                                        {

                                            CurrUserLogin.CurrReadAllOpt.PrintPlan.PosPrintPlanGoodrs.Remove(planGood);
                                        }
                                    }
                                    dataContext.SubmitChanges();
                                    dbTransaction.Commit();
                                }
                                catch (Exception ex)
                                {
                                    try
                                    {
                                        dbTransaction.Rollback();  // 回滚事务
                                        _log.Info("事务已回滚");
                                    }
                                    catch (Exception rollbackEx)
                                    {
                                        // 记录回滚异常
                                        _log.Error("事务回滚失败", rollbackEx);
                                    }
                                    // 记录原始异常
                                    _log.Error("DeletePriceTagPrintGoodsR", ex);
                                }
                            }
                        }
                    }

                }
                catch (Exception er)
                {
                    _log.Error("DeletePriceTagPrintGoodsR", er);
                }
            }
        }
    }
}
