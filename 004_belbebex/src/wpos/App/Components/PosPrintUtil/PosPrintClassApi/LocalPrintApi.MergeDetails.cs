/*
 * Merges the detail lines of a table-service sale that share goods and pricing into single summed
 * lines for printing, and rebuilds the flavor/spec records for those merged lines.
 * MergePosSaleDetail walks the input in order. It copies uncoded-goods, refund and package-header
 * lines through unchanged and drops package child lines. For each ordinary line it gathers the
 * matching group, sums quantities and amounts into a new PosSaleDetail, and sets isHandle on the
 * grouped inputs so their later members are skipped. An ineligible sale, or any exception, returns
 * the input list itself.
 */
using belbebex.wpos.App.Components.PosTrade;
using belbebex.pos.model.cashierdb.table;
using System;
using System.Collections.Generic;
using System.Linq;

namespace belbebex.wpos.App.Components.PosPrintUtil.PosPrintClassApi
{
    internal partial class LocalPrintApi
    {
        /// <summary>
        /// 合并多份单
        /// </summary>
        /// <param name="saleDetail">原始订单信息</param>
        /// <param name="sale">订单信息</param>
        /// <param name="_printSaleGoodsSpec">多份单口味的列表</param>
        /// <param name="newposSaleGoodsSpecs">合并后的口味列表</param>
        /// <returns>合并后的订单</returns>
        public List<belbebex.pos.model.cashierdb.table.PosSaleDetail> MergePosSaleDetail(List<PosSaleDetail> saleDetail, PosSale sale, out List<PosSaleGoodsSpec> newposSaleGoodsSpecs, List<PosSaleGoodsSpec> _printSaleGoodsSpec = null)
        {
            // Assigned first so the out list exists on every return path, including the early
            // returns and the catch block.
            newposSaleGoodsSpecs = new List<PosSaleGoodsSpec>();
            //判断是否启用台位并且不是退单
            try
            {
                // Merging runs only with table mode on and a non-refund sale; otherwise control
                // reaches the final return and the caller gets the same list instance back.
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable && !sale.isrefund)
                {
                    // With zero or one line there is nothing to merge, so the list is returned as
                    // is.
                    if (saleDetail == null || saleDetail.Count <= 1) return saleDetail;
                    //设置订单状态
                    foreach (var cmd in saleDetail)
                    {
                        // isHandle marks lines already folded into a merged row. It is cleared
                        // first so marks left on these caller-owned objects by an earlier pass
                        // cannot cause lines to be skipped. The new marks stay set after return.
                        cmd.isHandle = false;
                    }
                    List<PosSaleDetail> result = new List<PosSaleDetail>();
                    //记录多份单最后一份份单号;
                    int number = 0;
                    foreach (PosSaleDetail temp in saleDetail)
                    {
                        //判断是否是无码商品
                        if (CurrUserLogin.CurrReadAllOpt.GoodsInfo.UncodedGoods != null && CurrUserLogin.CurrReadAllOpt.GoodsInfo.UncodedGoods.id == temp.goodsid)
                        {
                            // The configured uncoded goods item is never merged, so it is copied
                            // through unchanged.
                            result.Add(temp);
                            continue;
                        }
                        //商品是退货的话就不合并多份单
                        if (temp.isrefund != false)
                        {
                            // Refunded lines are copied through unchanged and never start a group;
                            // the group filters below also leave them out.
                            result.Add(temp);
                            continue;
                        }
                        //判断是否多份多单
                        if (string.IsNullOrEmpty(saleDetail.FirstOrDefault()?.tmRemainTimes))
                        {
                            number++;
                            // Only standalone goods are merged, meaning no package id and no
                            // parent package; package lines go to the else branch.
                            if (temp.packageid == 0 && (temp.parentpackagid == null || temp.parentpackagid == 0))
                            {
                                //判断本次订单是否存在相同报价，相同商品的数据
                                if (result.FindAll(p => p.goodsid == temp.goodsid && temp.packageid == 0 && temp.isHandle == true && (temp.parentpackagid == null || temp.parentpackagid == 0) && p.isfreeofcharge == temp.isfreeofcharge).FirstOrDefault() != null || temp.quantity == decimal.Zero)
                                {
                                    // A line is skipped when it is already marked handled and the
                                    // result already holds a line for the same goods with the same
                                    // free-of-charge flag, i.e. it was absorbed into an earlier
                                    // merged row. Zero-quantity lines are skipped too.
                                    continue;
                                }
                                // These are running totals for the new merged row; each branch
                                // below fills them from the lines it decides to merge.
                                PosSaleDetail cmd = new PosSaleDetail();
                                decimal quantity = 0;
                                decimal RoundingOff = 0;
                                decimal zhengdanyouhui = 0;
                                decimal zhengdanzhekou = 0;
                                decimal VipDscPrice = 0;
                                decimal receivedamount = 0;
                                List<PosSaleDetail> resultSale = new List<PosSaleDetail>();
                                if (temp.isfreeofcharge == false)
                                {
                                    // Paid lines group with lines of the same goods, name, prime
                                    // price, actual sale price and print price.
                                    resultSale = saleDetail.FindAll(p => p.packageid == 0 && p.isrefund != true && (temp.parentpackagid == null || temp.parentpackagid == 0)
                                         && p.isfreeofcharge == false && temp.Printpriceactual == p.Printpriceactual && temp.datailname == p.datailname).FindAll(p => p.goodsid == temp.goodsid && p.primeSaleprice == temp.primeSaleprice && temp.salepriceactual == p.salepriceactual).ToList();
                                }
                                else
                                {
                                    // Free lines group by goods, name, prime price and free
                                    // reason; the actual sale price and print price are not
                                    // compared here.
                                    resultSale = saleDetail.FindAll(p => p.packageid == 0 && p.isrefund != true && (temp.parentpackagid == null || temp.parentpackagid == 0)

                                        && p.isfreeofcharge == true && temp.datailname == p.datailname && p.freereason == temp.freereason).FindAll(p => p.goodsid == temp.goodsid && p.primeSaleprice == temp.primeSaleprice).ToList();
                                }
                                List<PosSaleGoodsSpec> printSaleGoodsSpec = new List<PosSaleGoodsSpec>();
                                // mergedSale is the set whose wipe-out amounts are summed later.
                                // It defaults to the whole group and is narrowed by the spec-aware
                                // branches.
                                List<PosSaleDetail> mergedSale = resultSale;
                                // Spec-aware grouping applies only to a group of more than one
                                // line, when spec records were supplied and temp has nothing
                                // returned. Otherwise the whole group is merged as one.
                                if (resultSale.Count > 1 && _printSaleGoodsSpec != null && temp.QuantityReturned == 0)
                                {
                                    // These are temp's own spec records, matched by its detail id.
                                    printSaleGoodsSpec = _printSaleGoodsSpec.FindAll(v => v.saledetailid == temp.id).ToList();
                                    if (printSaleGoodsSpec.Count != 0)
                                    {
                                        List<PosSaleDetail> cmdList = new List<PosSaleDetail>();
                                        cmdList = resultSale;
                                        //判断跟第一条语句是否口味做法一样
                                        string specsinfo = string.Join(",", printSaleGoodsSpec.Select(x => x.goodsspecdescription + (x.price > 0 ? "(" + x.price.ToString("C") + ")" : "")));
                                        //获取需要打印的口味数量数据
                                        List<PosSaleDetail> resultSales = new List<PosSaleDetail>();
                                        // Each spec description is followed by its
                                        // currency-formatted price in parentheses when the price
                                        // is positive, and the pieces are joined by commas. For
                                        // example, "A" at price 0 and "B" at price 2 give "A,B("
                                        // plus 2 as currency plus ")". Group members are kept only
                                        // when their specInfo equals this text.
                                        var list = cmdList.FindAll(v => v.specInfo == specsinfo);
                                        if (list != null && list.Count > 0)
                                        {
                                            foreach (var item in list)
                                            {
                                                if (item != null)
                                                {
                                                    // A candidate also needs the same number of spec
                                                    // records as temp, so a matching text with a
                                                    // different record count is left out.
                                                    var count = _printSaleGoodsSpec.FindAll(v => v.saledetailid == item.id).Count();
                                                    if (printSaleGoodsSpec.Count == count)
                                                    {
                                                        resultSales.Add(item);
                                                    }
                                                    // After the loop, cmdList holds only the members
                                                    // that passed both checks.
                                                    cmdList = resultSales;
                                                }
                                            }
                                            //判断是否有多个合并打印的数据有的话就在进行合并打印
                                            if (cmdList.Count > 1)
                                            {
                                                // Only when at least two lines share temp's specs
                                                // are they summed and marked handled. The quantity
                                                // is net: non-refund quantity minus refund quantity.
                                                quantity = cmdList.FindAll(p => p.isrefund == false).Sum(p => p.quantity) - cmdList.FindAll(p => p.isrefund == true).Sum(p => p.quantity);
                                                RoundingOff = cmdList.Sum(x => x.RoundingOff);
                                                zhengdanyouhui = cmdList.Sum(x => x.zhengdanyouhui ?? decimal.Zero);
                                                zhengdanzhekou = cmdList.Sum(x => x.zhengdanzhekou ?? decimal.Zero);
                                                receivedamount = cmdList.Sum(x => x.receivedamount ?? decimal.Zero);
                                                VipDscPrice = cmdList.Sum(x => x.VipDscPrice ?? decimal.Zero);
                                                mergedSale = cmdList;
                                                foreach (var t in cmdList)
                                                {
                                                    t.isHandle = true;
                                                }
                                            }
                                            else
                                            {
                                                // A spec variant with no partner is printed as its
                                                // own unmerged line, and temp is not marked handled.
                                                result.Add(temp);
                                                continue;
                                            }
                                        }
                                        else
                                        {
                                            // No group member carries the same spec text, so temp
                                            // is copied through unmerged.
                                            result.Add(temp);
                                            continue;
                                        }
                                    }
                                    else
                                    {
                                        // temp has no specs, so it merges only with group members
                                        // that have no spec records either. Members carrying specs
                                        // stay unmarked and are handled on their own turn.
                                        List<PosSaleDetail> newpos = new List<PosSaleDetail>();
                                        foreach (var det in resultSale)
                                        {
                                            List<PosSaleGoodsSpec> pos = _printSaleGoodsSpec.FindAll(v => v.saledetailid == det.id).ToList();
                                            if (pos != null && pos.Count == 0)
                                            {
                                                det.isHandle = true;
                                                newpos.Add(det);
                                            }
                                        }
                                        // The quantity is again net of refunds, here limited to
                                        // temp's goods id. The amounts are summed over the
                                        // spec-free members only.
                                        quantity = (newpos.FindAll(p => p.goodsid == temp.goodsid && p.isrefund == false).Sum(p => p.quantity))
                                                   - (newpos.FindAll(p => p.isrefund == true && p.goodsid == temp.goodsid).Sum(p => p.quantity));
                                        RoundingOff = newpos.Sum(x => x.RoundingOff);
                                        zhengdanyouhui = newpos.Sum(x => x.zhengdanyouhui ?? decimal.Zero);
                                        zhengdanzhekou = newpos.Sum(x => x.zhengdanzhekou ?? decimal.Zero);
                                        receivedamount = newpos.Sum(x => x.receivedamount ?? decimal.Zero);
                                        VipDscPrice = newpos.Sum(x => x.VipDscPrice ?? decimal.Zero);
                                        mergedSale = newpos;
                                    }
                                }
                                else
                                {
                                    // Without spec matching, the whole group is summed and every
                                    // member is marked handled.
                                    quantity = (resultSale.FindAll(p => p.isrefund == false).Sum(p => p.quantity)) - (resultSale.FindAll(p => p.isrefund == true).Sum(p => p.quantity));
                                    RoundingOff = resultSale.Sum(x => x.RoundingOff);
                                    zhengdanyouhui = resultSale.Sum(x => x.zhengdanyouhui ?? decimal.Zero);
                                    zhengdanzhekou = resultSale.Sum(x => x.zhengdanzhekou ?? decimal.Zero);
                                    receivedamount = resultSale.Sum(x => x.receivedamount ?? decimal.Zero);
                                    VipDscPrice = resultSale.Sum(x => x.VipDscPrice ?? decimal.Zero);
                                    // A single-line group keeps temp's own specs for the rebuilt
                                    // spec list; a larger group merged here carries none.
                                    if (resultSale.Count <= 1 && _printSaleGoodsSpec != null)
                                    {
                                        printSaleGoodsSpec = _printSaleGoodsSpec.FindAll(v => v.saledetailid == temp.id).ToList();
                                    }
                                    resultSale.ForEach(d =>
                                    {
                                        d.isHandle = true;
                                    });
                                }
                                // A zero net quantity produces no row, which also keeps the
                                // salepriceactual division below from dividing by zero.
                                if (quantity == decimal.Zero)
                                {
                                    continue;
                                }
                                // The merged row reuses temp's id, so it takes the identity of the
                                // group member that reached this point first.
                                cmd.id = temp.id;
                                cmd.packageid = 0;
                                cmd.parentpackagid = 0;
                                cmd.goodsid = temp.goodsid;
                                cmd.promotionid = temp.promotionid;
                                cmd.quantity = quantity;
                                cmd.saleprice = temp.saleprice;
                                // The unit actual price is the received amount over the net
                                // quantity, rounded to two places away from zero. For example,
                                // 10.00 received for 3 items gives 3.333…, stored as 3.33, while
                                // 30.00 over 3 gives 10.00.
                                cmd.salepriceactual = decimal.Round(receivedamount / quantity, 2, MidpointRounding.AwayFromZero);
                                cmd.Printpriceactual = temp.Printpriceactual;
                                cmd.primeSaleprice = temp.primeSaleprice;
                                cmd.receivedamount = receivedamount;
                                cmd.datailname = temp.datailname;
                                cmd.RoundingOff = RoundingOff;
                                // totalamount starts as the received amount and is reduced below
                                // only under the rounding settings.
                                cmd.totalamount = receivedamount;
                                cmd.zhengdanzhekou = zhengdanzhekou;
                                cmd.zhengdanyouhui = zhengdanyouhui;
                                cmd.VipDscPrice = VipDscPrice;

                                cmd.isrefund = temp.isrefund;
                                cmd.vipPrice = temp.vipPrice;

                                //如果是如果是抹零且为不抹零时需要特殊计算
                                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.RoundRange == 1 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.nCutDegree != 0
                                     && CurrUserLogin.CurrReadAllOpt.PosOptPrm.nAutoCut != 0 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.nAutoCut != 4)
                                {
                                    // Under this combination of rounding settings, the per-line
                                    // wipe-out amounts of the merged lines are summed net of
                                    // refunds and taken off the total. For example, a total of
                                    // 30.00 from three lines each wiping 0.10 ends at 29.70.
                                    cmd.BarcodeSingleWipeOutAmount = mergedSale.FindAll(p => p.isrefund == false).Sum(p => p.BarcodeSingleWipeOutAmount) - (mergedSale.FindAll(p => p.isrefund == true).Sum(p => p.BarcodeSingleWipeOutAmount)); ;

                                    cmd.totalamount = cmd.totalamount - cmd.BarcodeSingleWipeOutAmount;
                                }
                                cmd.isfreeofcharge = temp.isfreeofcharge;
                                cmd.freereason = temp.freereason;
                                cmd.tmRemainTimes = temp.tmRemainTimes;

                                //判断是否启用了台位并不是退单赋值优惠
                                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
                                {
                                    // Only temp's discount is copied, and only when it is set and
                                    // positive; other group members' discounts are not summed.
                                    if (temp.discountamount != null && temp.discountamount > 0)
                                    {
                                        cmd.discountamount = temp.discountamount;
                                    }
                                }

                                if (temp.promotiontype == 6)
                                {
                                    // For promotion type 6, the sale price is scaled by DscRate as
                                    // a percentage; for example, 20.00 at rate 80 becomes 16.00.
                                    cmd.saleprice = cmd.saleprice * (temp.DscRate) / 100;
                                }
                                // cmd is a new object, so adding it leaves the caller's lines
                                // untouched apart from their isHandle flags.
                                result.Add(cmd);
                                foreach (var s in printSaleGoodsSpec)
                                {
                                    PosSaleGoodsSpec posSaleGoodsSpec = new PosSaleGoodsSpec();
                                    // The spec copies point at the counter value rather than a
                                    // detail id, while the spec id, type, description, price and
                                    // local id are carried over.
                                    posSaleGoodsSpec.saledetailid = number;
                                    posSaleGoodsSpec.goodsspecdescription = s.goodsspecdescription;
                                    posSaleGoodsSpec.goodsspectype = s.goodsspectype;
                                    posSaleGoodsSpec.id = s.id;
                                    posSaleGoodsSpec.price = s.price;
                                    posSaleGoodsSpec.saledetaillocalid = s.saledetaillocalid;
                                    newposSaleGoodsSpecs.Add(posSaleGoodsSpec);
                                }
                                // The flavor price defaults to the sum of the carried spec prices
                                // but is replaced by temp's own flavorprice when that is non-zero.
                                // For example, specs at 2 and 3 give 5, unless temp has 4, which
                                // wins.
                                cmd.flavorprice = printSaleGoodsSpec.Sum(p => p.price);
                                if (temp.flavorprice == decimal.Zero)
                                {
                                    continue;
                                }
                                cmd.flavorprice = temp.flavorprice;
                                continue;
                            }
                            else
                            {
                                // Package header lines (positive packageid) fall through and are
                                // copied. Other lines here, such as lines belonging to a parent
                                // package, are left out of the result.
                                if (!(temp.packageid > 0))
                                {
                                    continue;
                                }
                            }
                        }
                        // Package headers reach this point, and so does every line when the first
                        // line has tmRemainTimes; they are added unchanged.
                        result.Add(temp);
                    }
                    // The result keeps the order in which each kept or merged line first appeared
                    // in the input.
                    return result;
                }
            }
            catch (Exception)
            {
                // Any failure returns the input list. Spec records added to the out list and
                // isHandle flags changed before the failure remain as they are.
                return saleDetail;
            }
            return saleDetail;
        }
    }
}
