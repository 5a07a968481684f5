/*
 * Builds the header block of printed sales slips and emits each line through PrintStr, closing
 * with PrintDivideLine. The block holds a centered title, a serial or table line, cashier and
 * guide lines, time and bill-number lines, and the column header row. PrintBillTitle serves
 * checkout, list and pre-print slips, while PrintTakeFood is a shorter variant with no cashier or
 * guide lines. Both read the shared fields _printKind, _paperType, _lineNum and OrderToTableNo
 * plus the global options under CurrUserLogin, and both choose one layout for PaperType.Unknown
 * and another for any other paper type. GetPrintStr centers text in a width reduced according to a
 * head font size.
 */
using System;
using System.Linq;
using log4net;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.model.orderdb.table;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.PosTableView.PosTableModel;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosPrintUtil;
using System.Windows.Forms;
using belbebex.pos.context;
using belbebex.wpos.App.Components.PosPrintUtil.PosPrintClassApi;
using System.Data;
using belbebex.wpos.App.Components.PosBill.View;

namespace belbebex.wpos.App.Components.PosPrintUtil.PosPrintClassApi
{
    internal partial class PrintFormatController
    {
        /// <summary>
        /// sign chooses the slip: 1 is checkout (or take-away when that option is on), 2 is the
        /// list slip and 3 is the pre-print slip; any other value leaves the title empty. possale
        /// must be non-null, because its refund flag, sale code and table code are read later
        /// without a check. isReprint adds a reprint mark to the checkout title, a settlement-time
        /// line and a different time label.
        /// </summary>
        private void PrintBillTitle(int sign, PosSale possale, bool isReprint = false, string viptel = "", IsPrintandVipphon mIsPrintandVipphon = null, string title = "")
        {
            string resultContent = "";
            string titleStr = "";
            #region 根据打印类型设置标题
            if (sign == 1)
            {
                if (CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.IsPrintHead)
                {
                    // Take-away takes priority over the custom title, SaleType and the reprint
                    // mark. Business "1" gives "外卖单"; any other value gives "外送单".
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsTakeAway)
                    {
                        //餐饮和企礼 外卖单  商场和超市 外送单
                        titleStr = CurrUserLogin.Business == "1" ? "外卖单" : "外送单";
                    }
                    else
                    {
                        // A null or empty title falls back to the default checkout title.
                        if (string.IsNullOrEmpty(title))
                        {
                            titleStr = "结账单";
                        }
                        else
                        {
                            titleStr = title;
                        }

                        // Worked example: title empty, SaleType "A" and isReprint true give
                        // "结账单(A)-重打".
                        if (possale != null && !string.IsNullOrWhiteSpace(possale.SaleType))
                        {
                            titleStr = string.Format("{0}({1})", titleStr, possale.SaleType);
                        }

                        if (isReprint)
                        {
                            titleStr += "-重打";
                        }
                    }
                }
            }
            else if (sign == 2)
            {

                if (CurrUserLogin.CurrReadAllOpt.PosConfig.TakeFood.IsPrintHead)
                {
                    titleStr = "清单";
                }
            }
            else if (sign == 3)
            {
                if (CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.IsPrintHead)
                {
                    titleStr = "预打单";
                }
            }

            // This suffix is added whatever the sign or header switch, so a refund with headers
            // turned off still prints a title line that holds only "（退货）".
            if (possale.isrefund)
            {
                titleStr += "（退货）";
            }
            #endregion

            // These three checks run in sequence, and a later match overwrites an earlier one.
            // ParallelPort and UPort match both the first and the third, so they end up with width
            // (_lineNum - titleStr.Length) / 2; for example, 32 with a 3-character title gives 14.
            // A kind that matches none of them leaves resultContent empty.
            if (_printKind == PrintKind.Png || _printKind == PrintKind.Preview || _printKind == PrintKind.BuiltInPrint || _printKind == PrintKind.ParallelPort || _printKind == PrintKind.UPort)
            {
                //始终离左3个空格
                resultContent = PosPub.StrByCenterFormat(titleStr, _lineNum - 14);
            }
            if (_printKind == PrintKind.Com)
            {
                resultContent = PosPub.StrByCenterFormat(titleStr, _lineNum);
            }
            if (_printKind == PrintKind.Web || _printKind == PrintKind.ParallelPort || _printKind == PrintKind.UPort)
            {
                resultContent = PosPub.StrByCenterFormat(titleStr, (_lineNum - titleStr.Length) / 2);
            }
            // The title line is printed only when some title text was chosen above.
            if (!string.IsNullOrEmpty(titleStr))
            {
                PrintStr(resultContent, true, 1);
            }

            //结账单,外卖单重打
            string printPre = "";
            // printPre goes in front of the sale-code serial number only when IsPrintPrefix is
            // nonzero.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsPrintPrefix == 0)
            {
                printPre = "";
            }
            else
            {
                printPre = CurrUserLogin.CurrReadAllOpt.PosOptPrm.PrintPrefixNew;
            }
            #region 单号部分
            // The Unknown paper layout prints more lines than the layout for known paper types in
            // the else branch: the sale's own cashier, the settlement time on reprint, a split
            // long bill number and the original refund number.
            if (_paperType == PaperType.Unknown)
            {
                // flag only gates the serial/table line. It is cleared whenever that line falls
                // back to the sale-code serial and PrintOrderNum is not 2; table lines are always
                // printed.
                bool flag = true;
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
                {
                    // The table number a transferred order points to takes precedence over the
                    // sale's own table code.
                    if (!string.IsNullOrEmpty(this.OrderToTableNo))//转单后的桌台号不为空，打印新桌台单据
                    {
                        resultContent = "桌台:" + this.OrderToTableNo;
                    }
                    else
                    {
                        //判断是否有桌台号
                        if (string.IsNullOrEmpty(possale.tablecode))
                        {
                            // The serial is the last PrintNoDigit characters of salecode. For
                            // example, "A0001234" (length 8) with PrintNoDigit 3 gives
                            // Substring(5) = "234". PrintNoDigit must lie between 0 and the code
                            // length, or Substring throws ArgumentOutOfRangeException.
                            resultContent = "序号:" + printPre + possale.salecode.Substring(possale.salecode.Length - CurrUserLogin.CurrReadAllOpt.PosOptPrm.PrintNoDigit);
                            if (CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.PrintOrderNum != 2)
                            {
                                flag = false;
                            } //根据配置开关控制是否打印单号
                        }
                        else
                        {
                            resultContent = "桌台:" + possale.tablecode;
                        }
                    }

                }
                else
                {
                    string osmode = "";//"序号:"
                    // SerialMode picks the label for the line: 1 serial, 2 table, 3 pickup number;
                    // any other value prints the value with no label.
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SerialMode == 1)
                    {
                        osmode = "序号:";
                    }
                    else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SerialMode == 2)
                    {
                        osmode = "桌台:";
                    }
                    else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SerialMode == 3)
                    {
                        osmode = "取餐号:";
                    }

                    //判断是否有桌台号
                    if (!string.IsNullOrEmpty(possale.tablecode))
                    {
                        // The first table whose Code matches is used. Its display name is shown
                        // only when it was found and salemode is nonzero, and a null Name falls
                        // back to the code.
                        var tableList = CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList.FindAll(p => p.Code == possale.tablecode).FirstOrDefault();
                        if (tableList != null && possale.salemode != 0)
                        {
                            resultContent = osmode + (tableList.Name ?? possale.tablecode);
                        }
                        else
                        {
                            resultContent = osmode + possale.tablecode;
                        }
                    }
                    else
                    {
                        // When a desk number is required and one was entered, the line keeps
                        // printing because flag stays true. Otherwise it falls back to the
                        // sale-code serial, which is gated by PrintOrderNum.
                        if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsNeedDeskNum != 0)
                        {
                            //需要输入桌台且桌台不为空
                            if (!string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.DeskNo))
                            {
                                resultContent = osmode + possale.tablecode;
                            }
                            else
                            {
                                resultContent = osmode + printPre + possale.salecode.Substring(possale.salecode.Length - CurrUserLogin.CurrReadAllOpt.PosOptPrm.PrintNoDigit);
                                if (CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.PrintOrderNum != 2)
                                {
                                    flag = false;
                                }//根据配置开关控制是否打印单号
                            }
                        }
                        else
                        {
                            resultContent = osmode + printPre + possale.salecode.Substring(possale.salecode.Length - CurrUserLogin.CurrReadAllOpt.PosOptPrm.PrintNoDigit);
                            if (CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.PrintOrderNum != 2)
                            {
                                flag = false;
                            } //根据配置开关控制是否打印单号
                        }
                    }
                }

                //判空 是否打印桌台
                if (flag)
                {
                    PrintStr(resultContent, true, 1);
                } //根据配置开关控制是否打印单号
                // The log records the computed line even when flag suppressed printing it.
                _log.Info("【预打】当前打印桌台信息是：" + resultContent);

                string cashName = string.Empty;
                // The name comes from the non-deleted employee whose id matches the sale's
                // cashier. When no such employee exists, it falls back to the logged-in user's
                // name.
                var im = CurrUserLogin.CurrReadAllOpt.PosEmployeeList.FindAll(x => (x.id == possale.cashier && x.isdeleted == false)).FirstOrDefault();
                if (im != null)
                {
                    cashName = im.name;
                }
                else
                {
                    cashName = CurrUserLogin.CurrentUserRight.CashierName;
                }
                //打印收银员
                resultContent = PosPub.StrByLeftFormat("POS号:" + CurrUserLogin.PosCode, 12) + PosPub.StrByRightFormat("收款员:" + cashName, (_lineNum + 1) / 2, " ");
                PrintStr(resultContent, false, 1);

                // A guide line appears only when PrintGuide is 2, the sale has a positive guideId
                // and that id exists in GuideList.
                if (CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.PrintGuide == 2)
                {
                    if (possale.guideId > 0)
                    {
                        PosEmployee guide = CurrUserLogin.CurrReadAllOpt.GuideList.Where(g => g.id == possale.guideId).FirstOrDefault();
                        if (guide != null)
                        {
                            // "all" joins code and name with no separator, "code" prints the code
                            // only, and any other setting prints the name.
                            if (ServiceLocator.CustomSettings.CashierSetting.PrintGuideMsg == "all")
                            {
                                resultContent = "导购员:" + guide.code + guide.name;
                            }
                            else if (ServiceLocator.CustomSettings.CashierSetting.PrintGuideMsg == "code")
                            {
                                resultContent = "导购员:" + guide.code;
                            }
                            else
                            {
                                resultContent = "导购员:" + guide.name;
                            }

                            PrintStr(resultContent, false, 1);
                        }
                    }
                }
                //重打结算时间
                if (isReprint && possale.payat != null)
                {
                    resultContent = "结算时间:" + ((DateTime)possale.payat).ToString("yyyy-MM-dd HH:mm:ss");
                    PrintStr(resultContent, false, 1);
                }

                // The current time is always printed; on reprint it carries the reprint label
                // instead.
                resultContent = string.Format("{0}{1}", isReprint ? "重打时间:" : "时间:", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                PrintStr(resultContent, false, 1);

                //打印账单号
                if ((sign == 1 && CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.IsPrintCode) || (sign == 2 && CurrUserLogin.CurrReadAllOpt.PosConfig.TakeFood.IsPrintCode))
                {
                    // Codes longer than 19 characters are split across two lines. For example, a
                    // 22-character code prints its first 18 characters after the label, then the
                    // last 4 on their own line.
                    if (possale.salecode.Length > 19)
                    {
                        resultContent = "账单号:" + possale.salecode.Substring(0, possale.salecode.Length - 4);
                        PrintStr(resultContent, false, 1);

                        resultContent = possale.salecode.Substring(possale.salecode.Length - 4, 4);
                        PrintStr(resultContent, false, 1);
                    }
                    else
                    {
                        resultContent = "单号:" + possale.salecode;
                        PrintStr(resultContent, false, 1);
                    }
                    //有原单号时展示
                    if (!string.IsNullOrEmpty(possale.OriginalRefundNumber))
                    {
                        resultContent = "原单号:" + possale.OriginalRefundNumber;
                        PrintStr(resultContent, false, 1);
                    }
                }

                //根据是否显示原价显示表头
                if (sign == 1 && !(CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.IsPrintSubtotal))
                    resultContent = "名称      数量        单价";
                else
                    resultContent = "名称   数量      单价      小计";

                PrintStr(resultContent, false, 1);
            }
            else
            {
                // lineWidth only sets the padding of the serial line. It is 25 for these kinds,
                // giving (25 - 1) / 2 = 12 columns.
                int lineWidth = _lineNum;
                if (_printKind == PrintKind.Png || _printKind == PrintKind.Web || _printKind == PrintKind.ParallelPort || _printKind == PrintKind.UPort)
                {
                    lineWidth = 25;
                }

                bool flag = true;
                // Unlike the Unknown layout, this path ignores OrderToTableNo and uses the sale's
                // own table code.
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
                {
                    //判断是否有桌台号
                    if (string.IsNullOrEmpty(possale.tablecode))
                    {
                        resultContent = "序号:" + printPre + possale.salecode.Substring(possale.salecode.Length - CurrUserLogin.CurrReadAllOpt.PosOptPrm.PrintNoDigit);
                        if (CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.PrintOrderNum != 2)
                        {
                            flag = false;
                        } //根据配置开关控制是否打印单号
                    }
                    else
                    {
                        resultContent = "桌台:" + possale.tablecode;
                    }
                }
                else
                {
                    string osmode = "";//"序号:"
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SerialMode == 1)
                    {
                        osmode = "序号:";
                    }
                    else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SerialMode == 2)
                    {
                        osmode = "桌台:";
                    }
                    else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SerialMode == 3)
                    {
                        osmode = "取餐号:";
                    }

                    //判断是否有桌台号
                    if (!string.IsNullOrEmpty(possale.tablecode))
                    {
                        // The table code is printed as is, with no lookup of the table's display
                        // name.
                        resultContent = osmode + possale.tablecode;
                    }
                    else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsNeedDeskNum != 0 && !string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.DeskNo))
                    {
                        //需要输入桌台且桌台不为空
                        resultContent = osmode + possale.tablecode;
                    }
                    else
                    {
                        // The sale-code serial is padded to half the line width, and flag is gated
                        // by PrintOrderNum as in the Unknown layout.
                        resultContent = PosPub.StrByLeftFormat(osmode + printPre + possale.salecode.Substring(possale.salecode.Length - CurrUserLogin.CurrReadAllOpt.PosOptPrm.PrintNoDigit), (lineWidth - 1) / 2);
                        if (CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.PrintOrderNum != 2)
                        {
                            flag = false;
                        } //根据配置开关控制是否打印单号
                    }
                }

                if (flag)
                {
                    PrintStr(resultContent, true, 1);
                }

                //显示店员姓名
                resultContent = "收款员:" + CurrUserLogin.CurrentUserRight.CashierName;
                PrintStr(resultContent, false, 1);

                if (CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.PrintGuide == 2)
                {
                    if (possale.guideId > 0)
                    {
                        PosEmployee guide = CurrUserLogin.CurrReadAllOpt.GuideList.Where(g => g.id == possale.guideId).FirstOrDefault();
                        if (guide != null)
                        {
                            if (ServiceLocator.CustomSettings.CashierSetting.PrintGuideMsg == "all")
                            {
                                resultContent = "导购员:" + guide.code + guide.name;
                            }
                            else if (ServiceLocator.CustomSettings.CashierSetting.PrintGuideMsg == "code")
                            {
                                resultContent = "导购员:" + guide.code;
                            }
                            else
                            {
                                resultContent = "导购员:" + guide.name;
                            }

                            PrintStr(resultContent, false, 1);
                        }
                    }
                }

                // Time is left-padded to _lineNum - 15 columns and POS code right-aligned in 12;
                // for example, _lineNum 48 gives 33 + 12.
                resultContent = PosPub.StrByLeftFormat("时间:" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), _lineNum - 15) +
                                PosPub.StrByRightFormat("POS号:" + CurrUserLogin.PosCode, 12, " ");
                PrintStr(resultContent, false, 1);

                //打印账单号
                if ((sign == 1 && CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.IsPrintCode) || (sign == 2 && CurrUserLogin.CurrReadAllOpt.PosConfig.TakeFood.IsPrintCode))
                {
                    // Here the full code goes on one line, with no split and no original refund
                    // number.
                    resultContent = "账单号:" + possale.salecode;
                    PrintStr(resultContent, false, 1);
                }

                //根据是否显示原价显示表头
                if (sign == 1 && !(CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.IsPrintSubtotal))
                    resultContent = "名称         数量        原价      折后价";
                else
                    resultContent = "名称      数量     原价   折后价     小计";
                // Later assignments override earlier ones: the pre-print header with launch-table
                // on, then any nonzero PrnFont. The comparison is exact, so a pre-print whose
                // title gained the refund suffix, or that has no title because headers are off,
                // keeps the earlier header.
                if (titleStr == "预打单")
                {
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
                    {
                        resultContent = "名称           数量        单价        总额";
                    }
                }
                if (CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.PrnFont != 0)
                {
                    resultContent = "名称           数量        单价        总额";
                }

                PrintStr(resultContent, false, 1);
            }

            // The divider closes the header in both layouts.
            PrintDivideLine();
            #endregion
        }

        /// <summary>
        /// Works like PrintBillTitle for take-food slips, with these differences: no take-away
        /// title and no reprint handling; a non-empty tit adds the refund suffix only on list slips
        /// (its text is never printed); and the title font size comes from ChudaPrint.HeadFontSize.
        /// The serial/table line is always printed, but list slips with Business "5" print it empty
        /// instead of a sale-code serial. possale must be non-null for the same reasons as in
        /// PrintBillTitle.
        /// </summary>
        private void PrintTakeFood(int sign, PosSale possale, string tit = "")
        {
            string resultContent = "";
            string titleStr = "";
            #region 根据打印类型设置标题
            if (sign == 1)
            {
                if (CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.IsPrintHead)
                {
                    titleStr = "结账单";
                    // Worked example: SaleType "A" gives "结账单(A)"; the list slip follows the same
                    // pattern with "清单".
                    if (possale != null && !string.IsNullOrWhiteSpace(possale.SaleType))
                    {
                        titleStr = string.Format("{0}({1})", titleStr, possale.SaleType);
                    }
                }
            }
            else if (sign == 2)
            {
                if (CurrUserLogin.CurrReadAllOpt.PosConfig.TakeFood.IsPrintHead)
                {
                    titleStr = "清单";
                    if (possale != null && !string.IsNullOrWhiteSpace(possale.SaleType))
                    {
                        titleStr = string.Format("{0}({1})", titleStr, possale.SaleType);
                    }

                    // Only the emptiness of tit matters, and it is checked only for sign 2 with
                    // headers on.
                    if (!string.IsNullOrEmpty(tit))
                    {
                        titleStr += "（退货）";
                    }
                }
            }
            else if (sign == 3)
            {
                if (CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.IsPrintHead)
                {
                    titleStr = "预打单";
                }
            }
            #endregion

            // As in PrintBillTitle, the later checks overwrite earlier ones. ParallelPort and
            // UPort end at _lineNum - 23 here; for example, 48 gives 25.
            if (_printKind == PrintKind.Png || _printKind == PrintKind.Preview || _printKind == PrintKind.BuiltInPrint || _printKind == PrintKind.ParallelPort || _printKind == PrintKind.UPort)
            {
                //始终离左3个空格
                resultContent = PosPub.StrByCenterFormat(titleStr, _lineNum - 14);  //图片打印宽度为来参考
            }
            if (_printKind == PrintKind.Com)
            {
                resultContent = PosPub.StrByCenterFormat(titleStr, _lineNum);
            }
            if (_printKind == PrintKind.Web || _printKind == PrintKind.ParallelPort || _printKind == PrintKind.UPort)
            {
                resultContent = PosPub.StrByCenterFormat(titleStr, _lineNum - 23);
            }
            if (!string.IsNullOrEmpty(titleStr))
            {
                // The title is printed at the size from ChudaPrint.HeadFontSize rather than the
                // fixed 1 used in PrintBillTitle.
                PrintStr(resultContent, true, CurrUserLogin.CurrReadAllOpt.PosConfig.ChudaPrint.HeadFontSize);
            }

            //结账单,外卖单重打
            string printPre = "";
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsPrintPrefix == 0)
            {
                printPre = "";
            }
            else
            {
                printPre = CurrUserLogin.CurrReadAllOpt.PosOptPrm.PrintPrefixNew;
            }

            #region 单号部分
            if (_paperType == PaperType.Unknown)
            {
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
                {
                    if (!string.IsNullOrEmpty(this.OrderToTableNo))//转单后的桌台号不为空，打印新桌台单据
                    {
                        resultContent = "桌台:" + this.OrderToTableNo;
                    }
                    else
                    {
                        //判断是否有桌台号
                        if (string.IsNullOrEmpty(possale.tablecode))
                        {
                            // A list slip with Business "5" suppresses the sale-code serial. The
                            // empty string is still passed to PrintStr below.
                            if (sign == 2 && CurrUserLogin.Business == "5")
                            {
                                resultContent = "";
                            }
                            else
                            {
                                resultContent = "序号:" + printPre + possale.salecode.Substring(possale.salecode.Length - CurrUserLogin.CurrReadAllOpt.PosOptPrm.PrintNoDigit);
                            }
                        }
                        else
                        {
                            resultContent = "桌台:" + possale.tablecode;
                        }
                    }

                }
                else
                {
                    string osmode = "";//"序号:"
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SerialMode == 1)
                    {
                        osmode = "序号:";
                    }
                    else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SerialMode == 2)
                    {
                        osmode = "桌台:";
                    }
                    else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SerialMode == 3)
                    {
                        osmode = "取餐号:";
                    }

                    //判断是否有桌台号
                    if (!string.IsNullOrEmpty(possale.tablecode))
                    {
                        // When the table is found and salemode is nonzero, the line is always
                        // labeled "桌台:" whatever SerialMode is. Otherwise the SerialMode label is
                        // overwritten in, followed by the raw code.
                        resultContent = "桌台:";
                        var tableList = CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList.FindAll(p => p.Code == possale.tablecode).FirstOrDefault();
                        if (tableList != null && possale.salemode != 0)
                        {
                            resultContent += tableList.Name ?? possale.tablecode;
                        }
                        else
                        {
                            resultContent = osmode + possale.tablecode;
                        }
                    }
                    else
                    {
                        if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsNeedDeskNum != 0)
                        {
                            //需要输入桌台且桌台不为空
                            if (!string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.DeskNo))
                            {
                                resultContent = osmode + possale.tablecode;
                            }
                            else
                            {
                                if (sign == 2 && CurrUserLogin.Business == "5")
                                {
                                    resultContent = "";
                                }
                                else
                                {
                                    resultContent = osmode + printPre + possale.salecode.Substring(possale.salecode.Length - CurrUserLogin.CurrReadAllOpt.PosOptPrm.PrintNoDigit);
                                }

                            }
                        }
                        else
                        {
                            if (sign == 2 && CurrUserLogin.Business == "5")
                            {
                                resultContent = "";
                            }
                            else
                            {
                                resultContent = osmode + printPre + possale.salecode.Substring(possale.salecode.Length - CurrUserLogin.CurrReadAllOpt.PosOptPrm.PrintNoDigit);
                            }

                        }
                    }
                }

                // Printed with no flag gate, so every branch above, including the empty ones,
                // reaches PrintStr.
                PrintStr(resultContent, true, 1);
                _log.Info("【预打】当前打印桌台信息是：" + resultContent);

                #region 打印账单号
                // This is the same bill-number logic as in PrintBillTitle: codes over 19
                // characters are split so their last 4 characters go on a second line, and the
                // original refund number follows when present.
                if ((sign == 1 && CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.IsPrintCode) || (sign == 2 && CurrUserLogin.CurrReadAllOpt.PosConfig.TakeFood.IsPrintCode))
                {
                    if (possale.salecode.Length > 19)
                    {
                        resultContent = "账单号:" + possale.salecode.Substring(0, possale.salecode.Length - 4);
                        PrintStr(resultContent, false, 1);

                        resultContent = possale.salecode.Substring(possale.salecode.Length - 4, 4);
                        PrintStr(resultContent, false, 1);

                    }
                    else
                    {
                        resultContent = "单号:" + possale.salecode;
                        PrintStr(resultContent, false, 1);
                    }
                    //有原单号时展示
                    if (!string.IsNullOrEmpty(possale.OriginalRefundNumber))
                    {
                        resultContent = "原单号:" + possale.OriginalRefundNumber;
                        PrintStr(resultContent, false, 1);
                    }
                }
                #endregion

                // This layout shows only the print time: no cashier, guide, POS code or settlement
                // time.
                resultContent = "打印时间:" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                PrintStr(resultContent, false, 1);

                resultContent = "名称                   数量";

                PrintStr(resultContent, false, 1);
            }
            else
            {
                // lineWidth is used only to pad the serial to (lineWidth - 1) / 2 columns, which
                // is 12 for the four fixed-width kinds.
                int lineWidth = _lineNum;
                if (_printKind == PrintKind.Png || _printKind == PrintKind.Web || _printKind == PrintKind.ParallelPort || _printKind == PrintKind.UPort)
                {
                    lineWidth = 25;
                }

                // Unlike PrintBillTitle's known-paper path, this one does honor OrderToTableNo
                // when launch-table is on.
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
                {
                    if (!string.IsNullOrEmpty(this.OrderToTableNo))//转单后的桌台号不为空，打印新桌台单据
                    {
                        resultContent = "桌台:" + this.OrderToTableNo;
                    }
                    else
                    {
                        //判断是否有桌台号
                        if (string.IsNullOrEmpty(possale.tablecode))
                        {
                            if (sign == 2 && CurrUserLogin.Business == "5")
                            {
                                resultContent = "";
                            }
                            else
                            {
                                resultContent = "序号:" + printPre + possale.salecode.Substring(possale.salecode.Length - CurrUserLogin.CurrReadAllOpt.PosOptPrm.PrintNoDigit);
                            }
                        }
                        else
                        {
                            resultContent = "桌台:" + possale.tablecode;
                        }
                    }

                }
                else
                {
                    string osmode = "";//"序号:"
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SerialMode == 1)
                    {
                        osmode = "序号:";
                    }
                    else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SerialMode == 2)
                    {
                        osmode = "桌台:";
                    }
                    else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SerialMode == 3)
                    {
                        osmode = "取餐号:";
                    }

                    //判断是否有桌台号
                    if (!string.IsNullOrEmpty(possale.tablecode))
                    {
                        resultContent = osmode + possale.tablecode;

                    }
                    else
                    {
                        if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsNeedDeskNum != 0)
                        {
                            //需要输入桌台且桌台不为空
                            if (!string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.DeskNo))
                            {
                                resultContent = osmode + possale.tablecode;
                            }
                            else
                            {
                                if (sign == 2 && CurrUserLogin.Business == "5")
                                {
                                    resultContent = "";
                                }
                                else
                                {
                                    // The serial is left-padded to half the line width so it lines
                                    // up with the other columns.
                                    resultContent = PosPub.StrByLeftFormat(osmode + printPre + possale.salecode.Substring(possale.salecode.Length - CurrUserLogin.CurrReadAllOpt.PosOptPrm.PrintNoDigit), (lineWidth - 1) / 2);
                                }

                            }
                        }
                        else
                        {
                            if (sign == 2 && CurrUserLogin.Business == "5")
                            {
                                resultContent = "";
                            }
                            else
                            {
                                resultContent = PosPub.StrByLeftFormat(osmode + printPre + possale.salecode.Substring(possale.salecode.Length - CurrUserLogin.CurrReadAllOpt.PosOptPrm.PrintNoDigit), (lineWidth - 1) / 2);
                            }

                        }
                    }
                }

                PrintStr(resultContent, true, 1);

                #region 打印账单号
                if ((sign == 1 && CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.IsPrintCode) || (sign == 2 && CurrUserLogin.CurrReadAllOpt.PosConfig.TakeFood.IsPrintCode))
                {
                    resultContent = "账单号:" + possale.salecode;
                    PrintStr(resultContent, false, 1);
                }
                #endregion

                // Print time is padded to _lineNum - 15 columns, followed by the POS code
                // right-aligned in 12.
                resultContent = PosPub.StrByLeftFormat("打印时间:" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), _lineNum - 15) +
                                    PosPub.StrByRightFormat("POS号:" + CurrUserLogin.PosCode, 12, " ");
                PrintStr(resultContent, false, 1);

                // X80 paper gets a wider gap between the name and quantity columns.
                if (_paperType == PaperType.Unknown)
                {
                    resultContent = "名称                   数量";
                }
                else if (_paperType == PaperType.X80)
                {
                    resultContent = "名称                             数量";
                }

                PrintStr(resultContent, false, 1);
            }

            PrintDivideLine();
            #endregion
        }

        /// <summary>
        /// Centers content in a width reduced by the head font size: 1, 2 and 3 subtract 15, 18 and
        /// 20 from lineNum, and any other size uses the full lineNum. For example, lineNum 48 with
        /// size 2 gives 30.
        /// </summary>
        private string GetPrintStr(string content, int headFontSize, int lineNum)
        {
            int mscount = 0;
            switch (headFontSize)
            {
                case 1:
                    mscount = lineNum - 15;
                    break;
                case 2:
                    mscount = lineNum - 18;
                    break;
                case 3:
                    mscount = lineNum - 20;
                    break;
                default:
                    mscount = lineNum;
                    break;
            }
            return PosPub.StrByCenterFormat(content, mscount);
        }
    }
}
