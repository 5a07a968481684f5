/*
 * Reorders and groups a bill's goods lines in `saleList` before printing, using per-scheme
 * settings. `SetParamByScheme` loads `goods_print_order` and `package_rule` from the settings list
 * that matches the scheme's bill type. `DetailOrderBy` then picks one layout: grouping by
 * `groupName` when several group names occur, otherwise reversal (order 1) or grouping by category
 * (order 2). Each layout keeps the first `saleList` entry on top and adds header rows (GoodsId -2)
 * and total rows (GoodsId -1) with blank `BarCode` and `UnitName`. Errors are logged and swallowed
 * rather than passed to the caller.
 */
using log4net;
using belbebex.wpos.App.Components.PosPrintUtil.CustomizePrintModel;
using System;
using System.Collections.Generic;
using System.Linq;
using belbebex.pos.model.cashierdb;
using belbebex.pos.model.cashierdb.table;
using belbebex.wpos.App.Components.PosPrintUtil;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.pos.goods.models;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using belbebex.pos.utils;

namespace belbebex.wpos.App.Components.PosPrintUtil.CustomizePrintUtil
{
    /// <summary>
    /// Shared state for custom bill printing: subclasses set `saleList` and the scheme parameters,
    /// then call the ordering methods, which rewrite or replace `saleList`.
    /// </summary>
    public class PosCustomizePrintUtilBase
    {
        #region 构造方法

        /// <summary>
        /// Used by every method here to log exceptions, which are caught rather than rethrown.
        /// </summary>
        private static readonly ILog _log = LogManager.GetLogger(typeof(PosCustomizePrintUtilBase));

        /// <summary>
        /// 导航类型属性
        /// </summary>
        protected CustomizePrintModel.Attrs ClsAttr = new CustomizePrintModel.Attrs();

        protected string ClsFont = "WH";

        #endregion 构造方法

        #region 变量声明
        /// <summary>
        /// 打印单笔结算单
        /// </summary>
        protected bool printSingleNote;
        /// <summary>
        /// 打印数据集合
        /// </summary>
        protected List<CustomizeSettlementTemplate> printList;
        /// <summary>
        /// 公共工具
        /// </summary>
        protected PosCustomizePrintCommonUtil commonUtil;
        #endregion

        #region 属性提取
        /// <summary>
        ///方案实体类
        /// </summary>
        protected BillScheme _Scheme;

        /// <summary>
        /// The goods rows to print; the ordering methods either edit this list in place or point
        /// the field at a new list, so callers should read the field again after ordering.
        /// </summary>
        protected List<PrintGoodsInfo> saleList;
        protected List<PrintGoodsInfo> refundList;


        ///0默认排序 1倒序 2按分类编号进行正排
        public int goods_print_order;

        /// <summary>
        /// Loaded per bill type together with `goods_print_order`; 0 when no settings row matches
        /// the scheme.
        /// </summary>
        public int package_rule;

        #endregion 属性提取

        /// <summary>
        /// Empty in the base, so calling it here prints nothing; actual printing happens in
        /// overrides.
        /// </summary>
        public virtual void PrintExe(BillScheme scheme, bool isAsync = true)
        {

        }

        /// <summary>
        /// Finds the settings row whose scheme_id equals scheme.id in the list for the scheme's
        /// bill type, and copies its two values; a missing row gives 0 for both.
        /// </summary>
        public virtual void SetParamByScheme(belbebex.pos.model.cashierdb.table.BillScheme scheme)
        {
            try
            {
                // Each bill type reads its own settings list; for example a 结算单 scheme with id 7
                // uses the NewBillSchemeSettlement row with scheme_id 7.
                switch (scheme.bill_type_id)
                {
                    case (int)PosBillType.结算单:
                        var tmpmodel = PosTrade.CurrUserLogin.CurrReadAllOpt.CustomizePrint.NewBillSchemeSettlement.FirstOrDefault(x => x.scheme_id == scheme.id);
                        goods_print_order = tmpmodel == null ? 0 : tmpmodel.goods_print_order;
                        package_rule = tmpmodel == null ? 0 : tmpmodel.package_rule;
                        break;
                    case (int)PosBillType.预结算单:
                        var tmpmodel2 = PosTrade.CurrUserLogin.CurrReadAllOpt.CustomizePrint.NewBillSchemeAdvanceStatement.FirstOrDefault(x => x.scheme_id == scheme.id);
                        goods_print_order = tmpmodel2 == null ? 0 : tmpmodel2.goods_print_order;
                        package_rule = tmpmodel2 == null ? 0 : tmpmodel2.package_rule;
                        break;
                    case (int)PosBillType.退单:
                        var tmpmodel3 = PosTrade.CurrUserLogin.CurrReadAllOpt.CustomizePrint.NewBillSchemeRefund.FirstOrDefault(x => x.scheme_id == scheme.id);
                        goods_print_order = tmpmodel3 == null ? 0 : tmpmodel3.goods_print_order;
                        package_rule = tmpmodel3 == null ? 0 : tmpmodel3.package_rule;
                        break;
                    case (int)PosBillType.清单:
                        var tmpmodel4 = PosTrade.CurrUserLogin.CurrReadAllOpt.CustomizePrint.NewBillSchemeClearGoods.FirstOrDefault(x => x.scheme_id == scheme.id);
                        goods_print_order = tmpmodel4 == null ? 0 : tmpmodel4.goods_print_order;
                        package_rule = tmpmodel4 == null ? 0 : tmpmodel4.package_rule;
                        break;
                    case (int)PosBillType.节目单:
                        var tmpmodel5 = PosTrade.CurrUserLogin.CurrReadAllOpt.CustomizePrint.NewBillSchemeProduce.FirstOrDefault(x => x.scheme_id == scheme.id);
                        goods_print_order = tmpmodel5 == null ? 0 : tmpmodel5.goods_print_order;
                        package_rule = tmpmodel5 == null ? 0 : tmpmodel5.package_rule;
                        break;
                    case (int)PosBillType.分单:
                        var tmpmodel6 = PosTrade.CurrUserLogin.CurrReadAllOpt.CustomizePrint.NewBillSchemeDistribution.FirstOrDefault(x => x.scheme_id == scheme.id);
                        goods_print_order = tmpmodel6 == null ? 0 : tmpmodel6.goods_print_order;
                        package_rule = tmpmodel6 == null ? 0 : tmpmodel6.package_rule;
                        break;
                    // This bill type has no settings list, so both values are forced to 0.
                    case (int)PosBillType.充值退款单:
                        goods_print_order = 0;
                        package_rule = 0;
                        break;
                    // Only `goods_print_order` is reset here; `package_rule` keeps whatever value
                    // it already had.
                    default:
                        goods_print_order = 0;
                        break;
                }
            }
            catch (Exception e)
            {
                // On failure the print order falls back to 0 (no reordering), while `package_rule`
                // is left as it was.
                _log.Error("获取打印方案扩展参数出错。", e);
                goods_print_order = 0;
            }

        }

        #region 商品分类排序
        /// <summary>
        /// 商品分类排序
        /// </summary>
        public virtual void DetailOrderBy()
        {
            // Does nothing when `saleList` is null or empty, so the methods below can assume at
            // least one element when reached from here.
            if (saleList != null && saleList.Count > 0)
            {
                // This check includes the first entry, although the group layout later keeps that
                // entry out of the groups.
                List<PrintGoodsInfo> tmpList = saleList.FindAll(x => !string.IsNullOrEmpty(x.groupName));
                if (tmpList != null && tmpList.Count > 0)
                {
                    // Group layout wins over `goods_print_order` when more than one distinct
                    // non-empty group name exists; for example names A, A, B give 2 and trigger
                    // grouping, while A, A give 1 and fall through.
                    if ((from p in tmpList select p.groupName).ToList().Distinct().Count() > 1)
                    {
                        this.PrintDetailByGroup();
                        return;
                    }
                }

                // Any value other than 1 or 2 leaves the list in its current order.
                if (goods_print_order == 1)
                    PrintDetailReverse();
                else if (goods_print_order == 2)
                    this.PrintDetailByCategory();
            }
        }
        #endregion

        #region 按口袋分组
        /// <summary>
        /// 按口袋分组
        /// </summary>
        public virtual void PrintDetailByGroup()
        {
            try
            {
                List<PrintGoodsInfo> printGoods = new List<PrintGoodsInfo>();
                // The first entry stays on top and is kept out of the grouping.
                printGoods.Add(saleList.FirstOrDefault());
                // Except is a set difference: it drops entries equal to the first one and also
                // collapses duplicates, using PrintGoodsInfo's equality.
                List<PrintGoodsInfo> tmpLinq = saleList.Except(printGoods).ToList();
                foreach (PrintGoodsInfo item in tmpLinq)
                {
                    // Changes the item itself, so lines without a group name go into a default
                    // group and keep that name afterwards.
                    if (string.IsNullOrEmpty(item.groupName)) { item.groupName = "默认口袋"; }
                }
                // Groups are emitted in the order their names first appear among the remaining
                // lines.
                foreach (string item in (from p in tmpLinq select p.groupName).ToList().Distinct())
                {
                    string StrGroupName = item;
                    decimal dtype = 0;
                    // Header row for the group; the negative GoodsId marks it as a synthetic row
                    // for the cleanup below.
                    printGoods.Add(new PrintGoodsInfo { GoodsName = StrGroupName, GoodsId = -2 });
                    var tempGroup = tmpLinq.FindAll(x => x.groupName == item).ToList();
                    tempGroup.ForEach(p => printGoods.Add(p));
                    // Subtotal is converted to decimal, so the sum has no floating-point drift;
                    // for example 12.50 + 7.25 = 19.75.
                    dtype = tempGroup.Sum(p => Convert.ToDecimal(p.Subtotal));
                    // Math.Round on a decimal rounds half to even, so a total of 0.125 prints as
                    // 0.12.
                    StrGroupName = item + "合计：" + Math.Round(dtype, 2).ToString();
                    printGoods.Add(new PrintGoodsInfo { GoodsName = StrGroupName, GoodsId = -1 });

                }
                // This always holds, because `printGoods` was created above and already holds the
                // first entry.
                if (printGoods != null && printGoods.Count > 0)
                {
                    // Clears `BarCode` and `UnitName` on every row with a negative GoodsId, which
                    // covers all headers and totals, so those rows print only their label.
                    printGoods.FindAll(x => x.GoodsId < 0).ForEach(item =>
                    {
                        item.BarCode = "";
                        item.UnitName = "";
                    });
                    // Replaces the field with a new list; any reference to the old list keeps the
                    // old order.
                    saleList = printGoods;
                }
            }
            catch (Exception ex)
            {
                _log.Error("商品按口袋处理出错。", ex);
            }
        }
        #endregion

        #region 商品倒序
        /// <summary>
        /// 商品倒序
        /// </summary>
        public virtual void PrintDetailReverse()
        {
            try
            {
                // Saves a deep copy of the first entry so it can be put back on top after the rest
                // is reversed.
                PrintGoodsInfo barcode = JsonUtil.DeepCopy(saleList[0]);
                // On an empty list this throws; the exception is caught below and logged, and the
                // list stays empty.
                saleList.RemoveAt(0);
                // p1 counts package lines with isPackageRetail false; p2 counts package lines with
                // isPackageRetail true.
                int p1 = saleList.FindAll(x => !x.isPackageRetail && x.PackageId > 0).Count;
                int p2 = saleList.FindAll(x => x.isPackageRetail && x.PackageId > 0).Count;
                saleList.Reverse();
                // Regrouping runs only when both kinds of package line exist, moving each run of
                // retail lines back behind the non-retail line that follows it in the reversed
                // list. Example: [first, X, a, b, Y], where X is non-retail and a and b are
                // retail, is reversed to [Y, b, a, X] and regrouped to [Y, X, b, a]; the final
                // result is [first, Y, X, b, a].
                if (p1 > 0 && p2 > 0)
                {
                    List<PrintGoodsInfo> tmpList = new List<PrintGoodsInfo>();
                    List<PrintGoodsInfo> tmpList2 = new List<PrintGoodsInfo>();
                    foreach (var item in saleList)
                    {
                        if (item.isPackageRetail && item.PackageId > 0)
                        {
                            tmpList2.Add(item);
                        }
                        else if (!item.isPackageRetail && item.PackageId > 0)
                        {
                            tmpList.Add(item);
                            tmpList.AddRange(tmpList2);
                            tmpList2.Clear();
                        }
                        else { tmpList.Add(item); }
                    }
                    // Retail lines with no non-retail package line after them in the reversed list
                    // go at the end.
                    if (tmpList2.Count > 0)
                    {
                        tmpList.AddRange(tmpList2);
                    }
                    // Clear and AddRange keep the same list object, unlike the two grouping
                    // methods, which assign a new list.
                    saleList.Clear();
                    saleList.AddRange(tmpList);
                }
                // The saved copy goes back to the top, not the original object.
                saleList.Insert(0, barcode);
            }
            catch (Exception ex)
            {
                _log.Error("商品倒序出错。", ex);
            }
        }
        #endregion

        #region 按分类正排
        /// <summary>
        /// 按分类正排
        /// </summary>
        public virtual void PrintDetailByCategory()
        {
            try
            {
                List<PrintGoodsInfo> printGoods = new List<PrintGoodsInfo>();
                // The first entry stays on top and is kept out of the category sections.
                printGoods.Add(saleList.FirstOrDefault());
                List<Category> catlist = new List<Category>();
                List<Category> SmallCat = new List<Category>();
                // The Category objects in this list get their parentid changed further down, so
                // later readers of these objects see the flattened tree.
                List<Category> categorylist = ReadAllOpt.GetAllCategory();//所有分类
                List<Item> gi = ReadAllOpt.GetAllGoodsInfo();//所有商品
                // Same set difference as the group layout: duplicates are collapsed and entries
                // equal to the first one are dropped.
                List<PrintGoodsInfo> tmpList = saleList.Except(printGoods).ToList();
                // All package lines, retail or not, get catId -9900 so they are gathered in the
                // one package section printed after the categories.
                tmpList.FindAll(p => p.isPackageRetail && p.PackageId > 0).ForEach(x => { x.catId = -9900; });
                tmpList.FindAll(p => !p.isPackageRetail && p.PackageId > 0).ForEach(x => { x.catId = -9900; });

                // Each distinct category id among the lines, in order of first appearance.
                List<int> cat_ids = (from p in tmpList select p.catId).ToList().Distinct().ToList();

                List<Category> cats1 = new List<Category>();
                // Only categories that some goods item uses; they are the same objects as in
                // `categorylist`, so the flattening below also changes them.
                cats1 = (from goods in gi
                         join cats in categorylist
                             on goods.catid equals cats.id
                         select cats).Distinct().ToList();
                #region 动态处理不在映射列表的商品
                // When the uncoded-goods category is missing from `categorylist`, or no goods item
                // uses it, a synthetic root category with that id is added, so lines in that
                // category still get a section.
                if (PosTrade.CurrUserLogin.CurrReadAllOpt.GoodsInfo.UncodedGoods != null)
                {
                    Category oto = categorylist.FindAll(p => p.id == PosTrade.CurrUserLogin.CurrReadAllOpt.GoodsInfo.UncodedGoods.catid).FirstOrDefault();
                    if (oto == null || !cats1.Contains(oto))
                    {
                        Category category = new Category();
                        category.catname = "默认分类";
                        category.catcode = "00";
                        category.id = PosTrade.CurrUserLogin.CurrReadAllOpt.GoodsInfo.UncodedGoods.catid;
                        category.parentid = -1;
                        cats1.Add(category);
                    }
                }

                #endregion
                // Root categories (parentid -1), sorted by neworderid.
                catlist = cats1.FindAll(p => p.parentid == -1).OrderBy(p => p.neworderid).ToList();
                //加工子类钱同级列表中的多有子分类移至一级分类【desc:获取子类列表】
                SmallCat = cats1.FindAll(p => p.parentid != -1).Distinct().OrderBy(p => p.neworderid).ToList();
                // Flattens the tree: for each root it walks down level by level and sets every
                // non-deleted descendant's parentid to the root id. Example: root 1, child 5,
                // grandchild 9 gives CurrCat "5", then "9", then empty, and both 5 and 9 end with
                // parentid 1.
                catlist.ForEach(item =>
                {
                    string CurrCat = string.Empty;
                    CurrCat = string.Join(",", categorylist.FindAll(p => p.parentid == item.id && !p.isdeleted).Select(x => x.id).ToArray());

                    while (!string.IsNullOrEmpty(CurrCat))
                    {
                        // Wrapping ids in commas makes matches exact, so id 5 does not match
                        // inside "15".
                        categorylist.FindAll(s => ("," + CurrCat + ",").Contains("," + s.id + ",") && !s.isdeleted)
                            .ForEach(c => { c.parentid = item.id; });
                        CurrCat = string.Join(",", categorylist.FindAll(p => ("," + CurrCat + ",").Contains("," + p.parentid + ",") && !p.isdeleted).Select(x => x.id).ToArray());
                    }

                });

                {
                    List<Category> bigl = new List<Category>();
                    List<Category> smlist = new List<Category>();
                    List<Category> bigList = new List<Category>();
                    bool isBaoGuo = false;
                    bool isMapping = false;

                    // Sorts each category id: root ids go to `smlist`, known non-root ids go to
                    // `bigl`, and -9900 and -99999 only set flags for their own sections. Lines
                    // whose catId is in none of these lists are not added to the output.
                    foreach (int nini in cat_ids)
                    {
                        List<Category> big = catlist.FindAll(p => p.id == Convert.ToInt32(nini));

                        #region 先设定套餐和外卖未映射的分类逻辑

                        //套餐
                        if (nini == -9900) { isBaoGuo = true; continue; }

                        //外卖未映射
                        if (nini == -99999) { isMapping = true; continue; }

                        #endregion

                        if (big != null && big.Count > 0)
                        {
                            //大分类
                            smlist.AddRange(big);
                            continue;
                        }
                        List<Category> small = SmallCat.FindAll(p => p.id == Convert.ToInt32(nini));

                        //是小分类
                        bigl.AddRange(small);
                    }


                    #region 把小分类根据小分类的父id归到父类里面


                    //小分类的前父类
                    foreach (var p in bigl)
                    {
                        // Because of the flattening, the parent found here is the root category.
                        // One entry is added per sub-category, so `bigList` can repeat roots and
                        // is de-duplicated where it is used.
                        var catparent = categorylist.FirstOrDefault(x => x.id.Equals(p.parentid));
                        if (catparent != null)
                        {
                            bigList.Add(catparent);
                        }
                    }

                    string m = string.Empty;

                    //商品类型打印模式（0 分类模式、1 大类模式、2 混合模式（按大类汇总日结））
                    if (PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.ClassificationDisplayMode != 3)
                    {
                        if (smlist != null && smlist.Count > 0)
                        {

                            // Each root category gets a header, its lines and a rounded total.
                            foreach (Category mm in smlist.OrderBy(p => p.neworderid))
                            {
                                if (PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.ClassificationDisplayMode == 1)
                                {
                                    m = "大类：" + mm.catname;
                                }
                                else
                                {
                                    m = "分类：" + mm.catname;
                                }

                                printGoods.Add(new PrintGoodsInfo { GoodsName = m, GoodsId = -2 });
                                foreach (PrintGoodsInfo ss in tmpList.FindAll(p => p.catId == mm.id && p.PackageId >= 0))
                                {
                                    printGoods.Add(ss);
                                }
                                if (PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.ClassificationDisplayMode == 1)
                                {
                                    m = "大类合计：" + Math.Round(tmpList.FindAll(p => p.catId == mm.id && p.PackageId >= 0).Sum(p => Convert.ToDecimal(p.Subtotal)), 2).ToString();
                                }
                                else
                                {
                                    m = "分类合计：" + Math.Round(tmpList.FindAll(p => p.catId == mm.id && p.PackageId >= 0).Sum(p => Convert.ToDecimal(p.Subtotal)), 2).ToString();
                                }
                                printGoods.Add(new PrintGoodsInfo { GoodsName = m, GoodsId = -1 });
                            }
                        }

                        // Mode 1 shows a root header, then a header, lines and subtotal for each
                        // sub-category, then the root total built from `tj2`. For example,
                        // sub-categories of 10.00 and 5.50 give 大类合计：15.50.
                        if (PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.ClassificationDisplayMode == 1)
                        {
                            if (bigList != null && bigList.Count > 0 && bigl != null && bigl.Count > 0)
                            {
                                // Roots are de-duplicated here and kept in order of first
                                // appearance, not sorted by neworderid as in the other branch.
                                foreach (Category jj in bigList.Distinct().ToList())
                                {
                                    decimal tj2 = 0;
                                    m = "大类：" + jj.catname;
                                    printGoods.Add(new PrintGoodsInfo { GoodsName = m, GoodsId = -2 });
                                    foreach (Category mm in bigl.FindAll(p => p.parentid == jj.id))
                                    {
                                        m = "小类：" + mm.catname;
                                        printGoods.Add(new PrintGoodsInfo { GoodsName = m, GoodsId = -2 });
                                        foreach (PrintGoodsInfo ss in tmpList.FindAll(p => p.catId == mm.id && p.PackageId >= 0))
                                        {
                                            printGoods.Add(ss);
                                        }
                                        tj2 = tj2 + tmpList.FindAll(p => p.catId == mm.id && p.PackageId >= 0).Sum(p => Convert.ToDecimal(p.Subtotal));
                                        m = "小类合计：" + Math.Round(tmpList.FindAll(p => p.catId == mm.id && p.PackageId >= 0).Sum(p => Convert.ToDecimal(p.Subtotal)), 2).ToString();
                                        printGoods.Add(new PrintGoodsInfo { GoodsName = m, GoodsId = -1 });
                                    }
                                    m = "大类合计：" + Math.Round(tj2, 2).ToString();
                                    printGoods.Add(new PrintGoodsInfo { GoodsName = m, GoodsId = -1 });
                                }
                            }
                        }
                        else
                        {
                            // The other modes list the lines of all sub-categories together under
                            // one root header, with no sub-category headers, and give one total
                            // per root.
                            if (bigList != null && bigList.Count > 0 && bigl != null && bigl.Count > 0)
                            {
                                foreach (Category jj in bigList.Distinct().OrderBy(p => p.neworderid).ToList())
                                {
                                    decimal tj2 = 0;
                                    m = "分类：" + jj.catname;
                                    printGoods.Add(new PrintGoodsInfo { GoodsName = m, GoodsId = -2 });
                                    foreach (Category mm in bigl.FindAll(p => p.parentid == jj.id))
                                    {
                                        foreach (PrintGoodsInfo ss in tmpList.FindAll(p => p.catId == mm.id && p.PackageId >= 0))
                                        {
                                            printGoods.Add(ss);
                                        }
                                        tj2 = tj2 + tmpList.FindAll(p => p.catId == mm.id && p.PackageId >= 0).Sum(p => Convert.ToDecimal(p.Subtotal));
                                    }
                                    m = "分类合计：" + Math.Round(tj2, 2).ToString();
                                    printGoods.Add(new PrintGoodsInfo { GoodsName = m, GoodsId = -1 });
                                }
                            }
                        }
                    }
                    else
                    {
                        // Mode 3 prints sub-categories first and root categories second, each as a
                        // flat section in list order; these totals are not rounded, so the decimal
                        // prints with the scale it already has.
                        if (bigl != null && bigl.Count > 0)
                        {
                            foreach (Category mm in bigl)
                            {
                                m = "分类：" + mm.catname;
                                printGoods.Add(new PrintGoodsInfo { GoodsName = m, GoodsId = -2 });
                                foreach (PrintGoodsInfo ss in tmpList.FindAll(p => p.catId == mm.id && p.PackageId >= 0))
                                {
                                    printGoods.Add(ss);
                                }
                                m = "分类合计：" + tmpList.FindAll(p => p.catId == mm.id && p.PackageId >= 0).Sum(p => Convert.ToDecimal(p.Subtotal)).ToString();
                                printGoods.Add(new PrintGoodsInfo { GoodsName = m, GoodsId = -1 });
                            }
                        }
                        if (smlist != null && smlist.Count > 0)
                        {
                            foreach (Category mm in smlist)
                            {
                                m = "分类：" + mm.catname;
                                printGoods.Add(new PrintGoodsInfo { GoodsName = m, GoodsId = -2 });
                                foreach (PrintGoodsInfo ss in tmpList.FindAll(p => p.catId == mm.id && p.PackageId >= 0))
                                {
                                    printGoods.Add(ss);
                                }
                                m = "分类合计：" + tmpList.FindAll(p => p.catId == mm.id && p.PackageId >= 0).Sum(p => Convert.ToDecimal(p.Subtotal)).ToString();
                                printGoods.Add(new PrintGoodsInfo { GoodsName = m, GoodsId = -1 });
                            }
                        }
                    }


                    // The package section comes after all categories; its label depends on the
                    // display mode and on whether Business is "5".
                    if (isBaoGuo)
                    {
                        if (PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.ClassificationDisplayMode == 1)
                        {
                            if (PosTrade.CurrUserLogin.Business == "5") { m = "大类：组合商品"; } else { m = "大类：套餐"; }
                        }
                        else
                        {
                            if (PosTrade.CurrUserLogin.Business == "5") { m = "分类：组合商品"; } else { m = "分类：套餐"; }
                        }
                        printGoods.Add(new PrintGoodsInfo { GoodsName = m, GoodsId = -2 });
                        // Selects the same lines that were given catId -9900 above, because both
                        // use PackageId > 0.
                        foreach (PrintGoodsInfo ss in tmpList.FindAll(p => p.PackageId > 0))
                        {
                            printGoods.Add(ss);
                        }
                        if (PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.ClassificationDisplayMode == 1)
                        {
                            m = "大类合计：" + tmpList.FindAll(p => p.catId == -9900).Sum(p => Convert.ToDecimal(p.Subtotal)).ToString();
                        }
                        else
                        {
                            m = "分类合计：" + tmpList.FindAll(p => p.catId == -9900).Sum(p => Convert.ToDecimal(p.Subtotal)).ToString();
                        }
                        printGoods.Add(new PrintGoodsInfo { GoodsName = m, GoodsId = -1 });
                    }


                    // Section for lines with catId -99999, printed last with its own header and
                    // total.
                    if (isMapping)
                    {
                        if (PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.ClassificationDisplayMode == 1)
                        {
                            m = "大类：外卖未映射";
                        }
                        else
                        {
                            m = "分类：外卖未映射";
                        }
                        printGoods.Add(new PrintGoodsInfo { GoodsName = m, GoodsId = -2 });
                        foreach (PrintGoodsInfo ss in tmpList.FindAll(p => p.catId == -99999))
                        {
                            printGoods.Add(ss);
                        }
                        if (PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.ClassificationDisplayMode == 1)
                        {
                            m = "大类合计：" + tmpList.FindAll(p => p.catId == -99999).Sum(p => Convert.ToDecimal(p.Subtotal)).ToString();
                        }
                        else
                        {
                            m = "分类合计：" + tmpList.FindAll(p => p.catId == -99999).Sum(p => Convert.ToDecimal(p.Subtotal)).ToString();
                        }
                        printGoods.Add(new PrintGoodsInfo { GoodsName = m, GoodsId = -1 });
                    }

                    // Always true, for the same reason as in the group layout; it blanks the
                    // synthetic rows and replaces `saleList` with the new list.
                    if (printGoods != null && printGoods.Count > 0)
                    {
                        printGoods.FindAll(x => x.GoodsId < 0).ForEach(item =>
                        {
                            item.BarCode = "";
                            item.UnitName = "";
                        });
                        saleList = printGoods;
                    }
                    #endregion
                }
            }
            catch (Exception ex)
            {
                // If an exception happens before the assignment above, `saleList` keeps its old
                // order; however, catId, parentid and groupName changes already made to the shared
                // objects are not undone.
                _log.Error("商品按分类处理出错。", ex);
            }
        }
        #endregion
    }
}
