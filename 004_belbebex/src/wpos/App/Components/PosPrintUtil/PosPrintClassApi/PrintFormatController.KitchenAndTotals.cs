/*
 * Formats and prints kitchen-ticket item lines, settlement totals, payment lines, receipt footers,
 * tail padding and caller-supplied line lists. Every line goes out through PrintStr, which picks
 * the device writer that matches _printKind and logs the text. The methods share the controller's
 * _printKind, _paperType, _lineNum, _posOpt.nCharPerLine and _tailBlankCount, and these drive
 * every column width and wrap length. ChudaPrint builds the quantity or price column and hands the
 * item line to PrinDetail, then wraps any spec and remark text itself. PrintTotalPay runs
 * PrintTotal, then PrintPayList, then the face-value card lines, in that order. CommonPrint
 * finishes with PrintBottomBlank and then EndPrint.
 */
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.PosConfig;
using belbebex.wpos.App.Components.PosTrade;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using PosConfigUtil = belbebex.wpos.App.Components.PosConfig.PosConfigUtil;

namespace belbebex.wpos.App.Components.PosPrintUtil.PosPrintClassApi
{
    internal partial class PrintFormatController
    {
        #region 厨打
        /// <summary>
        /// Prints one kitchen line: prefixes the name with markers, sizes the name and quantity
        /// columns for the printer kind, builds the quantity (and optionally price) text, prints it
        /// via PrinDetail, then prints wrapped spec/remark text. For refunds it overwrites
        /// mPosSaleDetail.quantity on the passed object, so the caller sees the negated value
        /// afterwards.
        /// </summary>
        private void ChudaPrint(PosConfigUtil.ChudaPrintS KsPrint, PosSaleDetail mPosSaleDetail, List<PosSaleGoodsSpec> posSaleGoodsSpecs, int devisonnumber, string title, int currentPosSaleDetailIndex, bool isShowPriceCBox, int n = 0)
        {
            string strSpec_des = "";
            string strname = mPosSaleDetail.datailname;
            // Forcing the quantity negative sends refund lines into the quantity ≤ 0 branch below;
            // 2 becomes -2 and -2 stays -2.
            if (Convert.ToBoolean(mPosSaleDetail.isrefund))
            {
                //退货
                mPosSaleDetail.quantity = -1 * Math.Abs(mPosSaleDetail.quantity);
                strname = "(退)" + strname;
            }
            // The check reads the raw datailname, not strname, so a name that already carries the
            // free marker is not marked twice.
            if (Convert.ToBoolean(mPosSaleDetail.isfreeofcharge) && !mPosSaleDetail.datailname.Contains("(赠)"))
            {
                strname = "(赠)" + strname;//赠送
            }
            // The package marker is only added when strname lacks it; a null or zero
            // parentpackagid skips this.
            if (mPosSaleDetail.parentpackagid != null && mPosSaleDetail.parentpackagid > 0 && mPosSaleDetail.datailname != null)
            {
                strname = (strname.Contains("(套)") ? "" : "(套)") + strname;
            }
            // A non-negative index gives "3.Name"; pass a negative index to print the name bare.
            if (currentPosSaleDetailIndex >= 0)
            {
                strname = string.Format("{0}.{1}", currentPosSaleDetailIndex, strname);
            }
            int NameLen = 0;
            int CountNLen = 0;
            string countN = "";
            // Driver-based kinds reserve extra width for larger detail fonts: size 1 → 0, 2 → 3, 3
            // → 5 on H80 or 6 otherwise, and any other size → 0.
            if (_printKind == PrintKind.WinDriver || _printKind == PrintKind.Preview || _printKind == PrintKind.BuiltInPrint)
            {
                int fontWidth = 0;
                if (KsPrint.DetailFontSize == 1)
                {
                    fontWidth = 0;
                }
                else if (KsPrint.DetailFontSize == 2)
                {
                    fontWidth = 3;
                }
                else if (KsPrint.DetailFontSize == 3)
                {
                    if (_paperType == (PaperType)Enum.Parse(typeof(PaperType), "H80"))
                    {
                        fontWidth = 5;
                    }
                    else
                    {
                        fontWidth = 6;
                    }
                }
                // Each index digit beyond the first also shrinks the name column. Example: H80,
                // size 2, index 12 → fontWidth = 3 + 2 - 1 = 4, NameLen = _lineNum - 27 (21 when
                // _lineNum is 48).
                fontWidth = fontWidth + currentPosSaleDetailIndex.ToString().Length - 1;
                if (_paperType == (PaperType)Enum.Parse(typeof(PaperType), "H80"))
                {
                    CountNLen = 6;
                    NameLen = _lineNum - 23 - fontWidth;
                }
                else
                {
                    CountNLen = 8;
                    NameLen = _lineNum - 26 - fontWidth;
                }
            }
            // Serial printers use a fixed quantity column of 8 and ignore the font size.
            if (_printKind == PrintKind.Com)
            {
                CountNLen = 8;
                NameLen = _lineNum - 9;
            }
            // For kinds not matched by any of these three blocks, both widths stay 0, which makes
            // PrinDetail's line width 0.
            if (_printKind == PrintKind.Web || _printKind == PrintKind.ParallelPort || _printKind == PrintKind.UPort)
            {
                if (_paperType == (PaperType)Enum.Parse(typeof(PaperType), "H80"))
                {
                    CountNLen = 4;
                    NameLen = _lineNum - 24;
                }
                else
                {
                    CountNLen = 4;
                    NameLen = _lineNum - 29;
                }
            }
            // amounts stays "0" when devisonnumber is neither 1 nor 2.
            string amounts = "0";
            // Mode 1 prints one unit per line. The parameter n is compared with the rounded-up
            // quantity to decide which line carries the fractional remainder.
            if (devisonnumber == 1)
            {//默认己方式
                if (mPosSaleDetail.quantity > 0)
                {
                    // Example: quantity 2.5, n = 3, PrintType 1 → ceiling 3 equals n and the
                    // fraction is 0.5, so this line prints "0.5". A quantity of 0.25 with isNumSum
                    // and PrintType 0 prints "0.25". Anything else prints "1".
                    if (n == Convert.ToInt32((Math.Abs(Math.Ceiling((mPosSaleDetail.quantity))))) && CurrUserLogin.CurrReadAllOpt.PosConfig.ChudaPrint.PrintType == 1 && (mPosSaleDetail.quantity - Math.Floor(mPosSaleDetail.quantity)) != 0)//除进和按进打印的最后一行能打印小数位
                    {
                        amounts = (mPosSaleDetail.quantity - Math.Floor(mPosSaleDetail.quantity)).ToString();
                    }
                    else if (0 < mPosSaleDetail.quantity && mPosSaleDetail.quantity < 1 && CurrUserLogin.CurrReadAllOpt.PosConfig.ChudaPrint.isNumSum && CurrUserLogin.CurrReadAllOpt.PosConfig.ChudaPrint.PrintType == 0)
                    {
                        amounts = mPosSaleDetail.quantity.ToString("0.###");
                    }
                    else
                    {
                        amounts = "1";
                    }
                }
                else
                {
                    // Negative mirror of the branch above. Example: -2.5 with n = 3 → Abs(-2.5) -
                    // Abs(Floor(-2.5)) = 2.5 - 3 ≠ 0, so amounts is "-" + (2.5 - 2) = "-0.5". A
                    // whole -2 yields 0 here and falls through to "-1".
                    if (n == Convert.ToInt32(Math.Ceiling(Math.Abs(mPosSaleDetail.quantity))) && CurrUserLogin.CurrReadAllOpt.PosConfig.ChudaPrint.PrintType == 1 && Math.Abs(mPosSaleDetail.quantity) - Math.Abs(Math.Floor(mPosSaleDetail.quantity)) != 0)//除进和按进打印的最后一行能打印小数位
                    {
                        amounts = "-" + (Math.Abs(mPosSaleDetail.quantity) - Math.Floor(Math.Abs(mPosSaleDetail.quantity))).ToString();
                    }
                    else if (-1 < mPosSaleDetail.quantity && mPosSaleDetail.quantity < 0 && CurrUserLogin.CurrReadAllOpt.PosConfig.ChudaPrint.isNumSum && CurrUserLogin.CurrReadAllOpt.PosConfig.ChudaPrint.PrintType == 0)
                    {
                        amounts = "-" + Math.Abs(mPosSaleDetail.quantity).ToString("0.###");
                    }
                    else
                    {
                        amounts = "-1";
                    }
                }
            }
            else if (devisonnumber == 2)
            {//按进模式
                // Mode 2 prints the whole quantity on one line with up to three decimals and
                // trailing zeros dropped: 2.500 → "2.5".
                amounts = mPosSaleDetail.quantity.ToString("0.###");
            }
            // countN is only used when prices are shown; otherwise the bare amounts string goes to
            // PrinDetail.
            countN = PosPub.StrByRightFormat(amounts, 5, " ");//数量
            // Package components and free items show 0.00 as the unit price; other lines show
            // primeSaleprice.
            if (isShowPriceCBox)
            {
                if (mPosSaleDetail.parentpackagid != null && Convert.ToInt32(mPosSaleDetail.parentpackagid) != 0)
                {
                    countN += PosPub.StrByRightFormat("0.00", 7, " ");//单价
                }
                else
                {
                    countN += PosPub.StrByRightFormat(Convert.ToBoolean(mPosSaleDetail.isfreeofcharge) ? "0.00" : mPosSaleDetail.primeSaleprice.ToString("0.00"), 7, " ");//单价
                }
            }
            if (isShowPriceCBox)
            {
                PrinDetail(KsPrint, strname, countN, NameLen, CountNLen);//项目
            }
            else
            {
                PrinDetail(KsPrint, strname, amounts, NameLen, CountNLen);//项目
            }
            // When the spec list is null, the remark is skipped too, because the remark handling
            // sits inside this check.
            if (posSaleGoodsSpecs != null)
            {
                // Specs belong to this line when their saledetailid equals the detail's id.
                List<PosSaleGoodsSpec> posSaleGoodsSpec = posSaleGoodsSpecs.FindAll(s => s.saledetailid == mPosSaleDetail.id);
                if (posSaleGoodsSpec.Count > 0 || !string.IsNullOrEmpty(mPosSaleDetail.des))
                {//有规格属性 或者 备注
                    if (posSaleGoodsSpec.Count > 0)
                    {
                        strSpec_des = "注:";
                    }
                    // Specs are joined with "." and priced specs get their price and a yen sign.
                    // Example: specs 大 (price 2) and 辣 (price 0) plus remark 少盐 → "注:大 2.0¥.辣.少盐".
                    // A remark alone gives "注:少盐".
                    for (int j = 0; j < posSaleGoodsSpec.Count; j++)
                    {//处理规格属性
                        if (Math.Abs(posSaleGoodsSpec[j].price) != 0)
                        {
                            strSpec_des = strSpec_des + posSaleGoodsSpec[j].goodsspecdescription + " " + (posSaleGoodsSpec[j].price.ToString("0.0#")) + "¥";
                        }
                        else
                        {
                            strSpec_des += posSaleGoodsSpec[j].goodsspecdescription;
                        }
                        if (j < posSaleGoodsSpec.Count - 1)
                            strSpec_des += ".";
                    }
                    if (!string.IsNullOrEmpty(mPosSaleDetail.des))
                    {//处理备注
                        if (posSaleGoodsSpec.Count > 0)
                        {
                            strSpec_des = strSpec_des + "." + mPosSaleDetail.des;
                        }
                        else
                        {
                            strSpec_des = strSpec_des + "注:" + mPosSaleDetail.des;
                        }
                    }
                    // On H80 every branch below overwrites the default 9. For spec font sizes 1
                    // and 2, WinDriver gets (nCharPerLine - 12) / 2 and other kinds get
                    // (nCharPerLine - 20) / 2; any other size gets (nCharPerLine - 20) / 2. With
                    // 48 characters per line that is 18 or 14.
                    int contnt;
                    if (_paperType == (PaperType)Enum.Parse(typeof(PaperType), "H80"))
                    {
                        contnt = 9;
                        if (KsPrint.SqecFontSize == 1)
                        {
                            if (_printKind == PrintKind.WinDriver)
                            {
                                contnt = (_posOpt.nCharPerLine - 12) / 2;
                            }
                            else
                            {
                                contnt = (_posOpt.nCharPerLine - 20) / 2;
                            }
                        }
                        else if (KsPrint.SqecFontSize == 2)
                        {
                            if (_printKind == PrintKind.WinDriver)
                            {
                                contnt = (_posOpt.nCharPerLine - 12) / 2;
                            }
                            else
                            {
                                contnt = (_posOpt.nCharPerLine - 20) / 2;
                            }
                        }
                        else
                        {
                            if (_printKind == PrintKind.WinDriver)
                            {
                                contnt = (_posOpt.nCharPerLine - 20) / 2;
                            }
                            else
                            {
                                contnt = (_posOpt.nCharPerLine - 20) / 2;
                            }
                        }
                        // Text longer than one line is cut into contnt-character chunks, and
                        // continuation chunks are indented by two spaces.
                        if (strSpec_des.Length > contnt)
                        {
                            // Example: 30 characters at width 14 → 3 chunks: chars 0–13, then "  "
                            // + 14–27, then "  " + 28–29. The length test below only passes on the
                            // final chunk, and an exact multiple such as 28 ends through the else
                            // branch, so every character is printed.
                            int ithnumber = (int)Math.Ceiling((decimal)strSpec_des.Length / (decimal)contnt);
                            string spaceStr = "";
                            for (int h = 0; h < ithnumber; h++)
                            {
                                if (h == 0)
                                {
                                    spaceStr = "";
                                }
                                else
                                {
                                    spaceStr = "  ";
                                }
                                if ((h + 1) * contnt > strSpec_des.Length)
                                {//最后一行
                                    if ((h + 1) == ithnumber)
                                    {
                                        spaceStr += strSpec_des.Substring((contnt * h), strSpec_des.Length - (h * contnt));
                                        PrintStr(spaceStr, false, KsPrint.SqecFontSize);
                                        break;
                                    }
                                }
                                else
                                {//不是最后一行
                                    spaceStr += strSpec_des.Substring((contnt * h), contnt);
                                    PrintStr(spaceStr, false, KsPrint.SqecFontSize);
                                }
                            }
                        }
                        else
                        {
                            PrintStr(strSpec_des, false, KsPrint.SqecFontSize);
                        }
                    }
                    else
                    {
                        // Non-H80 paper: every branch replaces the default 9. Size 0 gives
                        // (nCharPerLine - 4) / 2. Size 1 gives (nCharPerLine - 12) / 2 on
                        // WinDriver or (nCharPerLine - 22) / 2 elsewhere. Other sizes give
                        // (nCharPerLine - 16) / 2 on WinDriver or (nCharPerLine - 22) / 2
                        // elsewhere.
                        int posSaleGoodsSpecNum = 9;
                        if (KsPrint.SqecFontSize == 0)
                        {
                            posSaleGoodsSpecNum = (_posOpt.nCharPerLine - 4) / 2;
                        }
                        else if (KsPrint.SqecFontSize == 1)
                        {
                            if (_printKind == PrintKind.WinDriver)
                            {
                                posSaleGoodsSpecNum = (_posOpt.nCharPerLine - 12) / 2;
                            }
                            else
                            {
                                posSaleGoodsSpecNum = (_posOpt.nCharPerLine - 22) / 2;
                            }
                        }
                        else
                        {
                            if (_printKind == PrintKind.WinDriver)
                            {
                                posSaleGoodsSpecNum = (_posOpt.nCharPerLine - 16) / 2;
                            }
                            else
                            {
                                posSaleGoodsSpecNum = (_posOpt.nCharPerLine - 22) / 2;
                            }
                        }
                        if (strSpec_des.Length > posSaleGoodsSpecNum)
                        {
                            int ithnumbers = (int)Math.Ceiling((decimal)strSpec_des.Length / (decimal)posSaleGoodsSpecNum);
                            string SpecDescribe = "";
                            // Same chunking as the H80 loop. Here each chunk is assigned over
                            // SpecDescribe, replacing the two spaces just set, so the lines print
                            // without that indent.
                            for (int i = 0; i < ithnumbers; i++)
                            {
                                if (i == 0)
                                {
                                    SpecDescribe = "";
                                }
                                else
                                {
                                    SpecDescribe = "  ";
                                }
                                if ((i + 1) * posSaleGoodsSpecNum > strSpec_des.Length)
                                {//最后一行
                                    if ((i + 1) == ithnumbers)
                                    {
                                        SpecDescribe = strSpec_des.Substring((posSaleGoodsSpecNum * i), strSpec_des.Length - (i * posSaleGoodsSpecNum));
                                        PrintStr(SpecDescribe, false, KsPrint.SqecFontSize);
                                        break;
                                    }
                                }
                                else
                                {//不是最后一行
                                    SpecDescribe = strSpec_des.Substring((posSaleGoodsSpecNum * i), posSaleGoodsSpecNum);
                                    PrintStr(SpecDescribe, false, KsPrint.SqecFontSize);
                                }
                            }
                        }
                        else
                        {
                            PrintStr(strSpec_des, false, KsPrint.SqecFontSize);
                        }
                    }
                }
            }
        }
        #endregion
        #region 打印结账明细
        /// <summary>
        /// 添加结算单汇总
        /// </summary>
        private void PrintTotalPay(PosSale posSale, List<PosSalePayment> payments, bool isrefund, string tilt, string sPrn, decimal totaltem, bool needchange = false, decimal OriginalPrice = 0, decimal zhengdanAmount = 0)
        {
            // Totals first, then one line per payment, then card details; PrintTotal draws the
            // divider lines that frame the totals block.
            PrintTotal(posSale, tilt, sPrn, totaltem, needchange, OriginalPrice, zhengdanAmount);
            PrintPayList(payments, posSale, tilt);
            // Face-value card lines are picked by payment code "MZK": positive non-refund payments
            // or negative refund payments. Each produces a card-number line and an
            // absolute-balance line.
            var mzkInfo = payments.Where(p => p.paymentcode == "MZK" && ((p.amount > 0 && !Convert.ToBoolean(p.isrefund)) || (p.amount < 0 && Convert.ToBoolean(p.isrefund)))).ToList();
            if (mzkInfo != null && mzkInfo.Count > 0)
            {
                PrintDivideLine();
                mzkInfo.ForEach(pay =>
                {
                    string strTemp = string.Empty;
                    // Two-column layout used throughout: left width (_lineNum - 1) / 2 and right
                    // width (_lineNum - 11) / 2, i.e. 23 and 18 for a 48-character line.
                    strTemp = PosPub.StrByLeftFormat("面值卡卡号：", (_lineNum - 1) / 2) + PosPub.StrByRightFormat(pay.YHQCode, (_lineNum - 11) / 2, " ");
                    PrintStr(strTemp, false, 0);
                    strTemp = PosPub.StrByLeftFormat("面值卡余额：", (_lineNum - 1) / 2) + PosPub.StrByRightFormat(Math.Abs(pay.storeamount).ToString("0.00"), (_lineNum - 11) / 2, " ");
                    PrintStr(strTemp, false, 0);
                });
            }
        }
        /// <summary>
        /// 打印销售或者退货账单汇总
        /// </summary>
        private void PrintTotal(PosSale posSale, string tilt, string sPrn, decimal totaltem, bool needchange = false, decimal OriginalPrice = 0, decimal zhengdanAmount = 0)
        {
            // The sPrn text is printed left-aligned in half a line, right after the opening
            // divider.
            PrintDivideLine();
            string stempLine = "";
            PrintStr(PosPub.StrByLeftFormat(sPrn, (_lineNum - 1) / 2), false, 0);
            // The H80 and other-paper layouts differ: only H80 negates the subtotal for needchange
            // and flips the gift amount's sign on refunds, and only the other layout pads the paid
            // figure to 8 first.
            if (_paperType == PaperType.H80)
            {
                decimal sunmTemp = totaltem;
                if (needchange)
                {
                    sunmTemp = sunmTemp * -1;
                }
                stempLine = "小计:" + sunmTemp.ToString("0.00");
                if (zhengdanAmount != 0)
                {
                    stempLine = stempLine + "(整单优惠/折扣：" + Math.Abs(zhengdanAmount).ToString("0.00") + ")";
                }
                if (CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.IsPrintSubtotal)
                {
                    PrintStr(stempLine, false, 0);
                }

                // Refund sales store amounts that are negated here for display, so a refund
                // showing 10.00 prints "应付:-10.00".
                if (posSale.isrefund)
                {
                    stempLine = PosPub.StrByLeftFormat("应付:" + (posSale.totalamount * -1).ToString("0.00"), (_lineNum - 1) / 2) + PosPub.StrByRightFormat("实付:" + (posSale.receivedamount * -1).ToString("0.00"), (_lineNum - 11) / 2, " ");
                }
                else
                {
                    stempLine = PosPub.StrByLeftFormat("应付:" + posSale.totalamount.ToString("0.00"), (_lineNum - 1) / 2) + PosPub.StrByRightFormat("实付:" + posSale.receivedamount.ToString("0.00"), (_lineNum - 11) / 2, " ");
                }
                PrintStr(stempLine, false, 0);

                decimal savePrices;
                // With this rounding setup (RoundRange 1, nCutDegree non-zero, nAutoCut neither 0
                // nor 4), truncamount changes sign on refunds; otherwise it is added as stored.
                // Example refund: discount 5, trunc 0.3, gift 2 → 5 - 0.3 - 2 = 2.7, which is
                // printed.
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.RoundRange == 1 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.nCutDegree != 0 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.nAutoCut != 0 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.nAutoCut != 4)
                {
                    savePrices = posSale.discountamount + (posSale.isrefund ? -1 : 1) * posSale.truncamount + ((posSale.isrefund ? -1 : 1) * posSale.giveamount);
                }
                else
                {
                    savePrices = posSale.discountamount + posSale.truncamount + ((posSale.isrefund ? -1 : 1) * posSale.giveamount);
                }
                // A savings line appears only for a positive total, so zero or negative savings
                // print nothing.
                if (savePrices > 0)
                {
                    stempLine = PosPub.StrByLeftFormat("本次为您节省了:" + savePrices.ToString("0.00"), _lineNum - 3);
                    PrintStr(stempLine, false, 0);
                }
            }
            else
            {
                // Unlike the H80 branch, needchange has no effect on this subtotal.
                stempLine = "小计:" + totaltem.ToString("0.00");
                if (zhengdanAmount != 0)
                {
                    stempLine = stempLine + "(整单优惠/折扣：" + Math.Abs(zhengdanAmount).ToString("0.00") + ")";
                }
                if (CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.IsPrintSubtotal)
                {
                    PrintStr(stempLine, false, 0);
                }
                // The paid figure is right-padded to 8 before its label is placed in the right
                // column.
                stempLine = PosPub.StrByLeftFormat("应付:" + ((posSale.isrefund ? -1 : 1) * posSale.totalamount).ToString("0.00"), (_lineNum - 1) / 2) + PosPub.StrByRightFormat("实付:" + PosPub.StrByRightFormat(((posSale.isrefund ? -1 : 1) * posSale.receivedamount).ToString("0.00"), 8, " "), (_lineNum - 11) / 2, " ");
                PrintStr(stempLine, false, 0);

                decimal savePrice;
                // Same savings rule as on H80, except giveamount is always added with its stored
                // sign.
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.RoundRange == 1 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.nCutDegree != 0 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.nAutoCut != 0 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.nAutoCut != 4)
                {
                    savePrice = posSale.discountamount + (posSale.isrefund ? -1 : 1) * posSale.truncamount + (posSale.giveamount);
                }
                else
                {
                    savePrice = posSale.discountamount + posSale.truncamount + (posSale.giveamount);
                }
                if (savePrice > 0)
                {
                    stempLine = PosPub.StrByLeftFormat("本次为您节省了:" + savePrice.ToString("0.00"), _lineNum - 3);
                    PrintStr(stempLine, false, 0);
                }
            }
            PrintDivideLine();
        }
        /// <summary>
        /// 打印支付
        /// </summary>
        private void PrintPayList(List<PosSalePayment> posSalePayments, PosSale posSale, string titl)
        {
            string amount;
            string stempLine = "";
            // Each payment yields at most one line; a balance-type payment that is neither a
            // voucher-0 code nor in an "R" trade prints nothing.
            foreach (PosSalePayment p in posSalePayments)
            {
                // Code "0" is printed as change (找零) with its absolute amount.
                if (p.paymentcode == "0")//CSH
                {
                    stempLine = PosPub.StrByLeftFormat("找零", (_lineNum - 1) / 2) + PosPub.StrByRightFormat(Math.Abs(p.amount).ToString("0.00"), (_lineNum - 11) / 2, " ");
                    PrintStr(stempLine, false, 0);
                }
                else if (Convert.ToBoolean(p.isbalance))
                {
                    // Balance-type payments are classified by the PosPayment row whose code
                    // matches. Failures are logged and handling continues with the trade-flag
                    // check below.
                    try
                    {
                        using (IDbConnection db = ReadAllOpt.GetConnectionNew(0))
                        {
                            using (belbebex.pos.model.cashierdb.CashierDataContext cashDb = new belbebex.pos.model.cashierdb.CashierDataContext(db))
                            {
                                if (cashDb.Connection.State == System.Data.ConnectionState.Closed)
                                {
                                    cashDb.Connection.Open();
                                }
                                // The whole PosPayment table is read and filtered in memory. Only
                                // the first match counts, and no match gives null, which skips the
                                // voucher branch.
                                int? isvoucher = cashDb.PosPayment.ToList().FindAll(v => v.paymentcode == p.paymentcode).FirstOrDefault()?.isvoucher;
                                // Non-voucher codes print "找零" for CSH or "长款" otherwise, negated
                                // on refund sales. The continue skips the trade-flag check.
                                if (isvoucher.HasValue && (isvoucher == 0))
                                {
                                    stempLine = PosPub.StrByLeftFormat(p.paymentcode == "CSH" ? "找零" : "长款", (_lineNum - 1) / 2) + PosPub.StrByRightFormat((posSale.isrefund ? -1 * Math.Abs(p.amount) : Math.Abs(p.amount)).ToString("0.00"), (_lineNum - 11) / 2, " ");
                                    PrintStr(stempLine, false, 0);
                                    continue;
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        _log.Error("SavePosOptPrm 执行异常", ex);
                    }
                    // Reached when the lookup failed or did not classify the payment as isvoucher
                    // 0; only "R" trades print the 长款 line.
                    if (CurrUserLogin.CurrSaleTradeInfo.TradeFlag == "R")
                    {
                        stempLine = PosPub.StrByLeftFormat("长款", (_lineNum - 1) / 2) + PosPub.StrByRightFormat(Math.Abs(p.amount).ToString("0.00"), (_lineNum - 11) / 2, " ");
                        PrintStr(stempLine, false, 0);
                    }
                }
                else
                {
                    // A title of exactly "结账单（退货）" forces positive amounts negative. Other titles
                    // do so only when the sale itself is a refund, and amounts that are already
                    // negative print unchanged.
                    decimal amountTemp = p.amount;
                    if (titl == "结账单（退货）")
                    {
                        amount = PosPub.StrByRightFormat((amountTemp > 0 ? -1 * amountTemp : amountTemp).ToString("0.00"), (_lineNum - 11) / 2, " ");
                    }
                    else
                    {
                        amount = PosPub.StrByRightFormat((posSale.isrefund && amountTemp > 0 ? -1 * amountTemp : amountTemp).ToString("0.00"), (_lineNum - 11) / 2, " ");
                    }
                    // The order matters: a manual mark wins over the refund-failure label.
                    if (p.isManualMark == 1)
                        stempLine = PosPub.StrByLeftFormat(p.pospaymentname + "[手工标记]", (_lineNum - 1) / 2) + amount;
                    else if (posSale.receivedamount != 0 && posSale.isrefund && !string.IsNullOrEmpty(p.remark) && p.amount == 0)
                    {
                        // A refund sale with a non-zero received amount, a remark and a zero
                        // payment is labelled as a failed refund. Byte count is used as display
                        // width, so wide characters count more.
                        string pposspaymentName = p.pospaymentname + "(退款失败)";
                        int pospaymentNum = Encoding.Default.GetByteCount(pposspaymentName);
                        // If the label overflows the right-column width, the left part takes the
                        // label's full byte length and the right column shrinks by the excess.
                        // Example: _lineNum 48 → right width 18; a 22-byte label gives len 4, a
                        // 22-wide left part and "0.00" in width 14.
                        int len = pospaymentNum - (_lineNum - 11) / 2;
                        if (len > 0)
                        {
                            stempLine = PosPub.StrByLeftFormat(pposspaymentName, pospaymentNum) + PosPub.StrByRightFormat("0.00", (_lineNum - 11) / 2 - len, " ");
                        }
                        else
                        {
                            stempLine = PosPub.StrByLeftFormat(pposspaymentName, (_lineNum - 1) / 2) + amount;
                        }
                    }
                    else
                    {
                        stempLine = PosPub.StrByLeftFormat(p.pospaymentname, (_lineNum - 1) / 2) + amount;
                    }
                    PrintStr(stempLine, false, 0);
                }
            }
        }
        #endregion
        /// <summary>
        /// 打印底部空行
        /// </summary>
        private void PrintBottomBlank()
        {
            // WinDriver gets exactly _tailBlankCount blank lines. BuiltInPrint gets 4 more via
            // PrintBlankLine, while serial, web, parallel and USB printers get 4 more lines of a
            // single space. Preview gets none.
            if (_printKind == PrintKind.WinDriver)
            {
                for (int i = 0; i < _tailBlankCount; i++)
                {
                    PrintBlankLine();
                }
            }

            if (_printKind == PrintKind.Com)
            {
                for (int i = 0; i < 4 + _tailBlankCount; i++)
                {
                    PrintStr(" ", false);
                }
            }
            if (_printKind == PrintKind.Web)
            {
                for (int i = 0; i < 4 + _tailBlankCount; i++)
                {
                    PrintStr(" ", false);
                }
            }
            if (_printKind == PrintKind.BuiltInPrint)
            {
                for (int i = 0; i < 4 + _tailBlankCount; i++)
                {
                    PrintBlankLine();
                }
            }
            if (_printKind == PrintKind.ParallelPort)
            {
                for (int i = 0; i < 4 + _tailBlankCount; i++)
                {
                    PrintStr(" ", false);
                }
            }
            if (_printKind == PrintKind.UPort)
            {
                for (int i = 0; i < 4 + _tailBlankCount; i++)
                {
                    PrintStr(" ", false);
                }
            }
            // A divider ends the tail only when extra blank lines were configured.
            if (_tailBlankCount > 0)
            {
                PrintDivideLine();
            }
        }
        /// <summary>
        /// 小票页脚
        /// </summary>
        private void BillFooterPrint(PosConfigUtil.BillPrintS billPrintS)
        {
            // Each footer row is optional and centred; a divider is drawn only before a non-empty
            // first row.
            string footerContent = "";
            if (!string.IsNullOrEmpty(billPrintS.FirstRow))
            {
                PrintDivideLine();
                footerContent = PosPub.StrByCenterFormat(billPrintS.FirstRow, _lineNum);
                PrintStr(footerContent);
            }
            if (!string.IsNullOrEmpty(billPrintS.SencondRow))
            {
                footerContent = PosPub.StrByCenterFormat(billPrintS.SencondRow, _lineNum);
                PrintStr(footerContent);
            }
            if (!string.IsNullOrEmpty(billPrintS.ThirdRow))
            {
                // The third row is wrapped once its byte count reaches the line width.
                if (_lineNum > Encoding.Default.GetByteCount(billPrintS.ThirdRow))
                {
                    footerContent = PosPub.StrByCenterFormat(billPrintS.ThirdRow, _lineNum);
                    PrintStr(footerContent);
                }
                else
                {
                    // Rows are cut into (_lineNum - 5) / 2 characters, which fits double-byte
                    // text, and the final chunk takes the rest. Example: _lineNum 48 and 50
                    // two-byte characters (100 bytes) → 100 / 43 = 2, so chunks are chars 0–20,
                    // 21–41 and 42–49.
                    for (int i = 0; i <= Encoding.Default.GetByteCount(billPrintS.ThirdRow) / (_lineNum - 5); i++)
                    {
                        if (i == Encoding.Default.GetByteCount(billPrintS.ThirdRow) / (_lineNum - 5))
                        {
                            footerContent = billPrintS.ThirdRow.Substring((_lineNum - 5) / 2 * (i));
                        }
                        else
                        {
                            footerContent = billPrintS.ThirdRow.Substring((_lineNum - 5) / 2 * (i), (_lineNum - 5) / 2);
                        }
                        PrintStr(footerContent);
                    }
                }
            }
        }
        #region
        /// <summary>
        /// Splits text into fixed-length rows: H80 uses 8 characters when large or 18 otherwise,
        /// X80 uses 11 or 22, and any other paper uses 18. Example: 20 characters on H80, normal
        /// size → rows of 18 and 2. An empty string returns an empty list.
        /// </summary>
        public List<string> GetRowString(string oriStr, bool isBig)
        {
            List<string> rowStr = new List<string>();
            try
            {
                int row = 18;
                if (_paperType == PaperType.H80)
                {
                    row = isBig ? 8 : 18;
                }
                else if (_paperType == PaperType.X80)
                {
                    row = isBig ? 11 : 22;
                }
                string stemp = oriStr;
                for (int i = 0; i < stemp.Length; i += row)
                {
                    int slen = Math.Min(row, stemp.Length - i);
                    rowStr.Add(stemp.Substring(i, slen));
                }
                return rowStr;
            }
            catch
            {
                // On any exception, such as a null oriStr, the result is a single-item list
                // holding the original value.
                rowStr.Clear();
                rowStr.Add(oriStr);
                return rowStr;
            }
        }
        #endregion
        /// <summary>
        /// 打印字符行集
        /// </summary>
        /// <param name="contents"></param>
        public void CommonPrint(List<string> contents)
        {
            // Lines are interpreted as markers: "nnn" draws a divider and "rrr" a blank line. An
            // item containing "+++" has its first three characters dropped and is printed large;
            // everything else prints at size 1.
            foreach (var item in contents)
            {
                if ("nnn".Equals(item))
                {
                    PrintDivideLine();
                }
                else if ("rrr".Equals(item))
                {
                    PrintBlankLine();
                }
                else if (item.Contains("+++"))
                {
                    PrintStr(item.Substring(3), true, 1);
                }
                else
                {
                    PrintStr(item, false, 1);
                }

            }
            // The tail padding must come before EndPrint, which closes out the job.
            PrintBottomBlank();
            EndPrint();
        }

        /// <summary>
        /// Sends one line to the writer for the current printer kind and then logs it, whether or
        /// not a writer matched. style only reaches the Windows driver, and only serial output is
        /// prefixed with _leftspace.
        /// </summary>
        private void PrintStr(string bc, bool isBig = false, int froSize = 1, string style = "Regular")
        {
            if (_printKind == PrintKind.WinDriver)
            {
                if (isBig)
                {
                    _posWinDriver.PrintBigLine(bc, froSize, style);
                }
                else
                {
                    _posWinDriver.PrintLine(bc, froSize, style);
                }
            }
            // The serial writer has its own big-line call and receives no font size.
            if (PrintKind.Com == _printKind)
            {
                if (isBig)
                {
                    _poscomprint.WriteBigLine(_leftspace + bc);
                }
                else
                {
                    _poscomprint.WriteLine(_leftspace + bc);
                }
            }
            // For web, built-in, parallel and USB printers, a large line always uses size 3 and
            // ignores froSize. The Windows driver and preview pass froSize through instead.
            if (PrintKind.Web == _printKind)
            {
                if (isBig)
                {
                    _poswebprint.Wirte(bc, 3); //大二号字
                }
                else
                {
                    _poswebprint.Wirte(bc, froSize);
                }
            }
            if (PrintKind.BuiltInPrint == _printKind)
            {
                if (isBig)
                {
                    // The null-conditional call means a missing built-in printer silently drops
                    // the line.
                    _PosBuiltInPrint?.Wirte(bc, 3); //大二号字
                }
                else
                {
                    _PosBuiltInPrint?.Wirte(bc, froSize);
                }
            }
            if (PrintKind.ParallelPort == _printKind)
            {
                if (isBig)
                {
                    _PosLPTPrint.Write(bc, 3); //大二号字
                }
                else
                {
                    _PosLPTPrint.Write(bc, froSize);
                }
            }
            if (_printKind == PrintKind.Preview)
            {
                if (isBig)
                {
                    _posPreviewPrint.PrintBigLine(bc, froSize);
                }
                else
                {
                    _posPreviewPrint.PrintLine(bc, froSize);
                }
            }
            if (PrintKind.UPort == _printKind)
            {
                if (isBig)
                {
                    _PosUsbPrint.Wirte(bc, 3); //大二号字
                }
                else
                {
                    _PosUsbPrint.Wirte(bc, froSize);
                }
            }
            // Logging runs for every line, including lines no writer handled.
            _log.Info("打印：" + bc);
        }

        /// <summary>
        /// 打印商品名称+数量+规格描述方法
        /// </summary>
        /// <param name="KsPrint"></param>
        /// <param name="DetailName"></param>
        /// <param name="strCountN"></param>
        /// <param name="NameLen"></param>
        /// <param name="CountNLen"></param>
        private void PrinDetail(PosConfigUtil.ChudaPrintS KsPrint, string DetailName, string strCountN, int NameLen, int CountNLen)
        {
            // Wraps the item name across lines of cdLen bytes and places the quantity text
            // right-aligned after the name's last piece when it fits. An empty name gives zero
            // iterations, so nothing is printed, not even the quantity.
            string azs = DetailName;
            int StrLength = Encoding.Default.GetBytes(DetailName).Length;
            // A 14-byte name is counted as 16, which can add a line: with cdLen 15, ceil(14 / 15)
            // = 1 but ceil(16 / 15) = 2.
            if (StrLength == 14)
            {
                StrLength = 16;
            }
            // Names are measured in Encoding.Default bytes, so the columns are byte widths rather
            // than character counts.
            int cdLen = NameLen + CountNLen;
            int ithnumbers = (int)Math.Ceiling((decimal)StrLength / (decimal)cdLen);
            string strNa = "";
            for (int i = 0; i < ithnumbers; i++)
            {
                // CutString's result is used as the character count taken for this line; the taken
                // part is then removed so azs holds only the remainder.
                int cuttingLong = CutString(azs, cdLen);
                strNa = azs.Substring(0, cuttingLong);
                azs = azs.Remove(0, cuttingLong);
                // Example: cdLen 30 and a 12-byte quantity. A 10-byte last piece leaves 20 > 12,
                // so the quantity is right-aligned in 19 on the same line. A 20-byte piece leaves
                // 10, so the quantity goes on its own line.
                if (i == ithnumbers - 1)
                {// 最后一行
                    int PrintLen = cdLen - Encoding.Default.GetBytes(strNa).Length;
                    if (PrintLen > Encoding.Default.GetBytes(strCountN).Length)
                    {
                        string strN;
                        if (PrintLen == Encoding.Default.GetByteCount(strCountN))
                        {
                            strN = PosPub.StrByRightFormat(strCountN, PrintLen);
                        }
                        else
                        {
                            strN = PosPub.StrByRightFormat(strCountN, PrintLen - 1);
                        }
                        // On the Windows driver the quantity is wrapped in left-to-right marks
                        // (U+200E) so it keeps its position next to the name.
                        if (_printKind == PrintKind.WinDriver)
                        {
                            strNa = strNa + "\u200E" + strN + "\u200E";
                        }
                        else
                        {
                            strNa = strNa + strN;
                        }
                        // Web output prints at normal size and every other kind prints item lines
                        // large; this rule repeats in each branch below.
                        if (PrintKind.Web == _printKind)
                        {
                            PrintStr(strNa, false, KsPrint.DetailFontSize);
                        }
                        else
                        {
                            PrintStr(strNa, true, KsPrint.DetailFontSize);
                        }

                    }
                    else
                    {
                        // When the quantity does not fit beside the last piece, it is
                        // right-aligned across the full cdLen on a line of its own.
                        string strN = PosPub.StrByRightFormat(strCountN, cdLen);
                        if (PrintKind.Web == _printKind)
                        {
                            PrintStr(strNa, false, KsPrint.DetailFontSize);
                        }
                        else
                        {
                            PrintStr(strNa, true, KsPrint.DetailFontSize);
                        }
                        if (PrintKind.Web == _printKind)
                        {
                            PrintStr(strN, false, KsPrint.DetailFontSize);
                        }
                        else
                        {
                            PrintStr(strN, true, KsPrint.DetailFontSize);
                        }
                    }
                }
                else if (PrintKind.Web == _printKind)
                {
                    PrintStr(strNa, false, KsPrint.DetailFontSize);
                }
                else
                {
                    PrintStr(strNa, true, KsPrint.DetailFontSize);
                }
            }
        }
    }
}
