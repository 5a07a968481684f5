/*
 * Fills individual nodes of a customizable print template with values for sale receipts, delivery
 * bills and shift-summary printouts. Each method takes one CustomizeSettlementTemplate node and
 * reads shared instance state, such as the current sale, the sale list, order info, payments,
 * goods lines, stored-value histories and the cashier-work record. It then either writes text or
 * value onto the node or onto the children it finds by id, or sets show to false so the node is
 * not printed. Row nodes set ColumnCount to their child count and prefix the name child's text
 * with _indentString in place, so formatting the same node twice would indent it twice.
 */
using log4net;
using QRCoder;
using QRCoder.Exceptions;
using belbebex.pos.constant;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.PosPrintUtil.CustomizePrintModel;
using belbebex.wpos.App.Components.PosPrintUtil.PosPrintModel;
using belbebex.wpos.App.Components.PosTrade;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
namespace belbebex.wpos.App.Components.PosPrintUtil.CustomizePrintUtil
{
    public partial class PosCustomPrintAPI
    {
        /// <summary>
        /// Uses the current local clock in the current culture's default format, not any time
        /// stored on the sale.
        /// </summary>
        private void PrintTimeFormat(CustomizeSettlementTemplate model)
        {
            model.value = DateTime.Now.ToString();
        }

        /// <summary>
        /// Picks receivedTotal according to BillType, then writes it into the child whose id is
        /// "dish-price-price". For JieZhangDan, ChuDaDan and QingDan, top-level lines with
        /// receivedamount 12.50 and 7.335 and no rounding give 19.835, which Math.Round rounds
        /// half-to-even to 19.84.
        /// </summary>
        private void DishPriceFormat(CustomizeSettlementTemplate model)
        {
            decimal receivedTotal = Decimal.Zero;
            switch (this.BillType)
            {
                case BillType.JieZhangDan:
                case BillType.ChuDaDan:
                case BillType.QingDan:
                    // Lines with a nonzero parentpackagid are left out, so only lines whose
                    // parentpackagid is null or 0 are summed, each with its RoundingOff added.
                    receivedTotal = Math.Round(this._posSaleDetails.FindAll((PosSaleDetail x) => x.parentpackagid.GetValueOrDefault() == 0L).Sum((PosSaleDetail x) => x.receivedamount.GetValueOrDefault() + x.RoundingOff), 2);
                    break;
                case BillType.PeiSongDan:
                    // Only PeiSongDan relabels the node. The other bill types keep the template's
                    // label.
                    model.text = "实收金额：";
                    // A first print reads the amount from the order info, while a reprint reads it
                    // from _posSale.
                    if (!this._isRePrint)
                    {
                        PosOrderInfo posOrderInfo = this._posOrderInfo;
                        if (posOrderInfo == null)
                        {
                            // Returning here skips the child lookup entirely, so the price child
                            // keeps whatever text the template gave it.
                            return;
                        }
                        int? paystatus = posOrderInfo.paystatus;
                        int unpaidStatus = 0;
                        // Only a paystatus equal to 0 forces zero. A null paystatus fails HasValue
                        // and falls through to the order's receivedamount.
                        if (paystatus.GetValueOrDefault() == unpaidStatus && paystatus.HasValue)
                        {
                            receivedTotal = Decimal.Zero;
                        }
                        else
                        {
                            receivedTotal = this._posOrderInfo.receivedamount ?? Decimal.Zero;
                        }
                    }
                    else if (this._posSale.orderstatus != 4)
                    {
                        receivedTotal = Decimal.Zero;
                    }
                    else
                    {
                        receivedTotal = this._posSale.receivedamount;
                    }
                    break;
                case BillType.YuDaDan:
                    // Hiding the node does not stop the method, so the price child below is still
                    // filled.
                    model.show = false;
                    break;
            }
            if (model.childs == null)
            {
                return;
            }
            // The predicate accepts every child, so this equals childs.Count.
            model.ColumnCount = model.childs.Count((CustomizeSettlementTemplate x) => true);
            // Only this one child gets new text. Any other children keep their template text.
            CustomizeSettlementTemplate customizeSettlementTemplate = model.childs.FirstOrDefault((CustomizeSettlementTemplate x) => x.id == "dish-price-price");
            if (customizeSettlementTemplate == null)
            {
                return;
            }
            // When IsLaunchTable is on, ChuDaDan and QingDan keep the computed line sum. Every
            // other bill type prints the sale's totalamount instead, so receivedTotal is ignored for them.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
            {
                if (this.BillType == BillType.ChuDaDan || this.BillType == BillType.QingDan)
                {
                    customizeSettlementTemplate.text = receivedTotal.ToString("0.##");
                }
                else
                {
                    customizeSettlementTemplate.text = this._posSale.totalamount.ToString("0.##");
                }
            }
            else
            {
                // The "0.##" format drops trailing zeros, so 19.80 prints "19.8" and 20.00 prints
                // "20".
                customizeSettlementTemplate.text = receivedTotal.ToString("0.##");
            }
        }

        /// <summary>
        /// Chooses one amount source in priority order: order receivedamount for a first PeiSongDan
        /// print, then sale receivedamount for auto print, then sale totalamount. A zero amount
        /// hides the node, while a negative amount such as -15.5 still prints "-15.5".
        /// </summary>
        private void ReceivableFormat(CustomizeSettlementTemplate model)
        {
            decimal num = Decimal.Zero;
            if (this.BillType == BillType.PeiSongDan && !this._isRePrint)
            {
                num = this._posOrderInfo.receivedamount ?? Decimal.Zero;
            }
            else if (this.IsFromAutoPrint)
            {
                num = this._posSale.receivedamount;
            }
            else
            {
                // A null _posSale yields 0 here, which hides the node.
                num = this._posSale?.totalamount ?? Decimal.Zero;
            }
            if (num == Decimal.Zero)
            {
                model.show = false;
            }
            else
            {
                model.value = num.ToString("0.##");
            }
        }

        private void RefundDishReasonFormat(CustomizeSettlementTemplate model)
        {
            // Applies only when BillType is the enum's zero value and salemode is 0. Every other
            // combination reaches the blank-or-hide branch at the bottom.
            if (this.BillType == default(BillType) && this._posSale.salemode == 0)
            {
                if (string.IsNullOrEmpty(this._posSale.retreatreason))
                {
                    // With lineBottom set, the node stays shown but with empty text and value,
                    // instead of being removed from the layout.
                    if (model.attrs.lineBottom)
                    {
                        model.text = "";
                        model.value = "";
                    }
                    else
                    {
                        model.show = false;
                    }
                }
                else
                {
                    // Business equal to "1" selects one label, and any other value selects the
                    // other.
                    if (CurrUserLogin.Business == "1")
                    {
                        model.text = "退菜原因：";
                    }
                    else
                    {
                        model.text = "退货原因：";
                    }
                    model.value = this._posSale.retreatreason;
                }
            }
            else if (model.attrs.lineBottom)
            {
                model.text = "";
                model.value = "";
            }
            else
            {
                model.show = false;
            }
        }

        /// <summary>
        /// Counts the sales whose discountamount is nonzero and sums all discountamount values.
        /// Discounts of 5, 0 and -2 print "2笔" and "3.00", because negative values are counted and
        /// summed too. This method and SellSummationFormat hide the node when it has no children.
        /// </summary>
        private void SellFavourFormat(CustomizeSettlementTemplate model)
        {
            if (model.childs != null && model.childs.Count > 0)
            {
                model.ColumnCount = model.childs.Count;
                foreach (CustomizeSettlementTemplate child in model.childs)
                {
                    string iD = child.id;
                    if (!(iD == "sell-favour-name"))
                    {
                        if (iD == "sell-favour-count")
                        {
                            child.text = this._posSales.Count((PosSale item) => item.discountamount != Decimal.Zero) + "笔";
                        }
                        else if (iD == "sell-favour-price")
                        {
                            child.text = this._posSales.Sum((PosSale item) => item.discountamount).ToString("F2");
                        }
                    }
                    else
                    {
                        // Children whose id matches none of the three known ids are left
                        // unchanged.
                        child.text = this._indentString + child.text;
                    }
                }
            }
            else
            {
                model.show = false;
            }
        }

        /// <summary>
        /// Unlike SellFavourFormat, a node without children is left shown and untouched.
        /// </summary>
        private void SellGiftFormat(CustomizeSettlementTemplate model)
        {
            if (model.childs != null && model.childs.Count > 0)
            {
                model.ColumnCount = model.childs.Count;
                foreach (CustomizeSettlementTemplate child in model.childs)
                {
                    string iD = child.id;
                    if (!(iD == "sell-gift-name"))
                    {
                        if (iD == "sell-gift-count")
                        {
                            child.text = this._posSales.Count((PosSale item) => item.giveamount != Decimal.Zero) + "笔";
                        }
                        else if (iD == "sell-gift-price")
                        {
                            // Refund sales always subtract the absolute gift amount, whatever its
                            // stored sign. A normal 8 plus a refund stored as 3 or -3 totals
                            // "5.00".
                            child.text = this._posSales.Sum((PosSale item) => item.isrefund ? (-Math.Abs(item.giveamount)) : item.giveamount).ToString("F2");
                        }
                    }
                    else
                    {
                        child.text = this._indentString + child.text;
                    }
                }
            }
        }

        /// <summary>
        /// Replaces the template's children with one name/price pair per payment, cloned from the
        /// template cells with ids "sell-pool-name" and "sell-pool-price". ColumnCount is taken
        /// before the list is rebuilt, so it reflects the template's original child count, for
        /// example 2.
        /// </summary>
        private void SellPoolFormat(CustomizeSettlementTemplate model)
        {
            if (this._posPrintPayments != null && this._posPrintPayments.Count > 0 && model.childs != null && model.childs.Count > 0)
            {
                model.ColumnCount = model.childs.Count;
                CustomizeSettlementTemplate customizeSettlementTemplate = model.childs.FirstOrDefault((CustomizeSettlementTemplate c) => c.id == "sell-pool-name");
                CustomizeSettlementTemplate customizeSettlementTemplate2 = model.childs.FirstOrDefault((CustomizeSettlementTemplate c) => c.id == "sell-pool-price");
                // The list is cleared before the null check, so if either template cell is missing
                // the node stays shown with no children.
                model.childs.Clear();
                if (customizeSettlementTemplate != null && customizeSettlementTemplate2 != null)
                {
                    foreach (PosPrintPayment posPrintPayment in this._posPrintPayments)
                    {
                        CustomizeSettlementTemplate customizeSettlementTemplate3 = JsonUtil.CloneObj(customizeSettlementTemplate);
                        customizeSettlementTemplate3.text = this._indentString + posPrintPayment.Paymentname;
                        model.childs.Add(customizeSettlementTemplate3);
                        CustomizeSettlementTemplate customizeSettlementTemplate4 = JsonUtil.CloneObj(customizeSettlementTemplate2);
                        // Both cells of one payment share a GUID, which ties each price to its
                        // name.
                        customizeSettlementTemplate4.GUID = customizeSettlementTemplate3.GUID;
                        // The "F2" format always shows two decimals, so 12.5 prints "12.50".
                        customizeSettlementTemplate4.text = posPrintPayment.Value.ToString("F2");
                        model.childs.Add(customizeSettlementTemplate4);
                    }
                }
            }
            else
            {
                model.show = false;
            }
        }

        private void SellPriceFormat(CustomizeSettlementTemplate model)
        {
            if (model.childs != null && model.childs.Count > 0)
            {
                model.ColumnCount = model.childs.Count;
                _log.Debug("[交班]销售金额格式化中GoodsSalesInfos数量为" + this.GoodsSalesInfos.Count().ToString());
                // The query is deferred, so it runs again on each Count, Sum and child lookup
                // below rather than being computed once.
                IEnumerable<GoodsSalesInfo> list = this.GoodsSalesInfos.GroupBy(delegate (GoodsSalesInfo detail)
                {
                    return detail.SaleId;
                }).Where(delegate (IGrouping<string, GoodsSalesInfo> g)
                {
                    return g.Any(delegate (GoodsSalesInfo gi)
                    {
                        return !gi.IsRefund;
                    });
                }).SelectMany(delegate (IGrouping<string, GoodsSalesInfo> g)
                {
                    return g;
                });
                _log.Debug("[交班]销售金额格式化中saleid分组后的数量为" + list.Count().ToString());
                // This logged sum includes the refund lines of the kept sales (7 in the example
                // above), so it can differ from the printed price, which excludes them.
                _log.Debug("[交班]销售金额格式化中的totalamount为" + list.Sum((GoodsSalesInfo x) => x.TotalAmount).ToString());
                foreach (CustomizeSettlementTemplate child in model.childs)
                {
                    string iD = child.id;
                    if (!(iD == "sell-price-name"))
                    {
                        if (iD == "sell-price-count")
                        {
                            child.text = list.Select((GoodsSalesInfo item) => item.SaleId).Distinct().Count().ToString() + "笔";
                            _log.Debug("[交班]销售金额格式化中显示的数量为" + child.text);
                        }
                        else if (iD == "sell-price-price")
                        {
                            child.text = list.Where((GoodsSalesInfo x) => !x.IsRefund).Sum((GoodsSalesInfo item) => item.TotalAmount).ToString("F2");
                            _log.Debug("[交班]销售金额格式化中显示的totalamount为" + child.text);
                        }
                    }
                    else
                    {
                        child.text = this._indentString + child.text;
                    }
                }
            }
        }

        /// <summary>
        /// Keeps only the sales whose lines are all refunds, which is the complement of
        /// SellPriceFormat's filter for single-kind sales. A sale that mixes normal and refund
        /// lines is counted only by SellPriceFormat, and its refund lines appear in neither total.
        /// </summary>
        private void SellReturnFormat(CustomizeSettlementTemplate model)
        {
            if (model.childs != null && model.childs.Count > 0)
            {
                model.ColumnCount = model.childs.Count;
                IEnumerable<GoodsSalesInfo> refundOnlyLines = this.GoodsSalesInfos.GroupBy(delegate (GoodsSalesInfo detail)
                {
                    return detail.SaleId;
                }).Where(delegate (IGrouping<string, GoodsSalesInfo> g)
                {
                    return g.All(delegate (GoodsSalesInfo gi)
                    {
                        return gi.IsRefund;
                    });
                }).SelectMany(delegate (IGrouping<string, GoodsSalesInfo> g)
                {
                    return g;
                });
                foreach (CustomizeSettlementTemplate child in model.childs)
                {
                    string iD = child.id;
                    if (!(iD == "sell-return-name"))
                    {
                        if (iD == "sell-return-count")
                        {
                            child.text = refundOnlyLines.Select((GoodsSalesInfo item) => item.SaleId).Distinct().Count().ToString() + "笔";
                        }
                        else if (iD == "sell-return-price")
                        {
                            // Each TotalAmount is negated, so a stored -5 prints "5.00" and a
                            // stored 5 prints "-5.00".
                            child.text = refundOnlyLines.Sum((GoodsSalesInfo item) => item.TotalAmount * Decimal.MinusOne).ToString("F2");
                        }
                    }
                    else
                    {
                        child.text = this._indentString + child.text;
                    }
                }
            }
        }

        private void SellSmallFormat(CustomizeSettlementTemplate model)
        {
            if (model.childs != null && model.childs.Count > 0)
            {
                model.ColumnCount = model.childs.Count;
                foreach (CustomizeSettlementTemplate child in model.childs)
                {
                    string iD = child.id;
                    if (!(iD == "sell-small-name"))
                    {
                        if (iD == "sell-small-count")
                        {
                            // Counts sales with a nonzero truncamount, negative values included.
                            // The price child sums every truncamount.
                            child.text = this._posSales.Count((PosSale item) => item.truncamount != Decimal.Zero) + "笔";
                        }
                        else if (iD == "sell-small-price")
                        {
                            child.text = this._posSales.Sum((PosSale item) => item.truncamount).ToString("F2");
                        }
                    }
                    else
                    {
                        child.text = this._indentString + child.text;
                    }
                }
            }
        }

        /// <summary>
        /// Leaves the node exactly as the template defines it.
        /// </summary>
        private void SellStateFormat(CustomizeSettlementTemplate model)
        {
        }

        /// <summary>
        /// Sums the same _posPrintPayments that SellPoolFormat lists row by row. Payments of 100
        /// and 23.5 print "123.50". The node is hidden when there are no payments or no children.
        /// </summary>
        private void SellSummationFormat(CustomizeSettlementTemplate model)
        {
            if (this._posPrintPayments != null && this._posPrintPayments.Count > 0 && model.childs != null && model.childs.Count > 0)
            {
                model.ColumnCount = model.childs.Count;
                foreach (CustomizeSettlementTemplate child in model.childs)
                {
                    string iD = child.id;
                    if (iD != "sell-summation-name")
                    {
                        if (iD == "sell-summation-price")
                        {
                            child.text = this._posPrintPayments.Sum((PosPrintPayment ppp) => ppp.Value).ToString("F2");
                        }
                    }
                    else
                    {
                        child.text = this._indentString + child.text;
                    }
                }
            }
            else
            {
                model.show = false;
            }
        }

        /// <summary>
        /// Shows the guide's name only when guideId is set, is not -1, matches an entry in
        /// GuideList and that entry's name is not blank. Every other case falls through and hides
        /// the node.
        /// </summary>
        private void ShoppingGuideFormat(CustomizeSettlementTemplate model)
        {
            if (this._posSale != null)
            {
                int? guideId = this._posSale.guideId;
                if (guideId.HasValue && guideId.GetValueOrDefault() != -1)
                {
                    // The lambda compares an int with a nullable int, which is false for a null
                    // guideId, but the HasValue check above already excludes null.
                    PosEmployee posEmployee = CurrUserLogin.CurrReadAllOpt.GuideList.FirstOrDefault((PosEmployee g) => g.id == this._posSale.guideId);
                    if (posEmployee != null && !string.IsNullOrWhiteSpace(posEmployee.name))
                    {
                        model.value = posEmployee.name;
                        return;
                    }
                }
            }
            model.show = false;
        }

        /// <summary>
        /// Totals the stored-value histories whose storetype is the string "2". When the outer
        /// condition is false or the node has no children, the node is left shown and unchanged.
        /// </summary>
        private void SotreRetreatFormat(CustomizeSettlementTemplate model)
        {
            if (this._vipTradeHistories == null)
            {
                model.show = false;
                return;
            }
            // A null payamount adds 0 to the sum.
            decimal num = (from item in this._vipTradeHistories
                           where item.storetype == "2"
                           select item).Sum((VipTradeHistory vip) => vip.payamount ?? Decimal.Zero);
            if ((this._posCashierWork != null && this._posCashierWork.realityRefundAmount >= Decimal.Zero) || num >= Decimal.Zero)
            {
                if (model.childs != null && model.childs.Count > 0)
                {
                    model.ColumnCount = model.childs.Count;
                    foreach (CustomizeSettlementTemplate child in model.childs)
                    {
                        string iD = child.id;
                        if (!(iD == "store-retreat-name"))
                        {
                            if (iD == "store-retreat-count")
                            {
                                // Unlike the sum, the count skips histories with a null payamount.
                                // Payamounts of 50, null and 20 print "2笔" and "70.00".
                                child.text = (from item in this._vipTradeHistories
                                              where item.storetype == "2"
                                              where item.payamount.HasValue
                                              select item).Count() + "笔";
                            }
                            else if (iD == "store-retreat-price")
                            {
                                child.text = num.ToString("F2");
                            }
                        }
                        else
                        {
                            child.text = this._indentString + child.text;
                        }
                    }
                }
            }
        }

        private void StoreGiftFormat(CustomizeSettlementTemplate model)
        {
            // IsRibanciOrJiaoban selects the cashier-work ZengsongTotal, which is 0 when there is
            // no work record, over the global ZengsongTotal.
            decimal num = CurrUserLogin.CurrReadAllOpt.IsRibanciOrJiaoban ? (this._posCashierWork?.ZengsongTotal ?? Decimal.Zero) : CurrUserLogin.CurrReadAllOpt.ZengsongTotal;
            // Zero still prints as "0.00". Only a negative total or a missing child list hides the
            // node.
            if (num >= Decimal.Zero && model.childs != null && model.childs.Count > 0)
            {
                model.ColumnCount = model.childs.Count;
                foreach (CustomizeSettlementTemplate child in model.childs)
                {
                    string iD = child.id;
                    if (iD != "store-gift-name")
                    {
                        if (iD == "store-gift-price")
                        {
                            child.text = num.ToString("F2");
                        }
                    }
                    else
                    {
                        child.text = this._indentString + child.text;
                    }
                }
            }
            else
            {
                model.show = false;
            }
        }

        /// <summary>
        /// Prints deliverFee verbatim as stored, with no numeric formatting, and hides the node
        /// when there is no order or the fee is blank.
        /// </summary>
        private void DeliveryFeeFormat(CustomizeSettlementTemplate model)
        {
            if (this._posOrderInfo != null && !string.IsNullOrWhiteSpace(this._posOrderInfo.deliverFee))
            {
                model.value = this._posOrderInfo.deliverFee;
            }
            else
            {
                model.show = false;
            }
        }

        private void PackagingFeeFormat(CustomizeSettlementTemplate model)
        {
            // For the enum's zero value, a positive boxPrice such as 2.50 prints "2.5". For
            // PeiSongDan, the order's packageFee string is parsed only to test whether it is
            // greater than 0 and is then printed verbatim. Any other bill type leaves the node
            // untouched.
            if (this.BillType == default(BillType))
            {
                if (this._posSale != null && this._posSale.boxPrice > Decimal.Zero)
                {
                    model.value = this._posSale.boxPrice.ToString("0.##");
                }
                else
                {
                    model.show = false;
                }
            }
            else if (this.BillType == BillType.PeiSongDan)
            {
                if (this._posOrderInfo != null && !string.IsNullOrWhiteSpace(this._posOrderInfo.packageFee) && Convert.ToDecimal(this._posOrderInfo.packageFee) > Decimal.Zero)
                {
                    model.value = this._posOrderInfo.packageFee;
                }
                else
                {
                    model.show = false;
                }
            }
        }

        /// <summary>
        /// Mirrors SotreRetreatFormat but sums giftamount, with null treated as 0, over storetype
        /// "2" histories. Only the name and price children are filled, and there is no count child.
        /// </summary>
        private void StoreLargessFormat(CustomizeSettlementTemplate model)
        {
            if (this._vipTradeHistories == null)
            {
                model.show = false;
                return;
            }
            decimal num = (from item in this._vipTradeHistories
                           where item.storetype == "2"
                           select item).Sum((VipTradeHistory vip) => vip.giftamount ?? Decimal.Zero);
            if ((this._posCashierWork != null && this._posCashierWork.realityRefundAmount >= Decimal.Zero) || num >= Decimal.Zero)
            {
                if (model.childs != null && model.childs.Count > 0)
                {
                    model.ColumnCount = model.childs.Count;
                    foreach (CustomizeSettlementTemplate child in model.childs)
                    {
                        string iD = child.id;
                        if (iD != "store-largess-name")
                        {
                            if (iD == "store-largess-price")
                            {
                                child.text = num.ToString("F2");
                            }
                        }
                        else
                        {
                            child.text = this._indentString + child.text;
                        }
                    }
                }
            }
        }
    }
}
