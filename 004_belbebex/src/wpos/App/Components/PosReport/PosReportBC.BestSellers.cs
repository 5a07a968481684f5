/*
 * Builds a best-seller report for a time window from the cashier database, returning one ChangXiao
 * row per goods code and one per package that exists in the package table. Sale detail lines whose
 * sale falls inside the inclusive window are read in two passes. First, plain lines are looked up
 * in the goods table and folded by goods code, with refunded lines subtracted. Then package lines
 * are grouped by package id, using only their header lines (goodsid 0) for quantity and amounts.
 * Goods prices are recomputed from the folded totals before the package rows are added, the list
 * is sorted with SortUserByName, and any exception is logged and yields null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

using log4net;
using Newtonsoft.Json;

using belbebex.core.db;
using belbebex.pos.model.orderdb.table;
using belbebex.wpos.App.Components;


using belbebex.core.oem;

using DbLinq.Data.Linq;
using System.Linq.Expressions;
using belbebex.pos.model.cashierdb;
using belbebex.pos.model.cashierdb.table;
using belbebex.wpos.App.Components.PosTrade;


namespace belbebex.wpos.App.Components.PosReport
{
    public partial class PosReportBC
    {

        //销售表结构
        public List<ReportModel.ChangXiao> GetGoodsesByTimeNew(DateTime start, DateTime end)
        {
            try
            {
                // The connection and data context are disposed on return, and also before the
                // catch block runs if a query throws.
                using (var conn = ReadAllOpt.GetConnectionNew(0))
                {
                    using (CashierDataContext dataContext = new CashierDataContext(conn))
                    {

                        // The connection is opened only if it is closed, so one handed back
                        // already open is used as is; every query below runs on it.
                        if (dataContext.Connection.State == ConnectionState.Closed)
                        {
                            dataContext.Connection.Open();
                        }
                        List<ReportModel.ChangXiao> list = new List<ReportModel.ChangXiao>();
                        // Both ends of the createat window are inclusive. Only lines whose
                        // ispackage and isfreeofcharge are false are kept: package lines are
                        // handled in the second pass and free lines never reach the report.
                        var ret = from sd in dataContext.PosSaleDetail
                                  join ps in dataContext.PosSale on sd.saleid equals ps.id
                                  where ps.createat >= start &&
                                        ps.createat <= end &&
                                        (Convert.ToBoolean(sd.ispackage) == false) &&
                                        (Convert.ToBoolean(sd.isfreeofcharge) == false)
                                  select new
                                  {
                                      sd = sd,
                                      iscancel = ps.iscancel,
                                      isrefund = ps.isrefund
                                  };
                        // Each detail line triggers its own goods lookup, so the query count grows
                        // with the number of lines in the window.
                        foreach (var item in ret.ToList())
                        {
                            // The inner join drops goods whose catid matches no category, which is
                            // why a second query without the join follows.
                            var goodsCat = from go in dataContext.Goods
                                           join ca in dataContext.Category on go.catid equals ca.id
                                           where go.id == item.sd.goodsid
                                           select new
                                           {
                                               goodsname = go.goodsname,
                                               catname = ca.catname,
                                               saleprice = go.saleprice,
                                               goodscode = go.goodscode,
                                               standardname = go.standardname,
                                               ischangeprice = go.ischangeprice
                                           };
                            var tp = goodsCat.FirstOrDefault();
                            // Fallback for goods with no matching category: the same fields are
                            // read with an empty category name. A goodsid that matches no goods at
                            // all leaves tp null, and the line is skipped.
                            if (tp == null)
                            {
                                var tlg = from go in dataContext.Goods
                                          where go.id == item.sd.goodsid
                                          select new
                                          {
                                              goodsname = go.goodsname,
                                              catname = "",
                                              saleprice = go.saleprice,
                                              goodscode = go.goodscode,
                                              standardname = go.standardname,
                                              ischangeprice = go.ischangeprice
                                          };
                                tp = tlg.FirstOrDefault();
                            }
                            if (tp != null)
                            {
                                ReportModel.ChangXiao changxiao = new ReportModel.ChangXiao();
                                changxiao.id = tp.goodscode;
                                changxiao.goodscat = tp.catname;
                                // A null flavorprice leaves Tastesprice unset.
                                if (item.sd.flavorprice != null)
                                    changxiao.Tastesprice = (decimal)item.sd.flavorprice;

                                // Variable-price goods get a name suffix when the logged-in user's
                                // Business is "5" or "1", with a different suffix for each value.
                                // Every other case keeps the plain name.
                                if (tp.ischangeprice == true && PosTrade.CurrUserLogin.Business == "5")
                                {
                                    changxiao.goodsname = tp.goodsname + "(不定价)";
                                }
                                else if (tp.ischangeprice == true && PosTrade.CurrUserLogin.Business == "1")
                                {
                                    changxiao.goodsname = tp.goodsname + "(时价)";
                                }
                                else
                                {
                                    changxiao.goodsname = tp.goodsname;
                                }
                                if (item.sd.discountamount != null)
                                    changxiao.discountamount = (decimal)item.sd.discountamount;
                                // For variable-price goods under Business "5" or "1", the
                                // provisional unit price is what the line took (receivedamount
                                // plus discountamount). Otherwise it is the catalogue saleprice,
                                // cut to at most two decimals through a string round trip. Either
                                // value may be replaced after the loop.
                                if (tp.ischangeprice == true) //不定价商品从销售表取价
                                    if (PosTrade.CurrUserLogin.Business == "5" || PosTrade.CurrUserLogin.Business == "1")
                                    changxiao.goodsprice = Convert.ToDecimal(item.sd.receivedamount + item.sd.discountamount);
                                    else
                                        changxiao.goodsprice = Convert.ToDecimal(tp.saleprice.ToString("0.##"));
                                else
                                    changxiao.goodsprice = Convert.ToDecimal(tp.saleprice.ToString("0.##"));
                                // mount and total start as this line's own quantity and received
                                // amount; once the line is merged into an existing entry, they
                                // feed running sums.
                                changxiao.mount = item.sd.quantity;
                                changxiao.total = Convert.ToDecimal(item.sd.receivedamount);

                                // Entries are keyed by goods code, so goods rows sharing a code
                                // fold into one report row.
                                var findretrunQuery = list.Where(t => t.id == changxiao.id).FirstOrDefault();
                                // Only the detail line's own isrefund flag decides the sign, and
                                // null counts as a sale.
                                if (item.sd.isrefund == null || item.sd.isrefund == false)
                                {

                                    if (findretrunQuery == null)
                                    {
                                        list.Add(changxiao);
                                    }
                                    else
                                    {
                                        // A sale adds quantity, amounts and flavour price into the
                                        // existing entry. Example: an entry of 2 units, total 20,
                                        // discount 1, merged with a line of 1 unit, total 9,
                                        // discount 0, gives 3 units, total 29, discount 1. For
                                        // variable-price goods under Business "5" or "1", the
                                        // price becomes (29 + 1) / 3 = 10.
                                        findretrunQuery.mount = Convert.ToDecimal(findretrunQuery.mount) + Convert.ToDecimal(changxiao.mount);
                                        findretrunQuery.total = findretrunQuery.total + changxiao.total;
                                        findretrunQuery.discountamount = findretrunQuery.discountamount + changxiao.discountamount;
                                        if (tp.ischangeprice == true)
                                        {
                                            if (PosTrade.CurrUserLogin.Business == "5" || PosTrade.CurrUserLogin.Business == "1")
                                            {
                                                findretrunQuery.goodsprice = Convert.ToDecimal(findretrunQuery.mount) == 0 ? 0 : Convert.ToDecimal(((findretrunQuery.total + findretrunQuery.discountamount) / Convert.ToDecimal(findretrunQuery.mount)).ToString("0.##"));
                                            }
                                        }
                                        findretrunQuery.Tastesprice = findretrunQuery.Tastesprice + changxiao.Tastesprice;

                                    }
                                }
                                else
                                {
                                    // A refund seen before any sale of the same code creates the
                                    // entry with negated quantity, total, discount and flavour
                                    // price, and later sales add onto that. Example: a refund of 1
                                    // unit at total 10, then a sale of 2 units at total 20, leaves
                                    // 1 unit with total 10.
                                    if (findretrunQuery == null)
                                    {
                                        changxiao.mount = -1 * Convert.ToDecimal(changxiao.mount);
                                        changxiao.total = -1 * Convert.ToDecimal(changxiao.total);
                                        changxiao.discountamount = -1 * Convert.ToDecimal(changxiao.discountamount);
                                        changxiao.Tastesprice = Convert.ToDecimal(changxiao.Tastesprice) * (-1);
                                        list.Add(changxiao);
                                    }
                                    else
                                    {
                                        // A refund merged into an existing entry subtracts its
                                        // quantity and amounts. For variable-price goods under
                                        // Business "5" or "1", the price becomes total divided by
                                        // quantity, or 0 when the quantity reaches zero, so there
                                        // is no division by zero.
                                        findretrunQuery.mount = Convert.ToDecimal(findretrunQuery.mount) - Convert.ToDecimal(changxiao.mount);
                                        findretrunQuery.total = findretrunQuery.total - Convert.ToDecimal(changxiao.total);
                                        findretrunQuery.discountamount = findretrunQuery.discountamount - Convert.ToDecimal(changxiao.discountamount);
                                        if (tp.ischangeprice == true)
                                        {
                                            if (PosTrade.CurrUserLogin.Business == "5" || PosTrade.CurrUserLogin.Business == "1")
                                            {
                                                if (Convert.ToDecimal(findretrunQuery.mount) != 0)
                                                {
                                                    findretrunQuery.goodsprice = Convert.ToDecimal((findretrunQuery.total /
                                                                                                            Convert.ToDecimal(findretrunQuery.mount)).ToString("0.##"));
                                                }
                                                else
                                                {
                                                    findretrunQuery.goodsprice = 0;
                                                }
                                            }
                                        }

                                        findretrunQuery.Tastesprice = findretrunQuery.Tastesprice - changxiao.Tastesprice;
                                    }
                                }
                            }
                        }

                        // This pass runs after all goods lines are folded and before package rows
                        // are added. It overwrites the price of every entry with a non-zero
                        // quantity, rounding to three decimals, while zero-quantity entries keep
                        // their last price. Example: total 30, flavour price 2, discount 2 and
                        // quantity 3 give (30 - 2 + 2) / 3 = 10.000.
                        foreach (var item in list)
                        {
                            if (item.mount != 0)
                            {
                                //标准单价=(小计+抹去-tastesprice)/数量
                                //小数位保留3位
                                item.goodsprice = Math.Round((item.total - item.Tastesprice + item.discountamount) / item.mount, 3);
                            }
                        }

                        //套餐
                        var packageQuery = from ps in dataContext.PosSale
                                           join sd in dataContext.PosSaleDetail on ps.id equals sd.saleid
                                           where ps.createat >= start &&
                                                 ps.createat <= end &&
                                                 (Convert.ToBoolean(sd.ispackage) == true)

                                           select new
                                           {
                                               id = ps.id,
                                               packageid = sd.packageid,
                                               receivedamount = sd.receivedamount,
                                               quantity = sd.quantity,
                                               goodsid = sd.goodsid,
                                               isrefund = sd.isrefund,
                                               iscancel = ps.iscancel,
                                               check = sd.isrefund,
                                               discountamount = sd.discountamount,
                                               flavorprice = sd.flavorprice,
                                               saleprice = sd.saleprice
                                           };

                        // Package lines in the window are loaded into memory once, and every
                        // per-package figure below is computed from this list. Unlike the goods
                        // query, this query does not filter out free-of-charge lines.
                        var saleRetData = packageQuery.ToList();
                        // One report row is built per distinct packageid; ids with no matching
                        // Package row are skipped.
                        foreach (var itm in saleRetData.Select(t => t.packageid).Distinct().ToList())
                        {
                            var packageInfoQuery = from tc in dataContext.Package
                                                        where tc.id == itm
                                                        select tc;

                            var packageInfo = packageInfoQuery.FirstOrDefault();
                            if (packageInfo != null)
                            {
                                ReportModel.ChangXiao c = new ReportModel.ChangXiao();
                                c.id = packageInfo.packagecode;
                                c.goodscat = "套餐";
                                // Flavour prices are summed over every line of the package,
                                // component lines as well as header lines, whatever their refund
                                // flag.
                                c.Tastesprice = saleRetData.ToList().FindAll(p => p.packageid == packageInfo.id).Sum(p => p.flavorprice == null ? 0 : p.flavorprice.Value);
                                c.goodsname = packageInfo.packagename;
                                // Quantity counts only header lines (goodsid 0), netting refunded
                                // ones against the rest. Example: header lines of 3 sold and 1
                                // refunded give 2.
                                decimal totalMount = saleRetData.ToList().FindAll(p => p.packageid == packageInfo.id && p.goodsid == 0 && p.isrefund != true).Sum(p => p.quantity)
                                - saleRetData.ToList().FindAll(p => p.packageid == packageInfo.id && p.goodsid == 0 && p.isrefund == true).Sum(p => p.quantity);
                                decimal tStotalamount = 0;
                                // Signed sum of saleprice times quantity over header lines, with
                                // refunds negative, used for the average price below.
                                var gPs = saleRetData.ToList().FindAll(p => p.packageid == packageInfo.id && p.goodsid == 0).ToList();
                                if (gPs != null && gPs.Count > 0)
                                {
                                    foreach (var t in gPs)
                                    {
                                        // A null isrefund on a package header row counts as
                                        // not refunded.
                                        if (t.isrefund == true)
                                        {
                                            tStotalamount -= t.saleprice * t.quantity;
                                        }
                                        else
                                        {
                                            tStotalamount += t.saleprice * t.quantity;
                                        }
                                    }
                                }
                                // The package price is that signed sum divided by the net
                                // quantity, kept to at most two decimals. For example, 3 sold at
                                // 12 and 1 refunded at 12 give (36 - 12) / 2 = 12. A zero net
                                // quantity leaves goodsprice unset.
                                if (totalMount != 0)
                                {
                                    c.goodsprice = Convert.ToDecimal((tStotalamount / totalMount).ToString("0.##"));
                                }
                                c.mount = totalMount;
                                // Total and discount use the same netting over header lines as the
                                // quantity, applied to receivedamount and discountamount.
                                c.total = Convert.ToDecimal(saleRetData.ToList().FindAll(p => p.packageid == packageInfo.id && p.goodsid == 0 && p.isrefund != true).Sum(t => t.receivedamount)
                                - saleRetData.ToList().FindAll(p => p.packageid == packageInfo.id && p.goodsid == 0 && p.isrefund == true).Sum(t => t.receivedamount));
                                c.discountamount = Convert.ToDecimal(saleRetData.ToList().FindAll(p => p.packageid == packageInfo.id && p.goodsid == 0 && p.isrefund != true).Sum(t => t.discountamount)
                                 - saleRetData.ToList().FindAll(p => p.packageid == packageInfo.id && p.goodsid == 0 && p.isrefund == true).Sum(t => t.discountamount));
                                list.Add(c);
                            }
                        }

                        // Package rows are sorted together with the goods rows by SortUserByName.
                        list.Sort(SortUserByName);

                        return list;
                    }

                }

            }
            catch (Exception ex)
            {
                // Errors are logged and returned as null rather than as a partial list, so callers
                // must check for null.
                _log.Error("GetGoodsesByTimeNew 执行异常", ex);
                return null;
            }
        }
    }
}
