/*
 * Builds the text of the shift-handover (交班) receipt sections: the cashier's payment breakdown,
 * reversal totals, the detail-report heading and title block, and the per-item sales lines, which
 * can be grouped by category. Each method builds fixed-width lines with PosPub's left, right and
 * center padding helpers, sized against _lineNum, and passes each line to PrintStr or a divider
 * helper, so lines appear in the order of the calls. PrintRepaly and PrintAbnormalPaymentInfo
 * write into a list of records supplied by the caller and take an isPrint flag. PrintDetail reads
 * the category and goods tables and the display-mode settings from the logged-in session, and
 * stores the top-level and sub-level category lists in the BigCat and SmallCat fields.
 */
using System.Collections.Generic;
using System.Linq;
using belbebex.pos.context;
using belbebex.pos.model.cashierdb.table;
using belbebex.wpos.App.Components.PosPrintUtil.PosPrintModel;
using belbebex.wpos.App.Components.PosTrade;
using System;
using belbebex.pos.utils;

namespace belbebex.wpos.App.Components.PosPrintUtil.PosPrintClassApi
{
    /// <summary>
    ///     小票实际内容打印类
    /// </summary>
    internal partial class PrintFormatController
    {
        /// <summary>
        /// Prints the cashier payment block: one heading line, a divider, then one line per payment
        /// record. Every line goes into teRecords, and isPrint is passed through to PrintStr and
        /// PrintDivideLine unchanged.
        /// </summary>
        private void PrintRepaly(List<TransferPaymentPrintRecord> tePrintRecords, List<TransferPrintRecord> teRecords,
            bool isPrint = true)
        {
            // A null or empty list prints nothing at all, not even the heading or the divider.
            if (tePrintRecords != null && tePrintRecords.Count > 0)
            {
                var line = "收款员交款";
                PrintStr(line, teRecords, isPrint);
                PrintDivideLine(teRecords, isPrint);
                foreach (var t in tePrintRecords)
                {
                    // The payment name is indented four spaces and padded into a 12-character
                    // field, and the amount is right-aligned in the remaining _lineNum - 20
                    // characters. For example, with a _lineNum of 32 the amount field is 12 wide,
                    // so each line is 24 characters.
                    line = PosPub.StrByLeftFormat("    " + t.paymentName, 12) +
                           PosPub.StrByRightFormat(t.amount, _lineNum - 20);
                    PrintStr(line, teRecords, isPrint);
                }
            }
        }

        /// <summary>
        /// Prints one summary line for reversal and red-reversal payments, framed by a divider
        /// above and below. Item1 is the label, Item2 the count and Item3 the amount. A null tuple
        /// prints nothing.
        /// </summary>
        private void PrintAbnormalPaymentInfo(Tuple<string, int, decimal> abnormalPaymentInfo,
            List<TransferPrintRecord> teRecords,
            bool isPrint = true)
        {
            //E0033 新增冲正和红冲的金额统计
            if (abnormalPaymentInfo != null)
            {
                PrintDivideLine(teRecords, isPrint);
                // The columns are the label padded to 12, the count plus "笔" right-aligned in 8,
                // and the amount right-aligned in _lineNum - 24. For example, with a count of 3
                // the middle field reads "3笔" padded on the left to width 8.
                var line = PosPub.StrByLeftFormat(abnormalPaymentInfo.Item1, 12) +
                           PosPub.StrByRightFormat(abnormalPaymentInfo.Item2.ToString("0") + "笔", 8) +
                           PosPub.StrByRightFormat(abnormalPaymentInfo.Item3.ToString(), _lineNum - 24);
                PrintStr(line, teRecords, isPrint);
                PrintDivideLine(teRecords, isPrint);
            }
        }

        /// <summary>
        /// Prints the report heading centered across the full line width. It uses the
        /// PrintStr(line, false) form, not the record-list form.
        /// </summary>
        private void PrintTransferDetailHead()
        {
            var line = "";
            line = PosPub.StrByCenterFormat("交班对账明细表", _lineNum);
            PrintStr(line, false);
        }

        /// <summary>
        /// Prints the date, cashier and shift-time block, then the column header for the item
        /// lines. Explicit dates are used only when both startdate and enddate are non-empty.
        /// </summary>
        private void PrintTransferDetailTitle(string startdate = "", string enddate = "", string cashiername = "")
        {
            var line = "";
            // If either date is missing, the whole block switches to the current session: the
            // session's cashier name, the login time as the shift start, and the current time as
            // the shift end. The cashiername argument is then ignored.
            if (!string.IsNullOrEmpty(startdate) && !string.IsNullOrEmpty(enddate))
            {
                // The date takes a 15-character field, and the cashier name is right-aligned in
                // _lineNum - 21 characters. Both branches use this same layout.
                line = PosPub.StrByLeftFormat("日期:" + DateTime.Now.ToString("yyyy.MM.dd"), 15) +
                       PosPub.StrByRightFormat("收款员:" + cashiername, _lineNum - 21);
                PrintStr(line, false);
                // Convert.ToDateTime throws a FormatException if startdate or enddate cannot be
                // parsed as a date.
                line = "上班时间:" + Convert.ToDateTime(startdate).ToString("yyyy.MM.dd HH:mm");
                PrintStr(line, false);
                line = "下班时间:" + Convert.ToDateTime(enddate).ToString("yyyy.MM.dd HH:mm");
                PrintStr(line, false);
            }
            else
            {
                line = PosPub.StrByLeftFormat("日期:" + DateTime.Now.ToString("yyyy.MM.dd"), 15) +
                       PosPub.StrByRightFormat("收款员:" + CurrUserLogin.CurrentUserRight.CashierName, _lineNum - 21);
                PrintStr(line, false);
                line = "上班时间:" + ServiceLocator.CurrentUser.LoginTime.ToString("yyyy.MM.dd HH:mm");
                PrintStr(line, false);
                line = "下班时间:" + DateTime.Now.ToString("yyyy.MM.dd HH:mm");
                PrintStr(line, false);
            }
            // The print time includes seconds, unlike the shift start and end times above.
            line = "打印时间:" + DateTime.Now.ToString("yyyy.MM.dd HH:mm:ss");
            PrintStr(line, false);
            PrintDivideLine();
            // The spacing in the column header depends on the paper width. Any paper type other
            // than 58 mm gets the wider header.
            if (_paperType == PaperType.Width_58mm)
                line = "商品名称    数量     总额";
            else
                line = "商品名称              数量         总额";
            PrintStr(line, false);
            PrintDivideLine();
        }

        /// <summary>
        /// Prints one line per sale detail through PrintJiaoBanDetail, passing salepriceactual ×
        /// quantity as the line amount. With the order-by-class option on, the lines are grouped
        /// under category headings with subtotals. With it off, they are printed in list order
        /// followed by one divider.
        /// </summary>
        private void PrintDetail(List<PosSaleDetail> posSaleDetails)
        {
            //交班打印是否包含分类汇总
            if (CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.IsPrintDetailOrderByClass)
            {
                //按总经理要求将交班明细顺序改为按照大类汇总打印，其次是按小类汇总打印
                var CatList = ReadAllOpt.GetAllCategory();
                // resultCat keeps only the categories that at least one goods record points to.
                // Category ids that no goods record uses never become a heading.
                var GoodsList = ReadAllOpt.GetAllGoodsInfo();
                // GoodsCat is the set of distinct category ids found in the details. The order in
                // which each id first appears drives the unsorted loops further down.
                var GoodsCat = posSaleDetails.Select(c => c.catId).Distinct().ToList();//有哪些商品分类id存在于明细中
                var resultCat = new List<Category>();//存在分类的详细的分类表集合
                //CatList中包含了小类下的商品分类，有时候小类的商品分类id会重复，导致join的时候进行了重复的记录添加（没删除重复的小类商品分类）
                //查询结果会有航重复，移除重复的小类下的商品分类记录
                resultCat = (from GoodsListItem in GoodsList
                             join CatListItem in CatList on GoodsListItem.catid equals CatListItem.id
                             select CatListItem).Distinct().ToList();
                if (CurrUserLogin.CurrReadAllOpt.GoodsInfo.UncodedGoods != null)
                {
                    // A category is added only when the uncoded item's catid has no match in the
                    // full category table. Matching by id is done with FindAll followed by
                    // FirstOrDefault.
                    if (CatList.FindAll(o => o.id == CurrUserLogin.CurrReadAllOpt.GoodsInfo.UncodedGoods.catid).FirstOrDefault() == null)
                    {

                        // The generated "默认分类" category has parentid -1, so it counts as a
                        // top-level category, and catcode "00", so it sorts to 0 among top-level
                        // codes.
                        Category category = new Category();
                        category.catname = "默认分类";
                        category.catcode = "00";
                        category.id = CurrUserLogin.CurrReadAllOpt.GoodsInfo.UncodedGoods.catid;
                        category.parentid = -1;
                        resultCat.Add(category);
                    }
                }
                // Both lists are sorted by catcode parsed as a decimal, so "10" sorts after "9".
                // Convert.ToDecimal throws if any catcode is not numeric.
                BigCat = resultCat.FindAll(o => o.parentid == -1).OrderBy(o => Convert.ToDecimal(o.catcode)).ToList();//大类
                SmallCat = resultCat.FindAll(o => o.parentid != -1).Distinct().OrderBy(o => Convert.ToDecimal(o.catcode)).ToList();//小类
                var AllCat = new List<Category>();//所有分类
                var List2 = new List<Category>();//没有大类信息的所有分类
                var List = new List<Category>();//没有被打印过大类信息的分类
                bool isSetMeal = false;//是否存在套餐
                // Splits the detail category ids into three groups. Id 1 only sets the set-meal
                // flag. An id that matches a top-level category goes to AllCat. Any other id goes
                // to List2 as its sub-category entries.
                foreach (var i in GoodsCat)
                {
                    if (i == 1)//1为套餐
                    {
                        isSetMeal = true;
                    }
                    else
                    {
                        var class1 = BigCat.FindAll(o => o.id == i);
                        if (class1 != null && class1.Count > 0)
                        {
                            AllCat.AddRange(class1);
                        }
                        else
                        {
                            // If an id matches neither BigCat nor SmallCat, FindAll returns an
                            // empty list, nothing is added, and the details for that id are never
                            // printed in grouped mode.
                            var class2 = SmallCat.FindAll(o => o.id == i);
                            List2.AddRange(class2);
                        }
                    }
                }
                //如果有没有大类信息的分类，还需要将分类的全部分类信息分离出来
                foreach (var i in List2)
                {
                    // Looks up the parent of each sub-category in the full CatList, not in
                    // resultCat. Sub-categories whose parent is not found add nothing to List.
                    var s = CatList.FirstOrDefault(o => o.id == i.parentid);
                    if (s != null)
                    {
                        List.Add(s);
                    }
                }
                var str = string.Empty;
                //大类排序
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ClassificationDisplayMode != 3)
                {
                    // Display modes other than 3 first print the top-level categories that have
                    // direct sales, sorted by catcode. Mode 1 labels them "大类"; every other mode
                    // labels them "分类".
                    if (AllCat != null && AllCat.Count > 0)
                    {
                        foreach (var mm in AllCat.OrderBy(o => Convert.ToDecimal(o.catcode)).ToList())
                        {
                            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ClassificationDisplayMode == 1)
                            {
                                str = "大类：" + mm.catname;
                            }
                            else
                            {
                                str = "分类：" + mm.catname;
                            }
                            PrintStr(str, false);
                            
                            foreach (
                                var t in
                                    posSaleDetails.FindAll(o => o.catId == mm.id))
                            {
                                PrintJiaoBanDetail(false, t.datailname, "", "", t.saleprice, t.quantity, 0,
                                    t.salepriceactual*t.quantity,t.freecount);
                            }
                            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ClassificationDisplayMode == 1)
                            {
                                var temp = "大类合计：";
                                // Subtotals here are rounded to two places with Math.Round's
                                // default to-even rule. For example, 2.345 becomes 2.34 and 2.355
                                // becomes 2.36.
                                var sum = Math.Round(posSaleDetails.FindAll(o => o.catId == mm.id).Sum(x => x.salepriceactual * x.quantity), 2);
                                str = temp + sum;
                            }
                            else
                            {
                                var temp = "分类合计：";
                                var sum = Math.Round(posSaleDetails.FindAll(o => o.catId == mm.id).Sum(x => x.salepriceactual * x.quantity), 2);
                                str = temp + sum;
                            }
                            PrintStr(str, false);
                            PrintDivideLine();

                        }
                    }
                    // Mode 1 prints a two-level tree for sales that sit in sub-categories: a
                    // parent heading, then each child with its own items and subtotal, then the
                    // parent total.
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ClassificationDisplayMode == 1)
                    {
                        // This section prints only when List2 and List are both non-empty. If no
                        // sub-category's parent is found, their sales are skipped.
                        if (List2 != null && List2.Count > 0 && List != null && List.Count > 0)
                        {
                            // Every child of the same parent adds the same CatList element to
                            // List, so Distinct removes those repeats, at least for identical
                            // references. In this branch the parents are not sorted, so they
                            // appear in the order their children were first seen.
                            var ChildBigCat = List.Distinct().ToList();
                            foreach (var jj in ChildBigCat)
                            {
                                decimal bigSum = 0;
                                str = "大类：" + jj.catname;
                                PrintStr(str, false);
                                foreach (var mm in List2.FindAll(o => o.parentid == jj.id))
                                {
                                    str = "小类：" + mm.catname;
                                    PrintStr(str, false);
                                    foreach (
                                        var t in
                                            posSaleDetails.FindAll(o => o.catId == mm.id))
                                    {
                                        PrintJiaoBanDetail(false, t.datailname, "", "", t.saleprice, t.quantity, 0,
                                            t.salepriceactual * t.quantity, t.freecount);
                                    }
                                    // bigSum adds the unrounded child sums, and the total is
                                    // rounded only at the end. For example, children of 1.004 and
                                    // 1.004 give a parent total of 2.01, even though each child
                                    // line shows 1.00.
                                    bigSum += posSaleDetails.FindAll(o => o.catId == mm.id).Sum(x => x.salepriceactual * x.quantity);
                                    var temp = "小类合计：";
                                    var sum = Math.Round(posSaleDetails.FindAll(o => o.catId == mm.id).Sum(x => x.salepriceactual * x.quantity), 2);
                                    str = temp + sum;
                                    PrintStr(str, false);
                                    // Each sub-category ends with PrintDivideLineshixian, while
                                    // each parent total ends with PrintDivideLine.
                                    PrintDivideLineshixian();
                                }
                                var temp1 = "大类合计：";
                                var sum1 = Math.Round(bigSum, 2);
                                str = temp1 + sum1;
                                PrintStr(str, false);
                                PrintDivideLine();
                            }

                        }
                    }
                    else
                    {
                        if (List2 != null && List2.Count > 0 && List != null && List.Count > 0)
                        {
                            // Outside mode 1 the parents are sorted by catcode, and each parent's
                            // child items are printed together under one "分类" heading with a
                            // single combined total. Child headings and child subtotals are left
                            // out.
                            var ChildBigCat = List.Distinct().OrderBy(o => Convert.ToDecimal(o.catcode)).ToList();
                            foreach (var jj in ChildBigCat)
                            {
                                decimal bigSum = 0;
                                str = "分类：" + jj.catname;
                                PrintStr(str, false);
                                foreach (var mm in List2.FindAll(o => o.parentid == jj.id))
                                {
                                    foreach (
                                        var t in
                                            posSaleDetails.FindAll(o => o.catId == mm.id))
                                    {
                                        PrintJiaoBanDetail(false, t.datailname, "", "", t.saleprice, t.quantity, 0,
                                            t.salepriceactual * t.quantity, t.freecount);
                                    }
                                    bigSum += posSaleDetails.FindAll(o => o.catId == mm.id).Sum(x => x.salepriceactual * x.quantity);
                                }
                                var temp = "分类合计：";
                                var sum1 = Math.Round(bigSum, 2);
                                str = temp + sum1;

                                PrintStr(str, false);
                                PrintDivideLine();
                            }

                        }
                    }
                }
                else
                {
                    // Mode 3 prints a flat list: every sub-category entry first, in List2 order,
                    // then every top-level category in AllCat order. No sorting is applied.
                    if (List2 != null && List2.Count > 0)
                    {
                        foreach (var mm in List2)
                        {
                            str = "分类：" + mm.catname;
                            PrintStr(str, false);
                            
                            foreach (
                                var t in
                                    posSaleDetails.FindAll(o => o.catId == mm.id))
                            {
                                PrintJiaoBanDetail(false, t.datailname, "", "", t.saleprice, t.quantity, 0,
                                    t.salepriceactual * t.quantity,t.freecount);
                            }
                            var temp = "分类合计：";
                            // Mode 3 subtotals are printed as the raw decimal sum without
                            // rounding, so a total of 9.999 prints as is.
                            var sum = posSaleDetails.FindAll(o => o.catId == mm.id).Sum(x => x.salepriceactual * x.quantity);
                            str = temp + sum;
                            PrintStr(str, false);
                            PrintDivideLine();
                        }
                    }
                    if (AllCat != null && AllCat.Count > 0)
                    {
                        foreach (var mm in AllCat)
                        {
                            str = "分类：" + mm.catname;
                            PrintStr(str, false);
                            foreach (
                                var t in
                                    posSaleDetails.FindAll(o => o.catId == mm.id))
                            {
                                PrintJiaoBanDetail(false, t.datailname, "", "", t.saleprice, t.quantity, 0,
                                    t.salepriceactual * t.quantity,t.freecount);
                            }
                            var temp = "分类合计：";
                            var sum = posSaleDetails.FindAll(o => o.catId == mm.id).Sum(x => x.salepriceactual * x.quantity);
                            str = temp + sum;
                            PrintStr(str, false);
                            PrintDivideLine();
                        }
                    }
                }

                // Items with category id 1 are printed last, as their own group, whatever the
                // display mode. This includes mode 3.
                if (isSetMeal)
                {
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ClassificationDisplayMode == 1)
                    {
                        // When CurrUserLogin.Business is "5" the group is named "组合商品", otherwise
                        // "套餐". The "大类" or "分类" prefix still follows the display mode.
                        if (CurrUserLogin.Business == "5")
                        {
                            str = "大类：组合商品";
                        }
                        else
                        {
                            str = "大类：套餐";
                        }
                        
                    }
                    else
                    {
                        if (CurrUserLogin.Business == "5")
                        {
                            str = "分类：组合商品";
                        }
                        else
                        {
                            str = "分类：套餐";
                        }
                        
                    }
                    PrintStr(str, false);
                    foreach (
                        var t in
                            posSaleDetails.FindAll(o => o.catId == 1))
                    {
                        PrintJiaoBanDetail(false, t.datailname, "", "", t.saleprice, t.quantity, 0,
                            t.salepriceactual * t.quantity, t.freecount);
                    }
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ClassificationDisplayMode == 1)
                    {
                        var temp = "大类合计：";
                        // The set-meal total is also left unrounded in both modes.
                        var sum = posSaleDetails.FindAll(o => o.catId == 1).Sum(x => x.salepriceactual * x.quantity);
                        str = temp + sum;

                    }
                    else
                    {
                        var temp = "分类合计：";
                        var sum = posSaleDetails.FindAll(o => o.catId == 1).Sum(x => x.salepriceactual * x.quantity);
                        str = temp + sum;
                    }
                    PrintStr(str, false);
                    PrintDivideLine();
                }
            }
            else
            {
                // Without grouping, detail order is kept as given and no subtotals are printed. An
                // empty list prints only the divider.
                foreach (var t in posSaleDetails)
                {
                    PrintJiaoBanDetail(false, t.datailname, "", "", t.saleprice, t.quantity, 0,
                        t.salepriceactual * t.quantity, t.freecount);
                }
                PrintDivideLine();
            }
        }
    }
}
