/*
 * Recomputes a retail line's prices and totals when no member pricing applies. It writes its
 * results back onto the RetailProdInfo it is given and reads goods and package settings from the
 * cached CurrUserLogin data. Free lines are charged only the flavour surcharge. Lines with
 * changedPriceType 3 are handed to ChangeTotalDeal, which works back from a fixed total. All other
 * lines get a sale price, a discount rate applied, and a rounded total.
 */
using System;
using System.Linq;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.pos.@extension;

namespace belbebex.wpos.App.Components.PosTrade.Controller
{
    /// <summary>
    ///     计算
    /// </summary>
    public static partial class PosCalculate
    {
        /// <summary>
        ///     非会员时的：Total/SalePriceActual/VipDscPrice
        /// </summary>
        public static void GetSaleOrPrimeSalePriceAfterNotVip(RetailProdInfo p)
        {
            // VipPrice is cleared before any early return, so even a line with a JHTGCode leaves
            // with no member price.
            p.VipPrice = "";

            if (!string.IsNullOrEmpty(p.JHTGCode)) { return; }
            // This reset matters for the free-item path, which returns before SalePrice is
            // assigned again below.
            if (!p.IsChangePrice) { p.SalePrice = p.PrimeSalePrice; }

            p.BarcodeSingleWipeOutAmount = 0;
            // For a weighed item whose barcode _tradeProdBc reports as rounded, DscTotal is
            // zeroed.
            if (p.isTiWeight && _tradeProdBc.GetBarCodeIsRound(p.BarCode, p.IsAllowChangePrice)) { p.DscTotal = 0; }

            if (p.IsFree) //全场买赠--免费商品
            {
                p.VipDscPrice = 0;
                // For example, quantity 2 and flavor_price 1.5 give SalePriceActual 1.5 and Total
                // 3.
                p.SalePriceActual = p.Quantity == 0 ? 0 : p.flavor_price;
                p.Total = p.SalePriceActual * p.Quantity;
                return;
            }

            if (p.IsPackage) //套餐
            {
                // When the id is not in the cached list, IsDiscOpen keeps its previous value.
                var goods = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Packages.FirstOrDefault(g => g.id == p.GoodsId);
                if (goods != null && goods.isDsc == "0")
                    p.IsDiscOpen = false;
                else if (goods != null)
                    p.IsDiscOpen = true;
            }
            else //非套餐
            {

                var goods = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.FirstOrDefault(g => g.id == p.GoodsId);
                if (goods != null && Convert.ToBoolean(goods.isdsc) == false)
                    p.IsDiscOpen = false;
                else if (goods != null)
                    p.IsDiscOpen = true;
            }

            // A fixed-total price change skips every step below.
            if (p.changedPriceType == 3)
            {
                ChangeTotalDeal(p);
                return;
            }

            if (p.Gaijiahou > 0) //改价
                p.SalePrice = p.Gaijiahou;
            else
                p.SalePrice = p.PrimeSalePrice;

            // This is the markdown from PrimeSalePrice to SalePrice; it is zero when neither
            // Gaijiahou nor a changed price differs from the original.
            p.VipDscPrice = Barcode13WeightCodeDeal(p.PrimeSalePrice, p.Quantity, p.isWeightCode13, p.isAmountCode, p.Total) - Barcode13WeightCodeDeal(p.SalePrice, p.Quantity, p.isWeightCode13, p.isAmountCode, p.Total);

            // Resetting to rate 100 with IsCanDel true drops the promotion's effect, except for
            // promotion type 6.
            if (!p.isChangedPrice && !p.IsChange && p.PromotionInfo != null && p.PromotionInfo.PromotionType != 6)
            {
                p.DscRate = 100;
                p.MljTotal = 0;
                p.IsCanDel = true;//决定Promotion是否可删除
                p.FreeGoodsId = 0;
            }
            else if (!p.isChangedPrice && p.IsChange)
            {
                p.MljTotal = 0;
            }


            // For example, SalePrice 10, DscRate 85 and flavor_price 1 give 8.5 + 1 = 9.5.
            p.SalePriceActual = Math.Round(p.SalePrice * p.DscRate / 100 + p.flavor_price, 2, MidpointRounding.AwayFromZero);
            p.Total = Barcode13WeightCodeDeal(p.SalePrice, p.Quantity, p.isWeightCode13, p.isAmountCode, p.Total) + p.flavor_price * p.Quantity;
            if (p.DscRate != 100)
            {
                // With SalePrice 10, DscRate 85 and quantity 3, DscTotal is 10 × 15 / 100 × 3 =
                // 4.5, which is then taken off Total.
                p.DscTotal = Math.Round(p.SalePrice * (100 - p.DscRate) / 100 * p.Quantity, 2, MidpointRounding.AwayFromZero);
                p.MljTotal = 0;
                p.Total = p.Total - p.DscTotal;
            }
            p.Total = Math.Round(p.Total, 2, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        ///     厂商指定改价金额算法折扣后的单价和合计 
        /// </summary>
        public static void ChangeTotalDeal(RetailProdInfo prodInfo)
        {
            if (prodInfo.IsFree)  //赠送商品
            {
                // A free line records its whole original value as DscTotal and is charged only the
                // flavour surcharge.
                prodInfo.DscTotal = prodInfo.DscTotal = Barcode13WeightCodeDeal(prodInfo.PrimeSalePrice, prodInfo.Quantity, prodInfo.isWeightCode13, prodInfo.isAmountCode, prodInfo.Total);
                prodInfo.VipDscPrice = 0;
                prodInfo.SalePriceActual = prodInfo.flavor_price;
                prodInfo.MljTotal = 0;
                prodInfo.Total = Math.Round(prodInfo.SalePriceActual * prodInfo.Quantity, 2, MidpointRounding.AwayFromZero);
                return;
            }

            // changedPrice becomes the line total, and the other fields below are derived from it.
            prodInfo.Total = prodInfo.changedPrice; //厂商指定改价金额
            // For example, an original-price term of 40, quantity 2, flavor_price 1 and
            // changedPrice 36 give 40 + 2 − 36 = 6.
            prodInfo.VipDscPrice = Barcode13WeightCodeDeal(prodInfo.PrimeSalePrice, prodInfo.Quantity, prodInfo.isWeightCode13, prodInfo.isAmountCode, prodInfo.Total) + (prodInfo.flavor_price * prodInfo.Quantity).DecRound(2) - prodInfo.Total; //折扣金额 = 原价合计+口味加价-改价合计
            // Continuing the example, (36 − 2) / 2 = 17.
            prodInfo.SalePrice = prodInfo.Quantity == 0 ? 0 : ((prodInfo.Total - prodInfo.flavor_price * prodInfo.Quantity) / prodInfo.Quantity).DecRound(2); //折后售价=(合计-口味加价)/数量

            // Unit price here includes the flavour surcharge, so it is line total over quantity,
            // while SalePrice above excludes it. Zero quantity gives zero unit prices.
            prodInfo.SalePriceActual = prodInfo.Quantity == 0 ? 0 : (prodInfo.Total / prodInfo.Quantity).DecRound(2);

            // The rate goes back to 100 and the other discount fields are zeroed, so no further
            // discount stays recorded on a fixed-total line.
            prodInfo.DscRate = 100;
            prodInfo.DscQuantity = 0;
            prodInfo.DscZhengDan = 0;
            prodInfo.MljTotal = 0;
        }
    }
}
