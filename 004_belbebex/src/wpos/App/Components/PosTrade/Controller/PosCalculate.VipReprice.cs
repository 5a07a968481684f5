/*
 * Recomputes one retail line's prices and totals once a member grade applies, and records the
 * chosen member on the current sale. SetCurrSaleTradeVipInfo writes member fields into the shared
 * CurrUserLogin.CurrSaleTradeInfo. DealPriceAfterVip later reads that trade state (VipType,
 * DscPer, DscAmt) together with store options to pick a pricing branch. It changes the passed line
 * in place and ends by setting PreTotal to the final Total.
 */
using belbebex.wpos.App.Components.PosMember.Until;
using belbebex.wpos.App.Components.PosTrade.Info;
using System;

namespace belbebex.wpos.App.Components.PosTrade.Controller
{
    public static partial class PosCalculate
    {
        
        /// <summary>
        /// Lines that hit one of the early returns keep their existing prices, totals and PreTotal
        /// unchanged.
        /// </summary>
        public static void DealPriceAfterVip(RetailProdInfo p,pos.model.cashierdb.table.PosMemberGrade vipGrade)
        {
            //散装计重商品金额计算处理
            if (p.isTiWeight && p.Total > 0)//不处理条码秤品
            {
                // For weighed items with a positive total, an 18-character barcode is skipped when
                // ScaleTotalType is 0, or when it is 2 and the item allows price changes; a
                // 13-character barcode is skipped when the amount-code option is on.
                if (p.BarCode.Length == 18)
                {
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ScaleTotalType == 0
                        || (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ScaleTotalType == 2 && p.IsAllowChangePrice))
                    {
                        return;
                    }
                }
                else if (p.BarCode.Length == 13 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.isAmountCode)
                {
                    return;
                }
            }

            // 退款指定单价反算商品价格
            if (p.changedPriceType == 3)
            {
                // Price-change type 3 is handled entirely by ChangeTotalDeal, bypassing the VIP
                // recalculation below.
                ChangeTotalDeal(p);
                return;
            }

            GetSaleOrPrimeSalePriceAfterVip(p, vipGrade);

            if (CurrUserLogin.CurrSaleTradeInfo.DscPer.CompareTo(0.00m) > 0 ||
                CurrUserLogin.CurrSaleTradeInfo.DscAmt.CompareTo(0.00m) > 0)
            {
                // A whole-trade percentage or amount discount clears this line's DscTran.
                p.DscTran = 0;
            }
            if (p.IsFree)
            {
                p.VipDscPrice = 0;
                // A free line is charged only its flavor price, so Total becomes flavor_price
                // times Quantity, rounded to cents.
                p.SalePriceActual = p.flavor_price;
                p.MljTotal = 0;
                p.Total = Math.Round(p.SalePriceActual * p.Quantity, 2, MidpointRounding.AwayFromZero);
            }
            else
            {
                // VipDscPrice is the gap between the prime-price and sale-price amounts from
                // Barcode13WeightCodeDeal; Total starts from the prime-price amount plus flavor
                // per unit.
                p.VipDscPrice = Barcode13WeightCodeDeal(p.PrimeSalePrice, p.Quantity, p.isWeightCode13, p.isAmountCode, p.Total)
                                - Barcode13WeightCodeDeal(p.SalePrice, p.Quantity, p.isWeightCode13, p.isAmountCode, p.Total);
                p.SalePriceActual = Math.Round(p.SalePrice * p.DscRate / 100 + p.flavor_price, 2, MidpointRounding.AwayFromZero);
                p.Total = Barcode13WeightCodeDeal(p.PrimeSalePrice, p.Quantity, p.isWeightCode13, p.isAmountCode, p.Total)
                    + p.flavor_price * p.Quantity;

                if (p.PromotionInfo.PromotionType == 6)
                {
                    if (p.DscRate.CompareTo(100) != 0)//存在优惠
                    {
                        // When DscRate is 100, MljTotal keeps whatever value the line already had.
                        p.MljTotal = Math.Round(p.SalePrice * p.Quantity - Math.Round((p.SalePrice * p.Quantity) * p.DscRate / 100,
                            2, MidpointRounding.AwayFromZero), 2, MidpointRounding.AwayFromZero);
                    }
                    // Example: SalePrice 10, Quantity 3, DscRate 90 and no flavor give
                    // SalePriceActual 9 and MljTotal 30 - 27 = 3, so Total = 27 + 3 = 30.00.
                    p.Total = p.SalePriceActual * p.Quantity;
                    p.Total = Math.Round(p.Total + p.MljTotal, 2, MidpointRounding.AwayFromZero);
                }
                else
                {
                    // Example: SalePrice 10, DscRate 90 and Quantity 2 give 10 * 10 / 100 * 2 =
                    // 2.00.
                    p.DscTotal = Math.Round(p.SalePrice * (100 - p.DscRate) / 100 * p.Quantity, 2, MidpointRounding.AwayFromZero);
                    // With no member grade, or a grade at rate 100, and no VIP price gap, Total is
                    // rebuilt from the discounted sale price. Otherwise the VIP gap and DscTotal
                    // are both subtracted from the prime-based Total.
                    if ((CurrUserLogin.CurrSaleTradeInfo.VipType == null
                         || Convert.ToDecimal(CurrUserLogin.CurrSaleTradeInfo.VipType.discountrate) == 100)
                        && p.VipDscPrice == 0)
                    {
                        p.Total = (p.SalePrice * p.DscRate / 100 + p.flavor_price) * p.Quantity;
                    }
                    else
                    {
                        p.MljTotal = 0;//避免随着流程添加万里吉金额
                        if (p.VipDscPrice != 0)
                        {
                            p.Total -= p.VipDscPrice;
                        }
                        p.Total -= p.DscTotal;
                    }
                }
                p.Total = Math.Round(p.Total, 2, MidpointRounding.AwayFromZero);
            }
            p.PreTotal = p.Total;
        }

        /// <summary>
        ///会员界面上选取或扫描会员之后建立对象
        /// </summary>
        public static void SetCurrSaleTradeVipInfo(PosMemberUtil memberUtil)
        {
            // VipType set here is what DealPriceAfterVip checks, so lines repriced before this
            // call still use the previous grade.
            CurrUserLogin.CurrSaleTradeInfo.CustType = "2";
            CurrUserLogin.CurrSaleTradeInfo.VipID = memberUtil.posMember.id;
            CurrUserLogin.CurrSaleTradeInfo.VipCode = memberUtil.posMember.vipcode;
            CurrUserLogin.CurrSaleTradeInfo.VipName = memberUtil.posMember.vipname;
            CurrUserLogin.CurrSaleTradeInfo.VipType = memberUtil.posMemberGrade;
            CurrUserLogin.CurrSaleTradeInfo.MobilePhone = memberUtil.posMember.phone1;
            CurrUserLogin.CurrSaleTradeInfo.PayVipId = memberUtil.posMember.id; //目前默认积分、余额至是取第一次消费者id
        }
    }
}
