/*
 * Prints a sale's detail lines grouped under category headings, each group followed by its money
 * total and a divider. PrintDetailByCategory loads all categories and goods and sorts the sale's
 * top-level category ids into big categories, small categories and the set-meal marker -9900. It
 * then prints the groups in the order set by ClassificationDisplayMode. Each line goes through
 * ChudaPrint with one running sequence number shared by every group, and headers and totals go
 * through PrintStr with a flag that is false only for web printing. Set-meal lines, when present,
 * print after all other groups, and the method also fills the BigCat and SmallCat members of the
 * partial class.
 */
using belbebex.wpos.App.Components.PosConfig;
using belbebex.wpos.App.Components.PosTrade;

using System;
using System.Collections.Generic;
using System.Linq;
using PosConfigUtil = belbebex.wpos.App.Components.PosConfig.PosConfigUtil;

namespace belbebex.wpos.App.Components.PosPrintUtil.PosPrintClassApi
{
    /// <summary>
    /// 打印格式控制器类
    /// </summary>
    partial class PrintFormatController
    {
        /// <summary>
        /// 按分类打印
        /// </summary>
        /// <param name="KsPrint"></param>
        /// <param name="posSaleDetails"></param>
        private void PrintDetailByCategory(PosConfigUtil.ChudaPrintS KsPrint, List<belbebex.pos.model.cashierdb.table.PosSaleDetail> posSaleDetails, List<belbebex.pos.model.cashierdb.table.PosSaleGoodsSpec> posSaleGoodsSpecs)
        {
            //获取所有分类
            List<belbebex.pos.model.cashierdb.table.Category> allcat = Components.PosTrade.ReadAllOpt.GetAllCategory();
            //获取所有商品
            List<belbebex.pos.goods.models.Item> goods = ReadAllOpt.GetAllGoodsInfo();
            //重量为空的商品更改为0
            posSaleDetails.ForEach(t =>
            {
                // Rewrites the weight on each detail object itself, so a null or empty weight
                // reads as "0" for the rest of this print.
                t.productweight = String.IsNullOrEmpty(t.productweight) ? "0" : t.productweight;

            });


            //获取销售详情中的父类id集合
            List<int?> catparids = posSaleDetails.FindAll(t => t.parentpackagid.GetValueOrDefault() <= 0).Select(t => t.catparid).Distinct().ToList();
            //分类集合
            List<belbebex.pos.model.cashierdb.table.Category> tamp = new List<belbebex.pos.model.cashierdb.table.Category>();
            // Keeps only categories that at least one goods item points at through catid, each
            // once; categories with no goods never reach BigCat or SmallCat.
            tamp = goods.Join(allcat, t => t.catid, t => t.id, (t, d) => d).Distinct().ToList();

            //主要是针对整单优惠打印分类
            if ((belbebex.wpos.App.Components.PosTrade.CurrUserLogin.CurrReadAllOpt.GoodsInfo.UncodedGoods) != null)
            {
                //数据库不存在数据 做默认分类  
                if (allcat.FindAll(t => t.id == (belbebex.wpos.App.Components.PosTrade.CurrUserLogin.CurrReadAllOpt.GoodsInfo.UncodedGoods.catid)).FirstOrDefault() == null)
                {
                    // Reached when the uncoded goods item's catid has no row in the category
                    // table; a placeholder category is added so lines under that id still have a
                    // category to group by.
                    var uncodgoodscat = new belbebex.pos.model.cashierdb.table.Category();
                    uncodgoodscat.catname = "默认分类";
                    uncodgoodscat.catcode = "00";
                    uncodgoodscat.id = CurrUserLogin.CurrReadAllOpt.GoodsInfo.UncodedGoods.catid;
                    // A parentid of -1 is non-null, so this placeholder lands in SmallCat, not
                    // BigCat.
                    uncodgoodscat.parentid = -1;
                    tamp.Add(uncodgoodscat);
                }

            }

            // Categories with no parent are big categories. catcode must parse as a decimal, e.g.
            // "00" sorts as 0 and "105" after "20", and a non-numeric code throws FormatException.
            BigCat = tamp.FindAll(t => t.parentid == null).OrderBy(t => Convert.ToDecimal(t.catcode)).ToList();
            SmallCat = tamp.FindAll(t => t.parentid != null).Distinct().OrderBy(t => Convert.ToDecimal(t.catcode)).ToList();

            // dam is applied to every big category after sorting and before any grouping.
            BigCat.ForEach(dam);
            //保存变量 存放不同的大类小类商品
            List<belbebex.pos.model.cashierdb.table.Category> parentids = new List<belbebex.pos.model.cashierdb.table.Category>();
            // parentblank gathers the parent of each small category found in the sale; childids,
            // despite its name, gathers big categories.
            List<belbebex.pos.model.cashierdb.table.Category> parentblank = new List<belbebex.pos.model.cashierdb.table.Category>();
            List<belbebex.pos.model.cashierdb.table.Category> childids = new List<belbebex.pos.model.cashierdb.table.Category>();
            //记录是否存在套餐
            bool ifhavepackage = false;
            // catparids holds the distinct catparid values of top-level lines (parentpackagid
            // missing or ≤0). Example: ids {1, 12, -9900}, where 1 is a big category and 12 a
            // small one under 10, give childids=[1], parentids=[12], ifhavepackage=true and then
            // parentblank=[10].
            foreach (var item in catparids)
            {
                var cats = BigCat.FindAll(t => t.id == item);
                //套餐打印在最后 因为套餐的分类id=-9900
                if (item == -9900)
                {
                    ifhavepackage = true;
                    // The set-meal id is not looked up in either list; its lines are printed in
                    // the final block.
                    continue;
                }
                else if (cats != null && cats.Count > 0)
                {
                    childids.AddRange(cats);
                }
                else
                {
                    // An id that matches neither list adds nothing here, so lines with that
                    // catparid appear in no category section.
                    var xcat = SmallCat.FindAll(t => t.id == item);
                    parentids.AddRange(xcat);
                }

            }
            //大类需要加到结果集上
            foreach (var item in parentids)
            {
                // The parent is searched in allcat, not tamp, so a big category with no goods of
                // its own can still head its small categories; one parent can be added several
                // times, and Distinct drops the repeats when printing.
                var yresult = allcat.FindAll(t => t.id == item.parentid).FirstOrDefault();
                if (yresult != null)
                {
                    parentblank.Add(yresult);
                }
            }

            var result = "";//大类分类集合
            // Sequence number shared by all groups. It grows only for top-level lines, and a
            // set-meal component line is passed -1 instead, so lines that are top-level, component
            // and top-level print as 1, -1 and 2.
            var num = 1;
            // Mode 3 prints small categories first, then big ones, all under flat "分类" headings;
            // any other mode prints big categories first, and mode 1 adds the two-level 大类/小类
            // layout.
            if (Components.PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.ClassificationDisplayMode != 3)
            {
                //按大类生成商品详情
                if (childids != null && childids.Count > 0)//父类集不为空
                {
                    // Big categories print in catcode order.
                    foreach (var postmp in childids.OrderBy(t => Convert.ToDecimal(t.catcode)).ToList())
                    {
                        if (Components.PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.ClassificationDisplayMode == 1)
                        {
                            result = "大类：" + postmp.catname;
                        }
                        else
                        {
                            result = "分类：" + postmp.catname;
                        }
                        PrintStr(result, _printKind == PrintKind.Web ? false : true);//按格式打印
                        // Lines are picked by catId equal to the big category id, i.e. goods filed
                        // directly under the big category.
                        foreach (var item in posSaleDetails.FindAll(t => t.catId == postmp.id))
                        {
                            // The sixth argument is the displayed number, or -1 for a component;
                            // the last is the current counter; price display follows the
                            // isShowPriceCBox setting.
                            ChudaPrint(KsPrint, item, posSaleGoodsSpecs, 2, "", item.parentpackagid.GetValueOrDefault() <= 0 ? num : -1, Components.PosTrade.CurrUserLogin.CurrReadAllOpt.PosConfig.ChudaPrint.isShowPriceCBox, num);
                            if (item.parentpackagid.GetValueOrDefault() <= 0)
                            {
                                num++;

                            }
                        }
                        //打印大类的合计 遍历分类的总价格
                        if (Components.PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.ClassificationDisplayMode == 1)
                        {
                            // In mode 1 the total sums every line whose catparid is this category,
                            // rounded to two decimals; other modes sum only lines with that catId.
                            result = "大类合计：" + Math.Round(posSaleDetails.FindAll(t => t.catparid == postmp.id).Sum(tp => tp.money), 2);
                        }
                        else
                        {
                            result = "分类合计：" + Math.Round(posSaleDetails.FindAll(t => t.catId == postmp.id).Sum(tp => tp.money), 2);
                        }
                        PrintStr(result, _printKind == PrintKind.Web ? false : true);//按格式打印
                        PrintDivideLine();
                    }
                }


                //打印小类
                if (Components.PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.ClassificationDisplayMode == 1)
                {
                    // Big categories reached only through a small one print in this section;
                    // nothing prints here if no small category had a parent found in allcat.
                    if (parentids != null && parentids.Count > 0)
                    {
                        if (parentblank != null && parentblank.Count > 0)
                        {
                            // Parents print in the order first met in parentblank, with no catcode
                            // sort in this mode.
                            foreach (var item in parentblank.Distinct())
                            {
                                decimal totalbigmoney = 0;
                                result = "大类：" + item.catname;//匹配出大类名字
                                PrintStr(result, _printKind == PrintKind.Web ? false : true);//按格式打印
                                // Each small category under this parent gets its own heading,
                                // lines, subtotal and a PrintDivideLineshixian divider; the
                                // running totalbigmoney becomes the big category total.
                                foreach (var postmp in parentids.FindAll(t => t.parentid == item.id))
                                {
                                    result = "小类：" + postmp.catname;//匹配出小类名字
                                    PrintStr(result, _printKind == PrintKind.Web ? false : true);//按格式打印
                                    foreach (var detmp in posSaleDetails.FindAll(t => t.catId == postmp.id))
                                    {
                                        ChudaPrint(KsPrint, detmp, posSaleGoodsSpecs, 2, "", detmp.parentpackagid.GetValueOrDefault() <= 0 ? num : -1, Components.PosTrade.CurrUserLogin.CurrReadAllOpt.PosConfig.ChudaPrint.isShowPriceCBox, num);
                                        if (detmp.parentpackagid.GetValueOrDefault() <= 0) num++;
                                    }
                                    // The subtotal is added unrounded, so only the printed figures
                                    // are rounded, not the sum that builds the big total.
                                    totalbigmoney += posSaleDetails.FindAll(t => t.catId == postmp.id).Sum(tp => tp.money);
                                    result = "小类合计：" + Math.Round(posSaleDetails.FindAll(t => t.catId == postmp.id).Sum(tp => tp.money), 2);
                                    PrintStr(result, _printKind == PrintKind.Web ? false : true);//按格式打印
                                    PrintDivideLineshixian();
                                }
                                result = "大类合计：" + (Math.Round(totalbigmoney, 2));
                                PrintStr(result, _printKind == PrintKind.Web ? false : true);//按格式打印
                                PrintDivideLine();
                            }
                        }
                    }
                }
                else
                {
                    // Modes other than 1 and 3 print one "分类" heading per parent, with its small
                    // categories' lines listed without sub-headings.
                    if (parentids != null && parentids.Count > 0)
                    {
                        if (parentblank != null && parentblank.Count > 0)
                        {
                            // Here parents are ordered by catcode.
                            foreach (var item in parentblank.Distinct().OrderBy(t => Convert.ToDecimal(t.catcode)))
                            {
                                decimal totalbigmoney = 0;
                                result = "分类：" + item.catname;//匹配出大类名字
                                PrintStr(result, _printKind == PrintKind.Web ? false : true);//按格式打印
                                foreach (var postmp in parentids.FindAll(t => t.parentid == item.id))
                                {
                                    // Lines are matched by catparid equal to the small category
                                    // id.
                                    foreach (var detmp in posSaleDetails.FindAll(t => t.catparid == postmp.id))
                                    {
                                        ChudaPrint(KsPrint, detmp, posSaleGoodsSpecs, 2, "", detmp.parentpackagid.GetValueOrDefault() <= 0 ? num : -1, Components.PosTrade.CurrUserLogin.CurrReadAllOpt.PosConfig.ChudaPrint.isShowPriceCBox, num);
                                        if (detmp.parentpackagid.GetValueOrDefault() <= 0) num++;
                                    }
                                    totalbigmoney += posSaleDetails.FindAll(t => t.catparid == postmp.id).Sum(tp => tp.money);
                                }
                                result = "分类合计：" + (Math.Round(totalbigmoney, 2));
                                PrintStr(result, _printKind == PrintKind.Web ? false : true);//按格式打印
                                PrintDivideLine();
                            }
                        }
                    }
                }
            }
            else
            {
                //先打印子分类下的商品
                if (parentids != null && parentids.Count > 0)
                {
                    // In mode 3, small categories print first, in the order their ids appear in
                    // catparids, with lines matched by catId.
                    foreach (var postmp in parentids)
                    {
                        result = "分类：" + postmp.catname;
                        PrintStr(result, _printKind == PrintKind.Web ? false : true);//按格式打印
                        {
                            foreach (var item in posSaleDetails.FindAll(t => t.catId == postmp.id))
                            {
                                ChudaPrint(KsPrint, item, posSaleGoodsSpecs, 2, "", item.parentpackagid.GetValueOrDefault() <= 0 ? num : -1, Components.PosTrade.CurrUserLogin.CurrReadAllOpt.PosConfig.ChudaPrint.isShowPriceCBox, num);
                                if (item.parentpackagid.GetValueOrDefault() <= 0) num++;
                            }
                        }
                        //打印分类的合计 遍历分类的总价格
                        result = "分类合计：" + posSaleDetails.FindAll(t => t.catId == postmp.id).Sum(tp => tp.money);
                        // Totals in mode 3 and in the set-meal block are printed without rounding.
                        PrintStr(result, _printKind == PrintKind.Web ? false : true);//按格式打印
                        PrintDivideLine();
                    }
                }
                //再打印父分类下的商品
                if (childids != null && childids.Count > 0)//父类集不为空
                {
                    // Big categories follow, again in catparids order, with lines matched by
                    // catparid.
                    foreach (var postmp in childids)
                    {
                        result = "分类：" + postmp.catname;
                        PrintStr(result, _printKind == PrintKind.Web ? false : true);//按格式打印
                        foreach (var item in posSaleDetails.FindAll(t => t.catparid == postmp.id))
                        {
                            ChudaPrint(KsPrint, item, posSaleGoodsSpecs, 2, "", item.parentpackagid.GetValueOrDefault() <= 0 ? num : -1, Components.PosTrade.CurrUserLogin.CurrReadAllOpt.PosConfig.ChudaPrint.isShowPriceCBox, num);
                            if (item.parentpackagid.GetValueOrDefault() <= 0) num++;
                        }
                        //打印大类的合计 遍历分类的总价格
                        result = "分类合计：" + posSaleDetails.FindAll(t => t.catparid == postmp.id).Sum(tp => tp.money);
                        PrintStr(result, _printKind == PrintKind.Web ? false : true);//按格式打印
                        PrintDivideLine();
                    }
                }
            }

            // Set-meal lines (catparid -9900) print after every other group, whatever the mode.
            if (ifhavepackage)
            {
                //打印套餐商品
                if (Components.PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.ClassificationDisplayMode == 1)
                {
                    // Business "5" labels the group as combination goods instead of set meal.
                    if (Components.PosTrade.CurrUserLogin.Business == "5")
                        result = "大类：组合商品";
                    else
                        result = "大类：套餐";
                }
                else
                {
                    if (Components.PosTrade.CurrUserLogin.Business == "5")
                        result = "分类：组合商品";
                    else
                        result = "分类：套餐";
                }
                PrintStr(result, _printKind == PrintKind.Web ? false : true);//按格式打印
                foreach (var item in posSaleDetails.FindAll(t => t.catparid == -9900))
                {
                    // This call leaves out the final counter argument that the other ChudaPrint
                    // calls pass.
                    ChudaPrint(KsPrint, item, posSaleGoodsSpecs, 2, "", item.parentpackagid.GetValueOrDefault() <= 0 ? num : -1, Components.PosTrade.CurrUserLogin.CurrReadAllOpt.PosConfig.ChudaPrint.isShowPriceCBox);
                    if (item.parentpackagid.GetValueOrDefault() <= 0) num++;
                }
                //大类合计
                if (Components.PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.ClassificationDisplayMode == 1)
                {
                    // The heading word in the total follows the same mode 1 rule as the group
                    // heading above.
                    result = "大类合计：" + (posSaleDetails.FindAll(t => t.catparid == -9900).Sum(tp => tp.money));
                }
                else
                {
                    result = "分类合计：" + (posSaleDetails.FindAll(t => t.catparid == -9900).Sum(tp => tp.money));
                }
                PrintStr(result, _printKind == PrintKind.Web ? false : true);//按格式打印
                PrintDivideLine();
            }
        }
    }
}
