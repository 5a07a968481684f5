/*
 * Prints member point-adjustment, card-refund and member-recharge slips, and opens the cash
 * drawer, through one of several printer connections. The constructor fixes the printer kind,
 * paper width and target device once. Each public print call can first re-run itself on a
 * background task, then takes the shared ReadAllOpt._printLock so only one job drives a printer at
 * a time. Inside the lock the order is fixed: InitPrint builds the device object for _printKind,
 * the header and body lines are written with PrintStr, and EndPrint sends or closes the device.
 * Layout widths come from _posOpt.nCharPerLine and _lineNum, which the constructor sets from the
 * paper type.
 */
using System;
using System.Collections.Generic;
using System.Text;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.model.cashierdb;
using belbebex.wpos.App.Components.PosConfig.PosConfigUtil;
using belbebex.pos.context;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.PosPrintUtil.PosPrintModel;
using static belbebex.wpos.App.Components.PosMember.View.MemberEntity;
using System.Drawing.Printing;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosPrintUtil.CustomizePrintModel;
using belbebex.wpos.App.Components.PosTrade.Info;
using System.Threading;
using System.Threading.Tasks;
using belbebex.core.diagnostics;
using System.Windows.Forms;

namespace belbebex.wpos.App.Components.PosPrintUtil.PosPrintClassApi
{
    partial class PrintFormatController
    {
        #region 主旭
        private PosPrintControlBc _printControlBc = new PosPrintControlBc();
        /// <summary>
        /// Selects which shown layouts are printed; PrintPointAdjust writes its body only for
        /// PrintType.FrontType.
        /// </summary>
        private PrintType _printType;
        /// <summary>
        /// Chooses which device field InitPrint creates and which branch EndPrint and OpenTheBox
        /// take.
        /// </summary>
        private PrintKind _printKind;
        private PaperType _paperType;
        private int _leftMargin;
        private int _tailBlankCount;
        private PosComPrint _poscomprint;
        private PosPrinter _posWinDriver;
        /// <summary>
        /// Windows printer name for PrintKind.Local, taken from the device description in InitPrint
        /// and passed to PosPrinter.Print and OpenCashBox.OpenBox.
        /// </summary>
        private string _printName;
        private PosWebPrint _poswebprint;
        private PosBuiltInPrint _PosBuiltInPrint;
        private PosLPTPrint _PosLPTPrint;
        private PosUsbPrint _PosUsbPrint;
        /// <summary>
        /// Created by InitPrint for PrintKind.Preview, which also resets the static
        /// PosPreviewPrint.ps list so each preview starts empty.
        /// </summary>
        private PosPreviewPrint _posPreviewPrint;//此处当为预打印的打印对象
        /// <summary>
        /// Print options taken from the current user's settings; nCharPerLine is overwritten in the
        /// constructor to 32 or 48 by paper width.
        /// </summary>
        private PosOptStruc _posOpt;
        /// <summary>
        /// Holds _leftNum spaces for every paper type except X58, and stays empty for X58.
        /// </summary>
        private string _leftspace = "";
        private int _leftNum = 3;
        /// <summary>
        /// Column budget for the recharge slip layout; the constructor replaces the initial 29 with
        /// 32 for X58 and 45 for other papers.
        /// </summary>
        private int _lineNum = 29;
        private bool _isOrderPrint = false;
        /// <summary>
        /// InitPrint creates a device only while this is true, so a controller built with isOpen
        /// false never opens a connection.
        /// </summary>
        private bool _isOpen = false;
        private List<Category> BigCat = new List<Category>();
        private List<Category> SmallCat = new List<Category>();
        string OrderToTableNo = "";
        /// <summary>
        /// When true, InitPrint connects the network printer and EndPrint closes it if no paper cut
        /// was requested.
        /// </summary>
        private bool _autoConnection = true;
        private HistLsBC mHistLsBC = new HistLsBC();
        /// <summary>
        /// Device description whose runtime type must match _printKind: PrinterDriver or
        /// PosPrintInfo for Local, PrinterSerial for Com, PrinterNet for Web, PrinterParallel for
        /// ParallelPort, PrinterUsb for UPort, and null for Preview.
        /// </summary>
        private object _print = null;
        private LabelPrintService labelPrintService = new LabelPrintService();
        /// <summary>
        /// Leaves every setting at its default; with _isOpen false and _print null, InitPrint
        /// creates no device.
        /// </summary>
        public PrintFormatController()
        {

        }
        /// <summary>
        ///打印构造函数
        /// </summary>
        /// <param name="printType">打印业务体界面类型</param>
        /// <param name="printKind">打印方式</param>
        /// <param name="paperType">纸张类型</param>
        /// <param name="leftMargin">打印的左边距</param>
        /// <param name="tailBlankCount">打印的结尾空行</param>
        /// <param name="print">1.当打印方式是预打印的时候为null  2.打印方式是本机其他打印时为设备名称 3当打印方式是串口打印则为从数据库中取出的打印信息实体</param>
        public PrintFormatController(PrintType printType, PrintKind printKind, int paperType, int leftMargin, int tailBlankCount, object print, bool autoConnection = true, bool isOpen = true, bool isOrderPrint = false)
        {


            // Any failure while applying settings is logged and swallowed, so the object is still
            // constructed with whatever fields were set by then.
            try
            {
                //为了防止多用户打印错乱，添加线程锁
                lock (_object)
                {
                    _isOrderPrint = isOrderPrint;
                    _printType = printType;
                    _printKind = printKind;
                    _leftMargin = leftMargin;
                    _tailBlankCount = tailBlankCount;
                    _isOpen = isOpen;
                    _autoConnection = autoConnection;
                    _print = print;
                    // Maps the integer paper code onto PaperType; any value that is not X58,
                    // X30x40, X30x50 or X40x60 falls back to X80.
                    if (paperType == (int)PaperType.X58)
                        _paperType = PaperType.X58;
                    else if (paperType == (int)PaperType.X30x40)
                        _paperType = PaperType.X30x40;
                    else if (paperType == (int)PaperType.X30x50)
                        _paperType = PaperType.X30x50;
                    else if (paperType == (int)PaperType.X40x60)
                        _paperType = PaperType.X40x60;
                    else
                        _paperType = PaperType.X80;
                    try
                    {
                        // Creates the global option set on first use so that PosOptPrm can be
                        // read.
                        if (CurrUserLogin.CurrReadAllOpt == null)
                        {
                            CurrUserLogin.CurrReadAllOpt = new ReadAllOpt();
                        }
                        _posOpt = CurrUserLogin.CurrReadAllOpt.PosOptPrm;

                    }
                    catch (Exception ex)
                    {
                        // If the options cannot be read, both the global PosOptPrm and the local
                        // copy are replaced with default PosOptStruc values so that printing can
                        // continue.
                        _log.Error("PrintFormatController", ex);
                        CurrUserLogin.CurrReadAllOpt.PosOptPrm = new PosOptStruc();
                        _posOpt = new PosOptStruc();
                    }
                    // X58 paper uses 32 characters per line and a 32-column layout; all other
                    // papers use 48 characters and a 45-column layout.
                    if ((int)_paperType == (int)PaperType.X58)
                    {
                        _posOpt.nCharPerLine = 32;
                        _lineNum = 32;

                    }
                    else
                    {
                        _posOpt.nCharPerLine = 48;
                        _lineNum = 45;
                        // Builds _leftspace from _leftNum (3) spaces; this runs once per instance,
                        // so the result is exactly three spaces.
                        for (int i = 0; i < _leftNum; i++)
                        {
                            _leftspace += " ";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Error("PrintFormatController", ex);
            }

        }
        /// <summary>
        /// 初始化要使用的打印
        /// </summary>
        private void InitPrint()
        {
            // Exceptions are logged and not rethrown, so the caller goes on to print with whatever
            // device fields were set.
            try
            {
                // Devices are built only for an open controller with a device description; Preview
                // alone can work without one, as handled below.
                if (_isOpen && _print != null)
                {
                    if (_printKind == PrintKind.Local)
                    {
                        // A local printer is named by either a PrinterDriver (its dirver field) or
                        // a PosPrintInfo (its PrintName); PosPrinter itself receives only the
                        // paper type.
                        if (_print is PrinterDriver)
                        {

                            _printName = (_print as PrinterDriver).dirver;
                        }

                        else if (_print is PosPrintInfo)
                        {

                            _printName = (_print as PosPrintInfo).PrintName;
                        }
                        _posWinDriver = new PosPrinter(_paperType);
                    }
                    if (_printKind == PrintKind.Com)
                    {
                        ComPrints coms = new ComPrints();
                        PrinterSerial printerSerial = _print as PrinterSerial;
                        coms.Port = printerSerial.port;
                        coms.BaudRate = printerSerial.baud_rate.ToString();
                        coms.DataBits = printerSerial.data_bits.ToString();
                        coms.StopBits = printerSerial.stop_bits.ToString();
                        // Serial settings are copied as strings from the stored PrinterSerial,
                        // with parity always set to "NONE".
                        coms.Parity = "NONE";
                        _poscomprint = new PosComPrint(coms);
                    }
                    // For a network printer only the IP is taken from PrinterNet; the connection
                    // is opened here only when _autoConnection is set, and EndPrint or OpenTheBox
                    // closes it.
                    if (_printKind == PrintKind.Web)
                    {
                        WebPrintS webPrints = new WebPrintS();
                        PrinterNet printerNet = _print as PrinterNet;
                        webPrints.host = printerNet.ip;
                        webPrints.State = "0";
                        _poswebprint = new PosWebPrint(webPrints);
                        if (_autoConnection)
                        {
                            _poswebprint.PrintConnect();
                        }
                    }
                    if (_printKind == PrintKind.Preview)
                    {
                        _posPreviewPrint = new PosPreviewPrint();
                        PosPreviewPrint.ps = new List<PosPrintSize>();
                    }
                    if (_printKind == PrintKind.BuiltInPrint)
                    {
                        // The built-in printer has no device object here, so the null checks in
                        // EndPrint and OpenTheBox skip it.
                        _PosBuiltInPrint = null;
                    }
                    if (_printKind == PrintKind.ParallelPort)
                    {
                        PrinterParallel printerparallel = (_print as PrinterParallel);
                        _PosLPTPrint = new PosLPTPrint(printerparallel.parallel_port);
                    }
                    if (_printKind == PrintKind.UPort)
                    {
                        PrinterUsb printUsb = (_print as PrinterUsb);
                        _PosUsbPrint = new PosUsbPrint(printUsb.usb_device);
                    }
                }
                else if (_isOpen && _print == null && _printKind == PrintKind.Preview)
                {
                    // Preview without a device description still gets a fresh preview object and
                    // an empty static size list.
                    _posPreviewPrint = new PosPreviewPrint();
                    PosPreviewPrint.ps = new List<PosPrintSize>();
                }
            }
            catch (Exception ex)
            {
                _log.Error("InitPrint异常", ex);
            }

        }
        /// <summary>
        /// 会员积分调整
        /// </summary>
        /// <param name="title"></param>
        /// <param name="MemberPointAdjustEntity"></param>
        public void PrintPointAdjust(string title, MemberPointAdjustEntity MemberPointAdjustEntity, bool isrefundCard = false, bool isAsync = true)
        {
            // The asynchronous path calls this same method again with isAsync false on a
            // long-running task, and TaskEx.LogExceptions records any failure; the caller does not
            // wait for the printout.
            if (isAsync)
            {
                TaskEx.LogExceptions(Task.Factory.StartNew(() => PrintPointAdjust(title, MemberPointAdjustEntity, isrefundCard, false), CancellationToken.None, TaskCreationOptions.LongRunning, TaskScheduler.Default));
            }
            else
            {
                // The static _printLock serializes jobs from all controllers, so the InitPrint,
                // header, body and EndPrint sequence of one slip is never interleaved with
                // another.
                lock (ReadAllOpt._printLock)
                {
                    // InitPrint must run first because every PrintStr and EndPrint call below
                    // writes to the device it creates.
                    this.InitPrint();
                    OnlyHeadPrint(0, -1, null, 0, 0, "");
                    // Only front-end slips get a body; other print types still get the header,
                    // footer and bottom blank.
                    if ((int)_printType == (int)PrintType.FrontType)
                    {
                        string strText = title;
                        // The width passed for centering is half the spare space plus the title
                        // length; for example, a 4-character title on 32-character paper gives
                        // (32-4)/2+4 = 18.
                        strText = PosPub.StrByCenterFormat(strText, (_posOpt.nCharPerLine - title.Length) / 2 + title.Length);
                        if (!string.IsNullOrEmpty(title))
                        {
                            PrintStr("    " + strText, false, 1, "Regular");
                        }

                        // The refund layout prints the card number only when present, and it
                        // prints balances, the refund amount and the method in place of the point
                        // figures.
                        if (isrefundCard)
                        {
                            if (!string.IsNullOrEmpty(MemberPointAdjustEntity.memberCode))
                            {
                                strText = "会员卡号: " + MemberPointAdjustEntity.memberCode;
                                PrintStr(strText, false, 1, "Regular");
                                this.PrintBlankLine();
                            }
                            strText = "会员姓名: " + MemberPointAdjustEntity.memberName;
                            PrintStr(strText, false, 1, "Regular");
                            this.PrintBlankLine();
                            strText = "累计储值:   " + MemberPointAdjustEntity.memAllRecharge.Trim();
                            PrintStr(strText, false, 1, "Regular");
                            this.PrintBlankLine();
                            strText = "累计赠送: " + MemberPointAdjustEntity.memAllGive;
                            PrintStr(strText, false, 1, "Regular");
                            this.PrintBlankLine();

                            strText = "可用积分: " + MemberPointAdjustEntity.memUserPoint;
                            PrintStr(strText, false, 1, "Regular");
                            this.PrintBlankLine();
                            // The label switches to a refund-amount label only when the title is
                            // exactly "会员退款"; any other title gets the card-refund label.
                            strText = string.Format("{0}{1}", title == "会员退款" ? "退款金额: " : "退卡金额: ", MemberPointAdjustEntity.memRefundAmount);
                            PrintStr(strText, false, 1, "Regular");
                            this.PrintBlankLine();
                            if (!string.IsNullOrEmpty(MemberPointAdjustEntity.payWay))
                            {
                                strText = "退款方式：" + MemberPointAdjustEntity.payWay;
                                PrintStr(strText, false, 1, "Regular");
                                this.PrintBlankLine();
                            }

                            // The remaining balance is reformatted with at most two decimals, so
                            // "12.50" prints as 12.5.
                            if (decimal.TryParse(MemberPointAdjustEntity.memCurrentBalance, out decimal balance1))
                            {
                                strText = "剩余金额: " + balance1.ToString("0.##");
                            }
                            PrintStr(strText, false, 1, "Regular");
                            this.PrintBlankLine();
                            strText = "操作时间: " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                            PrintStr(strText, false, 1, "Regular");
                            this.PrintBlankLine();
                        }
                        else
                        {
                            strText = "会员卡号: " + MemberPointAdjustEntity.memberCode;
                            PrintStr(strText, false, 1, "Regular");
                            this.PrintBlankLine();
                            strText = "会员姓名: " + MemberPointAdjustEntity.memberName;
                            PrintStr(strText, false, 1, "Regular");
                            this.PrintBlankLine();
                            strText = "原 积 分:   " + MemberPointAdjustEntity.oldPoint;
                            PrintStr(strText, false, 1, "Regular");
                            this.PrintBlankLine();
                            strText = "调整积分: " + MemberPointAdjustEntity.adjustPoint;
                            PrintStr(strText, false, 1, "Regular");
                            this.PrintBlankLine();

                            strText = "最新积分: " + MemberPointAdjustEntity.adjustAllPoint;
                            PrintStr(strText, false, 1, "Regular");
                            this.PrintBlankLine();
                            strText = "操作时间: " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                            PrintStr(strText, false, 1, "Regular");
                            this.PrintBlankLine();
                            if (!string.IsNullOrEmpty(MemberPointAdjustEntity.remark))
                            {
                                strText = "备注信息:";
                                PrintStr(strText, false, 1, "Regular");
                                this.PrintBlankLine();

                                // The remark is wrapped by byte length under Encoding.Default,
                                // with nCharPerLine-4 bytes per row for the row count; for
                                // example, 60 bytes on 32-character paper gives ceil(60/28) = 3
                                // rows.
                                int rowNum = (int)Math.Ceiling(((decimal)Encoding.Default.GetBytes(MemberPointAdjustEntity.remark).Length) / (decimal)(_posOpt.nCharPerLine - 4));
                                string info = "";
                                string remainInfo = MemberPointAdjustEntity.remark;
                                for (int i = 0; i < rowNum; i++)
                                {
                                    if (i != (rowNum - 1))
                                    {
                                        // Every row except the last takes up to nCharPerLine-1
                                        // bytes: the whole remainder if it fits, otherwise the
                                        // prefix up to the position CutString returns for that
                                        // byte budget.
                                        if (Encoding.Default.GetByteCount(remainInfo) <= _posOpt.nCharPerLine - 1)
                                        {
                                            info = remainInfo;
                                            remainInfo = "";
                                        }
                                        else
                                        {
                                            // The returned position is used as a character count
                                            // for both Substring and Remove, so the printed row
                                            // and the removed text stay the same length; a
                                            // negative value prints an empty row.
                                            int position = CutString(remainInfo, _posOpt.nCharPerLine - 1);
                                            info = remainInfo.Substring(0, position >= 0 ? position : 0);
                                            remainInfo = remainInfo.Remove(0, position);
                                        }

                                    }
                                    else
                                    {

                                        // The last row gets whatever remains, passed through
                                        // StrByLeftFormat at nCharPerLine-1 so it fills the same
                                        // width as the rows above.
                                        info = PosPub.StrByLeftFormat(remainInfo, _posOpt.nCharPerLine - 1);
                                    }
                                    PrintStr(info, false, 1, "Regular");
                                    this.PrintBlankLine();
                                }

                            }
                        }
                    }
                    _log.Info("会员积分，会员退卡打印结束");
                    // The footer comes from the current user's BillPrint configuration and is
                    // printed for every print type, after the body.
                    BillFooterPrint(CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint);
                    this.PrintBottomBlank();
                    // EndPrint must come last; for a local printer it sends the buffered page, and
                    // for the other kinds it cuts, closes or disposes the connection.
                    EndPrint();
                }
            }
        }
        /// <summary>
        /// 结束打印
        /// </summary>
        private void EndPrint()
        {
            // Failures while sending or closing are logged and swallowed, so a device left
            // unreleased is not reported to the caller.
            try
            {
                if (_printKind == PrintKind.Local)
                {
                    // The local printer collects lines until this call, which prints them on the
                    // named printer with the left margin given to the constructor.
                    _posWinDriver.Print(_printName, _leftMargin, 0, 0, false);
                }
                if (PrintKind.BuiltInPrint == _printKind)
                {
                    if (_PosBuiltInPrint != null)
                    {
                        _PosBuiltInPrint.NewRow();
                        _PosBuiltInPrint.Dispose();
                    }

                }
                if (PrintKind.Com == _printKind)
                {
                    // A serial printer cuts only when blCutPaper is set, then is disposed so that
                    // the port is released for the next job.
                    if (_posOpt.blCutPaper)
                        _poscomprint.CutPaper();
                    if (_poscomprint != null)
                    {
                        _poscomprint.Dispose();
                    }
                }
                if (_printKind == PrintKind.Web)
                {
                    // Cutting also closes the network connection; without a cut it is closed
                    // here when InitPrint opened it.
                    if (_posOpt.blCutPaper)
                        _poswebprint.CutPaper();
                    else if (_autoConnection)
                        _poswebprint?.Close();
                }
                // Parallel and USB devices are disposed after each job because InitPrint creates
                // new ones for the next call.
                if (PrintKind.ParallelPort == _printKind)
                {
                    if (_PosLPTPrint != null)
                    {
                        _PosLPTPrint.Dispose();
                    }

                }
                if (PrintKind.UPort == _printKind)
                {
                    if (_PosUsbPrint != null)
                    {
                        _PosUsbPrint.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Error("EndPrint异常", ex);
            }
        }
        /// <summary>
        /// 打开钱箱
        /// </summary>
        /// <param name="isAsync"></param>
        public void OpenTheBox(bool isAsync = true)
        {
            // The asynchronous path re-runs this method with isAsync false on a default task and
            // logs any exception; unlike the print methods, it does not request a long-running
            // task.
            if (isAsync)
            {
                TaskEx.LogExceptions(Task.Factory.StartNew(() => OpenTheBox(false)));
            }
            else
            {
                lock (ReadAllOpt._printLock)
                {
                    // A fresh device is created for every drawer open. Serial, network,
                    // parallel and USB connections are released right after the pulse.
                    InitPrint();
                    // Each kind pulses its own device; a local printer is reached by name through
                    // OpenCashBox.OpenBox, and Preview has no drawer.
                    switch (_printKind)
                    {
                        case PrintKind.Com:
                            _poscomprint.OpenCashBox();
                            _poscomprint?.Dispose();
                            break;
                        case PrintKind.Web:
                            _poswebprint.OpenCashBox();
                            _poswebprint.Close();
                            break;
                        case PrintKind.Local:
                            // Local printing uses only _printName here, so the PosPrinter created
                            // by InitPrint goes unused for a drawer open.
                            OpenCashBox.OpenBox(_printName);
                            break;
                        case PrintKind.BuiltInPrint:
                            _PosBuiltInPrint?.OpenCashBox();
                            break;
                        case PrintKind.ParallelPort:
                            _PosLPTPrint.OpenCashBox();
                            _PosLPTPrint?.Dispose();
                            break;
                        case PrintKind.UPort:
                            {
                                _PosUsbPrint.OpenCashBox();
                                // The USB device is closed here, whereas EndPrint disposes it
                                // after a print job.
                                _PosUsbPrint?.Close();
                            }
                            break;
                        case PrintKind.Preview:
                            break;
                        default:
                            break;
                    }
                }
            }
        }
        /// <summary>
        /// 会员充值小票打印
        /// </summary>
        /// <param name="rechangetotal"></param>
        /// <param name="code"></param>
        /// <param name="payed"></param>
        /// <param name="pretotal"></param>
        /// <param name="total"></param>
        /// <param name="payWayName"></param>
        /// <param name="isTimerCard"></param>
        /// <param name="timesCardInfo"></param>
        /// <param name="isPreview"></param>
        public void VipBillPrint(decimal rechangetotal, string code, decimal payed, decimal pretotal, decimal total, string payWayName, bool isTimerCard = false, TimesCardInfo timesCardInfo = null, bool isPreview = false, string payTime = "", decimal giftAmount = 0, string title = null, string correctStr = null,
        string vipName = null, bool Manualmarking = false, string giftScore = "", string giftCouponsNames = "", bool isRelay = false, string vipPhone = "", string chuzhiTime = "", bool isAsync = true)
        {
            // All arguments are forwarded unchanged, with isAsync false, to a long-running task,
            // so the caller returns before printing starts and errors are only logged.
            if (isAsync)
            {
                var task = Task.Factory.StartNew(() =>
                {
                    VipBillPrint(rechangetotal, code, payed, pretotal, total, payWayName, isTimerCard, timesCardInfo, isPreview, payTime, giftAmount, title, correctStr, vipName, Manualmarking, giftScore, giftCouponsNames, isRelay, vipPhone, chuzhiTime, false);
                }, CancellationToken.None, TaskCreationOptions.LongRunning, TaskScheduler.Default);
                TaskEx.LogExceptions(task);
            }
            else
            {
                // The whole slip, from InitPrint to EndPrint, runs under the shared print lock so
                // that it cannot interleave with other slips.
                lock (ReadAllOpt._printLock)
                {
                    InitPrint();
                    OnlyHeadPrint(0, -1, null, 0, 0, "");
                    string strText = "";
                    string titlecodetext = "";
                    int newLength = 0;
                    string corstr = "充值";
                    string minusStr = "";
                    // correctStr replaces the default "充值" in every label; only the exact value
                    // "冲正" also prefixes the amount lines and shrinks their value width by
                    // newLength = 4 to make room for the prefix.
                    if (!string.IsNullOrEmpty(correctStr))
                    {
                        corstr = correctStr;
                        if (correctStr == "冲正")
                        {
                            minusStr = corstr;
                            newLength = 4;
                        }
                    }
                    // A reprint gets a distinct title text, and an explicit title overrides both
                    // forms.
                    if (isRelay)
                    {
                        titlecodetext = "会员" + corstr + "凭据(重打)";
                    }
                    else
                    {
                        titlecodetext = "(会员" + corstr + "凭据)";
                    }
                    if (!string.IsNullOrEmpty(title))
                    {
                        titlecodetext = title;
                    }
                    // The centering width depends on the connection: _lineNum-5 for driver-style
                    // kinds, the full _lineNum for serial and _lineNum-10 for network; on 80 mm
                    // paper these are 40, 45 and 35.
                    switch (_printKind)
                    {
                        case PrintKind.Local:
                        case PrintKind.BuiltInPrint:
                        case PrintKind.UPort:
                        case PrintKind.ParallelPort:
                        case PrintKind.Preview:
                            titlecodetext = PosPub.StrByCenterFormat(titlecodetext, (_lineNum - 5));
                            break;
                        case PrintKind.Com:
                            titlecodetext = PosPub.StrByCenterFormat(titlecodetext, _lineNum);
                            break;
                        case PrintKind.Web:
                            titlecodetext = PosPub.StrByCenterFormat(titlecodetext, (_lineNum - 10));
                            break;
                        default:
                            break;
                    }
                    // Parallel and USB titles are centered a second time at _lineNum-10, applied
                    // to the text already centered above.
                    if (_printKind == PrintKind.ParallelPort || _printKind == PrintKind.UPort)
                    {
                        titlecodetext = PosPub.StrByCenterFormat(titlecodetext, (_lineNum - 10));
                    }
                    PrintStr(titlecodetext, false, 1, "Regular");
                    // Each value is right-aligned in a fixed width after its label; for most
                    // amount lines, a label with more characters or a trailing unit gets a smaller
                    // width (-15, -17, -19) so that the lines end in the same column.
                    strText = "会员卡号:" + PosPub.StrByRightFormat(code.ToString(), _lineNum - 15, " ");
                    PrintStr(strText, false, 1, "Regular");
                    if (!string.IsNullOrEmpty(vipName))
                    {
                        strText = "会员名称:" + PosPub.StrByRightFormat(vipName, _lineNum - 15, " ");
                        PrintStr(strText, false, 1, "Regular");
                    }
                    if (!string.IsNullOrEmpty(vipPhone))
                    {
                        strText = "会员手机号:" + PosPub.StrByRightFormat(vipPhone, _lineNum - 15, " ");
                        PrintStr(strText, false, 1, "Regular");
                    }
                    // A times card prints its price, goods, count and purchase time in place of
                    // the balance and amount lines.
                    if (isTimerCard)
                    {
                        strText = "次卡金额:" + PosPub.StrByRightFormat(timesCardInfo.tmPrice.ToString(), _lineNum - 17, " ") + "元";
                        PrintStr(strText, false, 1, "Regular");
                        strText = "次卡商品:" + timesCardInfo.tmGoodsName;

                        int rtnlength = Encoding.Default.GetByteCount(strText);

                        // The wrap width is nCharPerLine minus 2 when the paper type's numeric
                        // value is 0, and minus 3 otherwise; for example, 48 becomes 45.
                        int rtnline = _posOpt.nCharPerLine - ((int)_paperType == 0 ? 2 : 3);
                        // This is the row count rounded up: 100 bytes at width 45 leaves a
                        // remainder of 10, so floor(100/45 + 1) = 3 rows, while exactly 90 bytes
                        // gives 2.
                        int rtnline2 = Convert.ToInt32(Math.Floor((Convert.ToDouble(rtnlength) % rtnline > 0 ? Convert.ToDouble(rtnlength) / rtnline + 1 : Convert.ToDouble(rtnlength) / rtnline)));

                        string remaining = strText;

                        string lineText;
                        // Same wrapping as the remark in PrintPointAdjust: full rows up to the
                        // byte width using the CutString position, then the rest padded by
                        // StrByLeftFormat, with no blank line between rows.
                        for (int i = 0; i < rtnline2; i++)
                        {
                            if (i != (rtnline2 - 1))
                            {
                                if (Encoding.Default.GetByteCount(remaining) <= rtnline)
                                {

                                    lineText = remaining;
                                    remaining = "";
                                }
                                else
                                {

                                    int rtninfo = CutString(remaining, rtnline);
                                    lineText = remaining.Substring(0, rtninfo >= 0 ? rtninfo : 0);//通过这个截取好的数去截取字符串
                                    remaining = remaining.Remove(0, rtninfo);
                                }
                            }
                            else
                            {

                                lineText = PosPub.StrByLeftFormat(remaining, rtnline);
                            }

                            PrintStr(lineText, false, 1, "Regular");
                        }

                        // The count and purchase time are printed as stored on TimesCardInfo,
                        // without conversion.
                        strText = "包含数量:" + PosPub.StrByRightFormat(timesCardInfo.tmTotalTimes.ToString(), _lineNum - 15, " ");
                        PrintStr(strText, false, 1, "Regular");

                        strText = corstr + "时间:" + PosPub.StrByRightFormat(timesCardInfo.purchaseTime, _lineNum - 15, " ");
                        PrintStr(strText, false, 1, "Regular");
                    }
                    else
                    {
                        //非预打印
                        if (!isPreview)
                        {
                            //重打增加储值时间
                            if (isRelay && !string.IsNullOrEmpty(chuzhiTime))
                            {
                                // A stored time that cannot be parsed is logged and printed as
                                // given; a parsed one is shortened to minutes.
                                try
                                {
                                    chuzhiTime = Convert.ToDateTime(chuzhiTime).ToString("yyyy.MM.dd HH:mm");
                                }
                                catch
                                {
                                    _log.Debug("重打储值单据转换储值时间失败");
                                }
                                strText = "储值时间:" + PosPub.StrByRightFormat(chuzhiTime, _lineNum - 15, " ");
                                PrintStr(strText, false, 1, "Regular");
                            }
                            // A reprint shows the current time as the print time; a first print
                            // shows it as the operation time.
                            if (isRelay)
                            {
                                strText = "打印时间:" + PosPub.StrByRightFormat(DateTime.Now.ToString("yyyy.MM.dd HH:mm"), _lineNum - 15, " ");
                            }
                            else
                            {
                                strText = corstr + "时间:" + PosPub.StrByRightFormat(DateTime.Now.ToString("yyyy.MM.dd HH:mm"), _lineNum - 15, " ");
                            }
                            PrintStr(strText, false, 1, "Regular");
                        }
                        else
                        {
                            // A preview prints the caller's payTime in place of the current time
                            // and omits both balance lines.
                            strText = corstr + "时间:" + PosPub.StrByRightFormat(payTime, _lineNum - 15, " ");
                            PrintStr(strText, false, 1, "Regular");
                        }
                        if (!isPreview)
                        {
                            strText = corstr + "前余额:" + PosPub.StrByRightFormat(pretotal.ToString(), _lineNum - 19, " ") + "元";
                            PrintStr(strText, false, 1, "Regular");//储值
                        }
                        // The paid amount line shrinks its width by newLength so that the "冲正"
                        // prefix does not push it past the other lines.
                        strText = minusStr + "实收金额:" + PosPub.StrByRightFormat((payed).ToString(), _lineNum - 17 - (newLength), " ") + "元";
                        PrintStr(strText, false, 1, "Regular");
                        if (isPreview)
                        {
                            strText = minusStr + "赠送金额:" + PosPub.StrByRightFormat((giftAmount).ToString(), _lineNum - 17 - (newLength), " ") + "元";
                        }
                        else
                        {
                            // Outside preview, the gift is derived as the recharge total minus the
                            // amount paid; for example, a total of 120 and a payment of 100 print
                            // a gift of 20.
                            strText = minusStr + "赠送金额:" + PosPub.StrByRightFormat((rechangetotal - payed).ToString(), _lineNum - 17 - (newLength), " ") + "元";
                        }
                        PrintStr(strText, false, 1, "Regular");
                        if (!isPreview)
                        {
                            strText = corstr + "金额:" + PosPub.StrByRightFormat(rechangetotal.ToString(), _lineNum - 17, " ") + "元";
                            PrintStr(strText, false, 1, "Regular");

                        }
                        else
                        {
                            // In preview the total is rebuilt as payment plus giftAmount, because
                            // rechangetotal is used only outside preview.
                            strText = corstr + "金额:" + PosPub.StrByRightFormat((payed + giftAmount).ToString(), (_lineNum - 17), " ") + "元";
                            PrintStr(strText, false, 1, "Regular");
                        }

                        //储值
                        if (!isPreview)
                        {
                            strText = corstr + "后余额:" + PosPub.StrByRightFormat(total.ToString(), _lineNum - 19, " ") + "元";
                            PrintStr(strText, false, 1, "Regular");
                        }
                    }
                    //赠送积分
                    if (giftScore != "" && giftScore != "0")
                    {
                        // Gift points are skipped when the string is empty or exactly "0".
                        strText = "赠送积分数:" + PosPub.StrByRightFormat(giftScore, _lineNum - 22, " ");
                        PrintStr(strText, false, 1, "Regular");
                    }

                    if (giftCouponsNames != "")
                    {
                        // Coupon names arrive comma-separated; empty entries and the literal
                        // "null" are skipped, so "A,,null,B" prints only A and B.
                        string[] arr = giftCouponsNames.Split(',');
                        for (int i = 0; i < arr.Length; i++)
                        {
                            if (!string.IsNullOrEmpty(arr[i]) && arr[i] != "null")
                            {
                                strText = "赠送券:" + PosPub.StrByRightFormat(arr[i], _lineNum - 15, " ");
                                PrintStr(strText, false, 1, "Regular");
                            }
                        }
                    }
                    this.PrintDivideLine();
                    // Both conditions are always evaluated with the non-short-circuit &; the
                    // marker is appended only for that exact pay-way name with manual marking.
                    if (payWayName == "惠支付" & Manualmarking)
                    {
                        payWayName += "[手工标记]";
                        // The value width subtracts 9 plus two columns per pay-way character, less
                        // 2 for the marked form; for a 2-character name on 80 mm paper, the plain
                        // form gives 45-(9+4) = 32.
                        strText = payWayName + ":" + PosPub.StrByRightFormat((payed).ToString(), _lineNum - (9 + payWayName.Length * 2 - 2), " ") + "元";

                    }
                    else
                        strText = payWayName + ":" + PosPub.StrByRightFormat((payed).ToString(), _lineNum - (9 + payWayName.Length * 2), " ") + "元";
                    PrintStr(strText, false, 1, "Regular");
                    // Unlike PrintPointAdjust, this slip prints no bill footer; it adds only the
                    // bottom blank lines before EndPrint releases the device.
                    PrintBottomBlank();
                    EndPrint();
                }
            }
        }
        #endregion
    }
}
