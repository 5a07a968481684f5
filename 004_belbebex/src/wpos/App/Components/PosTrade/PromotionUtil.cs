using log4net;
using Newtonsoft.Json.Linq;
using belbebex.pos.constant;
using belbebex.pos.extension;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.ui.Forms;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.PosTrade.Controller;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosTrade.PosTradeModel;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.Components.PosWeb;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace belbebex.wpos.App.Components.PosTrade
{
    /// <summary>
    /// 促销算法
    /// </summary>
    public class PromotionUtil
    {

        private static readonly log4net.ILog _log = LogManager.GetLogger(typeof(PromotionUtil));
        /// <summary>
        /// Callback raised by UpdateBtnGoods with the goods id as a string and the remaining stock
        /// (quantity minus lockquantity) each time a stock lock changes. If it is left null, no one
        /// is notified.
        /// </summary>
        public Action<string, decimal> UpdateGoodsSellClear;
        /// <summary>
        /// 是否退出按钮删除goods
        /// </summary>
        public bool viaBtnDelete = false;
        /// <summary>
        /// Private so that the only instance comes from Instance. It caches TradeProdBC.Instance,
        /// which every routine below uses for goods templates and promotion lookups.
        /// </summary>
        private PromotionUtil()
        {
            _tradeProdBc = TradeProdBC.Instance;
        }
        /// <summary>
        /// Lock object that guards only the lazy creation of the singleton.
        /// </summary>
        private static object obj = new object();

        private static PromotionUtil instance = null;
        TradeProdBC _tradeProdBc = null;

        /// <summary>
        /// 线程安全单例
        /// </summary>
        public static PromotionUtil Instance
        {
            get
            {
                // The lock is taken on every read, so concurrent first calls still build exactly
                // one instance. The methods of that shared instance take no lock of their own.
                lock (obj)
                {
                    if (instance == null)
                    {
                        instance = new PromotionUtil();
                    }
                }
                return instance;
            }
        }

        /// <summary>
        /// Entry point after a line is added or changed. A null currRetail means only the
        /// whole-order promotion is recomputed. Any exception is logged and swallowed, so lines
        /// already updated before the failure keep their new values.
        /// </summary>
        public void DoPromotion(List<RetailProdInfo> list, RetailProdInfo currRetail, PosMemberGrade vipType, bool MemberRecalculation = false, List<RetailProdInfo> batchRetailProdInfo = null, bool isScanSync = false, bool neendBuyPresent = true, bool isPrompt = false, Form ownerForm = null, bool isJieZhangForm = false,bool islimitPromotion =false)
        {
            try
            {
                // Filtering below builds new lists with FindAll, but they hold the same
                // RetailProdInfo objects, so changes made by the routines still reach the caller's
                // list.
                List<RetailProdInfo> effectGoodsList = list;
                // With the amount-code option on, weighed lines that have a 13-character barcode
                // take no part in promotions.
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.isAmountCode)
                {
                    effectGoodsList = list.FindAll(c => !(c.isTiWeight && c.BarCode.Length == 13));
                }

                // ScaleTotalType 0 removes every weighed line with an 18-character barcode. Type 2
                // removes only those that also allow a price change. Any other value keeps them
                // all.
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ScaleTotalType == 0)
                {
                    effectGoodsList = effectGoodsList.FindAll(c => !(c.isTiWeight && c.BarCode.Length == 18));
                }
                else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ScaleTotalType == 2)
                {
                    effectGoodsList = effectGoodsList.FindAll(c => !(c.isTiWeight && c.BarCode.Length == 18 && c.IsAllowChangePrice));
                }
                // Without a current line, only DoWhole runs. The member flag comes from
                // MemberRecalculation during scan sync, and otherwise from whether the sale has a
                // member name.
                if (currRetail == null)
                {
                    if (isScanSync)
                    {
                        DoWhole(effectGoodsList, MemberRecalculation, vipType);
                    }
                    else
                    {
                        DoWhole(effectGoodsList, !string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.VipName), vipType);
                    }
                    return;
                }

                // Promotable, non-package-child, unchanged lines of the same goods that carry a
                // promotion id. The type-specific routines run only if at least one such line
                // exists.
                List<RetailProdInfo> effectGoodsListForBuy = effectGoodsList.FindAll(p => p.IsCanPromotion && p.GoodsId == currRetail.GoodsId && !p.IsPackageRetail && p.PromotionInfo.PromotionId > 0 && !p.IsChange);
                if (effectGoodsListForBuy.Count > 0)
                {
                    // The line is looked up again by RetailLocalId in the filtered list. If the
                    // current line was filtered out by the barcode rules, no type-specific routine
                    // runs for it.
                    RetailProdInfo lastOrDefault = effectGoodsList.Where(p => p.RetailLocalId == currRetail.RetailLocalId).FirstOrDefault();
                    if (lastOrDefault != null)
                    {
                        switch (lastOrDefault.PromotionInfo.PromotionType)
                        {
                        case (int)PromotionType.BuyGift://买赠
                            // Callers pass neendBuyPresent = false to recompute prices without
                            // creating or resizing gift lines.
                            if (neendBuyPresent)
                            {
                                DoBuyGift(lastOrDefault, list, batchRetailProdInfo, isJieZhangForm);
                            }
                            break;
                        case (int)PromotionType.Full: //满减
                            // The recalculation is gated on currRetail's own promotion type, not
                            // on the line found above.
                            if (currRetail.PromotionInfo.PromotionType != (int)PromotionType.default_) //满减重算
                            {
                                DoCashBack(lastOrDefault, effectGoodsList);
                            }
                            break;
                        case (int)PromotionType.Reduce: //减价优惠
                            // Only the same-goods eligible lines are passed, and isVip is fixed at
                            // false here, so member limits are never applied from this path.
                            DoSpecialGoods(lastOrDefault, effectGoodsListForBuy, false, islimitPromotion);
                            break;
                        case (int)PromotionType.Equal: //再买优惠
                            DoParity(lastOrDefault, effectGoodsList, vipType, MemberRecalculation, isScanSync, isPrompt,ownerForm);
                            break;
                        default:
                            break;
                        }
                    }
                }
                // Scan sync runs the quantity promotion over the filtered list with the caller's
                // member flag. Otherwise it runs over the global current line list, using the
                // member flag derived from the sale.
                if (isScanSync)
                {
                    DoQuantity(currRetail, effectGoodsList, vipType, isScanSync, MemberRecalculation);
                }
                else if (CurrUserLogin.CurrRetailProdInfo != null && CurrUserLogin.CurrRetailProdInfo.Count > 0 && currRetail != null)
                {
                    DoQuantity(currRetail, CurrUserLogin.CurrRetailProdInfo, vipType);
                }
                // The whole-order stage runs last, because it reads the MljTotal and DscQuantity
                // values the earlier steps just wrote. Scan sync passes the unfiltered list here.
                if (isScanSync)
                {
                    DoWhole(list, MemberRecalculation, vipType);
                }
                else if (CurrUserLogin.CurrRetailProdInfo != null && CurrUserLogin.CurrRetailProdInfo.Count > 0)
                {
                    DoWhole(CurrUserLogin.CurrRetailProdInfo, !string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.VipName), vipType);
                }

            }
            catch (Exception err)
            {
                _log.Error(err);
            }
        }


        /// <summary>
        /// 数量促销算法
        /// </summary>
        /// <param name="list"></param>
        public void DoQuantity(RetailProdInfo currRetail, List<RetailProdInfo> list, PosMemberGrade vipType,bool isScanSync = false,bool isVip=false)
        {
            if (currRetail == null)
            {
                return;
            }
            PromotionModel promotionModel = currRetail.PromotionInfo;
            PromotionModel retemp = null;
            // Unless the line already carries a half-discount promotion, the quantity promotion is
            // looked up again. The member flag is taken from isVip during scan sync and from the
            // sale's member name otherwise.
            if (currRetail.PromotionInfo.PromotionType != (int)PromotionType.Half__discount)
            {
                retemp = _tradeProdBc.CheckQuantityPromotion(currRetail.GoodsId, isScanSync? isVip:!string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.VipName), currRetail.IsPackage,vipType);
                if (retemp == null || retemp.Body == null)
                {
                    currRetail.DscQuantity = 0;
                    currRetail.QuantityPromotionId = 0;
                    return;
                }
            }
           
            PosPromotion promotion = currRetail.PromotionInfo.Body;
            if (promotion == null)
            {
                currRetail.DscQuantity = 0;
                currRetail.QuantityPromotionId = 0;
                return;
            }
         
            // When the line's own promotion body is not half-discount, the looked-up quantity
            // promotion replaces it for every step below.
            if (promotion.promotiontype != (int)PromotionType.Half__discount)
            {
                promotion = retemp.Body;
                promotionModel = retemp;
            }

            PosDietPromotionQuantity effectPromotionDetail = null;
            bool issamegoods = false;
            // For the limited-times kind, only issamegoods is read, from the first detail. The
            // detail that applies is chosen later, from the pooled quantity.
            if (promotion.timeorreduce == (int)TimeOrReduceType.Limit)  //限次
            {
                object obj = promotionModel.Details.FirstOrDefault();
                if (obj != null)
                {
                    PosDietPromotionQuantity item = obj as PosDietPromotionQuantity;
                    issamegoods = item.issamegoods;
                }
            }
            else
            {
                // For other kinds, a detail must be in effect at quantity 0, otherwise the method
                // leaves everything unchanged.
                effectPromotionDetail = promotionModel.GetEffectiveDetail<PosDietPromotionQuantity>(0);
                if (effectPromotionDetail == null)
                {
                    return;
                }

                issamegoods = effectPromotionDetail.issamegoods;
            }

            decimal quantity = 0;
            List<RetailProdInfo> effectGoodsList = null;
            // The pool holds promotable lines that are not free, refunded or package children, and
            // excludes goods code "00000000". A line joins if it carries the same half-discount
            // promotion with details, or if its own quantity-promotion lookup returns this
            // promotion id. That lookup runs once for every candidate line.
            var baseGoodseffectGoodsList = list.FindAll(x => x.IsCanPromotion && !x.IsFree && !x.IsRefund && !x.IsPackageRetail && x.GoodsCode != "00000000").Where(x => {
                if (x.PromotionInfo.PromotionType == (int)PromotionType.Half__discount && x.PromotionInfo.IsExistDetail && x.PromotionInfo.PromotionId == promotion.id)
                {
                    return true;
                }
                var _retemp = _tradeProdBc.CheckQuantityPromotion(x.GoodsId, isScanSync ? isVip : !string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.VipName), x.IsPackage, vipType);
                if (_retemp == null || _retemp.Body == null)
                {
                    return false;
                }
                return _retemp.PromotionId == promotion.id;
            });
            // Example: goods A has lines of quantity 1 and 2, and goods B one line of quantity 1.
            // With issamegoods, A's pool quantity is 3. Without it, the pool is all three lines
            // and the quantity is 4.
            if (issamegoods)
            {
                effectGoodsList = baseGoodseffectGoodsList.Where(x => x.GoodsId == currRetail.GoodsId).ToList();
                quantity = effectGoodsList.Sum(x => x.Quantity);
            }
            else
            {
                effectGoodsList = baseGoodseffectGoodsList.ToList();
                quantity = effectGoodsList.Sum(x => x.Quantity);
            }

            // The detail is picked by the pooled quantity and is applied only when its satisfy
            // threshold is not above that quantity. Otherwise the whole pool is cleared.
            effectPromotionDetail = promotionModel.GetEffectiveDetail<PosDietPromotionQuantity>(quantity);
            if (effectPromotionDetail != null && effectGoodsList != null && effectGoodsList.Count > 0 && effectPromotionDetail.satisfy <= quantity)
            {
                decimal promotionAmount = 0;
                if (effectPromotionDetail.reducetype == (int)ReduceType.Discount)
                {
                    effectGoodsList.ForEach(x=> {
                        // Each line's base is Total minus MljTotal minus flavour price times
                        // quantity. Example: discount 80, Total 50, MljTotal 5, no flavour gives
                        // 0.20 × 45 = 9.00.
                        x.DscQuantity = (((100M - effectPromotionDetail.discount) / 100M) * (x.Total - x.MljTotal-(x.flavor_price* x.Quantity))).DecRound(2);
                        x.QuantityPromotionId = effectPromotionDetail.dietpromotionid;
                    }); 
                    
                }
                else if (effectPromotionDetail.reducetype == (int)ReduceType.Reduction)
                {
                    // A fixed reduction is capped at the pool's total base and split across the
                    // lines in proportion to each line's base.
                    promotionAmount = effectPromotionDetail.reduction;
                    decimal currAmount = effectGoodsList.Sum(x => (x.Total - x.MljTotal-(x.flavor_price*x.Quantity)));
                    // A zero base returns before dividing, and the lines keep their old values.
                    if (currAmount == 0)
                    {
                        return;
                    }
                    promotionAmount = Math.Min(promotionAmount, currAmount);
                    foreach (var x in effectGoodsList)
                    {
                        // Example: reduction 10 over three lines with base 10 each gives 3.33 per
                        // line, 9.99 in all. The 0.01 gap is fixed just below.
                        decimal dscQuantity = (x.Total - x.MljTotal - (x.flavor_price * x.Quantity)) / currAmount * promotionAmount;
                        dscQuantity = dscQuantity.DecRound(2);
                        x.DscQuantity = dscQuantity;
                        x.QuantityPromotionId = effectPromotionDetail.dietpromotionid;
                    }

                    decimal retailProdInfo = effectGoodsList.Sum(x => x.DscQuantity);
                    if (retailProdInfo != promotionAmount)
                    {
                        // The rounding gap goes to the line with the largest base, so the shares
                        // add up exactly to promotionAmount. In the example that line gets 3.33 −
                        // (9.99 − 10) = 3.34.
                        var lastRow = effectGoodsList.OrderByDescending(x => x.Total - x.MljTotal - (x.flavor_price * x.Quantity)).FirstOrDefault();
                        if (lastRow != null)
                        {
                            lastRow.DscQuantity = lastRow.DscQuantity - (retailProdInfo - promotionAmount);
                        }
                    }
                }
            }
            else
            {
                // Both branches above assign effectGoodsList, so it is never null here. Every
                // pooled line loses its quantity discount.
                effectGoodsList.ForEach(x=> {
                    x.DscQuantity = 0;
                    x.QuantityPromotionId = 0;
                });
            }
        }


        /// <summary>
        /// 再买优惠算法
        /// </summary>
        /// <param name="retailProdInfos"></param>
        private void DoParity(RetailProdInfo lastOrDefault, List<RetailProdInfo> list, PosMemberGrade vipType, bool MemberRecalculation = false, bool isScanSync = false, bool isPrompt = true,  Form ownerForm = null)
        {
            bool IsLaunchTable = CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable;

            // The detail that applies at quantity 0 supplies the discount percentage used by every
            // branch below.
            PosDietPromotionDiscount dietPromotionDiscount = lastOrDefault.PromotionInfo.GetEffectiveDetail<PosDietPromotionDiscount>(0);
            // Follow-up lines that hang off this line through ParentRetailLocalId and FreeGoodsId,
            // are active, have status 0 and are not refunded.
            List<RetailProdInfo> retailProdInfoMljs = list.FindAll(p => p.GoodsId == lastOrDefault.GoodsId && p.FreeGoodsId == lastOrDefault.GoodsId && !p.IsDel && p.Status == 0 && !p.IsRefund && p.PromotionInfo.IsExistDetail && p.ParentRetailLocalId == lastOrDefault.RetailLocalId);
            // Today's stock record for this goods: the last PosStackList entry whose created value
            // equals the current date as yyyyMMdd.
            PosStackSell posStackSell = CurrUserLogin.CurrReadAllOpt.PosStackList.FindAll(p => p.goodsid == lastOrDefault.GoodsId && p.created == DateTime.Now.ToString("yyyyMMdd")).LastOrDefault();
            // When the main line is deleted, each linked follow-up is marked deleted and its
            // quantity is released from today's stock lock. The method then returns without
            // repricing anything.
            if (lastOrDefault.IsDel && retailProdInfoMljs.Count > 0)
            {
                foreach (RetailProdInfo gp in retailProdInfoMljs)
                {
                    if (IsLaunchTable && gp.Status == 0 || !IsLaunchTable)
                    {
                        if (gp.ParentRetailLocalId == lastOrDefault.RetailLocalId)
                        {
                            gp.IsDel = true;
                            posStackSell = CurrUserLogin.CurrReadAllOpt.PosStackList.FindAll(p => p.goodsid == gp.GoodsId && p.created == DateTime.Now.ToString("yyyyMMdd")).LastOrDefault();
                            if (posStackSell != null)
                            {
                                posStackSell.lockquantity -= gp.Quantity;
                            }
                        }
                    }
                }
                return;
            }

            // Active second-item lines of this goods, excluding free and package-child lines. Scan
            // sync orders them by OrderRowID; otherwise list order decides which unit counts as
            // "second".
            List<RetailProdInfo> parityGoods = list.FindAll(p => p.GoodsId == lastOrDefault.GoodsId && !p.IsDel  && !p.IsRefund && !p.IsFree && !p.IsPackageRetail && p.PromotionInfo.IsExistDetail && p.PromotionInfo.PromotionType == (int)PromotionType.Equal);
            if (isScanSync)
            {
                parityGoods = parityGoods.OrderBy(p => p.OrderRowID).ToList();
            }
            // Example: lines of quantity 1 and then 2 (the current line) give lastQuantity 1 and
            // nextQuantity 3. If the current line is not in the list, IndexOf returns −1, Take
            // returns nothing, nextQuantity is 0, and nothing is changed.
            int currGoodsIndex = parityGoods.IndexOf(lastOrDefault);
            decimal nextQuantity = parityGoods.Take(currGoodsIndex + 1).Sum(p => p.Quantity);
            decimal lastQuantity = parityGoods.Take(currGoodsIndex).Sum(p => p.Quantity);
            RetailProdInfo currRetail = lastOrDefault;
            if (nextQuantity >= 1)
            {
                // During member recalculation or scan sync, a lone first unit needs no work.
                if (nextQuantity == 1 && (MemberRecalculation || isScanSync))
                {
                    return;
                }
                // A fresh one-unit template of the goods with its promotion checked again. Below,
                // only its SalePrice and IsPackage are read.
                GoodTemp itemModel = _tradeProdBc.GetGoodTemp(Convert.ToInt32(lastOrDefault.GoodsId));
                itemModel.Quantity = Convert.ToDecimal(1);
                itemModel.FreeGoodsId = lastOrDefault.GoodsId;
                itemModel.IsPriceOpen = false;
                itemModel.IsQtyOpen = false;
                itemModel.IsCanDel = true;
                itemModel.IsCanGive = false;

                itemModel.PromotionInfo = _tradeProdBc.CheckPromotion(itemModel.Id, !string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.VipName), itemModel.IsPackage, itemModel.Toweigh == 1 && itemModel.PriceType == 0,vipType);

                int retValue = 0;
                int num = 1;
                if (currRetail.Quantity > 1)
                {
                    itemModel.SalePrice = lastOrDefault.SalePrice;
                    // A multi-unit line discounts every second unit, counting on from the parity
                    // of earlier lines. Example: lastQuantity 1, Quantity 4 gives floor(5 / 2) = 2
                    // units. At SalePrice 10 and discount 80, MljTotal = 10 × 0.20 × 2 = 4.00, the
                    // discounted amount is 36.00 and SalePriceActual is 9.00 plus flavour.
                    var execQuantity = Math.Floor((currRetail.Quantity + (lastQuantity % 2)) / 2);
                    
                    lastOrDefault.MljTotal = Math.Round(lastOrDefault.SalePrice * ((100 - Convert.ToDecimal(dietPromotionDiscount.discount)) / 100) * execQuantity, 2, MidpointRounding.AwayFromZero);
                    decimal oldPrice = Math.Round(lastOrDefault.Quantity * lastOrDefault.SalePrice - lastOrDefault.MljTotal, 2, MidpointRounding.AwayFromZero);
                    lastOrDefault.SalePriceActual = Math.Round(oldPrice / (decimal)lastOrDefault.Quantity + lastOrDefault.flavor_price, 2, MidpointRounding.AwayFromZero);
                    lastOrDefault.Total = Math.Round(lastOrDefault.Quantity * lastOrDefault.SalePrice + lastOrDefault.flavor_price * lastOrDefault.Quantity, 2, MidpointRounding.AwayFromZero);
                }
                else if (nextQuantity > 1 && nextQuantity % 2 == 0)
                {
                    if (currRetail.Quantity == 1)
                    {
                        itemModel.SalePrice = lastOrDefault.SalePrice;
                        decimal currQuantity = 0;
                        foreach(RetailProdInfo gp in parityGoods)
                        {
                            if (gp.RetailLocalId == currRetail.RetailLocalId)
                            {
                                // Walks the lines adding quantities. The current line is
                                // discounted and linked to the previous line only if the running
                                // total including it is even.
                                if ((currQuantity == 0 && gp.Quantity % 2 == 0) || ((currQuantity + gp.Quantity) % 2) == 0)
                                {
                                    gp.IsCanDel = false;
                                    gp.IsPriceOpen = false;
                                    int currIndex = parityGoods.IndexOf(gp);
                                    gp.FreeGoodsId = parityGoods[currIndex - 1].GoodsId;
                                    gp.ParentRetailLocalId = parityGoods[(currIndex - 1)].RetailLocalId;
                                    // Example: SalePrice 10, discount 80, quantity 1 gives
                                    // MljTotal 2.00, SalePriceActual 8.00 plus flavour, and Total
                                    // 10.00 plus flavour. DscTotal is cleared.
                                    gp.MljTotal = Math.Round((gp.SalePrice) * ((100 - Convert.ToDecimal(dietPromotionDiscount.discount)) / 100) * gp.Quantity, 2, MidpointRounding.AwayFromZero);
                                    decimal oldPrice = Math.Round(gp.Quantity * gp.SalePrice - gp.MljTotal, 2, MidpointRounding.AwayFromZero);
                                    gp.SalePriceActual = Math.Round(oldPrice / (decimal)gp.Quantity + gp.flavor_price, 2, MidpointRounding.AwayFromZero);
                                    gp.Total = Math.Round(gp.Quantity * (gp.SalePrice + gp.flavor_price), 2, MidpointRounding.AwayFromZero);
                                    gp.DscTotal = 0;
                                    currQuantity += gp.Quantity;
                                }
                                else
                                {
                                    currQuantity += gp.Quantity;
                                    break;
                                }
                            }
                            else
                            {
                                currQuantity += gp.Quantity;
                            }
                        }
                    }
                }
                else
                {
                    // An odd cumulative total means this single unit is a full-price unit. Any
                    // earlier link and discount are removed, and DscRate goes back to 100.
                    if (currRetail.Quantity == 1)
                    {
                        itemModel.SalePrice = itemModel.SalePrice;
                        RetailProdInfo gp = parityGoods.FindAll(mm => mm.RetailLocalId == currRetail.RetailLocalId).FirstOrDefault();
                        if (gp != null)
                        {
                            gp.IsCanDel = true;
                            gp.FreeGoodsId = 0;
                            gp.ParentRetailLocalId = "";
                            gp.DscRate = 100;
                            gp.SalePriceActual = gp.SalePrice;
                            gp.MljTotal = 0;
                            gp.Total = Math.Round(gp.Quantity * (gp.SalePrice + gp.flavor_price), 2, MidpointRounding.AwayFromZero);//重置后设置单价为零售价
                        }
                    }
                    
                    // Another unit is offered only when there is no stock record for today or more
                    // than one unit remains unlocked.
                    if (posStackSell == null || posStackSell.quantity - posStackSell.lockquantity > 1)
                    {
                        // The dialog appears only in an interactive call; scan sync and member
                        // recalculation never prompt.
                        if (!isScanSync && !MemberRecalculation && isPrompt) {
                            FrmNewConfirmDialog frmNewConfirmDialog = new FrmNewConfirmDialog(true, true, false);

                            frmNewConfirmDialog.SetInit(string.Concat("您可用优惠至", dietPromotionDiscount.discount.ToString(), "%的价格再购买一份本商品，是否购买？"), "提示",
                               "确定", "取消", true, false, false, false, 10);
                            if (frmNewConfirmDialog.ShowDialog(ownerForm) == DialogResult.OK)
                            {
                                GoodTemp good = _tradeProdBc.GetGoodTemp(Convert.ToInt32(lastOrDefault.GoodsId));

                                try
                                {
                                    // Package goods are linked to this line. If any group has a
                                    // required quantity, the package chooser opens, and cancelling
                                    // it returns without adding a line. Otherwise the package is
                                    // built from its groups directly.
                                    if (itemModel.IsPackage)
                                    {
                                        
                                        var packageGroups = _tradeProdBc.GetPackageGroups(good.Id);
                                        good.ParterRetailLocalId = lastOrDefault.RetailLocalId;
                                        good.FreeGoodsId = lastOrDefault.GoodsId;
                                        if (packageGroups.FindAll(p => p.quantityrequired != 0).Count > 0)
                                        {
                                            FrmNewPackageChoice frmPackageChoice = FrmNewPackageChoice.GetInstance();
                                            frmPackageChoice.SetInit(_tradeProdBc, good);
                                            if (frmPackageChoice.ShowDialog(ownerForm) == DialogResult.OK)
                                            {
                                                good = frmPackageChoice.Tag as GoodTemp;
                                            }
                                            else
                                            {
                                                return;
                                            }
                                            if (frmPackageChoice != null)
                                            {
                                                frmPackageChoice.Dispose();
                                                frmPackageChoice = null;
                                            }
                                        }
                                        else
                                        {
                                            _tradeProdBc.GetPackage(good, packageGroups);
                                        }
                                    }
                                }
                                catch (Exception err)
                                {
                                    // A failure while building the package is only logged, and the
                                    // new line is still added with whatever template was obtained.
                                    _log.Error(err);
                                }
                                // Adds one unit. The fourth argument is true only while this line
                                // has no follow-up lines yet. The new line shares the main line's
                                // promotion model.
                                RetailProdInfo retailProdInfo = _tradeProdBc.AddEntity(num, good, "", retailProdInfoMljs.Count < 1, 0M, 1M, ref retValue);
                                retailProdInfo.IsPriceOpen = false;
                                retailProdInfo.IsCanDel = false;
                                retailProdInfo.PromotionInfo = lastOrDefault.PromotionInfo;
                                if (itemModel.IsPackage)
                                {
                                    retailProdInfo.PrimeSalePrice = retailProdInfo.TakeOutPrice + (good.GoodTempsList != null ? good.GoodTempsList.Sum(p => p.AddPrice) : 0M);

                                    // A package follow-up links to lastOrDefault and a plain one
                                    // to currRetail. Both refer to the same line here.
                                    retailProdInfo.ParentRetailLocalId = lastOrDefault.RetailLocalId;
                                    

                                }
                                else
                                {
                                    retailProdInfo.PrimeSalePrice = lastOrDefault.PrimeSalePrice;
                                    retailProdInfo.ParentRetailLocalId = currRetail.RetailLocalId;
                                }
                                // The discount is for one unit. Example with a main-line quantity
                                // of 1: SalePrice 10 and discount 80 give MljTotal 2.00,
                                // SalePriceActual 8.00 and Total 10.00.
                                retailProdInfo.MljTotal = Math.Round(retailProdInfo.SalePrice * ((100 - Convert.ToDecimal(dietPromotionDiscount.discount)) / 100), 2, MidpointRounding.AwayFromZero);
                                decimal currOldPrice = Math.Round(lastOrDefault.Quantity * retailProdInfo.SalePrice - retailProdInfo.MljTotal, 2, MidpointRounding.AwayFromZero);
                                retailProdInfo.SalePriceActual = Math.Round(currOldPrice / (decimal)lastOrDefault.Quantity, 2, MidpointRounding.AwayFromZero);
                                retailProdInfo.VipDscPrice = lastOrDefault.PrimeSalePrice - lastOrDefault.SalePrice;
                                retailProdInfo.FreeGoodsId = lastOrDefault.GoodsId;
                                retailProdInfo.Total = Math.Round(lastOrDefault.Quantity * retailProdInfo.SalePrice, 2, MidpointRounding.AwayFromZero);
                                if (posStackSell != null)
                                {
                                    // Locks two units (the main line's unit and the new one), or
                                    // releases two during the refund step or for a refunded line,
                                    // then reports the new remaining stock.
                                    posStackSell.lockquantity += 2 * (CurrUserLogin.Mstep == "退货" || retailProdInfo.IsRefund ? -1 : 1);
                                    UpdateBtnGoods(posStackSell.goodsid.ToString(), posStackSell.quantity - posStackSell.lockquantity);
                                }
                            }
                        }
                        
                    }
                }
            }
        }

        /// <summary>
        /// 特价商品算法
        /// </summary>
        /// <param name="retailProdInfos"></param>
        private void DoSpecialGoods(RetailProdInfo lastOrDefault, List<RetailProdInfo> effectGoodsList, bool isVip = false, bool islimitPromotion =false, List<GoodsPromotionLimit> goodsPromotionLimits = null, List<GoodsPromotionLimit> orgGoodsPromotionLimits=null)
        {
            int DiscountRate = 100;
            try
            {
                PosDietPromotionSpecial posDietPromotionSpecial = lastOrDefault.PromotionInfo.GetEffectiveDetail<PosDietPromotionSpecial>(0);
                List<RetailProdInfo> retailProdInfos = effectGoodsList.FindAll(p => !p.IsDel);
                RetailProdInfo effectDetail = retailProdInfos.Where(p => p.RetailLocalId == lastOrDefault.RetailLocalId).FirstOrDefault();
                if (effectDetail == null)
                {
                    return;
                }
                decimal packagePirce = GetCurrRetailAddPackageSurchargePriceTotal(effectDetail);
                // Fixed mode uses the promotion price plus the package surcharges. Discount mode
                // uses PrimeSalePrice × promotionpercent / 100. Example: prime 20 at 85% gives
                // 17.00; a fixed 15 with 2 of surcharges gives 17.
                decimal promotionPrice = posDietPromotionSpecial.promotionType != (int)ReduceType.Discount ? Convert.ToDecimal(posDietPromotionSpecial.promotionprice) + packagePirce : Math.Round(effectDetail.PrimeSalePrice * (posDietPromotionSpecial.promotionpercent ?? 0) / 100, 2, MidpointRounding.AwayFromZero);
                if (retailProdInfos.Count > 0)
                {
                    decimal limitQuantity = 0;
                    bool goodslimitUsed = false;
                    bool IslimitPromotionChecked = true;
                    // The order limit applies when the body flag is set and orderLimitQuantity is
                    // positive. Member limits apply only for a member, through either the member
                    // flag with orderLimitQuantity or the member-day flag with
                    // memberDayLimitQuantity.
                    bool isOrderLimit = (effectDetail.PromotionInfo.Body.orderLimit && posDietPromotionSpecial.orderLimitQuantity > 0);
                    bool isMemberLimit = isVip && ((effectDetail.PromotionInfo.Body.memberLimit && posDietPromotionSpecial.orderLimitQuantity > 0) || (effectDetail.PromotionInfo.Body.memberDayLimit && posDietPromotionSpecial.memberDayLimitQuantity > 0));
                    GoodsPromotionLimit goodsPromotionLimit = null;
                    // Limits are enforced only when islimitPromotion is set and Mstep is not "退货".
                    if (islimitPromotion && CurrUserLogin.Mstep != "退货"&& (isOrderLimit || isMemberLimit))
                    {
                        List<RetailProdInfo> effectDetailList = retailProdInfos.FindAll(x => x.GoodsId == effectDetail.GoodsId && x.PromotionInfo!=null && x.PromotionInfo.PromotionId == effectDetail.PromotionInfo.PromotionId);
                        // If the limited promotion would save no more than the lines already save,
                        // every line of this goods and promotion loses the promotion and the
                        // method stops.
                        goodslimitUsed = ChecklimitPromotion(isOrderLimit, isMemberLimit, promotionPrice, effectDetail, posDietPromotionSpecial, effectDetailList, orgGoodsPromotionLimits);
                        if (goodslimitUsed)
                        {
                            //可参与限次促销的数量=促销限次-（明细序号前的数量小于促销限次的数量）

                            int currlastIndex = retailProdInfos.IndexOf(effectDetail);
                            // Quantity of the same goods and promotion on lines before this one.
                            // Example: order limit 3, earlier lines hold 2 and this line holds 4,
                            // so effectQuantity is 1 and only one unit gets the price.
                            var countQuantity = retailProdInfos.Take(currlastIndex).ToList().FindAll(x => x.GoodsId == effectDetail.GoodsId && x.PromotionInfo != null && x.PromotionInfo.PromotionId == effectDetail.PromotionInfo.PromotionId).Sum(p => p.Quantity);
                            if (isMemberLimit)
                            {
                                if (goodsPromotionLimits != null && goodsPromotionLimits.Count > 0)
                                {

                                    // With a member record, the order flag is turned off, but the
                                    // record's own orderLimit still caps the units. With no
                                    // record, limitQuantity stays 0 and the line falls through to
                                    // full-quantity pricing below.
                                    goodsPromotionLimit = goodsPromotionLimits.FindAll(x => x.goodsId == effectDetail.GoodsId && x.promotionId == effectDetail.PromotionInfo.PromotionId).FirstOrDefault();
                                    if (goodsPromotionLimit != null)
                                    {
                                        isOrderLimit = false;

                                        if (GetGoodslimitQuantity(effectDetail, goodsPromotionLimit, ref limitQuantity))
                                        {
                                            if (goodsPromotionLimit.orderLimit.HasValue)
                                            {
                                                if (countQuantity >= goodsPromotionLimit.orderLimit.Value)
                                                {
                                                    IslimitPromotionChecked = false;
                                                }
                                                else
                                                {
                                                    decimal effectQuantity = goodsPromotionLimit.orderLimit.Value - countQuantity;
                                                    // Takes the smaller of the member quota and the
                                                    // order room, treating 0 as no quota yet. Example:
                                                    // member quota 5, order limit 3, earlier quantity 1
                                                    // gives min(5, 2) = 2.
                                                    limitQuantity = limitQuantity > 0 ? limitQuantity > effectQuantity ? effectQuantity : limitQuantity : effectQuantity;
                                                }
                                            }
                                            // Capped at the line quantity; a quota of 0 means the
                                            // whole line.
                                            limitQuantity = limitQuantity > 0 ? limitQuantity < effectDetail.Quantity ? limitQuantity : effectDetail.Quantity : effectDetail.Quantity;
                                        }
                                        else
                                        {
                                            IslimitPromotionChecked = false;
                                        }
                                    }
                                }
                            }
                            else if (isOrderLimit)
                            {

                                if (countQuantity >= posDietPromotionSpecial.orderLimitQuantity)
                                {
                                    IslimitPromotionChecked = false;
                                }
                                else
                                {
                                    decimal effectQuantity = posDietPromotionSpecial.orderLimitQuantity - countQuantity;
                                    limitQuantity = effectDetail.Quantity > effectQuantity ? effectQuantity : effectDetail.Quantity;
                                }
                            }
                            
                        }
                        else
                        {
                            foreach (RetailProdInfo item in effectDetailList)
                            {
                                ResetGoodsPromotion(item, goodslimitUsed);
                            }
                            return;
                        }
                    }
                    if (IslimitPromotionChecked)
                    {

                        // The line is changed only when the promotion price beats its current sale
                        // price. Otherwise it is left exactly as it was.
                        if (promotionPrice < effectDetail.SalePrice)
                        {
                            // Partial pricing: only limitQuantity units get the promotion, and
                            // that number is stored on the line.
                            if (((isOrderLimit || isMemberLimit) && limitQuantity > 0) && limitQuantity <= effectDetail.Quantity)
                            {
                                effectDetail.limitQuantity = limitQuantity;
                                decimal limitdiscountPrice = 0;
                                decimal limitsalePriceActual = 0;
                                GetlimitMljTotal(effectDetail, posDietPromotionSpecial, promotionPrice, limitQuantity, out limitdiscountPrice, out limitsalePriceActual);
                                effectDetail.MljTotal = limitdiscountPrice;
                                effectDetail.SalePriceActual = limitsalePriceActual;

                                if (isMemberLimit && goodsPromotionLimit != null)
                                {
                                    if (goodsPromotionLimit.memberLimit != null)
                                    {
                                        // Adding the used units to the shared member record means
                                        // the next line of the same goods sees less quota left
                                        // when RecalcPromotionAfterVip loops on.
                                        goodsPromotionLimit.memberTotal = goodsPromotionLimit.memberTotal + limitQuantity;
                                    }
                                    if (goodsPromotionLimit.memberDayLimit != null)
                                    {
                                        goodsPromotionLimit.dayTotal = goodsPromotionLimit.dayTotal + limitQuantity;
                                    }
                                }
                            }
                            else
                            {
                                if (posDietPromotionSpecial.promotionType == (int)ReduceType.Discount)
                                {
                                    effectDetail.MljTotal = Math.Round(PosCalculate.Barcode13WeightCodeDeal(effectDetail.PrimeSalePrice, effectDetail.Quantity, effectDetail.isWeightCode13, effectDetail.isAmountCode, effectDetail.Total) * ((100 - Convert.ToDecimal(posDietPromotionSpecial.promotionpercent)) / 100), 2, MidpointRounding.AwayFromZero);
                                    // Example: prime 20 at 85% gives 20 − round(20 × 15 / 100) =
                                    // 17.00 per unit.
                                    effectDetail.SalePriceActual = effectDetail.PrimeSalePrice - Math.Round(effectDetail.PrimeSalePrice * Convert.ToDecimal((DiscountRate - posDietPromotionSpecial.promotionpercent) / 100), 2, MidpointRounding.AwayFromZero);            //特价打折后商品相应打折金额
                                }
                                else
                                {
                                    // The fixed-price saving is the line amount at the prime price
                                    // minus the amount at the promotion price, both from
                                    // Barcode13WeightCodeDeal.
                                    effectDetail.MljTotal = PosCalculate.Barcode13WeightCodeDeal(effectDetail.PrimeSalePrice, effectDetail.Quantity, effectDetail.isWeightCode13, effectDetail.isAmountCode, effectDetail.Total) - PosCalculate.Barcode13WeightCodeDeal(promotionPrice, effectDetail.Quantity, effectDetail.isWeightCode13, effectDetail.isAmountCode, effectDetail.Total);
                                    effectDetail.SalePriceActual = promotionPrice;
                                }
                            }
                            // The member-price difference is cleared, so only the special-price
                            // saving counts on this line.
                            effectDetail.VipDscPrice = 0;
                            // Spec surcharges are added to the per-unit actual price.
                            decimal SpecialSalePrice = GetCurrRetailAddSpecPriceTotal(effectDetail);
                            if (SpecialSalePrice > 0)
                            {
                                effectDetail.SalePriceActual += SpecialSalePrice;
                            }
                            
                            // Total is kept at the prime-price amount plus flavour, and PreTotal
                            // copies it.
                            effectDetail.Total = Math.Round(PosCalculate.Barcode13WeightCodeDeal(effectDetail.PrimeSalePrice, effectDetail.Quantity, effectDetail.isWeightCode13, effectDetail.isAmountCode, effectDetail.Total) + effectDetail.flavor_price * effectDetail.Quantity, 2, MidpointRounding.AwayFromZero);
                            effectDetail.PreTotal = effectDetail.Total;
                        }
                    }
                    else 
                    {
                        // Reached when a limit is used up: the line goes back to its non-promotion
                        // price.
                        ResetGoodsPromotion(effectDetail, goodslimitUsed);
                    }

                }
            }
            catch (Exception err)
            {
                _log.Error("单品促销错误", err);
            }
        }


        /// <summary>
        /// Strips the promotion from a line and rebuilds its prices. With isOrderEffectuate,
        /// SalePrice first goes back to PrimeSalePrice. Free lines end with a zero Total and the
        /// whole prime amount in DscTotal.
        /// </summary>
        private void ResetGoodsPromotion(RetailProdInfo effectDetail,bool isOrderEffectuate = false)
        {
            effectDetail.PromotionInfo = new PromotionModel();
            effectDetail.MljTotal = 0;
            
            if (isOrderEffectuate)
            {
                effectDetail.SalePrice = effectDetail.PrimeSalePrice;
            }

            effectDetail.SalePriceActual = effectDetail.SalePrice;
            // The member saving is the prime amount minus the sale amount; free lines record none.
            effectDetail.VipDscPrice = effectDetail.IsFree ? 0 : (PosCalculate.Barcode13WeightCodeDeal(effectDetail.PrimeSalePrice, effectDetail.Quantity, effectDetail.isWeightCode13, effectDetail.isAmountCode, effectDetail.Total) - PosCalculate.Barcode13WeightCodeDeal(effectDetail.SalePrice, effectDetail.Quantity, effectDetail.isWeightCode13, effectDetail.isAmountCode, effectDetail.Total));
            decimal SpecialSalePrice = GetCurrRetailAddSpecPriceTotal(effectDetail);
            if (SpecialSalePrice > 0)
            {
                effectDetail.SalePriceActual += SpecialSalePrice;
            }
            // Total here is SalePrice × Quantity and does not include flavour.
            effectDetail.Total = Math.Round(effectDetail.SalePrice * effectDetail.Quantity, 2, MidpointRounding.AwayFromZero);
            
            if (effectDetail.IsFree)
            {
                effectDetail.DscTotal = PosCalculate.Barcode13WeightCodeDeal(effectDetail.PrimeSalePrice, effectDetail.Quantity, effectDetail.isWeightCode13, effectDetail.isAmountCode, effectDetail.Total);
                effectDetail.Total = 0;
            }
            // A manual rate below or above 100 is reapplied. Example: SalePriceActual 10, DscRate
            // 90, quantity 3 gives MljTotal 30 − 9.00 × 3 = 3.00.
            if (effectDetail.DscRate.CompareTo(100M) != 0)
            {
                effectDetail.DscRate = effectDetail.DscRate;

                effectDetail.MljTotal = Math.Round(effectDetail.SalePriceActual * effectDetail.Quantity - Math.Round(effectDetail.SalePriceActual * effectDetail.DscRate / 100, 2, MidpointRounding.AwayFromZero) * effectDetail.Quantity, 2, MidpointRounding.AwayFromZero);
                effectDetail.DscTotal = Math.Round(PosCalculate.Barcode13WeightCodeDeal(effectDetail.PrimeSalePrice, effectDetail.Quantity, effectDetail.isWeightCode13, effectDetail.isAmountCode, effectDetail.Total) - PosCalculate.Barcode13WeightCodeDeal(effectDetail.SalePriceActual, effectDetail.Quantity, effectDetail.isWeightCode13, effectDetail.isAmountCode, effectDetail.Total) - effectDetail.VipDscPrice, 2, MidpointRounding.AwayFromZero);

                // The actual unit price is whatever remains of the prime amount after DscTotal,
                // MljTotal and VipDscPrice, divided by quantity. It is set to 0 when quantity is
                // 0, which avoids dividing by zero.
                effectDetail.SalePriceActual = effectDetail.Quantity == 0 ? 0 : Math.Round((PosCalculate.Barcode13WeightCodeDeal(effectDetail.PrimeSalePrice, effectDetail.Quantity, effectDetail.isWeightCode13, effectDetail.isAmountCode, effectDetail.Total) - effectDetail.DscTotal - effectDetail.MljTotal - effectDetail.VipDscPrice) / effectDetail.Quantity, 2, MidpointRounding.AwayFromZero);
            }
        }


        /// <summary>
        /// Returns true only when the saving on the allowed limited units is strictly greater than
        /// the saving the lines already have at their current SalePrice. Returning false makes
        /// DoSpecialGoods reset them.
        /// </summary>
        private bool ChecklimitPromotion(bool isOrderLimit, bool isMemberLimit, decimal promotionPrice, RetailProdInfo effectDetail, PosDietPromotionSpecial posDietPromotionSpecial, List<RetailProdInfo> effectDetailList, List<GoodsPromotionLimit> goodsPromotionLimits)
        {
            // Total quantity of every line of this goods and promotion. The allowed units are
            // capped at this.
            decimal countquantity = effectDetailList.Sum(p => p.Quantity);
            decimal limitQuantity = 0;
            if (isMemberLimit)
            {
                if (goodsPromotionLimits != null && goodsPromotionLimits.Count > 0)
                {
                    GoodsPromotionLimit goodsPromotionLimit = goodsPromotionLimits.FindAll(x => x.goodsId == effectDetail.GoodsId && x.promotionId == effectDetail.PromotionInfo.PromotionId).FirstOrDefault();
                    if (goodsPromotionLimit != null)
                    {
                        // An exhausted member or day quota returns false at once. With no matching
                        // record, limitQuantity stays 0.
                        if (GetGoodslimitQuantity(effectDetail, goodsPromotionLimit, ref limitQuantity))
                        {
                            if (goodsPromotionLimit.orderLimit.HasValue)
                            {
                                decimal checkountquantity = countquantity >= goodsPromotionLimit.orderLimit.Value ? goodsPromotionLimit.orderLimit.Value : countquantity;
                                // Example: quota 4, record order limit 3, pooled quantity 5 gives
                                // min(3, 5) = 3, then min(4, 3) = 3.
                                limitQuantity = limitQuantity > 0 ? limitQuantity > checkountquantity ? checkountquantity : limitQuantity : checkountquantity;
                            }
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
            }
            else if (isOrderLimit)
            {
                // Example: pooled quantity 5 and order limit 3 give 3 units; pooled quantity 2
                // gives 2.
                limitQuantity = countquantity >= posDietPromotionSpecial.orderLimitQuantity ? posDietPromotionSpecial.orderLimitQuantity : countquantity;
            }
            decimal limitPromotionPriceActual = 0;
            if (posDietPromotionSpecial.promotionType == (int)ReduceType.Discount)
            {
                limitPromotionPriceActual = Math.Round(PosCalculate.Barcode13WeightCodeDeal(effectDetail.PrimeSalePrice, limitQuantity, effectDetail.isWeightCode13, effectDetail.isAmountCode, effectDetail.Total) * ((100 - Convert.ToDecimal(posDietPromotionSpecial.promotionpercent)) / 100), 2, MidpointRounding.AwayFromZero);
            }
            else
            {
                limitPromotionPriceActual = PosCalculate.Barcode13WeightCodeDeal(effectDetail.PrimeSalePrice, limitQuantity, effectDetail.isWeightCode13, effectDetail.isAmountCode, effectDetail.Total) - PosCalculate.Barcode13WeightCodeDeal(promotionPrice, limitQuantity, effectDetail.isWeightCode13, effectDetail.isAmountCode, effectDetail.Total);
            }
            // The saving the lines already have: the prime-price amount minus the sale-price
            // amount over the pooled quantity.
            decimal oldPrice = PosCalculate.Barcode13WeightCodeDeal(effectDetail.PrimeSalePrice, countquantity, effectDetail.isWeightCode13, effectDetail.isAmountCode, effectDetail.Total) - PosCalculate.Barcode13WeightCodeDeal(effectDetail.SalePrice, countquantity, effectDetail.isWeightCode13, effectDetail.isAmountCode, effectDetail.Total);
            if (limitPromotionPriceActual <= oldPrice)
            {
                return false;
            }
            return true;
        }


        /// <summary>
        /// Gives the saving and actual unit price for a line where only limitQuantity units get the
        /// special price. In discount mode the saving is (100 − promotionpercent)% of those units'
        /// prime amount. In fixed mode it is the prime amount minus the promotion-price amount.
        /// </summary>
        private void GetlimitMljTotal(RetailProdInfo effectDetail, PosDietPromotionSpecial posDietPromotionSpecial, decimal promotionPrice, decimal limitQuantity, out decimal limitMljTotal, out decimal salePriceActual)
        {
           
            if (posDietPromotionSpecial.promotionType == (int)ReduceType.Discount)
            {
                limitMljTotal = Math.Round(PosCalculate.Barcode13WeightCodeDeal(effectDetail.PrimeSalePrice, limitQuantity, effectDetail.isWeightCode13, effectDetail.isAmountCode, effectDetail.Total) * ((100 - Convert.ToDecimal(posDietPromotionSpecial.promotionpercent)) / 100), 2, MidpointRounding.AwayFromZero);
                // Example: prime 20 at 85% gives 20 − 3.00 = 17.00.
                salePriceActual = effectDetail.PrimeSalePrice - Math.Round(effectDetail.PrimeSalePrice * (100 - Convert.ToDecimal(posDietPromotionSpecial.promotionpercent)) / 100, 2, MidpointRounding.AwayFromZero);
            }
            else
            {
                limitMljTotal = PosCalculate.Barcode13WeightCodeDeal(effectDetail.PrimeSalePrice, limitQuantity, effectDetail.isWeightCode13, effectDetail.isAmountCode, effectDetail.Total) - PosCalculate.Barcode13WeightCodeDeal(promotionPrice, limitQuantity, effectDetail.isWeightCode13, effectDetail.isAmountCode, effectDetail.Total);
                salePriceActual = promotionPrice;
            }
          
        }



        /// <summary>
        /// Works out how many units the member may still buy at the promotion, from the overall and
        /// daily quotas. It returns false if either quota is used up. A quota left null is ignored,
        /// and the result 0 (with true) means no cap.
        /// </summary>
        private bool GetGoodslimitQuantity(RetailProdInfo effectDetail, GoodsPromotionLimit goodsPromotionLimit, ref decimal limitQuantity)
        {
            limitQuantity = 0;
            if (goodsPromotionLimit.memberLimit != null)
            {
                if (goodsPromotionLimit.memberTotal.GetValueOrDefault() >= goodsPromotionLimit.memberLimit.GetValueOrDefault())
                {
                    return false;
                }
                else
                {
                    // Example: memberLimit 10 with memberTotal 7 leaves 3.
                    limitQuantity = goodsPromotionLimit.memberLimit.GetValueOrDefault() - goodsPromotionLimit.memberTotal.GetValueOrDefault();
                }
            }
            if (goodsPromotionLimit.memberDayLimit != null)
            {
                if (goodsPromotionLimit.dayTotal.GetValueOrDefault() >= goodsPromotionLimit.memberDayLimit.GetValueOrDefault())
                {
                    return false;
                }
                else
                {
                    decimal effectQuantity = goodsPromotionLimit.memberDayLimit.GetValueOrDefault() - goodsPromotionLimit.dayTotal.GetValueOrDefault();
                    // Example: 3 left overall and dayLimit 5 with dayTotal 4 gives min(3, 1) = 1.
                    limitQuantity = limitQuantity > 0 ? limitQuantity > effectQuantity ? effectQuantity : limitQuantity : effectQuantity;
                }
            }
            return true;
        }




        /// <summary>
        /// 满减促销算法
        /// </summary>
        /// <param name="retailProdInfos"></param>
        private void DoCashBack(RetailProdInfo firstOrDefault, List<RetailProdInfo> list)
        {
            if (firstOrDefault == null)
            {
                return;
            }

            List<RetailProdInfo> effectGoodsList = list.FindAll(p => !p.IsPackageRetail && p.IsCanPromotion && p.GoodsId == firstOrDefault.GoodsId && p.PromotionInfo.IsExistDetail && !p.IsDel);
            if (effectGoodsList.Count == 0)
            {
                return;
            }
            // The detail in effect at 0 gives the threshold (satisfy) and the reduction.
            PosDietPromotionSatisfyReduce reduceDetail = firstOrDefault.PromotionInfo.GetEffectiveDetail<PosDietPromotionSatisfyReduce>(0);
            // The first line's SalePrice is used as the unit price when the actual price of every
            // line is recomputed.
            decimal enableAmount = firstOrDefault.SalePrice;
            decimal totalPrice = effectGoodsList.Sum(p => p.SalePrice * p.Quantity);
            // The threshold must be positive and must be reached by the summed SalePrice ×
            // quantity.
            if (totalPrice >= reduceDetail.satisfy && reduceDetail.satisfy > 0)
            {
                effectGoodsList.ForEach(p => { p.isCanProm = true; });
                decimal discountAmount = 0;
                if (reduceDetail.satisfy > 0 && firstOrDefault.PromotionInfo.Body != null)
                {
                    switch (firstOrDefault.PromotionInfo.Body.effectrule)
                    {
                    case (int)PromotionEffectRule.ManyMany://满N件减M元:(满N件减M, M表示N件可以抵扣金额)
                        discountAmount = Convert.ToDecimal(reduceDetail.reduction);
                        break;
                    case (int)PromotionEffectRule.NFold://满N元减M元:(满N元减M，M表示N元可以抵扣金额)
                        // Repeated mode multiplies the reduction by the number of whole thresholds
                        // reached. Example: total 250, threshold 100, reduction 20 gives 2 × 20 =
                        // 40.
                        discountAmount = (int)(totalPrice / reduceDetail.satisfy.Value) * reduceDetail.reduction.Value;
                        discountAmount = Math.Round(discountAmount, 2, MidpointRounding.AwayFromZero);
                        break;
                    default:
                        break;
                    }
                }
                decimal tDsicountAmount = effectGoodsList.Sum(x=> x.SalePrice * x.Quantity);
                foreach (RetailProdInfo item in effectGoodsList)
                {
                    decimal currQuantity = item.Quantity;
                    if (currQuantity != 0 && discountAmount != 0)
                    {
                        // Example: lines worth 60 and 40 with a reduction of 15 get 9.00 and 6.00.
                        item.MljTotal = (item.SalePrice * currQuantity / tDsicountAmount * discountAmount).DecRound(2);
                        // Example: quantity 2, unit price 30, DscRate 100, MljTotal 9 and no
                        // flavour give (60 − 9) / 2 = 25.50.
                        item.SalePriceActual = ((currQuantity * enableAmount * item.DscRate / 100 - item.MljTotal + (item.flavor_price * currQuantity)) / currQuantity);
                        item.Total = Math.Round(item.SalePrice * currQuantity + (item.flavor_price * currQuantity), 2, MidpointRounding.AwayFromZero);
                    }
                }
                decimal quantityReduce = effectGoodsList.Sum(x => x.MljTotal);
                if (quantityReduce != discountAmount)
                {
                    decimal diffPrice = quantityReduce - discountAmount;
                    // The rounding gap goes to the last line in list order, and its actual price
                    // is then recomputed from Total minus MljTotal.
                    var execModel = effectGoodsList.LastOrDefault();
                    execModel.MljTotal -= diffPrice;

                    if (execModel.Quantity != 0)
                    {
                        //进入满减算法后的商品按单品折扣计以及实际成交价格
                        execModel.SalePriceActual = ((execModel.Total - execModel.MljTotal) / execModel.Quantity);
                    }
                }
            }
            else
            {
                // Below the threshold, only lines that hold a positive reduction are cleared and
                // repriced, and they are marked as not eligible.
                foreach (RetailProdInfo gp in effectGoodsList)
                {
                    if (gp.MljTotal > 0)
                    {
                        gp.isCanProm = false;
                        decimal currQuantity = gp.Quantity;

                        gp.MljTotal = 0;
                        if (currQuantity != 0)
                        {
                            gp.SalePriceActual = ((currQuantity * enableAmount * gp.DscRate / 100 - gp.MljTotal + (gp.flavor_price * currQuantity)) / currQuantity);
                            gp.Total = Math.Round(gp.SalePrice * currQuantity + (gp.flavor_price * currQuantity), 2, MidpointRounding.AwayFromZero);
                        }

                    }
                }
            }
        }


        /// <summary>
        /// 买赠促销算法
        /// </summary>
        /// <param name="retailProdInfos"></param>
        private void DoBuyGift(RetailProdInfo lastOrDefault, List<RetailProdInfo> retailProdInfos, List<RetailProdInfo> batchRetailProdInfo = null,bool isJieZhangForm =false)
        {
            // Nothing is done while the checkout form is open.
            if (isJieZhangForm)
            {
                return;
            }
            if (lastOrDefault == null)
            {
                return;
            }
            List<RetailProdInfo> effectGoodsList = new List<RetailProdInfo>();
            // A batch list is used when the caller provides one, and it has no Status filter.
            // Otherwise only status-0 lines of the sale count.
            if (batchRetailProdInfo != null)
            {
                effectGoodsList = batchRetailProdInfo.FindAll(x => !x.IsDel && !x.IsRefund);
            }
            else
            {
                effectGoodsList = retailProdInfos.FindAll(x => !x.IsDel && x.Status == 0 && !x.IsRefund);
            }


            // The same weighed-barcode exclusions as in DoPromotion, so gift counting uses the
            // same pool.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.isAmountCode)
            {
                effectGoodsList = effectGoodsList.FindAll(c => !(c.isTiWeight && c.BarCode.Length == 13));
            }

            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ScaleTotalType == 0)
            {
                effectGoodsList = effectGoodsList.FindAll(c => !(c.isTiWeight && c.BarCode.Length == 18));
            }
            else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ScaleTotalType == 2)
            {
                effectGoodsList = effectGoodsList.FindAll(c => !(c.isTiWeight && c.BarCode.Length == 18 && c.IsAllowChangePrice));
            }
            PosDietPromotionBuyGive giftRelation = lastOrDefault.PromotionInfo.GetEffectiveDetail<PosDietPromotionBuyGive>(0);

            if (giftRelation != null)
            {
                // Gifts due = whole buy groups × gift count. Example: buy 3 get 1 with 7 units
                // bought gives (int)(7 / 3) × 1 = 2 gifts.
                decimal givePackNum = (int)(effectGoodsList.Where(x => x.IsCanPromotion && x.GoodsId == lastOrDefault.GoodsId && x.PromotionInfo.IsExistDetail).Sum(x => x.Quantity) / giftRelation.buynum.Value) * giftRelation.givenum.Value;  //组数（能赠送礼品的次数）= 赠送数量
                // Existing gift lines are found by their free flag, the goods they were given for,
                // and the gift goods id. Their summed quantity is what has already been given.
                var giftGoods = effectGoodsList.Where(x => x.IsFree && x.FreeGoodsId == lastOrDefault.GoodsId && (x.GoodsId == giftRelation.givegoodsid));
                decimal giftSum = giftGoods.Sum(x => x.Quantity);                //商品从pos_t_trade_detail中获得赠品数量；根据原商品ID、赠送商品ID以及原商品的localid查询赠品已赠数量=GiftGoods
                RetailProdInfo pruductGift = giftGoods.FirstOrDefault(x => x.Status == 0);
                decimal execCount = 0;
                execCount = giftSum;
                if (pruductGift != null)
                {
                    // When no buy group is complete any more, the active gift line is removed.
                    // Below it still gets surplus = −given, which also releases its stock lock.
                    if (givePackNum == 0)
                    {
                        retailProdInfos.Remove(pruductGift);
                    }
                }
                else
                {
                    // With no active gift line, a new one is built only if more gifts are due than
                    // have already been given.
                    decimal execGift = (givePackNum - execCount);
                    if (execGift > 0)
                    {
                        pruductGift = GetGiftDetail(lastOrDefault.GoodsId, giftRelation.givegoodsid.Value, lastOrDefault.RetailLocalId);
                        if (pruductGift != null)
                        {
                            pruductGift.ParentRetailLocalId = lastOrDefault.RetailLocalId;
                            pruductGift.DetailLocalCode = Guid.NewGuid().ToString();
                            // The gift is ordered after the current last line, and its package
                            // child lines follow it by index.
                            pruductGift.RecOrder = retailProdInfos.LastOrDefault().RecOrder + 1;
                            pruductGift.PromotionInfo = lastOrDefault.PromotionInfo;
                            pruductGift.FreeReasonString = "买赠促销";
                            retailProdInfos.Add(pruductGift);
                            AddPackageDetails(retailProdInfos, pruductGift, execGift);
                        }
                    }
                }
                if (pruductGift != null)
                {
                    // Example: 2 due and 1 already given adds 1 to the gift. A new gift starts at
                    // quantity 0, so it grows to exactly the number due.
                    decimal surplus = givePackNum - execCount;
                    UpdateSellClear(retailProdInfos, pruductGift, surplus);
                    if (givePackNum > 0)
                    {
                        // A gift is charged only its flavour, and its whole prime amount is
                        // recorded as DscTotal.
                        pruductGift.Total = pruductGift.flavor_price * pruductGift.Quantity;
                        pruductGift.DscTotal = PosCalculate.Barcode13WeightCodeDeal(pruductGift.PrimeSalePrice, pruductGift.Quantity, pruductGift.isWeightCode13, pruductGift.isAmountCode, pruductGift.Total);

                    }
                }
            }
        }

        /// <summary>
        /// 整单促销
        /// </summary>
        public void DoWhole(List<RetailProdInfo> list, bool isVip, PosMemberGrade vipType)
        {
            list.ForEach(x=> {
                x.DscZhengDan = 0;
                x.ZhengDanPromotionId = 0;
                
            });
            // Eligible lines are flagged for whole-order promotion, are not package children, and
            // do not have goods code "00000000".
            List<RetailProdInfo> canPromotionList = list.FindAll(x => x.IsCanWholePromotion && !x.IsPackageRetail && x.GoodsCode != "00000000");
            if (canPromotionList != null && canPromotionList.Count > 0)
            {
                // The list is passed by ref, so the promotion lookup can replace it with the lines
                // it actually covers.
                PromotionModel promotionModel = CurrUserLogin.CurrReadAllOpt.TradePromotion.GetEffectiveWholePromotion(isVip, vipType, ref canPromotionList);
                if (promotionModel.Body != null)
                {
                    PromotionReduceType wholePromotionReduceType = (PromotionReduceType)promotionModel.GetReduceType<PosDietPromotionTotalReduce>();
                    decimal currTotal = GetWholePromotionTotal(canPromotionList);
                    // The detail is chosen by the net amount left after line and quantity
                    // discounts.
                    PosDietPromotionTotalReduce promotionDetail = promotionModel.GetEffectiveDetail<PosDietPromotionTotalReduce>(currTotal);
                    if (promotionDetail != null)
                    {
                        switch (wholePromotionReduceType)
                        {
                        case PromotionReduceType.FixedAmount:
                            DoWholeFixedAmount(canPromotionList, promotionDetail, promotionModel.Body.effectrule, currTotal);
                            break;
                        case PromotionReduceType.Discount:
                            DoWholeDiscount(canPromotionList, promotionDetail);
                            break;
                        default:
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gives every eligible line the same percentage off its net amount. Example: net 45 at
        /// discount 90 gives 45 × 0.10 = 4.50. Each line is rounded on its own, with no gap
        /// correction.
        /// </summary>
        private void DoWholeDiscount(List<RetailProdInfo> canPromotionList, PosDietPromotionTotalReduce promotionDetail)
        {
            canPromotionList.ForEach(x =>
            {
                x.DscZhengDan = Math.Round((x.Total - x.MljTotal - x.DscQuantity - (x.flavor_price * x.Quantity)) * (1M - promotionDetail.discount.Value / 100M), 2, MidpointRounding.AwayFromZero);
                x.ZhengDanPromotionId = promotionDetail.dietpromotionid.Value;
            });
        }

        /// <summary>
        /// Spreads a fixed whole-order reduction over the eligible lines in proportion to their net
        /// amounts. It returns without changes when the net total or the reduction is not positive,
        /// which also keeps currTotal from being a zero divisor.
        /// </summary>
        private void DoWholeFixedAmount(List<RetailProdInfo> promotionList, PosDietPromotionTotalReduce promotionDetail, int effectRule, decimal currTotal)
        {
            if (promotionDetail == null || currTotal <= 0 || promotionDetail.reduction.Value <= 0)
            {
                return;
            }
            decimal promotionAmount = 0;
            switch (effectRule)
            {
            case (int)PromotionEffectRule.ManyMany:
                promotionAmount = promotionDetail.reduction.Value;
                break;
            case (int)PromotionEffectRule.NFold:
                // Repeated mode counts whole thresholds reached. Example: net 250 with threshold
                // 100 and reduction 20 gives 2 × 20 = 40.
                decimal count = Math.Floor(currTotal / promotionDetail.satisfy.Value);
                promotionAmount = count * promotionDetail.reduction.Value;
                break;
            default:
                break;
            }
            if (promotionAmount > 0)
            {
                // The reduction never exceeds the net total, so the shares cannot push the order
                // below zero.
                if (promotionAmount > currTotal)
                {
                    promotionAmount = currTotal;
                }
                promotionList.ForEach(x=> {
                    decimal price = (x.Total - x.MljTotal - x.DscQuantity - (x.flavor_price * x.Quantity)) / currTotal;
                    x.DscZhengDan = (price * promotionAmount).DecRound(2);
                    x.ZhengDanPromotionId = promotionDetail.dietpromotionid.Value;
                });

                decimal dscZhengDanAmount = promotionList.Sum(x => x.DscZhengDan);
                if (dscZhengDanAmount != promotionAmount)
                {
                    decimal diffPrice = dscZhengDanAmount - promotionAmount;//差额部分算到金额最大的商品削掉
                    // The rounding gap goes to the line with the largest Total (not the largest
                    // net amount). Example: 10 over three equal nets gives 3.33 each, and that
                    // line ends at 3.34.
                    RetailProdInfo last = promotionList.OrderByDescending(x => x.Total).FirstOrDefault();
                    if (last != null)
                    {
                        last.DscZhengDan = last.DscZhengDan - diffPrice;
                    }
                }
            }
        }

        /// <summary>
        /// Net amount of a line = Total − MljTotal − DscQuantity − flavour × quantity. Example:
        /// Total 52, flavour 1 × 2, MljTotal 5, DscQuantity 3 gives 42.
        /// </summary>
        private decimal GetWholePromotionTotal(List<RetailProdInfo> promotionList)
        {
            return promotionList.Sum(x => x.Total - x.MljTotal - x.DscQuantity - (x.flavor_price * x.Quantity));
        }


        /// <summary>
        /// 获取零售商品规格加价总金额
        /// </summary>
        /// <param name="retail"></param>
        /// <returns></returns>
        private decimal GetCurrRetailAddSpecPriceTotal(RetailProdInfo Retail)
        {
            decimal retMoney = 0;
            if (Retail.GoodsSpecs != null && Retail.GoodsSpecs.Count != 0)
            {
                retMoney = Retail.GoodsSpecs.Where(x => x.price.HasValue).Sum(x => x.price.Value);
            }
            return retMoney;
        }

        /// <summary>
        /// 获取商品关联的类型加价总金额
        /// </summary>
        /// <param name="Retail"></param>
        /// <returns></returns>
        private decimal GetCurrRetailAddPackageSurchargePriceTotal(RetailProdInfo Retail)
        {
            decimal retMonry = 0;
            if (Retail != null && Retail.IsPackage && Retail.GoodTemps != null && Retail.GoodTemps.Count != 0)
            {
                retMonry = Retail.GoodTemps.Sum(x => x.AddPrice);
            }
            return retMonry;
        }


        /// <summary>
        /// Builds a gift line from the gift goods template, marked free, fixed in price and
        /// quantity, not deletable and flagged as a promotion gift, along with all its package
        /// child templates. Returns null when the template is missing. The line starts at quantity
        /// 0 and total 0, and DoBuyGift then sets its quantity through UpdateSellClear.
        /// </summary>
        public RetailProdInfo GetGiftDetail(int goodsId, int givegoodsid, string parentLocalId)
        {
            GoodTemp itemGift = _tradeProdBc.GetGoodTemp(givegoodsid);
            if (itemGift == null)
                return null;
            if (itemGift != null && itemGift.IsPackage)
            {

                itemGift.ParterRetailLocalId = parentLocalId;
            }
            itemGift.IsFree = true;
            itemGift.FreeGoodsId = goodsId;
            itemGift.IsPriceOpen = false;
            itemGift.IsQtyOpen = false;
            itemGift.IsCanDel = false;
            itemGift.IsCanGive = false;
            itemGift.IsPromotionGift = true;
            if (!string.IsNullOrEmpty(itemGift.StandardName))
            {
                // When the template has a standard name, it is appended to the product name with a
                // hyphen.
                itemGift.ProdName = itemGift.ProdName + "-" + itemGift.StandardName;
            }
            foreach (var gd in itemGift.GoodTempsList)
            {
                gd.ParterRetailLocalId = parentLocalId;
                gd.IsFree = true;
                gd.FreeGoodsId = goodsId;
                gd.IsPriceOpen = false;
                gd.IsQtyOpen = false;
                gd.IsCanDel = false;
                gd.IsCanGive = false;
                gd.IsPromotionGift = true;
            }
            return new RetailProdInfo(itemGift) { IsFree = true, SalePriceActual = 0, Quantity = 0, Total = 0, DscRate = 100 };

        }



        /// <summary>
        /// Adds one zero-priced package child line for each template of the gift. Each child shares
        /// the gift's RetailLocalId and DetailLocalCode, so UpdateSellClear can find it and rescale
        /// it later.
        /// </summary>
        private void AddPackageDetails(List<RetailProdInfo> retailProdInfos, RetailProdInfo giftDetail, decimal giftPackQuantity)
        {
            if (giftDetail.GoodTemps != null && giftDetail.GoodTemps.Count > 0)
            {
                foreach (var tempGd in giftDetail.GoodTemps)
                {
                    // Each child gets a new correlation id, and that id is copied onto the
                    // template too.
                    tempGd.corrRetailLocalId = Guid.NewGuid().ToString();
                    RetailProdInfo retailProdInfo = new RetailProdInfo(tempGd) { AddPrice = tempGd.AddPrice, DetailOldId = giftDetail.DetailId, IsPackageRetail = true };
                    // A child with no parent of its own is parented to the gift, and the template
                    // is given the same parent.
                    if (retailProdInfo.ParentRetailLocalId == null)
                    {
                        retailProdInfo.ParentRetailLocalId = giftDetail.RetailLocalId;

                        tempGd.ParterRetailLocalId = retailProdInfo.ParentRetailLocalId;

                    }
                    retailProdInfo.corrRetailLocalId = tempGd.corrRetailLocalId;
                    retailProdInfo.SalePrice = 0;
                    retailProdInfo.SalePriceActual = 0;
                    retailProdInfo.DscTotal = 0;
                    retailProdInfo.Total = 0;
                    retailProdInfo.PrimeSalePrice = 0;
                    retailProdInfo.PreTotal = 0;
                    retailProdInfo.RetailLocalId = giftDetail.RetailLocalId;
                    retailProdInfo.PreDscTotal = 0;
                    retailProdInfo.Vip1Price = 0;
                    retailProdInfo.Vip2Price = 0;
                    retailProdInfo.Vip3Price = 0;
                    retailProdInfo.Vip4Price = 0;
                    retailProdInfo.Vip5Price = 0;
                    retailProdInfo.VipDscPrice = 0;
                    retailProdInfo.HandDscTotal = 0;
                    // Example: a template quantity of 2 for 3 gifts gives a child quantity of 6.
                    retailProdInfo.Quantity = retailProdInfo.Quantity * giftPackQuantity;
                    if (tempGd.IsFree && giftDetail.PromotionInfo.PromotionType == (int)PromotionType.BuyGift)
                        retailProdInfo.FreeReasonString = "促销活动";
                    retailProdInfo.MljTotal = 0;
                    retailProdInfo.DetailLocalCode = giftDetail.DetailLocalCode;
                    // Children follow the gift's RecOrder by their index: gift 10 gives children
                    // 11, 12 and so on.
                    retailProdInfo.RecOrder = giftDetail.RecOrder + giftDetail.GoodTemps.IndexOf(tempGd) + 1;
                    retailProdInfos.Add(retailProdInfo);


                }
            }
        }

        /// <summary>
        /// Changes a line's quantity by changeQuantity and scales its package children to match. It
        /// also moves today's stock lock by the same amount and reports the new remaining stock
        /// through the callback.
        /// </summary>
        private void UpdateSellClear(List<RetailProdInfo> retailProdInfos, RetailProdInfo detail, decimal changeQuantity)
        {
            var oldQuantity = detail.Quantity;
            detail.Quantity = detail.Quantity + changeQuantity;
            if (detail.GoodTemps != null && detail.GoodTemps.Count > 0)
            {
                var packages = retailProdInfos.FindAll(p => p.RetailLocalId == detail.RetailLocalId && p.ParentRetailLocalId == detail.ParentRetailLocalId && p.IsPackageRetail).ToList();
                // Children are scaled only when the old quantity was positive, which avoids
                // dividing by zero. Example: child 2 under gift 1, gift becomes 3, child becomes
                // 6. A new gift at 0 keeps the child quantities AddPackageDetails already set.
                if (packages.Count > 0 && oldQuantity > 0)
                {
                    foreach (var gp in packages)
                    {
                        gp.Quantity = (gp.Quantity / oldQuantity) * detail.Quantity;
                    }
                }
            }

            //更新沽清数量
            PosStackSell posStackSell = CurrUserLogin.CurrReadAllOpt.PosStackList.LastOrDefault(p => p.goodsid == detail.GoodsId);
            if (posStackSell != null)
            {
                // The lock moves only while stock remains. Otherwise a warning is shown and the
                // lock is left as it is, but the callback still reports the current remaining
                // amount.
                if (posStackSell.quantity - posStackSell.lockquantity > 0)
                {
                    posStackSell.lockquantity += changeQuantity;
                }
                else
                {
                    WindowsControl.ShowTextWindows(detail.GoodsName + "沽清数量已不足，请及时查看");
                }
                UpdateBtnGoods(posStackSell.goodsid.ToString(), posStackSell.quantity - posStackSell.lockquantity);
            }
        }

        /// <summary>
        /// Calls the callback only when something has subscribed.
        /// </summary>
        private void UpdateBtnGoods(string goodsId, decimal quantity)
        {
            if (UpdateGoodsSellClear != null)
            {
                UpdateGoodsSellClear(goodsId, quantity);
            }
        }


        /// <summary>
        /// Recomputes all promotions after a member change. It can fetch promotion models and
        /// member limits again, then runs each line's own routine and its quantity promotion, and
        /// finally the whole-order promotion. Each routine's exceptions are logged per line, so one
        /// failure does not stop the loop.
        /// </summary>
        public void RecalcPromotionAfterVip(List<RetailProdInfo> retailProdInfos, bool vip, bool isNeedReGetPromotionModel = false, bool isPayOut = false,long vipId =0, bool islimitPromotion = false, bool isScanSync = false,PosMemberGrade vipType = null)
        {
            // Scan sync supplies the member grade; otherwise it comes from the current sale.
            PosMemberGrade cusvipType = isScanSync ? vipType : CurrUserLogin.CurrSaleTradeInfo.VipType;
            List<RetailProdInfo> batchRetailProdInfo = retailProdInfos.FindAll(x => !x.IsRefund && !x.IsDel && !x.IsPackageRetail);
            // Same barcode exclusions as DoPromotion, but here they tolerate a null barcode.
            batchRetailProdInfo = batchRetailProdInfo.FindAll(p =>
            {
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.isAmountCode && p.isTiWeight && p.BarCode != null && p.BarCode.Length == 13)
                {
                    return false;
                }
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ScaleTotalType == 0)
                {
                    if (p.isTiWeight && p.BarCode != null && p.BarCode.Length == 18)
                    {
                        return false;
                    }
                }
                else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ScaleTotalType == 2)
                {
                    if (p.isTiWeight && p.BarCode != null && p.BarCode.Length == 18 && p.IsAllowChangePrice)
                    {
                        return false;
                    }
                }
                return true;
            });

            foreach (RetailProdInfo item in batchRetailProdInfo)
            {
                // Promotion models are fetched again only for lines that are unchanged, not free
                // and have no JHTGCode.
                if (isNeedReGetPromotionModel && !item.IsChange && !item.IsFree && string.IsNullOrEmpty(item.JHTGCode))
                {
                    item.PromotionInfo = _tradeProdBc.CheckPromotion(item.GoodsId, vip, item.IsPackage, item.Isweigh == "1" && item.PriceType == "0",cusvipType);
                }
            }

            var goodsPromotionLimits = new List<GoodsPromotionLimit>();
            var orggoodsPromotionLimits = new List<GoodsPromotionLimit>();
            // Special-price lines whose promotion has a member or member-day limit. Limits are
            // requested only for a member with a positive id.
            var limitGoods = batchRetailProdInfo.FindAll(x => x.PromotionInfo != null && x.PromotionInfo.PromotionType == (int)PromotionType.Reduce && x.PromotionInfo.Body != null && (x.PromotionInfo.Body.memberLimit || x.PromotionInfo.Body.memberDayLimit));
            if (vip && vipId > 0 && limitGoods!=null && limitGoods.Count > 0)
            {
                List<SearchGoodsList> searchGoods = new List<SearchGoodsList>();
                // One request entry per goods and promotion pair, carrying the summed quantity of
                // its lines.
                foreach (var item in limitGoods.GroupBy(x=>new { x.GoodsId ,x.PromotionInfo.PromotionId }))
                {
                    SearchGoodsList tgoods = new SearchGoodsList()
                    {
                        goodsId =item.Key.GoodsId,
                        promotionId = item.Key.PromotionId,
                        quantity = limitGoods.FindAll(x => x.GoodsId == item.Key.GoodsId && x.PromotionInfo.PromotionId == item.Key.PromotionId).Sum(p => p.Quantity)
                    };
                    searchGoods.Add(tgoods);
                }
                goodsPromotionLimits = GetGoodsPromotionLimits(vipId, searchGoods);
                // The deep copy keeps the fetched totals unchanged while DoSpecialGoods adds used
                // units to the working list.
                orggoodsPromotionLimits = JsonUtil.DeepCopy(goodsPromotionLimits);
            }

            // The loop covers every active non-package line of the full list, not just the
            // filtered batch.
            foreach (RetailProdInfo item in retailProdInfos.Where(x => !x.IsRefund && !x.IsDel && !x.IsPackageRetail))
            {
                bool NotchangeSalePricce = false;
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.isAmountCode && item.isTiWeight && item.BarCode != null && item.BarCode.Length == 13)
                {
                    NotchangeSalePricce = true;
                }
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ScaleTotalType == 0)
                {
                    if (item.isTiWeight && item.BarCode != null && item.BarCode.Length == 18)
                    {
                        NotchangeSalePricce = true;
                    }
                }
                else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ScaleTotalType == 2)
                {
                    if (item.isTiWeight && item.BarCode != null && item.BarCode.Length == 18 && item.IsAllowChangePrice)
                    {
                        NotchangeSalePricce = true;
                    }
                }
                // Lines excluded by the barcode rules and changed lines get only the quantity
                // promotion, so their price-type promotions are left as they are.
                if (NotchangeSalePricce || item.IsChange)
                {
                    DoQuantity(item, retailProdInfos, cusvipType, isPayOut|| isScanSync, vip);
                    continue;
                }
                if (item.PromotionInfo.PromotionType == (int)PromotionType.Equal)
                {
                    try
                    {
                        // isPrompt is false, so recalculation never shows the buy-again dialog.
                        // The member flag is passed as MemberRecalculation.
                        DoParity(item, retailProdInfos, cusvipType, vip, isScanSync, false);
                    }
                    catch (Exception ex)
                    {
                        _log.Info("会员重算再买优惠错误：", ex);
                    }
                }
                else if ((int)PromotionType.Full == item.PromotionInfo.PromotionType)
                {
                    try
                    {
                        DoCashBack(item, retailProdInfos);
                    }
                    catch (Exception ex)
                    {
                        _log.Info("会员重算满减错误：", ex);
                    }
                }
                else if ((int)PromotionType.Reduce == item.PromotionInfo.PromotionType)
                {
                    try
                    {
                        // Free lines are never given a special price.
                        if (!item.IsFree)
                        {
                            DoSpecialGoods(item, retailProdInfos, vip, islimitPromotion,goodsPromotionLimits,orggoodsPromotionLimits);
                        }
                    }
                    catch (Exception ex)
                    {
                        _log.Info("会员重算单品促销错误：", ex);
                    }
                }
                // With isPayOut or scan sync, DoQuantity takes vip as the member flag instead of
                // reading the sale's member name.
                DoQuantity(item, retailProdInfos, cusvipType, isPayOut || isScanSync, vip);
            }
            // The whole-order stage runs once at the end, over the full list.
            DoWhole(retailProdInfos, vip, cusvipType);
        }

        /// <summary>
        /// Asks PosApi for the member's remaining limits for each goods and promotion pair. An
        /// empty list is returned unless isSuccess reads TRUE in any letter case and data.goodsList
        /// is present.
        /// </summary>
        private List<GoodsPromotionLimit> GetGoodsPromotionLimits(long vipId, List<SearchGoodsList> searchGoods)
        {
            List<GoodsPromotionLimit> retgoodsPromotionLimits = new List<GoodsPromotionLimit>();
            JObject taskResult = JsonUtil.JsonToJObject(PosApi.GetMemberGoodsPromotionLimit(vipId, searchGoods));
            if (taskResult != null && taskResult["isSuccess"] != null && taskResult["isSuccess"].ToString().ToUpper().Equals("TRUE"))
            {
                JObject Data = taskResult["data"] as JObject;
                if (Data != null && Data["goodsList"] != null)
                {
                    retgoodsPromotionLimits = JsonUtil.DeserializeJsonToList<GoodsPromotionLimit>(Data["goodsList"].ToString());
                }
            }
            return retgoodsPromotionLimits;
        }
    }
}
