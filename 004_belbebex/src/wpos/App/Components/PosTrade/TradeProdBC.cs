/*
 * Builds the category and goods lists for a point-of-sale trade screen from the cached category
 * tree and the current login's goods data. ReadBig gathers top-level categories and may add a
 * "常用分类" entry with id -1. The ReadSmall overloads and SelectChild resolve lower category levels.
 * ReadBody turns a chosen category id and name into GoodTemp rows, branching first on special
 * names. Every list is sorted by order id then id through the shared _comparer, and CheckMenu
 * filters goods and packages against the active POS menu while writing menu prices into them in
 * place.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DbLinq.Data.Linq;
using log4net;
using belbebex.pos.goods;
using belbebex.pos.goods.models;
using belbebex.pos.model.cashierdb;
using belbebex.pos.model.cashierdb.table;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.Service.melnolia.Cache;
using belbebex.wpos.Service.melnolia.Cache.GoodsCategory;
using belbebex.wpos.Service.melnolia.Helpers;
using belbebex.wpos.Service.melnolia.ReadDbService;
using belbebex.pos.ui;

namespace belbebex.wpos.App.Components.PosTrade
{
    public partial class TradeProdBC
    {
        /// <summary>
        /// Holds the latest ReadBig result; each call replaces it rather than appending to it.
        /// </summary>
        private List<Category> _bigCat = new List<Category>();
        /// <summary>
        /// Reused across calls; its Collation records which ordering rule it was built for, so the
        /// list methods can detect a changed setting and rebuild it.
        /// </summary>
        private CustomGoodsSortComparer _comparer;
        /// <summary>
        /// Pool that ReadSmall(int) filters by parent category; an empty pool gives an empty
        /// result.
        /// </summary>
        private List<Category> _smallCat = new List<Category>();
        public bool fromChangePrice;

        public static TradeProdBC Instance
        {
            get { return _instance.Value; }
        }
        /// <summary>
        /// Reads through to CurrUserLogin on every access, so it reflects whatever the current
        /// login holds at that moment.
        /// </summary>
        private List<RetailProdInfo> _retailEntity
        {
            get { return CurrUserLogin.CurrRetailProdInfo; }  
        }

        public TradeProdBC()
        {
        }

        public List<Category> ReadBig(bool isCashier = false, bool fromChangePrice = false)
        {
            // Rebuilds the comparer only when it is missing or the configured ordering rule
            // differs from the one it was built with, so a settings change takes effect on the
            // next read.
            if (_comparer == null || _comparer.Collation != CurrUserLogin.CurrReadAllOpt.PosOptPrm.GoodsOrderingRules)
            {
                _comparer = new CustomGoodsSortComparer(CurrUserLogin.CurrReadAllOpt.PosOptPrm.GoodsOrderingRules);
            }
            try
            {
                // A fresh list each call keeps repeated calls from piling up duplicate categories.
                _bigCat = new List<Category>();
                CurrCache.FirstCategoryCacheModels_Goods.ForEach(p => { _bigCat.Add(p.FirstCategory); });

                // A cached "常用分类" entry with an empty catcode gets the lowest possible order
                // value; the second FindAll repeats the same search and updates its first match.
                if (_bigCat.FindAll(b => b.catname == "常用分类" && string.IsNullOrEmpty(b.catcode)).FirstOrDefault() != null)
                {
                    _bigCat.FindAll(b => b.catname == "常用分类" && string.IsNullOrEmpty(b.catcode)).FirstOrDefault().neworderid = int.MinValue;
                }

                // The synthetic entry is added only when no category already has id -1, which
                // prevents duplicates. Mstep must not be "预包装", Business must be "1" or "5",
                // takeaway must be off, the list must be non-empty, and the fromChangePrice
                // argument must be true.
                if (_bigCat.FindAll(p => p.id == -1).Count() <= 0 && CurrUserLogin.Mstep != "预包装")
                {
                    if (CurrUserLogin.Business == "1" || CurrUserLogin.Business == "5")
                    {
                        if (!CurrUserLogin.IsLaunchWaiMai && !CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsTakeAway)
                        {
                            if (_bigCat != null && _bigCat.Count > 0&&fromChangePrice)
                            {
                                //增加常用分类
                                var category = new Category()
                                {
                                    neworderid=int.MinValue,
                                    catcode = "-1",
                                    catname = "常用分类",
                                    categorytype = 0,
                                    id = -1,
                                };
                                // Id -1 links this entry to ReadBody, which treats c_cat_id -1 as
                                // the frequently sold goods list.
                                _bigCat.Insert(0,category);
                            }
                           
                        }
                    }
                }
                _bigCat = _bigCat.OrderBy(item => item.neworderid, _comparer)
                    .ThenBy(x => x.id, _comparer)
                    .ToList();

                return _bigCat;
            }
            catch (Exception exc)
            {
                _log.Error("ReadBig", exc);
                // Any failure is logged and null is returned instead of a list, so callers must
                // handle null rather than an empty list.
                return null;
            }
        }

        

        public List<Category> ReadSmall(string bigCatName, int smallBigId)
        {
            if (_comparer == null || _comparer.Collation != CurrUserLogin.CurrReadAllOpt.PosOptPrm.GoodsOrderingRules)
            {
                _comparer = new CustomGoodsSortComparer(CurrUserLogin.CurrReadAllOpt.PosOptPrm.GoodsOrderingRules);
            }
            List<Category> categories = new List<Category>();
            // Only the first cached top-level category whose name matches is used; when none
            // matches, the result is empty.
            var firstCategoryCacheModels = CurrCache.FirstCategoryCacheModels_Goods.FirstOrDefault(f => f.FirstCategory.catname == bigCatName);
            if (firstCategoryCacheModels != null)
            {
                firstCategoryCacheModels.SecondCategoryListCache.ForEach(s =>
                {
                    categories.Add(s.SecondCategory);
                });
            }
            // Enumerable.OrderBy is stable, so items the comparer ranks as equal in the next sort
            // keep this ascending order id, descending id order.
            categories = categories.OrderBy(o=>o.neworderid).ThenByDescending(o=>o.id).ToList();
            return categories.OrderBy(item => item.neworderid, _comparer)
                .ThenBy(x => x.id, _comparer)
                .ToList();
        }

        public List<Category> ReadSmall(int smallBigId)
        {
            if (_comparer == null || _comparer.Collation != CurrUserLogin.CurrReadAllOpt.PosOptPrm.GoodsOrderingRules)
            {
                _comparer = new CustomGoodsSortComparer(CurrUserLogin.CurrReadAllOpt.PosOptPrm.GoodsOrderingRules);
            }

            // Looks up each pool entry's first-level parent through BasicDataService, one call per
            // entry. An entry with no parent falls back to a fresh Category whose id is compared
            // instead. Only entries whose parent id equals smallBigId and whose type is
            // CategoryType.Goods are kept.
            return _smallCat.FindAll(
                    p => 
                        (BasicDataService.Instance.ReadFirstCategoriesBySecondIds(new List<int> { p.id }.ToArray(), 100).FirstOrDefault() ??
                        new Category())
                            .id == smallBigId)
                .Where(p => p.categorytype == (int)CategoryType.Goods)
                .OrderBy(item => item.neworderid, _comparer)
                .ThenBy(x => x.id, _comparer)
                .ToList();
        }

        /// <summary>
        /// Returns the deepest non-empty level below the given categories, not all levels. For
        /// example, A has children B1 and B2, and B1 has child C. SelectChild([A]) collects [B1,B2]
        /// and then recurses to [C]. Since C has no children, [C] is returned and the leaf B2 is
        /// dropped. Recursion ends only if the category tree has no cycles.
        /// </summary>
        public List<Category> SelectChild(List<Category> categories)
        {
            if (_comparer == null || _comparer.Collation != CurrUserLogin.CurrReadAllOpt.PosOptPrm.GoodsOrderingRules)
            {
                _comparer = new CustomGoodsSortComparer(CurrUserLogin.CurrReadAllOpt.PosOptPrm.GoodsOrderingRules);
            }

            List<Category> small = new List<Category>();
            foreach (var c in categories)
            {
                List<Category> t = ReadSmall(c.id);
                small.AddRange(t);
            }

            if (small.Count > 0)
            {
                List<Category> cat = SelectChild(small);
                if (cat.Count > 0)
                {
                    return cat.OrderBy(item => item.neworderid, _comparer)
                        .ThenBy(x => x.id, _comparer)
                        .ToList();
                }
            }

            return small.OrderBy(item => item.neworderid, _comparer)
                .ThenBy(x => x.id, _comparer)
                .ToList();
        }

        /// <summary>
        /// The branch is chosen by catname first; c_cat_id matters only for "全部" and the default
        /// branch.
        /// </summary>
        public List<GoodTemp> ReadBody(int c_cat_id, string catname)
        {
            var goods = new List<GoodTemp>();
            ReadAllOpt.RepeatCheckPromotion();
            if ("全部" == catname)
            {
                //所有商品
                //查询主商品
                List<Item> _goods = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses
                    .Where(o => o.catid == c_cat_id && o.goodsstatus == (int)Stylestatus.common
                    && o.parentid == 0 && o.isshow.GetValueOrDefault(true)==true)
                    .OrderBy(o => o.neworderid)
                    .ThenByDescending(o => o.id)
                    .ToList();
                //组装数据
                if (_goods.Count > 0)
                {
                    foreach (var item in _goods)
                    {
                        // With no active menu (MenuId <= 0) every goods passes. Otherwise
                        // CheckMenu with isshow false keeps only goods listed on the menu, and it
                        // may also overwrite their prices.
                        if (CurrUserLogin.CurrReadAllOpt.MenuId <= 0 || CheckMenu(item, false))
                        {
                            GoodTemp g = new GoodTemp(item);
                            // The member flag is true when the current sale has a VIP name; the
                            // last flag is true only for weighed goods whose PriceType is 0.
                            g.PromotionInfo = CheckPromotion(g.Id, !string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.VipName),
                                g.IsPackage, (g.Toweigh == 1 && g.PriceType == 0));
                            g.UnitName = item.goodsunitname;
                            goods.Add(g);
                        }
                    }
                }
            }
            else if ("套餐" == catname || "组合商品" == catname)
            {

                //套餐&组合商品    
                List<Package> packages = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Packages
                    .Where(o => !o.isdeleted && o.packagestatus == (int)Stylestatus.common)
                    .OrderBy(o => o.neworderid)
                    .ThenByDescending(o => o.id)
                    .ToList();

                if (packages.Count > 0)
                {
                    foreach (var package in packages)
                    {
                        if (CurrUserLogin.CurrReadAllOpt.MenuId <= 0 || CheckMenu(package, false))
                        {
                            var model = new GoodTemp(package);

                            if (!string.IsNullOrEmpty(package.goodsUnitName))
                            {
                                model.UnitName = package.goodsUnitName;
                            }
                            else
                            {
                                model.UnitName = "份";
                            }

                            goods.Add(model);

                        }
                    }

                }
            }
            else if ("大包装" == catname)
            {
                // Each non-deleted group row pairs a group goods (groupid) with a member goods
                // (goodsid); both are read from the cashier database.
                List<PackageGroupGoods> packages =
                    CurrUserLogin.CurrReadAllOpt.GoodsInfo.PackageGroupGoodses.Where(o => !o.isdeleted)
                        .OrderBy(o => o.id)
                        .ToList();
                if (packages.Count > 0)
                {
                    try
                    {
                        using (var connection = ReadAllOpt.GetConnectionNew(0))
                        {
                            using (var db = new CashierDataContext(connection))
                            {
                                // Opens the connection only when it is still closed, so an already
                                // opened connection is not opened twice.
                                if (db.Connection.State == System.Data.ConnectionState.Closed)
                                {
                                    db.Connection.Open();
                                }
                                foreach (var package in packages)
                                {
                                    Goods p = db.Goods.Where(o => o.id == package.groupid).FirstOrDefault();

                                    // An entry is skipped when either its group goods or its
                                    // member goods is missing from the database, so the number of
                                    // rows can be less than the number of group rows.
                                    if (p != null)
                                    {
                                        GoodTemp model = new GoodTemp(p);

                                        model.GoodTempsList = new List<GoodTemp>();
                                        model.From = 1;
                                        Goods ppd = db.Goods.Where(o => o.id == package.goodsid).FirstOrDefault();

                                        if (ppd != null)
                                        {
                                            GoodTemp product = new GoodTemp(ppd);
                                            // The member goods carries the group row's quantity
                                            // inside the one-item GoodTempsList.
                                            product.Quantity = package.quantity;

                                            model.GoodTempsList.Add(product);
                                            model.UnitName = "份";
                                            goods.Add(model);
                                        }
                                    }
                                }    //end foreach
                            }      //  using (var db = new CashierDataContext(connection))
                        }         // using (var connection = GetConnectionNew())
                    }             //try
                    catch (Exception ex)
                    {
                        // A failure is logged, and rows built before it are still returned.
                        _log.Error("SavePosOptPrm 执行异常", ex);
                    }
                }
            }
            else
            { 
                //分类下的商品
                List<Item> _goods;
                // "预包装" mode reads PLUGoodses in place of Goodses for both the frequently sold
                // path and the category path.
                if (CurrUserLogin.Mstep == "预包装")
                {
                    _goods = CurrUserLogin.CurrReadAllOpt.GoodsInfo.PLUGoodses;
                }
                else
                {
                    _goods = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses;
                }

                // Id -1 comes from ReadBig's synthetic category. The join keeps goods whose id
                // appears in Goods_FrequentlySold, with no status or category filter. A goods
                // listed twice there yields two rows.
                if (c_cat_id == -1)
                {
                    //获取常用分类
                    _goods = _goods.Join(
                        CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goods_FrequentlySold,
                        a => a.id, b => b.goodsid,
                        (a, b) => new { a, b }).Select(x => x.a).ToList();
                }
                else
                {
                    //获取商品
                    _goods = _goods.Where(o => o.catid == c_cat_id 
                    && o.goodsstatus == (int)Stylestatus.common
                    && o.parentid == 0)
                    .OrderBy(o => o.neworderid)
                    .ThenByDescending(o => o.id)
                    .ToList();
                }
                
                if (_goods.Count > 0)
                {
                    foreach (var item in _goods)
                    {
                        if (CurrUserLogin.CurrReadAllOpt.MenuId <= 0 || CheckMenu(item, false))
                        {
                            GoodTemp g = new GoodTemp(item);
                            g.PromotionInfo = CheckPromotion(g.Id, !string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.VipName),
                                g.IsPackage, (g.Toweigh == 1 && g.PriceType == 0));
                            g.UnitName = item.goodsunitname;
                            // Marks each row as frequently sold or not, so the same goods can show
                            // that flag in ordinary categories too.
                            g.IsFrequentlySold = CurrUserLogin.CurrReadAllOpt.GetIsFrequentlyGoods(item.id);
                            goods.Add(g);
                        }
                    }
                }
            }

            // The final comparer sort decides the displayed order; earlier orderings survive only
            // among items it ranks as equal.
            return goods.OrderBy(item => item.Orderid, _comparer)
                    .ThenBy(x => x.Id, _comparer)
                    .ToList();
        }

        /// <summary>
        /// When a menu is active, this returns true if the goods id appears among non-deleted,
        /// non-package menu entries; otherwise it returns isshow. The default isshow of true lets
        /// unlisted goods pass, unless the caller passes false.
        /// </summary>
        public bool CheckMenu(Item goods,bool isshow=true)
        {
            if (CurrUserLogin.CurrReadAllOpt.MenuId>0)
            {
                var query = CurrUserLogin.CurrReadAllOpt.PosMenuGoodses.Where(oo => oo.ispackage == false && oo.goodsid == goods.id && oo.isdeleted == false);
                if (query.ToList().Count>0)
                {
                    // Only the first matching menu entry supplies prices.
                    var posmenugoods = query.FirstOrDefault();

                    if (posmenugoods != null
                        && CurrUserLogin.CurrReadAllOpt.EffectPosMenu!=null)
                    {
                        // Prices are overwritten only when the effective menu has isCustomPrice
                        // equal to 1; a null value counts as 0 and leaves the goods prices
                        // unchanged.
                        if (CurrUserLogin.CurrReadAllOpt.EffectPosMenu.isCustomPrice.GetValueOrDefault()==1)
                        {
                                goods.saleprice = Convert.ToDecimal(posmenugoods.saleprice);
                                goods.memprice = Convert.ToDecimal(posmenugoods.vipprice);
                                goods.memprice2 = Convert.ToDecimal(posmenugoods.vipprice2);
                            goods.memPrice3= Convert.ToDecimal(posmenugoods.vipPrice3);
                            goods.memPrice4= Convert.ToDecimal(posmenugoods.vipPrice4);
                            goods.memPrice5= Convert.ToDecimal(posmenugoods.vipPrice5);
                        }
                        
                    }
                    return true;
                }
                return isshow;
            }
            else
            {
                return true;
            }
            
        }

        /// <summary>
        /// Same shape as the goods overload, matched on package.id. Here any match overwrites the
        /// package prices, with no check of the effective menu or its custom price flag.
        /// </summary>
        public bool CheckMenu(Package package, bool isshow = true)
        {
            if (CurrUserLogin.CurrReadAllOpt.MenuId > 0)
            {
                var query = CurrUserLogin.CurrReadAllOpt.PosMenuGoodses.Where(oo => oo.ispackage == false && oo.goodsid == package.id && oo.isdeleted == false);
                if (query.ToList().Count > 0)
                {
                    var posmenugoods = query.FirstOrDefault();

                    if (posmenugoods != null)
                    {
                        package.saleprice = Convert.ToDecimal(posmenugoods.saleprice);
                        package.vipprice = Convert.ToDecimal(posmenugoods.vipprice);
                        package.vipPrice2 = Convert.ToDecimal(posmenugoods.vipprice2);
                        package.vipPrice3= posmenugoods.vipPrice3;
                        package.vipPrice4 =Convert.ToDecimal(posmenugoods.vipPrice4);
                        package.vipPrice5 =Convert.ToDecimal(posmenugoods.vipPrice5);
                    }
                    return true;
                }
                return isshow;
            }
            else
            {
                return true;
            }

        }
        /// <summary>
        /// Uses the default isshow of true, so while a menu is active this always returns true; its
        /// practical effect is the menu price overwrite on a match.
        /// </summary>
        public bool CheckMenu_package(Package package)
        {
            return CheckMenu(package);
        }
    }
}
