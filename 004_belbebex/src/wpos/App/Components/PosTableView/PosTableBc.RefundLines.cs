/*
 * Builds bill lines for package components and for refunds of sold lines. AddPackageDetails turns
 * a package's GoodTemps into zero-priced component lines tied to the package line, optionally
 * taking ids, times and spec surcharges from order rows. GetReturnRetailProdInfo copies a sold
 * line into a refund line, scales package components to the refunded count, and appends the refund
 * line to the shared line list. It also appends any promotion lines that belong with it, lowers
 * the day's locked stock, and appends refund copies of the package's component lines. Component
 * lines are collected under the package's old DetailLocalCode before the refund package gets a new
 * one, and that order must be kept.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using belbebex.pos.model.cashierdb.table;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Info;

namespace belbebex.wpos.App.Components.PosTableView
{
    public partial class PosTableBc
    {
        /// <summary>
        /// Appends one component line to retailProdInfos for each GoodTemp of the package line
        /// giftDetail; if GoodTemps is null or empty, nothing is added.
        /// </summary>
        private void AddPackageDetails(List<RetailProdInfo> retailProdInfos, RetailProdInfo giftDetail, decimal giftPackQuantity, List<OrderDetail> orderProdInfos = null)
        {
            bool hasComponents = giftDetail.GoodTemps != null && giftDetail.GoodTemps.Count > 0;
            if (hasComponents)
            {
                foreach (GoodTemp goodTemp in giftDetail.GoodTemps)
                {
                    // A fresh corrRetailLocalId is written to both the GoodTemp and its line, so
                    // each component line stays paired with the GoodTemp it came from.
                    goodTemp.corrRetailLocalId = Guid.NewGuid().ToString();
                    RetailProdInfo retailProdInfoItem = new RetailProdInfo(goodTemp)
                    {
                        AddPrice = goodTemp.AddPrice,
                        DetailOldId = giftDetail.DetailId,
                        IsPackageRetail = true
                    };
                    // Only a line without a parent is attached to the package; the same parent id
                    // is stored back on the GoodTemp so both sides agree.
                    bool hasNoParent = retailProdInfoItem.ParentRetailLocalId == null;
                    if (hasNoParent)
                    {
                        retailProdInfoItem.ParentRetailLocalId = giftDetail.RetailLocalId;
                        goodTemp.ParterRetailLocalId = retailProdInfoItem.ParentRetailLocalId;
                    }
                    retailProdInfoItem.corrRetailLocalId = goodTemp.corrRetailLocalId;
                    // Component lines carry no price of their own; every price, discount and total
                    // field is zeroed so the package line alone holds the charge.
                    retailProdInfoItem.SalePrice = decimal.Zero;
                    retailProdInfoItem.SalePriceActual = decimal.Zero;
                    retailProdInfoItem.DscTotal = decimal.Zero;
                    retailProdInfoItem.Total = decimal.Zero;
                    retailProdInfoItem.PrimeSalePrice = decimal.Zero;
                    retailProdInfoItem.PreTotal = decimal.Zero;
                    // The component line takes the package line's RetailLocalId rather than a new
                    // one.
                    retailProdInfoItem.RetailLocalId = giftDetail.RetailLocalId;
                    retailProdInfoItem.PreDscTotal = decimal.Zero;
                    retailProdInfoItem.Vip1Price = decimal.Zero;
                    retailProdInfoItem.Vip2Price = decimal.Zero;
                    retailProdInfoItem.Vip3Price = decimal.Zero;
                    retailProdInfoItem.Vip4Price = decimal.Zero;
                    retailProdInfoItem.Vip5Price = decimal.Zero;
                    retailProdInfoItem.VipDscPrice = decimal.Zero;
                    retailProdInfoItem.HandDscTotal = decimal.Zero;
                    // The GoodTemp quantity is per package, so it is multiplied by the number of
                    // packs: 2 per pack with giftPackQuantity 3 gives 6.
                    retailProdInfoItem.Quantity = retailProdInfoItem.Quantity * giftPackQuantity;
                    retailProdInfoItem.Status = giftDetail.Status;
                    // A free component of a package under promotion type 4 gets a fixed promotion
                    // text as its free reason.
                    bool isPromotionFree = goodTemp.IsFree && giftDetail.PromotionInfo.PromotionType == 4;
                    if (isPromotionFree)
                    {
                        retailProdInfoItem.FreeReasonString = "促销活动";
                    }
                    retailProdInfoItem.MljTotal = decimal.Zero;
                    bool hasOrderRows = orderProdInfos != null && orderProdInfos.Count > 0;
                    if (hasOrderRows)
                    {
                        #region 订单套餐商品
                        // Takes the first order row whose goodsId, converted to int, equals the
                        // component Id; if none matches, the line keeps its zero prices.
                        var orderProdInfo = orderProdInfos.FindAll(x => Convert.ToInt32(x.goodsId) == goodTemp.Id).FirstOrDefault();
                        if (orderProdInfo != null)
                        {
                            retailProdInfoItem.OrderRowID = Convert.ToInt32(orderProdInfo.id);
                            retailProdInfoItem.Lastupdateat = Convert.ToDateTime(orderProdInfo.marketTime);

                            if (!string.IsNullOrEmpty(orderProdInfo.specDescJson))
                            {
                                retailProdInfoItem.GoodsSpecs = GetGoodsSpec(orderProdInfo.specDescJson);
                                retailProdInfoItem.Taste = string.Join(",", retailProdInfoItem.GoodsSpecs.Select(x => x.goodsspectype));
                                // The spec surcharge becomes the line's actual price and total,
                                // replacing the zeros set above; a null surcharge gives 0.
                                retailProdInfoItem.SalePriceActual = orderProdInfo.specAddAmount.GetValueOrDefault();
                                retailProdInfoItem.Total = orderProdInfo.specAddAmount.GetValueOrDefault();
                            }
                        }
                        #endregion
                    }
                    retailProdInfos.Add(retailProdInfoItem);
                }
            }
        }

        /// <summary>
        /// Copies a sold line into a refund line for num units, adds it and its related lines to
        /// _retailProdInfos, and returns the refund line.
        /// </summary>
        internal RetailProdInfo GetReturnRetailProdInfo(RetailProdInfo retailProdInfo, decimal num, List<RetailProdInfo> _retailProdInfos, bool isVip)
        {
            DateTime now = DateTime.Now;
            // The refund line starts as a deep copy, then has discounts cleared, a new
            // RetailLocalId and the refund flag set.
            RetailProdInfo retailProdInfoTemp = belbebex.pos.utils.JsonUtil.DeepCopy(retailProdInfo);
            retailProdInfoTemp.Lastupdateat = now;
            retailProdInfoTemp.DscZhengDan = decimal.Zero;
            retailProdInfoTemp.DscQuantity = decimal.Zero;
            retailProdInfoTemp.RetailLocalId = Guid.NewGuid().ToString();
            retailProdInfoTemp.IsRefund = true;
            // Total is the original unit SalePrice times the refunded count, e.g. 12 × 2 = 24.
            retailProdInfoTemp.Total = retailProdInfo.SalePrice * num;
            retailProdInfoTemp.DscTotal = decimal.Zero;
            retailProdInfoTemp.MljTotal = decimal.Zero;
            bool isPackageRetail = retailProdInfo.IsPackageRetail;
            // A package component line keeps its copied quantity; every other line takes the
            // refunded count.
            if (!isPackageRetail)
            {
                retailProdInfoTemp.Quantity = num;
            }
            retailProdInfoTemp.DscTran = decimal.Zero;
            retailProdInfoTemp.GoodsSpecs = new List<GoodsSpec>();
            try
            {
                retailProdInfoTemp.zhengdanyouhui = decimal.Zero;
                retailProdInfoTemp.zhengdanzhekou = decimal.Zero;
                retailProdInfoTemp.flavor_price = retailProdInfo.flavor_price;
            }
            catch (Exception)
            {
                // 忽略异常
            }
            // DetailOldId points the refund line back at the sold line's DetailId.
            retailProdInfoTemp.DetailOldId = retailProdInfo.DetailId;
            retailProdInfoTemp.IsCanDel = true;
            retailProdInfoTemp.IsChange = true;
            retailProdInfoTemp.IsCanGive = false;
            retailProdInfoTemp.IsDiscOpen = false;
            retailProdInfoTemp.IsQtyOpen = false;
            retailProdInfoTemp.IsPriceOpen = false;
            retailProdInfoTemp.Status = 0;
            retailProdInfoTemp.DetailId = 0;
            // The refund line is numbered one after the last line currently in the list.
            retailProdInfoTemp.RecOrder = _retailProdInfos.LastOrDefault().RecOrder + 1;
            retailProdInfoTemp.IsPackage = retailProdInfo.IsPackage;
            retailProdInfoTemp.IsPackageRetail = retailProdInfo.IsPackageRetail;
            List<RetailProdInfo> packages = new List<RetailProdInfo>();
            bool isPackage = retailProdInfo.IsPackage;
            if (isPackage)
            {
                bool hasComponents = retailProdInfoTemp.GoodTemps != null && retailProdInfoTemp.GoodTemps.Count > 0;
                if (hasComponents)
                {
                    foreach (GoodTemp item in retailProdInfoTemp.GoodTemps)
                    {
                        // Component quantities are scaled from the sold count to the refunded
                        // count, with a zero sold count treated as 1: 6 units in a package sold 3
                        // times, refunding 2, gives 6 / 3 × 2 = 4.
                        item.Quantity = item.Quantity / ((retailProdInfo.Quantity == decimal.Zero) ? decimal.One : retailProdInfo.Quantity) * num;
                    }
                }
                RetailProdInfo packageTemp = null;
                // Collects the component lines that share the original package's DetailLocalCode.
                // This runs before the refund package gets a new code below, so it matches the
                // original components, not the refund ones.
                foreach (RetailProdInfo item2 in _retailProdInfos.FindAll((RetailProdInfo v) => v.DetailLocalCode == retailProdInfoTemp.DetailLocalCode && v.IsPackageRetail).ToList())
                {
                    packageTemp = belbebex.pos.utils.JsonUtil.CopyToT(belbebex.pos.utils.JsonUtil.DeepCopy(item2), new RetailProdInfo());
                    packageTemp.Status = 0;
                    packageTemp.DetailId = 0;
                    // Each copied component is numbered after the refund line, offset by its
                    // position in the list, so the copies sort under the refund package.
                    packageTemp.RecOrder = retailProdInfoTemp.RecOrder + _retailProdInfos.IndexOf(item2) + 1;
                    packages.Add(packageTemp);
                }
                // A new DetailLocalCode separates the refund package and its components (set on them in
                // the loop further down) from the original package group.
                retailProdInfoTemp.DetailLocalCode = Guid.NewGuid().ToString();
            }
            // The refund line gets a new PromotionModel built from the original promotion id and
            // the goods id.
            retailProdInfoTemp.PromotionInfo = new belbebex.wpos.App.Components.PosTrade.PosTradeModel.PromotionModel(retailProdInfo.PromotionInfo.PromotionId, Convert.ToInt32(retailProdInfo.GoodsId));
            bool isFree = retailProdInfo.IsFree;
            // Free lines skip the promotion check and are appended unchanged.
            if (!isFree)
            {
                // IsCheckPromotion returns a list of lines for types 4 and 6 and a decimal amount
                // for types 7 and 11; the branches below cast it to match.
                object obj = IsCheckPromotion(retailProdInfo, _retailProdInfos, isVip);
                int promotionType = retailProdInfo.PromotionInfo.PromotionType;
                switch (promotionType)
                {
                    // Type 4: the related lines returned by the check are re-parented to the
                    // refund line and appended after it.
                    case 4:
                        _retailProdInfos.Add(retailProdInfoTemp);
                        if (obj != null)
                        {
                            List<RetailProdInfo> list = (List<RetailProdInfo>)obj;
                            if (list.Count == 1)
                            {
                                list[0].ParentRetailLocalId = retailProdInfoTemp.RetailLocalId;
                                _retailProdInfos.Add(list[0]);
                            }
                            else
                            {
                                foreach (RetailProdInfo prod in list)
                                {
                                    prod.ParentRetailLocalId = retailProdInfoTemp.RetailLocalId;
                                    _retailProdInfos.Add(prod);
                                }
                            }
                        }
                        break;
                    // Type 7: the returned amount becomes MljTotal, and the unit price is
                    // recomputed net of it plus flavour surcharge. With Quantity 2, SalePrice 10,
                    // DscRate 100, MljTotal 3 and flavor_price 1, SalePriceActual is (20 − 3 + 2)
                    // / 2 = 9.5, and Total is 9.5 × 2 + 3 = 22.
                    case 7:
                        bool hasReductionAmount = obj != null;
                        if (hasReductionAmount)
                        {
                            retailProdInfoTemp.MljTotal = (decimal)obj;
                            retailProdInfoTemp.SalePriceActual = (retailProdInfoTemp.Quantity * retailProdInfoTemp.SalePrice * retailProdInfoTemp.DscRate / new decimal(100) - retailProdInfoTemp.MljTotal - retailProdInfoTemp.DscZhengDan - retailProdInfoTemp.DscQuantity + retailProdInfoTemp.flavor_price * retailProdInfoTemp.Quantity) / retailProdInfoTemp.Quantity;
                            retailProdInfoTemp.Total = retailProdInfoTemp.SalePriceActual * retailProdInfoTemp.Quantity + retailProdInfoTemp.MljTotal;
                        }
                        else
                        {
                            // Without an amount MljTotal is still zero from the reset above, so
                            // the same formula yields the plain discounted price.
                            retailProdInfoTemp.SalePriceActual = (retailProdInfoTemp.Quantity * retailProdInfoTemp.SalePrice * retailProdInfoTemp.DscRate / new decimal(100) - retailProdInfoTemp.MljTotal - retailProdInfoTemp.DscZhengDan - retailProdInfoTemp.DscQuantity + retailProdInfoTemp.flavor_price * retailProdInfoTemp.Quantity) / retailProdInfoTemp.Quantity;
                            retailProdInfoTemp.Total = retailProdInfoTemp.SalePriceActual * retailProdInfoTemp.Quantity + retailProdInfoTemp.MljTotal;
                        }
                        _retailProdInfos.Add(retailProdInfoTemp);
                        break;
                    // Type 6: the returned lines are appended as they come, not re-parented, and
                    // the first is made deletable.
                    case 6:
                        _retailProdInfos.Add(retailProdInfoTemp);
                        if (obj != null)
                        {
                            List<RetailProdInfo> list = (List<RetailProdInfo>)obj;
                            list[0].IsCanDel = true;
                            if (list.Count == 1)
                            {
                                _retailProdInfos.Add(list[0]);
                            }
                            else
                            {
                                foreach (RetailProdInfo prod in list)
                                {
                                    _retailProdInfos.Add(prod);
                                }
                            }
                        }
                        break;
                    // Type 11: the returned amount is always stored as MljTotal, and also as
                    // DscTotal unless the sold line's Status is 2.
                    case 11:
                        bool hasSpecialPriceAmount = obj != null;
                        if (hasSpecialPriceAmount)
                        {
                            bool appliesDscTotal = retailProdInfo.Status != 2;
                            if (appliesDscTotal)
                            {
                                retailProdInfoTemp.DscTotal = (decimal)obj;
                            }
                            retailProdInfoTemp.MljTotal = (decimal)obj;
                        }
                        _retailProdInfos.Add(retailProdInfoTemp);
                        break;
                    default:
                        _retailProdInfos.Add(retailProdInfoTemp);
                        break;
                }
            }
            else
            {
                _retailProdInfos.Add(retailProdInfoTemp);
            }
            // Finds today's stock-lock entry for this goods id (date as yyyyMMdd) and releases the
            // refunded quantity from its lock.
            PosStackSell posStackSell = CurrUserLogin.CurrReadAllOpt.PosStackList.LastOrDefault((PosStackSell p) => p.goodsid == retailProdInfoTemp.GoodsId && p.created == DateTime.Now.ToString("yyyyMMdd"));
            if (posStackSell != null)
            {
                posStackSell.lockquantity -= retailProdInfoTemp.Quantity;
            }
            // Each collected component copy is moved into the refund package's group, marked as a
            // refund and parented to the refund line.
            foreach (RetailProdInfo temp in packages)
            {
                // This looks up the package line that still carries the copy's old code, which is
                // the sold package, since the refund package already has its new code. The copy's
                // GoodTemp quantity is then scaled: 4 per sold package of 2, refunding 1, gives 4
                // / 2 × 1 = 2.
                decimal quantity = _retailProdInfos.FindAll((RetailProdInfo v) => v.DetailLocalCode == temp.DetailLocalCode && v.IsPackage).FirstOrDefault().GoodTemps.FirstOrDefault((GoodTemp vv) => vv.Id == temp.GoodsId).Quantity / retailProdInfo.Quantity * num;
                temp.DetailLocalCode = retailProdInfoTemp.DetailLocalCode;
                temp.Quantity = quantity;
                temp.IsRefund = true;
                temp.ParentRetailLocalId = retailProdInfoTemp.RetailLocalId;
                // The matching GoodTemp of the refund package and the component copy get one new
                // shared corrRetailLocalId, pairing them as AddPackageDetails does.
                GoodTemp item3 = retailProdInfoTemp.GoodTemps.FindAll((GoodTemp x) => x.Id == temp.GoodsId).FirstOrDefault();
                bool componentFound = item3 != null;
                if (componentFound)
                {
                    item3.corrRetailLocalId = Guid.NewGuid().ToString();
                    temp.corrRetailLocalId = item3.corrRetailLocalId;
                }
                _retailProdInfos.Add(temp);
            }
            return retailProdInfoTemp;
        }
    }
}
