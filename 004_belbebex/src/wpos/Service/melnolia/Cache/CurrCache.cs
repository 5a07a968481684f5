/*
 * Builds and holds the category menus that the point-of-sale screens read for ordinary goods,
 * set-meal packages and the weighed goods kept in PluGoods. StartCaching stores the incoming
 * goods, packages and display mode through SetInit and then rebuilds three menu lists.
 * ReCachingPrePack rebuilds only the pre-pack list, and CachingGoodsInRange builds a stock-mode
 * menu for a given goods subset. Depending on currCategoryMode, each list is built either as a
 * two-level tree or as a flat last-level list, then sorted by neworderid and id. Synthetic entries
 * are added on top: a package category with id -9900 and a frequently-used category with id -1
 * placed first. All state is static and shared, so SetInit has to run before the builders read the
 * goods and package fields.
 */
using log4net;
using belbebex.pos.goods.models;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.constant;
using belbebex.wpos.Service.melnolia.Cache.GoodsCategory;
using belbebex.wpos.Service.melnolia.Helpers;
using belbebex.wpos.Service.melnolia.ReadDbService;
using System;
using System.Collections.Generic;
using System.Linq;
using belbebex.pos.model.cashierdb;

namespace belbebex.wpos.Service.melnolia.Cache
{
    /// <summary>
    /// 当前商品缓存
    /// </summary>
    public static class CurrCache
    {
        /// <summary>
        /// Used only to record the exceptions caught in CachingLevelMenuGoods.
        /// </summary>
        private static readonly ILog _log = LogManager.GetLogger(typeof(CurrCache));

        /// <summary>
        /// Shared comparer for every neworderid/id ordering in this class, so all menu lists are
        /// sorted the same way at both levels.
        /// </summary>
        private static readonly CustomGoodsSortComparer _comparer =
            new CustomGoodsSortComparer(CustomGoodsSortComparer.CompareOption.ID);


        /// <summary>
        ///  缓存当前的分类
        /// </summary>
        public static CategoryShowModeEnum currCategoryMode { get; private set; }

        // 载入缓存
        private static List<FirstCategoryCacheModel> _firstCategoryCacheModels = new List<FirstCategoryCacheModel>();
        /// <summary>
        /// Main menu list read by the ordering screen. The lazy build runs only when the field
        /// holds null. StartCaching clears this list and CachingGoodsCategories replaces it.
        /// CachingGoodsCategoriesInStock can also strip its package entry.
        /// </summary>
        public static List<FirstCategoryCacheModel> FirstCategoryCacheModels
        {
            get
            {
                if (_firstCategoryCacheModels == null)
                {
                    CachingGoodsCategories();
                }
                return _firstCategoryCacheModels;
            }
        }

        // 载入缓存
        private static List<FirstCategoryCacheModel> _firstCategoryCacheModelsGoods = new List<FirstCategoryCacheModel>();
        /// <summary>
        /// Menu list built from all top-level goods regardless of isshow.
        /// CachingGoodsCategories_Goods assigns CachingLevelMenuGoods' result here without a null
        /// fallback. After a failed build this field is null, and the next read of the property
        /// tries the build again.
        /// </summary>
        public static List<FirstCategoryCacheModel> FirstCategoryCacheModels_Goods
        {
            get
            {
                if (_firstCategoryCacheModelsGoods == null)
                {
                    CachingGoodsCategories_Goods();
                }
                return _firstCategoryCacheModelsGoods;
            }
        }

        /// <summary>
        /// Created on first read through the property and rebuilt by CachingGoodsCategories_PrePack
        /// from _pluGoods.
        /// </summary>
        private static List<FirstCategoryCacheModel> _firstCategoryCachesPrePack;

        /// <summary>
        /// 预包装菜
        /// </summary>
        public static List<FirstCategoryCacheModel> FirstCategoryCacheModels_PrePack
        {
            get { return _firstCategoryCachesPrePack ?? (_firstCategoryCachesPrePack = new List<FirstCategoryCacheModel>()); }
        }

        private static List<Item> _pluGoods;

        /// <summary>
        /// 按重量称重商品缓存
        /// </summary>
        public static List<Item> PluGoods
        {
            // SetInit and ReCachingPrePack set this to the PLU items whose isshow is null or true;
            // the getter only guarantees a non-null list.
            get { return _pluGoods ?? (_pluGoods = new List<Item>()); }
        }

        private static List<Item> _goodsList;

        /// <summary>
        /// 商品缓存
        /// </summary>
        public static List<Item> Goodses
        {
            get { return _goodsList ?? (_goodsList = new List<Item>()); }
            // Replacing the list here rebuilds no menu; the category caches reflect it only when
            // one of the public caching methods runs again.
            set { _goodsList = value; }
        }

        /// <summary>
        /// 套餐分类名称
        /// </summary>
        public static string PackageName { get; set; }

        private static List<Package> _packages;

        /// <summary>
        /// 套餐主档缓存
        /// </summary>
        public static List<Package> Packages
        {
            // Filled only by SetInit with packages whose packagestatus is 0.
            // CachingGoodsCategories counts only those with isshow set, while
            // CachingGoodsCategories_Goods counts all of them.
            get { return _packages ?? (_packages = new List<Package>()); }
            private set { _packages = value; }
        }

        private static List<GoodsModelInRange> _goodsModelInRanges;

        /// <summary>
        /// 按条件查询返回的商品
        /// </summary>
        public static List<GoodsModelInRange> GoodsModelInRanges
        {
            get { return _goodsModelInRanges ?? (_goodsModelInRanges = new List<GoodsModelInRange>()); }
            set { _goodsModelInRanges = value; }
        }

        #region 压入缓存


        /// <summary>
        /// 开始压入菜单分类
        /// </summary>
        public static void StartCaching(
            string business,
            CategoryShowModeEnum classMode,
            List<Item> effectGoods,
            List<Package> effectPackages,
            List<Item> effectPluGoods,
            bool isMelnoliaApp)
        {
            // The three lists are emptied first so that, if neither goods nor packages are present
            // below, the menus stay empty rather than keeping earlier categories.
            FirstCategoryCacheModels.Clear();
            FirstCategoryCacheModels_Goods.Clear();
            FirstCategoryCacheModels_PrePack.Clear();
            // 赋值
            SetInit(business, classMode, isMelnoliaApp, effectGoods, effectPackages, effectPluGoods);
            // && binds tighter than ||, so the build runs when the stored goods list is non-empty
            // or when packages were passed. SetInit keeps the previous _goodsList when effectGoods
            // is null, so earlier goods can still satisfy this test.
            if (_goodsList != null && _goodsList.Count > 0 || effectPackages != null && effectPackages.Count > 0)
            {
                CachingGoodsCategories();
                CachingGoodsCategories_Goods();
                // _pluGoods is non-null after SetInit, which the pre-pack builder relies on
                // because it reads the field without a null test.
                CachingGoodsCategories_PrePack();
            }
        }

        /// <summary>
        /// 重新缓存预包装菜类目
        /// </summary>
        /// <param name="effectGoods"></param>
        /// <param name="effectPluGoods"></param>
        public static void ReCachingPrePack(List<Item> effectGoods, List<Item> effectPluGoods)
        {
            // Cleared first so that an empty PLU list leaves the pre-pack menu empty instead of
            // stale.
            FirstCategoryCacheModels_PrePack.Clear();
            if (effectGoods != null)
            {
                // Unlike SetInit, this drops hidden goods from the stored list; a null effectGoods
                // keeps the current list.
                _goodsList = effectGoods.Where(x => x.isshow == null || x.isshow == true).ToList();
            }
            _pluGoods = effectPluGoods.Where(x => x.isshow == null || x.isshow == true).ToList();
            // Only a non-empty PLU list triggers a rebuild; otherwise the pre-pack menu stays
            // cleared.
            if (_pluGoods != null && _pluGoods.Count > 0)
            {
                CachingGoodsCategories_PrePack();
            }
        }

        /// <summary>
        /// 查询范围内的商品缓存菜单
        /// </summary>
        /// <param name="goodsList"></param>
        public static List<FirstCategoryCacheModel> CachingGoodsInRange(List<Item> goodsList)
        {
            // Null or empty input returns null and leaves _goodsList unchanged. Otherwise the
            // subset replaces the stored goods, so later builds also see only this subset.
            if (goodsList != null && goodsList.Count > 0)
            {
                _goodsList = goodsList;
                return CachingGoodsCategoriesInStock(goodsList);
            }
            return null;
        }

        #endregion

        #region 私有方法

        private static void CachingGoodsCategories()
        {
            if (_goodsList == null)
            {
                return;
            }
            // Only top-level visible items (parentid 0, isshow null or true) feed the main menu.
            var parentItems = _goodsList.Where(x => x.parentid == 0 && (x.isshow == null || x.isshow == true)).ToList();

            // Default and OnlyTwo build the two-level tree, and OnlyLast lists each goods category
            // flat. Any other mode keeps the previous list, which StartCaching has already
            // cleared.
            switch (currCategoryMode)
            {
                case CategoryShowModeEnum.Default:
                case CategoryShowModeEnum.OnlyTwo:
                    // CachingLevelMenuGoods returns null on any error. An empty menu is used in
                    // that case so the lookups after the switch can proceed.
                    _firstCategoryCacheModels = CachingLevelMenuGoods(parentItems) ?? new List<FirstCategoryCacheModel>();
                    break;
                case CategoryShowModeEnum.OnlyLast:
                    _firstCategoryCacheModels = CachingLastLevelMenuGoods(parentItems);
                    break;
                default:
                    break;
            }

            if (_firstCategoryCacheModels != null && _firstCategoryCacheModels.Count > 0)
            {
                // Sorted by neworderid, then id, with the shared comparer; child lists are sorted
                // the same way. Synthetic entries added after this point are not re-sorted, so
                // they keep the position they are added at.
                _firstCategoryCacheModels = _firstCategoryCacheModels.OrderBy(item => item.FirstCategory.neworderid, _comparer).ThenBy(x => x.FirstCategory.id, _comparer).ToList();

                foreach (FirstCategoryCacheModel m in _firstCategoryCacheModels)
                {
                    if (m.SecondCategoryListCache != null)
                    {
                        m.SecondCategoryListCache = m.SecondCategoryListCache.OrderBy(item => item.SecondCategory.neworderid, _comparer).ThenBy(x => x.SecondCategory.id, _comparer).ToList();
                    }
                }
            }

            // The package category is recognised by name; these two names are the values SetInit
            // can give PackageName.
            var effectFirstCategory = _firstCategoryCacheModels.FirstOrDefault(c =>
                    c.FirstCategory.catname == "套餐" || c.FirstCategory.catname == "组合商品");
            // Only packages with isshow set count towards the package entry here.
            var effectPackList = Packages.FindAll(x => x.isshow);
            if (effectPackList.Count > 0)
            {
                if (effectFirstCategory?.FirstCategory != null)
                {
                    // Forcing id -9900 marks the entry as the package category, the id that the
                    // removal branch and CachingGoodsCategoriesInStock look for.
                    effectFirstCategory.FirstCategory.id = -9900;
                    effectFirstCategory.goodsCount = effectPackList.Count;
                }
                else
                {
                    // When no category has either name, a synthetic top-level entry is appended
                    // after sorting, so it comes last. For example, 3 visible packages give an
                    // entry named PackageName with goodsCount 3.
                    _firstCategoryCacheModels.Add(new FirstCategoryCacheModel
                    {
                        FirstCategory = new Category {id = -9900, catname = PackageName, parentid = -1},
                        goodsCount = effectPackList.Count
                    });
                }
            }
            else
            {
                // With no visible packages, every entry carrying id -9900 is dropped, so no empty
                // package category is shown.
                _firstCategoryCacheModels = _firstCategoryCacheModels.Where(x => x.FirstCategory.id != -9900).ToList();
            }

            // 添加所有的常用分类
            AddGoodsFrequentlyNew(_goodsList.Where(x => x.parentid == 0 && (x.isshow == null || x.isshow == true)).ToList());
        }

        /// <summary>
        /// 添加常用分类
        /// </summary>
        private static void AddGoodsFrequentlyNew(List<Item> goodsList)
        {
            // The frequently-used list is read again on every build; null or empty means no
            // frequently-used entry is added.
            var goodsFrequentlies = BasicDataService.Instance.ReadGoodsFrequently();
            if (goodsFrequentlies != null && goodsFrequentlies.Count > 0)
            {
                // Joined on goods id: only records whose item is in the passed list and has isshow
                // explicitly true count, and a goods id listed twice is counted twice.
                var effectGoodsList = (from a in goodsFrequentlies
                                       join b in goodsList on a.goodsid equals b.id
                                       where b.isshow != null && b.isshow == true
                                       select b).ToList();

                if (effectGoodsList.Count > 0)
                {
                    // Inserted at index 0 after sorting, so it comes before every other entry. Id
                    // -1 and parentid -1 mark it as synthetic; for example, 4 matching records
                    // give goodsCount 4.
                    _firstCategoryCacheModels.Insert(0, new FirstCategoryCacheModel
                    {
                        FirstCategory = new Category { id = -1, catname = "常用分类", parentid = -1, orderid = int.MaxValue },
                        goodsCount = effectGoodsList.Count
                    });
                }
            }
        }

        private static void CachingGoodsCategories_Goods()
        {
            if (_goodsList == null)
            {
                return;
            }

            // Unlike the main menu, hidden top-level goods are included here.
            var goodsList = _goodsList.Where(x => x.parentid == 0).ToList();
            switch (currCategoryMode)
            {
                case CategoryShowModeEnum.Default:
                case CategoryShowModeEnum.OnlyTwo:
                    // No null fallback here. A failed build leaves this field null, the early
                    // return below keeps it that way, and the property getter later retries.
                    _firstCategoryCacheModelsGoods = CachingLevelMenuGoods(goodsList);
                    break;
                case CategoryShowModeEnum.OnlyLast:
                    _firstCategoryCacheModelsGoods = CachingLastLevelMenuGoods(goodsList);
                    break;
                default:
                    break;
            }

            // Returning here skips the package and frequently-used entries, so an empty goods menu
            // stays empty even when packages exist. The main menu, by contrast, still gains a
            // package entry.
            if (_firstCategoryCacheModelsGoods == null || _firstCategoryCacheModelsGoods.Count == 0)
            {
                return;
            }
            _firstCategoryCacheModelsGoods = _firstCategoryCacheModelsGoods.OrderBy(item => item.FirstCategory.neworderid, _comparer).ThenBy(x => x.FirstCategory.id, _comparer).ToList();

            foreach (FirstCategoryCacheModel m in _firstCategoryCacheModelsGoods)
            {
                if (m.SecondCategoryListCache != null)
                {
                    m.SecondCategoryListCache = m.SecondCategoryListCache.OrderBy(item => item.SecondCategory.neworderid, _comparer).ThenBy(x => x.SecondCategory.id, _comparer).ToList();
                }
            }

            var effectFirstCategory = _firstCategoryCacheModelsGoods.FirstOrDefault(c =>
                    c.FirstCategory.catname == "套餐" || c.FirstCategory.catname == "组合商品");
            // Counts every package kept by SetInit, not only those with isshow set.
            if (Packages != null && Packages.Count > 0)
            {
                if (effectFirstCategory?.FirstCategory != null)
                {
                    effectFirstCategory.FirstCategory.id = -9900;
                    effectFirstCategory.goodsCount = Packages.Count;
                }
                else
                {
                    _firstCategoryCacheModelsGoods.Add(new FirstCategoryCacheModel
                    {
                        FirstCategory = new Category { id = -9900, catname = PackageName, parentid = -1 },
                        goodsCount = Packages.Count
                    });
                }
            }
            else
            {
                _firstCategoryCacheModelsGoods = _firstCategoryCacheModelsGoods.Where(x => x.FirstCategory.id != -9900).ToList();
            }


            // 添加所有的常用分类
            AddGoodsFrequently(_goodsList.Where(x => x.parentid == 0).ToList());
        }

        /// <summary>
        /// 添加常用分类
        /// </summary>
        private static void AddGoodsFrequently(List<Item> goodsList)
        {
            // Same rule as AddGoodsFrequentlyNew, but it inserts into the goods menu list.
            var goodsFrequentlies = BasicDataService.Instance.ReadGoodsFrequently();
            if (goodsFrequentlies == null || goodsFrequentlies.Count <= 0)
            {
                return;
            }
            var effectGoodsList = (from a in goodsFrequentlies
                                   join b in goodsList on a.goodsid equals b.id
                                   where b.isshow != null && b.isshow == true
                                   select b).ToList();
            if (effectGoodsList.Count > 0)
            {
                _firstCategoryCacheModelsGoods.Insert(0, new FirstCategoryCacheModel
                {
                    FirstCategory = new Category { id = -1, catname = "常用分类", parentid = -1, orderid = int.MaxValue },
                    goodsCount = effectGoodsList.Count
                });
            }
        }

        /// <summary>
        /// Builds a menu for a goods subset in Stock mode, which keeps categories of every
        /// categorytype. The result is returned rather than stored, apart from the package cleanup
        /// at the end.
        /// </summary>
        private static List<FirstCategoryCacheModel> CachingGoodsCategoriesInStock(List<Item> goodsList)
        {
            var resList = new List<FirstCategoryCacheModel>();

            switch (currCategoryMode)
            {
                case CategoryShowModeEnum.Default:
                case CategoryShowModeEnum.OnlyTwo:
                    // A failed two-level build gives an empty menu here rather than null.
                    resList = CachingLevelMenuGoods(goodsList, CacheModeEnum.Stock) ?? new List<FirstCategoryCacheModel>();
                    break;
                case CategoryShowModeEnum.OnlyLast:
                    resList = CachingLastLevelMenuGoods(goodsList, CacheModeEnum.Stock);
                    break;
                default:
                    break;
            }


            if (resList != null && resList.Count > 0)
            {
                resList = resList.OrderBy(item => item.FirstCategory.neworderid, _comparer).ThenBy(x => x.FirstCategory.id, _comparer).ToList();
                foreach (FirstCategoryCacheModel m in resList)
                {
                    if (m.SecondCategoryListCache != null)
                    {
                        m.SecondCategoryListCache = m.SecondCategoryListCache.OrderBy(item => item.SecondCategory.neworderid, _comparer).ThenBy(x => x.SecondCategory.id, _comparer).ToList();
                    }
                }
            }
            // In this mode the package category is found by id -9900. Its count is the number of
            // subset items whose catid is -9900, not the package list; for example, two such items
            // set goodsCount to 2.
            var effectFirstCategory = resList.FirstOrDefault(c => c.FirstCategory.id == -9900);
            var effectGoodsCount = goodsList.Count(x => x.catid == -9900);
            if (effectGoodsCount > 0)
            {
                if (effectFirstCategory != null)
                {
                    effectFirstCategory.goodsCount = effectGoodsCount;
                }
                else
                {
                    resList.Add(new FirstCategoryCacheModel
                    {
                        FirstCategory = new Category { id = -9900, catname = PackageName, parentid = -1 },
                        goodsCount = effectGoodsCount
                    });
                }
            }
            else
            {
                // 2020-03-03 修改 移除 一级无菜分类
                resList = resList.Where(x => x.FirstCategory.id != -9900).ToList();
                // Also removes the package entry from the shared main menu, so a subset with no
                // package items hides packages there too until the next full rebuild.
                _firstCategoryCacheModels = _firstCategoryCacheModels.Where(x => x.FirstCategory.id != -9900).ToList();

            }
            return resList;
        }

        private static void CachingGoodsCategories_PrePack()
        {
            // _pluGoods was already filtered by isshow when stored, so only the top-level test is
            // applied here.
            var parentItems = _pluGoods.Where(x => x.parentid == 0).ToList();
            switch (currCategoryMode)
            {
                case CategoryShowModeEnum.Default:
                case CategoryShowModeEnum.OnlyTwo:
                    // A failed build yields an empty list, so RemoveAll below always has a list to
                    // act on.
                    _firstCategoryCachesPrePack = CachingLevelMenuGoods(parentItems) ?? new List<FirstCategoryCacheModel>();
                    break;
                case CategoryShowModeEnum.OnlyLast:
                    _firstCategoryCachesPrePack = CachingLastLevelMenuGoods(parentItems);
                    break;
                default:
                    break;
            }

            // Package categories are removed by trimmed name, and no -9900 entry is added, so the
            // pre-pack menu never shows a package category.
            _firstCategoryCachesPrePack.RemoveAll(x => x.FirstCategory.catname.Trim() == "套餐" || x.FirstCategory.catname.Trim() == "组合商品");

            _firstCategoryCachesPrePack = _firstCategoryCachesPrePack.OrderBy(item => item.FirstCategory.neworderid, _comparer).ThenBy(x => x.FirstCategory.id, _comparer).ToList();
            foreach (FirstCategoryCacheModel m in _firstCategoryCachesPrePack)
            {
                if (m.SecondCategoryListCache != null)
                {
                    m.SecondCategoryListCache = m.SecondCategoryListCache.OrderBy(item => item.SecondCategory.neworderid, _comparer).ThenBy(x => x.SecondCategory.id, _comparer).ToList();
                }
            }
        }

        private static List<FirstCategoryCacheModel> CachingLastLevelMenuGoods(List<Item> goods, CacheModeEnum cacheMode = CacheModeEnum.Normal)
        {
            var resList = new List<FirstCategoryCacheModel>();

            // Each distinct catid is read once. For example, goods with catid 5, 5, 7 give ids {5,
            // 7}, and category 5 then gets goodsCount 2.
            var ids = (from x in goods select x.catid).Distinct().ToArray();
            var allCategories = BasicDataService.GetInstance().ReadCategories(ids);
            // Normal mode keeps only categorytype 0; Stock mode keeps all types.
            if (cacheMode == CacheModeEnum.Normal)
            {
                allCategories = allCategories.Where(x => x.categorytype == 0).ToList();
            }
            allCategories.ForEach(x =>
            {
                // Every fetched category becomes a top-level entry with no children added.
                // categoyCount counts the other fetched categories whose parentid is its id, so it
                // reflects only parents present in the same goods set.
                FirstCategoryCacheModel m = new FirstCategoryCacheModel
                {
                    FirstCategory = x,
                    categoyCount = allCategories.Count(y => y.parentid == x.id),
                    goodsCount = goods.Count(y => y.catid == x.id)
                };
                resList.Add(m);
            });

            resList = resList.OrderBy(item => item.FirstCategory.neworderid, _comparer).ThenBy(x => x.FirstCategory.id, _comparer).ToList();
            foreach (FirstCategoryCacheModel m in resList)
            {
                if (m.SecondCategoryListCache != null)
                {
                    m.SecondCategoryListCache = m.SecondCategoryListCache.OrderBy(item => item.SecondCategory.neworderid, _comparer).ThenBy(x => x.SecondCategory.id, _comparer).ToList();
                }
            }

            return resList;
        }


        /// <summary>
        /// 两级菜单的商品缓存模式
        /// </summary>
        private static List<FirstCategoryCacheModel> CachingLevelMenuGoods(List<Item> goods, CacheModeEnum cacheMode = CacheModeEnum.Normal)
        {
            try
            {
                // A null goods list returns null, the same result as a failure, so callers treat
                // both cases alike.
                if (goods == null)
                {
                    return null;
                }
                var catIDs = (from item in goods select item.catid).Distinct().ToArray();
                var allCategories = BasicDataService.Instance.ReadCategories(catIDs).Distinct().ToList();
                if (cacheMode == CacheModeEnum.Normal)
                {
                    allCategories = allCategories.Where(x => x.categorytype == 0).ToList();
                }
                var resList = new List<FirstCategoryCacheModel>();

                // Categories with parentid -1 hold goods directly. They become top-level entries
                // without children that count their own goods.
                var firsts = allCategories.FindAll(x => x.parentid == -1).Distinct().ToList();
                foreach (var x in firsts)
                {
                    var tmp = new FirstCategoryCacheModel
                    {
                        FirstCategory = x,
                        goodsCount = goods.Count(y => y.catid == x.id)
                    };
                    resList.Add(tmp);
                }

                // Every other category is treated as second-level. Their parents are fetched in
                // one call, and a null result aborts the whole build with null.
                var catSecond = allCategories.Except(firsts).ToList();
                var secondIds = (from sc in catSecond select sc.id).Distinct().ToArray();
                var catFirst = BasicDataService.Instance.ReadFirstCategoriesBySecondIds(secondIds, 100);
                if (catFirst == null)
                {
                    return null;
                }
                foreach (var firstCategory in catFirst)
                {
                    var tmp = new FirstCategoryCacheModel();
                    // Each parent's children are read again and filtered to those holding goods,
                    // so sibling categories without goods are left out. For example, goods with
                    // catid 10, 10, 11 under parent 1 give children 10 (2) and 11 (1),
                    // categoyCount 2 and goodsCount 3.
                    var subCategories = BasicDataService.Instance.ReadSecondCategoriesByFirstIds(firstCategory.id, 100).Where(x => secondIds.Contains(x.id)).ToList();
                    tmp.FirstCategory = firstCategory;
                    tmp.categoyCount = subCategories.Count;
                    subCategories.ForEach(sub =>
                    {
                        var smallCategory = new SecondCategoryCacheModel { SecondCategory = sub, goodsCount = goods.Count(x => x.catid == sub.id) };
                        tmp.SecondCategoryListCache.Add(smallCategory);
                    });
                    tmp.goodsCount = tmp.SecondCategoryListCache.Sum(x => x.goodsCount);
                    resList.Add(tmp);
                }

                resList = resList.OrderBy(item => item.FirstCategory.neworderid, _comparer).ThenBy(x => x.FirstCategory.id, _comparer).ToList();
                foreach (FirstCategoryCacheModel m in resList)
                {
                    if (m.SecondCategoryListCache != null)
                    {
                        m.SecondCategoryListCache = m.SecondCategoryListCache.OrderBy(item => item.SecondCategory.neworderid, _comparer).ThenBy(x => x.SecondCategory.id, _comparer).ToList();
                    }
                }
                return resList.ToList();
            }
            catch (Exception ex)
            {
                // Any exception from the data reads is logged and turned into null. The
                // Default/OnlyTwo callers decide whether to fall back to an empty list.
                _log.Error("CachingLevelMenuGoods 错误", ex);
                return null;
            }
        }

        private static void SetInit(
            string business,
            CategoryShowModeEnum classMode,
            bool isMelnoliaApp,
            List<Item> effectGoods,
            List<Package> effectPackages,
            List<Item> effectPluGoods)
        {
            // Business code "5" names the package category 组合商品, and any other value names it 套餐.
            // The builders also match existing categories by these two names.
            PackageName = business == "5" ? "组合商品" : "套餐";
            currCategoryMode = classMode;
            // A null effectGoods keeps the previous goods list. The stored list is not filtered by
            // isshow; each builder applies its own filter.
            if (effectGoods != null)
            {
                _goodsList = effectGoods;
            }
            // Only packages with packagestatus 0 are kept, and null input becomes an empty list.
            Packages = effectPackages != null ? effectPackages.Where(x => x.packagestatus == 0).ToList() : new List<Package>();

            // PLU goods are kept when isshow is null or true, and null input becomes an empty
            // list, so the pre-pack builder can read the field without a null test.
            _pluGoods = effectPluGoods != null ? effectPluGoods.Where(x => x.isshow == null || x.isshow == true).ToList() : new List<Item>();
        }

        #endregion
    }
}
