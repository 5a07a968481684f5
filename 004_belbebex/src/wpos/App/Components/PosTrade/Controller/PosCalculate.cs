/*
 * Works out sale totals and discount aggregates for the current trade from its list of retail
 * product lines. It also runs two background threads that carry out queued post-save actions, one
 * for deletions and one for uploads. Each Enqueue method starts its worker on demand with a
 * double-checked lock, then adds the action to that worker's blocking queue. If the queue no
 * longer accepts items, the action runs on the caller's thread instead. CalTotal calls GetTotal
 * twice and writes every result into the shared CurrUserLogin.CurrSaleTradeInfo, so a call
 * overwrites the totals left by the previous one.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using log4net;
using belbebex.pos.extension;
using belbebex.wpos.App.Components.PosTrade.Info;

namespace belbebex.wpos.App.Components.PosTrade.Controller
{

    public static partial class PosCalculate
    {
        /// <summary>
        /// Worker that drains the deletion queue; it stays null until the first enqueue and is
        /// replaced if it is no longer alive.
        /// </summary>
        private static Thread _postSaveWorkerDel;

        /// <summary>
        /// Worker that drains the upload queue, with the same lifecycle as the deletion worker.
        /// </summary>
        private static Thread _postSaveWorkerUpload;

        private static void EnsurePostSaveDelWorkerStarted()
        {
            // Lock-free fast path for the usual case where the worker is already running.
            if (_postSaveWorkerDel != null && _postSaveWorkerDel.IsAlive) return;
            lock (_postSaveDelLock)
            {
                // Re-checked under the lock so that two callers who both saw no live thread start
                // only one worker.
                if (_postSaveWorkerDel != null && _postSaveWorkerDel.IsAlive) return;
                _postSaveWorkerDel = new Thread(() =>
                {
                    // Blocks while the queue is empty; the loop ends only once the queue is marked
                    // complete for adding.
                    foreach (var work in _postSaveQueueDel.GetConsumingEnumerable())
                    {
                        try
                        {
                            // A failing action is logged and swallowed so the worker survives and
                            // later queued actions still run.
                            work?.Invoke();
                        }
                        catch (Exception ex)
                        {
                            _log.Error("SaveSale 断电流水删除任务执行异常", ex);
                        }
                    }
                    // 不应正常退出；若 BlockingCollection 被 CompleteAdding 则会退出循环
                })
                {
                    // A background thread does not keep the process alive, so actions still queued
                    // at exit are not run.
                    IsBackground = true,
                    Name = "PosCalculate.PostSaveDel"
                };
                _postSaveWorkerDel.Start();
            }
        }

        private static void EnsurePostSaveUploadWorkerStarted()
        {
            if (_postSaveWorkerUpload != null && _postSaveWorkerUpload.IsAlive) return;
            lock (_postSaveUploadLock)
            {
                if (_postSaveWorkerUpload != null && _postSaveWorkerUpload.IsAlive) return;
                _postSaveWorkerUpload = new Thread(() =>
                {
                    // Consumes upload actions one at a time, in the order they were added, on this
                    // single thread.
                    foreach (var work in _postSaveQueueUpload.GetConsumingEnumerable())
                    {
                        try
                        {
                            work?.Invoke();
                        }
                        catch (Exception ex)
                        {
                            _log.Error("SaveSale 流水上传任务执行异常", ex);
                        }
                    }
                })
                {
                    IsBackground = true,
                    Name = "PosCalculate.PostSaveUpload"
                };
                _postSaveWorkerUpload.Start();
            }
        }

        private static void EnqueuePostSaveDel(Action work)
        {
            // A null action is dropped without starting the worker.
            if (work == null) return;
            try
            {
                EnsurePostSaveDelWorkerStarted();
                // Add throws InvalidOperationException once the queue is complete for adding; the
                // catch then runs the action inline.
                _postSaveQueueDel.Add(work);
            }
            catch (InvalidOperationException)
            {
                _log.Warn("PostSaveDel 队列已关闭，同步执行");
                // The inline fallback still logs and swallows errors, so the caller never sees the
                // action's exception.
                try { work(); } catch (Exception ex) { _log.Error("PostSaveDel 同步执行异常", ex); }
            }
        }

        private static void EnqueuePostSaveUpload(Action work)
        {
            if (work == null) return;
            try
            {
                EnsurePostSaveUploadWorkerStarted();
                // Upload actions run after earlier upload actions, but they have no ordering
                // relative to the deletion queue.
                _postSaveQueueUpload.Add(work);
            }
            catch (InvalidOperationException)
            {
                _log.Warn("PostSaveUpload 队列已关闭，同步执行");
                try { work(); } catch (Exception ex) { _log.Error("PostSaveUpload 同步执行异常", ex); }
            }
        }

        public static decimal GetTotal(List<RetailProdInfo> retailProdInfos, bool includeJHTG = true)
        {
            // An empty list returns zero at once; a list whose lines are all filtered out also
            // yields zero through the sums.
            if (retailProdInfos.Count == 0)
            {
                return 0m;
            }
            // Only active lines count: lines that are not deleted, not refunded and have a
            // positive quantity.
            var infos = retailProdInfos.Where(p => !p.IsDel && !p.IsRefund && p.Quantity > 0);
            if (!includeJHTG)
            {
                // With includeJHTG false, lines carrying a JHTGCode are excluded as well.
                infos = infos.Where(p => string.IsNullOrEmpty(p.JHTGCode));
            }
            // Each discount kind is summed across lines first and then rounded to 2 places away
            // from zero. Example: Totals 10 and 12, MljTotal 1, DscZhengDan 0.333 twice gives 22 -
            // 1 - 0.67 = 20.33.
            return (infos.Sum(x => x.Total))
                    - infos.Sum(x => x.MljTotal)
                    - Math.Round(infos.Sum(x => x.Quantity != 0 ? x.DscZhengDan : 0), 2, MidpointRounding.AwayFromZero)
                    - Math.Round(infos.Sum(x => x.Quantity != 0 ? x.DscQuantity : 0), 2, MidpointRounding.AwayFromZero)
                    - Math.Round(infos.Sum(x => x.CoupnDsc != 0 ? x.CoupnDsc : 0), 2, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// 销售金额合计。不包含付款码金额
        /// </summary>
        public static void CalTotal(bool CustShowFlag, List<RetailProdInfo> retailProdInfos, bool IsAllow = true, bool IsPayed = false, bool isCalagion = true, bool isRerunRound = true, bool isJHTG = false)
        {
            // Active lines, used for the counts and most of the discount sums below.
            List<RetailProdInfo> validInfos = retailProdInfos.FindAll(p => !p.IsDel && !p.IsRefund && p.Quantity > 0);
            #region 总金额
            if (retailProdInfos != null && retailProdInfos.Count > 0)
            {
                for (int i = 0; i < retailProdInfos.Count; i++)
                {
                    // Rounds each line's Total to 5 places in place, so both the caller's objects
                    // and the GetTotal calls below see the rounded values.
                    retailProdInfos[i].Total = Math.Round(retailProdInfos[i].Total, 5);
                }
            }
            // Receives the total without JHTG lines; only the RoundRange 0 branch uses it to
            // derive the wipe-off amount.
            decimal money = 0;
            try
            {
                //总金额=总重价+菜金合计-各种折扣=总明细种各类金额之和
                CurrUserLogin.CurrSaleTradeInfo.Total = GetTotal(retailProdInfos);
                //总折金额=该单所有促销单品折扣之和
                //计算促销单个折扣
                CurrUserLogin.CurrSaleTradeInfo.DiscountAmountZhengDanPromotion = Math.Round(retailProdInfos
                    .Where(x => !x.IsDel && !x.IsRefund)
                    .Sum(x => x.Quantity != 0 ? x.DscZhengDan : 0), 2, MidpointRounding.AwayFromZero);
                // Unlike GetTotal, these promotion sums also take in lines with a negative
                // quantity; only zero-quantity lines contribute nothing.
                CurrUserLogin.CurrSaleTradeInfo.DiscountAmountQuantityPromotion = Math.Round(retailProdInfos
                    .Where(x => !x.IsDel && !x.IsRefund)
                    .Sum(x => x.Quantity != 0 ? x.DscQuantity : 0), 2, MidpointRounding.AwayFromZero);
                // On a return trade ("R") both promotion totals are stored negated.
                if (CurrUserLogin.CurrSaleTradeInfo.TradeFlag == "R")
                {
                    CurrUserLogin.CurrSaleTradeInfo.DiscountAmountZhengDanPromotion =
                        CurrUserLogin.CurrSaleTradeInfo.DiscountAmountZhengDanPromotion * -1;
                    CurrUserLogin.CurrSaleTradeInfo.DiscountAmountQuantityPromotion =
                        CurrUserLogin.CurrSaleTradeInfo.DiscountAmountQuantityPromotion * -1;
                }

                //自动抹零折扣单独算
                money = GetTotal(retailProdInfos, false);
                //计算单品折扣合计
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
                {
                    //赠品折扣合计
                    CurrUserLogin.CurrSaleTradeInfo.FreeTotal = validInfos.FindAll(p => p.IsFree)
                .Sum(p => p.DscTotal) + validInfos.FindAll(p => p.IsFree).Sum(p => p.DscZhengDan)
                    + validInfos.FindAll(p => p.IsFree).Sum(p => p.DscQuantity);
                    //折扣合计
                    CurrUserLogin.CurrSaleTradeInfo.DscTotal =
                        validInfos.Sum(p => p.DscTotal) +
                        validInfos.FindAll(p => p.PromotionInfo.PromotionType != 4).Sum(p => p.MljTotal) +
                        validInfos.Sum(p => p.Quantity != 0 ? p.DscZhengDan : 0) +
                        validInfos.Sum(p => p.Quantity != 0 ? p.DscQuantity : 0) +
                        Math.Round(validInfos.FindAll(p => !p.IsFree).Sum(p => p.VipDscPrice), 2) +
                        Math.Round(validInfos.FindAll(p => !p.IsFree).Sum(p => p.CoupnDsc)
                        , 2);
                    // In table mode the VIP discount total is the rounded sum over all active
                    // lines, free items included.
                    CurrUserLogin.CurrSaleTradeInfo.VipDscTotal = Math.Round(validInfos.Sum(p => p.VipDscPrice), 2);
                }
                else
                {
                    //赠品折扣合计
                    CurrUserLogin.CurrSaleTradeInfo.FreeTotal = validInfos.FindAll(p => p.IsFree)
                 .Sum(p => p.DscTotal) + validInfos.FindAll(p => p.IsFree).Sum(p => p.DscZhengDan)
                     + validInfos.FindAll(p => p.IsFree).Sum(p => p.DscQuantity);
                    //折扣合计
                    CurrUserLogin.CurrSaleTradeInfo.DscTotal =
                        validInfos.Sum(p => p.DscTotal.DecRound(2)) +
                        validInfos.Sum(p => p.MljTotal)
                        + validInfos.Sum(p => p.DscZhengDan) +
                        validInfos.Sum(p => p.DscQuantity) +
                        validInfos.Sum(p => p.CoupnDsc) -
                        retailProdInfos.FindAll(p => !p.IsDel && p.IsRefund).Sum(p => p.DscTotal) +
                        Math.Round(validInfos.Sum(p => p.VipDscPrice), 2) -
                        Math.Round(retailProdInfos.FindAll(p => !p.IsDel && p.IsRefund).Sum(p => p.VipDscPrice), 2) -
                        retailProdInfos.FindAll(p => !p.IsDel && p.IsRefund).Sum(p => p.MljTotal) +
                        retailProdInfos.FindAll(p => !p.IsDel && p.IsRefund).Sum(p => p.DscZhengDan)
                         + retailProdInfos.FindAll(p => !p.IsDel && p.IsRefund).Sum(p => p.DscQuantity);
                    // Collects VIP discounts that are removed again from DscTotal.
                    decimal discount;
                    discount = 0;
                    // If anything in this loop throws, DscTotal keeps the unadjusted sum computed
                    // above.
                    try
                    {
                        for (int i = 0; i < validInfos.Count; i++)
                        {
                            //判断是否为需要去除的抹零折扣的数据
                            if (validInfos[i].isTiWeight)
                            {
                                // Weighed lines qualify when they have a 13-digit barcode with
                                // isAmountCode set, or an 18-digit barcode with ScaleTotalType 0,
                                // or with type 2 on a price-changeable item.
                                if ((validInfos[i].BarCode.Length == 13 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.isAmountCode) || (validInfos[i].BarCode.Length == 18 && (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ScaleTotalType == 0 || (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ScaleTotalType == 2 && validInfos[i].IsAllowChangePrice)))) //对于条码为18位并且允许修改价格的商品;对于条码为13位并且有金额码的商品
                                {
                                    // Each line is rounded before summing. Example: 1.234 and 0.5
                                    // give 1.23 + 0.5 = 1.73, which is taken off DscTotal.
                                    discount += Math.Round(validInfos[i].VipDscPrice, 2); //去除折扣
                                }
                            }
                        }
                        CurrUserLogin.CurrSaleTradeInfo.DscTotal = Math.Round(
                           CurrUserLogin.CurrSaleTradeInfo.DscTotal - discount,
                           2, MidpointRounding.AwayFromZero);
                    }
                    catch (Exception)
                    {
                        // ignored
                    }
                    // The VIP total still includes the discounts that the loop above removed from
                    // DscTotal.
                    CurrUserLogin.CurrSaleTradeInfo.VipDscTotal =
                        Math.Round(
                            validInfos.Sum(p => p.VipDscPrice)
                        , 2);
                }
                // currCount is the summed quantity of active lines, while CurrCountp is the number
                // of those lines.
                CurrUserLogin.CurrSaleTradeInfo.currCount = validInfos.Sum(p => p.Quantity);
                CurrUserLogin.CurrSaleTradeInfo.CurrCountp = validInfos.Count;

                //把零头的金额还原为抹零折扣
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.RoundRange == 1)//舍尾
                {
                    // In mode 1 the wipe-off is the sum of per-line BarcodeSingleWipeOutAmount
                    // over non-deleted, non-package, non-refunded lines with a nonzero quantity.
                    decimal tmpAutoDscTotal;
                    tmpAutoDscTotal = 0;
                    retailProdInfos.FindAll(x => !x.IsDel).ForEach(item =>
                    {
                        if (!item.IsPackageRetail)
                        {
                            if (item.Isweigh != "1")
                            {
                                if (!item.IsRefund && item.Quantity != 0)
                                {
                                    tmpAutoDscTotal += item.BarcodeSingleWipeOutAmount;
                                }
                            }
                            else
                            {
                                // A weighed line contributes only if it is not isTiWeight or if
                                // isAmountCode is on.
                                if (!item.isTiWeight || CurrUserLogin.CurrReadAllOpt.PosOptPrm.isAmountCode)
                                {
                                    if (!item.IsRefund && item.Quantity != 0)
                                    {
                                        tmpAutoDscTotal += item.BarcodeSingleWipeOutAmount;
                                    }
                                }
                            }
                        }
                    });
                    // Replaces any earlier value. In mode 1 Total is not reduced by it, because
                    // the branches below skip that mode.
                    CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal = tmpAutoDscTotal;
                }
                else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.RoundRange == 0 && !isJHTG)//四舍五入
                {
                    //默认值
                    CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal = 0;
                    //非舍尾的场合
                    CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal = Math.Round(GetAutoDscTotal(money,
                        false), 2, MidpointRounding.AwayFromZero);
                }

                //如果是退单的场合，总价格需要抹零之后的（只需为抹零折扣是相反数即可）
                if (CurrUserLogin.CurrSaleTradeInfo.TradeFlag == "R")
                {
                    //单据抹去分尾
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.RoundRange != 1)
                    {
                        // For returns the wipe-off is added instead of subtracted. RoundRange
                        // values other than 0 and 1, or mode 0 with isJHTG, reuse whatever
                        // AutoDscTotal was already set.
                        CurrUserLogin.CurrSaleTradeInfo.Total = Math.Round(CurrUserLogin.CurrSaleTradeInfo.Total + CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal, 2, MidpointRounding.AwayFromZero);
                    }

                    //如果是退单的场合，折扣金额需要变为相反数
                    CurrUserLogin.CurrSaleTradeInfo.DscTotal = -CurrUserLogin.CurrSaleTradeInfo.DscTotal;
                }
                else
                {
                    //单据抹去分尾
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.RoundRange != 1)
                    {
                        // Example: Total 20.33 with AutoDscTotal 0.03 becomes 20.30.
                        CurrUserLogin.CurrSaleTradeInfo.Total = Math.Round(CurrUserLogin.CurrSaleTradeInfo.Total - CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal, 2, MidpointRounding.AwayFromZero);
                    }
                }

                // The amount due is the final Total after rounding, with the wipe-off already
                // applied.
                CurrUserLogin.CurrSaleTradeInfo.PaymentTotalAmount = CurrUserLogin.CurrSaleTradeInfo.Total;
            }
            finally
            {
                validInfos = null;
            }

            #endregion
        }
    }
}
