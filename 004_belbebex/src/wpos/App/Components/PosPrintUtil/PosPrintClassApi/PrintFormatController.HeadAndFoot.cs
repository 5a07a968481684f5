/*
 * Lays out the header and footer sections of printed POS receipts and of shift-handover reports as
 * fixed-width text lines, sized against the paper type, the current line width `_lineNum` and the
 * printer kind. `PrintPosOrderTitle` writes the order heading down to the item column header and a
 * divider, and `PrintOrderFoot` writes the fees, totals, memo and customer block that follow the
 * items. `OnlyHeadPrint` prints the store title lines above both, splitting them with
 * `SplitByByteLength`. `PrintStrAutoWrap` breaks long text into byte-limited lines.
 * `PrintTransferHead` and `PrintTransferTitle` print the shift report heading through the
 * `teRecords`/`isPrint` overloads of `PrintStr`. `PrintOrderFoot` briefly overwrites `_lineNum`
 * and puts the saved value back before its amount line prints.
 */
namespace belbebex.wpos.App.Components.PosPrintUtil.PosPrintClassApi
{
    using log4net;
    using belbebex.pos.context;
    using belbebex.pos.model.cashierdb.table;
    using belbebex.pos.utils;
    using belbebex.wpos.App;
    using belbebex.wpos.App.Common;
    using belbebex.wpos.App.Common.PosPublic;
    using belbebex.wpos.App.Components.PosConfig;
    using belbebex.wpos.App.Components.PosTableView.PosTableModel;
    using belbebex.wpos.App.Components.PosWeb;
    using System;
    using System.Collections.Generic;
    using System.Drawing.Printing;
    using System.Linq;
    using System.Text;
    using PosConfigUtil = belbebex.wpos.App.Components.PosConfig.PosConfigUtil;

    internal partial class PrintFormatController
    {
        /// <summary>
        /// Prints the order heading: the sequence number or table, the POS and cashier line, the
        /// order time, an optional time slot, the order or bill number and the item column header.
        /// `Distribution` 2 leaves out the time slot and prints the order number on its own line,
        /// labelled as a refund when `isrefund` is set.
        /// </summary>
        private void PrintPosOrderTitle(PosOrderInfo posOrder, int Distribution)
        {
            // `OrderToTableNo` is stored on the controller, so it stays set after this method
            // returns, with an empty string when the order has no table code.
            if (!string.IsNullOrEmpty(posOrder.tablecode))
            {
                this.OrderToTableNo = posOrder.tablecode;
            }
            else
            {
                this.OrderToTableNo = "";
            }
            string content = "";
            if (!string.IsNullOrEmpty(content))
            {
                this.PrintStr(content, true, 1, "Regular");
            }
            // Orders without a table print a sequence number: the platform day sequence when one
            // is present, otherwise the last `PrintNoDigit` characters of the order code. For
            // example, "A1000123" with 4 digits gives "序号:0123".
            if (string.IsNullOrEmpty(this.OrderToTableNo))
            {
                if (string.IsNullOrEmpty(posOrder.meituandayseq))
                {
                    content = "序号:" + posOrder.ordercode.Substring(posOrder.ordercode.Length - PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.PrintNoDigit);
                }
                else
                {
                    content = "序号:" + posOrder.meituandayseq;
                }
                this.PrintStr(content, true, 1, "Regular");
            }
            else if (!string.IsNullOrEmpty(posOrder.tablecode))
            {
                content = "桌台:";
                int? ordermode = posOrder.ordermode;
                // Modes 1 and 2 print the raw table code. Any other mode, including a null mode,
                // looks the code up in the cached table list and prints the table's name, falling
                // back to the code when there is no match or the name is null.
                if (((ordermode.GetValueOrDefault() == 1) && ordermode.HasValue) || ((ordermode.GetValueOrDefault() == 2) && ordermode.HasValue))
                {
                    content = content + posOrder.tablecode;
                }
                else
                {
                    PosTableControl control = PosTrade.CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList.FindAll(new Predicate<PosTableControl>(p => p.Code == posOrder.tablecode)).FirstOrDefault<PosTableControl>();
                    if (control != null)
                    {
                        string tableName = control.Name;
                        content = content + ((tableName != null) ? tableName : posOrder.tablecode);
                    }
                    else
                    {
                        content = content + posOrder.tablecode;
                    }
                }
                this.PrintStr(content, true, 1, "Regular");
            }
            // The POS code is left-padded to 12 units and the cashier name is right-aligned in
            // half the line, rounded up. A `_lineNum` of 32 gives 16, and 33 gives 17.
            content = PosPub.StrByLeftFormat("POS号:" + PosTrade.CurrUserLogin.PosCode, 12) + PosPub.StrByRightFormat("收款员:" + PosTrade.CurrUserLogin.CurrentUserRight.CashierName, (this._lineNum + 1) / 2, " ");
            this.PrintStr(content, false, 1, "Regular");
            content = "下单时间:" + posOrder.createat.ToString("yyyy-MM-dd HH:mm:ss");
            this.PrintStr(content, false, 1, "Regular");
            // The label starts as delivery time. Mode 1, or mode 11 with `flashordertype` 1,
            // switches it to dining time. Mode 2, or mode 11 with `flashordertype` 2, switches it
            // to pickup time. Nothing prints when `allocationdate` is empty.
            if (Distribution != 2)
            {
                content = "配送时间:";
                int? orderMode = posOrder.ordermode;
                if (((orderMode.GetValueOrDefault() == 1) && orderMode.HasValue) || (((orderMode.GetValueOrDefault() == 11) && orderMode.HasValue) && (posOrder.flashordertype == 1)))
                {
                    content = "就餐时间:";
                }
                else
                {
                    orderMode = posOrder.ordermode;
                    if (((orderMode.GetValueOrDefault() == 2) && orderMode.HasValue) || (((orderMode.GetValueOrDefault() == 11) && orderMode.HasValue) && (posOrder.flashordertype == 2)))
                    {
                        content = "自提时间:";
                    }
                }
                if (!string.IsNullOrEmpty(posOrder.allocationdate))
                {
                    // A date range over 30 characters is split on the em dash across two lines.
                    // Without a dash the date prints whole on one line.
                    if ((posOrder.allocationdate.Length > 30) && posOrder.allocationdate.Contains("—"))
                    {
                        // The first line keeps the label and the text before the first dash, with
                        // the dash added back. `dateParts[1]` is the text between the first and
                        // second dash.
                        string[] dateParts = posOrder.allocationdate.Split(new char[] { '—' });
                        this.PrintStr(content + dateParts[0] + "—", false, 1, "Regular");
                        this.PrintStr(dateParts[1], false, 1, "Regular");
                    }
                    else
                    {
                        content = content + posOrder.allocationdate;
                        this.PrintStr(content, false, 1, "Regular");
                    }
                }
            }
            // Order numbers print on a line of their own after a label line. The bill number in
            // the other branch shares a line with its label and wraps through `PrintStrAutoWrap`
            // when it is too long.
            if (Distribution == 2)
            {
                if (Convert.ToBoolean(posOrder.isrefund))
                {
                    content = "退单订单号:";
                    this.PrintStr(content, false, 1, "Regular");
                    content = posOrder.ordercode;
                    this.PrintStr(content, false, 1, "Regular");
                }
                else
                {
                    content = "订单号:";
                    this.PrintStr(content, false, 1, "Regular");
                    content = posOrder.ordercode;
                    this.PrintStr(content, false, 1, "Regular");
                }
            }
            else
            {
                content = "账单号:" + posOrder.ordercode;
                this.PrintStrAutoWrap(content, false, 1);
            }
            // The 58 mm header uses narrower spacing so the four column titles fit the shorter
            // line.
            if (this._paperType == PaperType.mmMm58)
            {
                content = "商品名称    数量  单价   总额";
            }
            else
            {
                content = "商品名称       数量     单价      总额";
            }
            this.PrintStr(content, false, 1, "Regular");
            this.PrintDivideLine();
        }

        /// <summary>
        /// Prints the order footer: non-zero fees, the discount, the due and received amounts, an
        /// optional whole-order memo, and the contact block. Most of these lines are skipped for
        /// dine-in orders.
        /// </summary>
        private void PrintOrderFoot(PosOrderInfo posOrder)
        {
            this.PrintDivideLine();
            string line = "";
            // `_lineNum` is narrowed to 29 on 58 mm paper and 39 otherwise while the fee lines and
            // the amount line are built. It is restored before the amount line prints, so later
            // lines use the normal width again.
            int savedLineNum = this._lineNum;
            if (this._paperType == PaperType.mmMm58)
            {
                this._lineNum = 0x1d;
            }
            else
            {
                this._lineNum = 0x27;
            }
            // Fees are strings, so only an empty value or the exact text "0" is skipped. A value
            // such as "0.00" still prints.
            if (!string.IsNullOrEmpty(posOrder.deliverFee) && (posOrder.deliverFee != "0"))
            {
                line = "配送费：" + posOrder.deliverFee;
                this.PrintStr(line, false, 1, "Regular");
            }
            if (!string.IsNullOrEmpty(posOrder.packageFee) && (posOrder.packageFee != "0"))
            {
                line = "包装费：" + posOrder.packageFee;
                this.PrintStr(line, false, 1, "Regular");
            }
            decimal received = 0M;
            // The discount is the total minus the received amount, printed only when it is
            // positive. For example, a total of 58.00 and a received amount of 50.00 print
            // "优惠:8.00". Both nullable values are read with `.Value`.
            if ((posOrder.totalamount.Value - posOrder.receivedamount.Value) > 0M)
            {
                line = PosPub.StrByLeftFormat("优惠:" + PosConvert.FormatNum((posOrder.totalamount.Value - posOrder.receivedamount.Value)), this.GetHalfLeft());
                this.PrintStr(line, false, 1, "Regular");
            }
            // The received column shows `receivedamount` only when `paystatus` is set and
            // non-zero. An unpaid order shows 0 there, while the due amount always shows
            // `totalamount`.
            if (posOrder.paystatus.HasValue && (posOrder.paystatus.Value != 0))
            {
                received = posOrder.receivedamount.Value;
            }
            line = PosPub.StrByLeftFormat("应收:" + PosConvert.FormatNum(posOrder.totalamount), this.GetHalfLeft()) + PosPub.StrByRightFormat("已收:" + PosConvert.FormatNum(received), this.GetHalfRight(), " ");
            this._lineNum = savedLineNum;
            this.PrintStr(line, false, 1, "Regular");
            // The memo prints only when the full-memo option is on, a remark exists and the mode
            // is one of 1, 2, 4, 6, 7, 11 or 12. A null mode prints nothing.
            if (PosTrade.CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.IsFullMemo && !string.IsNullOrEmpty(posOrder.remark))
            {
                int? memoMode = posOrder.ordermode;
                if (((memoMode.GetValueOrDefault() == 4) && memoMode.HasValue) || ((memoMode.GetValueOrDefault() == 2) && memoMode.HasValue) || ((memoMode.GetValueOrDefault() == 1) && memoMode.HasValue) || ((memoMode.GetValueOrDefault() == 7) && memoMode.HasValue) || ((memoMode.GetValueOrDefault() == 6) && memoMode.HasValue) || ((memoMode.GetValueOrDefault() == 11) && memoMode.HasValue) || ((memoMode.GetValueOrDefault() == 12) && memoMode.HasValue))
                {
                    this.PrintDivideLine();
                    line = "整单备注：" + posOrder.remark;
                    // Width is measured in `Encoding.Default` bytes, so a character that encodes
                    // to two bytes uses two units of the line. The usable width is `nCharPerLine`
                    // less 8 on 58 mm paper and less 12 otherwise.
                    int byteCount = Encoding.Default.GetByteCount(line);
                    int lineCount = 0;
                    int maxBytePerLine = 0;
                    if (this._paperType == PaperType.mmMm58)
                    {
                        maxBytePerLine = this._posOpt.nCharPerLine - 8;
                    }
                    else
                    {
                        maxBytePerLine = this._posOpt.nCharPerLine - 12;
                    }
                    // `lineCount` is the byte count divided by the width, rounded up. For example,
                    // 50 bytes on a 40-byte line gives 50 % 40 = 10 > 0, then 50 / 40 + 1 = 2.25,
                    // floored to 2 lines.
                    lineCount = Convert.ToInt32(Math.Floor(((Convert.ToDouble(byteCount) % ((double) maxBytePerLine)) > 0.0) ? ((Convert.ToDouble(byteCount) / ((double) maxBytePerLine)) + 1.0) : (Convert.ToDouble(byteCount) / ((double) maxBytePerLine))));
                    string lineText = "";
                    string content = "";
                    content = line;
                    // Every line but the last is cut at the index `CutString` returns for the byte
                    // limit, and that prefix is removed from `content`. The last line takes
                    // whatever remains, padded to the full width.
                    for (int i = 0; i < lineCount; i++)
                    {
                        if (i != (lineCount - 1))
                        {
                            if (Encoding.Default.GetByteCount(content) <= maxBytePerLine)
                            {
                                lineText = content;
                                content = "";
                            }
                            else
                            {
                                int index = CutString(content, maxBytePerLine);
                                lineText = content.Substring(0, (index >= 0) ? index : 0);
                                content = content.Remove(0, index);
                            }
                        }
                        else
                        {
                            lineText = PosPub.StrByLeftFormat(content, maxBytePerLine);
                        }
                        this.PrintStr(lineText, false, 1, "Regular");
                    }
                }
            }
            this.PrintDivideLine();
            // Name, address and the closing divider are left out for mode 1, and for mode 11 with
            // `flashordertype` 1. A null `ordermode` compares unequal to 1, so it still prints
            // them.
            if (!string.IsNullOrEmpty(posOrder.consignee) && ((posOrder.ordermode != 1) && ((posOrder.ordermode != 11) || (posOrder.flashordertype != 1))))
            {
                line = "姓名:" + posOrder.consignee;
                this.PrintStr(line, false, 1, "Regular");
            }
            if (!string.IsNullOrEmpty(posOrder.mobilephone))
            {
                int? phoneMode = posOrder.ordermode;
                if (!(((phoneMode.GetValueOrDefault() == 1) && phoneMode.HasValue) || (((phoneMode.GetValueOrDefault() == 11) && phoneMode.HasValue) && (posOrder.flashordertype == 1))))
                {
                    // The phone number goes through `PosFuncPub.GetVipEncryptPhone` before
                    // printing and wraps like the bill number.
                    line = "联系电话:" + PosFuncPub.GetVipEncryptPhone(posOrder.mobilephone);
                    this.PrintStrAutoWrap(line, false, 1);
                }
            }
            if (!string.IsNullOrEmpty(posOrder.address) && ((posOrder.ordermode != 1) && ((posOrder.ordermode != 11) || (posOrder.flashordertype != 1))))
            {
                line = "地址:" + posOrder.address;
                this.PrintStrAutoWrap(line, false, 1);
            }
            if ((posOrder.ordermode != 1) && ((posOrder.ordermode != 11) || (posOrder.flashordertype != 1)))
            {
                this.PrintDivideLine();
            }
        }

        /// <summary>
        /// Splits `content` into byte-limited lines and prints each one with the same style. Empty
        /// text gives zero lines and prints nothing.
        /// </summary>
        private void PrintStrAutoWrap(string content, bool isBig = false, int fontSize = 1)
        {
            int byteCount = Encoding.Default.GetByteCount(content);
            int maxBytePerLine = 0;
            // The base width is `nCharPerLine` less 7 on 58 mm paper and less 8 otherwise. Big
            // text takes 7 more off, and a font size above 1 takes `2 * fontSize` more off. For
            // example, 48 characters on 80 mm paper at size 1 gives 40, while big text at size 2
            // gives 40 - 7 - 4 = 29.
            if (this._paperType == PaperType.mmMm58)
            {
                maxBytePerLine = this._posOpt.nCharPerLine - 7;
            }
            else
            {
                maxBytePerLine = this._posOpt.nCharPerLine - 8;
            }
            if (isBig)
            {
                maxBytePerLine -= 7;
            }
            if (fontSize > 1)
            {
                maxBytePerLine -= 2 * fontSize;
            }
            // This is the same rounded-up line count as the memo: a 41-byte string on a 40-byte
            // line gives 2 lines.
            int lineCount = Convert.ToInt32(Math.Floor(((Convert.ToDouble(byteCount) % ((double) maxBytePerLine)) > 0.0) ? ((Convert.ToDouble(byteCount) / ((double) maxBytePerLine)) + 1.0) : (Convert.ToDouble(byteCount) / ((double) maxBytePerLine))));
            string remaining = content;
            for (int i = 0; i < lineCount; i++)
            {
                string lineText;
                if (i != (lineCount - 1))
                {
                    if (Encoding.Default.GetByteCount(remaining) <= maxBytePerLine)
                    {
                        lineText = remaining;
                        remaining = "";
                    }
                    else
                    {
                        int index = CutString(remaining, maxBytePerLine);
                        lineText = remaining.Substring(0, (index >= 0) ? index : 0);
                        remaining = remaining.Remove(0, index);
                    }
                }
                else
                {
                    // The final line is left-formatted to the full width, so a short tail is
                    // padded out to match the earlier lines.
                    lineText = PosPub.StrByLeftFormat(remaining, maxBytePerLine);
                }
                this.PrintStr(lineText, isBig, fontSize, "Regular");
            }
        }

        /// <summary>
        /// Prints the centered store title, an optional second title and, for mode 4, a delivery
        /// title. For modes 4, 6, 7, 14 and 16 with an appointment date, it also prints an
        /// advance-order marker. Every title line prints in big text.
        /// </summary>
        private void OnlyHeadPrint(int ordermode = 0, int orderSubResource = -1, PosConfigUtil.BillPrintS billPrintS = null, int Delivey = 0, int payStatus = 0, string appointmentdate = "")
        {
            string secondTitle;
            string[] titleLines = null;
            string[] secondLines = null;
            string[] deliveryLines = null;
            string title = "";
            // The delivery title picks one of two built-in labels based on whether `Business` is
            // "1". `Delivey` 1 replaces it with the configured custom title.
            string deliveryTitle = (PosTrade.CurrUserLogin.Business == "1") ? "外卖单" : "外送单";
            if (Delivey == 1)
            {
                deliveryTitle = ServiceLocator.CustomSettings.CashierSetting.Delieiytitle;
            }
            if (billPrintS == null)
            {
                billPrintS = PosTrade.CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint;
            }
            // `Head` is overwritten with the branch name on the object in use, which is the shared
            // `BillPrint` config whenever no `billPrintS` is passed in.
            billPrintS.Head = PosTrade.CurrUserLogin.BranchName;
            // Modes 6 and 7 get a platform suffix, with mode 7 choosing between two suffixes by
            // `orderSubResource` 5. The suffix goes on the second title when the branch name is
            // empty, otherwise on the main title. With an empty head and no second head, both
            // titles stay empty and no title lines print.
            if (billPrintS.Head.Equals(""))
            {
                if (ordermode == 6)
                {
                    secondTitle = billPrintS.SecondHead + "(美团外卖)";
                }
                else if (ordermode == 7)
                {
                    if (orderSubResource == 5)
                    {
                        secondTitle = billPrintS.SecondHead + "(淘宝闪购)";
                    }
                    else
                    {
                        secondTitle = billPrintS.SecondHead + "(饿了么)";
                    }
                }
                else
                {
                    secondTitle = billPrintS.SecondHead;
                }
            }
            else if (ordermode == 6)
            {
                title = billPrintS.Head + "(美团外卖)";
                secondTitle = billPrintS.SecondHead;
            }
            else if (ordermode == 7)
            {
                if (orderSubResource == 5)
                {
                    title = billPrintS.Head + "(淘宝闪购)";
                }
                else
                {
                    title = billPrintS.Head + "(饿了么)";
                }
                secondTitle = billPrintS.SecondHead;
            }
            else
            {
                title = billPrintS.Head;
                secondTitle = billPrintS.SecondHead;
            }
            if (((this._printKind == PrintKind.Native) || (this._printKind == PrintKind.Preview)) || ((this._printKind == PrintKind.BuiltInPrint) || (this._printKind == PrintKind.ParallelPort)) || (this._printKind == PrintKind.UPort))
            {
                // When there is no second title, the main title goes into `secondLines`, so it
                // still prints once and in the same position.
                if (string.IsNullOrEmpty(secondTitle))
                {
                    secondLines = this.SplitByByteLength(title, this._lineNum - 15, null);
                }
                else
                {
                    titleLines = this.SplitByByteLength(title, this._lineNum - 15, null);
                    secondLines = this.SplitByByteLength(secondTitle, this._lineNum - 15, null);
                }
                if (ordermode == 4)
                {
                    deliveryLines = this.SplitByByteLength(deliveryTitle, this._lineNum - 15, null);
                }
            }
            if (this._printKind == PrintKind.Com)
            {
                if (string.IsNullOrEmpty(secondTitle))
                {
                    secondLines = this.SplitByByteLength(title, this._lineNum - 15, null);
                }
                else
                {
                    titleLines = this.SplitByByteLength(title, this._lineNum - 15, null);
                    secondLines = this.SplitByByteLength(secondTitle, this._lineNum - 15, null);
                }
                if (ordermode == 4)
                {
                    deliveryLines = this.SplitByByteLength(deliveryTitle, this._lineNum - 15, null);
                }
            }
            // `ParallelPort` and `UPort` also match the first block. Because this block runs
            // later, its widths replace the ones set there. Web printers get 10 fewer units than
            // `_lineNum` for the second title, and the others get 20 fewer.
            if ((this._printKind == PrintKind.Web) || (this._printKind == PrintKind.ParallelPort) || (this._printKind == PrintKind.UPort))
            {
                if ((ordermode == 7) || (ordermode == 6))
                {
                    // For modes 6 and 7, the main title is split at its own byte length plus 2, so
                    // it stays on a single line with one unit of centering room on each side.
                    int titleBytes = Encoding.Default.GetByteCount(title);
                    if (string.IsNullOrEmpty(secondTitle))
                    {
                        secondLines = this.SplitByByteLength(title, titleBytes + 2, null);
                    }
                    else
                    {
                        titleLines = this.SplitByByteLength(title, titleBytes + 2, null);
                        secondLines = this.SplitByByteLength(secondTitle, this._lineNum - 10, null);
                    }
                }
                else if (string.IsNullOrEmpty(secondTitle))
                {
                    secondLines = this.SplitByByteLength(title, this._lineNum - 20, null);
                }
                else
                {
                    titleLines = this.SplitByByteLength(title, this._lineNum - 20, null);
                    if (this._printKind == PrintKind.ParallelPort)
                    {
                        secondLines = this.SplitByByteLength(secondTitle, this._lineNum - 20, null);
                    }
                    else
                    {
                        secondLines = this.SplitByByteLength(secondTitle, this._lineNum - 10, null);
                    }
                }
                if (ordermode == 4)
                {
                    deliveryLines = this.SplitByByteLength(deliveryTitle, this._lineNum - 20, null);
                }
            }
            if ((titleLines != null) && (titleLines.Length != 0))
            {
                foreach (string text in titleLines)
                {
                    this.PrintStr(text, true, 1, "Regular");
                }
            }
            if ((secondLines != null) && (secondLines.Length != 0))
            {
                foreach (string text in secondLines)
                {
                    this.PrintStr(text, true, 1, "Regular");
                }
            }
            if ((deliveryLines != null) && (deliveryLines.Length != 0))
            {
                foreach (string text in deliveryLines)
                {
                    this.PrintStr(text, true, 1, "Regular");
                }
            }
            // Only these modes go on to the advance-order marker. Every other mode returns once
            // the titles are printed.
            switch (ordermode)
            {
                case 4:
                case 6:
                case 7:
                case 14:
                case 16:
                    break;
                default:
                    return;
            }
            if (!string.IsNullOrEmpty(appointmentdate))
            {
                if (((this._printKind == PrintKind.Native) || (this._printKind == PrintKind.Preview)) || ((this._printKind == PrintKind.BuiltInPrint) || (this._printKind == PrintKind.ParallelPort)) || ((this._printKind == PrintKind.UPort) || (this._printKind == PrintKind.Com)))
                {
                    // The marker is centered in the same width the titles used for each printer
                    // kind, 15 fewer than `_lineNum` here.
                    this.PrintStr(PosPub.StrByCenterFormat("(预订单)", this._lineNum - 15), true, 1, "Regular");
                }
                if ((this._printKind == PrintKind.Web) || (this._printKind == PrintKind.ParallelPort) || (this._printKind == PrintKind.UPort))
                {
                    if (this._printKind == PrintKind.ParallelPort)
                    {
                        this.PrintStr(PosPub.StrByCenterFormat("(预订单)", this._lineNum - 20), true, 1, "Regular");
                    }
                    else
                    {
                        this.PrintStr(PosPub.StrByCenterFormat("(预订单)", this._lineNum - 10), true, 1, "Regular");
                    }
                }
            }
        }

        /// <summary>
        /// Splits text greedily into chunks of at most `byteLength` encoded bytes, measuring one
        /// character at a time, and centers each chunk in that width. For example, "ABCDE" with a
        /// width of 2 gives "AB", "CD" and "E", each centered. Empty input or a non-positive width
        /// returns an empty array.
        /// </summary>
        private string[] SplitByByteLength(string input, int byteLength, Encoding encoding = null)
        {
            if (string.IsNullOrEmpty(input) || (byteLength <= 0))
            {
                return new string[0];
            }
            // A null encoding defaults to `Encoding.Default`, so byte counts match the other width
            // checks in this class.
            encoding = encoding ?? Encoding.Default;
            List<string> list = new List<string>();
            int startIndex = 0;
            while (startIndex < input.Length)
            {
                int usedBytes = 0;
                int charCount = 0;
                for (int i = startIndex; i < input.Length; i++)
                {
                    int byteCount = encoding.GetByteCount(input[i].ToString());
                    if ((usedBytes + byteCount) > byteLength)
                    {
                        break;
                    }
                    usedBytes += byteCount;
                    charCount++;
                }
                // `charCount` holds how many characters fit before the next one would pass the
                // limit, and `startIndex` moves past them for the next chunk.
                string content = input.Substring(startIndex, charCount);
                list.Add(PosPub.StrByCenterFormat(content, byteLength));
                startIndex += charCount;
            }
            return list.ToArray();
        }

        /// <summary>
        /// Prints the centered report heading across the full `_lineNum` width. The day-shift
        /// summary title is used when `IsRibanciOrJiaoban` is set, and the shift-handover
        /// reconciliation title otherwise.
        /// </summary>
        private void PrintTransferHead(List<PosPrintModel.TransferPrintRecord> teRecords, bool isPrint = true)
        {
            string content;
            if (PosTrade.CurrUserLogin.CurrReadAllOpt.IsRibanciOrJiaoban)
            {
                content = "";
                content = PosPub.StrByCenterFormat("日班次汇总", this._lineNum);
                this.PrintStr(content, teRecords, isPrint);
            }
            else
            {
                string trans = "";
                trans = PosPub.StrByCenterFormat("交班对账表", this._lineNum);
                this.PrintStr(trans, teRecords, isPrint);
            }
        }

        /// <summary>
        /// Prints the shift report header: the date and cashier, the shift start and end, the print
        /// time, the column titles and an optional reserve-cash line, each block followed by a
        /// divider.
        /// </summary>
        private void PrintTransferTitle(List<PosPrintModel.TransferPrintRecord> teRecords, string reserveAmount = "", string startdate = "", string enddate = "", string cashiername = "", bool isPrint = true)
        {
            string content = "";
            // The given start and end dates are parsed with `Convert.ToDateTime` only when both
            // are present. Otherwise the current user's login time and the present time are used.
            if (!string.IsNullOrEmpty(startdate) && !string.IsNullOrEmpty(enddate))
            {
                content = PosPub.StrByLeftFormat("日期:" + Convert.ToDateTime(startdate).ToString("yyyy.MM.dd"), 15);
                if (!PosTrade.CurrUserLogin.CurrReadAllOpt.IsRibanciOrJiaoban)
                {
                    // The cashier is right-aligned in `_lineNum - 21` after the 15-unit date. For
                    // example, a width of 32 leaves 11 units for it. The cashier is omitted for
                    // the day-shift summary.
                    content = content + PosPub.StrByRightFormat("收款员:" + cashiername, this._lineNum - 21, " ");
                }
                this.PrintStr(content, teRecords, isPrint);
                content = "上班时间:" + Convert.ToDateTime(startdate).ToString("yyyy.MM.dd HH:mm");
                this.PrintStr(content, teRecords, isPrint);
                content = "下班时间:" + Convert.ToDateTime(enddate).ToString("yyyy.MM.dd HH:mm");
                this.PrintStr(content, teRecords, isPrint);
            }
            else
            {
                content = PosPub.StrByLeftFormat("日期:" + DateTime.Now.ToString("yyyy.MM.dd"), 15) + (PosTrade.CurrUserLogin.CurrReadAllOpt.IsRibanciOrJiaoban ? "" : PosPub.StrByRightFormat("收款员:" + PosTrade.CurrUserLogin.CurrentUserRight.CashierName, this._lineNum - 21, " "));
                this.PrintStr(content, teRecords, isPrint);
                content = "上班时间:" + ServiceLocator.CurrentUser.LoginTime.ToString("yyyy.MM.dd HH:mm");
                this.PrintStr(content, teRecords, isPrint);
                content = "下班时间:" + DateTime.Now.ToString("yyyy.MM.dd HH:mm");
                this.PrintStr(content, teRecords, isPrint);
            }
            content = "打印时间:" + DateTime.Now.ToString("yyyy.MM.dd HH:mm:ss");
            this.PrintStr(content, teRecords, isPrint);
            this.PrintDivideLine(teRecords, isPrint);
            // The column titles are sized as 18 units plus `_lineNum - 25`. A `reserveAmount`
            // line, by contrast, uses 12 units plus `_lineNum - 19`.
            content = PosPub.StrByLeftFormat("项目", 18) + PosPub.StrByRightFormat("金额（元）", this._lineNum - 25, " ");
            this.PrintStr(content, teRecords, isPrint);
            this.PrintDivideLine(teRecords, isPrint);
            // A `reserveAmount` string that is passed in is printed as given. Otherwise the
            // current user's reserve is formatted and printed only when it is above zero, so a
            // zero reserve adds no line and no divider.
            if (!string.IsNullOrEmpty(reserveAmount))
            {
                content = PosPub.StrByLeftFormat("备用金", 12) + PosPub.StrByRightFormat(reserveAmount, this._lineNum - 19, " ");
                this.PrintStr(content, teRecords, isPrint);
                this.PrintDivideLine(teRecords, isPrint);
            }
            else if (ServiceLocator.CurrentUser.Reserve > 0M)
            {
                content = PosPub.StrByLeftFormat("备用金", 12) + PosPub.StrByRightFormat(PosConvert.FormatNum(ServiceLocator.CurrentUser.Reserve), this._lineNum - 19, " ");
                this.PrintStr(content, teRecords, isPrint);
                this.PrintDivideLine(teRecords, isPrint);
            }
        }
    }
}
