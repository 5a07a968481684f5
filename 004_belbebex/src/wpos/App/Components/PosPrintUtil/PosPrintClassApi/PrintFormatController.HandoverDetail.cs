/*
 * Formats report output for the receipt printer: detail rows for a handover report, and a complete
 * daily settlement report, plus a cash-box helper and a helper that flattens a category subtree.
 * Both printing paths share controller state: the paper width in _paperType, the output channel in
 * _printKind, the column widths in _posOpt, and the print options read from CurrUserLogin.
 * PrintJiaoBanDetail writes and keeps new column widths in _posOpt, so later rows see them too. It
 * emits lines through PrintStr but neither starts nor flushes a print job itself.
 * DailySettlementPrint runs a whole job under ReadAllOpt._printLock in the order InitPrint,
 * header, body lines, then PrintOut.
 */
using log4net;
using belbebex.core.diagnostics;
using belbebex.pos;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.PosConfig;
using belbebex.wpos.App.Components.PosConfig.PosConfigUtil;
using belbebex.wpos.App.Components.PosMember;
using belbebex.wpos.App.Components.PosOrder;
using belbebex.wpos.App.Components.PosReport.ReportModel;
using belbebex.wpos.App.Components.PosTrade;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Printing;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace belbebex.wpos.App.Components.PosPrintUtil.PosPrintClassApi
{
    partial class PrintFormatController
    {
        /// <summary>
        /// One static logger shared by every instance; DailySettlementPrint logs to it when
        /// splitting the store name throws.
        /// </summary>
        private static readonly ILog _log = LogManager.GetLogger(typeof(PrintFormatController));

        public static int FChangeCount = 1;
        private static readonly object _object = new object();
        #region  出单是否开钱箱
        /// <summary>
        /// Forwards to OpenTheBox with the argument false and does nothing else.
        /// </summary>
        private void dag()
        {
            OpenTheBox(false);
        }
        #endregion

        #region 递归调整父级菜品数组
        /// <summary>
        /// Walks the category tree level by level and points every non-deleted descendant of item
        /// straight at item, so the subtree ends up one level deep. A deleted category stops the
        /// walk, so its own children keep their parent. The loop ends when a level has no
        /// non-deleted children.
        /// </summary>
        private void dam(Category item)
        {
            string ParrenID = string.Empty, CurrCat = string.Empty;

            // First level is the ids of the non-deleted direct children, joined with commas, e.g.
            // "2,3"; it is empty when item has no live children, and then nothing changes.
            CurrCat = string.Join(",", SmallCat.FindAll(p => p.parentid == item.id && !p.isdeleted).Select(x => x.id).ToArray());
            while (!string.IsNullOrEmpty(CurrCat))
            {
                // Wrapping both the list and the id in commas makes Contains an exact id match:
                // ",12,3," holds ",3," but not ",1,". Every category on the current level is
                // reparented to item.
                SmallCat.FindAll(s => string.Format(",{0},", CurrCat).Contains("," + s.id.ToString() + ",") && !s.isdeleted).ForEach(c => c.parentid = item.id);
                // The next level is found through the ids of the current level, which were read
                // before the parentid changes. Example: children 2 and 3, grandchild 4 under 2:
                // the next list is "4", and on the following pass 4 also moves under item.
                CurrCat = string.Join(",", SmallCat.FindAll(p => string.Format(",{0},", CurrCat).Contains("," + p.parentid.ToString() + ",") && !p.isdeleted).Select(x => x.id).ToArray());
            }
        }
        #endregion

        /// <summary>
        /// Prints one detail row of the handover report (name, count, price, subtotal) and wraps
        /// long names across several lines. The layout depends on paper width, on PrnFont (0, 1 or
        /// larger) and on the print kind. The column width values it sets on _posOpt stay in place
        /// after it returns.
        /// </summary>
        private void PrintJiaoBanDetail(bool IsDsc, string AName, string ACName, string ASName, decimal APrice, decimal ACount, decimal ADscTotal, decimal ASubTotal, decimal? freecount)
        {
            string CommonText = "";
            string NameText = "";
            string CaibuText = "";
            string JiaText = "";
            string StrText = "";
            string DscTotSubDsc = "";
            string tmpText = "";
            // Its Isprintn flag forces the layout in which the name and the numbers go on separate
            // lines.
            BillPrintS bsType = CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint;

            // The count is rounded to three decimals, with midpoints rounded away from zero, e.g.
            // 1.2345 becomes 1.235.
            ACount = System.Math.Round(ACount, 3, MidpointRounding.AwayFromZero);

            // A plain name gets the "*" marker when IsDsc is set. With the extra names present,
            // the row shows AName followed by ACName and ASName in brackets, and it gets no
            // marker.
            if (ACName == "" && ASName == "")
            {
                if (IsDsc == true) { AName = AName + "*"; }
                if (_posOpt.PluNameWidth <= 0)
                    CommonText = AName;
                else if (_paperType == PaperType.Width58)//58mm
                {
                    // Writing 12 into the shared options means the positive-width branch is taken
                    // again on every later call.
                    _posOpt.PluNameWidth = 12;
                    CommonText = PosPub.StrByLeftFormat(AName, _posOpt.PluNameWidth - 1);
                }
                else
                {
                    _posOpt.PluNameWidth = 12;
                    CommonText = PosPub.StrByLeftFormat(AName, _posOpt.PluNameWidth);
                }
                NameText = AName;
            }
            else
            {
                // Example: AName "Tea", ACName "Hot", ASName "Large" gives "Tea(HotLarge)".
                NameText = AName + "(" + ACName + ASName + ")";
            }
            //数量
            string tmpMoney;
            // All three NumShow settings produce the same text, the decimal's own string, so the
            // rounded count prints with the scale it already has.
            if (1 == CurrUserLogin.CurrReadAllOpt.PosOptPrm.NumShow)
            {
                tmpMoney = Convert.ToDecimal(ACount / 1).ToString();
            }
            else if (3 == CurrUserLogin.CurrReadAllOpt.PosOptPrm.NumShow)
            {
                tmpMoney = Convert.ToDecimal(ACount / 1).ToString();
            }
            else
            {
                tmpMoney = Convert.ToDecimal(ACount).ToString();
            }
            string giftCount = "";
            // The gift suffix is added only for a non-null, non-zero free count, e.g. 2 gives
            // "(赠2)".
            if (freecount != null)
            {
                if (freecount != 0)
                    giftCount = "(赠" + freecount + ")";
            }
            // With no count width configured, the count prints bare: it has no gift suffix and is
            // empty when the count is zero.
            if (_posOpt.CountWidth <= 0)
                CaibuText = ACount == 0 ? "" : tmpMoney;
            else if (_paperType == PaperType.Width58)//58mm
            {
                // On 58mm paper the count column is fixed at 5, and the cases below differ only in
                // the text they build.
                _posOpt.CountWidth = 5;
                if (_printKind == PrintKind.Web || _printKind == PrintKind.ParallelPort || _printKind == PrintKind.UPort)
                {
                    if (CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.PrnFont != 0)
                    {
                        // The two surcharge rows, the fixed flavour surcharge name and the
                        // business remark followed by "加价", print the count even when it is zero
                        // and never get the gift suffix.
                        if (AName == "口味加价" || AName == CurrUserLogin.CurrReadAllOpt.BussinessRemark + "加价")
                        {
                            CaibuText = tmpMoney;
                        }
                        else
                        {
                            if (_printKind == PrintKind.ParallelPort || _printKind == PrintKind.UPort)
                            {
                                if (tmpMoney.Length > 3)
                                {
                                    CaibuText = (ACount == 0 ? "" : tmpMoney) + giftCount;
                                }
                                else
                                {
                                    CaibuText = (ACount == 0 ? "" : tmpMoney) + giftCount;
                                }
                            }
                            else
                                CaibuText = (ACount == 0 ? "" : tmpMoney) + giftCount;
                        }
                    }
                    else
                    {
                        CaibuText = (ACount == 0 ? "" : tmpMoney) + giftCount;
                    }
                }
                else
                {
                    CaibuText = (ACount == 0 ? "" : tmpMoney) + giftCount;
                }
            }
            else
            {
                // On 80mm paper the count column is fixed at 6, and the row is the count plus any
                // gift suffix.
                _posOpt.CountWidth = 6;
                CaibuText = (ACount == 0 ? "" : tmpMoney) + giftCount;
            }
            //单价
            if (_posOpt.PriceWidth <= 0)
                JiaText = APrice.ToString(_posOpt.sDisplayCurr);
            else if (_paperType == PaperType.Width58)//58mm
            {
                // On 58mm paper the price column is fixed at 8. From this whole price section, the
                // printed row uses only the PriceWidth value: tmpText below fills the price column
                // with PriceWidth spaces.
                _posOpt.PriceWidth = 8;
                if (CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.PrnFont == 0)
                {
                    PosPub.StrByRightFormat(APrice.ToString("0.00"), _posOpt.PriceWidth, " ");
                }
                else if (CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.PrnFont == 1)
                {
                    PosPub.StrByRightFormat(APrice.ToString("0.00"), _posOpt.PriceWidth - 2, " ");
                }
                else
                {
                    if (AName == "口味加价" || AName == CurrUserLogin.CurrReadAllOpt.BussinessRemark + "加价")
                    {
                        if (_printKind == PrintKind.Str)
                            APrice.ToString("0.00");
                        else
                            PosPub.StrByRightFormat(APrice.ToString("0.00"), _posOpt.PriceWidth - 2, " ");
                    }
                    else
                    {
                        PosPub.StrByRightFormat(APrice.ToString("0.00"), _posOpt.PriceWidth - 1, " ");
                    }
                }
            }
            else
            {
                //80mm
                _posOpt.PriceWidth = 9;
                // On 80mm paper the price column is fixed at 9.
                PosPub.StrByRightFormat(APrice.ToString("0.00"), _posOpt.PriceWidth, " ");
                if (CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.PrnFont == 0)
                {
                    PosPub.StrByRightFormat(APrice.ToString("0.00"), _posOpt.PriceWidth, " ");
                }
                else if (CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.PrnFont == 1)
                {
                    if (AName == "口味加价" || AName == CurrUserLogin.CurrReadAllOpt.BussinessRemark + "加价")
                    {
                        PosPub.StrByRightFormat(APrice.ToString("0.00"), _posOpt.PriceWidth, " ");
                    }
                    else if (_printKind == PrintKind.Web || _printKind == PrintKind.ParallelPort || _printKind == PrintKind.UPort)
                    {
                        JiaText = " " + APrice.ToString("0.00");
                    }
                    else
                    {
                        PosPub.StrByRightFormat(APrice.ToString("0.00"), _posOpt.PriceWidth + 3, " ");
                    }
                }
                else
                {
                    if (AName == "口味加价" || AName == CurrUserLogin.CurrReadAllOpt.BussinessRemark + "加价")
                    {
                        if (_printKind == PrintKind.Web || _printKind == PrintKind.ParallelPort || _printKind == PrintKind.UPort)
                        {
                            JiaText = "  " + APrice.ToString("0.00");
                        }
                        else
                        {
                            PosPub.StrByRightFormat(APrice.ToString("0.00"), _posOpt.PriceWidth + 9, " ");
                        }
                    }
                    else
                    {
                        PosPub.StrByRightFormat(APrice.ToString("0.00"), _posOpt.PriceWidth - 3, " ");
                    }
                }
            }
            //小计
            if (_posOpt.SubTotalWidth <= 0)
                DscTotSubDsc = ASubTotal.ToString(_posOpt.sDisplayCurr);
            else if (_paperType == PaperType.Width58)//58mm
            {
                // 58mm subtotal column: 7 characters for PrnFont 0, and 6 for every larger font.
                _posOpt.SubTotalWidth = 7;
                if (CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.PrnFont == 0)
                {
                    DscTotSubDsc = PosPub.StrByRightFormat(ASubTotal.ToString("0.00"), _posOpt.SubTotalWidth, " ");
                }
                else if (CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.PrnFont == 1)
                {
                    DscTotSubDsc = PosPub.StrByRightFormat(ASubTotal.ToString("0.00"), _posOpt.SubTotalWidth - 1, " ");
                }
                else
                {
                    DscTotSubDsc = PosPub.StrByRightFormat(ASubTotal.ToString("0.00"), _posOpt.SubTotalWidth - 1, " ");
                }
            }
            else
            {
                // 80mm subtotal column: 8 characters by default. PrnFont 1 gives 9 for Str-like
                // kinds and no padding for Web or port output. Larger fonts give 8 for Str and 6
                // for other kinds.
                _posOpt.SubTotalWidth = 8;
                DscTotSubDsc = PosPub.StrByRightFormat(ASubTotal.ToString("0.00"), _posOpt.SubTotalWidth, " ");
                if (CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.PrnFont == 0)
                {
                    DscTotSubDsc = PosPub.StrByRightFormat(ASubTotal.ToString("0.00"), _posOpt.SubTotalWidth, " ");
                }
                else if (CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.PrnFont == 1)
                {
                    if (_printKind == PrintKind.Web || _printKind == PrintKind.ParallelPort || _printKind == PrintKind.UPort)
                    {
                        DscTotSubDsc = ASubTotal.ToString("0.00");
                    }
                    else
                    {
                        DscTotSubDsc = PosPub.StrByRightFormat(ASubTotal.ToString("0.00"), _posOpt.SubTotalWidth + 1, " ");
                    }
                }
                else
                {
                    if (_printKind == PrintKind.Str)
                    {
                        DscTotSubDsc = PosPub.StrByRightFormat(ASubTotal.ToString("0.00"), _posOpt.SubTotalWidth, " ");
                    }
                    else
                    {
                        DscTotSubDsc = PosPub.StrByRightFormat(ASubTotal.ToString("0.00"), _posOpt.SubTotalWidth - 2, " ");
                    }
                }
            }

            // Right side of the row: count, space, blank price column, space, subtotal. Example:
            // count "2", PriceWidth 9 and an 8-character subtotal give a 20-character block.
            tmpText = CaibuText + " " + PosPub.StrByRightFormat("", _posOpt.PriceWidth, " ") + " " + DscTotSubDsc;

            // Widths are counted in bytes of the system default encoding, so under a double-byte
            // code page a CJK character takes two printer columns, as it does on the printer.
            int leftLength = Encoding.Default.GetByteCount(tmpText.ToString());
            int ENameLeng = Encoding.Default.GetByteCount(NameText.ToString());
            int ENewnum = 0;

            // ENewnum is the room left for the name on a single-line row. Example: 80mm with
            // nCharPerLine 48 and leftLength 20 gives 48 - 20 - 6 = 22.
            if (_paperType == PaperType.Width58)//58mm
                ENewnum = _posOpt.nCharPerLine - leftLength - 4;
            else
                ENewnum = _posOpt.nCharPerLine - leftLength - 6;

            // && binds tighter than ||, so this branch runs when Isprintn is set, or when a
            // parallel or U port prints with a non-zero font.
            if (bsType.Isprintn || (_printKind == PrintKind.ParallelPort || _printKind == PrintKind.UPort) && (CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.PrnFont != 0))
            {
                // The name is wrapped at nCharPerLine - 4 bytes. Example: a 40-byte name on a
                // 32-column line needs ceil(40 / 28) = 2 lines.
                int LineNum = (int)Math.Ceiling((decimal)ENameLeng / (decimal)(_posOpt.nCharPerLine - 4));
                string tmpStr = "";
                if (_printKind == PrintKind.ParallelPort || _printKind == PrintKind.UPort)
                {
                    ENewnum -= 3; //最前面有3个空格
                }
                for (int i = 0; i < LineNum; i++)
                {
                    if (i != LineNum - 1)
                    {
                        if (Encoding.Default.GetByteCount(NameText) <= _posOpt.nCharPerLine - 4)
                        {
                            tmpStr = NameText;
                            NameText = "";
                        }
                        else
                        {
                            // CutString gives the split index for the byte limit. A negative index
                            // yields an empty piece, and the rest of the name carries over to the
                            // next line.
                            int CutPoint = CutString(NameText, _posOpt.nCharPerLine - 4);
                            tmpStr = ((string)NameText).Substring(0, CutPoint >= 0 ? CutPoint : 0);
                            NameText = ((string)NameText).Remove(0, CutPoint);
                        }
                    }
                    else
                    {
                        tmpStr = NameText;
                    }
                    PrintStr(tmpStr, false, (int)CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.PrnFont + 1, "Regular");
                }
                // In this layout the numbers always go on a line of their own, formatted to the
                // full line width.
                string totalStr = PosPub.StrByRightFormat(tmpText, _posOpt.nCharPerLine, " ");
                PrintStr(totalStr, false, (int)CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.PrnFont + 1, "Regular");
            }
            else
            {
                // With the normal font the row stays on one line when the name fits in ENewnum.
                // Otherwise the name is wrapped and the numbers end its last line.
                if (CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.PrnFont == 0)
                {
                    // There is room to spare, so the name is padded to ENewnum - 1 and the numbers
                    // follow, which keeps a separating gap.
                    if (ENewnum > ENameLeng && NameText != "")
                    {
                        StrText = PosPub.StrByLeftFormat(NameText, ENewnum - 1) + tmpText;
                        PrintStr(StrText, false, (int)CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.PrnFont + 1, "Regular");
                    }
                    else if (ENewnum == ENameLeng && NameText != "")
                    {
                        // On an exact fit the name takes all ENewnum columns, so one leading space
                        // is dropped from the numbers (if they are longer than 2 characters) to
                        // keep the row at the same total width.
                        string tempText1 = "";
                        if (tmpText.ToString().Substring(0, 1) == " ")
                        {
                            tempText1 = (tmpText.ToString().Length > 2 ? tmpText.ToString().Substring(1, tmpText.ToString().Length - 1) : tmpText.ToString());
                        }
                        else
                        {
                            tempText1 = tmpText;
                        }

                        StrText = PosPub.StrByLeftFormat(NameText, ENewnum) + tempText1;
                        PrintStr(StrText, false, (int)CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.PrnFont + 1, "Regular");
                    }
                    else
                    {
                        // The line count covers the name and the numbers together. Example: 30 +
                        // 20 bytes on a 32-column line gives ceil(50 / 28) = 2. An empty name also
                        // comes here and usually prints as a single padded row.
                        int LineNum = (int)Math.Ceiling(((decimal)(ENameLeng + leftLength)) / (decimal)(_posOpt.nCharPerLine - 4));
                        string tmpStr = "";
                        for (int i = 0; i < LineNum; i++)
                        {
                            if (i != LineNum - 1)
                            {
                                if (Encoding.Default.GetByteCount(NameText) <= _posOpt.nCharPerLine - 4)
                                {
                                    tmpStr = NameText;
                                    NameText = "";
                                }
                                else
                                {
                                    int CutPoint = CutString(NameText, _posOpt.nCharPerLine - 4);
                                    tmpStr = ((string)NameText).Substring(0, CutPoint >= 0 ? CutPoint : 0);
                                    NameText = ((string)NameText).Remove(0, CutPoint);
                                }
                            }
                            else
                            {
                                if (CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.PrnFont != 2)
                                    tmpStr = PosPub.StrByLeftFormat(NameText, ENewnum - 1) + tmpText;
                                else
                                    tmpStr = tmpText;
                            }
                            PrintStr(tmpStr, false, (int)CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.PrnFont + 1, "Regular");
                        }
                    }
                }
                else
                {
                    // Inside this branch PrnFont is never 0, so LineNum is always 2: the first
                    // line holds the name, or the first piece of it, and the second holds the
                    // numbers.
                    int LineNum = 0;
                    if (CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.PrnFont == 0)
                        LineNum = (int)Math.Ceiling(((decimal)(ENameLeng + leftLength)) / (decimal)(_posOpt.nCharPerLine - 4));
                    else
                        LineNum = 2;
                    string tmpStr = "";
                    for (int i = 0; i < LineNum; i++)
                    {
                        if (i != LineNum - 1)
                        {
                            if (Encoding.Default.GetByteCount(NameText) <= _posOpt.nCharPerLine - 4)
                            {
                                tmpStr = NameText;
                                NameText = "";
                            }
                            else
                            {
                                int CutPoint = CutString(NameText, _posOpt.nCharPerLine - 4);
                                tmpStr = ((string)NameText).Substring(0, CutPoint >= 0 ? CutPoint : 0);
                                NameText = ((string)NameText).Remove(0, CutPoint);
                            }
                        }
                        else
                        {
                            if (CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.PrnFont == 0)
                                tmpStr = PosPub.StrByLeftFormat(NameText, ENewnum - 1) + tmpText;
                            else if (CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.PrnFont == 1)
                            {
                                if (_paperType == PaperType.Width58)
                                {
                                    // Parallel and U port output was already handled by the first
                                    // layout, so of these three kinds only Web can reach this
                                    // point.
                                    if (_printKind == PrintKind.Web || _printKind == PrintKind.ParallelPort || _printKind == PrintKind.UPort)
                                    {
                                        tmpStr = tmpText;
                                    }
                                    else
                                    {
                                        tmpStr = PosPub.StrByLeftFormat(NameText, ENewnum - 5) + tmpText;
                                    }
                                }
                                else
                                {
                                    if (_printKind == PrintKind.Web || _printKind == PrintKind.ParallelPort || _printKind == PrintKind.UPort)
                                    {
                                        // On 80mm paper with PrnFont 1, the numbers line starts
                                        // with a fixed indent: 3 spaces for Web and 6 for other
                                        // kinds.
                                        tmpStr = "   " + tmpText;
                                    }
                                    else
                                    {
                                        tmpStr = "      " + tmpText;
                                    }
                                }
                            }
                            else if (CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.PrnFont == 2)
                            {
                                if (_paperType == PaperType.Width58)
                                {
                                    if (_printKind == PrintKind.Web || _printKind == PrintKind.ParallelPort || _printKind == PrintKind.UPort)
                                    {
                                        tmpStr = tmpText;
                                    }
                                    else
                                    {
                                        // On 58mm paper, for kinds other than Web, any name text
                                        // left after the first line is padded before the numbers:
                                        // to ENewnum - 5 for PrnFont 1 and to ENewnum - 8 for
                                        // larger fonts.
                                        tmpStr = PosPub.StrByLeftFormat(NameText, ENewnum - 8) + tmpText;
                                    }
                                }
                                else
                                {
                                    if (_printKind == PrintKind.Str)
                                    {
                                        tmpStr = "         " + tmpText;
                                    }
                                    else
                                    {
                                        tmpStr = "   " + tmpText;
                                    }
                                }
                            }
                        }
                        // Every line of the row is printed at size PrnFont + 1, so the text size
                        // matches the widths chosen above.
                        PrintStr(tmpStr, false, (int)CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.PrnFont + 1, "Regular");
                    }
                }
            }
        }

        /// <summary>
        /// 日结报表打印
        /// </summary>
        /// <param name="DailySettlements">数据集合</param>
        /// <param name="start">开始时间</param>
        /// <param name="end">结束时间</param>
        public void DailySettlementPrint(List<DailySettlement> DailySettlements, DateTime start, DateTime end, bool isAsync = true)
        {
            // The async path returns at once and runs the same method on a long-running task with
            // isAsync false. The lock taken there then orders this report against other print
            // jobs.
            if (isAsync)
            {
                Task.Factory.StartNew(() =>
                {
                    DailySettlementPrint(DailySettlements, start, end, false);
                }, CancellationToken.None, TaskCreationOptions.LongRunning, TaskScheduler.Default).LogExceptions();
            }
            else
            {
                // The whole job, from InitPrint through PrintOut, runs under the shared print
                // lock, so lines from other jobs that use the lock cannot interleave with it.
                lock (ReadAllOpt._printLock)
                {
                    // The printer state is initialised first, and the shop header is printed
                    // before the title, which is centred across _lineNum columns.
                    InitPrint();
                    OnlyHeadPrint(0, -1, null, 0, 0, "");//打印抬头信息
                    string StrLen = "";
                    StrLen = PosPub.StrByCenterFormat("日结报表", _lineNum);
                    PrintStr(StrLen, false, 1, "Regular");
                    // A DateTime's text is never null or empty, so the store name and the time
                    // range print on every run.
                    if (!string.IsNullOrEmpty(start.ToString()) && !string.IsNullOrEmpty(end.ToString()))
                    {
                        string StartLen = "店名:" + CurrUserLogin.BranchName;
                        try
                        {
                            // The store name is printed in 15-character pieces. Example: 20
                            // characters give a piece of 15 and a piece of 5. Exactly 30
                            // characters give three passes, and the third prints an empty string.
                            for (int i = 0; i < (StartLen.Length / 15 + 1); i++)
                                PrintStr(StartLen.Substring(i * 15, StartLen.Length - i * 15 > 15 ? 15 : StartLen.Length - i * 15), false, 1, "Regular");
                        }
                        catch (Exception error)
                        {
                            // If the split throws, the error is logged and the name is printed
                            // once, formatted to 15 characters.
                            _log.Error("DailySettlementPrint", error);
                            PrintStr(PosPub.StrByLeftFormat(StartLen, 15), false, 1, "Regular");
                        }
                        StrLen = "开始时间:" + start.ToString("yyyy.MM.dd HH:mm");
                        PrintStr(StrLen, false, 1, "Regular");
                        StrLen = "截止时间:" + end.ToString("yyyy.MM.dd HH:mm");
                        PrintStr(StrLen, false, 1, "Regular");
                    }
                    StrLen = "打印时间:" + DateTime.Now.ToString("yyyy.MM.dd HH:mm:ss");
                    PrintStr(StrLen, false, 1, "Regular");
                    PrintDivideLine();
                    foreach (DailySettlement dailysettlement in DailySettlements)//打印主体
                    {
                        // A divider line goes before any row whose name contains one of the
                        // section labels (bill total, payment total, promotion discount,
                        // refund/return), which visually separates the sections.
                        if (dailysettlement.name.Contains("单据合计") || dailysettlement.name.Contains("支付合计") || dailysettlement.name.Contains("促销优惠") || dailysettlement.name.Contains("退款退货"))
                            PrintDivideLine();
                        PrintDailySettlementDetail(dailysettlement.name, dailysettlement.quantity, dailysettlement.total);
                    }
                    // The closing divider is followed by PrintOut, which ends the job that
                    // InitPrint started.
                    PrintDivideLine();
                    PrintOut();
                }
            }
        }

        /// <summary>
        /// Lays out one settlement row of name, optional count and total, using column shares of
        /// _lineNum, and prints it at size 0.
        /// </summary>
        private void PrintDailySettlementDetail(string paymentName, string count, string total)
        {
            string tmpText = string.Empty;
            if (_paperType == PaperType.Width58)//58mm
            {
                // Without a count the row splits into name and total. Example: _lineNum 32 gives
                // 16 columns for the name and 17 for the total; with a count it gives 15, 10 and
                // 10.
                if (string.IsNullOrEmpty(count))
                    tmpText = PosPub.StrByLeftFormat(paymentName, _lineNum / 2) + PosPub.StrByRightFormat(total, _lineNum / 2 + 1, " ");
                else
                    tmpText = PosPub.StrByLeftFormat(paymentName, (_lineNum - 2) / 2) + PosPub.StrByCenterFormat(count, (_lineNum - 11) / 2) + PosPub.StrByRightFormat(total, (_lineNum - 11) / 2, " ");
                PrintStr(tmpText, false, 0, "Regular");
            }
            else
            {
                // Example for 80mm with _lineNum 48: without a count the widths are 23 and 21;
                // with a count they are 15, 18 and 21.
                if (string.IsNullOrEmpty(count))
                    tmpText = PosPub.StrByLeftFormat(paymentName, (_lineNum - 2) / 2) + PosPub.StrByRightFormat(total, (_lineNum - 11) / 2 + 3, " ");
                else
                    tmpText = PosPub.StrByLeftFormat(paymentName, (_lineNum - 2) / 3) + PosPub.StrByCenterFormat(count, (_lineNum - 11) / 2) + PosPub.StrByRightFormat(total, (_lineNum - 11) / 2 + 3, " ");
                PrintStr(tmpText, false, 0, "Regular");
            }
        }
    }
}
