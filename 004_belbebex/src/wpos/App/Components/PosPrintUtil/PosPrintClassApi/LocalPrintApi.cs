/*
 * Turns point-of-sale events into jobs for a local printer: member point adjustments, stored-value
 * receipts, cash-drawer opening, and per-item labels for retail trades and accepted orders. Every
 * method builds a PrintFormatController for a bill print with the instance's left margin, then
 * hands it the formatted data. The label methods create a new controller for each label. Shared
 * session state comes from CurrUserLogin.CurrReadAllOpt: goods records decide which items get
 * labels, option flags decide drawer opening and note text, and OpenTheBox clears the isJiezhang
 * flag after reading it. The label methods number labels against a total computed up front, and a
 * fractional quantity gets one label holding the fraction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using belbebex.pos.goods.models;
using belbebex.pos.model.cashierdb.table;
using static belbebex.wpos.App.Components.PosMember.View.MemberEntity;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Info;

namespace belbebex.wpos.App.Components.PosPrintUtil.PosPrintClassApi
{
    partial class LocalPrintApi
    {
        /// <summary>
        /// Left margin given to every PrintFormatController this instance creates. The label
        /// methods also take a separate leftMargin argument, which goes only to the label call
        /// itself.
        /// </summary>
        private readonly int _leftMargin;
        private readonly bool _isOrderPrint;
        /// <summary>
        /// Both values are set once here and stay fixed for the life of the instance; isOrderPrint
        /// defaults to false.
        /// </summary>
        public LocalPrintApi(int leftMargin, bool isOrderPrint = false)
        {
            _leftMargin = leftMargin;
            _isOrderPrint = isOrderPrint;
        }

        public void MemberPointAdjustPrint(string title, MemberPointAdjustEntity MemberPointAdjustEntity, object print, int paperType, int bottomBlankNum, PrintKind printKind, bool isrefundCard = false)
        {
            // Bill-print controller with this instance's margin; isrefundCard is passed through
            // unchanged.
            PrintFormatController printController = new PrintFormatController(PrintType.BillPrint, printKind, paperType, _leftMargin, bottomBlankNum, print, true, true);
            printController.PrintPointAdjust(title, MemberPointAdjustEntity, isrefundCard, true);
        }
        public void VipBillPrint(object print, string code, decimal payed, decimal pretotal, decimal total, PrintKind printKind, int paperType,
            int bottomBlankNum, string payWayName, bool isTimerCard = false, TimesCardInfo timesCardInfo = null, bool isPreview = false, string payTime = "", decimal giftAmount = 0m, string title = null, string correctStr = null, string vipName = null,
            bool Manualmarking = false, string giftScore = "", string giftCouponsNames = "",bool isRelay=false,string vipPhone="",string chuzhiTime="")
        {
            PrintFormatController printController = new PrintFormatController(PrintType.BillPrint, printKind, paperType, _leftMargin, bottomBlankNum, print, true, true);
            // The discount is the difference between the charged total and the pre-discount total:
            // pretotal 100 and total 120 give 20.
            decimal dis = total - pretotal; //优惠金额
            // When correctStr equals the literal checked here, the sign flips, so the same numbers
            // give -20. Any other value, including null, keeps total - pretotal.
            if (correctStr == "冲正")
            {
                dis = pretotal - total;
            }
            // Every argument except the derived discount is passed through unchanged.
            printController.VipBillPrint(dis, code, payed, pretotal, total, payWayName, isTimerCard, timesCardInfo, isPreview, payTime, giftAmount, title, correctStr, vipName, Manualmarking, giftScore, giftCouponsNames,isRelay,vipPhone,chuzhiTime, true);
        }
        public void OpenTheBox(object print, PrintKind printKind, int paperType, int bottomBlankNum, bool isAutomatic)
        {
            // When isJiezhang is set, the payment check below applies. The flag is cleared at the
            // end of this branch whether or not the drawer opened, so only the first call after
            // the flag is set goes through that check.
            if (CurrUserLogin.CurrReadAllOpt.isJiezhang)
            {
                // The drawer may open only if some pay method with isOpenCashbox equal to 1 has
                // its id among _printPayments. If there is none, no drawer opens in this branch.
                if (CurrUserLogin.CurrReadAllOpt.PayInfoList.Count(u => u.isOpenCashbox == 1 &&
                   CurrUserLogin.CurrReadAllOpt._printPayments.Select(p=>p.id).Contains(u.id)) > 0)
                {
                    // An automatic call opens the drawer only when the AutomaticCashBoxOrder
                    // option is on. Here & on two bools gives the same result as &&, only without
                    // short-circuiting.
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.AutomaticCashBoxOrder&isAutomatic)
                    {
                        PrintFormatController printController = new PrintFormatController(PrintType.BillPrint, printKind, paperType, _leftMargin, bottomBlankNum, print, true, true);
                        printController.OpenTheBox(true);
                    }
                    else if (!isAutomatic)
                    {
                        // A manual call (isAutomatic false) opens the drawer whatever the option
                        // says.
                        PrintFormatController printController = new PrintFormatController(PrintType.BillPrint, printKind, paperType, _leftMargin, bottomBlankNum, print, true, true);
                        printController.OpenTheBox(true);
                    }
                }
                // Resetting the flag sends later calls to the else branch until it is set again.
                CurrUserLogin.CurrReadAllOpt.isJiezhang = false;
            }
            else
            {
                // Without the flag, the payment-method check is skipped and only the
                // automatic/manual rule applies.
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.AutomaticCashBoxOrder & isAutomatic)
                {
                    PrintFormatController printController = new PrintFormatController(PrintType.BillPrint, printKind, paperType, _leftMargin, bottomBlankNum, print, true, true);
                    printController.OpenTheBox(true);
                }
                else if (!isAutomatic)
                {
                    PrintFormatController printController = new PrintFormatController(PrintType.BillPrint, printKind, paperType, _leftMargin, bottomBlankNum, print, true, true);
                    printController.OpenTheBox(true);
                }
            }
            
        }

        /// <summary>
        /// 标签打印
        /// </summary>
        public void LabelBillPrint(CurrTradeInfo _printTradeInfo, List<RetailProdInfo> _printRetails, object print, int paperType, int bottomBlankNum, int leftMargin, int topLine, bool isprice, string ordercode = "",string tablecode="")
        {
            #region 单品标签打印
            // Falls back to the trade's LsNo only when ordercode is exactly empty; a null
            // ordercode stays null.
            string Ordercode = ordercode == "" ? _printTradeInfo.LsNo : ordercode;
            decimal packQty;
            decimal packQty1;
            decimal retailSum;
            decimal retailSum1;
            decimal totalprintQty;
            packQty = default(decimal);
            packQty1 = default(decimal);
            retailSum = default(decimal);
            retailSum1 = default(decimal);
            totalprintQty = default(decimal);
            // Labels are driven by lines that are neither package components nor deleted.
            // Component lines are reached later through each package's GoodTemps.
            List<RetailProdInfo> priRetails = _printRetails.FindAll(p => p.IsPackageRetail == false && p.IsDel == false);
            // retailSum adds the quantities of those lines flagged IsPricetag: tagged lines of 1
            // and 2.5 give 3.5.
            retailSum = _printRetails.FindAll(p => p.IsPricetag && p.IsPackageRetail == false && p.IsDel == false).Sum(p => p.Quantity);
            List<RetailProdInfo> packRetails = _printRetails.FindAll(p => p.IsPackage && p.IsDel == false);
            if (packRetails.Count > 0)
            {
                foreach (RetailProdInfo packRetail in packRetails)
                {
                    // Tagged component quantity times the package quantity: a package with 2
                    // tagged parts bought 3 times gives 6.
                    packQty = packRetail.GoodTemps.Where(p => p.isPricetag == true).Sum(p => p.Quantity) * packRetail.Quantity;
                    // Together the two checks keep a running sum of packQty over all packages,
                    // starting from the first nonzero value.
                    if (packQty1 > decimal.Zero)
                    {
                        packQty1 += packQty;
                    }
                    if (packQty1 == decimal.Zero)
                    {
                        packQty1 = packQty;
                    }
                }
            }
            retailSum1 = retailSum;
            // totalprintQty goes with every label of this trade as its total; 6 from packages plus
            // 3.5 loose gives 9.5.
            totalprintQty = packQty1 + retailSum1;
            // Running label position shared by packages and loose lines, so numbering continues
            // across them in priRetails order.
            decimal printedQty = default(decimal);
            foreach (RetailProdInfo retail in priRetails)
            {

                if (retail.IsPackage)
                {
                    //箱码打印
                    foreach (GoodTemp goods in retail.GoodTemps)
                    {
                        // Package components get labels only when IsShowPackDetail is on;
                        // otherwise a package line prints nothing.
                        if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsShowPackDetail)
                        {
                            // Component rows for this part of this package, matched on goods code
                            // and RetailLocalId. Their tastes and the first row's description make
                            // up the note.
                            List<RetailProdInfo> pack = _printRetails.FindAll(p => p.GoodsCode == goods.GoodScode && p.RetailLocalId == goods.RetailLocalId && p.IsPackageRetail);
                            string temp, temp1;
                            Item ProdInfo = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.FindAll(v => v.id == goods.Id).FirstOrDefault();
                            // ProdInfo comes from FirstOrDefault. A component whose goods id is
                            // missing from GoodsInfo, or has no price-tag value, gets no label.
                            if (ProdInfo != null && ProdInfo.ispricetag == true)
                            {
                                temp = "注:";
                                if (pack.Count > 0)
                                {
                                    // Tastes are gathered only when the first matching row has
                                    // one, and the trailing comma is removed afterwards: tastes A
                                    // and B give 注:A,B.
                                    if (pack.FirstOrDefault().Taste != null)
                                    {
                                        temp1 = ",";
                                        foreach (RetailProdInfo retailProdInfo in pack)
                                        {
                                            temp += retailProdInfo.Taste + ",";
                                        }
                                        temp = temp.Remove(temp.LastIndexOf(","), 1);
                                    }
                                    else
                                    {
                                        temp1 = "";
                                    }
                                    // temp1 puts a comma between the tastes and the description
                                    // only when tastes were added.
                                    if (!string.IsNullOrEmpty(pack.FirstOrDefault().Description))
                                    {
                                        temp = temp + temp1 + pack.FirstOrDefault().Description;
                                    }
                                    // CurrUserLogin.newDescription is appended with no separator
                                    // to every retail label note.
                                    if (!string.IsNullOrEmpty(CurrUserLogin.newDescription))
                                    {
                                        temp = temp + CurrUserLogin.newDescription;
                                    }
                                }
                                // Units to label: component quantity times package quantity.
                                decimal remQty = goods.Quantity * retail.Quantity;
                                // One label per whole unit plus one for any fraction. remQty 2.5
                                // gives three labels, adding 1, 1 and 0.5 to printedQty; remQty
                                // 0.5 gives one label adding 0.5.
                                for (int i = 0; i < remQty; i++)
                                {
                                    // True only for the last, partial unit: i + 1 lies above Floor
                                    // and within Ceiling only when remQty has a fraction, or on
                                    // the single pass when remQty is below 1. For whole quantities
                                    // every pass adds 1.
                                    if ((i < remQty && remQty < 1) || (i + 1 > Math.Floor(remQty) && i + 1 <= Math.Ceiling(remQty)))
                                    {
                                        packQty = remQty - Math.Floor(remQty);
                                        printedQty += packQty;
                                    }
                                    else
                                    {
                                        printedQty += 1;
                                    }
                                    // A new controller for each label, always with
                                    // PrintKind.Local.
                                    PrintFormatController printController = new PrintFormatController(PrintType.BillPrint, PrintKind.Local, paperType, _leftMargin, bottomBlankNum, print, true, true);
                                    // Component labels carry price 0. printedQty and totalprintQty
                                    // give this label's running position and the trade total, and
                                    // IsRefund is taken from the package line.
                                    printController.LabelBillPrint(Ordercode, goods.ProdName, 0M, temp, leftMargin, topLine, totalprintQty, printedQty, isprice, print,tablecode,retail.IsRefund);
                                    if (totalprintQty == (printedQty + Math.Floor(remQty)) && !((i) < remQty))
                                    {
                                        packQty = decimal.Zero;
                                        break;
                                    }
                                }
                            }

                        }
                    }
                }
                else
                {
                    // Always true here, because priRetails already excludes deleted lines.
                    if (retail.IsDel == false)
                    {
                        // A loose line gets labels only if its goods record exists and has
                        // ispricetag true. This test reads the goods record, not the line's
                        // IsPricetag used for retailSum.
                        var ProdInfo = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.FindAll(v => v.id == retail.GoodsId).FirstOrDefault();
                        if (ProdInfo != null)
                        {
                            if (ProdInfo.ispricetag == true)
                            {
                                string temp = "注:";
                                string temp1;
                                // Each spec adds its type name, then " ￥" and the price only when
                                // Convert.ToInt32 of the price is nonzero, then a comma. The last
                                // comma is removed after the loop.
                                if (retail.GoodsSpecs != null && retail.GoodsSpecs.Count > 0)
                                {
                                    temp1 = ",";
                                    foreach (GoodsSpec goodsSpec in retail.GoodsSpecs)
                                    {
                                        temp = temp + goodsSpec.goodsspectype +
                                               (Convert.ToInt32(goodsSpec.price) == 0
                                                   ? ""
                                                   : " ￥" + goodsSpec.price.ToString()) + ",";
                                    }
                                    temp = temp.Remove(temp.LastIndexOf(","), 1);
                                }
                                else
                                {
                                    temp1 = "";
                                }
                                // The description follows after a comma only when specs were
                                // listed.
                                if (!string.IsNullOrEmpty(retail.Description))
                                {
                                    temp = temp + temp1 + retail.Description;
                                }
                                if (!string.IsNullOrEmpty(CurrUserLogin.newDescription))
                                {
                                    temp = temp + CurrUserLogin.newDescription;
                                }
                                // Same whole-plus-fraction counting as the package branch, using
                                // the line quantity: 1.5 gives two labels, adding 1 then 0.5.
                                for (int i = 0; i < retail.Quantity; i++)
                                {
                                    if ((i < retail.Quantity && retail.Quantity < 1) || (i + 1 > Math.Floor(retail.Quantity) && i + 1 <= Math.Ceiling(retail.Quantity)))
                                    {
                                        packQty = retail.Quantity - Math.Floor(retail.Quantity);
                                        printedQty += packQty;
                                    }
                                    else
                                    {
                                        printedQty += 1;
                                    }
                                    PrintFormatController printController = new PrintFormatController(PrintType.BillPrint, PrintKind.Local, paperType, _leftMargin, bottomBlankNum, print, true, true);
                                    // Loose-line labels carry the line's actual sale price.
                                    printController.LabelBillPrint(Ordercode, retail.GoodsName, retail.SalePriceActual, temp, leftMargin, topLine, totalprintQty, printedQty, isprice, print,tablecode,retail.IsRefund);
                                    if (totalprintQty == (printedQty + Math.Floor(retail.Quantity)) && !((i) < retail.Quantity))
                                    {
                                        packQty = decimal.Zero;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            #endregion
        }
        /// <summary>
        /// 接单标签打印
        /// </summary>
        public void JieDanLabelBillPrint(object print, int paperType, int bottomBlankNum, int leftMargin, int topLine, bool isprice, List<PosOrderDetail> posordertail, string ordercode, string tablecode, string remark = "")
        {
            #region 接单标签打印
            string Ordercode = ordercode;
            decimal ordertotal;
            decimal packQty;
            ordertotal = default(decimal);
            packQty = default(decimal);
            // Rows whose goodsinfoid is 0 or -9999 never count toward the order total.
            List<PosOrderDetail> detailInfo1 = posordertail.FindAll(h => h.goodsinfoid != 0&h.goodsinfoid != -9999);
            decimal ordersum = 0;
            foreach (var item in detailInfo1)
            {
                // A row counts when its goods record is tagged, or when no record exists and
                // IsPrintLabel is 1. A record that exists but is untagged never counts.
                Item goodsshow = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.FindAll(g => g.id == item.goodsinfoid).FirstOrDefault();
                if (goodsshow != null && goodsshow.ispricetag == true)
                {
                    // Setting on zero and adding otherwise amounts to a plain sum: quantities 2
                    // and 1.5 give 3.5.
                    if ((ordertotal == decimal.Zero))
                    {
                        ordertotal = Convert.ToDecimal(item.quantity);
                    }
                    else
                    {
                        ordertotal = Convert.ToDecimal(item.quantity) + ordertotal;
                    }
                }
                else
                {
                    if (goodsshow == null && CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsPrintLabel == 1)
                    {
                        if (ordertotal == decimal.Zero)
                        {
                            ordertotal = Convert.ToDecimal(item.quantity);
                        }
                        else
                        {
                            ordertotal = Convert.ToDecimal(item.quantity) + ordertotal;
                        }
                    }                    
                }
            }
            // Only package rows with saleprice exactly 0 and a nonzero goodsinfoid get labels in
            // this loop, each at price 0.
            List<PosOrderDetail> packRetails = posordertail.FindAll(h => h.ispackage == true && h.goodsinfoid != 0 && h.saleprice==0.00M);
            if (packRetails.Count > 0)
            {
                foreach (var packReta in packRetails)
                {
                    Item goodsshow = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.FindAll(g => g.id == packReta.goodsinfoid).FirstOrDefault();
                    // Same label rule as the total: a tagged record, or no record and IsPrintLabel
                    // equal to 1.
                    if ((goodsshow != null && goodsshow.ispricetag == true) || (goodsshow == null && CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsPrintLabel == 1))
                    {
                        string temp = "注:";
                        string temp1;
                        // The note uses taste, then the remark after a comma if a taste was
                        // present. Order labels do not append newDescription.
                        if (packReta.taste != null)
                        {
                            temp1 = ",";
                            temp += packReta.taste;
                        }
                        else
                        {
                            temp1 = "";
                        }
                        if (!string.IsNullOrEmpty(packReta.remark))
                        {
                            temp = temp + temp1 + packReta.remark;
                        }

                        // quantity passes through Convert.ToDecimal before the same
                        // whole-plus-fraction label loop.
                        decimal remQty = Convert.ToDecimal(packReta.quantity);
                        for (int i = 0; i < remQty; i++)
                        {
                            // A partial last unit adds only its fraction to ordersum: 1.5 adds 1,
                            // then 0.5.
                            if ((i < remQty && remQty < 1) || (i + 1 > Math.Floor(remQty) && i + 1 <= Math.Ceiling(remQty)))
                            {
                                packQty = remQty - Math.Floor(remQty);
                                ordersum += packQty;
                            }
                            else
                            {
                                ordersum += 1;
                            }

                            PrintFormatController printController = new PrintFormatController(PrintType.BillPrint, PrintKind.Local, paperType, _leftMargin, bottomBlankNum, print, true, true);
                            // ordersum carries across both loops, so loose-row labels continue
                            // from the package labels. A package row of 2 followed by a loose row
                            // of 1.5 gives positions 1, 2, 3 and 3.5 out of 3.5.
                            printController.LabelBillPrint(Ordercode, packReta.goodsinfoname, 0M, temp, leftMargin, topLine, ordertotal, ordersum, isprice, print, tablecode);
                            if (ordertotal == (ordersum + Math.Floor(remQty)) && !((i) < remQty))
                            {
                                packQty = decimal.Zero;
                                break;
                            }
                        }
                    }
                }
            }
            // The loose-line filter excludes goodsinfoid 0 or -9999, matching the rows left out
            // of ordertotal.
            List<PosOrderDetail> priRetails = posordertail.FindAll(l => l.ispackage == false && l.goodsinfoid != 0 && l.goodsinfoid != -9999);
            if (priRetails.Count > 0)
            {
                foreach (var pRetail in priRetails)
                {
                    Item goodsshow = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.FindAll(g => g.id == pRetail.goodsinfoid).FirstOrDefault();
                    if ((goodsshow != null && goodsshow.ispricetag == true) || (goodsshow == null && CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsPrintLabel == 1))
                    {
                        string temp = "注:";
                        string temp1;
                        // Loose rows read tasteName rather than taste for the note.
                        if (pRetail.tasteName != null)
                        {
                            temp1 = ",";
                            temp += pRetail.tasteName;
                        }
                        else
                        {
                            temp1 = "";
                        }
                        if (!string.IsNullOrEmpty(pRetail.remark))
                        {
                            temp = temp + temp1 + pRetail.remark;
                        }

                        decimal remQty = Convert.ToDecimal(pRetail.quantity);
                        for (int i = 0; i < remQty; i++)
                        {
                            if ((i < remQty && remQty < 1) || (i + 1 > Math.Floor(remQty) && i + 1 <= Math.Ceiling(remQty)))
                            {
                                packQty = remQty - Math.Floor(remQty);
                                ordersum += packQty;
                            }
                            else
                            {
                                ordersum += 1;
                            }
                            PrintFormatController printController = new PrintFormatController(PrintType.BillPrint, PrintKind.Local, paperType, _leftMargin, bottomBlankNum, print, true, true);
                            // Loose-row labels carry salepriceactual converted to decimal, where
                            // package labels carry 0.
                            printController.LabelBillPrint(Ordercode, pRetail.goodsinfoname, Convert.ToDecimal(pRetail.salepriceactual), temp, leftMargin, topLine, ordertotal, ordersum, isprice, print,tablecode);
                            if (ordertotal == (ordersum + Math.Floor(remQty)) && !((i) < remQty))
                            {
                                packQty = decimal.Zero;
                                break;
                            }
                        }
                    }
                }
            }
            #endregion
        }
    }
}
