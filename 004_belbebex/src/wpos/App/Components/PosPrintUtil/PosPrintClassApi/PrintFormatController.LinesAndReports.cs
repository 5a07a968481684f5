/*
 * Lays out receipt lines, divider and blank lines, label jobs and several report slips for the
 * controller's configured print kind and paper width. Report methods share one pattern: when
 * isAsync is true they restart themselves with isAsync false on a long-running task; otherwise
 * they take ReadAllOpt._printLock, call InitPrint, write the header, rows and dividers, and finish
 * with PrintBottomBlank and EndPrint. Output goes to whichever device object matches _printKind.
 * The overloads that take a List<TransferPrintRecord> also append a marker record for each line.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Management;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using log4net;
using belbebex.core;
using belbebex.core.db;
using belbebex.core.diagnostics;
using belbebex.core.utils;
using belbebex.pos.model.cashierdb;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.PosConfig;
using belbebex.wpos.App.Components.PosConfig.PosConfigUtil;
using belbebex.wpos.App.Components.PosPrintUtil.PosPrintClassApi.Models;
using belbebex.wpos.App.Components.PosPrintUtil.PosPrintModel;
using belbebex.wpos.App.Components.PosReport.ReportModel;
using belbebex.wpos.App.Components.PosStock.Model;
using belbebex.wpos.App.Components.PosTrade;
using BarcodeLib;

namespace belbebex.wpos.App.Components.PosPrintUtil.PosPrintClassApi
{
    partial class PrintFormatController
    {
        /// <summary>
        /// Wraps DetailName over as many lines as its Encoding.Default byte length needs, at
        /// NameLen + CountNLen bytes per line, and places strCountN on the last line. Example:
        /// NameLen 10 and CountNLen 6 give All_Len 16. A 20-byte name gives iHh = ceil(20/16) = 2
        /// lines. An empty name gives zero lines, so the count is not printed either. An All_Len of
        /// 0 makes the decimal division throw.
        /// </summary>
        private void PrinDetail(BillPrintS KsPrint, string DetailName, string strCountN, int NameLen, int CountNLen)
        {

            // Working copy: each pass removes the characters it printed, so the next pass starts
            // where the last one ended.
            string DetailNameB = DetailName;
            // Byte length, not character count, drives the line count, so double-byte characters
            // take two columns.
            int LenN = Encoding.Default.GetBytes(DetailName).Length;

            //模8的时候+2 --PrePrintDetail方法有相应判断
            if (LenN == 14) LenN = 16;

            // 详细项名称长度 + 内容长度(根据格式长度语句)
            int All_Len = NameLen + CountNLen;
            // 对名称出现的整行数计数
            int iHh = Convert.ToInt32(Math.Ceiling(Convert.ToDecimal(LenN) / Convert.ToDecimal(All_Len)));


            // Temp_Str holds the current line segment and Temp_NewStr the formatted count;
            // LeftCount is the number of free bytes left on the last line.
            string Temp_Str = "";
            string Temp_NewStr = "";
            int LeftCount = 0;

            for (int jj = 0; jj < iHh; jj++)
            {
                // CutString gives the number of leading characters of the remaining name to take
                // for this line at All_Len bytes; that prefix is printed and removed.
                int iForwardStringLen = CutString(DetailNameB, All_Len);
                Temp_Str = DetailNameB.Substring(0, iForwardStringLen);
                DetailNameB = DetailNameB.Remove(0, iForwardStringLen);

                // Only the last segment can share its line with the count.
                if (jj == iHh - 1)
                {

                    // Example: a 4-byte final segment on a 16-byte line leaves LeftCount 12.
                    LeftCount = All_Len - Encoding.Default.GetBytes(Temp_Str).Length;

                    // The count fits beside the segment only when the free bytes exceed its byte
                    // length. A 1-byte "3" with LeftCount 12 is right-formatted into 11 columns
                    // and appended to the segment.
                    if (LeftCount > Encoding.Default.GetBytes(strCountN).Length)
                    {
                        if (LeftCount == Encoding.Default.GetByteCount(strCountN))
                        {
                            Temp_NewStr = PosPub.StrByRightFormat(strCountN, LeftCount, " ");
                        }
                        else
                        {
                            Temp_NewStr = PosPub.StrByRightFormat(strCountN, LeftCount - 1, " ");
                        }

                        Temp_Str += Temp_NewStr;

                        // Every PrintStr call here passes false as the second argument for the Web
                        // kind and true for every other kind.
                        if (PrintKind.Web == _printKind)
                        {//有浏览器的，走WebPos   
                            PrintStr(Temp_Str, false, KsPrint.PrnFont);
                        }
                        else
                        {
                            PrintStr(Temp_Str, true, KsPrint.PrnFont);
                        }

                    }
                    else
                    {
                        // No room on the segment's line, so the segment prints alone and the count
                        // follows on its own line, right-formatted across the full All_Len width.
                        Temp_NewStr = PosPub.StrByRightFormat(strCountN, All_Len, " ");

                        if (PrintKind.Web == _printKind)
                        {//有浏览器的，走WebPos                          
                            PrintStr(Temp_Str, false, KsPrint.PrnFont);
                        }
                        else
                        {
                            PrintStr(Temp_Str, true, KsPrint.PrnFont);
                        }

                        if (PrintKind.Web == _printKind)
                        {//有浏览器的，走WebPos  
                            PrintStr(Temp_NewStr, false, KsPrint.PrnFont);
                        }
                        else
                        {
                            PrintStr(Temp_NewStr, true, KsPrint.PrnFont);
                        }

                    }
                }
                else
                {
                    // Lines before the last carry only a slice of the name.
                    if (PrintKind.Web == _printKind)
                    {//有浏览器的，走WebPos   
                        PrintStr(Temp_Str, false, KsPrint.PrnFont);
                    }
                    else
                    {
                        PrintStr(Temp_Str, true, KsPrint.PrnFont);
                    }
                }
            }
        }

        /// <summary>
        /// Prints bc only when isPrint is true, but always appends a record holding bc. Passing
        /// false fills the record list without sending anything to the printer.
        /// </summary>
        private void PrintStr(string bc, List<TransferPrintRecord> teRecords, bool isPrint = true)
        {
            if (isPrint) PrintStr(bc);
            TransferPrintRecord te = new TransferPrintRecord();
            te.content = bc;
            teRecords.Add(te);
        }

        /// <summary>
        /// 输出分割线
        /// </summary>
        /// <param name="teRecords"></param>
        private void PrintDivideLine(List<TransferPrintRecord> teRecords, bool isPrint = true)
        {
            // The divider is recorded as the marker "nnn" rather than as the dash text that gets
            // printed.
            if (isPrint) PrintDivideLine();
            TransferPrintRecord te = new TransferPrintRecord();
            te.content = "nnn";
            teRecords.Add(te);
        }

        private void PrintBlankLine(List<TransferPrintRecord> teRecords, bool isPrint = true)
        {
            // A blank line is recorded as the marker "rrr".
            if (isPrint) PrintBlankLine();
            TransferPrintRecord te = new TransferPrintRecord();
            te.content = "rrr";
            teRecords.Add(te);

        }
        private void PrintDivideLineshixian(List<TransferPrintRecord> teRecords, bool isPrint = true)
        {
            // Records the same "nnn" marker as the solid divider, so the record list does not tell
            // the two divider styles apart.
            if (isPrint) PrintDivideLineshixian();
            TransferPrintRecord te = new TransferPrintRecord();
            te.content = "nnn";
            teRecords.Add(te);
        }

        /// <summary>
        /// Prints a spaced dash line. Local, Preview, Com and Web choose the shorter string for P58
        /// and the longer one otherwise. BuiltInPrint always uses the short string. UPort and
        /// ParallelPort are not handled, so nothing prints for them.
        /// </summary>
        private void PrintDivideLineshixian()
        {
            if (PrintKind.Local == _printKind)
            {            //本地打印
                if (PaperType.P58 == _paperType)
                {                                     //58纸张，一行16个英文数字
                    PrintStr("- - - - - - - - - - - - - - - -", false); //需要48个字符才能打印完整，后面不打印回车
                }
                else
                {                                                               //80纸张，一行24个英文数字
                    PrintStr("- - - - - - - - - - - - - - - - - - - - - - -", false);   //需要48个字符才能打印完整，后面不打印回车
                }
            }
            if (PrintKind.Preview == _printKind)
            {                                    //打印预览
                if (PaperType.P58 == _paperType)
                {                                     //58纸张，一行16个英文数字
                    PrintStr("- - - - - - - - - - - - - - - -", false); //需要48个字符才能打印完整，后面不打印回车
                }
                else
                {                                                               //80纸张，一行24个英文数字
                    PrintStr("- - - - - - - - - - - - - - - - - - - - - - -", false);   //需要48个字符才能打印完整，后面不打印回车
                }
            }
            if (PrintKind.Com == _printKind)
            {
                if (PaperType.P58 == _paperType)
                {                                     //58纸张，一行16个英文数字
                    PrintStr("- - - - - - - - - - - - - - - -", false); //需要48个字符才能打印完整，后面不打印回车
                }
                else
                {                                                               //80纸张，一行24个英文数字
                    PrintStr("- - - - - - - - - - - - - - - - - - - - - - -", false);   //需要48个字符才能打印完整，后面不打印回车
                }
            }
            if (PrintKind.Web == _printKind)
            {
                if (PaperType.P58 == _paperType)
                {                                     //58纸张，一行16个英文数字
                    PrintStr("- - - - - - - - - - - - - - - -", false); //需要48个字符才能打印完整，后面不打印回车
                }
                else
                {                                                               //80纸张，一行24个英文数字
                    PrintStr("- - - - - - - - - - - - - - - - - - - - - - -", false);   //需要48个字符才能打印完整，后面不打印回车
                }
            }
            if (PrintKind.BuiltInPrint == _printKind)
            {
                PrintStr("- - - - - - - - - - - - - - - -", false);
            }
        }
        /// <summary>
        /// 输出分割线
        /// </summary>
        private void PrintDivideLine()
        {
            // Local and Preview write straight to their drivers through PrintLine, each with its
            // own dash lengths. Every other listed kind goes through PrintStr. The 80 mm strings
            // differ in length per branch, so a change for one device does not carry over to the
            // others.
            switch (_printKind)
            {
                case PrintKind.Local:             //本地打印
                    if (PaperType.P58 == _paperType)
                    {                                     //58纸张，一行16个英文数字
                        _posWinDriver.PrintLine("--------------------------------", 1);
                    }
                    else
                    {                                                               //80纸张，一行24个英文数字
                        _posWinDriver.PrintLine("-----------------------------------------------------", 1);
                    }
                    break;
                case PrintKind.Preview: //打印预览
                    if (PaperType.P58 == _paperType)
                    {                                     //58纸张，一行16个英文数字
                        _posPreviewPrint.PrintLine("--------------------------------", 1);
                    }
                    else
                    {                                                               //80纸张，一行24个英文数字
                        _posPreviewPrint.PrintLine("----------------------------------------------", 1);
                    }
                    break;
                case PrintKind.Com:
                case PrintKind.Web:
                case PrintKind.BuiltInPrint:
                case PrintKind.UPort:
                case PrintKind.ParallelPort:
                    if (PaperType.P58 == _paperType)
                    {                                     //58纸张，一行16个英文数字
                        PrintStr("--------------------------------");
                    }
                    else
                    {                                                               //80纸张，一行24个英文数字
                        PrintStr("------------------------------------------------");
                    }
                    break;
            }
        }

        /// <summary>
        /// 单行打印空白行
        /// </summary>
        private void PrintBlankLine()
        {
            // Each kind advances one row on its own device object. Only _PosBuiltInPrint is
            // null-checked; if it is null the call is skipped, while the others would throw if
            // their device object were unset.
            switch (_printKind)
            {
                case PrintKind.Local:
                    _posWinDriver.PrintLine(" ", 1);
                    break;
                case PrintKind.Preview:
                    _posPreviewPrint.PrintLine(" ", 1);
                    break;
                case PrintKind.Com:
                    _poscomprint.NewRow();
                    break;
                case PrintKind.Web:
                    _poswebprint.NewRow();
                    break;
                case PrintKind.BuiltInPrint:
                    _PosBuiltInPrint?.NewRow();
                    break;
                case PrintKind.ParallelPort:
                    _PosLPTPrint.NewLine(1);
                    break;
                case PrintKind.UPort:
                    _PosUsbPrint.NewRow();
                    break;
            }
        }

        /// <summary>
        /// Only Local printing gets this label spacing; every other kind does nothing.
        /// </summary>
        private void PrintLabelBlankLine()
        {
            if (PrintKind.Local == _printKind)
            { //本地打印
                _posWinDriver.PrintLine("", 4);
            }
        }

        /// <summary>
        /// Prints labels for rowInfos. A non-empty posPrintTagConfig from the caller replaces the
        /// configuration stored for posPrintPlan.localid; null or empty keeps the stored one. USB
        /// printers use TagUSBPrinter; others use TagDriverPrinter after
        /// labelPrintService.PrintKind is set to this controller's kind.
        /// </summary>
        public void TagPrint(PosPrintInfo posPrintInfo, PosPrintPlan posPrintPlan, List<RowInfo> rowInfos, List<PosPrintTagConfig> posPrintTagConfig = null, bool isAsync = true)
        {
            if (isAsync)
            {
                // The task re-enters this method with isAsync false, so the locked path below runs
                // on a long-running worker; its exceptions are passed to LogExceptions instead of
                // reaching the caller.
                Task.Factory.StartNew(() => TagPrint(posPrintInfo, posPrintPlan, rowInfos, posPrintTagConfig, false), CancellationToken.None, TaskCreationOptions.LongRunning, TaskScheduler.Default).LogExceptions();
                return;
            }
            // Holding the shared print lock keeps InitPrint and the job from interleaving with
            // other jobs that take the same lock.
            lock (ReadAllOpt._printLock)
            {
                InitPrint();

                //获取标签配置
                PosConfigBC posConfigBC = new PosConfigBC();
                List<PosPrintTagConfig> tagConfig = posConfigBC.CheckTagConfig(posPrintPlan.localid);
                if (posPrintTagConfig != null && posPrintTagConfig.Count > 0)
                {
                    tagConfig = posPrintTagConfig;
                }
                if (posPrintInfo.PrintType == (int)PrinterKind.USB)
                {
                    labelPrintService.TagUSBPrinter(posPrintInfo, posPrintPlan, rowInfos, tagConfig);
                }
                else
                {
                    labelPrintService.PrintKind = this._printKind;
                    labelPrintService.TagDriverPrinter(posPrintInfo, posPrintPlan, rowInfos, tagConfig);
                }
            }
        }

        /// <summary>
        /// Synchronous and without the print lock, unlike the other overload. Always uses the
        /// stored tag configuration and forces labelPrintService to Local before the driver print.
        /// </summary>
        public void TagPrint(PosPrintInfo posPrintInfo, PosPrintPlan posPrintPlan, List<LabelPrintModel> labelPrintModels)
        {

            //获取标签配置
            PosConfigBC posConfigBC = new PosConfigBC();
            List<PosPrintTagConfig> tagConfig = posConfigBC.CheckTagConfig(posPrintPlan.localid);
            labelPrintService.PrintKind = PrintKind.Local;
            labelPrintService.TagDriverPrinter(posPrintInfo, posPrintPlan, labelPrintModels, tagConfig);

        }

        /// <summary>
        /// 根据打印机名称查找打印机对应的驱动名称
        /// </summary>
        /// <param name="printerName"></param>
        /// <returns></returns>
        public string FindDriverName(string printerName)
        {
            string drivername = "";

            try
            {
                // WMI object paths need backslashes doubled and single quotes escaped to sit
                // inside the quoted DeviceId. A null name is treated as an empty one.
                string wmiName = (printerName ?? "").Replace("\\", "\\\\").Replace("'", "\\'");

                ManagementObject objMgmtObj = new ManagementObject("win32_printer.DeviceId='" + wmiName + "'");
                // Get loads the printer's properties and throws if no printer has that DeviceId;
                // the catch below turns that into an empty result.
                objMgmtObj.Get();
                // 输出打印机相关的设备属性
                PropertyDataCollection.PropertyDataEnumerator obj = objMgmtObj.Properties.GetEnumerator();
                // Scans every property. If DriverName is present its value wins; a null value
                // would throw inside ToString and also end in "".
                while (obj.MoveNext())
                {
                    if (obj.Current.Name.Equals("DriverName"))
                        drivername = obj.Current.Value.ToString();
                }
            }
            catch (Exception e)
            {
                // Any failure is logged and reported as an empty driver name, so callers cannot
                // tell a missing printer from a missing property.
                _log.Error("FindDriverName", e);
                drivername = "";
            }
            return drivername;
        }

        /// <summary>
        ///  畅销报表 打印
        /// </summary>
        public void BestSell(List<ChangXiao> mbestselling, DateTime start, DateTime end, bool isAsync = true)
        {
            // Best-selling report. The async branch re-queues this method with isAsync false, as
            // in TagPrint.
            if (isAsync)
            {
                Task.Factory.StartNew(() => BestSell(mbestselling, start, end, false), CancellationToken.None, TaskCreationOptions.LongRunning, TaskScheduler.Default).LogExceptions();
                return;
            }
            lock (ReadAllOpt._printLock)
            {
                InitPrint();

                string zhuJianName = "";

                // OnlyHeadPrint writes the shop header before the centred report title.
                OnlyHeadPrint(0, -1, null, 0, 0);
                zhuJianName = zhuJianName = PosPub.StrByCenterFormat(@"畅销报表", _lineNum);
                PrintStr(zhuJianName);

                if (!string.IsNullOrEmpty(start.ToString()) && !string.IsNullOrEmpty(end.ToString()))
                {
                    // The date takes a left field of 15 columns and the cashier name is
                    // right-aligned in _lineNum - 21 columns. Example: with _lineNum 32 the
                    // cashier field is 11 columns.
                    zhuJianName = PosPub.StrByLeftFormat(@"日期:" + DateTime.Now.ToString("yyyy.MM.dd"), 15) + PosPub.StrByRightFormat(@"收款员:" + CurrUserLogin.CurrentUserRight.CashierName, _lineNum - 21, " ");
                    PrintStr(zhuJianName);
                    zhuJianName = @"开始时间:" + start.ToString("yyyy.MM.dd HH:mm");
                    PrintStr(zhuJianName);
                    zhuJianName = @"截止时间:" + end.ToString("yyyy.MM.dd HH:mm");
                    PrintStr(zhuJianName);

                }
                zhuJianName = @"打印时间:" + DateTime.Now.ToString("yyyy.MM.dd HH:mm:ss");
                PrintStr(zhuJianName);

                PrintDivideLine();

                // 根据不同的纸张打印不同名称的头部
                if (PaperType.P58 == _paperType)
                {
                    // Column headings are spaced differently for 58 mm and wider paper to line up
                    // with the rows PrintDetail lays out.
                    zhuJianName = "商品名    售价  销量   实收额";
                }
                else
                {
                    zhuJianName = "商品名              售价  销量       实收额";
                }

                PrintStr(zhuJianName);

                PrintDivideLine();
                foreach (ChangXiao mchangxiao in mbestselling)
                {
                    // Each row passes name, quantity (mount), unit price and total to the
                    // PrintDetail overload; the other arguments are left at empty or zero.
                    PrintDetail(false, 0, "", "", mchangxiao.goodsname.ToString(), "", "", Convert.ToDecimal(mchangxiao.mount), mchangxiao.goodsprice, 0, mchangxiao.total);

                }
                PrintDivideLine();
                // Totals are summed over the whole list and right-aligned to the full line width;
                // an empty list prints 0 for both.
                zhuJianName = PosPub.StrByRightFormat("总销量：" + mbestselling.Sum(x => x.mount).ToString(), _lineNum);
                PrintStr(zhuJianName);
                zhuJianName = PosPub.StrByRightFormat("总实收：" + mbestselling.Sum(x => x.total).ToString(), _lineNum);
                PrintStr(zhuJianName);
                PrintOut();
            }

        }

        /// <summary>
        /// Prints a stock slip. printLine supplies caller-built header lines, and the three heading
        /// texts name the price, quantity and amount columns.
        /// </summary>
        public void PrintStockBill(List<ChangXiao> goodsDetails, List<string> printLine, string billName, string priceHeaderText, string quantityHeaderText, string amountHeaderText, bool isHidePrice = false, StockBillType billType = StockBillType.YH, bool isAsync = true)
        {
            if (isAsync)
            {
                Task.Factory.StartNew(() => PrintStockBill(goodsDetails, printLine, billName, priceHeaderText, quantityHeaderText, amountHeaderText, isHidePrice, billType, false), CancellationToken.None, TaskCreationOptions.LongRunning, TaskScheduler.Default).LogExceptions();
                return;
            }
            lock (ReadAllOpt._printLock)
            {
                InitPrint();

                string zhuJianName = "";

                OnlyHeadPrint(0, -1, null, 0, 0);
                zhuJianName = zhuJianName = PosPub.StrByCenterFormat(billName, _lineNum);
                PrintStr(zhuJianName);

                // Caller lines are printed unchanged, in list order, between the title and the
                // first divider.
                foreach (string l in printLine)
                {
                    PrintStr(l);
                }

                PrintDivideLine();

                // 根据不同的纸张打印不同名称的头部
                if (PaperType.P58 == _paperType)
                {
                    zhuJianName = "商品    " + priceHeaderText + "  " + quantityHeaderText + "   " + amountHeaderText;
                }
                else
                {
                    zhuJianName = "商品              " + priceHeaderText + "  " + quantityHeaderText + "       " + amountHeaderText;
                }

                PrintStr(zhuJianName);

                PrintDivideLine();
                foreach (ChangXiao mchangxiao in goodsDetails)
                {
                    // isHidePrice and billType are passed on to PrintDetail, which decides how
                    // each row is shown.
                    PrintDetail(false, 0, "", "", mchangxiao.goodsname.ToString(), "", "", Convert.ToDecimal(mchangxiao.mount), mchangxiao.goodsprice, 0, mchangxiao.total, 0, null, 0, null, null, isHidePrice, true, billType);
                }
                PrintDivideLine();
                // Ends the job with the same two calls PrintOut makes.
                PrintBottomBlank();
                EndPrint();
            }
        }

        /// <summary>
        /// Payment summary: prints one line per payment method with its total.
        /// </summary>
        public void PaymentPrint(List<ZhiFu> zhifus, DateTime start, DateTime end, bool isAsync = true)
        {
            if (isAsync)
            {
                Task.Factory.StartNew(() => PaymentPrint(zhifus, start, end, false), CancellationToken.None, TaskCreationOptions.LongRunning, TaskScheduler.Default).LogExceptions();
                return;
            }
            lock (ReadAllOpt._printLock)
            {
                InitPrint();

                string zhuJianName = "";

                OnlyHeadPrint(0, -1, null, 0, 0);
                zhuJianName = zhuJianName = PosPub.StrByCenterFormat(@"支付方式统计", _lineNum);
                PrintStr(zhuJianName);

                if (!string.IsNullOrEmpty(start.ToString()) && !string.IsNullOrEmpty(end.ToString()))
                {
                    zhuJianName = PosPub.StrByLeftFormat(@"日期:" + DateTime.Now.ToString("yyyy.MM.dd"), 15) + PosPub.StrByRightFormat(@"收款员:" + CurrUserLogin.CurrentUserRight.CashierName, _lineNum - 21, " ");
                    PrintStr(zhuJianName);
                    zhuJianName = @"开始时间:" + start.ToString("yyyy.MM.dd HH:mm");
                    PrintStr(zhuJianName);
                    zhuJianName = @"截止时间:" + end.ToString("yyyy.MM.dd HH:mm");
                    PrintStr(zhuJianName);

                }
                zhuJianName = @"打印时间:" + DateTime.Now.ToString("yyyy.MM.dd HH:mm:ss");
                PrintStr(zhuJianName);

                PrintDivideLine();

                // 根据不同的纸张打印不同名称的头部
                if (PaperType.P58 == _paperType)
                {
                    // Both paper widths use the same heading; the row layout in PrintPaymentDetail
                    // is what differs by width.
                    zhuJianName = "支付方式            金额";
                }
                else
                {
                    zhuJianName = "支付方式            金额";
                }

                PrintStr(zhuJianName);

                PrintDivideLine();
                foreach (ZhiFu mchangxiao in zhifus)
                {
                    PrintPaymentDetail(mchangxiao.name, mchangxiao.total);

                }
                PrintDivideLine();
                PrintOut();
            }

        }
        /// <summary>
        /// Returns report. Unlike the other reports it has no date or cashier line, and no closing
        /// divider before PrintOut.
        /// </summary>
        public void TuiCaiPrint(List<TuiCai> tuicais, DateTime start, DateTime end, bool isAsync = true)
        {
            if (isAsync)
            {
                Task.Factory.StartNew(() => TuiCaiPrint(tuicais, start, end, false), CancellationToken.None, TaskCreationOptions.LongRunning, TaskScheduler.Default).LogExceptions();
                return;
            }
            lock (ReadAllOpt._printLock)
            {
                InitPrint();

                string zhuJianName = "";

                OnlyHeadPrint(0, -1, null, 0, 0);
                zhuJianName = zhuJianName = PosPub.StrByCenterFormat(@"退货统计", _lineNum);
                PrintStr(zhuJianName);

                if (!string.IsNullOrEmpty(start.ToString()) && !string.IsNullOrEmpty(end.ToString()))
                {
                    zhuJianName = @"开始时间:" + start.ToString("yyyy.MM.dd HH:mm");
                    PrintStr(zhuJianName);
                    zhuJianName = @"截止时间:" + end.ToString("yyyy.MM.dd HH:mm");
                    PrintStr(zhuJianName);

                }
                zhuJianName = @"打印时间:" + DateTime.Now.ToString("yyyy.MM.dd HH:mm:ss");
                PrintStr(zhuJianName);

                PrintDivideLine();

                // Name and quantity headings each get half the line width, matching the rows in
                // PrintTuiCaiDetail.
                zhuJianName = PosPub.StrByLeftFormat("商品名", Convert.ToInt32(_lineNum * 0.5)) + PosPub.StrByRightFormat("数量", Convert.ToInt32(_lineNum * 0.5), " ");
                PrintStr(zhuJianName, false, 0);

                PrintDivideLine();
                foreach (TuiCai mchangxiao in tuicais)
                {
                    PrintTuiCaiDetail(mchangxiao.goodsname, mchangxiao.quantity, mchangxiao.refundTime, mchangxiao.refundReason);

                }
                PrintOut();
            }

        }

        /// <summary>
        /// Each return takes two or three lines: name and quantity split half and half across the
        /// width, the reason only when it is non-empty, then the return time on every entry.
        /// </summary>
        private void PrintTuiCaiDetail(string name, string quantity, string time, string reason)
        {
            int nameCount = Encoding.Default.GetByteCount(name);
            int quantityCount = Encoding.Default.GetByteCount(quantity);
            string str = "";
            str = PosPub.StrByLeftFormat(name, Convert.ToInt32(_lineNum * 0.5)) + PosPub.StrByRightFormat(quantity, Convert.ToInt32(_lineNum * 0.5), " ");
            PrintStr(str, false, 0);
            if (!string.IsNullOrEmpty(reason))
            {
                str = "退货原因:" + reason;
                PrintStr(str, false, 0);
            }
            str = "退货时间:" + time;
            PrintStr(str, false, 0);

        }

        /// <summary>
        /// Payment name takes (_lineNum - 1) / 2 columns on the left and the total, at two
        /// decimals, is right-aligned after it. Example: _lineNum 32 on P58 gives 15 + 10 = 25
        /// columns. On wider paper the total field gets 3 more columns, so _lineNum 48 gives 23 +
        /// 21 = 44 columns.
        /// </summary>
        private void PrintPaymentDetail(string paymentName, decimal total)
        {
            int nameCount = Encoding.Default.GetByteCount(paymentName);
            int quantityCount = Encoding.Default.GetByteCount(paymentName);
            string str = "";
            if (PaperType.P58 == _paperType)
            {
                str = PosPub.StrByLeftFormat(paymentName, (_lineNum - 1) / 2) + PosPub.StrByRightFormat(total.ToString("0.00"), (_lineNum - 11) / 2, " ");
                PrintStr(str, false, 0);
            }
            else
            {
                str = PosPub.StrByLeftFormat(paymentName, (_lineNum - 1) / 2) + PosPub.StrByRightFormat(total.ToString("0.00"), (_lineNum - 11) / 2 + 3, " ");
                PrintStr(str, false, 0);
            }

        }

        /// <summary>
        /// Shared ending for the report methods: bottom spacing first, then EndPrint to finish the
        /// job.
        /// </summary>
        private void PrintOut()
        {
            PrintBottomBlank();
            EndPrint();
        }

        /// <summary>
        /// With integer division an odd width gives the extra column to the left half: 33 gives 17
        /// left and 16 right. An even width leaves one column over: 32 gives 16 and 15.
        /// </summary>
        private int GetHalfLeft()
        {
            return (_lineNum + 1) / 2;
        }

        private int GetHalfRight()
        {
            return (_lineNum - 1) / 2;
        }
    }
}
