/*
 * Prints small jobs on one printer: product labels with a serial or table number, price, count,
 * goods name, flavor and optional shop, time and remark rows; the closing block of a kitchen
 * ticket; and table-transfer and dish-transfer slips. Each public job method called with isAsync
 * true restarts itself on a long-running task with isAsync false. That synchronous pass holds
 * ReadAllOpt._printLock around InitPrint, a series of PrintStr, PrintBlankLine and PrintDivideLine
 * calls, and a finishing step. Layout depends on the instance's _paperType, _printKind and
 * _lineNum, and content on the shared CurrUserLogin session and settings. ChudaEnding and
 * PrintRemark neither lock nor start a job; ChudaEnding adds the last rows and calls
 * PrintBottomBlank and EndPrint.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using belbebex.core.diagnostics;
using belbebex.core.tts;
using belbebex.pos.context;
using belbebex.pos.@extension;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.PosConfig;
using belbebex.wpos.App.Components.PosTrade;
using PosPub = belbebex.pos.utils.PosPub;
using PosConfigUtil = belbebex.wpos.App.Components.PosConfig.PosConfigUtil;

namespace belbebex.wpos.App.Components.PosPrintUtil.PosPrintClassApi
{
    /// <summary>
    /// 打印排版格式控制类
    /// </summary>
    partial class PrintFormatController
    {
        /// <summary>
        /// 自动换行打印标签
        /// </summary>
        /// <param name="saleCode">订单代码</param>
        /// <param name="goodsname">商品名</param>
        /// <param name="price">价格</param>
        /// <param name="flavor">商品口味</param>
        /// <param name="leftMagin"></param>
        /// <param name="topLine"></param>
        /// <param name="leftcount"></param>
        /// <param name="rightcount"></param>
        /// <param name="isprice"></param>
        /// <param name="print"></param>
        /// <param name="tablecode"></param>
        /// <param name="isrefund"></param>
        public void LabelBillPrint(string saleCode, string goodsname, decimal price, string flavor, int leftMagin, int topLine, decimal leftcount, decimal rightcount, bool isprice, object print, string tablecode, bool isrefund = false,bool isAsync = true)
        {
            // With isAsync true the call returns at once and the same method runs again on a
            // long-running task with isAsync false, so all layout work happens in the else branch.
            // The returned task goes to LogExceptions and is not handed back to the caller.
            if (isAsync)
            {
                Task.Factory.StartNew(() =>
                {
                    LabelBillPrint(saleCode, goodsname, price, flavor, leftMagin, topLine, leftcount, rightcount, isprice, print, tablecode, isrefund, false);
                }, CancellationToken.None, TaskCreationOptions.LongRunning, TaskScheduler.Default).LogExceptions();
            }
            else
            {
                // The shared _printLock keeps this label's InitPrint-to-print sequence from
                // interleaving with the other print jobs in this class, which lock the same
                // object.
                lock (ReadAllOpt._printLock)
                {
                    InitPrint();
                    // Math.Abs means a negative topLine also feeds blank lines, and the same
                    // absolute value is taken off the spacing budget below.
                    for (int m = 0; m < Math.Abs(topLine); m++)
                    {
                        PrintBlankLine();
                    }

                    string lineText = "";
                    string priceText;
                    // Math.Round with two digits uses the default midpoint-to-even rule, so 2.345
                    // becomes 2.34 and 2.355 becomes 2.36. ToString then formats it with the
                    // current culture.
                    priceText = Math.Round(price, 2).ToString();
                    //数量修约
                    leftcount = leftcount.DecRound(CurrUserLogin.CurrReadAllOpt.PosOptPrm.NumShow);
                    rightcount = rightcount.DecRound(CurrUserLogin.CurrReadAllOpt.PosOptPrm.NumShow);
                    // The as-cast yields null when print is not a DriverPrint, and the isShowName
                    // read just below then throws a NullReferenceException.
                    var print1 = print as PosConfigUtil.DriverPrint;
                    // lines is a budget of optional blank spacer rows for a label of about five
                    // rows. Each enabled optional row and the flavor text use part of it, and
                    // spacers are printed only while it lasts. Example: topLine 1 with name and
                    // time shown and a 10-character flavor on 30x40 gives 5 - 1 - 1 - 1 - 1 = 1,
                    // so only the spacer after the goods name is printed.
                    int lines = 5 - Math.Abs(topLine);
                    if (print1.isShowName)
                    {
                        lines--;
                    }
                    if (print1.isShowTimer)
                    {
                        lines--;
                    }
                    if (print1.isShowRemark1)
                    {
                        lines--;
                    }
                    if (print1.isShowRemark2)
                    {
                        lines--;
                    }
                    // The flavor counts as one row up to 13 characters on 30x40 and up to 15 on
                    // every other paper, and as two rows beyond that. A flavor equal to "注:" is
                    // treated like an empty one here and when printing.
                    if (!string.IsNullOrEmpty(flavor) && "注:" != flavor)
                    {
                        if (_paperType == PaperType.X30x40)
                        {
                            if (flavor.Length < 13 || flavor.Length == 13)
                            {
                                lines -= 1;
                            }
                            else
                            {
                                lines -= 2;
                            }
                        }
                        else
                        {
                            if (flavor.Length < 15 || flavor.Length == 15)
                            {
                                lines -= 1;
                            }
                            else
                            {
                                lines -= 2;
                            }
                        }
                    }
                    if (print1.isShowName)
                    {
                        // The shop name's byte count under the system default encoding is halved
                        // and taken off _lineNum to get the width for StrByLeftFormat. Example: a
                        // name of 8 bytes gives a width of _lineNum - 4.
                        var textCount = System.Text.Encoding.Default.GetBytes(print1.ShopNameInfo).Length;
                        lineText = PosPub.StrByLeftFormat(print1.ShopNameInfo, _lineNum - (textCount / 2));
                        PrintStr(lineText);
                        // A spacer after the shop name needs at least 3 left in the budget, which
                        // keeps room for the later spacers that need 2 and 1.
                        if (lines >= 3)
                        {
                            PrintBlankLine();
                            lines--;
                        }

                    }
                    // With IsLaunchTable on, the number row always shows the current DeskNoCopy.
                    // The tablecode argument, the serial prefix and the sale code are not used in
                    // this branch.
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
                    {
                        if (_paperType == PaperType.X30x40)
                        {
                            if (isprice)
                            {
                                // Paper types other than 30x40 or 30x50 build the same row in the
                                // last branch below.
                                lineText = PosPub.StrByLeftFormat("桌台:" + CurrUserLogin.CurrSaleTradeInfo.DeskNoCopy + " ￥" + priceText, _lineNum - 27) + " " + rightcount + "/" + leftcount;
                            }
                            else
                            {
                                // Without a price the row is padded to _lineNum - 26, and this
                                // paper puts a single space before the count where the other two
                                // branches use two.
                                lineText = PosPub.StrByLeftFormat("桌台:" + CurrUserLogin.CurrSaleTradeInfo.DeskNoCopy + " " + rightcount + "/" + leftcount, _lineNum - 26);
                            }
                        }
                        else if (_paperType == PaperType.X30x50)
                        {
                            if (isprice)
                            {
                                lineText = PosPub.StrByLeftFormat("桌台:" + CurrUserLogin.CurrSaleTradeInfo.DeskNoCopy + " ￥" + priceText, _lineNum - 27) + " " + rightcount + "/" + leftcount;
                            }
                            else
                            {
                                lineText = PosPub.StrByLeftFormat("桌台:" + CurrUserLogin.CurrSaleTradeInfo.DeskNoCopy + "  " + rightcount + "/" + leftcount, _lineNum - 26);
                            }
                        }
                        else
                        {
                            if (isprice)
                            {
                                lineText = PosPub.StrByLeftFormat("桌台:" + CurrUserLogin.CurrSaleTradeInfo.DeskNoCopy + " ￥" + priceText, _lineNum - 27) + " " + rightcount + "/" + leftcount;
                            }
                            else
                            {
                                lineText = PosPub.StrByLeftFormat("桌台:" + CurrUserLogin.CurrSaleTradeInfo.DeskNoCopy + "  " + rightcount + "/" + leftcount, _lineNum - 26);
                            }
                        }
                        PrintStr(lineText);
                    }
                    else
                    {

                        // colon stays empty when IsPrintPrefix is 0, and otherwise holds the
                        // configured PrintPrefixNew text, which goes between the label word and
                        // the serial digits.
                        var colon = "";
                        if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsPrintPrefix == 0)
                        {
                            colon = "";
                        }
                        else
                        {
                            colon = CurrUserLogin.CurrReadAllOpt.PosOptPrm.PrintPrefixNew;
                        }
                        string hz = string.Empty;
                        // SerialMode 1, 2 and 3 choose the label word for serial, table or pickup
                        // number. Any other value leaves hz empty, so the number prints without a
                        // label word.
                        if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SerialMode == 1)
                        {
                            hz = "序号:";
                        }
                        else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SerialMode == 2)
                        {
                            hz = "桌台:";
                        }
                        else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SerialMode == 3)
                        {
                            hz = "取餐号:";
                        }

                        // The serial row is used only when IsNeedDeskNum is 0, the session has no
                        // desk or a takeout ("外带") desk, and no tablecode was passed. Every other
                        // case prints the table row in the else branch.
                        if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsNeedDeskNum == 0 && (string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.DeskNoCopy) || CurrUserLogin.CurrSaleTradeInfo.DeskNoCopy == "外带") && string.IsNullOrEmpty(tablecode))
                        {
                            if (_paperType == PaperType.X30x40)
                            {
                                if (isprice)
                                {
                                    // The serial is the last PrintNoDigit characters of saleCode.
                                    // Example: "A1000123" with PrintNoDigit 3 gives "123". If
                                    // PrintNoDigit is larger than the code's length or is
                                    // negative, Substring throws ArgumentOutOfRangeException.
                                    lineText = PosPub.StrByLeftFormat(hz + colon + saleCode.Substring(saleCode.Length - CurrUserLogin.CurrReadAllOpt.PosOptPrm.PrintNoDigit) + " ￥" + priceText, _lineNum - 27) + " " + rightcount + "/" + leftcount;
                                }
                                else
                                {
                                    lineText = PosPub.StrByLeftFormat(hz + colon + saleCode.Substring(saleCode.Length - CurrUserLogin.CurrReadAllOpt.PosOptPrm.PrintNoDigit) + " " + rightcount + "/" + leftcount, _lineNum - 25);
                                }
                                // The 30mm papers pass 1 as PrintStr's third argument for this
                                // row, while the remaining paper types pass 3.
                                PrintStr(lineText, false, 1);
                            }
                            else if (_paperType == PaperType.X30x50)
                            {
                                if (isprice)
                                {
                                    lineText = PosPub.StrByLeftFormat(hz + colon + saleCode.Substring(saleCode.Length - CurrUserLogin.CurrReadAllOpt.PosOptPrm.PrintNoDigit) + " ￥" + priceText, _lineNum - 27) + " " + rightcount + "/" + leftcount;
                                }
                                else
                                {
                                    lineText = PosPub.StrByLeftFormat(hz + colon + saleCode.Substring(saleCode.Length - CurrUserLogin.CurrReadAllOpt.PosOptPrm.PrintNoDigit) + " " + rightcount + "/" + leftcount, _lineNum - 26);
                                }
                                PrintStr(lineText, false, 1);
                            }
                            else
                            {
                                if (isprice)
                                {
                                    lineText = PosPub.StrByLeftFormat(hz + colon + saleCode.Substring(saleCode.Length - CurrUserLogin.CurrReadAllOpt.PosOptPrm.PrintNoDigit) + " ￥" + priceText, _lineNum - 27) + " " + rightcount + "/" + leftcount;
                                }
                                else
                                {
                                    lineText = PosPub.StrByLeftFormat(hz + colon + saleCode.Substring(saleCode.Length - CurrUserLogin.CurrReadAllOpt.PosOptPrm.PrintNoDigit) + " " + rightcount + "/" + leftcount, _lineNum - 26);
                                }
                                PrintStr(lineText, false, 3);
                            }


                        }
                        else
                        {
                            // A non-empty tablecode is written into the shared
                            // CurrSaleTradeInfo.DeskNoCopy. It is printed here and stays there for
                            // any code that reads the session afterwards.
                            if (!string.IsNullOrEmpty(tablecode))
                            {
                                CurrUserLogin.CurrSaleTradeInfo.DeskNoCopy = tablecode;
                            }

                            if (_paperType == PaperType.X30x40)
                            {
                                if (isprice)
                                {
                                    // The table row uses hz but not the colon prefix, unlike the
                                    // serial row above. Its price variant pads to _lineNum - 27
                                    // and appends "right/left" after the padding.
                                    lineText = PosPub.StrByLeftFormat(hz + CurrUserLogin.CurrSaleTradeInfo.DeskNoCopy + " ￥" + priceText, _lineNum - 27) + " " + rightcount + "/" + leftcount;
                                }
                                else
                                {
                                    lineText = PosPub.StrByLeftFormat(hz + CurrUserLogin.CurrSaleTradeInfo.DeskNoCopy + "  " + rightcount + "/" + leftcount, _lineNum - 26);
                                }
                            }
                            else if (_paperType == PaperType.X30x50)
                            {
                                if (isprice)
                                {
                                    lineText = PosPub.StrByLeftFormat(hz + CurrUserLogin.CurrSaleTradeInfo.DeskNoCopy + " ￥" + priceText, _lineNum - 27) + " " + rightcount + "/" + leftcount;
                                }
                                else
                                {
                                    lineText = PosPub.StrByLeftFormat(hz + CurrUserLogin.CurrSaleTradeInfo.DeskNoCopy + "  " + rightcount + "/" + leftcount, _lineNum - 26);
                                }
                            }
                            else
                            {
                                if (isprice)
                                {
                                    lineText = PosPub.StrByLeftFormat(hz + CurrUserLogin.CurrSaleTradeInfo.DeskNoCopy + " ￥" + priceText, _lineNum - 27) + " " + rightcount + "/" + leftcount;
                                }
                                else
                                {
                                    lineText = PosPub.StrByLeftFormat(hz + CurrUserLogin.CurrSaleTradeInfo.DeskNoCopy + "  " + rightcount + "/" + leftcount, _lineNum - 26);
                                }
                            }
                            PrintStr(lineText);

                        }

                    }


                    // A spacer between the number row and the goods name needs at least 2 left in
                    // the budget.
                    if (lines >= 2)
                    {
                        PrintBlankLine();
                        lines--;
                    }

                    // In C#, | binds tighter than &&, so this reads (return step or isrefund) and
                    // not order-print. The | evaluates both comparisons. Order printing never gets
                    // the refund mark.
                    if (CurrUserLogin.MstepCopy == "退货" | isrefund == true && !this._isOrderPrint)
                    {
                        string refundMark = "<退>";
                        // 40x60 passes true as PrintStr's second argument for the bold goods name,
                        // and all other papers pass false. The size argument is 2 in every case.
                        if (_paperType == PaperType.X40x60)
                        {
                            PrintStr(lineText = (refundMark + goodsname), true, 2, "Bold");

                        }
                        else
                        {
                            PrintStr(lineText = (refundMark + goodsname), false, 2, "Bold");
                        }
                    }
                    else
                    {
                        if (_paperType == PaperType.X40x60)
                        {
                            PrintStr(lineText = (goodsname), true, 2, "Bold");

                        }
                        else
                        {
                            PrintStr(lineText = (goodsname), false, 2, "Bold");
                        }
                    }
                    // The spacer after the goods name needs only 1 left in the budget, so it is
                    // the first to be printed when spacers are scarce.
                    if (lines >= 1)
                    {
                        PrintBlankLine();
                        lines--;
                    }


                    // Flavor wrapping uses its own limits per paper, which are not the ones used
                    // for the budget above. The text is cut into at most two pieces, and the
                    // second piece is not shortened further.
                    if (!string.IsNullOrEmpty(flavor) && "注:" != flavor)
                    {
                        if (_paperType == PaperType.X40x60)
                        {
                            // On 40x60 up to 15 characters print on one line. Anything longer is
                            // split after the 13th character, and the 16–30 and over-30 branches
                            // behave the same. Example: 20 characters print as 13 and then 7.
                            if (flavor.Length < 15 || flavor.Length == 15)
                            {
                                lineText = PosPub.StrByLeftFormat(flavor, _lineNum);
                                PrintStr(lineText, false, 3);
                                if (lines >= 1)
                                {
                                    PrintBlankLine();
                                    lines--;
                                }
                            }
                            else if (flavor.Length > 15 && flavor.Length < 30 || flavor.Length == 30)
                            {
                                lineText = PosPub.StrByLeftFormat(flavor.Substring(0, 13), _lineNum);
                                PrintStr(lineText, false, 3);
                                if (lines >= 1)
                                {
                                    PrintBlankLine();
                                    lines--;
                                }
                                lineText = PosPub.StrByLeftFormat(flavor.Substring(13, flavor.Length - 13), _lineNum);
                                PrintStr(lineText, false, 3);
                            }
                            else if (flavor.Length > 30)
                            {
                                lineText = PosPub.StrByLeftFormat(flavor.Substring(0, 13), _lineNum);
                                PrintStr(lineText, false, 3);
                                if (lines >= 1)
                                {
                                    PrintBlankLine();
                                    lines--;
                                }
                                lineText = PosPub.StrByLeftFormat(flavor.Substring(13, flavor.Length - 13), _lineNum);
                                PrintStr(lineText, false, 3);
                            }
                        }
                        else if (_paperType == PaperType.X30x50)
                        {
                            // On 30x50 the split point is 15 characters. Example: 40 characters
                            // print as 15 and then the other 25 on the second line.
                            if (flavor.Length < 15 || flavor.Length == 15)
                            {
                                lineText = PosPub.StrByLeftFormat(flavor, _lineNum);
                                PrintStr(lineText, false);
                                if (lines >= 1)
                                {
                                    PrintBlankLine();
                                    lines--;
                                }
                            }
                            else if (flavor.Length > 15 && flavor.Length < 30 || flavor.Length == 30)
                            {
                                lineText = PosPub.StrByLeftFormat(flavor.Substring(0, 15), _lineNum);
                                PrintStr(lineText, false);
                                if (lines >= 1)
                                {
                                    PrintBlankLine();
                                    lines--;
                                }
                                lineText = PosPub.StrByLeftFormat(flavor.Substring(15, flavor.Length - 15), _lineNum);
                                PrintStr(lineText, false);
                            }
                            else if (flavor.Length > 30)
                            {
                                lineText = PosPub.StrByLeftFormat(flavor.Substring(0, 15), _lineNum);
                                PrintStr(lineText, false);
                                if (lines >= 1)
                                {
                                    PrintBlankLine();
                                    lines--;
                                }
                                lineText = PosPub.StrByLeftFormat(flavor.Substring(15, flavor.Length - 15), _lineNum);
                                PrintStr(lineText, false);
                            }
                        }
                        else
                        {
                            // The remaining papers (30x40, 58, 80) keep up to 13 characters on one
                            // line. From 14 to 22 characters they split after 11, and above 22
                            // they split after 15.
                            if (flavor.Length < 13 || flavor.Length == 13)
                            {
                                lineText = PosPub.StrByLeftFormat(flavor, _lineNum);
                                PrintStr(lineText, false);
                                if (lines >= 1)
                                {
                                    PrintBlankLine();
                                    lines--;
                                }
                            }
                            else if (flavor.Length > 13 && flavor.Length < 22 || flavor.Length == 22)
                            {
                                // Example: a 20-character flavor prints its first 11 characters,
                                // then a spacer if the budget allows, then the last 9.
                                lineText = PosPub.StrByLeftFormat(flavor.Substring(0, 11), _lineNum);
                                PrintStr(lineText, false);
                                if (lines >= 1)
                                {
                                    PrintBlankLine();
                                    lines--;
                                }
                                lineText = PosPub.StrByLeftFormat(flavor.Substring(11, flavor.Length - 11), _lineNum);
                                PrintStr(lineText, false);
                            }
                            else if (flavor.Length > 22)
                            {
                                // Text longer than 22 characters splits after 15, so a
                                // 30-character flavor prints as 15 and 15.
                                lineText = PosPub.StrByLeftFormat(flavor.Substring(0, 15), _lineNum);
                                PrintStr(lineText, false);
                                if (lines >= 1)
                                {
                                    PrintBlankLine();
                                    lines--;
                                }
                                lineText = PosPub.StrByLeftFormat(flavor.Substring(15, flavor.Length - 15), _lineNum);
                                PrintStr(lineText, false);
                            }
                        }
                    }
                    // The 30mm papers print the time to the minute with no size argument. Other
                    // papers print it with seconds and size 3.
                    if (print1.isShowTimer)
                    {
                        if (_paperType == PaperType.X30x50 || _paperType == PaperType.X30x40)
                        {
                            lineText = "时间:" + DateTime.Now.ToString("yyyy-MM-dd HH:mm");
                            PrintStr(lineText, false);
                        }
                        else
                        {
                            lineText = "时间:" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                            PrintStr(lineText, false, 3);
                        }
                    }
                    // This spacer, and the one after remark 1, follow the budget and not whether
                    // the row above was printed, so they can appear even with the time or remark
                    // switched off.
                    if (lines >= 1)
                    {
                        PrintBlankLine();
                        lines--;
                    }

                    // A remark row needs both its show flag and non-empty text. The budget above
                    // counted it by the flag alone, so an enabled but empty remark still uses a
                    // budget slot.
                    if (print1.isShowRemark1 && !string.IsNullOrEmpty(print1.Remark1Info))
                    {
                        if (_paperType == PaperType.X30x50 || _paperType == PaperType.X30x40)
                        {
                            lineText = print1.Remark1Info;
                            PrintStr(lineText, false);
                        }
                        else
                        {
                            lineText = print1.Remark1Info;
                            PrintStr(lineText, false, 3);
                        }
                    }
                    if (lines >= 1)
                    {
                        PrintBlankLine();
                        lines--;
                    }

                    // Remark 2 gets no spacer after it, so any budget left over at this point is
                    // not used.
                    if (print1.isShowRemark2 && !string.IsNullOrEmpty(print1.Remark2Info))
                    {
                        if (_paperType == PaperType.X30x50 || _paperType == PaperType.X30x40)
                        {
                            lineText = print1.Remark2Info;
                            PrintStr(lineText, false);
                        }
                        else
                        {
                            lineText = print1.Remark2Info;
                            PrintStr(lineText, false, 3);
                        }
                    }

                    //判断打印方式并打印标签
                    if (_printKind == PrintKind.Winddrv)
                    {

                        // Only the Windows-driver kind sends the label here. It sets IsTagPrint
                        // and calls Print with the printer name, a left offset, and the two sizes
                        // named by the paper type, larger first.
                        _posWinDriver.IsTagPrint = true;
                        switch (_paperType)
                        {
                            case PaperType.X30x40:
                                // The left offset is leftMagin times 10 plus a base that depends
                                // on the paper. Example: leftMagin 2 on 30x40 gives 2 * 10 + 60 =
                                // 80.
                                _posWinDriver.Print(_printName, (leftMagin * 10) + 60, 40, 30, false);
                                break;
                            case PaperType.X30x50:
                                _posWinDriver.Print(_printName, (leftMagin * 10) + 20, 50, 30, false);
                                break;
                            // 58mm and 80mm papers, and paper types without a case, make no Print
                            // call in this switch.
                            case PaperType.X58:
                                break;
                            case PaperType.X80:
                                break;
                            case PaperType.X40x60:
                                _posWinDriver.Print(_printName, (leftMagin * 10) + 55, 60, 40, false);
                                break;
                        }
                    }
                    // This method makes no EndPrint call, unlike the other jobs in this class. For
                    // print kinds other than Winddrv, nothing here sends the rows after they are
                    // built.
                    _log.Info("标签打印结束");

                }
            }



        }

        /// <summary>
        /// 厨打打印结束
        /// </summary>
        /// <param name="posSale"></param>
        /// <param name="saleDetailTableSs"></param>
        public void ChudaEnding(PosSale posSale, List<PosSaleDetail> saleDetailTableSs)
        {

            // ChudaEnding adds the closing rows of a kitchen ticket in this order: divider, item
            // remark, optional total, whole-order remark, bottom blank, and EndPrint. It takes no
            // lock itself.
            PrintDivideLine();
            PrintRemark(posSale);

            // The total row is added only when the kitchen-print setting isShowPriceCBox is on.
            if (CurrUserLogin.CurrReadAllOpt.PosConfig.ChudaPrint.isShowPriceCBox)
            {
                string totalPriceMsg = "";
                // Only rows whose parentpackagid is null or 0 are summed. Rows pointing to a
                // parent package are left out of the total. FindAll builds a new list, so the
                // caller's list is not changed.
                saleDetailTableSs = saleDetailTableSs.FindAll(p => !p.parentpackagid.HasValue || (p.parentpackagid.HasValue && p.parentpackagid == 0)).ToList();
                if (_paperType == PaperType.X30x40)
                {
                    // On 30x40 a shorter run of spaces separates the word for total from the
                    // amount than on other papers.
                    totalPriceMsg = "合计                 " + saleDetailTableSs.Sum(v => v.totalamount);
                }
                else
                {
                    totalPriceMsg = "合计                                " + saleDetailTableSs.Sum(v => v.totalamount);
                }

                PrintStr(totalPriceMsg);
            }
            // The whole-order remark comes from posSale.remark, which is a different field from
            // the des text that PrintRemark prints. It goes through PrintStrAutoWrap, not the
            // fixed-size chunks PrintRemark uses.
            if (!string.IsNullOrEmpty(posSale.remark))
            {
                var removeTotalInfo = "整单备注：" + posSale.remark;
                PrintStrAutoWrap(removeTotalInfo, true, 1);
            }

            _log.Info("厨打打印结束");

            PrintBottomBlank();
            //结束打印
            EndPrint();

        }

        private void PrintRemark(PosSale posSale)
        {
            // The remark is cut into chunks of 8 characters, or 10 on 80mm paper. Each chunk is
            // printed as its own row with size 2.
            int lines = 8;
            if (PaperType.X80 == _paperType)
            {
                lines = 10;
            }
            //备注
            if (!string.IsNullOrEmpty(posSale.des))

            {
                string strDes = "备注：" + posSale.des;
                // The number of chunks is the length divided by the chunk size, rounded up.
                // Example: the 3-character label plus 10 characters of text is 13 characters; 13 /
                // 8 = 1.625 rounds up to 2, so the chunks are characters 0–7 and 8–12.
                double remarkNum = Convert.ToDouble(strDes.Length) / lines;
                remarkNum = Math.Ceiling(remarkNum);
                int remarkNum1 = Convert.ToInt32(remarkNum);
                for (int n = 0; n < remarkNum1; n++)
                {
                    string desStr = "";
                    // The last chunk takes whatever is left so Substring never runs past the end.
                    // Every earlier chunk is exactly the chunk size.
                    if (n == remarkNum1 - 1)
                    {
                        desStr = strDes.Substring(n * lines, strDes.Length - n * lines);
                    }
                    else
                    {
                        desStr = strDes.Substring(n * lines, lines);
                    }
                    PrintStr(desStr, false, 2);
                }
                // The divider after the remark is printed only when des is non-empty. A ticket
                // without a remark goes straight from the earlier divider to the total.
                PrintDivideLine();
            }


        }

        /// <summary>
        /// 转台单
        /// </summary>
        /// <param name="tableOld"></param>
        /// <param name="tableNew"></param>
        /// <param name="posSale"></param>
        public void TurnGoods(string tableOld, string tableNew, PosSale posSale, bool isAsync = true)
        {
            // Same async pattern as LabelBillPrint: the isAsync true call starts a long-running
            // task that re-enters with false, and the real work runs under the print lock.
            if (isAsync)
            {
                Task.Factory.StartNew(() =>
                {
                    TurnGoods(tableOld, tableNew, posSale, false);
                }, CancellationToken.None, TaskCreationOptions.LongRunning, TaskScheduler.Default).LogExceptions();
            }
            else
            {
                lock (ReadAllOpt._printLock)
                {
                    InitPrint();
                    PosConfigUtil.ChudaPrintS chuDaConfig = CurrUserLogin.CurrReadAllOpt.PosConfig.ChudaPrint;
                    var headstr = "转台单";
                    string lineText = string.Empty;
                    // ParallelPort and UPort match this first condition, so of the three names in
                    // the later Web branch only Web reaches it. All three branches compute the
                    // same header widths.
                    if (_printKind == PrintKind.Winddrv || _printKind == PrintKind.Preview || _printKind == PrintKind.BuiltInPrint || _printKind == PrintKind.ParallelPort || _printKind == PrintKind.UPort)
                    {
                        // HeadFontSize 1, 2 and 3 center the header in _lineNum - 15, - 18 and -
                        // 20 characters, so a larger font gets a narrower field. Any other size
                        // leaves lineText empty.
                        if (chuDaConfig.HeadFontSize == 1)
                        {
                            lineText = PosPub.StrByCenterFormat(headstr, _lineNum - 15);
                        }
                        else if (chuDaConfig.HeadFontSize == 2)
                        {
                            lineText = PosPub.StrByCenterFormat(headstr, _lineNum - 18);
                        }
                        else if (chuDaConfig.HeadFontSize == 3)
                        {
                            lineText = PosPub.StrByCenterFormat(headstr, _lineNum - 20);
                        }
                    }
                    else if (_printKind == PrintKind.Com)
                    {
                        if (chuDaConfig.HeadFontSize == 1)
                        {
                            lineText = PosPub.StrByCenterFormat(headstr, _lineNum - 15);
                        }
                        else if (chuDaConfig.HeadFontSize == 2)
                        {
                            lineText = PosPub.StrByCenterFormat(headstr, _lineNum - 18);
                        }
                        else if (chuDaConfig.HeadFontSize == 3)
                        {
                            lineText = PosPub.StrByCenterFormat(headstr, _lineNum - 20);
                        }
                    }
                    else if (_printKind == PrintKind.Web || _printKind == PrintKind.ParallelPort || _printKind == PrintKind.UPort)
                    {
                        // Only the Web print kind reaches this branch; it uses the same three
                        // widths as above.
                        if (chuDaConfig.HeadFontSize == 1)
                        {
                            lineText = PosPub.StrByCenterFormat(headstr, _lineNum - 15);
                        }
                        else if (chuDaConfig.HeadFontSize == 2)
                        {
                            lineText = PosPub.StrByCenterFormat(headstr, _lineNum - 18);
                        }
                        else if (chuDaConfig.HeadFontSize == 3)
                        {
                            lineText = PosPub.StrByCenterFormat(headstr, _lineNum - 20);
                        }
                    }
                    // headstr is a constant and never empty, so the header is always printed, even
                    // when lineText stayed empty.
                    if (!string.IsNullOrEmpty(headstr))
                    {
                        PrintStr(lineText, true, chuDaConfig.HeadFontSize, "Regular");
                    }

                    // The old table row is printed with true as the second argument and size 1.
                    // The new table row at the end also passes true but uses the configured detail
                    // font size.
                    lineText = "原桌台:" + tableOld;
                    PrintStr(lineText, true, 1, "Regular");

                    lineText = "账单号:" + posSale.salecode;
                    // The bill number goes through PrintStrAutoWrap, so a long sale code can wrap,
                    // unlike the fixed rows around it.
                    PrintStrAutoWrap(lineText, false, 1);

                    lineText = "打印时间:" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    PrintStr(lineText, false, 1, "Regular");

                    PrintDivideLine();
                    //转到
                    lineText = "转到：" + tableNew;
                    // Only the destination table uses DetailFontSize from the kitchen-print
                    // settings; the rest of the slip uses the header size or 1.
                    PrintStr(lineText, true, CurrUserLogin.CurrReadAllOpt.PosConfig.ChudaPrint.DetailFontSize, "Regular");

                    PrintBottomBlank();
                    //结束打印
                    EndPrint();
                }
            }

        }

        /// <summary>
        /// 转菜单
        /// </summary>
        /// <param name="tableOld"></param>
        /// <param name="tableNew"></param>
        /// <param name="oldSaleCode"></param>
        /// <param name="posSale"></param>
        /// <param name="posSaleDetail"></param>
        /// <param name="posSaleGoodsSpecs"></param>
        public void TurnOrderGoods(string tableOld, string tableNew, string oldSaleCode, PosSale posSale, List<PosSaleDetail> posSaleDetail, List<PosSaleGoodsSpec> posSaleGoodsSpecs, bool isAsync = true)
        {
            // Same async pattern as the other jobs. Note that the detail rows handed over here may
            // be changed in place below when they are refunds.
            if (isAsync)
            {
                Task.Factory.StartNew(() =>
                {
                    TurnOrderGoods(tableOld, tableNew, oldSaleCode, posSale, posSaleDetail, posSaleGoodsSpecs, false);
                }, CancellationToken.None, TaskCreationOptions.LongRunning, TaskScheduler.Default).LogExceptions();
            }
            else
            {
                lock (ReadAllOpt._printLock)
                {
                    //  加⼊线程锁
                    InitPrint();
                    string headstr = "转菜单";
                    PosConfigUtil.ChudaPrintS chuDaConfig = CurrUserLogin.CurrReadAllOpt.PosConfig.ChudaPrint;

                    string lineText = string.Empty;
                    // Header widths are the same as in TurnGoods. This method does not check the
                    // print kind before centering.
                    if (chuDaConfig.HeadFontSize == 1)
                    {
                        lineText = PosPub.StrByCenterFormat(headstr, _lineNum - 15);
                    }
                    else if (chuDaConfig.HeadFontSize == 2)
                    {
                        lineText = PosPub.StrByCenterFormat(headstr, _lineNum - 18);
                    }
                    else if (chuDaConfig.HeadFontSize == 3)
                    {
                        lineText = PosPub.StrByCenterFormat(headstr, _lineNum - 20);
                    }
                    // With a HeadFontSize other than 1, 2 or 3, lineText is still empty here, and
                    // an empty header row is printed.
                    PrintStr(lineText, true, chuDaConfig.HeadFontSize, "Regular");

                    lineText = "原桌台:" + tableOld;
                    PrintStr(lineText, true, 1, "Regular");

                    lineText = "转桌台:" + tableNew;
                    PrintStr(lineText, true, 1, "Regular");

                    lineText = "人数：" + posSale.tableamount;
                    PrintStr(lineText, false, 1, "Regular");

                    // The column caption exists only for 30x40 and 80mm paper. On other sizes,
                    // lineText still holds the people-count line and that line is printed a second
                    // time.
                    if (_paperType == PaperType.X30x40)
                    {
                        lineText = "菜品                   数量";
                    }
                    else if (_paperType == PaperType.X80)
                    {
                        lineText = "菜品                             数量";
                    }
                    PrintStr(lineText, false, 1, "Regular");
                    PrintDivideLine();

                    string goodsDetailMsg = "";
                    int numIndex = 1;
                    foreach (var item in posSaleDetail)
                    {
                        // Package child rows, meaning a positive parentpackagid with a non-null
                        // name, are skipped unless IsShowPackDetail is on. Skipped rows do not use
                        // up a number.
                        if (item.parentpackagid != null && item.parentpackagid > 0 && item.datailname != null && !CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsShowPackDetail)
                        {
                            continue;
                        }

                        goodsDetailMsg = item.datailname;

                        // A row counts as a refund when its isrefund converts to true or the
                        // session step is the return step ("退货"). Order printing leaves such rows
                        // unmarked.
                        if (Convert.ToBoolean(item.isrefund) || CurrUserLogin.MstepCopy == "退货")
                        {
                            if (!this._isOrderPrint)
                            {
                                // The quantity is negated on the caller's PosSaleDetail object
                                // itself, so the sign change lasts after printing. If the same
                                // objects are printed again, the sign flips back.
                                item.quantity = -1 * item.quantity;
                                goodsDetailMsg = "(退)" + goodsDetailMsg;
                            }
                        }
                        // Prefixes are added in front one after another: refund, then gift, then
                        // package. A refunded gift inside a package therefore reads
                        // "(套)(赠)(退)name".
                        if (Convert.ToBoolean(item.isfreeofcharge))
                        {
                            goodsDetailMsg = "(赠)" + goodsDetailMsg;
                        }

                        // The package mark is added only if the name does not already contain it,
                        // so a name stored with the mark is not marked twice.
                        if (item.parentpackagid != null && item.parentpackagid > 0 && item.datailname != null)
                        {
                            goodsDetailMsg = (goodsDetailMsg.Contains("(套)") ? "" : "(套)") + goodsDetailMsg;
                        }

                        // Numbering starts at 1 and counts printed rows only. Example: the second
                        // printed row becomes "2.(赠)name".
                        goodsDetailMsg = string.Format("{0}.{1}", numIndex++, goodsDetailMsg);

                        int msgLen = 0;
                        int msgLineByte = 0;

                        // Each print kind sets msgLen, the width for the name column, and
                        // msgLineByte, which PrinDetail also receives. Kinds not listed, such as
                        // Winddrv, leave both at 0.
                        switch (_printKind)
                        {
                            case PrintKind.Local:
                            case PrintKind.BuiltInPrint:
                            case PrintKind.Preview:
                                int negativeLen = 0;
                                // The font choice comes from the bill-print settings, not the
                                // kitchen-print ones. Font 1 takes nothing off, font 2 takes 3,
                                // and font 3 takes 5 on 30x40 or 6 elsewhere. Other values take
                                // nothing off.
                                switch (CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.PrnFont)
                                {
                                    case 1:
                                        negativeLen = 0;
                                        break;
                                    case 2:
                                        negativeLen = 3;
                                        break;
                                    case 3:
                                        negativeLen = _paperType == PaperType.X30x40 ? 5 : 6;
                                        break;
                                }
                                if (_paperType == PaperType.X30x40)
                                {
                                    msgLineByte = 6;
                                    // Example: on 80mm paper with font 2, the name column is
                                    // _lineNum - 26 - 3 = _lineNum - 29 characters wide with
                                    // msgLineByte 8.
                                    msgLen = _lineNum - 23 - negativeLen;
                                }
                                else
                                {
                                    msgLineByte = 8;
                                    msgLen = _lineNum - 26 - negativeLen;
                                }
                                break;
                            // Serial-port printing uses a fixed offset of 9 and ignores the paper
                            // type and font.
                            case PrintKind.Com:
                                msgLineByte = 8;
                                msgLen = _lineNum - 9;
                                break;
                            // Web, USB-port and parallel-port printing use _lineNum - 24 on 30x40
                            // and _lineNum - 29 elsewhere, with msgLineByte 4.
                            case PrintKind.Web:
                            case PrintKind.UPort:
                            case PrintKind.ParallelPort:
                                msgLineByte = 4;
                                msgLen = _lineNum - (_paperType == PaperType.X30x40 ? 24 : 29);
                                break;
                        }
                        // The "0.###" format drops trailing zeros and keeps up to three decimals:
                        // 2.500 prints as "2.5", 3 as "3", and a negated refund quantity keeps its
                        // minus sign.
                        var detailAmoun = Convert.ToDecimal(item.quantity).ToString(@"0.###");
                        PrinDetail(chuDaConfig, goodsDetailMsg, detailAmoun, msgLen, msgLineByte);
                    }
                    PrintDivideLine();

                    lineText = "单号：" + posSale.salecode;
                    PrintStr(lineText, false, 1, "Regular");

                    lineText = "原单号：" + oldSaleCode;
                    PrintStr(lineText, false, 1, "Regular");

                    // The operator name comes from ServiceLocator.CurrentUser. The footer also
                    // prints the new and original sale codes and the current time.
                    lineText = "操作人：" + ServiceLocator.CurrentUser.UserName;
                    PrintStr(lineText, false, 1, "Regular");

                    lineText = "时间：" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    PrintStr(lineText, false, 1, "Regular");

                    PrintBottomBlank();
                    //结束打印
                    EndPrint();
                }
            }

        }


    }
}
