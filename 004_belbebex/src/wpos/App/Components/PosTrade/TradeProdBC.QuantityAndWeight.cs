/*
 * Recalculates a sale line's quantity, unit price, discount and total after a weighing or a +/-
 * change, and prices a line by member status. Package children in the shared
 * CurrUserLogin.CurrRetailProdInfo list are scaled to match their parent. Stock entries in
 * CurrUserLogin.CurrReadAllOpt.PosStackList are checked and their locked quantity updated.
 * GetRetailProdInfo clears the single wipe-out amounts, runs promotions over the whole list, then
 * applies wipe-outs again. Waiting-order detail rows are deleted from the cashier database under a
 * shared lock, and waiting goods are persisted through PosCalculate.SaveSaleInfo.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Linq;
using System.Linq;
using System.Windows.Forms;
using belbebex.pos.extension;
using belbebex.pos.model.cashierdb;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.PosMember.Until;
using belbebex.wpos.App.Components.PosTrade.Controller;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosWeb;
using log4net;

namespace belbebex.wpos.App.Components.PosTrade
{
    public partial class TradeProdBC
    {
        /// <summary>
        /// One logger shared by every part of this partial class.
        /// </summary>
        private static readonly ILog _log = LogManager.GetLogger(typeof(TradeProdBC));

        /// <summary>
        /// ExecutionAndPublication lets only one thread run the factory, so concurrent first access
        /// still produces a single instance.
        /// </summary>
        private static readonly Lazy<TradeProdBC> _instance = new Lazy<TradeProdBC>(() => new TradeProdBC(),
            System.Threading.LazyThreadSafetyMode.ExecutionAndPublication);

        /// <summary>
        /// 根据称重重量，重新计算总价
        /// </summary>
        /// <param name="p">零售条码乘重对象</param>
        /// <param name="newWeight">称重得到的最新重量金额</param>
        public void ReTakeWeightDeal(RetailProdInfo p, decimal newWeight)
        {
            #region 进一步统计判断[指定特价分组，是否存在商品]

            // The old quantity is kept because package children are scaled by the ratio new/old.
            // For example, a child of 2 under a parent going from 1 to 0.5 becomes 2 / 1 * 0.5 =
            // 1.
            var oQuantity = p.Quantity;
            p.Quantity = newWeight;
            //特价商品拆分的数量重新计算
            if (p.IsPackage)
            {
                foreach (var v in CurrUserLogin.CurrRetailProdInfo.FindAll(v => v.IsPackageRetail && v.ParentRetailLocalId == p.RetailLocalId).ToList())
                {
                    v.Quantity = v.Quantity / oQuantity * p.Quantity;
                    v.Total = v.SalePriceActual * v.Quantity;
                }
            }
            decimal priceActual = GetCurrRetailAddSpecPriceTotal(p);

            //单价，有加规格时，计算实收单价
            if (priceActual > 0)
            {
                // Algebraically the bracket reduces to (SalePriceActual - spec) * Quantity + spec
                // * Quantity, so this works out to the current SalePriceActual rounded to two
                // places, or 0 when either quantity is zero. For example, 12.345 with a spec
                // surcharge of 2 gives 12.35.
                p.SalePriceActual =
                    Math.Round((oQuantity * p.Quantity == 0
                                    ? 0
                                    : ((oQuantity * p.SalePriceActual - oQuantity * priceActual) / oQuantity * p.Quantity +
                                       priceActual * p.Quantity) / p.Quantity), 2, MidpointRounding.AwayFromZero);
            }
            p.Total = p.Quantity * p.SalePrice;

            if (p.PromotionInfo.PromotionType == 11 && p.Quantity == 1)
            {
                p.Total += p.MljTotal;
            }

            // DscTotal is the discount amount: (100 - rate)% of gross. For example, rate 90, price
            // 10 and quantity 2 give 0.10 * 20 = 2.00.
            if (p.PromotionInfo.PromotionId <= 0) //优惠信息存在时不重新计算
                p.DscTotal =
                    ((100M - p.DscRate) / 100M * p.SalePrice * p.Quantity).DecRound();

            // VipDscPrice is the difference between the prime-price result and the sale-price
            // result of the same barcode/weight routine, both given the interim Total.
            p.VipDscPrice = PosCalculate.Barcode13WeightCodeDeal(p.PrimeSalePrice, p.Quantity, p.isWeightCode13,
                p.isAmountCode, p.Total) - PosCalculate.Barcode13WeightCodeDeal(p.SalePrice, p.Quantity,
                p.isWeightCode13,
                p.isAmountCode, p.Total);
            // Final total is rounded gross minus rounded discount plus rounded spec surcharge. For
            // example, price 10, quantity 2, rate 90 and surcharge 1 give 20 - 2 + 2 = 20.
            p.Total = (p.SalePrice * p.Quantity).DecRound() -
                      ((100M - p.DscRate) / 100M * p.SalePrice * p.Quantity).DecRound() +
                      (priceActual * p.Quantity).DecRound();
            #endregion
        }

        /// <summary>
        /// 得到商品规格的总价格
        /// </summary>
        /// <returns></returns>
        public decimal GetCurrRetailAddSpecPriceTotal(RetailProdInfo Retail)
        {
            // A null or empty spec list yields 0. Specs without a price count as 0.
            decimal priceActual = 0;
            //公布当前商品的总加价
            if (Retail.GoodsSpecs != null && Retail.GoodsSpecs.Count > 0)
            {
                foreach (GoodsSpec spec in Retail.GoodsSpecs)
                {
                    priceActual += !spec.price.HasValue ? 0 : Convert.ToDecimal(spec.price);
                }
            }
            return priceActual;
        }

        /// <summary>
        /// 删除待落商品
        /// </summary>
        /// <param name="delProdInfos">删除的商品</param>
        /// <param name="isClearVipInfo">是否清除会员信息</param>
        public void DeleteWaitingOrderGoods(List<int> delProdInfos, bool isClearVipInfo = false)
        {
            // Holding ReadAllOpt._dbLock serializes this work with other code that takes the same
            // lock around the cashier database.
            lock (ReadAllOpt._dbLock)
            {
                try
                {
                    //打开指定库连接
                    using (IDbConnection db = ReadAllOpt.GetConnectionNew())
                    using (CashierDataContext orderDataContext = new CashierDataContext(db))
                    {
                        // The connection is opened only if it arrives closed.
                        if (orderDataContext.Connection.State == ConnectionState.Closed)
                            orderDataContext.Connection.Open();
                        // Failures while querying, deleting or submitting are logged here and not
                        // rethrown, so the caller gets no signal that rows remain.
                        try
                        {
                            // The sale id comes from the first detail row found and is used only
                            // for the member reset below. Ids with no matching row are skipped.
                            string saleId = string.Empty;
                            _log.Debug("待落商品删除:" + string.Join(",", delProdInfos));
                            foreach (int delProdInfo in delProdInfos)
                            {
                                PosSaleOrderDetail simpleOrderDetailExist = orderDataContext.PosSaleOrderDetail.Where(
                                    oo => oo.id == delProdInfo).FirstOrDefault();

                                if (simpleOrderDetailExist != null)
                                {
                                    if (string.IsNullOrEmpty(saleId))
                                    {
                                        saleId = simpleOrderDetailExist.saleid;
                                    }
                                    //简单订单删除
                                    orderDataContext.PosSaleOrderDetail.DeleteOnSubmit(simpleOrderDetailExist);
                                }
                            }
                            // Member data is cleared only when asked and only if at least one
                            // detail row was found to supply the order id.
                            if (isClearVipInfo && !string.IsNullOrEmpty(saleId))
                            {
                                var posold = orderDataContext.PosSaleOrder.Where(oo => oo.id == saleId).FirstOrDefault();
                                if (posold != null)
                                {
                                    posold.vipid = 0;
                                    posold.vipPhone = "";
                                }
                            }
                            // One SubmitChanges applies every queued delete and the member reset
                            // together.
                            orderDataContext.SubmitChanges();
                        }
                        catch (Exception e)
                        {
                            _log.Error("待落商品删除时发生错误。", e);
                        }

                    }

                }
                catch (Exception e)
                {
                    // Failures in creating the connection or data context end up here.
                    _log.Error("查询消息列表时发生错误。", e);
                }
            }
        }

        /// <summary>
        /// 待落商品逻辑保存
        /// </summary>
        public void SaveWaitingOrderGoods(PosMemberUtil posMemberUtil)
        {
            try
            {
                // Selects lines that are not deleted, have status 0 and have no positive DetailId.
                // Saving happens only if such lines exist, but the whole current list is passed
                // on.
                var isNende = CurrUserLogin.CurrRetailProdInfo.FindAll(x => !x.IsDel && x.Status == 0 && !(x.DetailId > 0));
                if (isNende != null && isNende.Count > 0)
                {
                    //待落时
                    PosCalculate.SaveSaleInfo(5, CurrUserLogin.CurrRetailProdInfo, posMemberUtil);
                }
            }
            catch (Exception ex)
            {
                _log.Error("待落商品保存失败", ex);
            }
        }

        /// <summary>
        /// type must be "add" or "reduce". Any other value leaves the quantity unchanged but still
        /// runs the stock check and recalculation. posStackSell returns the matching stock entry,
        /// or null.
        /// </summary>
        public void ChangeQuantity(RetailProdInfo p, string type, ref PosStackSell posStackSell)
        {
            var orgQuantity = p.Quantity;
            if (type.Equals("add"))
            {
                p.Quantity = p.Quantity + 1;
            }
            else if (type.Equals("reduce"))
            {
                p.Quantity = p.Quantity - 1;
            }

            // The formatted quantity is used for the stock check and is assigned back to the line
            // at 217.
            decimal qty = PosConvert.FormatNumShow(p.Quantity);

            //判断商品数量是否操过库存
            posStackSell =
                CurrUserLogin.CurrReadAllOpt.PosStackList.FindAll(x => x.goodsid == p.GoodsId).FirstOrDefault();

            if (posStackSell != null)
            {
                decimal lockQuantity = qty; //相关订单已锁定库存
                // In return mode the lock amount is negated, so the stock check cannot fail for
                // stock that is zero or above.
                if (CurrUserLogin.Mstep == "退货")
                {
                    lockQuantity = qty * -1;
                }
                // Over stock, the line is clamped and the method exits without recalculation. For
                // example, stock 3 with quantity raised to 4 gives 3 - 4 < 0, so Quantity becomes
                // 3.
                if (posStackSell.quantity - lockQuantity < 0)
                {
                    p.Quantity = posStackSell.quantity;
                    return;
                }
                else
                {
                    // The lock quantity is replaced by the line's full quantity, not added to.
                    posStackSell.lockquantity = lockQuantity;
                }
            }

            // Both wipe-out resets run while Quantity still holds the raw value, before the
            // formatted value replaces it.
            PosCalculate.BarcodeSingleWipeOutAmountReset(new List<RetailProdInfo>() { p });
            PosCalculate.SingleWipeOutAmountReset(new List<RetailProdInfo>() { p });
            p.Quantity = qty;

            // A parent reduced to zero marks itself and every child deleted, and zeroes the child
            // totals. Otherwise children scale by new/old. For example, a child of 4 with the
            // parent going from 2 to 3 becomes 6.
            if (p.IsPackage)
            {
                if (p.Quantity == 0)
                {
                    p.IsDel = true;
                }

                foreach (var v in CurrUserLogin.CurrRetailProdInfo.FindAll(v => v.IsPackageRetail && v.ParentRetailLocalId == p.RetailLocalId).ToList())
                {
                    if (p.Quantity == 0)
                    {
                        v.IsDel = true;
                        v.Total = 0;
                    }
                    else
                    {
                        v.Quantity = v.Quantity / orgQuantity * p.Quantity;
                        v.Total = v.SalePriceActual * v.Quantity;
                    }

                }
            }

            //重新计算商品实收单价
            decimal priceActual = 0;
            //公布当前商品的总加价
            if (p.GoodsSpecs != null && p.GoodsSpecs.Count > 0)
            {
                // Same sum as GetCurrRetailAddSpecPriceTotal, computed inline.
                foreach (GoodsSpec spec in p.GoodsSpecs)
                {
                    priceActual += !spec.price.HasValue ? 0 : Convert.ToDecimal(spec.price);
                }
            }
            if (priceActual > 0)
            {
                // Same formula as in ReTakeWeightDeal but without the two-place rounding.
                p.SalePriceActual = (orgQuantity * p.Quantity == 0
                    ? 0
                    : ((orgQuantity * p.SalePriceActual - orgQuantity * priceActual) / orgQuantity * p.Quantity +
                       priceActual * p.Quantity) / p.Quantity);
            }

            // Here VipDscPrice is computed before Total is reset at 264, so it receives the total
            // from before this quantity change.
            p.VipDscPrice = PosCalculate.Barcode13WeightCodeDeal(p.PrimeSalePrice, p.Quantity, p.isWeightCode13,
                p.isAmountCode, p.Total) - PosCalculate.Barcode13WeightCodeDeal(p.SalePrice, p.Quantity,
                p.isWeightCode13,
                p.isAmountCode, p.Total);
            p.Total = p.Quantity * p.SalePrice;
            if (p.PromotionInfo.PromotionType == 11 && p.Quantity == 1)
            {
                p.Total += p.MljTotal;
            }
            if (p.PromotionInfo.PromotionId <= 0) //优惠信息存在时不重新计算
                p.DscTotal = ((100M - p.DscRate) / 100M * p.SalePrice * p.Quantity).DecRound();

            // As in ReTakeWeightDeal, the final total drops any MljTotal added above and is
            // rebuilt from gross, discount and spec surcharge.
            p.Total = (p.SalePrice * p.Quantity).DecRound() -
                      ((100M - p.DscRate) / 100M * p.SalePrice * p.Quantity).DecRound() +
                      (priceActual * p.Quantity).DecRound();
        }
        /// <summary>
        /// 更加一个零售商品信息和全量商品集合获取库里面的商品价格信息
        /// </summary>
        /// <param name="currRetail">操作的零售商品</param>
        /// <param name="listProd">全量商品商品</param>
        /// <param name="ownerForm"></param>
        /// <param name="notNeedPromotion">当前商品有优惠信息时不再判断优惠</param>
        /// <returns></returns>
        public RetailProdInfo GetRetailProdInfo(RetailProdInfo currRetail, List<RetailProdInfo> listProd, Form ownerForm
            , bool notNeedPromotion = false)
        {
            // With a null or empty list, currRetail is returned untouched and no promotion runs.
            RetailProdInfo p = currRetail;
            if (listProd == null || listProd.Count == 0)
                return p;
            //判断条码重量码的单次抹零[无须多次执行重算]
            PosCalculate.BarcodeSingleWipeOutAmountReset(listProd);
            //判断零售指定特价的单次抹零[无须多次执行重算]
            PosCalculate.SingleWipeOutAmountReset(listProd);
            // With notNeedPromotion, only quantity and whole-order promotions run. Member status
            // is taken from a non-empty VipName here, and from VipID > 0 in the DoPromotion
            // branch.
            if (notNeedPromotion)
            {
                PromotionUtil.Instance.DoQuantity(currRetail, listProd, CurrUserLogin.CurrSaleTradeInfo.VipType, false, false);
                PromotionUtil.Instance.DoWhole(listProd,
                    !string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.VipName),
                    CurrUserLogin.CurrSaleTradeInfo.VipType);
            }
            else
                PromotionUtil.Instance.DoPromotion(listProd, currRetail, CurrUserLogin.CurrSaleTradeInfo.VipType, (CurrUserLogin.CurrSaleTradeInfo.VipID > 0), null,
                    true, true, ownerForm: ownerForm);
            //当前操作的汇总后再次判断优惠促销
            PosCalculate.BarcodeSingleWipeOutAmount(listProd);
            //零售指定特价的单次抹零[无须多次执行重算]
            PosCalculate.SingleWipeOutAmount(listProd);
            //当前操作的汇总后再次判断优惠促销
            p = listProd.FindAll(x => x.RetailLocalId == currRetail.RetailLocalId).FirstOrDefault();
            return p;

        }
        /// <summary>
        /// 获取商品的当前价格信息
        /// </summary>
        /// <param name="prodInfo">当前商品</param>
        /// <returns></returns>
        public decimal GetSalePrice(RetailProdInfo prodInfo)
        {
            // The line's current SalePrice is the fallback, returned when no GoodTemp is found or
            // an exception occurs.
            decimal salePrice = prodInfo.SalePrice;
            try
            {
                GoodTemp goodTemp = GetGoodTemp(prodInfo.GoodsId);

                //会员价处理
                //获取会员改价影响的价格
                if (goodTemp != null)
                {
                    decimal goodsAddPrice;
                    goodsAddPrice = 0;
                    // Only package lines carry the summed AddPrice of their GoodTemps. It is added
                    // to whichever base price is chosen below.
                    if (prodInfo.IsPackage)//套餐商品应当额外计算加价
                    {
                        if (prodInfo.GoodTemps!=null&&prodInfo.GoodTemps.Count>0)
                        {
                            goodsAddPrice = prodInfo.GoodTemps.Sum(x=>x.AddPrice);
                        }
                    }
                    if (!string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.VipName) && CurrUserLogin.CurrSaleTradeInfo.VipType != null)
                    {
                        // Policy 0 gives members the normal sale price and clears the shown member
                        // price.
                        if (CurrUserLogin.CurrSaleTradeInfo.VipType.preferentialpolicy == 0)
                        {
                            salePrice = goodTemp.SalePrice+goodsAddPrice;
                            prodInfo.VipPrice = "";
                        }
                        else if (CurrUserLogin.CurrSaleTradeInfo.VipType.preferentialpolicy == 3)
                        {
                            // Policy 3 takes a percentage off the prime price. For example, prime
                            // 20 with discountrate 85 gives 20 - round(20 * 0.15) = 17, and
                            // VipPrice shows "17".
                            salePrice = (goodTemp.PrimeSalePrice + goodsAddPrice) - Math.Round((goodTemp.PrimeSalePrice + goodsAddPrice)
                                * ((100 - Convert.ToDecimal(CurrUserLogin.CurrSaleTradeInfo.VipType.discountrate.Value)) / 100), 2, MidpointRounding.AwayFromZero);
                            salePrice = salePrice.DecRound();
                            prodInfo.VipPrice=salePrice.ToString("0.##");
                        }
                        else
                        {
                            var price = goodTemp.GetRelayMemPrice(CurrUserLogin.CurrSaleTradeInfo.VipType)+goodsAddPrice; //此处为有效期内会员价 各个产品线公用方法 计算的也是原价
                            // The member price is never allowed to exceed the normal sale price.
                            // The comparison uses SalePrice plus the package surcharge.
                            salePrice = price < goodTemp.SalePrice + goodsAddPrice ? price : goodTemp.SalePrice + goodsAddPrice;
                            // VipPrice shows the stored member price even when the cap above
                            // picked the sale price instead.
                            prodInfo.VipPrice = goodTemp.VipPrice;//此处为没过有效期之前的会员价
                        }
                    }
                    else
                    {
                        // Without a logged-in member, the sale price plus the package surcharge is
                        // used.
                        salePrice = goodTemp.SalePrice+goodsAddPrice;
                        prodInfo.VipPrice = "";
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Error("GetSalePrice 发生错误", ex);
                return salePrice;
            }
            return salePrice;
        }
    }
}
