/*
 * Shows a point-of-sale goods picker with three parts: a top strip of category buttons, an
 * optional second strip of sub-category or overflow category buttons, and a grid of goods buttons
 * below. Each page of goods is sliced from the cached goods and sorted by the configured ordering
 * rule. SetInitData is the entry point: it reorders and filters the category list, resets the page
 * counters, pre-builds the goods button grid and calls ShowData. ShowData assigns CategoriesFirst,
 * CategoriesLast and Goodses, and each of those setters redraws its own panel. Category, arrow and
 * page-control clicks update the current category and page fields and then reassign Goodses, which
 * refills the reused goods buttons through UpdateGoodsBtn. The create-from mode set by the host
 * decides which handler a goods click reaches, which price is shown and whether packages and child
 * items appear; in price-tag mode, category tips send checked categories and goods to the print
 * controller.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using log4net;
using belbebex.pos.constant;
using belbebex.pos.ui;
using belbebex.pos.ui.Controls;
using belbebex.pos.ui.themes;
using belbebex.wpos.App.Components.PosConfig.Controller;
using belbebex.wpos.App.Components.PosStack.Controller;
using belbebex.wpos.App.Components.PosStock.Services;
using belbebex.wpos.App.Components.PosTrade.Controller;
using belbebex.wpos.Service.melnolia;
using belbebex.wpos.Service.melnolia.Cache;
using belbebex.wpos.Service.melnolia.Cache.GoodsCategory;
using belbebex.wpos.Service.melnolia.ReadDbService;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.ui.UserControls;
using belbebex.wpos.App.Components.PosTrade.PosTradeModel;
using belbebex.pos.@extension;
using belbebex.pos.goods.models;
using System.ComponentModel;

namespace belbebex.wpos.App.Components.PosTrade.View
{
    public partial class NewClassification : ControlBase
    {
        #region
        private static readonly ILog _log = LogManager.GetLogger(typeof(NewClassification));
        /// <summary>
        /// One shared comparer instance. It reads the ordering rule from the login options on every
        /// comparison, so a changed option applies to the next sort without creating a new
        /// comparer.
        /// </summary>
        private static CustomGoodsSortComparer _queryComparer = new CustomGoodsSortComparer();
        /// <summary>
        /// Defaults to Main. Every price, filter and click-routing decision keyed on the
        /// create-from mode reads this field, so the host must set UcCreateFromEnum before
        /// SetInitData or IsAiMode builds the buttons.
        /// </summary>
        private UCCreateFromEnum ucCreateFromEnum = UCCreateFromEnum.Main;
        #endregion
        #region  
        /// <summary> 
        ///  重要！要分几个窗口调用此控件，此控件的中商品控件不同,调用时需设置此属性
        /// </summary>
        public UCCreateFromEnum UcCreateFromEnum
        {
            get { return ucCreateFromEnum; }
            // Setting this does not rebind goods buttons that already exist, because
            // GetGoodsBtnEvent attaches their click handlers only when the buttons are created.
            set { ucCreateFromEnum = value; }
        }
        #endregion
        #region 
        /// <summary>
        /// Theme given to every category and goods button when it is created; SetTheme may switch
        /// it to the white theme during Load.
        /// </summary>
        private ThemeColorEnum themeColor = ThemeColorEnum.GreenTheme;
        /// <summary>
        /// Size recorded by SetInitData. NewClassification_Resize compares against it, so only a
        /// real size change triggers a rebuild.
        /// </summary>
        private Size originalSize;
        #endregion
        #region 商品排序比较
        /// <summary>
        /// 按收银参数中的商品排序规则比较顺序
        /// </summary>
        private class CustomGoodsSortComparer : IComparer<int>, IComparer<decimal>
        {
            /// <summary>
            /// Read from the login options on each access. The int overload multiplies by it and
            /// the decimal overload returns it in the zero cases, so its sign sets the direction.
            /// </summary>
            private int Collation
            {
                get
                {
                    return CurrUserLogin.CurrReadAllOpt.PosOptPrm.GoodsOrderingRules;
                }
            }
            public int Compare(int x, int y)
            {
                // Plain ascending order scaled by the rule. With Collation 1, ids 3 and 7 give -1,
                // so 3 comes first; with Collation -1 the result flips to 1, so 7 comes first.
                return x.CompareTo(y) * Collation;
            }
            /// <summary>
            /// Non-zero decimals keep plain ascending order whatever the rule is. Only a zero on
            /// one side is moved, and equal values return 0 before any zero handling runs.
            /// </summary>
            public int Compare(decimal x, decimal y)
            {
                int result = x.CompareTo(y);
                if (result != 0)
                {
                    // With Collation 1, comparing 0 with 5 first gives -1 and is then replaced by
                    // 1, so a zero order value sorts after 5. With Collation -1 it sorts before 5.
                    if (x == 0)
                    {
                        result = Collation;
                    }
                    else if (y == 0)
                    {
                        // Mirror of the case above: comparing 5 with 0 gives -Collation, so the
                        // answer stays consistent whichever argument is zero.
                        result = -1 * Collation;
                    }
                }
                return result;
            }
        }
        #endregion
        #region  
        /// <summary>
        /// 当前显示模式
        /// </summary>
        public GoodsShowModeEnum ShowModeEnum
        {
            get { return goodsShowModeEnum; }
            // Only stores the mode. ColCountBtnGoods and RowCountBtnGoods read it on their next
            // access, and existing buttons keep their size until the grid is rebuilt.
            set { goodsShowModeEnum = value; }
        }
        /// <summary>
        ///  当前搜索对象
        /// </summary>
        public GoodsSearchModeEnum GoodsSearchModeEnum
        {
            get { return goodsSearchModeEnum; }
            // Chooses between the PLU list and the normal goods list for later lookups; nothing is
            // redrawn here.
            set { goodsSearchModeEnum = value; }
        }
        /// <summary>
        /// 当前分类显示模式
        /// </summary>
        public CategoryShowModeEnum CategoryShowModeEnum
        {
            get { return categoryShowModeEnum; }
            // Switches between the multi-level layout and the two-row layout used by
            // RefreshAreaCategory. Set it before SetInitData, because page sizes and the refresh
            // path both branch on it.
            set { categoryShowModeEnum = value; }
        }
        private int widthPnlCategory
        {
            get
            {
                // Width of the top category strip between its two arrow buttons. It drives both
                // the category column count and the category button width.
                return pnlBig.Width;
            }
        }
        private int widthPnlBody
        {
            get
            {
                // Subtracts the 5-pixel left and right padding of pnlBody so that goods buttons
                // fit the usable width.
                return pnlBody.Width - 10;
            }
        }
        /// <summary>
        /// The single page-turn control of this view. ShowPageBtn adds it to Controls, and
        /// IsShowPageUC shows or hides it.
        /// </summary>
        private NumberUpDownPages ucTurnPage = new NumberUpDownPages();

        private int fontSize = 0;
        /// <summary>
        /// 商品字体(需为奇数)
        /// </summary>
        public int FontSize
        {
            get
            {
                try
                {
                    // Zero means the value has not been read yet. The first get caches the
                    // configured goods font size, and any exception while reading the options
                    // falls back to 14.
                    if (fontSize == 0)
                    {
                        fontSize = CurrUserLogin.CurrReadAllOpt.PosOptPrm.FontSizeBtnGoods;
                    }
                }
                catch
                {
                    fontSize = 14;
                }
                return fontSize;
            }
            set
            {
                fontSize = value;
            }
        }
        private int colCountBtnCategory = 0;
        /// <summary>
        /// 分类列数
        /// </summary>
        public int ColCountBtnCategory
        {
            get
            {
                // Cached after the first read and cleared only by ReSetBtnSize, so it reflects the
                // strip width at that moment. A 661-pixel strip gives 6 columns, 800 gives 8 and
                // 1400 gives 10.
                if (colCountBtnCategory == 0)
                {
                    if (widthPnlCategory > 1300)
                    {
                        colCountBtnCategory = 10;
                    }
                    else if (widthPnlCategory > 700)
                    {
                        colCountBtnCategory = 8;
                    }
                    else
                    {
                        colCountBtnCategory = 6;
                    }
                }
                return colCountBtnCategory;
            }
        }
        private int colCountBtnGoods = 0;
        /// <summary>
        /// 商品列数
        /// </summary>
        public int ColCountBtnGoods
        {
            get
            {
                // In big image mode the column count is derived from the available width on every
                // read. For example, 773 usable pixels give 5 columns unless the top panel is at
                // least 880 wide. Other modes read the configured count each time and fall back to
                // 5 if the options cannot be read.
                if (goodsShowModeEnum == GoodsShowModeEnum.Big_Img)
                {
                    if (widthPnlBody >= 1520)
                    {
                        colCountBtnGoods = 8;
                    }
                    else if (widthPnlBody >= 966)
                    {
                        colCountBtnGoods = 7;
                    }
                    else if (pnlbigCls.Width >= 880)
                    {
                        colCountBtnGoods = 6;
                    }
                    else
                    {
                        colCountBtnGoods = 5;
                    }
                }
                else
                {
                    try
                    {
                        // This getter rereads the options, so a new count must be written to
                        // PosOptPrm before it takes effect. That is why pnlBody_MouseUp writes the
                        // options before the property.
                        colCountBtnGoods = CurrUserLogin.CurrReadAllOpt.PosOptPrm.ColCountBtnGoods;
                    }
                    catch
                    {
                        colCountBtnGoods = 5;
                    }
                }
                return colCountBtnGoods;
            }
            set
            {
                colCountBtnGoods = value;
            }
        }
        private int rowCountBtnGoods = 0;
        /// <summary>
        /// 商品行数
        /// </summary>
        public int RowCountBtnGoods
        {
            get
            {
                // Big image mode uses 3 rows when the control is at least 578 pixels high and 2
                // otherwise. Other modes read the configured row count each time, with 5 as the
                // fallback.
                if (goodsShowModeEnum == GoodsShowModeEnum.Big_Img)
                {
                    //高度及为视频2宽度为1080/720
                    if (this.Height >= 578)
                    {
                        rowCountBtnGoods = 3;
                    }
                    else
                    {
                        rowCountBtnGoods = 2;
                    }
                }
                else
                {
                    try
                    {
                        rowCountBtnGoods = CurrUserLogin.CurrReadAllOpt.PosOptPrm.RowCountBtnGoods;  //收银机用户参数表。
                    }
                    catch
                    {
                        rowCountBtnGoods = 5;
                    }
                }
                return rowCountBtnGoods;
            }
            set
            {
                rowCountBtnGoods = value;
            }
        }
        private bool isShowPageUC = false;

        public bool IsShowPageUC
        {
            get { return isShowPageUC; }
            set
            {
                // The setter also shows or hides the page control. Code that writes the
                // isShowPageUC field directly changes only the slot count in pageCountBtnGoods.
                isShowPageUC = value;
                ucTurnPage.Visible = value;
            }
        }

        /// <summary>
        /// 当前容器能够显示最多的商品
        /// </summary>
        private int pageCountBtnGoods
        {
            get
            {
                // The page control takes the last grid slot, so one fewer goods is shown per page
                // while it is visible. For example, 5 rows by 6 columns hold 30 goods, or 29 with
                // paging.
                var temp = RowCountBtnGoods * ColCountBtnGoods;
                if (isShowPageUC) temp--;
                return temp;
            }
        }
        /// <summary>
        /// 当前容器能够显示最多的分类
        /// </summary>
        private int pageCountBtnCategory
        {
            get
            {
                // Multi-level mode fills only the top strip per page. The two-row layout spreads
                // one page over the top and second strips, so twice the column count fits, for
                // example 16 with 8 columns.
                if (categoryShowModeEnum == CategoryShowModeEnum.MultiLevel)
                {
                    return this.ColCountBtnCategory;
                }
                else
                {
                    return this.ColCountBtnCategory * 2;
                }

            }
        }

        private int marginBtnCategory = 3;  //分类之间的缝隙
        private int widthBtnCategory
        {
            get
            {
                // Each button gets an equal share of the strip minus its left and right margins. A
                // 661-pixel strip with 6 columns gives 661 / 6 = 110, minus 6, so 104 pixels.
                return widthPnlCategory / ColCountBtnCategory - 2 * marginBtnCategory;
            }
        }
        private int marginBtnGoods = 3;  //商品之间的缝隙
        private int widthBtnGoods
        {
            get
            {
                // Same split for goods: 773 usable pixels over 5 columns give 154, minus 6, so 148
                // pixels.
                return widthPnlBody / ColCountBtnGoods - 2 * marginBtnGoods;
            }
        }
        private int heightBtnCategory
        {
            get
            {
                return 62;
            }
        }

        private int heightBtnGoods
        {
            get
            {
                // Row height share minus the top and bottom margins: 504 pixels over 5 rows give
                // 100, minus 6, so 94 pixels.
                return pnlBody.Height / RowCountBtnGoods - 2 * marginBtnGoods;
            }
        }
        #endregion
        #region 初始属性
        /// <summary>
        /// Full category list passed to SetInitData. Every category page, in both layouts, is a
        /// Skip/Take slice of this list.
        /// </summary>
        private List<FirstCategoryCacheModel> firstCategoryCacheModels = new List<FirstCategoryCacheModel>();
        #endregion
        #region 分类信息属性
        private int currPageCategoryFirst = 1;  //设置多级菜单时，当前分类的页码
        private int currPageCategoryLast = 1;   //设置多级菜单时，当前子分类的页码
        private int currPageCategory = 1;       //没有多级菜单时,分类的页码
        private FirstCategoryCacheModel currCategoryFirst;     //当前选中的大分类
        private SecondCategoryCacheModel currCategoryLast;     //当前选中的小分类
        /// <summary>
        /// Category slice currently shown in the top strip; it is replaced only through
        /// CategoriesFirst.
        /// </summary>
        private List<FirstCategoryCacheModel> categoriesFirst;
        /// <summary>
        /// Sub-category slice currently shown in the second strip; it is replaced only through
        /// CategoriesLast.
        /// </summary>
        private List<SecondCategoryCacheModel> categoriesLast;
        /// <summary>
        /// 点击大分类的上下箭头时，切换的分类
        /// </summary>
        public List<FirstCategoryCacheModel> CategoriesFirst
        {
            get
            {
                return categoriesFirst;
            }
            set
            {
                // A null list is ignored and the current buttons stay as they are. Any other list
                // is stored before the refresh, because the page handlers read categoriesFirst[0]
                // right after assigning.
                if (value != null)
                {

                    categoriesFirst = value;
                    RefreshAreaFirstCategory(value);     //切换大分类后的表现
                }
            }
        }
        /// <summary>
        /// 点击小分类的上下箭头时，切换的分类
        /// </summary>
        public List<SecondCategoryCacheModel> CategoriesLast
        {

            get { return categoriesLast; }
            set
            {

                // Null is ignored. The list is stored before the refresh because every caller
                // reads categoriesLast[0] right after the assignment.
                if (value != null)
                {
                    categoriesLast = value;
                    RefreshAreaLastCategory(value);      //点击小分类后的表现
                }
            }
        }
        #endregion
        #region 商品信息属性
        /// <summary>
        /// Holds only the goods of the current page, because every lookup has already applied Skip
        /// and Take.
        /// </summary>
        private List<GoodTemp> goodses;
        /// <summary>
        /// 当前点击分类中所有商品
        /// </summary>
        public List<GoodTemp> Goodses
        {
            get { return goodses; }
            set
            {
                // Null is ignored. A non-null list, even an empty one, refills the goods buttons
                // and hides the unused ones.
                if (value != null)
                {
                    goodses = value;

                    RefreshAreaGoods(value);
                }
            }
        }
        /// <summary>
        /// Page numbers start at 1. Lookups skip (currPageGoods - 1) * pageCountBtnGoods items, so
        /// page 2 with 29 slots starts at the 30th goods.
        /// </summary>
        private int currPageGoods = 1;  //商品对应的当前页
        #endregion
        #region 当前模式信息属性

        private GoodsShowModeEnum goodsShowModeEnum = GoodsShowModeEnum.Normal_Img;
        private GoodsSearchModeEnum goodsSearchModeEnum = GoodsSearchModeEnum.Normal;
        private CategoryShowModeEnum categoryShowModeEnum = CategoryShowModeEnum.MultiLevel;
        /// <summary>
        /// When true, the page control is not shown after goods are refreshed, and both the
        /// right-click grid dialog and Resize rebuilding are skipped.
        /// </summary>
        public bool isRealTimeSearch = false;    //是否是实时分类搜索
        #endregion
        #region 构造方法
        public NewClassification()
        {
            // Set before InitializeComponent so the control paints double-buffered from its first
            // layout.
            this.DoubleBuffered = true;
            InitializeComponent();
            // This is a static WinForms switch, so it applies to every control in the process.
            // Touching a control from a non-UI thread then raises InvalidOperationException.
            Control.CheckForIllegalCrossThreadCalls = true;
        }
        #endregion
        #region 外部设置属性
        /// <summary>
        /// When true, PreGenerateGoodsBtns builds no goods buttons and ShowPageBtn does not add the
        /// page control, so only the category strips appear.
        /// </summary>
        public bool JustShowCategory = false;
        /// <summary>
        /// When true, the category with id -9900 gets no button: GetABtnCategory returns null and
        /// the refresh loops skip it.
        /// </summary>
        public bool NotShowPackCls = false;
        /// <summary>
        /// 是否是AI模式（AI模式界面调用的初始化方式和其他界面不同）
        /// </summary>
        private bool isAiMode = false;
        public bool IsAiMode
        {
            get
            {
                return isAiMode;
            }
            set
            {
                // In design mode the setter does nothing, so no goods buttons are generated in the
                // designer.
                if (Theme.IsDesignMode(this)) return;
                isAiMode = value;
                // Assigning this property rebuilds the goods grid. AI mode makes a fixed 4-by-2
                // grid of big image buttons; otherwise the grid follows the configured rows and
                // columns.
                if (isAiMode)
                {
                    PreAiGoodsBtns();
                }
                else
                {
                    PreGenerateGoodsBtns();
                }
            }
        }
        #endregion

        #region 大分类的表现
        /// <summary>
        /// 切换大分类后的表现
        /// </summary>
        /// <param name="categories"></param>
        private void RefreshAreaFirstCategory(List<FirstCategoryCacheModel> categories)
        {


            if (categories == null) return;
            if (categoryShowModeEnum == CategoryShowModeEnum.MultiLevel)
            {
                var controls = new List<System.Windows.Forms.Control>();
                // Old buttons are disposed before Clear, because Clear only detaches controls and
                // does not dispose them.
                foreach (var item in pnlBig.Controls.OfType<Control>().ToList())
                {
                    ((Control)item).Dispose();
                }
                pnlBig.Controls.Clear();
                foreach (FirstCategoryCacheModel nextCRow in categories)
                {
                    // Can return null for the package category when NotShowPackCls is set, so only
                    // non-null buttons are wired and added.
                    BtnEx btnEx = GetABtnCategory(nextCRow);
                    if (btnEx != null)
                    {
                        btnEx.BtnClick += btnCategoryFirst_MultiLevel_BtnClick;
                        controls.Add(btnEx);
                    }
                }
                // The first button built is marked checked, matching the first category that
                // ShowData and the page handlers select.
                if (controls.Count > 0)
                {
                    var currBtn = controls[0] as BtnEx;
                    if (currBtn != null)
                    {
                        currBtn.IsChecked = true;
                    }
                }
                // Adding the whole row with AddRange lets the flow panel lay it out once.
                pnlBig.Controls.AddRange(controls.ToArray());
                // Arrow state is computed from currPageCategoryFirst, so callers must update that
                // counter before assigning CategoriesFirst.
                SetPageBtnEnable_MultiLevel(true);
            }
            else
            {
                // The two-row layout builds both strips itself and also selects and loads the
                // first category.
                RefreshAreaCategory(categories);
            }
            // In price-tag mode this reports the ids of every category passed in, including one
            // that NotShowPackCls left without a button.
            CallBackCategoryIds2PriceTag(categories.Select(x => x.FirstCategory.id).ToList());
        }
        #endregion

        #region 小分类的表现
        /// <summary>
        /// 切换小分类后的表现
        /// </summary>
        /// <param name="categories"></param>
        private void RefreshAreaLastCategory(List<SecondCategoryCacheModel> categories)
        {

            // Disposes the previous sub-category buttons before clearing, as is done for the top
            // strip.
            foreach (var item in pnlSmall.Controls.OfType<Control>().ToList())
            {
                ((Control)item).Dispose();
            }
            pnlSmall.Controls.Clear();
            for (int i = 0; i < categories.Count; i++)
            {

                BtnEx btnEx = GetABtnCategory(categories[i]);
                btnEx.BtnClick += btnCategoryLast_MultiLevel_BtnClick;
                // The first sub-category is checked because every caller sets currCategoryLast to
                // categoriesLast[0].
                if (i == 0)
                {
                    btnEx.IsChecked = true;
                }
                pnlSmall.Controls.Add(btnEx);
            }
            // Arrow state uses currPageCategoryLast, which the page handlers change before
            // assigning CategoriesLast.
            SetPageBtnEnable_MultiLevel(false);
            // In price-tag mode this reports the ids of the sub-categories now shown.
            CallBackCategoryIds2PriceTag(categories.Select(x => x.SecondCategory.id).ToList());
        }

        #endregion
        #region 分类区表现
        /// <summary>
        /// 分类类别显示
        /// </summary>
        private List<GoodTemp> GetGoodsesByCategory(int catId)
        {


            // Looks up one page of goods for a single category id. The package category id -9900
            // (outside stock modes) reads packages that are not deleted, have status 0 and have
            // isshow set. Id -1 reads GetGoodsFrequentlySold. Any other id filters the PLU or
            // normal goods list by catid after keeping items whose isshow is null or true.
            List<Item> tempGoodses = null;
            List<Package> tempPackages = null;
            // Stock-mode screens skip the package branch, so the id -9900 falls through to the
            // goods lookup by catid.
            if (catId == -9900 && !IsCreateFromStock(ucCreateFromEnum))
            {
                tempPackages = CurrCache.Packages;
                // Sorted by neworderid and then id with the shared comparer, then cut to the
                // current page. With page 2 and 29 slots this skips 29 and takes up to 29.
                tempPackages = tempPackages != null ?
                     tempPackages.Where(p => !p.isdeleted && p.packagestatus == 0 && p.isshow)
                     .OrderBy(item => item.neworderid, _queryComparer).ThenBy(x => x.id, _queryComparer)
                    .Skip((currPageGoods - 1) * pageCountBtnGoods).Take(pageCountBtnGoods).ToList() : null;
            }
            else
            {
                if (catId == -1)
                {
                    tempGoodses = CurrUserLogin.CurrReadAllOpt.GetGoodsFrequentlySold(goodsSearchModeEnum);
                }
                else
                {
                    tempGoodses = goodsSearchModeEnum == GoodsSearchModeEnum.PrePack ? CurrCache.PluGoods.FindAll(x => x.isshow == null || x.isshow == true) : CurrCache.Goodses.FindAll(x => x.isshow == null || x.isshow == true);
                    tempGoodses = tempGoodses != null ? tempGoodses.Where(x => x.catid == catId).ToList() : null;
                }
                if (tempGoodses != null)
                {
                    if (!IsCreateFromStock(ucCreateFromEnum))
                    {
                        // Outside stock modes only items with parentid 0 are listed, so child
                        // items get no button of their own; stock screens list every item.
                        tempGoodses = tempGoodses.Where(x => x.parentid == 0).ToList();
                    }
                    tempGoodses = tempGoodses.OrderBy(item => item.neworderid, _queryComparer).ThenBy(x => x.id, _queryComparer)
                        .Skip((currPageGoods - 1) * pageCountBtnGoods).Take(pageCountBtnGoods).ToList();
                }
            }

            // Either list may be null; the conversion treats null as empty, so the result is a
            // list in every case.
            return getGoodsTempByGoodsOrPackageList(tempGoodses, tempPackages);
        }
        /// <summary>
        /// 分类类别显示(小类别)
        /// </summary>
        /// <param name="currCategorySecond"></param>
        /// <returns></returns>
        private List<GoodTemp> GetGoodsesByLastCategory(SecondCategoryCacheModel currCategorySecond, bool usePage = true)
        {
            // Filters the whole goods source by the sub-category id, applies the same parentid
            // rule and ordering, and pages only when usePage is true. The price-tag tips handler
            // passes false to get every goods of the sub-category.
            var tempGoodses = GetGoodsSource(goodsSearchModeEnum);
            if (tempGoodses != null)
            {
                if (!IsCreateFromStock(ucCreateFromEnum))
                {
                    tempGoodses = tempGoodses.Where(x => x.parentid == 0).ToList();
                }
                tempGoodses = tempGoodses.Where(x => x.catid == currCategorySecond.SecondCategory.id)
                    .OrderBy(item => item.neworderid, _queryComparer).ThenBy(x => x.id, _queryComparer).ToList();
                if (usePage)
                {
                    tempGoodses = tempGoodses.Skip((currPageGoods - 1) * pageCountBtnGoods).Take(pageCountBtnGoods).ToList();
                }
            }
            return getGoodsTempByGoodsOrPackageList(tempGoodses, null);
        }
        /// <summary>
        /// 分类类别显示
        /// </summary>
        /// <param name="currCategory"></param>
        /// <returns></returns>
        private List<GoodTemp> GetGoodsesByCategory(FirstCategoryCacheModel currCategory, bool usePage = true)
        {

            // Object overload used when a first-level category may have sub-categories. The
            // package branch matches the int overload. A category with sub-categories gathers
            // goods whose catid is any of its sub-category ids, and one without falls back to the
            // frequently-sold list or a catid match.
            List<Item> tempGoodses = null;
            List<Package> tempPackages = null;
            if (currCategory.FirstCategory.id == -9900 && !IsCreateFromStock(ucCreateFromEnum))
            {
                if (CurrCache.Packages != null)
                {
                    tempPackages = CurrCache.Packages.Where(p => !p.isdeleted && p.packagestatus == 0 && p.isshow)
                    .OrderBy(item => item.neworderid, _queryComparer).ThenBy(x => x.id, _queryComparer).ToList();
                    // With usePage false every matching package is returned, which the price-tag
                    // tips handler relies on.
                    if (usePage)
                    {
                        tempPackages = tempPackages.Skip((currPageGoods - 1) * pageCountBtnGoods).Take(pageCountBtnGoods).ToList();
                    }
                }
            }
            else
            {
                if (currCategory.SecondCategoryListCache != null && currCategory.SecondCategoryListCache.Count > 0)
                {
                    // Only the sub-category ids are collected, so a goods matches when its catid
                    // equals one of them.
                    List<int> ids = currCategory.SecondCategoryListCache.Select(x => x.SecondCategory.id).ToList();
                    tempGoodses = GetGoodsSource(goodsSearchModeEnum);
                    if (tempGoodses != null)
                    {
                        if (!IsCreateFromStock(ucCreateFromEnum))
                        {
                            tempGoodses = tempGoodses.Where(x => x.parentid == 0).ToList();
                        }
                        // Filtering, sorting and paging run on the merged list, so one page can
                        // mix goods from several sub-categories in neworderid order.
                        tempGoodses = tempGoodses.Where(x => ids.Contains(x.catid))
                             .OrderBy(item => item.neworderid, _queryComparer).ThenBy(x => x.id, _queryComparer).ToList();
                        if (usePage)
                        {
                            tempGoodses = tempGoodses.Skip((currPageGoods - 1) * pageCountBtnGoods).Take(pageCountBtnGoods).ToList();
                        }
                    }
                }
                else
                {
                    if (currCategory.FirstCategory.id == -1)
                    {
                        tempGoodses = CurrUserLogin.CurrReadAllOpt.GetGoodsFrequentlySold(goodsSearchModeEnum);
                    }
                    else
                    {
                        tempGoodses = GetGoodsSource(goodsSearchModeEnum);
                        tempGoodses = tempGoodses != null ? tempGoodses.Where(x => x.catid == currCategory.FirstCategory.id).ToList() : null;
                    }
                    if (tempGoodses != null)
                    {
                        if (!IsCreateFromStock(ucCreateFromEnum))
                        {
                            tempGoodses = tempGoodses.Where(x => x.parentid == 0).ToList();
                        }
                        tempGoodses = tempGoodses.OrderBy(item => item.neworderid, _queryComparer).ThenBy(x => x.id, _queryComparer).ToList();
                        if (usePage)
                        {
                            tempGoodses = tempGoodses.Skip((currPageGoods - 1) * pageCountBtnGoods).Take(pageCountBtnGoods).ToList();
                        }
                    }
                }
            }
            return getGoodsTempByGoodsOrPackageList(tempGoodses, tempPackages);
        }
        /// <summary>
        /// 点击大分类按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void btnCategoryFirst_MultiLevel_BtnClick(object sender, EventArgs e)
        {
            var currBtn = sender as BtnEx;
            // A click on the category already shown at goods page 1 is ignored. In price-tag mode
            // IsClickRepeat never reports a first-level repeat, so the click always proceeds
            // there.
            if (IsClickRepeat(currBtn.Tag)) return;  //重复点击
            _log.Debug("点击了分类：" + currBtn.Text);
            // Suspends pnlBody layout; RefreshAreaGoods resumes it after the buttons are refilled,
            // so the grid is laid out once.
            AbortThreadUpdateGoodsImg(true);
            currCategoryLast = null;                 //有小分类的大分类，点击时都需要重置此小分类，因为同一页面可能点击分类有的有小分类，有的没小分类
            currPageCategoryLast = 1;                //有小分类的大分类，点击时都需要重置此小分类，因为同一页面可能点击分类有的有小分类，有的没小分类
            // The clicked button carries its category model in Tag, set by GetABtnCategory.
            currCategoryFirst = (FirstCategoryCacheModel)currBtn.Tag;
            HandleBtnCategoryFirst_MuliLevel_Click_Operation();
            // Unchecks the other top-strip buttons; the clicked button keeps the check state it
            // set for itself.
            UnSelectedCatBtns(currBtn);

        }
        /// <summary>
        /// 点击多级分类的大分类时的动作
        /// </summary>
        private void HandleBtnCategoryFirst_MuliLevel_Click_Operation()
        {
            // Both branches reset the goods page and recompute paging before assigning Goodses.
            // The goods query pages by pageCountBtnGoods, which depends on whether the page
            // control is shown.
            if (currCategoryFirst.SecondCategoryListCache.Count > 0)
            {
                currPageCategoryLast = 1;
                pnlSmallCls.Visible = true;
                // The sub-category page total is a ceiling division: 13 sub-categories with 6
                // columns give 13 / 6 = 2 with remainder 1, so 3 pages.
                this.totalPageCountLastBtnCategory = currCategoryFirst.SecondCategoryListCache.Count / this.ColCountBtnCategory;
                if (currCategoryFirst.SecondCategoryListCache.Count % this.ColCountBtnCategory != 0)
                {
                    this.totalPageCountLastBtnCategory++;
                }
                // Only the first page of sub-categories is shown; the setter also checks the first
                // button and updates the arrows.
                CategoriesLast = currCategoryFirst.SecondCategoryListCache.Skip(0).Take(pageCountBtnCategory).ToList(); //可能出现点击选中时，会出现大分类
                currCategoryLast = categoriesLast[0];  //默认选中第一个小分类
                currPageGoods = 1;
                ucTurnPage.CurrPage = 1;
                GetGoodsPageInfoAfterClickCategory(currCategoryLast);
                // Goods come from the int overload using the first sub-category id, so only that
                // sub-category's goods are listed.
                Goodses = GetGoodsesByCategory(currCategoryLast.SecondCategory.id);
            }
            else
            {
                // Without sub-categories the second strip is hidden and goods are looked up by the
                // first-level category id.
                pnlSmallCls.Visible = false;
                currPageGoods = 1;
                ucTurnPage.CurrPage = 1;
                GetGoodsPageInfoAfterClickCategory(currCategoryFirst);
                Goodses = GetGoodsesByCategory(currCategoryFirst.FirstCategory.id);
            }
        }
        /// <summary>
        /// 顶部菜单分类点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void btnCategoryLast_MultiLevel_BtnClick(object sender, EventArgs e)
        {
            // Sub-category click in multi-level mode. There is no repeat check here, so a second
            // click on the same sub-category reloads page 1.
            var currBtn = sender as BtnEx;
            _log.Debug("点击了分类：" + currBtn.Text);
            AbortThreadUpdateGoodsImg(true);
            currCategoryLast = currBtn.Tag as SecondCategoryCacheModel;
            currPageGoods = 1;
            ucTurnPage.CurrPage = 1;
            GetGoodsPageInfoAfterClickCategory(currCategoryLast);
            // Unlike the first-level path, this uses GetGoodsesByLastCategory, which gets its list
            // through GetGoodsSource.
            Goodses = GetGoodsesByLastCategory(currCategoryLast);
            // Unchecks the other buttons in the second strip only.
            UnSelectedCatBtns(currBtn, true);

        }
        /// <summary>
        /// 分类菜单点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void btnCategory_BtnClick(object sender, EventArgs e)
        {
            var currBtn = sender as BtnEx;
            currCategoryLast = null; //多菜单模式的二级分类无论a下是否有b,点击后都要把二级分类的状态重置为空
            _log.Debug("点击了分类：" + currBtn.Text);
            // Two-row layout click. A repeat click loads nothing; in price-tag mode it only
            // reports the ids of the goods buttons currently in the grid.
            if (IsClickRepeat(currBtn.Tag))
            {
                //为分类图片制作参数
                CallBackGoodsIds2PriceTag(GetCurrPageGoodsIds());
                return;
            }

            // Paging is reset to page 1 before the handler recomputes the total pages and loads
            // goods.
            currPageGoods = 1;
            ucTurnPage.CurrPage = 1;
            HandleBtnCategory_Click_Operation(currBtn);
        }
        private void HandleBtnCategory_Click_Operation(BtnEx currBtn)
        {
            // In the two-row layout, buttons in either strip can carry either model type, so the
            // Tag type decides which lookup runs.
            if (currBtn.Tag.GetType() == typeof(FirstCategoryCacheModel))
            {
                currCategoryFirst = currBtn.Tag as FirstCategoryCacheModel;
                GetGoodsPageInfoAfterClickCategory(currCategoryFirst);
                // A first-level category with sub-categories shows all its sub-category goods
                // together; one without uses the int lookup by its own id.
                if (currCategoryFirst.SecondCategoryListCache.Count > 0)
                {
                    Goodses = GetGoodsesByCategory(currCategoryFirst);
                }
                else
                {
                    Goodses = GetGoodsesByCategory(currCategoryFirst.FirstCategory.id);
                }
            }
            else
            {
                currCategoryLast = currBtn.Tag as SecondCategoryCacheModel;
                GetGoodsPageInfoAfterClickCategory(currCategoryLast);
                Goodses = GetGoodsesByCategory(currCategoryLast.SecondCategory.id);
            }
            // Unchecks other buttons in both strips, because in this layout the two strips form
            // one category list.
            UnSelectedCatBtns(currBtn);
            UnSelectedCatBtns(currBtn, true);
        }
        /// <summary>
        /// 刷新所有出现的分类
        /// </summary>
        /// <param name="categories"></param>
        private void RefreshAreaCategory(List<FirstCategoryCacheModel> categories)
        {
            //大分类初始袋表现
            foreach (var item in pnlBig.Controls.OfType<Control>().ToList())
            {
                ((Control)item).Dispose();
            }
            pnlBig.Controls.Clear();

            foreach (var item in pnlSmall.Controls.OfType<Control>().ToList())
            {
                ((Control)item).Dispose();
            }
            pnlSmall.Controls.Clear();

            // In the two-row layout only btnBigU (previous) and btnSmallD (next) page through
            // categories. That is why btnBigD and btnSmallU are disabled here, while
            // SetPageBtnEnable_FirstOrLastMode sets the other two.
            SetEnablePageBtn(btnBigD, false);
            SetEnablePageBtn(btnSmallU, false);

            List<Control> controls = new List<Control>();
            // A slice no longer than one strip fits in the top strip alone, and the second strip
            // is hidden. Otherwise the first ColCountBtnCategory go on top and the rest below; for
            // example, 13 categories with 8 columns give 8 on top and 5 below.
            if (categories.Count <= this.ColCountBtnCategory)
            {
                for (var i = 0; i < categories.Count; i++)
                {

                    BtnEx btnEx = GetABtnCategory(categories[i]);

                    if (btnEx != null)
                    {
                        btnEx.BtnClick += btnCategory_BtnClick;
                        if (i == 0)
                        {
                            btnEx.IsChecked = true;
                        }
                        controls.Add(btnEx);
                    }
                }
                pnlBig.Controls.AddRange(controls.ToArray());
                pnlSmallCls.Visible = false;
            }
            else
            {
                // Indexes categories directly; the branch condition guarantees there are more
                // categories than columns.
                for (var i = 0; i < this.ColCountBtnCategory; i++)
                {

                    BtnEx cur = GetABtnCategory(categories[i]);

                    if (cur != null)
                    {
                        cur.BtnClick += btnCategory_BtnClick;
                        if (i == 0)
                        {
                            cur.IsChecked = true;
                        }
                        controls.Add(cur);
                    }
                }
                pnlBig.Controls.AddRange(controls.ToArray());

                pnlSmallCls.Visible = true;
                controls.Clear();
                for (var i = this.ColCountBtnCategory; i < categories.Count; i++)
                {

                    BtnEx cur = GetABtnCategory(categories[i]);
                    if (cur != null)
                    {
                        cur.BtnClick += btnCategory_BtnClick;
                        controls.Add(cur);
                    }


                }
                pnlSmall.Controls.AddRange(controls.ToArray());
            }

            // Precondition: categories is non-empty. Its first entry becomes the selected category
            // and its goods load immediately.
            currCategoryFirst = categories[0];
            GetGoodsPageInfoAfterClickCategory(currCategoryFirst);
            // Reads currPageCategory and totalPageCountBtnCategory, so ShowData and the page
            // handlers set both before assigning CategoriesFirst.
            SetPageBtnEnable_FirstOrLastMode();
            if (currCategoryFirst.SecondCategoryListCache.Count > 0)
            {

                if (currCategoryFirst.SecondCategoryListCache.Select(x => x.SecondCategory.id).ToArray().Length > 0)
                {
                    Goodses = GetGoodsesByCategory(currCategoryFirst);
                    CallBackGoodsIds2PriceTag(Goodses.Select(x => x.Id).ToList());
                }
            }
            else
            {
                Goodses = GetGoodsesByCategory(currCategoryFirst.FirstCategory.id);
                CallBackGoodsIds2PriceTag(Goodses.Select(x => x.Id).ToList());
            }
        }
        #region 多级分类页面控制
        /// <summary>
        /// 点击分类请求后更改分页表现
        /// </summary>
        /// <param name="currCategoryFirst"></param>
        private void GetGoodsPageInfoAfterClickCategory(FirstCategoryCacheModel currCategoryFirst)
        {
            // Clears the field without touching the control, so pageCountBtnGoods is first
            // measured at full grid size. Testing against a reduced count left over from the
            // previous category could turn paging on for a category that fits.
            isShowPageUC = false;
            if (currCategoryFirst.goodsCount > pageCountBtnGoods)
            {
                IsShowPageUC = true;
            }
            else
            {
                IsShowPageUC = false;
            }
            // Once paging is on, total pages use the reduced slot count: 45 goods on a 30-slot
            // grid need paging, and 45 / 29 = 1 with a remainder, so 2 pages.
            int temp = currCategoryFirst.goodsCount / pageCountBtnGoods;
            if (currCategoryFirst.goodsCount % (pageCountBtnGoods) != 0)
            {
                temp++;
            }
            ucTurnPage.TotalPage = temp;
        }
        /// <summary>
        ///  点击分类请求后更改分页表现
        /// </summary>
        /// <param name="currCategoryLast"></param>
        private void GetGoodsPageInfoAfterClickCategory(SecondCategoryCacheModel currCategoryLast)
        {
            // Same rule for a sub-category, using its own goodsCount.
            isShowPageUC = false;
            if (currCategoryLast.goodsCount > pageCountBtnGoods)
            {
                IsShowPageUC = true;
            }
            else
            {
                IsShowPageUC = false;
            }
            ucTurnPage.TotalPage = currCategoryLast.goodsCount / pageCountBtnGoods;
            if (currCategoryLast.goodsCount % pageCountBtnGoods != 0)
            {
                ucTurnPage.TotalPage++;
            }

        } 
        #endregion
        #endregion
        #region 商品区表现

        List<GoodTemp> getGoodsTempByGoodsOrPackageList(List<Item> listGoods, List<Package> listPack)
        {
            // Converts packages first and goods after, so in the package category every package
            // comes before any item. Each entry gets promotion info from TradeProdBC, based on
            // whether the current sale has a member name and whether the item is weighed with
            // price type 0.
            TradeProdBC tradeBC = TradeProdBC.Instance;
            List<GoodTemp> list = new List<GoodTemp>();

            if (listPack != null)
            {
                foreach (var package in listPack)
                {
                    var goodsTemp = new GoodTemp(package);
                    // Packages get the -9900 category id so later code treats them as part of the
                    // package category.
                    goodsTemp.Catid = -9900;
                    goodsTemp.PromotionInfo = tradeBC.CheckPromotion(goodsTemp.Id, !string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.VipName)
                            , goodsTemp.IsPackage, goodsTemp.Toweigh == 1 && goodsTemp.PriceType == 0, null, false);
                    list.Add(goodsTemp);
                }

            }
            //step2:获取所有商品信息
            if (listGoods != null)
            {
                if (listGoods.Count > 0)
                {
                    foreach (var good in listGoods)
                    {
                        var goodsTemp = new GoodTemp(good);
                        goodsTemp.PromotionInfo = tradeBC.CheckPromotion(goodsTemp.Id, !string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.VipName)
                        , goodsTemp.IsPackage, goodsTemp.Toweigh == 1 && goodsTemp.PriceType == 0, null, false);
                        list.Add(goodsTemp);
                    }
                }
            }
            return list;


        }
        /// <summary>
        /// 切换分类后的商品表现
        /// </summary>
        /// <param name="goods"></param>
        private void UpdateGoodsBtn(GoodsBtn btnG, GoodTemp goods)
        {
            // AI buttons keep the fixed size set in PreAiGoodsBtns; other buttons are resized to
            // the current grid cell.
            if (!isAiMode)
            {
                btnG.Size = new Size(widthBtnGoods, heightBtnGoods);
            }
            btnG.GoodsName = goods.ProdName;
            // Name holds the goods id as text. UpdateGoodsBtnBatch, UpdateGoodsBtn,
            // CheckedGoodsBtns and GetCurrPageGoodsIds all find buttons by it.
            btnG.Name = goods.Id.ToString();
            if (btnG.ShowMode != GoodsShowModeEnum.Normal_No_Img)
            {
                btnG.Img = GetButtonsImageInfo(goods.Id, goods.ImageName);                
            }
            // The new-goods text is set first and the hot flag overwrites it. Member, discount and
            // promotion texts below can overwrite it again.
            btnG.TipsText = goods.IsNewGoods ? "新品" : "";
            if (goods.IsHotGoods)
            {
                btnG.TipsText = "热销";
            }
            // Units longer than two characters are cut to their first two characters.
            if (goods.UnitName.Length > 2)
            {
                btnG.Unit = goods.UnitName.Substring(0, 2);
            }
            else
            {
                btnG.Unit = goods.UnitName;
            }
            // Stays 0 for Inventory_Bill and PALBill, whose price is hidden.
            decimal currPrice = new decimal(0);



            // Purchase_Bill shows the purchase price and YHBill the shipping price, both masked
            // when the user lacks the purchase price right. Other modes use the sale-price logic
            // in the default branch.
            switch (ucCreateFromEnum)
            {
                case UCCreateFromEnum.Purchase_Bill:
                    if (!CurrUserLogin.CurrentUserRight.IsPurchasePriceRight)
                    {
                        btnG.PriceShowMode = PriceShowMode.Password;
                    }
                    else
                    {
                        btnG.PriceShowMode = PriceShowMode.Normal;
                    }
                    currPrice = goods.PurchasePrice;
                    break;
                case UCCreateFromEnum.Inventory_Bill:     //库存盘点创建的 是不显示价格的。
                    btnG.PriceShowMode = PriceShowMode.Hide;
                    break;
                case UCCreateFromEnum.PALBill:             //商品损益创建的 是不显示价格的。
                    btnG.PriceShowMode = PriceShowMode.Hide;
                    break;
                case UCCreateFromEnum.YHBill:      //要货创建的，
                    if (!CurrUserLogin.CurrentUserRight.IsPurchasePriceRight)
                    {
                        btnG.PriceShowMode = PriceShowMode.Password;
                    }
                    else
                    {
                        btnG.PriceShowMode = PriceShowMode.Normal;
                    }
                    currPrice = goods.ShipingPrice;
                    break;
                case UCCreateFromEnum.Deliver_Ex_Warehouse:
                default:
                    // Deliver_Ex_Warehouse shares the sale-price logic but masks the price without
                    // the purchase price right; every other unlisted mode shows the price
                    // normally.
                    if (ucCreateFromEnum == UCCreateFromEnum.Deliver_Ex_Warehouse)
                    {
                        if (!CurrUserLogin.CurrentUserRight.IsPurchasePriceRight)
                        {
                            btnG.PriceShowMode = PriceShowMode.Password;
                        }
                        else
                        {
                            btnG.PriceShowMode = PriceShowMode.Normal;
                        }
                    }
                    else
                    {
                        btnG.PriceShowMode = PriceShowMode.Normal;
                    }
                    // Member pricing applies only when the current sale has a member name and a
                    // member type, and the goods is not marked IsChangePrice.
                    if (!string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.VipName) && CurrUserLogin.CurrSaleTradeInfo.VipType != null && !goods.IsChangePrice)
                    {
                        if (CurrUserLogin.CurrSaleTradeInfo.VipType.preferentialpolicy == 0)
                        {
                            currPrice = goods.SalePrice;
                        }
                        else if (CurrUserLogin.CurrSaleTradeInfo.VipType.preferentialpolicy == 3)
                        {
                            // Policy 3 takes the discount off the prime sale price. For example,
                            // 20.00 at a discount rate of 85 gives 20.00 * 15 / 100 = 3.00 off, so
                            // 17.00.
                            currPrice = goods.PrimeSalePrice -
                                Math.Round(goods.PrimeSalePrice * ((100 - Convert.ToDecimal(CurrUserLogin.CurrSaleTradeInfo.VipType.discountrate.Value)) / 100), 2, MidpointRounding.AwayFromZero);
                            currPrice = currPrice.DecRound(2);
                            btnG.TipsText = "折扣价";
                        }
                        else
                        {
                            // Other policies show the member price only when it is below the sale
                            // price.
                            decimal relayMemPrice = goods.GetRelayMemPrice(CurrUserLogin.CurrSaleTradeInfo.VipType);
                            if (relayMemPrice < goods.SalePrice)
                            {
                                btnG.TipsText = "会员价";
                                currPrice = relayMemPrice;
                            }
                            else
                            {
                                currPrice = goods.SalePrice;
                            }
                        }
                    }
                    else
                    {
                        currPrice = goods.SalePrice;
                    }

                    // Promotion text replaces earlier tips only when a promotion id and details
                    // both exist.
                    if (goods.PromotionInfo.PromotionId > 0 && goods.PromotionInfo.IsExistDetail)//有促销方案时进行显示
                    {
                        switch ((PromotionType)goods.PromotionInfo.PromotionType)
                        {
                            case PromotionType.Quantity:
                                btnG.TipsText = "数量促销";
                                break;
                            case PromotionType.PARITY:
                                btnG.TipsText = "奇偶促销";
                                break;
                            case PromotionType.SPECIFIED_PRODUCT://不仅指定商品，还有指定折扣
                                // For this type the promotion name holds a number, and Convert
                                // throws if it is not numeric. With isDiscount the number is a
                                // percentage, so a 10.00 sale price at 80 gives 10.00 - 2.00 =
                                // 8.00. Otherwise the number is the promoted price itself.
                                decimal promotionVal = Convert.ToDecimal(goods.PromotionInfo.PromotionName);
                                decimal cutValue = goods.PromotionInfo.isDiscount ? goods.SalePrice - Math.Round(goods.SalePrice * (100 - promotionVal) / 100, 2, MidpointRounding.AwayFromZero) : promotionVal;
                                // The promoted price is used only when it is below the price found
                                // so far. Otherwise the goods' promotion info is replaced by an
                                // empty model, and since the same object becomes the button Tag,
                                // the click handler also sees no promotion.
                                if (cutValue < currPrice)
                                {
                                    btnG.TipsText = "单品促销";
                                    currPrice = cutValue;
                                }
                                else
                                {
                                    goods.PromotionInfo = new PromotionModel();//现价小于好几个优惠 不进行优惠
                                }
                                break;
                            case PromotionType.CASH_BACK:
                                btnG.TipsText = "满减促销";
                                break;
                            case PromotionType.BUY_GIFT:
                                btnG.TipsText = "买赠促销";
                                break;
                        }
                    }

                    btnG.SpecificationPrice = currPrice;
                    // A sell-clear goods with nothing left is disabled on the Main screen but
                    // stays enabled elsewhere; a positive count shows the remaining number.
                    btnG.IsSellClear = goods.IsGuqing;
                    if (goods.IsGuqing)
                    {
                        if (goods.GuqingNum <= 0)
                        {
                            btnG.SellClearNumber = 0;
                            if (ucCreateFromEnum == UCCreateFromEnum.Main)
                            {
                                if (btnG.Enabled)
                                {
                                    btnG.Enabled = false;
                                }
                            }
                            else
                            {
                                btnG.Enabled = true;
                            }
                        }
                        else
                        {
                            // The remaining count is converted with Obj2Int, passing 0 as the
                            // fallback argument.
                            btnG.SellClearNumber = goods.GuqingNum.Obj2Int(0);
                            btnG.Enabled = true;
                        }
                    }
                    else
                    {
                        btnG.SellClearNumber = 0;
                        btnG.Enabled = true;
                    }
                    break;
            }
            // Tag carries the GoodTemp to the click handlers wired in GetGoodsBtnEvent.
            btnG.Tag = goods;

            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.MaxParValue == 100) //单笔最大金额不为 100 不进行转换成中文
                btnG.IsWhetherRMB = true;
            else
                btnG.IsWhetherRMB = false;
            btnG.Price = currPrice;
            btnG.Visible = true;
            // Clears any check left over from the goods this reused button showed before.
            if (btnG.IsChecked) btnG.IsChecked = false;
            btnG.Invalidate();
        }
        /// <summary>
        /// 更新商品BTN
        /// </summary>
        /// <param name="goods"></param>
        private void RefreshAreaGoods(List<GoodTemp> goods)
        {
            // Reuses the pre-generated buttons in order: the first goods.Count buttons receive
            // goods and every other goods button is hidden.
            List<GoodsBtn> btns = pnlBody.Controls.OfType<GoodsBtn>().Take(goods.Count).ToList();
            // If there are more goods than buttons, the extra goods get no button.
            int goodsCount = Math.Min(goods.Count, btns.Count);
            for (int i = 0; i < goodsCount; i++)
            {
                UpdateGoodsBtn(btns[i], goods[i]);
            }
            pnlBody.Controls.OfType<GoodsBtn>().Except(btns).ToList().ForEach(x => x.Visible = false);
            // Pairs with the SuspendLayout in AbortThreadUpdateGoodsImg, so the panel lays out
            // once after all buttons are updated.
            pnlBody.ResumeLayout();
            // The page control is placed and shown only when paging is on and real-time search is
            // off.
            if (isShowPageUC && !isRealTimeSearch)
            {
                ShowPageBtn();
            }

            CallBackGoodsIds2PriceTag(goods.Select(x => x.Id).ToList());
        }

        /// <summary>
        /// 目前有三个图片方案可选择（除第一外，其他两个无法保障）：
        /// 方案一：查看数据库详情
        /// 方案二：PosTradeController.getImageIdRefresh到视图窗体load之间查
        /// 方案三：pos.all.area.frm.load中查
        /// </summary>
        /// <param name="goodsId"></param>
        /// <param name="sImageName"></param>
        /// <returns></returns>
        private Image GetButtonsImageInfo(int goodsId, string sImageName)
        {
            // With no images loaded at all, the built-in default picture is used.
            if (CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsImgs == null || CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsImgs.Count == 0)
            {
                return Properties.Resources.新版商品全图默认图;
            }
            //找到对应的图片
            Bitmap img = CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsImgs.Where(x =>
                     (x.Id == goodsId && x.ImgName == sImageName)).Select(x => x.Img).FirstOrDefault();
            if (img == null)
            {

                // If no image matches both the goods id and the image name, the entry with id 0 is
                // used; the result is null when that entry is also missing.
                img = CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsImgs.Where(x =>
                     x.Id == 0).Select(x => x.Img).FirstOrDefault();
            }
            return img;
        }
        #endregion
        #region 各种按钮点击事件
        /// <summary>
        /// 点击小分类的上一页时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void btnSmallU_BtnClick(object sender, EventArgs e)
        {
            AbortThreadUpdateGoodsImg(true);
            // Only multi-level mode pages sub-categories with this button; RefreshAreaCategory
            // disables it in the two-row layout.
            if (this.categoryShowModeEnum == CategoryShowModeEnum.MultiLevel)
            {
                // The page is decremented before the assignment so that the setter's arrow update
                // sees the new page. The first sub-category of that page becomes selected and
                // goods restart at page 1.
                currPageCategoryLast--;
                CategoriesLast = currCategoryFirst.SecondCategoryListCache.Skip((currPageCategoryLast - 1) * pageCountBtnCategory).Take(pageCountBtnCategory).ToList();
                currCategoryLast = categoriesLast[0];
                currPageGoods = 1;
                ucTurnPage.CurrPage = 1;
                GetGoodsPageInfoAfterClickCategory(currCategoryLast);
                Goodses = GetGoodsesByLastCategory(currCategoryLast);
            }
        }
        /// <summary>
        /// 点击小分类的下一页时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void btnSmallD_BtnClick(object sender, EventArgs e)
        {
            AbortThreadUpdateGoodsImg(true);
            if (this.categoryShowModeEnum == CategoryShowModeEnum.MultiLevel)
            {
                // Next page of sub-categories: page 2 with 6 per page skips 6 and takes the next
                // 6, then selects the first of them.
                currPageCategoryLast++;
                CategoriesLast = currCategoryFirst.SecondCategoryListCache.Skip((currPageCategoryLast - 1) * pageCountBtnCategory).Take(pageCountBtnCategory).ToList();
                currCategoryLast = categoriesLast[0];
                currPageGoods = 1;
                ucTurnPage.CurrPage = 1;
                GetGoodsPageInfoAfterClickCategory(currCategoryLast);
                Goodses = GetGoodsesByLastCategory(currCategoryLast);
            }
            else
            {
                // In the two-row layout this button pages whole categories: page 2 with 16 per
                // page skips 16. The CategoriesFirst setter then redraws both strips and selects
                // the first category.
                currPageGoods = 1;
                ucTurnPage.CurrPage = 1;
                currPageCategory++;
                CategoriesFirst = firstCategoryCacheModels.Skip((currPageCategory - 1) * pageCountBtnCategory).Take(pageCountBtnCategory).ToList();
                currCategoryFirst = categoriesFirst[0];
            }
        }
        /// <summary>
        /// 大分类的上一页按钮点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void btnBigU_BtnClick(object sender, EventArgs e)
        {
            // Leaving the current page of first-level categories drops any sub-category selection.
            currCategoryLast = null;
            AbortThreadUpdateGoodsImg(true);
            if (this.categoryShowModeEnum == CategoryShowModeEnum.MultiLevel)
            {
                // Moves to the previous page of first-level categories, then handles its first
                // category as if it had been clicked.
                currPageCategoryFirst--;
                CategoriesFirst = firstCategoryCacheModels.Skip((currPageCategoryFirst - 1) * pageCountBtnCategory).Take(pageCountBtnCategory).ToList();
                currCategoryFirst = categoriesFirst[0];
                HandleBtnCategoryFirst_MuliLevel_Click_Operation();
            }
            else
            {
                currPageGoods = 1;
                ucTurnPage.CurrPage = 1;
                currPageCategory--;
                CategoriesFirst = firstCategoryCacheModels.Skip((currPageCategory - 1) * pageCountBtnCategory).Take(pageCountBtnCategory).ToList();
                currCategoryFirst = categoriesFirst[0];
                // After paging, looks for a control in the top strip whose Name equals the
                // sender's Name and, if one exists, handles it as a category click.
                Control[] findControl = pnlBig.Controls.Find((sender as Control).Name, false);

                if (findControl != null && findControl.Count() > 0)
                {
                    HandleBtnCategory_Click_Operation(findControl[0] as BtnEx);
                }
            }
        }
        /// <summary>
        /// 大分类的下一页按钮点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void btnBigD_BtnClick(object sender, EventArgs e)
        {
            // Only multi-level mode uses this button; the two-row layout disables it.
            AbortThreadUpdateGoodsImg(true);
            currCategoryLast = null;     //当大分類點擊下一分類時將小類的選中設置為空
            if (this.categoryShowModeEnum == CategoryShowModeEnum.MultiLevel)
            {
                currPageCategoryFirst++;
                CategoriesFirst = firstCategoryCacheModels.Skip((currPageCategoryFirst - 1) * pageCountBtnCategory).Take(pageCountBtnCategory).ToList();
                currCategoryFirst = categoriesFirst[0];
                HandleBtnCategoryFirst_MuliLevel_Click_Operation();
            }
        }
        #endregion

        #region 必备工具
        private bool IsCreateFromStock(UCCreateFromEnum ucCreateFromEnum)
        {
            // These five modes skip the package branch and the parentid filter in the goods
            // lookups.
            return ucCreateFromEnum == UCCreateFromEnum.Inventory_Bill ||
                ucCreateFromEnum == UCCreateFromEnum.PALBill ||
                ucCreateFromEnum == UCCreateFromEnum.Purchase_Bill ||
                ucCreateFromEnum == UCCreateFromEnum.YHBill ||
                ucCreateFromEnum == UCCreateFromEnum.Deliver_Ex_Warehouse;
        }
        private List<Item> GetGoodsSource(GoodsSearchModeEnum goodsSearchModeEnum)
        {
            // PrePack returns the PLU list as stored, with no isshow filter. Other modes get a new
            // list, built by FindAll, of goods whose isshow is null or true.
            if (goodsSearchModeEnum == GoodsSearchModeEnum.PrePack)
            {
                return CurrCache.PluGoods;
            }
            else
            {
                return CurrCache.Goodses.FindAll(x => x.isshow == null || x.isshow == true);
            }
        }
        #endregion
        #region 表现函数
        private void PreAiGoodsBtns()
        {
            // Disposes the existing children of pnlBody, then builds eight hidden big-image
            // buttons, 4 across and 2 down. With 773 usable pixels and a 504-pixel body each
            // button is 187 by 246.
            foreach (var item in pnlBody.Controls)
            {
                ((Control)item).Dispose();
            }
            pnlBody.Controls.Clear();
            for (int i = 0; i < 8; i++)
            {
                GoodsBtn btn = new GoodsBtn();
                btn.ShowMode = GoodsShowModeEnum.Big_Img;
                // These locals shadow the grid properties, so AI buttons ignore the configured
                // rows and columns.
                int widthBtnGoods = widthPnlBody / 4 - 2 * marginBtnGoods;
                int heightBtnGoods = pnlBody.Height / 2 - 2 * marginBtnGoods;
                btn.Size = new Size(widthBtnGoods, heightBtnGoods);
                btn.Margin = new Padding(marginBtnGoods);
                btn.FontSize = FontSize;
                btn.TabStop = false;
                btn.ThemeColor = themeColor;
                GetGoodsBtnEvent(btn);
                // Buttons start hidden; RefreshAreaGoods shows the ones it fills.
                btn.Visible = false;
                pnlBody.Controls.Add(btn);
            }
        }
        /// <summary>
        /// 预生成商品BTN
        /// </summary>
        private void PreGenerateGoodsBtns()
        {
            #region
            try
            {
                foreach (var item in pnlBody.Controls)
                {
                    ((Control)item).Dispose();
                }
                pnlBody.Controls.Clear();

                // Returns right after clearing, so pnlBody stays empty and goods refreshes have no
                // buttons to fill.
                if (JustShowCategory) return;


                // Builds one button for every grid cell, including the cell the page control
                // covers when paging is on.
                for (int i = 0; i < RowCountBtnGoods * ColCountBtnGoods; i++)
                {
                    GoodsBtn btn = new GoodsBtn();

                    // The display mode comes directly from the configured ImageShow option.
                    btn.ShowMode = CurrUserLogin.CurrReadAllOpt.PosOptPrm.ImageShow;
                    btn.Size = new Size(widthBtnGoods, heightBtnGoods);
                    btn.Margin = new Padding(marginBtnGoods);
                    btn.FontSize = FontSize;
                    btn.TabStop = false;
                    btn.ThemeColor = themeColor;
                    // Wires the click handlers for the current create-from mode, which must
                    // already be set.
                    GetGoodsBtnEvent(btn);
                    btn.Visible = false;
                    pnlBody.Controls.Add(btn);
                }
            }
            catch (Exception ex)
            {
                // Errors are only logged, which leaves whatever buttons were added before the
                // error.
                _log.Error(ex);
            }
            #endregion
        }
        /// <summary>
        /// 展示分页UC
        /// </summary>
        private void ShowPageBtn()
        {
            // Places the page control over the last cell of the last row. With 5 rows of 94-pixel
            // buttons and pnlBody at y 131, top is 4 * 100 + 131 + 3 = 534. With 148-pixel buttons
            // over 773 usable pixels, left is 773 - 151 = 622.
            int top = (RowCountBtnGoods - 1) * (2 * marginBtnGoods + heightBtnGoods) + pnlBody.Location.Y + marginBtnGoods;
            int left = widthPnlBody - (marginBtnGoods + widthBtnGoods);
            ucTurnPage.Location = new Point(left, top);
            ucTurnPage.Size = new Size(widthBtnGoods, heightBtnGoods);

            if (!JustShowCategory)
            {
                // Added to this control rather than to pnlBody so the flow layout does not move
                // it, then brought to the front to cover the grid cell.
                this.Controls.Add(ucTurnPage);
                ucTurnPage.BringToFront();
            }

        }

        private bool IsClickRepeat(object currClick)
        {
            if (currClick.GetType() == typeof(FirstCategoryCacheModel))
            {
                // Compares references, so a repeat means the same cached model object at goods
                // page 1. Price-tag mode never treats a first-level click as a repeat, so its tips
                // handler can reuse the click path.
                if (currClick == currCategoryFirst && currPageGoods == 1)
                {
                    if (ucCreateFromEnum == UCCreateFromEnum.PriceTag)
                    {
                        return false;
                    }
                    return true;
                }
                else return false;
            }
            else if (currClick.GetType() == typeof(SecondCategoryCacheModel))
            {
                // For sub-categories, price-tag mode is checked first and has the same effect.
                if (ucCreateFromEnum == UCCreateFromEnum.PriceTag)
                {
                    return false;
                }
                if (currClick == currCategoryLast && currPageGoods == 1)
                {
                    return true;
                }
                else return false;
            }
            // A Tag of any other type is never a repeat.
            return false;
        }
        #endregion

        /// <summary>
        /// 是否终止商品图片更新
        /// </summary>
        /// <param name="abort"></param>
        private void AbortThreadUpdateGoodsImg(bool abort)
        {
            // Passing true suspends pnlBody layout; callers then assign Goodses, whose refresh
            // calls ResumeLayout. Passing false does nothing.
            if (abort)
            {
                pnlBody.SuspendLayout();
            }
        }
        /// <summary>
        /// 为不同的创建方式设置商品BTN的点击事件
        /// </summary>
        /// <param name="btnG"></param>
        private void GetGoodsBtnEvent(GoodsBtn btnG)
        {
            // Each handler is removed before it is added, so calling this again on the same button
            // does not subscribe it twice; removing a handler that is not attached has no effect.
            switch (ucCreateFromEnum)
            {
                case UCCreateFromEnum.Main:
                    btnG.BtnClick -= NewClsProdController.GetInstance().BodyButtonClick;
                    btnG.BtnClick += NewClsProdController.GetInstance().BodyButtonClick;

                    btnG.DoubleClick -= NewClsProdController.GetInstance().BodyButtonClick;
                    btnG.DoubleClick += NewClsProdController.GetInstance().BodyButtonClick;
                    break;
                case UCCreateFromEnum.SellClear:
                    btnG.BtnClick -= NewOutOfStockController.GetInstance().BodyButtonClick;
                    btnG.BtnClick += NewOutOfStockController.GetInstance().BodyButtonClick;

                    btnG.DoubleClick -= NewOutOfStockController.GetInstance().BodyButtonClick;
                    btnG.DoubleClick += NewOutOfStockController.GetInstance().BodyButtonClick;
                    break;
                case UCCreateFromEnum.GoodsConfig:
                    btnG.BtnClick -= NewGoodsConfigController.GetInstance().BodyButtonClick;
                    btnG.BtnClick += NewGoodsConfigController.GetInstance().BodyButtonClick;

                    btnG.DoubleClick -= NewGoodsConfigController.GetInstance().BodyButtonClick;
                    btnG.DoubleClick += NewGoodsConfigController.GetInstance().BodyButtonClick;
                    break;
                // Price-tag goods buttons allow checking, so a click can toggle their check state.
                case UCCreateFromEnum.PriceTag:
                    btnG.IsAllowChecked = true;
                    btnG.BtnClick -= NewGoodsConfigPrintController.GetInstance().BodyButtonClick;
                    btnG.BtnClick += NewGoodsConfigPrintController.GetInstance().BodyButtonClick;

                    btnG.DoubleClick -= NewGoodsConfigPrintController.GetInstance().BodyButtonClick;
                    btnG.DoubleClick += NewGoodsConfigPrintController.GetInstance().BodyButtonClick;
                    break;
                // The YHBill, Purchase_Bill, PALBill, Inventory_Bill and Deliver_Ex_Warehouse
                // cases attach only a single-click handler; no DoubleClick handler is added for
                // them.
                case UCCreateFromEnum.YHBill:
                    btnG.BtnClick -= YHService.GetInstance().BtnGoods_Click;
                    btnG.BtnClick += YHService.GetInstance().BtnGoods_Click;
                    break;
                case UCCreateFromEnum.Purchase_Bill:
                    btnG.BtnClick -= PurchaseService.GetInstance().BtnGoods_Click;
                    btnG.BtnClick += PurchaseService.GetInstance().BtnGoods_Click;
                    break;
                case UCCreateFromEnum.PALBill:
                    btnG.BtnClick -= SYService.GetInstance().BtnGoods_Click;
                    btnG.BtnClick += SYService.GetInstance().BtnGoods_Click;
                    break;
                case UCCreateFromEnum.Inventory_Bill:
                    btnG.BtnClick -= InventoryService.GetInstance().BtnGoods_Click;
                    btnG.BtnClick += InventoryService.GetInstance().BtnGoods_Click;
                    break;
                case UCCreateFromEnum.Deliver_Ex_Warehouse:
                    btnG.BtnClick -= ExWarehouseService.Instance.BtnGoods_Click;
                    btnG.BtnClick += ExWarehouseService.Instance.BtnGoods_Click;
                    break;
                // Unlisted modes leave the button without a click handler.
                default:
                    break;
            }
        }

        #region 按页码表现相关
        /// <summary>
        /// Page totals for the top strip and the second strip in multi-level mode, and for the
        /// combined strips in the two-row layout. Each is a ceiling division set by ShowData or the
        /// first-level click path.
        /// </summary>
        private int totalPageCountFirstBtnCategory = 0;
        private int totalPageCountLastBtnCategory = 0;
        private int totalPageCountBtnCategory = 0;
        /// <summary>
        /// 当前或刷新后分类页码的按钮表现
        /// </summary>
        private void SetPageBtnEnable_FirstOrLastMode()
        {
            // Two-row arrows: btnBigU goes back and btnSmallD goes forward. One page disables
            // both, page 1 disables only back, and the last page disables only forward.
            if (totalPageCountBtnCategory == 1)
            {
                SetEnablePageBtn(btnBigU, false);
                SetEnablePageBtn(btnSmallD, false);
            }
            else if (currPageCategory == 1)  //初始化状态时
            {
                SetEnablePageBtn(btnBigU, false);
                SetEnablePageBtn(btnSmallD, true);
            }
            else if (currPageCategory == totalPageCountBtnCategory)
            {
                SetEnablePageBtn(btnSmallD, false);
                SetEnablePageBtn(btnBigU, true);
            }
            else
            {
                SetEnablePageBtn(btnBigU, true);
                SetEnablePageBtn(btnSmallD, true);
            }
        }

        private void SetPageBtnEnable_MultiLevel(bool areaFirst)
        {
            // True updates the top-strip arrows from currPageCategoryFirst, false the second-strip
            // arrows from currPageCategoryLast, with the same one-page, first-page and last-page
            // rules.
            if (areaFirst)
            {
                if (totalPageCountFirstBtnCategory == 1)
                {
                    SetEnablePageBtn(btnBigD, false);
                    SetEnablePageBtn(btnBigU, false);
                }
                else if (currPageCategoryFirst == 1)  //初始化状态时
                {
                    SetEnablePageBtn(btnBigU, false);
                    SetEnablePageBtn(btnBigD, true);
                }
                else if (currPageCategoryFirst == totalPageCountFirstBtnCategory)
                {
                    SetEnablePageBtn(btnBigD, false);
                    SetEnablePageBtn(btnBigU, true);
                }
                else
                {
                    SetEnablePageBtn(btnBigD, true);
                    SetEnablePageBtn(btnBigU, true);
                }
            }
            else
            {
                if (totalPageCountLastBtnCategory == 1)
                {
                    SetEnablePageBtn(btnSmallD, false);
                    SetEnablePageBtn(btnSmallU, false);
                }
                else if (currPageCategoryLast == 1)  //初始化状态时
                {
                    SetEnablePageBtn(btnSmallU, false);
                    SetEnablePageBtn(btnSmallD, true);
                }
                else if (currPageCategoryLast == totalPageCountLastBtnCategory)
                {
                    SetEnablePageBtn(btnSmallD, false);
                    SetEnablePageBtn(btnSmallU, true);
                }
                else
                {
                    SetEnablePageBtn(btnSmallD, true);
                    SetEnablePageBtn(btnSmallU, true);
                }
            }
        }

        private void SetEnablePageBtn(BtnEx btn, bool enable)
        {
            if (!enable)
            {
                // Swaps in the theme's disabled background, so a disabled arrow both looks
                // different and ignores clicks.
                btn.BackgroundImage = btn.themeInfo.BackImgBtn_NotEnable;
            }
            else
            {
                btn.BackgroundImage = btn.themeInfo.BackImgBtn;
            }
            btn.Enabled = enable;
        }
        #endregion

        #region 控件获取方式
        private BtnEx GetABtnCategory(SecondCategoryCacheModel cate)
        {
            BtnEx newBtn = GetABtnCategory();
            newBtn.Text = cate.SecondCategory.catname;
            newBtn.Tag = cate;
            // Name is the category id as text; CheckedGoodsBtns and CheckedCategoryTipsBtns find
            // category buttons by it.
            newBtn.Name = cate.SecondCategory.id.ToString();
            return newBtn;
        }
        private BtnEx GetABtnCategory()
        {
            BtnEx newBtnEx = new BtnEx();
            newBtnEx.BtnType = BtnType.Category;
            newBtnEx.ThemeColor = themeColor;
            newBtnEx.Margin = new Padding(marginBtnCategory, 1, marginBtnCategory, 0);
            // Shared setup for both kinds of category button: the size comes from the current
            // strip width and column count, with 3-pixel side margins and a 1-pixel top margin.
            newBtnEx.Size = new Size(widthBtnCategory, heightBtnCategory);
            newBtnEx.IsAllowCheckd = true;
            // In price-tag mode a second click can undo a check, and a tips mark is shown whose
            // click builds the category's check models. Other modes keep a clicked category
            // checked.
            if (ucCreateFromEnum == UCCreateFromEnum.PriceTag)
            {
                newBtnEx.IsClickCancel = true;
                newBtnEx.IsShowTips = true;
                newBtnEx.TipsClick += btnCategory_TipsClick;
            }
            else
            {
                newBtnEx.IsClickCancel = false;
            }
            return newBtnEx;
        }
        private BtnEx GetABtnCategory(FirstCategoryCacheModel category)
        {
            // Returns null for the -9900 category when NotShowPackCls is set, so callers must
            // check for null.
            if (NotShowPackCls && category.FirstCategory.id == -9900)
            {
                return null;
            }
            else
            {
                BtnEx newBtn = GetABtnCategory();
                newBtn.Text = category.FirstCategory.catname;
                newBtn.Tag = category;
                newBtn.Name = category.FirstCategory.id.ToString();
                return newBtn;
            }
        }

        #endregion
        #region 状态切换函数：
        /// <summary>
        /// 取消同一区域内其他分类按钮的选中状态
        /// </summary>
        /// <param name="currentBtn"></param>
        /// <param name="isSmall"></param>
        private void UnSelectedCatBtns(BtnEx currentBtn, bool isSmall = false)
        {
            // Unchecks every category button in one strip except the given one; the second strip
            // is used when isSmall is true.
            List<BtnEx> controls = null;
            if (isSmall)
            {
                controls = pnlSmall.Controls.OfType<BtnEx>().ToList();
            }
            else
            {
                controls = pnlBig.Controls.OfType<BtnEx>().ToList();
            }
            controls.Where(x => x != currentBtn).ToList().ForEach(x => x.IsChecked = false);
        }

        #endregion
        #region 其他帮助函数
        /// <summary>
        /// 重置前关于销售区域的大小显示信息
        /// </summary>
        private void ReSetBtnSize()
        {

            // Zero rows or columns in the options would make the grid size calculations divide by
            // zero, so defaults are computed and saved first.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.RowCountBtnGoods == 0 || CurrUserLogin.CurrReadAllOpt.PosOptPrm.ColCountBtnGoods == 0)
            {
                SetDefaultRowColCount();
            }
            //重置行列列宽
            colCountBtnCategory = 0;
            //重置分类的页码信息
            currPageCategory = currPageCategoryFirst = currPageCategoryLast = currPageGoods = 1;
            // The page control's counter is reset with the others so it stays equal to
            // currPageGoods.
            ucTurnPage.CurrPage = 1;

        }
        /// <summary>
        /// 设置行列
        /// </summary>
        private void SetDefaultRowColCount()
        {
            // Rows are 6 when the body is at least 687 pixels high, otherwise 5. Columns are 7
            // from 1520 usable pixels, 5 from 966, otherwise 3; for example, a 773-pixel area
            // gives 3 columns.
            if (this.pnlBody.Height >= 687)
            {
                rowCountBtnGoods = 6;
            }
            else
            {
                rowCountBtnGoods = 5;
            }
            if (widthPnlBody >= 1520)
            {
                colCountBtnGoods = 7;
            }
            else if (widthPnlBody >= 966)
            {
                colCountBtnGoods = 5;
            }
            else
            {
                colCountBtnGoods = 3;
            }
            // Written to the in-memory options and saved, so the zero check in ReSetBtnSize does
            // not trigger again.
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.ColCountBtnGoods = colCountBtnGoods;
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.RowCountBtnGoods = rowCountBtnGoods;
            BasicDataService.GetInstance().SavePosOpt("RowCountBtnGoods", rowCountBtnGoods.ToString());
            BasicDataService.GetInstance().SavePosOpt("ColCountBtnGoods", colCountBtnGoods.ToString());
        }

        #endregion
        #region 特色待开发功能
        #region 是否实时搜索模式
        /// <summary>
        /// DEPRECATED 搜索模式切换
        /// </summary>
        public void SwitchRealTimeSearchMode(bool flag)
        {
            // Entering real-time search hides both strips, the page control and every goods
            // button. Leaving it shows both strips again without reloading goods or checking
            // whether the current category has sub-categories.
            isRealTimeSearch = flag;
            if (flag)
            {
                pnlbigCls.Visible = false;
                pnlSmallCls.Visible = false;
                IsShowPageUC = false;
                pnlBody.Controls.OfType<GoodsBtn>().ToList().ForEach(x => x.Visible = false);
            }
            else
            {
                pnlSmallCls.Visible = true;
                pnlbigCls.Visible = true;
            }
        }
        #endregion
        #region 实时分类展示 展示分类（DEPRECATED）
        /// <summary>
        /// 用于其他切换控件后显示分类时 DEPRECATED
        /// </summary>
        public void RefreshShow()
        {
            // Clears every selection and page counter before redrawing from the cached list.
            currCategoryFirst = null;
            currCategoryLast = null;
            currPageCategory = 1;
            currPageCategoryFirst = 1;
            currPageCategoryLast = 1;
            currPageGoods = 1;
            ucTurnPage.Visible = false;
            ucTurnPage.CurrPage = 1;
            pnlSmallCls.Visible = false;
            // Enabled is set directly here, so the arrow background images stay unchanged until a
            // refresh calls SetEnablePageBtn.
            btnBigU.Enabled = false;
            btnBigD.Enabled = false;
            btnSmallD.Enabled = true;
            btnSmallU.Enabled = true;
            // Nothing is redrawn when no categories have been loaded.
            if (firstCategoryCacheModels != null && firstCategoryCacheModels.Count > 0)
            {
                ShowData(firstCategoryCacheModels);
            }
        }
        #endregion
        #region 类别显示：SetInitData（小类别隐藏实验）
        /// <summary>
        /// 设置开始界面的随机类别 DEPRECATED; SetInitData
        /// </summary>
        public void SetInitData(List<FirstCategoryCacheModel> list)
        {
            // Only a list with at least two entries is reordered; ResortCategories keeps the -1
            // and -9900 categories pinned and sorts the rest.
            if (list != null && list.Count > 1)
            {
                ResortCategories(ref list);
            }
            // Screens other than Main drop the category with id -1.
            if (ucCreateFromEnum != UCCreateFromEnum.Main)
            {
                if (list != null)
                {
                    list = list.Where(x => x.FirstCategory.id != -1).ToList();//对库存 采购 退货 等忽略最近商品

                }
            }
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsTakeAway)
            {
                if (list != null)
                {
                    list = list.Where(x => x.FirstCategory.id != -9900).ToList(); //外带模式忽略套餐
                }
            }
            // With nothing to show, both strips, the page control and every goods button are
            // hidden, and the current state is otherwise left as it was.
            if (list == null || list.Count == 0)
            {
                pnlbigCls.Visible = false;
                pnlSmallCls.Visible = false;
                ucTurnPage.Visible = false;
                pnlBody.Controls.OfType<GoodsBtn>().ToList().ForEach(x => x.Visible = false);
                return;
            }
            pnlbigCls.Visible = true;
            currCategoryLast = null;
            // Recorded so that Resize rebuilds only after the size changes again.
            originalSize = this.Size;

            //大中小分类各种味道的初始表现
            firstCategoryCacheModels = list;
            // Order matters here. ReSetBtnSize resets the page counters and the cached column
            // count before PreGenerateGoodsBtns sizes the new buttons, and ShowData can only fill
            // buttons that already exist.
            ReSetBtnSize();
            PreGenerateGoodsBtns();
            ShowData(list);
        }
        #endregion
        #region AI类别显示
        /// <summary>
        /// 清除AI类别显示 在此处显示的循环使用了Dispose 如果改为Ai类别消失后再显示则这里要改
        /// </summary>
        public void ClearAiData()
        {
            // Disposes every child of pnlBody, including the AI buttons, so a later display needs
            // the grid rebuilt through IsAiMode or SetInitData.
            foreach (var item in pnlBody.Controls)
            {
                ((Control)item).Dispose();
            }
            pnlBody.Controls.Clear();
        }
        #endregion
        /// <summary>
        /// 调整类别
        /// </summary>
        /// <param name="list"></param>
        private void ResortCategories(ref List<FirstCategoryCacheModel> list)
        {
            //重新排序调整(会产生重新排序)
            //在钉钉需求（2295413）中，要求把最近一周和套餐加入到设置界面的分类中讨论，最后决定加入到设置界面中用以辅助商品套图的套餐和最近一周的设置（涉及强制指定某一位置）。
            //设置界面中的分类不但要把套餐和最近一周显示出来，而且需要把毛利分类隐藏掉。
            FirstCategoryCacheModel tempRecentlyModel = null, tempPackageModel = null;
            //是否存在最近一周分类
            if (list[0].FirstCategory != null && list[0].FirstCategory.id == -1)
            {
                // A -1 category is checked for only at index 0. It is removed from both the list
                // and the shared CurrCache category list, so it is not sorted with the rest.
                tempRecentlyModel = list[0];
                CurrCache.FirstCategoryCacheModels.Remove(tempRecentlyModel);
                list.Remove(tempRecentlyModel);
            }
            //是否存在套餐/打包商品分类
            int lastIndex = list.Count - 1;
            // A -9900 category is checked for only at the last index; the shared cache loses its
            // last -9900 entry.
            if (list[lastIndex].FirstCategory != null && list[lastIndex].FirstCategory.id == -9900)
            {
                tempPackageModel = list[lastIndex];
                CurrCache.FirstCategoryCacheModels.Remove(CurrCache.FirstCategoryCacheModels.LastOrDefault(item => item.FirstCategory != null && item.FirstCategory.id == -9900));
                list.Remove(tempPackageModel);
            }
            //重新排序
            list = list.OrderBy(item => item.FirstCategory.neworderid, _queryComparer).ThenBy(x => x.FirstCategory.id, _queryComparer).ToList();
            //重新排序加入回去
            if (tempRecentlyModel != null)
            {
                // The -1 category goes back at the front of both lists and the package category at
                // the end, so those two stay pinned whatever their neworderid. Because list is
                // passed by ref, the caller receives the sorted list.
                CurrCache.FirstCategoryCacheModels.Insert(0, tempRecentlyModel);
                list.Insert(0, tempRecentlyModel);
            }
            if (tempPackageModel != null)
            {
                CurrCache.FirstCategoryCacheModels.Add(tempPackageModel);
                list.Add(tempPackageModel);
            }
            foreach (FirstCategoryCacheModel cate in list)
            {
                if (cate.SecondCategoryListCache != null)
                {
                    // Each category's sub-category list is replaced with a sorted copy, so the
                    // cached models keep that order for every later use.
                    cate.SecondCategoryListCache = cate.SecondCategoryListCache.OrderBy(item => item.SecondCategory.neworderid, _queryComparer).ThenBy(x => x.SecondCategory.id, _queryComparer).ToList();
                }
            }
        }
        private void ShowData(List<FirstCategoryCacheModel> list)
        {
            // Two-row layout: a page holds twice the column count, so 37 categories with 8 columns
            // give 37 / 16 = 2 with a remainder, which is 3 pages. The total is set before
            // CategoriesFirst because its refresh sets the arrows from it.
            if (this.categoryShowModeEnum != CategoryShowModeEnum.MultiLevel)//隐藏小类别的实验版
                        {
                totalPageCountBtnCategory = list.Count / pageCountBtnCategory;
                if (list.Count % pageCountBtnCategory != 0) totalPageCountBtnCategory++;
                CategoriesFirst = list.Skip(0).Take(pageCountBtnCategory).ToList();
                currPageCategory = 1;
                currCategoryFirst = categoriesFirst[0];
            }
            else      //非隐藏小类别的测试版,已经上线
            {
                // Multi-level layout: a page holds one strip, so 20 categories with 8 columns need
                // 3 pages.
                totalPageCountFirstBtnCategory = list.Count / pageCountBtnCategory;   //显示大类别的总页数
                if (list.Count % pageCountBtnCategory != 0) totalPageCountFirstBtnCategory++;
                // The setter draws the top strip and sets its arrows from currPageCategoryFirst,
                // which ReSetBtnSize has already reset to 1 on the SetInitData path.
                CategoriesFirst = list.Skip(0).Take(pageCountBtnCategory).ToList();
                currPageCategoryFirst = 1;                              //显示大类别的当前页数
                currCategoryFirst = categoriesFirst[0];
                // Then loads the first category the same way
                // HandleBtnCategoryFirst_MuliLevel_Click_Operation does. In this layout
                // pageCountBtnCategory equals the column count, so both compute the same
                // sub-category page total.
                if (currCategoryFirst.SecondCategoryListCache.Count > 0)
                {
                    pnlSmallCls.Visible = true;
                    this.totalPageCountLastBtnCategory = currCategoryFirst.SecondCategoryListCache.Count / this.pageCountBtnCategory;   //显示小类别的总页数
                    if (currCategoryFirst.SecondCategoryListCache.Count % this.pageCountBtnCategory != 0)
                    {
                        this.totalPageCountLastBtnCategory++;
                    }
                    // currPageCategoryLast is set to 1 only after the setter, so the second-strip
                    // arrows use the value ReSetBtnSize already reset.
                    CategoriesLast = currCategoryFirst.SecondCategoryListCache.Skip(0).Take(pageCountBtnCategory).ToList(); //可能出现点击选中时，会出现大分类    //显示小类别的当前页数
                    currPageCategoryLast = 1;
                    currCategoryLast = categoriesLast[0];  //默认选中第一个小分类
                    currPageGoods = 1;
                    ucTurnPage.CurrPage = 1;
                    GetGoodsPageInfoAfterClickCategory(currCategoryLast);
                    Goodses = GetGoodsesByCategory(currCategoryLast.SecondCategory.id); //去掉当前类别里面没有商品时，隐藏所有类别的显示
                }
                else
                {
                    pnlSmallCls.Visible = false;
                    currPageGoods = 1;
                    ucTurnPage.CurrPage = 1;
                    GetGoodsPageInfoAfterClickCategory(currCategoryFirst);
                    // For a category with no sub-categories, the object overload falls through to
                    // the frequently-sold list or a catid match.
                    Goodses = GetGoodsesByCategory(currCategoryFirst); //去掉当前类别里面没有商品时，隐藏所有类别的显示
                }

            }
        }
        #region 前后页UC事件
        void ucTurnPage_NextPage_Click(object sender, EventArgs e)
        {
            AbortThreadUpdateGoodsImg(true);
            // Both counters move together: lookups page by currPageGoods, and the page control
            // shows its own counter.
            ucTurnPage.CurrPage++;
            currPageGoods++;

            // A selected sub-category takes priority; otherwise the whole first-level category is
            // paged, covering all its sub-categories. The total page count is not recomputed here.
            if (currCategoryLast != null)
            {
                Goodses = GetGoodsesByCategory(currCategoryLast.SecondCategory.id);
            }
            else
            {
                Goodses = GetGoodsesByCategory(currCategoryFirst);
            }
        }

        void ucTurnPage_PrePage_Click(object sender, EventArgs e)
        {
            AbortThreadUpdateGoodsImg(true);
            // Mirror of the next-page handler, moving both counters back by one.
            ucTurnPage.CurrPage--;
            currPageGoods--;
            if (currCategoryLast != null)
            {
                Goodses = GetGoodsesByCategory(currCategoryLast.SecondCategory.id);
            }
            else
            {
                Goodses = GetGoodsesByCategory(currCategoryFirst);
            }
        }

        #endregion


        private void NewClassification_Load(object sender, EventArgs e)
        {
            // Skipped in the designer. Each handler is detached before it is attached, so running
            // Load more than once leaves a single subscription.
            if (Theme.IsDesignMode(this)) return;

            // Runs before any click can happen, so buttons created afterwards take the chosen
            // theme.
            SetTheme();
            btnBigD.BtnClick -= btnBigD_BtnClick;
            btnBigU.BtnClick -= btnBigU_BtnClick;
            btnSmallD.BtnClick -= btnSmallD_BtnClick;
            btnSmallU.BtnClick -= btnSmallU_BtnClick;
            pnlBody.MouseUp -= pnlBody_MouseUp;

            btnBigD.BtnClick += btnBigD_BtnClick;
            btnBigU.BtnClick += btnBigU_BtnClick;
            btnSmallD.BtnClick += btnSmallD_BtnClick;
            btnSmallU.BtnClick += btnSmallU_BtnClick;
            pnlBody.MouseUp += pnlBody_MouseUp;

            ucTurnPage.PrePage_Click -= ucTurnPage_PrePage_Click;
            ucTurnPage.NextPage_Click -= ucTurnPage_NextPage_Click;

            ucTurnPage.PrePage_Click += ucTurnPage_PrePage_Click;
            ucTurnPage.NextPage_Click += ucTurnPage_NextPage_Click;

        }
        private void CallBackCategoryIds2PriceTag(List<int> list)
        {
            // Only the price-tag screen receives the category ids; other modes ignore the call.
            if (ucCreateFromEnum == UCCreateFromEnum.PriceTag)
            {
                NewGoodsConfigPrintController.GetInstance().SetCheckedCategory(list);
            }

        }
        private void CallBackGoodsIds2PriceTag(List<int> list)
        {
            // Only the price-tag screen receives the goods ids; other modes ignore the call.
            if (ucCreateFromEnum == UCCreateFromEnum.PriceTag)
            {
                NewGoodsConfigPrintController.GetInstance().SetChecked(list);
            }
        }
        /// <summary>
        /// 给分类图片打符号
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCategory_TipsClick(object sender, EventArgs e)
        {
            BtnEx currBtn = sender as BtnEx;
            // Builds check models for the clicked category: entries with ChooseId 0 stand for
            // categories, and entries with Type 1 and a goods id stand for goods. Goods are
            // gathered without paging.
            object currClick = currBtn.Tag;            //当前大类或者小类的模型
            List<PriceTagCheckdModel> models = new List<PriceTagCheckdModel>();
            List<GoodTemp> currGoods = new List<GoodTemp>();  //当前分类
            FirstCategoryCacheModel tmpCurrCategoryFirst = null;
            if (currClick.GetType() == typeof(FirstCategoryCacheModel))
            {
                tmpCurrCategoryFirst = currClick as FirstCategoryCacheModel;
                PriceTagCheckdModel priceTagCurrCheckedModel = new PriceTagCheckdModel()
                {
                    ChooseId = 0,
                    CatId = tmpCurrCategoryFirst.FirstCategory.id,
                    name = tmpCurrCategoryFirst.FirstCategory.catname
                };
                // A first-level category with sub-categories lists its contents by layout.
                // OnlyFirst adds the category itself and its goods under its own id. OnlyLast adds
                // each sub-category and the goods under their own catid. Other layouts add the
                // category, its sub-categories and the goods.
                if (tmpCurrCategoryFirst.SecondCategoryListCache.Count > 0)
                {
                    tmpCurrCategoryFirst.SecondCategoryListCache.Select(x => x.SecondCategory.id).ToArray();
                    currGoods = GetGoodsesByCategory(tmpCurrCategoryFirst, false);                        //全部页中的商品 在此条件下一定只有第一个一级分类
                    if (categoryShowModeEnum == CategoryShowModeEnum.OnlyFirst)              //在这里不知道存在小分类为什么要存放+1
                    {
                        models.Add(priceTagCurrCheckedModel);
                        currGoods.ForEach(x =>
                        {
                            models.Add(new PriceTagCheckdModel()
                            {
                                Type = 1,
                                ChooseId = x.Id,
                                CatId = tmpCurrCategoryFirst.FirstCategory.id,
                                name = x.ProdName
                            });
                        });
                    }
                    else if (categoryShowModeEnum == CategoryShowModeEnum.OnlyLast)          //这里并不关心当前类别所属类别的id
                    {
                        tmpCurrCategoryFirst.SecondCategoryListCache.ForEach(x =>
                        {
                            models.Add(new PriceTagCheckdModel()
                            {
                                ChooseId = 0,
                                CatId = x.SecondCategory.id,
                                name = x.SecondCategory.catname
                            });
                        });
                        currGoods.ForEach(x =>
                        {
                            models.Add(new PriceTagCheckdModel()
                            {
                                Type = 1,
                                ChooseId = x.Id,
                                CatId = x.Catid,
                                name = x.ProdName
                            });
                        });
                    }
                    else    //类别用的分类页面，常规显示。
                    {
                        models.Add(priceTagCurrCheckedModel);                                //老三样，将当前大分类加入容器中
                        tmpCurrCategoryFirst.SecondCategoryListCache.ForEach(x =>
                        {
                            models.Add(new PriceTagCheckdModel()
                            {
                                ChooseId = 0,
                                CatId = x.SecondCategory.id,
                                name = x.SecondCategory.catname
                            });
                        });
                        currGoods.ForEach(x =>
                        {
                            models.Add(new PriceTagCheckdModel()
                            {
                                Type = 1,
                                ChooseId = x.Id,
                                CatId = x.Catid,
                                name = x.ProdName
                            });
                        });
                    }
                }
                else
                {
                    // Without sub-categories, the category and its goods are listed directly.
                    models.Add(priceTagCurrCheckedModel);                                 //老三样，将当前大分类加入容器中
                    currGoods = GetGoodsesByCategory(tmpCurrCategoryFirst, false);        //当前类别没二级分类时得到的具体商品的信息
                    currGoods.ForEach(x =>
                    {
                        models.Add(new PriceTagCheckdModel()
                        {
                            Type = 1,
                            ChooseId = x.Id,
                            CatId = x.Catid,
                            name = x.ProdName
                        });
                    });
                }
                // Multi-level mode unchecks only the top strip; the other layouts clear both
                // strips.
                if (categoryShowModeEnum == CategoryShowModeEnum.MultiLevel)
                {
                    UnSelectedCatBtns(currBtn);             //这里不是简单的控制选中，有限制错误！
                }
                else
                {
                    UnSelectedCatBtns(currBtn);
                    UnSelectedCatBtns(currBtn, true);
                }
            }
            else
            {
                var tmpCurrCategoryLast = currClick as SecondCategoryCacheModel;
                models.Add(new PriceTagCheckdModel()
                {
                    ChooseId = 0,
                    CatId = tmpCurrCategoryLast.SecondCategory.id,
                    name = tmpCurrCategoryLast.SecondCategory.catname
                });
                // Compares how many sub-categories the parent first-level category has with how
                // many of them the print controller already holds as selected; when they match,
                // the parent is added as well. The parent entry takes its id and name from
                // currCategoryFirst.
                var categorySecondAvalible = CurrCache.FirstCategoryCacheModels.Where(x => x.FirstCategory.id == tmpCurrCategoryLast.SecondCategory.parentid)
                    .Select(x => x.categoyCount).FirstOrDefault();
                var categoryLastSelectedCount = NewGoodsConfigPrintController.GetInstance()
                    .GetCurrSelectedSecondCatCountBySecondCat(tmpCurrCategoryLast.SecondCategory.id);
                if (categoryLastSelectedCount == categorySecondAvalible)
                {
                    models.Add(new PriceTagCheckdModel()
                    {
                        ChooseId = 0,
                        CatId = currCategoryFirst.FirstCategory.id,
                        name = currCategoryFirst.FirstCategory.catname
                    });
                }
                // The sub-category's goods are added without paging.
                currGoods = GetGoodsesByLastCategory(tmpCurrCategoryLast, false);
                currGoods.ForEach(x =>
                {
                    models.Add(new PriceTagCheckdModel()
                    {
                        Type = 1,
                        ChooseId = x.Id,
                        CatId = x.Catid,
                        name = x.ProdName
                    });
                });
                if (categoryShowModeEnum == CategoryShowModeEnum.MultiLevel) //多级菜单只需要选中二级按钮
                {
                    UnSelectedCatBtns(currBtn, true);
                }
                else
                {
                    UnSelectedCatBtns(currBtn);
                    UnSelectedCatBtns(currBtn, true);
                }
            }

            bool isChecked = false;
            // The tips mark state decides whether the models are sent as checked or unchecked.
            if (currBtn.IsChecked_Tips) isChecked = true;

            if (currGoods != null)
            {
                // Sends the models to the print controller, then replays the normal click so the
                // goods area shows the clicked category.
                NewGoodsConfigPrintController.GetInstance().ReturnCheckdModels(models, isChecked);
                if (categoryShowModeEnum == CategoryShowModeEnum.MultiLevel)
                {
                    if (tmpCurrCategoryFirst != null)
                    {
                        // IsClickRepeat never reports a first-level repeat in price-tag mode, so
                        // this replayed click always reloads.
                        btnCategoryFirst_MultiLevel_BtnClick(sender, e);

                        // Sets the tips mark on every sub-category button of the now current
                        // first-level category to match the clicked button.
                        CheckedCategoryTipsBtns(currCategoryFirst.SecondCategoryListCache.Select(x =>
                            x.SecondCategory.id.ToString()).ToList(), currBtn.IsChecked_Tips);
                    }
                    else
                    {
                        btnCategoryLast_MultiLevel_BtnClick(sender, e);
                        // For a sub-category, marks the category buttons named in the models,
                        // which can include the parent first-level button.
                        CheckedCategoryTipsBtns(models.Where(x => x.ChooseId == 0).Select(x => x.CatId).ToList().ConvertAll(x => x.ToString()), currBtn.IsChecked_Tips);
                    }
                }
                else
                {
                    // Other layouts replay the two-row click handler instead.
                    btnCategory_BtnClick(sender, e);
                }
            }
        }
        /// <summary>
        /// 获得当前页的商品ID列表
        /// </summary>
        /// <returns></returns>
        public List<int> GetCurrPageGoodsIds()
        {
            // Reads the Name of every goods button, hidden ones included, with 0 as the fallback
            // argument; a hidden button still carries the id it was last filled with.
            return pnlBody.Controls.OfType<GoodsBtn>().ToList().Select(x => x.Name.Obj2Int(0)).ToList();
        }
        public void CheckedGoodsBtns(List<string> checkedIds, bool isChecked, int currCatSelectedGoodsCount)
        {
            // Goods buttons are matched by Name, which holds the goods id as text.
            pnlBody.Controls.OfType<GoodsBtn>().Where(x => checkedIds.Contains(x.Name)).ToList().ForEach(x => x.IsChecked = isChecked);

            // For the selected sub-category, checking ticks its button only once
            // currCatSelectedGoodsCount reaches its goodsCount; unchecking clears it in every
            // case.
            if (currCategoryLast != null)
            {
                var findControl = pnlSmall.Controls.Find(currCategoryLast.SecondCategory.id.ToString(), false);
                if (findControl.Count() > 0)
                {
                    if (isChecked)
                    {
                        if (currCatSelectedGoodsCount == currCategoryLast.goodsCount)
                            CheckedBtnCategoryTips(findControl[0], isChecked);
                    }
                    else//取消钩 大图标和小图标都取消
                    {
                        CheckedBtnCategoryTips(findControl[0], isChecked);
                    }
                }
            }
            // The first-level button follows similar rules, and the early returns stop once the
            // top button is ticked.
            if (currCategoryFirst != null)
            {
                var findControl = pnlBig.Controls.Find(currCategoryFirst.FirstCategory.id.ToString(), false);
                if (findControl.Count() > 0)
                {
                    if (isChecked)
                    {
                        if (this.categoryShowModeEnum == CategoryShowModeEnum.MultiLevel)
                        {
                            // In multi-level mode with sub-categories, the top button is ticked
                            // when the number of marked second-strip buttons equals categoyCount,
                            // for example 3 of 3. Only buttons on the sub-category page currently
                            // shown are counted.
                            if (currCategoryFirst.categoyCount > 0)
                            {
                                var checkedLastNums = pnlSmall.Controls.OfType<BtnEx>().Where(x => x.IsChecked_Tips).Count();
                                if (checkedLastNums == currCategoryFirst.categoyCount)
                                {
                                    CheckedBtnCategoryTips(findControl[0], isChecked);
                                    return;
                                }
                            }
                            else if (currCategoryFirst.goodsCount == currCatSelectedGoodsCount)
                            {
                                // Without sub-categories, the selected goods count must equal the
                                // category's goodsCount.
                                CheckedBtnCategoryTips(findControl[0], isChecked);
                                return;
                            }
                        }
                        else if (categoryShowModeEnum == CategoryShowModeEnum.OnlyFirst)
                        {
                            // OnlyFirst uses the goods-count comparison whether or not
                            // sub-categories exist.
                            if (currCategoryFirst.categoyCount == 0)
                            {

                                if (currCategoryFirst.goodsCount == currCatSelectedGoodsCount)
                                {
                                    CheckedBtnCategoryTips(findControl[0], isChecked);
                                    return;
                                }
                            }
                            else
                            {
                                if (currCategoryFirst.goodsCount == currCatSelectedGoodsCount)
                                {
                                    CheckedBtnCategoryTips(findControl[0], isChecked);
                                    return;
                                }
                            }
                        }
                        else
                        {
                            if (currCategoryFirst.goodsCount == currCatSelectedGoodsCount)
                            {
                                CheckedBtnCategoryTips(findControl[0], isChecked);
                                return;
                            }
                        }
                    }
                    else//正常情况
                    {
                        // Unchecking clears both the check and the tips mark of the top button
                        // without any count test.
                        CheckedBtnCategoryTips(findControl[0], isChecked);
                    }
                }
            }
        }
        public void CheckedCategoryTipsBtns(List<string> checkedIds, bool isChecked)
        {
            List<BtnEx> checkedBtns = new List<BtnEx>();
            // Matches category buttons in both strips by Name and sets their tips marks; ids with
            // no button on screen are ignored.
            var firstareaIds = pnlBig.Controls.OfType<BtnEx>().Where(x => checkedIds.Contains(x.Name)).ToList();
            var lastareaIds = pnlSmall.Controls.OfType<BtnEx>().Where(x => checkedIds.Contains(x.Name)).ToList();
            if (firstareaIds.Count > 0) checkedBtns.AddRange(firstareaIds);
            if (lastareaIds.Count > 0) checkedBtns.AddRange(lastareaIds);
            if (checkedBtns.Count > 0 && checkedBtns != null)
            {
                checkedBtns.ForEach(x => x.IsChecked_Tips = isChecked);
            }
        }

        private void CheckedBtnCategoryTips(Control control, bool isChecked)
        {
            // Sets the check and the tips mark together, so the two agree after the call.
            var control2Btn = control as BtnEx;
            if (isChecked)
            {
                control2Btn.IsChecked = true;
                control2Btn.IsChecked_Tips = true;
            }
            else
            {
                control2Btn.IsChecked = false;
                control2Btn.IsChecked_Tips = false;
            }
        }
        private void NewClassification_Resize(object sender, EventArgs e)
        {
            // Rebuilds only when categories are loaded, the body has a height, real-time search is
            // off and the size differs from the one SetInitData recorded; it then sets
            // CurrUserLogin.IsReDrawFuncArea.
            if (firstCategoryCacheModels != null && firstCategoryCacheModels.Count > 0 && pnlBody.Height > 0 && originalSize != this.Size && !isRealTimeSearch)
            {
                SetInitData(firstCategoryCacheModels);
                CurrUserLogin.IsReDrawFuncArea = true;
            }
        }

        private void SetTheme()
        {
            if (Theme.IsDesignMode(this)) return;
            // Only WhiteTheme changes anything, setting the fill color and the themeColor that
            // later buttons use; otherwise the green default stays.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ThemeColor_Effect == "WhiteTheme")
            {
                this.FillColor = Color.FromArgb(220, 226, 236);
                themeColor = ThemeColorEnum.WhiteTheme;
            }
        }
        private void pnlBody_MouseUp(object sender, MouseEventArgs e)
        {
            // Ignored during real-time search. A right click opens the dialog for rows, columns,
            // font size and image mode, seeded from the options.
            if (isRealTimeSearch) return;
            if (e.Button == MouseButtons.Right)
            {

                FrmSetRowCol frm = new FrmSetRowCol(CurrUserLogin.CurrReadAllOpt.PosOptPrm.RowCountBtnGoods,
                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.ColCountBtnGoods,
                     CurrUserLogin.CurrReadAllOpt.PosOptPrm.FontSizeBtnGoods,
                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.ImageShow,
                    FindForm());
                var dr = frm.ShowDialog(FindForm());
                if (dr == DialogResult.OK)
                {
                    int tempRowCountBtnGoods = frm.RowCount;
                    // Each value is written to the options before the property, because the row
                    // and column getters reread the options outside big image mode.
                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.RowCountBtnGoods = tempRowCountBtnGoods;
                    this.RowCountBtnGoods = tempRowCountBtnGoods;
                    int tempColCountBtnGoods = frm.ColCount;
                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.ColCountBtnGoods = tempColCountBtnGoods;
                    this.ColCountBtnGoods = tempColCountBtnGoods;
                    int tempFontSizeBtnGoods = frm.FontSize;
                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.FontSizeBtnGoods = tempFontSizeBtnGoods;
                    this.FontSize = tempFontSizeBtnGoods;
                    var goodsShowModeEnum = frm.ShowMode;
                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.ImageShow = goodsShowModeEnum;
                    this.goodsShowModeEnum = goodsShowModeEnum;
                    // Resized for the new grid before SetInitData rebuilds the buttons and reloads
                    // the first category.
                    ucTurnPage.Size = new Size(widthBtnGoods, heightBtnGoods);
                    SetInitData(firstCategoryCacheModels);
                    // In big image mode rows and columns come from the control size, so they are
                    // saved only in the other modes; font size and image mode are saved in every
                    // case.
                    if (goodsShowModeEnum != GoodsShowModeEnum.Big_Img)
                    {
                        BasicDataService.GetInstance().SavePosOpt("RowCountBtnGoods", RowCountBtnGoods.ToString());
                        BasicDataService.GetInstance().SavePosOpt("ColCountBtnGoods", ColCountBtnGoods.ToString());
                    }
                    BasicDataService.GetInstance().SavePosOpt("FontSizeBtnGoods", FontSize.ToString());
                    BasicDataService.GetInstance().SavePosOpt("ImageShow", ((int)goodsShowModeEnum).ToString());
                }
            }
        }
        /// <summary>
        /// 批量刷新商品按钮的沽清数量
        /// </summary>
        /// <param name="goodsId"></param>
        /// <param name="sellClearNumbers"></param>
        public void UpdateGoodsBtnBatch(List<string> goodsId, List<decimal> sellClearNumbers)
        {
            // Buttons whose Name is in goodsId get the count at the same index in
            // sellClearNumbers, so the two lists must be parallel. The cast to int drops the
            // fraction, so 2.7 shows as 2.
            List<GoodsBtn> controls = pnlBody.Controls.OfType<GoodsBtn>().Where(x => goodsId.ToArray().Contains(x.Name)).ToList();
            if (controls != null)
            {
                controls.ForEach(x =>
                {
                    var index = goodsId.IndexOf(x.Name);
                    if (index >= 0)
                    {
                        x.SellClearNumber = (int)sellClearNumbers[index];
                        x.Invalidate();
                    }
                });
            }
        }
        /// <summary>
        /// 刷新商品按钮
        /// </summary>
        /// <param name="goodsId"></param>
        /// <param name="sellClearNumber"></param>
        public void UpdateGoodsBtn(string goodsId, decimal sellClearNumber)
        {
            int tmpgoodsid = 0;
            // A non-numeric id parses to 0.
            int.TryParse(goodsId, out tmpgoodsid);
            //如果要查询的不为单品同时，主商品id = 自己，说明自身为主商品，均不用改变
            int maingoodsid = 0;
            Item goods = null;
            goods = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.FindAll(v => v.id == tmpgoodsid).FirstOrDefault();
            if (goods != null)
            {
                //判断是否单品
                if (goods.parentid == 0)
                {
                    // An item with parentid 0 has its own button; a child item maps to its
                    // parent's button.
                    maingoodsid = tmpgoodsid;
                }
                else //查询主商品
                {
                    var all = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.Where(gs => gs.id == goods.parentid);
                    if (all != null)
                    {
                        maingoodsid = all.FirstOrDefault().id;
                    }
                }
            }
            // Nothing changes when the current page has no button for that id.
            var btn = (GoodsBtn)pnlBody.Controls.OfType<GoodsBtn>().FirstOrDefault(x => x.Name == maingoodsid.ToString());
            if (btn != null)
            {
                List<GoodTemp> standards = GetGoodStandard.GetGoodsStandard(tmpgoodsid);
                // When there are more standards than PosStackList entries, the all-cleared flag is
                // off. Otherwise it is on only if the other standards' GuqingNum values sum to 0
                // or less, and then only if sellClearNumber is also 0 or less.
                if (standards.Count > CurrUserLogin.CurrReadAllOpt.PosStackList.Count)
                {
                    btn.IsAllClearNumber = false;
                }
                else
                {
                    btn.IsAllClearNumber = standards.Where(p => p.Id != tmpgoodsid).Sum(s => s.GuqingNum) <= 0;
                }

                if (btn.IsAllClearNumber)
                {
                    btn.IsAllClearNumber = sellClearNumber <= 0;
                }
                var stact = CurrUserLogin.CurrReadAllOpt.PosStackList.FirstOrDefault(pp => pp.goodsid == maingoodsid);
                if (stact != null) //库存类商品
                {
                    // An item found in PosStackList shows its available stock instead: a quantity
                    // of 5.8 with 1 locked gives floor(4.8) = 4.
                    btn.SellClearNumber = (int)Math.Floor(stact.quantity - stact.lockquantity);
                }
                btn.Invalidate();
            }
        }
        #endregion
    }
}
