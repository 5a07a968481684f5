/*
 * Formats one sale or stock detail row of a receipt and sends it to PrintStr, followed by an
 * optional line of flavor specs. PrintDetail first turns the count, price and subtotal into text
 * fields. Their widths depend on the paper type, the PrnFont setting, the print kind and whether
 * the row is a flavor surcharge, and the fields are joined into one trailing string. It measures
 * that string and the item head in bytes, then decides whether the head fits beside it or must
 * wrap onto lines of its own, cutting long text with CutString, which counts non-ASCII characters
 * as two columns. GetFormatValue supplies the number text, and fixed widths are written back into
 * the shared _posOpt options, so later calls see those values.
 */
using belbebex.pos.context;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.PosStock.Model;
using belbebex.wpos.App.Components.PosTrade;
using System;
using System.Collections.Generic;
using belbebex.pos.@extension;

namespace belbebex.wpos.App.Components.PosPrintUtil.PosPrintClassApi
{
    partial class PrintFormatController
    {
        /// <summary>
        /// 打印商品明细行
        /// </summary>
        private void PrintDetail(bool IsDsc, int PrnType, string ACode, string ABarCode, string AName, string ACName, string ASName, decimal APrice, decimal ACount, decimal ADscTotal, decimal ASubTotal, decimal AHaveAllCount = 0, List<PosSaleGoodsSpec> posSaleGoodsSpecs = null, int id = 0, wpos.App.Components.PosConfig.PosConfigUtil.BillPrintS billPrintS = null, string saleprice = null, bool isHidePrice = false, bool isStock = false, StockBillType billType = StockBillType.YH)
        {
            // The count is passed through DecRound with the NumShow option before anything else,
            // so every count text built below, and the zero test that blanks it, use that value
            // rather than the raw argument.
            ACount = ACount.DecRound(CurrUserLogin.CurrReadAllOpt.PosOptPrm.NumShow);
            string sHead;
            string sName;
            string sCount;
            string sPrice;
            string sAfterPrice;
            string sSubTotal;
            // sLine is only used by the flavor spec block at the end, where it is rebuilt from
            // scratch.
            string sLine = " ";
            sHead = "";
            sName = "";
            sCount = "";
            sPrice = "";
            sAfterPrice = "";
            sSubTotal = "";
            string sDetail = "";

            // When no bill-print settings are passed in, the current configuration is used. Only
            // the Isprintn and IsFlaver flags are read from billPrintS; the font, subtotal and
            // other print settings below are always read from the global BillPrint configuration.
            if (billPrintS == null)
            {
                billPrintS = CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint;
            }
            // The head is the text printed for the item name. With ACName and ASName both empty it
            // is AName, with a trailing asterisk when IsDsc is true. Otherwise the extra names go
            // in brackets, so AName "Tea", ACName "A", ASName "B" gives "Tea(AB)", with no
            // asterisk even if IsDsc is set.
            if ((ACName == "") && (ASName == ""))
            {
                if (IsDsc)
                {
                    AName = AName + "*";
                }
                // A positive PluNameWidth is overwritten with 12 and stays that way in _posOpt
                // after the call; on 32-column paper the name is formatted one column narrower
                // than on other paper.
                if (_posOpt.PluNameWidth <= 0)
                {
                    sName = AName;
                }
                else
                {
                    if (_paperType == PaperType.Paper32)
                    {
                        _posOpt.PluNameWidth = 12;
                        sName = AName.StrByLeftFormat(_posOpt.PluNameWidth - 1);
                    }
                    else
                    {
                        _posOpt.PluNameWidth = 12;
                        sName = AName.StrByLeftFormat(_posOpt.PluNameWidth);
                    }
                }
                sHead = AName;
            }
            else
            {
                sHead = (AName + "(" + ACName) + ASName + ")";
            }
            // temp3 is the raw count text. Stock rows leave it empty for the "合计：" total row and
            // for PAL and Inventory bills, other stock rows use ACount.ToString(), and sale rows
            // use the same value passed through Convert.ToDecimal.
            string temp3;
            if (isStock)
            {
                if (AName == "合计：")
                {
                    temp3 = "";
                }
                else
                {
                    if (billType == StockBillType.PAL || billType == StockBillType.Inventory)
                    {
                        temp3 = "";
                    }
                    else
                    {
                        temp3 = (ACount).ToString();
                    }
                }
            }
            else
            {
                temp3 = Convert.ToDecimal(ACount).ToString();
            }
            // With no configured count width the count is printed unpadded. A sale row whose
            // rounded count is zero shows no count at all, while stock rows always keep temp3,
            // which may itself be empty.
            if (_posOpt.CountWidth <= 0)
            {
                if (isStock)
                {
                    sCount = temp3;
                }
                else
                {
                    sCount = ACount == 0 ? "" : temp3;
                }

            }
            else
            {
                // CountWidth is fixed at 7 and stored back into _posOpt, so the saleprice and
                // later calls see the fixed value rather than the configured one.
                _posOpt.CountWidth = 7;
                if (_paperType == PaperType.Paper32)
                {
                    // On 32-column paper with a non-zero font and a Web, ParallelPort or UPort
                    // printer, flavor surcharge rows ("口味加价" or BussinessRemark followed by "加价")
                    // keep the unpadded count. Counts longer than three characters get the full 7
                    // columns and shorter ones get 4, so "2" is formatted to width 4 and "12.5" to
                    // width 7.
                    if ((_printKind == PrintKind.Web || _printKind == PrintKind.ParallelPort || _printKind == PrintKind.UPort)
                        && CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.PrnFont != 0)
                    {
                        if (AName == "口味加价" || AName == CurrUserLogin.CurrReadAllOpt.BussinessRemark + "加价")
                        {
                            sCount = temp3;
                        }
                        else if ((_printKind == PrintKind.ParallelPort || _printKind == PrintKind.UPort || _printKind == PrintKind.Web) && temp3.Length > 3)
                        {
                            sCount = temp3.StrByRightFormat(_posOpt.CountWidth, " ");
                        }
                        else
                        {
                            sCount = temp3.StrByRightFormat(_posOpt.CountWidth - 3, " ");
                        }
                    }
                    else
                    {
                        sCount = temp3.StrByRightFormat(_posOpt.CountWidth, " ");
                    }
                }
                else
                {
                    sCount = temp3.StrByRightFormat(_posOpt.CountWidth, " ");
                }
            }
            // Price text. Without a configured width, stock rows use the plain decimal string and
            // sale rows the sDisplayCurr format. Otherwise PriceWidth is fixed at 9 in _posOpt,
            // and the actual field width is tuned to paper, font, print kind and surcharge rows.
            if (_posOpt.PriceWidth <= 0)
            {
                if (isStock)
                {
                    sPrice = APrice.ToString();
                }
                else
                {
                    sPrice = APrice.ToString(_posOpt.sDisplayCurr);
                }
            }
            else
            {
                if (_paperType == PaperType.Paper32)
                {
                    // On 32-column paper the price field is 9 columns for font 0 and 7 for font 1.
                    // Larger fonts use 8, except for surcharge rows, which use 7, or the unpadded
                    // value on a Web printer.
                    _posOpt.PriceWidth = 9;
                    if (CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.PrnFont == 0)
                    {
                        sPrice = GetFormatValue(APrice, isStock).StrByRightFormat(_posOpt.PriceWidth, " ");
                    }
                    else if (CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.PrnFont == 1)
                    {
                        sPrice = GetFormatValue(APrice, isStock).StrByRightFormat(_posOpt.PriceWidth - 2, " ");
                    }
                    else
                    {
                        if (AName == "口味加价" || AName == CurrUserLogin.CurrReadAllOpt.BussinessRemark + "加价")
                        {
                            if (_printKind == PrintKind.Web)
                            {
                                sPrice = GetFormatValue(APrice, isStock);
                            }
                            else
                            {
                                sPrice = GetFormatValue(APrice, isStock).StrByRightFormat(_posOpt.PriceWidth - 2, " ");
                            }
                        }
                        else
                        {
                            sPrice = GetFormatValue(APrice, isStock).StrByRightFormat(_posOpt.PriceWidth - 1, " ");
                        }
                    }
                }
                else
                {
                    // On other paper, font 0 uses 9 columns. Font 1 uses 9 for surcharge rows, a
                    // single leading space before the unpadded value on Web and port printers, and
                    // 12 elsewhere. Larger fonts give surcharge rows two leading spaces on Web and
                    // port printers or 18 columns elsewhere, and give other rows 6 columns.
                    _posOpt.PriceWidth = 9;
                    sPrice = GetFormatValue(APrice, isStock).StrByRightFormat(_posOpt.PriceWidth, " ");
                    if (CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.PrnFont == 0)
                    {
                        sPrice = GetFormatValue(APrice, isStock).StrByRightFormat(_posOpt.PriceWidth, " ");
                    }
                    else if (CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.PrnFont == 1)
                    {
                        if (AName == "口味加价" || AName == CurrUserLogin.CurrReadAllOpt.BussinessRemark + "加价")
                        {
                            sPrice = GetFormatValue(APrice, isStock).StrByRightFormat(_posOpt.PriceWidth, " ");
                        }
                        else if (_printKind == PrintKind.Web || _printKind == PrintKind.ParallelPort || _printKind == PrintKind.UPort)
                        {
                            sPrice = " " + GetFormatValue(APrice, isStock);
                        }
                        else
                        {
                            sPrice = GetFormatValue(APrice, isStock).StrByRightFormat(_posOpt.PriceWidth + 3, " ");
                        }
                    }
                    else
                    {
                        if (AName == "口味加价" || AName == CurrUserLogin.CurrReadAllOpt.BussinessRemark + "加价")
                        {
                            if (_printKind == PrintKind.Web || _printKind == PrintKind.ParallelPort || _printKind == PrintKind.UPort)
                            {
                                sPrice = "  " + GetFormatValue(APrice, isStock);
                            }
                            else
                            {
                                sPrice = GetFormatValue(APrice, isStock).StrByRightFormat(_posOpt.PriceWidth + 9, " ");
                            }
                        }
                        else
                        {
                            sPrice = GetFormatValue(APrice, isStock).StrByRightFormat(_posOpt.PriceWidth - 3, " ");
                        }
                    }
                }
            }
            // Subtotal text follows the same pattern, with SubTotalWidth fixed at 9. On 32-column
            // paper it is 9 columns for font 0 and 8 otherwise. On other paper it is 9 for font 0;
            // font 1 gives the unpadded value on Web and port printers and 10 elsewhere, and
            // larger fonts give 9 on Web and 7 elsewhere. An unconfigured width uses the
            // sDisplayCurr format even for stock rows.
            if (_posOpt.SubTotalWidth <= 0)
            {
                sSubTotal = ASubTotal.ToString(_posOpt.sDisplayCurr);
            }
            else
            {
                if (_paperType == PaperType.Paper32)
                {
                    _posOpt.SubTotalWidth = 9;
                    if (CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.PrnFont == 0)
                    {
                        sSubTotal = GetFormatValue(ASubTotal, isStock).StrByRightFormat(_posOpt.SubTotalWidth, " ");
                    }
                    else if (CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.PrnFont == 1)
                    {
                        sSubTotal = GetFormatValue(ASubTotal, isStock).StrByRightFormat(_posOpt.SubTotalWidth - 1, " ");
                    }
                    else
                    {
                        sSubTotal = GetFormatValue(ASubTotal, isStock).StrByRightFormat(_posOpt.SubTotalWidth - 1, " ");
                    }
                }
                else
                {
                    _posOpt.SubTotalWidth = 9;
                    sSubTotal = GetFormatValue(ASubTotal, isStock).StrByRightFormat(_posOpt.SubTotalWidth, " ");
                    if (CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.PrnFont == 0)
                    {
                        sSubTotal = GetFormatValue(ASubTotal, isStock).StrByRightFormat(_posOpt.SubTotalWidth, " ");
                    }
                    else if (CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.PrnFont == 1)
                    {
                        if (_printKind == PrintKind.Web || _printKind == PrintKind.ParallelPort || _printKind == PrintKind.UPort)
                        {
                            sSubTotal = GetFormatValue(ASubTotal, isStock);
                        }
                        else
                        {
                            sSubTotal = GetFormatValue(ASubTotal, isStock).StrByRightFormat(_posOpt.SubTotalWidth + 1, " ");
                        }
                    }
                    else
                    {
                        if (_printKind == PrintKind.Web)
                        {
                            sSubTotal = GetFormatValue(ASubTotal, isStock).StrByRightFormat(_posOpt.SubTotalWidth, " ");
                        }
                        else
                        {
                            sSubTotal = GetFormatValue(ASubTotal, isStock).StrByRightFormat(_posOpt.SubTotalWidth - 2, " ");
                        }
                    }
                }
            }
            // Hidden prices replace a non-empty count with three asterisks and an empty one with
            // three spaces, and they replace the subtotal with three asterisks; the price field
            // keeps the text formatted above.
            if (isHidePrice)
            {
                if (!string.IsNullOrEmpty(sCount))
                {
                    sCount = "***";
                }
                else
                {
                    sCount = "   ";
                }

                sSubTotal = "***";
            }
            // PAL and Inventory bills print no subtotal whatever the hide setting, because this
            // runs after the masking above.
            if (billType == StockBillType.Inventory || billType == StockBillType.PAL)
            {
                sSubTotal = "";
            }
            // sAfterPrice is everything printed to the right of the name: count, price, the
            // saleprice column formatted to PriceWidth and, when subtotals are enabled, the
            // subtotal. The spacing here applies to print kinds other than Web and the two ports.
            if (!CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.IsPrintSubtotal)
            {
                sAfterPrice = "  " + sCount + "     " + sPrice + saleprice.StrByRightFormat(_posOpt.PriceWidth, " ");
            }
            else
            {
                sAfterPrice = sCount + " " + sPrice + saleprice.StrByRightFormat(_posOpt.PriceWidth, " ") + " " + sSubTotal;
            }
            // Web and port printers use tighter spacing. On 32-column paper with a non-zero font
            // the subtotal is left out of sAfterPrice, and the layout code below prints it on a
            // 16-column line of its own.
            if (_printKind == PrintKind.ParallelPort || _printKind == PrintKind.UPort || _printKind == PrintKind.Web)
            {
                if (!CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.IsPrintSubtotal)
                {
                    sAfterPrice = " " + sCount + "   " + sPrice + saleprice.StrByRightFormat(_posOpt.PriceWidth, " ");
                }
                else
                {
                    if (_paperType == PaperType.Paper32 && CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.PrnFont != 0)
                    {
                        if (_printKind == PrintKind.ParallelPort)
                        {
                            sAfterPrice = sCount + sPrice + saleprice.StrByRightFormat(_posOpt.PriceWidth, " ");
                        }
                        else if (_printKind == PrintKind.UPort)
                        {
                            sAfterPrice = sCount + sPrice + saleprice.StrByRightFormat(_posOpt.PriceWidth, " ");
                        }
                        else if (_printKind == PrintKind.Web)
                        {
                            sAfterPrice = sCount + sPrice + saleprice.StrByRightFormat(_posOpt.PriceWidth, " ");
                        }
                    }
                    else
                    {
                        sAfterPrice = sCount + sPrice + saleprice.StrByRightFormat(_posOpt.PriceWidth, " ") + " " + sSubTotal;
                    }
                }
            }

            // Widths are measured in bytes under Encoding.Default rather than in characters, so
            // wide characters in the name or fields can take more of the line. IH is the room left
            // for the head beside sAfterPrice, with a margin of 4 on 32-column paper and 6
            // otherwise, and IMaxLength is the byte limit for a wrapped name line, smaller for
            // larger fonts. For example, nCharPerLine 32 and a 20-byte sAfterPrice give IH 8 on
            // 32-column paper.
            int nlLineByte = System.Text.Encoding.Default.GetByteCount(sAfterPrice);
            int nHeadByte = System.Text.Encoding.Default.GetByteCount(sHead);
            int IH = 0;
            decimal IMaxLength = 0;
            if (_paperType == PaperType.Paper32)
            {
                IH = _posOpt.nCharPerLine - nlLineByte - 4;
                if (CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.PrnFont == 0)
                {
                    IMaxLength = _posOpt.nCharPerLine - 4;
                }
                else if (CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.PrnFont == 1)
                {
                    IMaxLength = _posOpt.nCharPerLine - 10;
                }
                else
                {
                    IMaxLength = _posOpt.nCharPerLine - 14;
                }
            }
            else
            {
                if (CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.PrnFont == 0)
                {
                    IMaxLength = _posOpt.nCharPerLine - 4;
                }
                else if (CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.PrnFont == 1)
                {
                    if (_printKind == PrintKind.Web)
                    {
                        IMaxLength = _posOpt.nCharPerLine - 12;
                    }
                    else
                    {
                        IMaxLength = _posOpt.nCharPerLine - 22;
                    }
                }
                else
                {
                    if (_printKind == PrintKind.Web)
                    {
                        IMaxLength = _posOpt.nCharPerLine - 16;
                    }
                    else
                    {
                        IMaxLength = _posOpt.nCharPerLine - 22;
                    }
                }
                IH = _posOpt.nCharPerLine - nlLineByte - 6;
            }

            // Isprintn prints the head on lines of its own, then sAfterPrice on a separate line.
            // lineByte is the head's byte count over IMaxLength rounded up, a decimal division, so
            // 30 bytes with a limit of 28 gives 2; an empty head gives 0 and prints no name line.
            if (billPrintS.Isprintn)
            {
                int lineByte = (int)Math.Ceiling(nHeadByte / IMaxLength);
                string temp = "";
                sName = sHead;
                for (int i = 0; i < lineByte; i++)
                {
                    // Every line but the last takes the whole remainder if it fits, otherwise as
                    // many characters as CutString allows within IMaxLength. The last line takes
                    // whatever remains, formatted to nCharPerLine - 2.
                    if (i != (lineByte - 1))
                    {
                        if (System.Text.Encoding.Default.GetByteCount(sName) <= IMaxLength)
                        {
                            temp = sName;
                            sName = "";
                        }
                        else
                        {
                            int length = CutString(sName, (int)IMaxLength);
                            temp = sName.Substring(0, (length >= 0) ? length : 0);
                            // Remove uses the same count as Substring, so each character goes to
                            // exactly one line.
                            sName = sName.Remove(0, length);
                        }
                    }
                    else
                    {
                        temp = sName.StrByLeftFormat(_posOpt.nCharPerLine - 2);
                    }
                    PrintStr(temp, false, CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.PrnFont + 1);
                }
                // The width passed is the character length plus the columns left after the byte
                // count, which allows for two-byte characters in sAfterPrice; for example, 20
                // characters holding 22 bytes on a 32-column line give width 30.
                sDetail = sAfterPrice.StrByRightFormat(sAfterPrice.Length + (_posOpt.nCharPerLine - nlLineByte), " ");
                PrintStr(sDetail, false, CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.PrnFont + 1);
                // In this case sAfterPrice was built without the subtotal, so the subtotal gets
                // its own 16-column line. The line holds the masked or blank text when the
                // subtotal is hidden or suppressed, and the GetFormatValue string otherwise.
                if (_paperType == PaperType.Paper32 && CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.PrnFont != 0
                    && (_printKind == PrintKind.Web || _printKind == PrintKind.ParallelPort || _printKind == PrintKind.UPort)
                    && CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.IsPrintSubtotal)
                {
                    PrintStr((isHidePrice || sSubTotal == "" ? sSubTotal : GetFormatValue(ASubTotal, isStock)).StrByRightFormat(16, " "), false, CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.PrnFont + 1);
                }
            }
            else if (CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.PrnFont == 0)
            {
                // With font 0 and Isprintn off, a non-empty head narrower than IH shares one line
                // with sAfterPrice, formatted to IH - 1 columns.
                if (IH > nHeadByte && sHead != "")
                {
                    sDetail = sHead.StrByLeftFormat(IH - 1) + sAfterPrice;
                    PrintStr(sDetail, false, CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.PrnFont + 1);
                }
                else if (IH == nHeadByte && sHead != "")
                {
                    // When the head exactly fills IH, it is formatted to the full IH. One leading
                    // space is then dropped from sAfterPrice if it has one and is longer than two
                    // characters, which makes up for the extra column given to the head.
                    sDetail = sHead.StrByLeftFormat(IH) + (sAfterPrice.Substring(0, 1) == " " ? (sAfterPrice.Length > 2 ? sAfterPrice.Substring(1, sAfterPrice.Length - 1) : sAfterPrice) : sAfterPrice);
                    PrintStr(sDetail, false, CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.PrnFont + 1);
                }
                else
                {

                    // Otherwise the row wraps. The line count comes from head and trailing bytes
                    // together over IMaxLength; for example, 20 plus 20 bytes with a limit of 28
                    // gives 2. On 32-column paper any leftover name is printed first and
                    // sAfterPrice stands alone on the last line, while on other paper the
                    // remainder shares that line.
                    int lineByte = (int)Math.Ceiling(((nHeadByte + nlLineByte) / IMaxLength));
                    string temp = "";
                    sName = sHead;
                    for (int i = 0; i < lineByte; i++)
                    {
                        if (i != (lineByte - 1))
                        {
                            if (System.Text.Encoding.Default.GetByteCount(sName) <= IMaxLength)
                            {
                                temp = sName;
                                sName = "";
                            }
                            else
                            {
                                int length = CutString(sName, (int)IMaxLength);
                                temp = sName.Substring(0, (length >= 0) ? length : 0);
                                sName = sName.Remove(0, length);
                            }
                        }
                        else
                        {
                            if (CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.PrnFont != 2)
                            {
                                if (_paperType == PaperType.Paper32)
                                {
                                    if (sName != "")
                                    {
                                        PrintStr(sName, false, CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.PrnFont + 1);
                                    }
                                    temp = sAfterPrice.StrByRightFormat(sAfterPrice.Length + (_posOpt.nCharPerLine - nlLineByte), " ");
                                }
                                else
                                {
                                    temp = sName.StrByLeftFormat(nHeadByte) + sAfterPrice;
                                }
                            }
                            else
                            {
                                temp = sAfterPrice;
                            }
                        }
                        PrintStr(temp, false, CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.PrnFont + 1);
                    }
                }
            }
            else
            {
                // For non-zero fonts without Isprintn at least two lines are printed. sAfterPrice
                // only goes on the last one, so the first line holds the name or its first cut
                // alone.
                int lineByte = 0;
                lineByte = (int)Math.Ceiling((nHeadByte + nlLineByte) / IMaxLength);

                if (lineByte < 2 && CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.PrnFont != 0)
                {
                    lineByte = 2;
                }
                string temp = "";
                sName = sHead;
                for (int i = 0; i < lineByte; i++)
                {
                    if (i != (lineByte - 1))
                    {
                        if (System.Text.Encoding.Default.GetByteCount(sName) <= IMaxLength)
                        {
                            temp = sName;
                            sName = "";
                        }
                        else
                        {
                            int length = CutString(sName, (int)IMaxLength);
                            temp = sName.Substring(0, (length >= 0) ? length : 0);
                            sName = sName.Remove(0, length);
                        }
                    }
                    else
                    {
                        // The last line joins any remaining name with sAfterPrice. On 32-column
                        // paper with a Web or port printer, sAfterPrice stands alone; with
                        // subtotals on, it is printed here, which leaves the 16-column subtotal as
                        // the final line. Other printers on 32-column paper format the remainder
                        // to IH - 5 for font 1 or IH - 8 for font 2. On other paper the two are
                        // joined with a fixed gap of 2 or 4 spaces for font 1 and 5 or 3 for font
                        // 2.
                        if (CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.PrnFont == 0)
                        {
                            temp = sName.StrByLeftFormat(IH - 1) + sAfterPrice;
                        }
                        else if (CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.PrnFont == 1)
                        {
                            if (_paperType == PaperType.Paper32)
                            {
                                if (_printKind == PrintKind.Web || _printKind == PrintKind.ParallelPort || _printKind == PrintKind.UPort)
                                {
                                    temp = sAfterPrice;
                                    if (CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.IsPrintSubtotal)
                                    {
                                        PrintStr(temp, false, CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.PrnFont + 1);
                                        temp = (isHidePrice || sSubTotal == "" ? sSubTotal : GetFormatValue(ASubTotal, isStock)).StrByRightFormat(16, " ");
                                    }
                                }
                                else
                                {
                                    temp = sName.StrByLeftFormat(IH - 5) + sAfterPrice;
                                }
                            }
                            else
                            {
                                if ((_printKind == PrintKind.Web) || _printKind == PrintKind.ParallelPort || _printKind == PrintKind.UPort)
                                {
                                    temp = sName + "  " + sAfterPrice;
                                }
                                else
                                {
                                    temp = sName + "    " + sAfterPrice;
                                }
                            }
                        }
                        else
                        {
                            if (CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.PrnFont == 2)
                            {
                                if (_paperType == PaperType.Paper32)
                                {
                                    if (_printKind == PrintKind.Web || _printKind == PrintKind.ParallelPort || _printKind == PrintKind.UPort)
                                    {
                                        temp = sAfterPrice;
                                        if (CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.IsPrintSubtotal)
                                        {
                                            PrintStr(temp, false, CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.PrnFont + 1);
                                            temp = (isHidePrice || sSubTotal == "" ? sSubTotal : GetFormatValue(ASubTotal, isStock)).StrByRightFormat(16, " ");
                                        }
                                    }
                                    else
                                    {
                                        temp = sName.StrByLeftFormat(IH - 8) + sAfterPrice;
                                    }
                                }
                                else
                                {
                                    if (_printKind == PrintKind.Web)
                                    {
                                        temp = sName + "     " + sAfterPrice;
                                    }
                                    else
                                    {
                                        temp = sName + "   " + sAfterPrice;
                                    }
                                }
                            }
                        }
                    }
                    PrintStr(temp, false, CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.PrnFont + 1);
                }
            }
            // Flavor specs are printed only when IsFlaver is set and a spec list is given, and
            // only specs whose saledetailid equals id belong to this row. They are joined after "
            // 注:" with commas, and a non-zero price follows its description after "￥". For
            // example, "少冰" at 0 and "加珍珠" at 2 give "  注:少冰,加珍珠￥2".
            if (billPrintS.IsFlaver && posSaleGoodsSpecs != null)
            {
                List<PosSaleGoodsSpec> spec = posSaleGoodsSpecs.FindAll(s => s.saledetailid == id);
                if (spec.Count > 0)
                {
                    sLine = "  注:";
                    for (int i = 0; i < spec.Count; i++)
                    {
                        if (spec[i].price != 0)
                        {
                            sLine = sLine + spec[i].goodsspecdescription + "￥" + spec[i].price.ToString();
                        }
                        else
                        {
                            sLine += spec[i].goodsspecdescription;
                        }
                        if (i < (spec.Count - 1))
                        {
                            sLine += ",";
                        }
                    }
                    // On 32-column paper a note of 16 or more characters is wrapped. The first
                    // line is cut at 30 columns, and later lines get a two-space indent plus 28
                    // columns, so each stays within 30. Shorter notes print on one line, and these
                    // lines always use font 1.
                    if (_paperType == PaperType.Paper32)
                    {
                        if (sLine.Length >= 16)
                        {
                            // The line count uses the char length over 14, the fewest chars a cut
                            // can hold. The loop usually stops early through the empty check
                            // rather than by reaching lineByte.
                            int lineByte = (int)Math.Ceiling((sLine.Length / 14M));
                            string temp = "";
                            int line = 31;
                            for (int i = 0; i < lineByte; i++)
                            {
                                if (i == 0)
                                {
                                    temp = "";
                                    line = 30;
                                }
                                else
                                {
                                    temp = "  ";
                                    line = 28;
                                }
                                // CutString measures the remaining note with wide characters as
                                // two columns, and the cut text is removed before the next pass.
                                int length = CutString(sLine, line);
                                temp = temp + sLine.Substring(0, (length >= 0) ? length : 0);
                                sLine = sLine.Remove(0, length);
                                PrintStr(temp, false, 1);
                                if (sLine == "")
                                {
                                    break;
                                }
                            }

                        }
                        else
                        {
                            PrintStr(sLine, false, 1);
                        }
                    }
                    else
                    {
                        // On other paper the threshold is 22 characters, the first line takes 43
                        // columns and later lines an indent plus 41. These lines use PrnFont
                        // itself, not PrnFont + 1 as the item lines do.
                        if (sLine.Length >= 22)
                        {
                            // The line count here is the character length over 20, rounded up, and
                            // the loop still stops as soon as the note is used up.
                            int lineByte = (int)Math.Ceiling((sLine.Length / 20M));
                            int line = 41;
                            string temp = "";
                            for (int i = 0; i < lineByte; i++)
                            {
                                if (i == 0)
                                {
                                    temp = "";
                                    line = 43;
                                }
                                else
                                {
                                    temp = "  ";
                                    line = 41;
                                }
                                int length = CutString(sLine, line);
                                temp = temp + sLine.Substring(0, (length >= 0) ? length : 0);
                                sLine = sLine.Remove(0, length);
                                PrintStr(temp, false, CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.PrnFont);
                                if (sLine == "")
                                {
                                    break;
                                }
                            }
                        }
                        else
                        {
                            PrintStr(sLine, false, CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.PrnFont);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Number text for the price and subtotal fields. Stock rows use decimal.ToString(), which
        /// keeps the value's own scale, so 3.500 stays "3.500"; sale rows always get two decimals,
        /// so 3.5 becomes "3.50".
        /// </summary>
        private string GetFormatValue(decimal APrice, bool isStock)
        {
            if (isStock)
            {
                return APrice.ToString();
            }
            else
            {
                return APrice.ToString("0.00");
            }
        }

        /// <summary>
        /// 截取指定长度的字符串
        /// </summary>
        /// <param name="str">要截取的字符串</param>
        /// <param name="len">需要截取的长度</param>
        /// <returns></returns>
        public static int CutString(string str, int len)
        {
            //length用于记录字符串的长度   
            int length = 0;
            //index用于记录可截取的字符数
            int index = 0;
            // The result is a character count for Substring and Remove, not a width. It stops
            // before the first character that would push the running width past len, so a wide
            // character straddling the limit moves to the next piece. For example, "可乐Cola" with
            // len 5 gives 3, after running widths 2, 4, 5 and then 6. An empty string or a len of
            // 0 gives 0, and a string that fits returns its full length.
            foreach (char chr in str)
            {
                //非ascii字符视作两个长度
                if (chr > 127)
                {
                    length += 2;
                }
                else
                {
                    length++;
                }
                //这里如果在小于指定长度的前提下,index加1
                if (length <= len)
                {
                    index++;
                }
                else //当长度大于指定的长度时,跳出循环   
                {
                    return index;
                }
            }
            return index;

        }
    }
}
