/*
 * Applies member pricing and line-level discounts to retail lines, and saves sale lines to the
 * cashier database. AfterVIPDealGoods is the per-line entry point. Unless a line is exempt, it
 * resets wipe-out amounts, refreshes the promotion, calls the member or non-member price routine
 * to settle SalePrice and PrimeSalePrice, then derives VipDscPrice, SalePriceActual, MljTotal,
 * DscTotal and Total from those prices. The free-gift list it is given is changed as the line's
 * buy-give promotion changes. SaveSaleInfoQicaiTable writes the non-deleted lines in one
 * transaction under the shared database lock.
 */
using log4net;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using belbebex.pos.@extension;
using belbebex.pos.model.cashierdb;
using belbebex.pos.model.cashierdb.table;
using belbebex.wpos.App.Components.PosMember.Until;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosWeb;

namespace belbebex.wpos.App.Components.PosTrade.Controller
{
    /// <summary>
    /// 计算
    /// </summary>
    public static partial class PosCalculate
    {
        /// <summary>
        /// Forwards the order number and JSON payload to PosApi.UploadVipGlide and hands its reply
        /// back through jsonMsg.
        /// </summary>
        public static void UploadVip(string Order, string json, out string jsonMsg)
        {
            jsonMsg = null;
            jsonMsg = PosApi.UploadVipGlide(Order, json);
        }
        /// <summary>
        /// Passes the member trade id and both sale numbers to PosApi.CancelVipTrade and returns
        /// its reply through jsonMsg.
        /// </summary>
        public static void CancelVipTrade(string tradeVipId, string lsNo, string lsnoo, out string jsonMsg)
        {
            jsonMsg = null;
            jsonMsg = PosApi.CancelVipTrade(tradeVipId, lsNo, lsnoo);
        }
        /// <summary>  
        /// 会员销售单价确定--内部会员会使用折扣额导致四舍五入问题
        /// 原价计算 / 量贩促销计算
        /// </summary>
        public static void GetSaleOrPrimeSalePriceAfterVip(RetailProdInfo p, PosMemberGrade vipGrade)
        {
            // VipPrice is cleared first, so only the two discount-rate paths of policy 3 below
            // leave a value in it; every other path exits with it empty.
            p.VipPrice = "";
            //金会通商品不重新计算原价和现价,相同条码的原价和现价肯定相等
            if (!string.IsNullOrEmpty(p.JHTGCode) || p.IsChangePrice || (CurrUserLogin.CurrReadAllOpt.GoodsInfo.UncodedGoods != null && p.GoodsCode == CurrUserLogin.CurrReadAllOpt.GoodsInfo.UncodedGoods.goodscode))

            {
                // Lines with a JHT code, lines flagged IsChangePrice, and the uncoded goods line
                // keep their current price as both original and sale price, and skip member
                // pricing entirely.
                p.PrimeSalePrice = p.SalePrice;
                p.SalePrice = p.SalePrice;
                return;
            }
            
            // With no member grade, the prices are left exactly as they arrived.
            if (vipGrade == null) return;

            // Policy 0: the sale price follows the original price, which is reset to the catalogue
            // sale price when this grade's member price is above that sale price.
            if (vipGrade.preferentialpolicy == 0)
            {
                var v = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.FirstOrDefault(g => g.id == p.GoodsId);
                if (v != null && decimal.Compare(v.GetRelayMemPrice(vipGrade), v.saleprice) > 0)
                {
                    p.PrimeSalePrice = v.saleprice;
                }
                // Lines without a manual price take the original price; a manually changed line
                // takes Gaijiahou instead and stops there.
                if (!p.isChangedPrice)
                {
                    p.SalePrice = p.PrimeSalePrice;
                    if (p.IsPackage)
                    {
                        // For a package whose grade price is positive, the original price becomes
                        // the package sale price plus each component's AddPrice, e.g. 20 + 1.5 +
                        // 0.5 = 22, and SalePrice is set to match.
                        var v1 = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Packages.Where(g => g.id == (p.GoodsId)).FirstOrDefault();
                        if (v1 != null && decimal.Compare(v1.GetRelayVipPrice(vipGrade, v1.saleprice), new decimal(0))>0)
                        {
                            p.PrimeSalePrice = v1.saleprice + (p.GoodTemps == null ? 0 : p.GoodTemps.Sum(g => g.AddPrice));
                            if (p.SalePrice != p.PrimeSalePrice)
                            {
                                p.SalePrice = p.PrimeSalePrice;
                                return;
                            }
                        }
                    }
                }
                else
                {
                    p.SalePrice = p.Gaijiahou;
                    return;
                }
            }
            else if (vipGrade.preferentialpolicy == 3)
            {
                if (p.isChangedPrice)
                {
                    p.SalePrice = p.Gaijiahou;
                }
                else
                {
                    // A positive Gaijiahou is discounted directly, e.g. Gaijiahou 10 at rate 85
                    // gives Round(10 × 0.85, 2) = 8.50, and VipPrice becomes "8.5".
                    if (p.Gaijiahou > 0)
                    {
                        p.SalePrice = Math.Round((p.Gaijiahou * (Convert.ToDecimal(vipGrade.discountrate) / 100)), 2,
                            MidpointRounding.AwayFromZero);
                        p.VipPrice = p.SalePrice.ToString("0.##");
                        return;
                    }
                    // Otherwise the discount applies only when it would lower the current sale
                    // price, and the discount amount is rounded rather than the result, e.g.
                    // original 9.99 at rate 85 gives 9.99 − Round(1.4985, 2) = 9.99 − 1.50 = 8.49.
                    if ((p.PrimeSalePrice * (Convert.ToDecimal(vipGrade.discountrate) / 100)) < p.SalePrice)
                    {
                        p.SalePrice = p.PrimeSalePrice - Math.Round(((p.PrimeSalePrice * ((100 - Convert.ToDecimal(vipGrade.discountrate)) / 100))), 2, MidpointRounding.AwayFromZero);
                        p.VipPrice = p.SalePrice.ToString("0.##");
                        return;
                    }
                }
            }
            else
            {
                // Any other policy takes the grade-specific price stored on the line, unless the
                // price was changed by hand.
                if (p.isChangedPrice)
                {
                    p.SalePrice = p.Gaijiahou;
                }
                else if (p.IsPackage && p.GoodTemps != null && p.GoodTemps.Count > 0)
                {
                    // A package that has component lines uses the grade price already held on the
                    // line.
                    p.SalePrice = p.GetRelayVipPrice(vipGrade);
                }
                else
                {
                    // For a package without components, a positive grade price from the package
                    // catalogue is first copied onto the line, so the read below returns it.
                    Package v = null;
                    if (p.IsPackage)
                    {
                        v = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Packages.FirstOrDefault(g => g.id == (p.GoodsId));
                    }
                    if (v != null && decimal.Compare(v.GetRelayVipPrice(vipGrade, v.saleprice), new decimal(0)) > 0)
                    {
                        p.SetRelayVipPrice(vipGrade, v.GetRelayVipPrice(vipGrade, v.saleprice));
                    }
                    p.SalePrice = p.GetRelayVipPrice(vipGrade);
                }
                // Component add-on prices are added to whichever price was chosen, including a
                // manually changed one, e.g. 18 + 2 = 20.
                decimal addPrice = 0;
                if (p.GoodTemps != null)
                {
                    foreach (var good in p.GoodTemps)
                    {
                        addPrice = addPrice + good.AddPrice;
                    }
                }
                p.SalePrice = p.SalePrice + addPrice;
            }
        }

        public static void AfterVIPDealGoods(RetailProdInfo p, List<RetailProdInfo> retailProds, PosMemberUtil mPosMemberUtil,
            List<RetailProdInfo> mlistfree, bool isVip = false)
        {

            //金会通商品、条码秤称重时条码含金额且后台未配置"允许金额条码修改净重"，或者条码含重量且允许修改价格时，不进行会员折扣、促销折扣等计算
            if (!string.IsNullOrEmpty(p.JHTGCode) || (p.isTiWeight && ((p.BarCode.Length == 13 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.isAmountCode) || (p.BarCode.Length == 18 && ((CurrUserLogin.CurrReadAllOpt.PosOptPrm.ScaleTotalType == 0) || (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ScaleTotalType == 2 && p.IsAllowChangePrice))))))
            {
            }
            else if (p.IsPackageRetail || p.IsDel)
            {
            }
            else
            {
                // Lines exempt by the checks above fall through the empty branches unchanged.
                // Every other line first has its barcode and single wipe-out amounts reset, each
                // call receiving the line as a one-element list.
                BarcodeSingleWipeOutAmountReset(new List<RetailProdInfo>() { p });
                SingleWipeOutAmountReset(new List<RetailProdInfo>() { p });

                // Lines with changedPriceType 3 are handled wholly by ChangeTotalDeal and skip
                // promotion and member pricing.
                if (p.changedPriceType == 3)
                {
                    ChangeTotalDeal(p);
                }
                else
                {
                    // A weighed line whose barcode GetBarCodeIsRound reports as rounded has its
                    // subtotal discount amount cleared before the totals are recomputed.
                    if (p.isTiWeight && _tradeProdBc.GetBarCodeIsRound(p.BarCode, p.IsAllowChangePrice))
                    {
                        p.DscTotal = 0;
                    }

                    // The flag is taken before PromotionInfo is refreshed, because the comparison
                    // needs the old promotion's first detail.
                    bool isChangeDietRate = false;
                    //为防止用户修改了小计折扣，结算计算时会覆盖掉用户的修改，以下代码用来做处理：
                    if (p.PromotionInfo != null && p.PromotionInfo.PromotionType == 16 //A：数量满折-优先
                        && p.DscRate != 100 //用户已经有了小计折扣
                        && ((PosDietPromotionQuantity)(p.PromotionInfo.Details.FirstOrDefault())).discount == p.DscRate ) //小计折扣等于数量满折折扣
                    {
                        isChangeDietRate = true;                        
                    }

                    // The gift line of the old buy-give promotion is queued in mlistfree. The
                    // later check removes it again, so it stays only when the refreshed promotion
                    // is no longer buy-give, has no effective first detail, or gives other goods.
                    if (p.PromotionInfo != null && p.PromotionInfo.PromotionType == 4) //买赠
                    {
                        var matchingResult = retailProds.FindAll(kk => kk.IsFree && kk.ParentRetailLocalId == p.RetailLocalId && p.Status == 0);
                        var giftProduct = matchingResult.FirstOrDefault();
                        if (giftProduct != null)
                        {
                            mlistfree.Add(giftProduct);
                        }
                    }

                    if (!p.IsChange)
                    {
                        // Lines marked IsChange keep their current promotion. Others look it up
                        // again using the goods id, member flag and package flag, and whether the
                        // line is weighed with PriceType "0".
                        p.PromotionInfo = _tradeProdBc.CheckPromotion(p.GoodsId, isVip, p.IsPackage, p.Isweigh == "1" && p.PriceType == "0");
                    }

                    if (p.PromotionInfo != null && p.PromotionInfo.PromotionType == 4) //买赠
                    {
                        var matchingResult = retailProds.FindAll(kk => kk.IsFree && kk.ParentRetailLocalId == p.RetailLocalId && p.Status == 0);
                        var giftProduct = matchingResult.FirstOrDefault();
                        PosDietPromotionBuyGive dietpromo = p.PromotionInfo.GetEffectiveDetail<PosDietPromotionBuyGive>(0);
                        if (giftProduct != null && dietpromo != null && dietpromo.givegoodsid == giftProduct.GoodsId)
                        {
                            mlistfree.Remove(giftProduct);
                        }
                    }

                    if (isChangeDietRate && (p.PromotionInfo == null || p.PromotionInfo.PromotionType != 16))
                    {
                        // The user's rate matched only the old quantity promotion, so once that
                        // promotion no longer applies the rate is reset to 100, meaning no
                        // subtotal discount.
                        p.DscRate = 100;//B
                    }

                    //判断会员是否享受折扣
                    if (isVip)
                    {
                        GetSaleOrPrimeSalePriceAfterVip(p, mPosMemberUtil.posMemberGrade);
                    }
                    else
                    {
                        GetSaleOrPrimeSalePriceAfterNotVip(p);
                    }

                    if (p.IsFree)
                    {
                        // Free lines are priced by flavor_price alone, with no member or promotion
                        // discount; a zero quantity gives a zero unit price.
                        p.VipDscPrice = 0;
                        p.SalePriceActual = p.Quantity == 0 ? 0 : p.flavor_price;
                        p.MljTotal = 0;
                        p.Total = Math.Round(p.SalePriceActual * p.Quantity, 2, MidpointRounding.AwayFromZero);
                    }
                    else
                    {

                        // VipDscPrice is the gap between the original and sale line amounts. Each
                        // amount is passed through Barcode13WeightCodeDeal with the same barcode
                        // flags and current Total.
                        p.VipDscPrice = Barcode13WeightCodeDeal(p.PrimeSalePrice, p.Quantity, p.isWeightCode13, p.isAmountCode, p.Total) - Barcode13WeightCodeDeal(p.SalePrice, p.Quantity, p.isWeightCode13, p.isAmountCode, p.Total);
                        // SalePriceActual applies the subtotal rate to the sale price and adds
                        // flavor_price, e.g. 10 at DscRate 90 gives 10 − 1.00 + 0 = 9.00.
                        p.SalePriceActual = Math.Round(p.SalePrice - (p.SalePrice * (100 - p.DscRate) / 100).DecRound(2) + p.flavor_price, 2, MidpointRounding.AwayFromZero);
                        // Total starts from the original amount plus flavor for every unit, and
                        // the discounts are subtracted from it below.
                        p.Total = Barcode13WeightCodeDeal(p.PrimeSalePrice, p.Quantity, p.isWeightCode13, p.isAmountCode, p.Total) + (p.flavor_price * p.Quantity);

                        // When CheckPromotion is skipped or returns null on a non-free line,
                        // the line takes the else branch below.
                        if (p.PromotionInfo != null && p.PromotionInfo.PromotionType == 6)//随机满折
                        {
                            if (p.DscRate.CompareTo(100) != 0)
                            {
                                // For the random full-discount promotion with a rate other than
                                // 100, the discount is booked as MljTotal and DscTotal is zeroed,
                                // e.g. 5 × 3 at rate 80 gives 15 − 12.00 = 3.00.
                                p.MljTotal = Math.Round(p.SalePrice * p.Quantity - Math.Round(p.SalePrice * p.Quantity * p.DscRate / 100, 2, MidpointRounding.AwayFromZero), 2, MidpointRounding.AwayFromZero);
                                p.DscTotal = 0;
                            }

                            //取消订单时用,销售数据用
                            if (p.VipDscPrice != 0)
                            {
                                p.Total = p.Total - p.VipDscPrice;
                            }
                        }
                        else
                        {
                            p.MljTotal = 0;
                            // The test passes when the trade's member rate is neither 100 nor
                            // -999, or when a member discount exists; the inner check then ensures
                            // only a nonzero VipDscPrice is subtracted.
                            if ((Convert.ToDecimal(CurrUserLogin.CurrSaleTradeInfo.VipType.discountrate) != 100 && Convert.ToDecimal(CurrUserLogin.CurrSaleTradeInfo.VipType.discountrate) != -999) || p.VipDscPrice != 0) //取消订单时用 
                            {
                                if (p.VipDscPrice != 0)
                                {
                                    p.Total = p.Total - p.VipDscPrice;
                                }
                            }
                            //小计折扣
                            if (p.DscRate != 100)
                            {
                                // The subtotal discount is computed on the sale price times
                                // quantity, e.g. sale price 10 at rate 90 for 3 units gives
                                // Round(1 × 3, 2) = 3.00.
                                p.DscTotal = Math.Round((p.SalePrice * (100 - p.DscRate) / 100 * p.Quantity), 2, MidpointRounding.AwayFromZero);
                                p.Total = p.Total - p.DscTotal;
                            }
                        }

                        // After the discounts are subtracted, Total is rounded to two decimals,
                        // with midpoints away from zero.
                        p.Total =Math.Round( p.Total, 2, MidpointRounding.AwayFromZero); 
                    }
                }
            }
        }


        public static bool SaveSaleInfoQicaiTable(List<RetailProdInfo> retailProdInfos,int dishStatus=1)
        {
            // The whole save runs under ReadAllOpt._dbLock, so it never overlaps other code
            // holding that lock.
            lock (ReadAllOpt._dbLock)
            {
                try
                {
                    using (IDbConnection con = ReadAllOpt.GetConnectionNew(0))
                    {


                        using (CashierDataContext cdc = new CashierDataContext(con))
                        {
                            // The connection is opened only when closed, because a transaction can
                            // begin only on an open connection.
                            if (cdc.Connection.State == System.Data.ConnectionState.Closed)
                            {
                                cdc.Connection.Open();
                            }

                            using (DbTransaction dbTran = cdc.Connection.BeginTransaction())
                            {
                                try
                                {
                                    // The transaction is attached before any changes, so
                                    // ChangeOrderDetail and SubmitChanges both run inside it.
                                    cdc.Transaction = dbTran;

                                    // 使用SubmitChanges提交批量更改 
                                    foreach (var retailInfo in retailProdInfos)
                                    {
                                        // Deleted lines are skipped and get no detail change.
                                        if (!retailInfo.IsDel)
                                        {
                                            ChangeOrderDetail(retailInfo, cdc, dishStatus);
                                        }
                                    }

                                    _log.Info("开始提交");
                                    // All changes queued by ChangeOrderDetail are sent at once and
                                    // committed together; on any failure the rollback below undoes
                                    // them and false is returned.
                                    cdc.SubmitChanges();
                                    // 提交事务 
                                    dbTran.Commit();

                                    return true;
                                }
                                catch (Exception ex)
                                {
                                    // 回滚事务 
                                    try
                                    {
                                        // A failed rollback is logged on its own, and the method
                                        // still returns false.
                                        dbTran.Rollback();
                                        _log.Info("事务已回滚");
                                    }
                                    catch (Exception rollbackEx)
                                    {
                                        _log.Error("事务回滚失败", rollbackEx);
                                    }
                                    _log.Error($"插入或更新商品信息失败", ex);
                                    return false;
                                }
                            }



                        }
                    }
                }
                catch (Exception msg)
                {
                    // Errors outside the transaction, such as opening the connection, are logged
                    // here and also return false.
                    _log.Error("BatchInsertPosPrintPlanGoodsR", msg);
                    return false;
                }
            }
        }
    }
}
