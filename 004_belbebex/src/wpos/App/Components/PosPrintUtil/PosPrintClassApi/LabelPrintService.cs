/*
 * Turns configured label templates into printed labels for goods rows, order items and fixed
 * texts, through either a Windows print driver or a direct USB connection. The TagDriverPrinter
 * overloads pick one of three back ends from the driver name or printer name. For each label or
 * page they call DriverPrintInitialization, pass every positioned field to DriverPrint and finish
 * with DriverPrintDisposed; these three share the back-end objects held in instance fields, so
 * that order must hold. TagUSBPrinter instead sends TSPLCMD commands and USBPrint output over USB.
 * Both routes get their fields from a PrintGoodsTag overload, which resolves each
 * PosPrintTagConfig to text, barcode or QR content, converts weight units and prices, wraps long
 * names, and hands each piece to a callback that moves it into its column or row.
 */
using System.Collections.Generic;
using System.Management;
using System.Drawing;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.Components.PosPrintUtil.PosPrintModel;
using System;
using System.Web;
using System.Linq;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.@extension;
using belbebex.pos.context;
using belbebex.pos.goods.models;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.PosPrintUtil.CustomizePrintUtil;
using belbebex.wpos.App.Components.PosPrintUtil.PosPrintClassApi.Models;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosPrintUtil.PosLabelPrint;
using belbebex.wpos.App.Common.PosPublic;
using System.Windows.Forms;
using log4net;



namespace belbebex.wpos.App.Components.PosPrintUtil.PosPrintClassApi
{
    /// <summary>
    /// Per-job printer state lives in instance fields. _isTSCPrinter and _tscPrinter are reset by
    /// each TagDriverPrinter call, while _godexPrinter and _posPrinter are replaced in
    /// DriverPrintInitialization and read back by DriverPrint and DriverPrintDisposed.
    /// </summary>
    public class LabelPrintService
    {
        private readonly PosCustomizePrintCommonUtil _posCustomizePrintCommonUtil = new PosCustomizePrintCommonUtil();

        /// <summary>
        /// Created and opened in DriverPrintInitialization and set back to null after each flush in
        /// DriverPrintDisposed, so it exists only between those two calls.
        /// </summary>
        private EzioDll.GodexPrinter _godexPrinter;
        /// <summary>
        /// The three Driver* methods compare the job's printer name to this value with exact,
        /// case-sensitive equality. Any other printer that the driver-name check did not claim
        /// falls to the _posPrinter path.
        /// </summary>
        private string _godexPrinterName = "Godex G500";

        /// <summary>
        /// Rebuilt per label or page in DriverPrintInitialization with a paper type taken from the
        /// plan, and only when PrintKind is LabelPrint.
        /// </summary>
        private PosPrinter _posPrinter;

        /// <summary>
        /// Set by the caller. For printers that match neither the driver-name check nor
        /// _godexPrinterName, any value other than PrintKind.LabelPrint makes initialization,
        /// drawing and flushing all do nothing.
        /// </summary>
        public PrintKind PrintKind;

        /// <summary>
        /// Created when the driver name matches in TagDriverPrinter, and set to null by
        /// DriverPrintInitialization when the printer cannot be found. DriverPrint and
        /// DriverPrintDisposed skip their work while it is null.
        /// </summary>
        private TSCLIB_DLL _tscPrinter;

        /// <summary>
        /// Chosen once per TagDriverPrinter call from the driver name. The Driver* methods test it
        /// before the printer-name check, so it takes precedence over _godexPrinterName.
        /// </summary>
        private bool _isTSCPrinter;

        /// <summary>
        /// 获取打印机驱动名称
        /// </summary>
        /// <param name="printerName"></param>
        /// <returns></returns>
        public string FindDriverName(string printerName)
        {
            // Asks WMI for the Win32_Printer instance whose DeviceId is the given name and returns
            // its DriverName property. If the lookup, Get or property read throws, it returns an
            // empty string, which makes the callers' driver-name tests fail and sends the job to
            // the name-based back ends.
            string driverName = "";
            try
            {
                // The name sits inside a single-quoted WQL string in the object path, so
                // backslashes are doubled and single quotes escaped first; shared-printer names
                // containing backslashes or quotes would otherwise break the path.
                var escapedName = printerName.Replace("\\", "\\\\").Replace("'", "\\'");
                var printer = new ManagementObject("win32_printer.DeviceId='" + escapedName + "'");
                // Get loads the instance's properties. A name with no matching printer throws here
                // and lands in the catch; a null DriverName value would throw on ToString in the
                // loop and also end in the catch.
                printer.Get();
                var e = printer.Properties.GetEnumerator();
                while (e.MoveNext())
                {
                    var property = e.Current;
                    if (property.Name.Equals("DriverName"))
                        driverName = property.Value.ToString();
                }
            }
            catch (Exception ex)
            {
                _log.Error("FindDriverName", ex);
                driverName = "";
            }
            return driverName;
        }

        /// <summary>
        ///  标签打印处理
        /// </summary>
        /// <param name="posPrintInfo"></param>
        /// <param name="posPrintPlan"></param>
        /// <param name="rowInfos"></param>
        /// <param name="posPrintTagConfigs"></param>
        public void TagDriverPrinter(PosPrintInfo posPrintInfo, PosPrintPlan posPrintPlan,
            List<RowInfo> rowInfos, List<PosPrintTagConfig> posPrintTagConfigs)
        {
            // Prints goods labels from rows, each row repeated PrintCount times. In customized
            // row-and-column mode labels are packed into pages of PageRow × PageColumn cells.
            // Otherwise every copy is its own job, with columnCount identical labels side by side.
            // The flag is reset first so the previous job's driver choice does not carry over.
            _isTSCPrinter = false;
            var drivername = FindDriverName(posPrintInfo.PrintName);
            // A driver name containing "TSC", or equal to one specific model name, selects the
            // _tscPrinter back end. All other printers go by name to _godexPrinter or _posPrinter.
            if (drivername.Contains("TSC") || drivername == "Xprinter XP-TT424B")
            {
                _isTSCPrinter = true;
                _tscPrinter = new TSCLIB_DLL();
            }

            // Counts the labels placed on the current page; it is reset to 0 when a full page is
            // flushed.
            int pageIndex = 0;
            if (Convert.ToBoolean(posPrintPlan.IsCustomizeRowAndColumn))
            {
                // In this mode initialization runs once for the whole job, before the first label,
                // not once per page.
                DriverPrintInitialization(posPrintInfo.PrintName, posPrintPlan);
                int leftMargin = posPrintPlan.leftmargin ?? 0;
                int PageRow = 0;
                int PageColumn = 0;
                foreach (RowInfo rowInfo in rowInfos)
                {
                    for (var i = 0; i < rowInfo.PrintCount; ++i)
                    {
                        // A page holds PageRow × PageColumn labels. When the count reaches that
                        // product, the page so far is flushed and the cell position restarts at
                        // row 0, column 0. For example, with 2 rows and 3 columns the seventh
                        // label triggers a flush of the first six.
                        if (pageIndex == Convert.ToInt32(posPrintPlan.PageRow) * Convert.ToInt32(posPrintPlan.PageColumn))
                        {
                            pageIndex = 0;
                            PageColumn = 0;
                            PageRow = 0;
                            DriverPrintDisposed(posPrintInfo.PrintName, posPrintPlan, Convert.ToBoolean(posPrintPlan.IsCustomizeRowAndColumn));
                        }

                        // PrintGoodsTag calls this callback once for each printable field piece,
                        // with coordinates relative to the label's top-left corner, and the
                        // callback shifts them into the current cell. lableWidth is passed as the
                        // width limit for line wrapping.
                        PrintGoodsTag(posPrintPlan.ExtraProperties, rowInfo, posPrintTagConfigs, (printInformation) =>
                        {
                            // Works on a copy because DriverPrint rewrites the Rectangle in place
                            // on the _posPrinter path, and PrintGoodsTag reuses the same
                            // PrintInformation for later lines of a wrapped field.
                            var newPrintInformation = printInformation.DeepCopy();
                            // Column offset is leftMargin once, plus one pitch of leftMargin +
                            // lableWidth + PageColumnDistance per column. With leftMargin 2,
                            // lableWidth 40 and PageColumnDistance 3, column 0 starts at 2 and
                            // column 1 at 2 + 45 = 47.
                            int x = leftMargin + (Convert.ToInt32(leftMargin + (posPrintPlan.lableWidth ?? 0) + (posPrintPlan.PageColumnDistance ?? 0)) * PageColumn);
                            // Row offset is (lableHeight + PageRowDistance) per row, with no top
                            // margin. With lableHeight 30 and PageRowDistance 2, row 2 starts at
                            // 64.
                            int y = Convert.ToInt32((posPrintPlan.lableHeight ?? 0) + (posPrintPlan.PageRowDistance ?? 0)) * PageRow;
                            newPrintInformation.Rectangle = new Rectangle(printInformation.Rectangle.X + x, printInformation.Rectangle.Y + y,
                                printInformation.Rectangle.Width, printInformation.Rectangle.Height);
                            DriverPrint(posPrintInfo.PrintName, newPrintInformation);
                        }, Convert.ToInt32(posPrintPlan.lableWidth ?? 0));
                        // Cells are filled left to right, moving to the next row after PageColumn
                        // cells.
                        PageColumn += 1;
                        if (PageColumn >= posPrintPlan.PageColumn)
                        {
                            PageColumn = 0;
                            PageRow += 1;
                        }

                        pageIndex += 1;
                    }
                }

                // The in-loop flush only runs when the next label starts, so the final page, full
                // or partial, is flushed here. An empty row list, or rows with PrintCount 0, flush
                // nothing.
                if (pageIndex != 0)
                    DriverPrintDisposed(posPrintInfo.PrintName, posPrintPlan, Convert.ToBoolean(posPrintPlan.IsCustomizeRowAndColumn));
            }
            else
            {
                foreach (RowInfo rowInfo in rowInfos)
                {
                    for (var i = 0; i < rowInfo.PrintCount; ++i)
                    {
                        int columnCount;
                        // Each copy is a separate job of initialize, draw and flush, so a fresh
                        // back-end object is made for every label.
                        DriverPrintInitialization(posPrintInfo.PrintName, posPrintPlan);
                        // columnCount is read through ToString and TryParse. A null setting gives
                        // 1, and anything that does not parse as an int also falls back to 1.
                        if (!int.TryParse((posPrintPlan.columnCount ?? 1).ToString(), out columnCount))
                        {
                            columnCount = 1;
                        }

                        int leftMargin = posPrintPlan.leftmargin ?? 0;
                        PrintGoodsTag(posPrintPlan.ExtraProperties, rowInfo, posPrintTagConfigs, (printInformation) =>
                        {
                            // Draws the same field columnCount times across the width, so each
                            // printed strip carries identical labels.
                            for (int j = 0; j < columnCount; j++)
                            {
                                var newPrintInformation = printInformation.DeepCopy();
                                // Same pitch as the customized path, but with columnDiatance as
                                // the gap. With leftMargin 2, lableWidth 40 and columnDiatance 3,
                                // column j starts at 2 + 45·j.
                                int x = leftMargin + (Convert.ToInt32(leftMargin + (posPrintPlan.lableWidth ?? 0) + (posPrintPlan.columnDiatance ?? 0)) * j);
                                newPrintInformation.Rectangle = new Rectangle(printInformation.Rectangle.X + x, printInformation.Rectangle.Y,
                                        printInformation.Rectangle.Width, printInformation.Rectangle.Height);
                                DriverPrint(posPrintInfo.PrintName, newPrintInformation);
                            }
                        }, Convert.ToInt32(posPrintPlan.lableWidth ?? 0));
                        // Flushed with IsCustomizeRowAndColumn false, the same as the default.
                        DriverPrintDisposed(posPrintInfo.PrintName, posPrintPlan, false);
                    }
                }
            }
        }

        /// <summary>
        /// Prints order-item labels from LabelPrintModel entries, one job per model. Fields come
        /// from the model's own strings rather than the goods catalogue. Driver detection works as
        /// in the RowInfo overload.
        /// </summary>
        public void TagDriverPrinter(PosPrintInfo posPrintInfo, PosPrintPlan posPrintPlan, List<LabelPrintModel> labelPrintModels,
            List<PosPrintTagConfig> posPrintTagConfigs)
        {
            _isTSCPrinter = false;
            var driverName = FindDriverName(posPrintInfo.PrintName);
            if (driverName.Contains("TSC") || driverName == "Xprinter XP-TT424B")
            {
                _isTSCPrinter = true;
                _tscPrinter = new TSCLIB_DLL();
            }

            foreach (var labelPrintModel in labelPrintModels)
            {
                int columnCount;
                DriverPrintInitialization(posPrintInfo.PrintName, posPrintPlan);
                // Font family used by the model overload of PrintGoodsTag to measure text when
                // wrapping.
                string fontName = "微软雅黑";
                if (!int.TryParse((posPrintPlan.columnCount ?? 1).ToString(), out columnCount))
                {
                    columnCount = 1;
                }

                int leftMargin = posPrintPlan.leftmargin ?? 0;
                PrintGoodsTag(labelPrintModel, posPrintTagConfigs, (printInformation) =>
                {
                    for (int j = 0; j < columnCount; j++)
                    {
                        var newPrintInformation = printInformation.DeepCopy();
                        int x = leftMargin + (Convert.ToInt32(leftMargin + (posPrintPlan.lableWidth ?? 0) + (posPrintPlan.columnDiatance ?? 0)) * j);
                        newPrintInformation.Rectangle = new Rectangle(printInformation.Rectangle.X + x, printInformation.Rectangle.Y,
                                printInformation.Rectangle.Width, printInformation.Rectangle.Height);
                        DriverPrint(posPrintInfo.PrintName, newPrintInformation, Convert.ToInt32(posPrintPlan.lableWidth ?? 0), Convert.ToInt32(posPrintPlan.lableHeight ?? 0));
                    }
                }, Convert.ToInt32(posPrintPlan.lableWidth ?? 0), fontName);

                // Flushes with the default IsCustomizeRowAndColumn of false after every model.
                DriverPrintDisposed(posPrintInfo.PrintName, posPrintPlan);
            }
        }


        /// <summary>
        /// First step of each label or page on the driver path. It prepares the back-end object
        /// that DriverPrint will fill and DriverPrintDisposed will flush.
        /// </summary>
        private void DriverPrintInitialization(string printerName, PosPrintPlan posPrintPlan)
        {
            if (_isTSCPrinter)
            {
                // If the printer cannot be reached, the back end is dropped, and DriverPrint and
                // DriverPrintDisposed then skip all work. A null _tscPrinter also fails this
                // check, so every later label of the same TagDriverPrinter call is skipped too.
                if (_tscPrinter == null || !_tscPrinter.CanFind(printerName))
                {
                    _tscPrinter = null;
                    return;
                }
            }
            else
            {
                if (printerName == _godexPrinterName)
                {
                    // A new object is opened for every label or page and closed again in
                    // DriverPrintDisposed.
                    _godexPrinter = new EzioDll.GodexPrinter();
                    _godexPrinter.Open(printerName);
                    _godexPrinter.FlushPrintActions();
                }
                else
                {
                    if (PrintKind == PrintKind.LabelPrint)
                    {
                        PaperType paperType;
                        // papertype values 0, 2, 3 and 4 map to specific sizes. 1, any other value
                        // and null all give PaperType.X80.
                        if (posPrintPlan.papertype != null)
                            switch ((int)posPrintPlan.papertype)
                            {
                                case 0:
                                    paperType = PaperType.X58;
                                    break;
                                case 2:
                                    paperType = PaperType.X30x40;
                                    break;
                                case 3:
                                    paperType = PaperType.X30x50;
                                    break;
                                case 4:
                                    paperType = PaperType.X40x60;
                                    break;
                                default:
                                    paperType = PaperType.X80;
                                    break;
                            }
                        else
                            paperType = PaperType.X80;
                        _posPrinter = new PosPrinter(paperType);
                        _posPrinter.IsTagPrint = true;
                    }
                }
            }
        }

        /// <summary>
        /// 不同的打印请在此实现
        /// </summary>
        /// <param name="printerName"></param>
        /// <param name="posPrintPlan"></param>
        /// <param name="IsCustomizeRowAndColumn"></param>
        private void DriverPrintDisposed(string printerName, PosPrintPlan posPrintPlan, bool IsCustomizeRowAndColumn = false)
        {
            // Last step of each label or page: sends what DriverPrint queued. The _godexPrinter
            // and _posPrinter back ends get a page width of lableWidth × columnCount, so
            // lableWidth 40 with columnCount 2 gives 80. _godexPrinter is closed and released
            // here, so DriverPrintInitialization must run again before the next DriverPrint.
            if (_isTSCPrinter)
            {
                if (_tscPrinter != null)
                    _tscPrinter.PrintExecute(printerName, posPrintPlan);
            }
            else
            {
                if (printerName == _godexPrinterName)
                {
                    _godexPrinter.PrintExecute(Convert.ToInt32(posPrintPlan.lableWidth * (posPrintPlan.columnCount ?? 1)), Convert.ToInt32(posPrintPlan.lableHeight));
                    _godexPrinter.Close();
                    _godexPrinter = null;
                }
                else
                {
                    if (PrintKind == PrintKind.LabelPrint)
                        _posPrinter.Print(printerName, -5, (Int16)Convert.ToInt16(posPrintPlan.lableWidth * (posPrintPlan.columnCount ?? 1)), (Int16)Convert.ToInt16(posPrintPlan.lableHeight), IsCustomizeRowAndColumn);
                }
            }
        }


        /// <summary>
        /// 不同的打印请在此实现
        /// </summary>
        /// <param name="printerName"></param>
        /// <param name="printInformation"></param>
        /// <param name="labelW"></param>
        /// <param name="lableH"></param>
        private void DriverPrint(string printerName, PrintInformation printInformation, int labelW = 0, int lableH = 0)
        {
            // Queues one positioned field on the current back end, and text always carries font
            // size and boldness. On the _tscPrinter and _godexPrinter back ends, barcodes and QR
            // codes share one call that takes only the rectangle and content. _posPrinter gives
            // barcodes the font size and QR codes neither.
            if (_isTSCPrinter)
            {
                if (_tscPrinter != null)
                    switch (printInformation.PrintContentType)
                    {
                        case PrintContentType.Text:
                            _tscPrinter.CreatePrintAction(printInformation.Rectangle, printInformation.FontSize, printInformation.IsBold,
                                printInformation.Content);
                            break;
                        case PrintContentType.BarCode:
                        case PrintContentType.QRCode:
                            _tscPrinter.CreatePrintAction(printInformation.Rectangle, printInformation.Content);
                            break;
                    }
            }
            else
            {
                if (printerName == _godexPrinterName)
                {
                    switch (printInformation.PrintContentType)
                    {
                        case PrintContentType.Text:
                            _godexPrinter.CreatePrintAction(printInformation.Rectangle, printInformation.FontSize, printInformation.IsBold,
                                printInformation.Content);
                            break;
                        case PrintContentType.BarCode:
                        case PrintContentType.QRCode:
                            _godexPrinter.CreatePrintAction(printInformation.Rectangle, printInformation.Content);
                            break;
                    }
                }
                else
                {
                    if (PrintKind == PrintKind.LabelPrint)
                    {
                        var rect = printInformation.Rectangle;
                        // Only X and Y go through DataConvert's millimetre-to-pixel helpers; Width
                        // and Height pass on unchanged. The object passed in is modified, which is
                        // why callers hand over a copy or a rebuilt rectangle.
                        printInformation.Rectangle = new Rectangle(DataConvert.MillimetersToPixelsWidth(rect.X), DataConvert.MillimetersToPixelsHeight(rect.Y),
                            rect.Width, rect.Height);
                        _log.Debug("标签打印：" + printInformation.Content);
                        switch (printInformation.PrintContentType)
                        {
                            case PrintContentType.Text:
                                _posPrinter.CreatePrintAction(printInformation.Rectangle, printInformation.FontSize, printInformation.IsBold,
                                    printInformation.Content);
                                break;
                            case PrintContentType.BarCode:                              
                                _posPrinter.CreatePrintAction(printInformation.Rectangle, printInformation.FontSize,printInformation.Content);
                                break;
                            case PrintContentType.QRCode:
                                _posPrinter.CreatePrintAction(printInformation.Rectangle, printInformation.Content);
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 通用打印机
        /// </summary>
        /// <param name="posPrintInfo"></param>
        /// <param name="posPrintPlan"></param>
        /// <param name="rowInfos"></param>
        /// <param name="posPrintTagConfigs"></param>
        public void TagUSBPrinter(PosPrintInfo posPrintInfo, PosPrintPlan posPrintPlan,
            List<RowInfo> rowInfos, List<PosPrintTagConfig> posPrintTagConfigs)
        {

            // Prints goods labels by sending printer commands over a raw USB connection instead of
            // a Windows driver. Size, gap, density, direction and reference point are sent once.
            // Then each copy of each row is drawn, printed as one label and the buffer cleared,
            // and the port is closed at the end. If the USB device for PrintName cannot be linked,
            // nothing is sent.
            string portName = posPrintInfo.PrintName;

            if (InitializeUSBPrinter(portName))
            {
                //打印机规格
                UsbPrintUtil.Instance.SendCmd2Usb(TSPLCMD.GetSizeCmd((int)posPrintPlan.lableWidth, (int)posPrintPlan.lableHeight));
                //间隙
                UsbPrintUtil.Instance.SendCmd2Usb(TSPLCMD.GetGapCmd((int)posPrintPlan.columnDiatance, 0));
                //清空缓存
                UsbPrintUtil.Instance.SendCmd2Usb(TSPLCMD.GetCLSCmd());
                //打印处理方式：密度
                UsbPrintUtil.Instance.SendCmd2Usb(TSPLCMD.GetDensityCmd(7));
                //打印处理方式：打印方向
                UsbPrintUtil.Instance.SendCmd2Usb(TSPLCMD.GetDirection(1, 0));
                //打印处理方式：参考点
                UsbPrintUtil.Instance.SendCmd2Usb(TSPLCMD.GetReferenceCmd(0, 0));

                foreach (RowInfo rowInfo in rowInfos)
                {
                    for (var i = 0; i < rowInfo.PrintCount; ++i)
                    {
                        int columnCount;
                        int leftMargin = posPrintPlan.leftmargin ?? 0;
                        if (!int.TryParse((posPrintPlan.columnCount ?? 1).ToString(), out columnCount))
                        {
                            columnCount = 1;
                        }

                        PrintGoodsTag(posPrintPlan.ExtraProperties, rowInfo, posPrintTagConfigs, (printInformation) =>
                        {
                            // The original rectangle is saved because printInformation itself is
                            // moved for each column. Every column's offset is then computed from
                            // the saved values rather than from the previous column's position.
                            var rect = printInformation.Rectangle;
                            for (int j = 0; j < columnCount; j++)
                            {
                                // Same column pitch as the driver path. With leftmargin 2,
                                // lableWidth 40 and columnDiatance 3, column 1 starts at 47 before
                                // USBPrint scales it.
                                int x = leftMargin + (Convert.ToInt32(leftMargin + (posPrintPlan.lableWidth ?? 0) + (posPrintPlan.columnDiatance ?? 0)) * j);
                                printInformation.Rectangle = new Rectangle(rect.X + x, rect.Y,
                                rect.Width, rect.Height);
                                USBPrint(printInformation);
                            }
                        }, Convert.ToInt32(posPrintPlan.lableWidth ?? 0));

                        //打印当前标签：打印数量，份数
                        UsbPrintUtil.Instance.SendCmd2Usb(TSPLCMD.GetPrintCmd(1));
                        //清空缓存
                        UsbPrintUtil.Instance.SendCmd2Usb(TSPLCMD.GetCLSCmd());
                    }
                }


                // Closed once after all labels, inside the success branch, so a failed link leaves
                // no port to close.
                UsbPrintUtil.Instance.CloseUsbPort();
            }
        }


        /// <summary>
        /// Links the USB printer whose device path equals path. Discovery runs only when the cached
        /// path list is null or empty; otherwise the existing list is searched as is. Returns false
        /// when discovery finds nothing, the path is not in the list, or LinkUsb fails.
        /// </summary>
        private bool InitializeUSBPrinter(string path)
        {
            bool success = true;
            if (UsbPrintUtil.Instance.CurrentDevicePath == null || UsbPrintUtil.Instance.CurrentDevicePath.Count == 0)
            {
                success = UsbPrintUtil.Instance.FindUsbPrinter();
            }
            if (!success)
            {
                //机器没有插USB或无USB打印机
                return false;
            }
            if (UsbPrintUtil.Instance.CurrentDevicePath != null && UsbPrintUtil.Instance.CurrentDevicePath.Count > 0)
            {
                // IndexOf uses exact string equality, so path must match a discovered device path
                // character for character.
                int index = UsbPrintUtil.Instance.CurrentDevicePath.IndexOf(path);
                if (index >= 0 && UsbPrintUtil.Instance.LinkUsb(index))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Sends one field to the linked USB printer. Positions are multiplied by 8, so a field at
        /// 5, 10 is sent at 40, 80. Width and Height are used as given or through their own scaling
        /// below.
        /// </summary>
        private void USBPrint(PrintInformation printInformation)
        {
            int posX = printInformation.Rectangle.X * 8;
            int posY = printInformation.Rectangle.Y * 8;

            switch (printInformation.PrintContentType)
            {
                case PrintContentType.Text:
                    // Text uses a fixed printer font name, with Width and Height passed unscaled.
                    UsbPrintUtil.Instance.SendText2Usb(posX, posY, "TSS24.BF2", printInformation.Content, 0, printInformation.Rectangle.Width, printInformation.Rectangle.Height);
                    break;
                case PrintContentType.BarCode:           
                    int x_info = printInformation.Rectangle.Width;
                    // Bar height is Height × 8 clamped to the range 40–80: Height 3 gives 24,
                    // raised to 40, and Height 12 gives 96, capped at 80. Width is passed as is,
                    // and doubled for the following argument.
                    int y_info = Math.Min(Math.Max(printInformation.Rectangle.Height * 8,40),80);
                    UsbPrintUtil.Instance.SendBarCode2Usb(posX, posY, "\"128\"", y_info, 1, x_info, x_info * 2, printInformation.Content, 0);
                    break;
                case PrintContentType.QRCode:
                    // The size argument is Width × 5 clamped to the range 1–10: Width 1 gives 5,
                    // and Width 3 gives 15, capped at 10.
                    UsbPrintUtil.Instance.SendQRCode(posX, posY, "L", Math.Min(Math.Max(printInformation.Rectangle.Width*5,1),10), "A", printInformation.Content, 0);
                    break;
            }

        }

        /// <summary>
        /// 打印标签
        /// </summary>
        /// <param name="extraProperties"></param>
        /// <param name="rowInfo"></param>
        /// <param name="posPrintTagConfigs"></param>
        /// <param name="printAction"></param>
        /// <param name="labelPageW"></param>
        private void PrintGoodsTag(string extraProperties, RowInfo rowInfo, List<PosPrintTagConfig> posPrintTagConfigs, Action<PrintInformation> printAction, int labelPageW)
        {
            // Resolves each configured field of one goods label and hands it to printAction, with
            // coordinates relative to the label. Goods are looked up by id in the logged-in
            // catalogue, falling back to packages. A row matching neither is skipped entirely
            // unless its GoodsId is "-1", which prints the template's fixed texts with no goods
            // data. Fields whose content is empty or whitespace produce no output.
            if (rowInfo == null || posPrintTagConfigs == null)
            {
                return;
            }
            var currGoods = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.FirstOrDefault(
                    x => x.id == rowInfo.GoodsId.Obj2Int());
            Package currPackage = null;
            if (currGoods == null)
            {
                currPackage =
                   CurrUserLogin.CurrReadAllOpt.GoodsInfo.Packages.FirstOrDefault(c => c.id.ToString() == rowInfo.GoodsId);
                if (currPackage == null && rowInfo.GoodsId != "-1")
                {
                    return;
                }
            }
            // The "-1" branch prints every config from its autoTxt without an emptiness check. 追溯码
            // becomes a QR code and 条码（图） a barcode, and the label-name prefix, if enabled, is
            // applied to those too.
            if (rowInfo.GoodsId == "-1")
            {
                foreach (PosPrintTagConfig posPrintTagConfig in posPrintTagConfigs)
                {
                    int leftDistance = posPrintTagConfig.leftDistance.Value;
                    int topDistance = posPrintTagConfig.topDistance.Value;
                    var printInformation = new PrintInformation(posPrintTagConfig)
                    {

                        Rectangle =
                            new Rectangle(leftDistance, topDistance, posPrintTagConfig.widthM ?? 10, posPrintTagConfig.heightM ?? 10),


                    };
                    if (posPrintTagConfig.name == "追溯码")
                    {
                        printInformation.PrintContentType = PrintContentType.QRCode;
                    }
                    else if (posPrintTagConfig.name == "条码（图）")
                    {
                        printInformation.PrintContentType = PrintContentType.BarCode;
                    }

                    if (posPrintTagConfig.isshowlblname)
                        printInformation.Content = posPrintTagConfig.name + ":" + posPrintTagConfig.autoTxt;
                    else
                        printInformation.Content = posPrintTagConfig.autoTxt;

                    if (printAction != null)
                        printAction(printInformation);
                }
                return;
            }
            var unitSet = 0;//0 默认按照数量、1 1kg显示、2 500g显示、3 100g显示 优先显示公斤,也以此为准所有售价以公斤为准
            // EnableKGConvert forces 2. Otherwise UnitSet is read, with a read failure giving 0
            // and a negative value clamped to 0. Values above 3 leave prices and quantities
            // unchanged in the converter methods.
            if (extraProperties.GetExtraPropertyValue<bool>(__enableKGConvert))
            {
                unitSet = 2;
            }
            else
            {
                try
                {
                    unitSet = extraProperties.GetExtraPropertyValue<int>(__UnitSet);//用来优先显示kg 
                }
                catch
                {
                    unitSet = 0;
                }
                unitSet = unitSet < 0 ? 0 : unitSet;
            }
            // A RetailProdInfo on the row marks a sold line. Its actual price, total and quantity
            // then replace catalogue values for goods, but not for packages.
            var isResl = rowInfo.RetailProdInfo != null;
            PosCustomizePrintCommonUtil posCustomizePrintCommonUtils = new PosCustomizePrintCommonUtil();
            foreach (PosPrintTagConfig posPrintTagConfig in posPrintTagConfigs)
            {
                var content = string.Empty;
                var isbarcode = false;
                var isqrcode = false;
                // For a goods row currPackage is null and currGoods is set; for a package row it
                // is the reverse, so each case picks from whichever object was found.
                switch (posPrintTagConfig.name)
                {
                    case "店名":
                        content = CurrUserLogin.BranchName;
                        break;
                    case "商品名称":
                        if (currPackage != null)
                        {
                            content = currPackage.packagename;
                        }
                        else
                        {
                            content = currGoods.goodsname;
                            if (isResl && rowInfo.RetailProdInfo.IsFree)
                            {
                                content = "(赠)" + content;
                            }
                        }
                        break;
                    case "编码":
                        content = (currPackage != null) ? currPackage.packagecode : currGoods.goodscode;
                        break;
                    case "规格":
                        content = (currPackage != null) ? "" : currGoods.standardname;
                        break;
                    case "POS号":
                        content = CurrUserLogin.PosCode;
                        break;
                    case "产地":
                        if (currPackage == null && !String.IsNullOrEmpty(currGoods.comeFrom) && currGoods.comeFrom != "0")
                        {
                            content = currGoods.comeFrom;
                        }
                        break;
                    case "单价":
                    case "售价":
                        // Sold goods use the price actually charged. The price is then restated
                        // for the unitSet weight, so goods at 20.00 per 公斤 with unitSet 2 show
                        // 10.00.
                        var salePrice = (currPackage != null) ? currPackage.saleprice : currGoods.saleprice;
                        if (isResl && currPackage == null)
                        {
                            salePrice = rowInfo.RetailProdInfo.SalePriceActual;
                        }
                        var unit = (currPackage != null) ? currPackage.goodsUnitName : currGoods.goodsunitname;
                        //根据单位转换价格
                        salePrice = GetPriceByConvertUnit(salePrice, unit, unitSet);
                        content = salePrice.ToString("0.00");
                        break;
                    case "单位":
                        content = (currPackage != null) ? currPackage.goodsUnitName : currGoods.goodsunitname;
                        // Only weight units are renamed; unitSet 0 keeps the unit as stored.
                        if (_KGUnits.Contains(content.ToUpper()) || _500gUnits.Contains(content.ToUpper()) || _gUnits.Contains(content.ToUpper()))
                        {
                            switch (unitSet)
                            {
                                case 1:
                                    content = "kg";
                                    break;
                                case 2:
                                    content = "500g";
                                    break;
                                case 3:
                                    content = "100g";
                                    break;
                            }
                        }
                        break;
                    case "促销价":
                        // For goods this takes GetRelayMemPrice(1); for packages it takes
                        // GetRelayVipPrice(1, saleprice). The result is converted by unit, and the
                        // sold line's price is not consulted.
                        var actualSalePrice = (currPackage != null) ? currPackage.GetRelayVipPrice(1, currPackage.saleprice) : currGoods.GetRelayMemPrice(1);

                        var unit2 = (currPackage != null) ? currPackage.goodsUnitName : currGoods.goodsunitname;
                        //根据单位转换价格
                        actualSalePrice = GetPriceByConvertUnit(actualSalePrice, unit2, unitSet);
                        content = actualSalePrice.ToString("0.00");
                        break;
                    case "会员价":
                        var actualMemPrice = (currPackage != null) ? currPackage.GetRelayVipPrice(1, currPackage.saleprice) : currGoods.GetRelayMemPrice(1);
                        var unit3 = (currPackage != null) ? currPackage.goodsUnitName : currGoods.goodsunitname;
                        //根据单位转换价格
                        actualMemPrice = GetPriceByConvertUnit(actualMemPrice, unit3, unitSet);
                        content = actualMemPrice.ToString("0.00");
                        break;
                    case "总价":
                    case "金额":
                        // Package and unsold goods totals use the default decimal ToString, so
                        // they are not forced to two decimals. Sold goods use the row total
                        // formatted "0.00".
                        if (currPackage != null)
                        {
                            content = currPackage.saleprice.ToString();
                        }
                        else
                        {
                            if (isResl)
                            {
                                content = rowInfo.RetailProdInfo.Total.ToString("0.00");
                            }
                            else
                            {
                                content = currGoods.saleprice.ToString();
                            }
                        }
                        break;
                    case "数量":
                        var unit4 = (currPackage != null) ? currPackage.goodsUnitName : currGoods.goodsunitname;
                        // Sold goods show their quantity restated for unitSet; other rows show 1
                        // stock unit restated. For a unit of 克 with unitSet 1, the 1 becomes
                        // 0.001.
                        if (currPackage == null && isResl)
                        {
                            var quantity = rowInfo.RetailProdInfo.Quantity;
                            quantity = GetQuantityByConvertUnit(quantity, unit4, unitSet);
                            content = quantity.ToString("0.000");
                        }
                        else
                        {
                            var quantity = GetQuantityByConvertUnit(1, unit4, unitSet);
                            content = quantity.ToString("0.000");
                        }
                        break;

                    case "条码（数字）":
                        // Sold goods get a built price barcode. Both the numeric version and the
                        // barcode image version pass the quantity through
                        // UnitCattyConverKg first.
                        if (isResl && currGoods != null)
                        {
                            var kgamoutText = UnitConverWeightAndPrice.UnitCattyConverKg(rowInfo.RetailProdInfo.UnitName, rowInfo.RetailProdInfo.Quantity);
                            content = GetAmountBarCode(currGoods, rowInfo.RetailProdInfo.Total, kgamoutText);

                        }
                        else
                        {
                            content = (currPackage != null) ? currPackage.barCode : currGoods.barcode;
                        }
                        break;
                    case "条码（图）":
                        if (isResl && currGoods != null)
                        {
                            var kgamout = UnitConverWeightAndPrice.UnitCattyConverKg(rowInfo.RetailProdInfo.UnitName, rowInfo.RetailProdInfo.Quantity);
                            content = GetAmountBarCode(currGoods, rowInfo.RetailProdInfo.Total, kgamout);

                        }
                        else
                        {
                            content = (currPackage != null) ? currPackage.barCode : currGoods.barcode;
                        }
                        // The flag is set even when content is empty; the emptiness check below
                        // then drops the field.
                        isbarcode = true;
                        break;
                    case "保质期":
                        // Shelf life is shown in days and only when positive. Package rows have no
                        // currGoods, so they never print it.
                        if (currGoods != null && currGoods.expirationdate > 0)
                        {
                            content = currGoods.expirationdate.ToString() + "天";
                        }
                        break;
                    case "追溯码":
                        // The trace code is looked up without a sale code, so FindQRCode returns
                        // the stored code itself rather than a built link.
                        if (currPackage == null)
                        {
                            content = FindQRCode(currGoods.id);
                            isqrcode = true;
                        }
                        break;
                    case "日期":
                        content = DateTime.Now.ToString("yyyy-MM-dd HH:mm");
                        break;
                    default:
                        if (posPrintTagConfig.name.Contains("自定义文本"))
                        {
                            content = posPrintTagConfig.autoTxt;
                        }
                        break;
                }
                if (!string.IsNullOrWhiteSpace(content))
                {
                    int leftDistance = posPrintTagConfig.leftDistance.Value;
                    int topDistance = posPrintTagConfig.topDistance.Value;
                    var printInformation = new PrintInformation(posPrintTagConfig)
                    {

                        Rectangle =
                                   new Rectangle(leftDistance, topDistance, posPrintTagConfig.widthM ?? 10, posPrintTagConfig.heightM ?? 10),


                    };
                    if (isqrcode)
                    {
                        printInformation.PrintContentType = PrintContentType.QRCode;
                        printInformation.Content = content;
                        if (printAction != null)
                            printAction(printInformation);

                    }
                    else if (isbarcode)
                    {
                        printInformation.PrintContentType = PrintContentType.BarCode;
                        printInformation.Content = content;
                        if (printAction != null)
                            printAction(printInformation);
                    }
                    else
                    {
                        if (posPrintTagConfig.isshowlblname)
                            content = posPrintTagConfig.name + ":" + content;

                        // Only 商品名称, 口味 and 店名 are wrapped, and only when a positive label width
                        // is given. Other text is drawn on one line at its configured position.
                        if (printInformation.LineLimit && labelPageW > 0)
                        {
                            //基于采集标签模糊匹配，太麻烦，各自解析分别处理
                            if (posPrintTagConfig.name == "商品名称" || posPrintTagConfig.name == "口味" || posPrintTagConfig.name == "店名")
                            {
                                _graphics.PageUnit = GraphicsUnit.Millimeter;//设置绘图单位为毫米。。。  
                                Font font = new Font("微软雅黑", (float)printInformation.FontSize, printInformation.IsBold ? FontStyle.Bold : FontStyle.Regular);
                                // Line height comes from measuring one full-width character in
                                // this font. Each wrapped line is placed that many millimetres
                                // below the previous one.
                                SizeF size = MeasureMillimeters("微", font, _graphics);
                                // Usable width is the label width minus the field's left offset,
                                // and a field starting at or beyond the right edge is dropped. The
                                // label-name prefix, if added above, is part of the measured text.
                                var WidthMax = labelPageW - printInformation.LeftDistance;
                                var OkStr = content;
                                var countnum = 0;
                                if (WidthMax <= 0)
                                {
                                    continue;
                                }
                                var strListt = Str2List(OkStr, WidthMax, _graphics, font);
                                if (strListt.Count <= 0)
                                {
                                    continue;
                                }

                                foreach (var strItem in strListt)
                                {
                                    printInformation.Content = strItem;
                                    printInformation.Rectangle = new Rectangle(leftDistance, topDistance + Convert.ToInt32(size.Height) * countnum, posPrintTagConfig.widthM ?? 10, posPrintTagConfig.heightM ?? 10);
                                    if (printAction != null)
                                        printAction(printInformation);
                                    countnum++;
                                    // rowCnt caps the number of lines. With rowCnt 2 and three
                                    // wrapped lines, only the first two print and the rest is
                                    // discarded.
                                    if (countnum == posPrintTagConfig.rowCnt)
                                    {
                                        break;
                                    }
                                }
                                // The wrapped lines replace the single-line draw below.
                                continue;

                            }
                        }

                        printInformation.Content = content;
                        printInformation.Rectangle = new Rectangle(leftDistance, topDistance, posPrintTagConfig.widthM ?? 10, posPrintTagConfig.heightM ?? 10);
                        if (printAction != null)
                            printAction(printInformation);
                    }
                }
            }
        }

        /// <summary>
        /// Width of str in millimetres, used by Str2List for every fit test.
        /// </summary>
        public float measurestr(string str, Font f, Graphics g)

        {

            return MeasureMillimeters(str, f, g).Width;

        }

        /// <summary>
        /// The size in millimetres, the PageUnit the callers set: Mono's MeasureString answers in the
        /// graphics' pixels whatever its PageUnit.
        /// </summary>
        private static SizeF MeasureMillimeters(string str, Font f, Graphics g)
        {
            // On other platforms the measured size is returned unchanged, so callers must set
            // PageUnit to Millimeter on g first. On Unix, 96 pixels at 96 DPI become 96 × 25.4 /
            // 96 = 25.4 mm.
            SizeF size = g.MeasureString(str, f);
            if (Environment.OSVersion.Platform == PlatformID.Unix)
            {
                size = new SizeF(size.Width * 25.4f / g.DpiX, size.Height * 25.4f / g.DpiY);
            }
            return size;
        }

        /// <summary>
        /// Wraps by characters. It takes the longest prefix that fits width_max_px, repeats on the
        /// rest, and returns the pieces in order. A null or empty input gives an empty list. With a
        /// limit that fits three characters, "ABCDE" gives "ABC" then "DE".
        /// </summary>
        public List<string> Str2List(string str, float width_max_px, Graphics g, Font font)
        {
            List<string> ResultList = new List<string>();
            if (string.IsNullOrEmpty(str))
            {
                return ResultList;
            }
            // Starts with the whole string and shortens the candidate by one character each pass.
            for (int i = str.Length; i >= 0; i--)
            {
                if (string.IsNullOrEmpty(str))
                {
                    break;
                }
                string tmpStr = str.Substring(0, i);
                float tmpWidth = measurestr(tmpStr, font, g);
                if (tmpWidth <= width_max_px || (tmpWidth > width_max_px && tmpStr.Length == 1))//如果当前截取的字符串小于长度或者当前截取的字符串等于大于长度但是长度为1，则进行添加操作（这样做是防止某个字符串中间出现大于设定最大长度的字符时进入死循环）
                {
                    ResultList.Add(tmpStr);
                    str = str.Substring(i);//截取剩下的字符串 
                    if (string.IsNullOrEmpty(str))
                    {
                        break;
                    }
                    if (measurestr(str, font, g) <= width_max_px)////如果截取剩下的字符串小于等于设定最大长度的话，就直接添加到结果集
                    {
                        ResultList.Add(str);
                        return ResultList;
                    }
                    else
                    {
                        // After a cut, the remainder is already known not to fit. Resetting i to
                        // its length lets the loop's decrement begin one character shorter.
                        i = str.Length;
                        if (i == 1)
                        {
                            ResultList.Add(str);
                            return ResultList;
                        }
                    }
                }
            }
            // Reached only if the loop ends without accepting a piece; the string is then returned
            // whole.
            if (ResultList.Count == 0)
            {
                ResultList.Add(str);
            }
            return ResultList;
        }

        /// <summary>
        /// 根据kg,500g,100g为单定单位转换数量  unitset 0默认按照数量、1 1kg显示、2 500g显示、3 100g显示 
        /// 不是所以商品都支持转换，比如个、袋、桶，主要将公斤转化
        /// </summary>
        /// <param name="quantity"></param>
        /// <param name="unit"></param>
        /// <param name="unitset"></param>
        /// <returns></returns>
        private decimal GetQuantityByConvertUnit(decimal quantity, string unit, int unitset)
        {
            // Restates a quantity measured in unit as a count of the weight chosen by unitset.
            // Units outside the three lists, unitset 0 and values above 3 keep the quantity as is.
            // A null unit throws in ToUpper, and the exception is caught, logged and the quantity
            // returned unchanged. For example, 3 斤 with unitset 1 gives 1.5, and 2 公斤 with unitset
            // 3 gives 20.
            decimal result;
            try
            {
                switch (unitset)
                {
                    case 0://数量
                        result = quantity;
                        break;
                    case 1:// 1kg显示',
                        if (_KGUnits.Contains(unit.ToUpper()))
                        {
                            result = quantity;
                        }
                        else if (_500gUnits.Contains(unit.ToUpper()))
                        {
                            result = quantity / 2;
                        }
                        else if (_gUnits.Contains(unit.ToUpper()))
                        {
                            result = quantity / 1000;
                        }
                        else
                        {
                            result = quantity;
                        }
                        break;
                    case 2:// '500g显示',
                        if (_KGUnits.Contains(unit.ToUpper()))
                        {
                            result = quantity * 2;
                        }
                        else if (_500gUnits.Contains(unit.ToUpper()))
                        {
                            result = quantity;
                        }
                        else if (_gUnits.Contains(unit.ToUpper()))
                        {
                            result = quantity / 500;
                        }
                        else
                        {
                            result = quantity;
                        }
                        break;
                    case 3://'100g显示
                        if (_KGUnits.Contains(unit.ToUpper()))
                        {
                            result = quantity * 10;
                        }
                        else if (_500gUnits.Contains(unit.ToUpper()))
                        {
                            result = quantity * 5;
                        }
                        else if (_gUnits.Contains(unit.ToUpper()))
                        {
                            result = quantity / 100;
                        }
                        else
                        {
                            result = quantity;
                        }
                        break;
                    default:
                        result = quantity;
                        break;
                }
            }
            catch (Exception e)
            {
                _log.Error("单位转换取数量错误", e);
                result = quantity;
            }
            return result;
        }

        /// <summary>
        /// The lists are shared by both converters and the 单位 case. Units are matched after
        /// ToUpper, so only the uppercase or Chinese entries can match; "kg" matches through "KG".
        /// </summary>
        private List<string> _KGUnits = new List<string>() { "公斤", "kg", "Kg", "kG", "KG", "千克", "1千克", "1KG", "1公斤" };
        private List<string> _500gUnits = new List<string>() { "0.5KG", "500G", "500克", "斤", "市斤", "0.5千克", "0.5公斤" };
        private List<string> _gUnits = new List<string>() { "1G", "克", "G", "1克" };
        /// <summary>
        /// 根据kg,500g,100g为单定单位转换价格unitset 0默认按照数量、1 1kg显示、2 500g显示、3 100g显示 
        /// 不是所以商品都支持转换，比如个、袋、桶，主要将公斤转化
        /// </summary>
        /// <param name="price"></param>
        /// <param name="unit"></param>
        /// <param name="unitset"></param>
        /// <returns></returns>
        private decimal GetPriceByConvertUnit(decimal price, string unit, int unitset)
        {
            // Counterpart of GetQuantityByConvertUnit: a price per stock unit becomes a price per
            // display weight, so it scales the opposite way. A price of 3 per 克 with unitset 3
            // becomes 300 per 100g, and 20 per 公斤 with unitset 2 becomes 10. Null units and
            // unlisted units behave as in the quantity converter.
            decimal result;
            try
            {
                switch (unitset)
                {
                    case 0://价格
                        result = price;
                        break;
                    case 1:// 1kg显示',
                        if (_KGUnits.Contains(unit.ToUpper()))
                        {
                            result = price;
                        }
                        else if (_500gUnits.Contains(unit.ToUpper()))
                        {
                            result = price * 2;
                        }
                        else if (_gUnits.Contains(unit.ToUpper()))
                        {
                            result = price * 1000;
                        }
                        else
                        {
                            result = price;
                        }
                        break;
                    case 2:// '500g显示',
                        if (_KGUnits.Contains(unit.ToUpper()))
                        {
                            result = price / 2;
                        }
                        else if (_500gUnits.Contains(unit.ToUpper()))
                        {
                            result = price;
                        }
                        else if (_gUnits.Contains(unit.ToUpper()))
                        {
                            result = price * 500;
                        }
                        else
                        {
                            result = price;
                        }
                        break;
                    case 3://'100g显示
                        if (_KGUnits.Contains(unit.ToUpper()))
                        {
                            result = price / 10;
                        }
                        else if (_500gUnits.Contains(unit.ToUpper()))
                        {
                            result = price / 5;
                        }
                        else if (_gUnits.Contains(unit.ToUpper()))
                        {
                            result = price * 100;
                        }
                        else
                        {
                            result = price;
                        }
                        break;
                    default:
                        result = price;
                        break;
                }
            }
            catch (Exception e)
            {
                _log.Error("单位转换取售价错误", e);
                result = price;
            }
            return result;
        }


        /// <summary>
        /// 打印标签
        /// </summary>
        /// <param name="labelPrintModel"></param>
        /// <param name="posPrintTagConfigs"></param>
        /// <param name="printAction"></param>
        /// <param name="labelPageW"></param>
        /// <param name="fontName"></param>
        private void PrintGoodsTag(LabelPrintModel labelPrintModel, List<PosPrintTagConfig> posPrintTagConfigs, Action<PrintInformation> printAction, int labelPageW, string fontName)
        {
            // Resolves order-item label fields from a LabelPrintModel, and all of its output is
            // text. When the model carries an order remark, the label holds only its number and
            // the wrapped remark, and the configured fields are not printed.
            if (labelPrintModel == null || posPrintTagConfigs == null)
            {
                return;
            }

            if (!String.IsNullOrEmpty(labelPrintModel.OrderRemark))
            {
                // The remark layout borrows the first config's width and height, so
                // posPrintTagConfigs must hold at least one entry; First throws on an empty list.
                var posPrintTagConfig = posPrintTagConfigs.First();

                var Content = "整单备注:" + labelPrintModel.OrderRemark;
                var number = 0;
                var labelHigh = 0;
                // Built with the parameterless constructor, so PrintContentType keeps its default
                // Text and LineLimit stays true. The font size is fixed at 10.
                var printInformation = new PrintInformation();
                printInformation.FontSize = 10;
                printInformation.IsBold = false;
                printInformation.LeftDistance = 0;
                printInformation.TopDistance = 0;
                var content = "";

                _graphics.PageUnit = GraphicsUnit.Millimeter;//设置绘图单位为毫米。。。  
                Font font = new Font(fontName, (float)printInformation.FontSize, FontStyle.Regular);
                SizeF size = _graphics.MeasureString("m", font);
                var WidthMax = labelPageW - printInformation.LeftDistance;

                var number1 = "序号";
                if (!String.IsNullOrWhiteSpace(labelPrintModel.NumberPrefix))
                {
                    // Trailing ASCII or full-width colons are trimmed, so a prefix "No.:" with
                    // number 12 prints "No.12".
                    number1 = labelPrintModel.NumberPrefix.TrimEnd(new char[] { ':', '：' });
                }
                number1 = number1 + labelPrintModel.Number;
                printInformation.Content = number1;
                printInformation.Rectangle = new Rectangle(number, labelHigh, posPrintTagConfig.widthM ?? 10, posPrintTagConfig.heightM ?? 10);
                if (printAction != null)
                    printAction(printInformation);

                content = Content;
                var index = 1;
                // Element 1 of CutString's result is fed back in and element 0 is printed, so the
                // loop ends only when CutString returns an empty remainder. Lines start one
                // measured "m" height below the number.
                while (!string.IsNullOrEmpty(content))
                {
                    var str = _posCustomizePrintCommonUtil.CutString(content, WidthMax, _graphics, size.Width, font, 1, "");
                    content = str[1];
                    printInformation.Content = str[0];
                    printInformation.Rectangle = new Rectangle(number, labelHigh + Convert.ToInt32(size.Height) * index, posPrintTagConfig.widthM ?? 10, posPrintTagConfig.heightM ?? 10);
                    if (printAction != null)
                        printAction(printInformation);
                    index++;
                }
                return;
            }

            // Works on deep copies because the 序号 case renames the config to the model's number
            // prefix. The caller's configs stay unchanged for the next model.
            foreach (PosPrintTagConfig posPrintTagConfig in posPrintTagConfigs.Select(p => p.DeepCopy()))
            {
                var content = string.Empty;
                switch (posPrintTagConfig.name)
                {
                    case "店名":
                        content = CurrUserLogin.BranchName;
                        break;
                    case "商品名称":
                        content = labelPrintModel.GoodsName;
                        break;
                    case "桌号":
                        content = labelPrintModel.DeskNo;
                        break;
                    case "序号":
                        content = labelPrintModel.Number;
                        if (!String.IsNullOrWhiteSpace(labelPrintModel.NumberPrefix))
                        {
                            // The renamed config then serves as the label name when isshowlblname
                            // is set: prefix "Table:" gives name "Table" and content "Table:12".
                            posPrintTagConfig.name = labelPrintModel.NumberPrefix.TrimEnd(new char[] { ':', '：' });
                        }
                        break;
                    case "单价":
                        content = labelPrintModel.Price;
                        break;
                    case "售价":
                        content = labelPrintModel.SalePrice;
                        break;
                    case "总价":
                        content = labelPrintModel.TotalPrice;
                        break;
                    case "金额":
                        content = labelPrintModel.Total;
                        break;
                    case "口味":
                        content = labelPrintModel.Taste;
                        break;
                    case "多页码":
                        content = labelPrintModel.MutilPages;
                        break;
                    case "时间":
                        content = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                        break;
                    case "数量":
                        content = labelPrintModel.Quantity;
                        break;
                    default:
                        if (posPrintTagConfig.name.Contains("自定义文本"))
                        {
                            content = posPrintTagConfig.autoTxt;
                        }
                        break;
                }
                if (!string.IsNullOrWhiteSpace(content))
                {
                    int leftDistance = posPrintTagConfig.leftDistance.Value;
                    int topDistance = posPrintTagConfig.topDistance.Value;
                    var printInformation = new PrintInformation(posPrintTagConfig);
                    if (posPrintTagConfig.isshowlblname)
                        content = posPrintTagConfig.name + ":" + content;

                    // Same wrapping as the goods overload, but measured with fontName.
                    if (printInformation.LineLimit && labelPageW > 0)
                    {
                        //基于采集标签模糊匹配，太麻烦，各自解析分别处理
                        if (posPrintTagConfig.name == "商品名称" || posPrintTagConfig.name == "口味" || posPrintTagConfig.name == "店名")
                        {
                            _graphics.PageUnit = GraphicsUnit.Millimeter;//设置绘图单位为毫米。。。  
                            Font font = new Font(fontName, (float)printInformation.FontSize, printInformation.IsBold ? FontStyle.Bold : FontStyle.Regular);
                            SizeF size = MeasureMillimeters("微", font, _graphics);
                            var WidthMax = labelPageW - printInformation.LeftDistance;
                            var OkStr = content;
                            var countnum = 0;
                            if (WidthMax <= 0)
                            {
                                continue;
                            }
                            var strListt = Str2List(OkStr, WidthMax, _graphics, font);
                            if (strListt.Count <= 0)
                            {
                                continue;
                            }

                            foreach (var strItem in strListt)
                            {
                                printInformation.Content = strItem;
                                printInformation.Rectangle = new Rectangle(leftDistance, topDistance + Convert.ToInt32(size.Height) * countnum, posPrintTagConfig.widthM ?? 10, posPrintTagConfig.heightM ?? 10);
                                if (printAction != null)
                                    printAction(printInformation);
                                countnum++;
                                if (countnum == posPrintTagConfig.rowCnt)
                                {
                                    break;
                                }
                            }
                            continue;

                        }
                    }
                    printInformation.Content = content;
                    printInformation.Rectangle = new Rectangle(leftDistance, topDistance, posPrintTagConfig.widthM ?? 10, posPrintTagConfig.heightM ?? 10);
                    if (printAction != null)
                        printAction(printInformation);
                }
            }
        }

        /// <summary>
        /// Builds a weighed-goods barcode from a fixed "27", the goods' weighplu padded to 5
        /// digits, a scaled 5-digit value and an EAN-13 check digit. The value is the total when
        /// isAmountCode is set, otherwise the quantity. For example, weighplu "123" and total 12.34
        /// scaled by 100 give "270012301234" plus the check digit. PadLeft never truncates, so a
        /// scaled value above 99999 makes a longer string.
        /// </summary>
        private string GetAmountBarCode(Item currGoods, decimal total, decimal quantity)
        {
            string strBarCode;
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.isAmountCode)
            {
                decimal timesAmount;
                // Total precision "0" and "1" scale by 1 and 10; any other value, including null,
                // scales by 100.
                switch (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BarCode13TotalPrecision)
                {
                    case "0":
                        timesAmount = 1;
                        break;
                    case "1":
                        timesAmount = 10;
                        break;
                    default:
                        timesAmount = 100;
                        break;
                }
                strBarCode = "27" + currGoods.weighplu.PadLeft(5, '0') + ((total * timesAmount).Dec2Int()).ToString("G").PadLeft(5, '0');
            }
            else
            {
                decimal timesAmount;
                // Weight precision "0", "1" and "2" scale by 1, 10 and 100; anything else scales
                // by 1000, so quantity 0.25 becomes 250 by default.
                switch (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BarCode13WeightPrecision)
                {
                    case "0":
                        timesAmount = 1;
                        break;
                    case "1":
                        timesAmount = 10;
                        break;
                    case "2":
                        timesAmount = 100;
                        break;
                    default:
                        timesAmount = 1000;
                        break;
                }
                strBarCode = "27" + currGoods.weighplu.PadLeft(5, '0') + ((quantity * timesAmount).Dec2Int()).ToString("G").PadLeft(5, '0');
            }
            var checkSum = PosCreateTagImage.GetEAN13Checksum(strBarCode);
            strBarCode = strBarCode + checkSum.ToString();
            return strBarCode;
        }

        /// <summary>
        /// 获取追溯码
        /// </summary>
        /// <param name="Id"></param>
        /// <param name="SaleCode"></param>
        /// <returns></returns>
        public string FindQRCode(long Id, string SaleCode = "")
        {
            // Returns the trace code for goods Id, or an empty string when none is found. When
            // Tracestallinfo's platCode is "ZZ" it reads TraceOutGoodsInfo; otherwise it reads
            // Tracegoodsindetail. In both, the entry with the highest id for the goods wins. A
            // non-empty SaleCode turns a Tracegoodsindetail code into a query URL on
            // PosServiceConfig.Backtracking carrying tenant, stall, goods, trace and sale codes.
            string qrcode = string.Empty;
            if (CurrUserLogin.CurrReadAllOpt.Tracestallinfo != null && CurrUserLogin.CurrReadAllOpt.Tracestallinfo.platCode == "ZZ")
            {
                if (CurrUserLogin.CurrReadAllOpt.TraceOutGoodsInfo != null && CurrUserLogin.CurrReadAllOpt.TraceOutGoodsInfo.Count > 0)
                {
                    var goodsinfo = CurrUserLogin.CurrReadAllOpt.TraceOutGoodsInfo.Where(pp => pp.goodsId == Id).OrderByDescending(pp => pp.id).FirstOrDefault();
                    if (goodsinfo != null)
                    {
                        qrcode = goodsinfo.qrCode.ToString();
                    }
                }
            }
            else
            {
                if (CurrUserLogin.CurrReadAllOpt.Tracegoodsindetail != null && CurrUserLogin.CurrReadAllOpt.Tracegoodsindetail.Count > 0)
                {
                    var goodsinfo = CurrUserLogin.CurrReadAllOpt.Tracegoodsindetail.Where(pp => pp.goodsid == Id).OrderByDescending(pp => pp.id).FirstOrDefault();
                    if (goodsinfo != null)
                    {
                        qrcode = goodsinfo.tracecode;
                        //开启商家追溯
                        if (!string.IsNullOrEmpty(qrcode) && !string.IsNullOrEmpty(SaleCode))
                        {
                            qrcode = PosServiceConfig.Backtracking + "/portal/farmRetrospect/viewGoodsSellInfo?tenantId=" + goodsinfo.tenantid + "&stallId=" + goodsinfo.stallid + "&goodsId=" + goodsinfo.goodsid + "&traceCode=" + qrcode + "&saleCode=" + SaleCode + "";
                        }
                    }
                }
            }
            return qrcode;
        }

        /// <summary>
        /// One positioned field passed from PrintGoodsTag to a print callback. Rectangle holds
        /// position and size relative to the label, and callers shift or convert it before drawing.
        /// </summary>
        private class PrintInformation
        {

            public PrintInformation()
            {

            }

            /// <summary>
            /// Takes font and offsets from the config, defaulting to size 14, not bold and offset 0
            /// when unset.
            /// </summary>
            public PrintInformation(PosPrintTagConfig posPrintTagConfig)
            {
                FontSize = posPrintTagConfig.size ?? 14;
                IsBold = posPrintTagConfig.isBold ?? false;
                LeftDistance = posPrintTagConfig.leftDistance ?? 0;
                TopDistance = posPrintTagConfig.topDistance ?? 0;
            }

            public PrintContentType PrintContentType { get; set; }

            public Rectangle Rectangle { get; set; }

            public int FontSize { get; set; }

            public bool IsBold { get; set; }

            public string Content { get; set; }

            public int LeftDistance { get; set; }

            public int TopDistance { get; set; }

            /// <summary>
            /// Turns on the wrapping of long names in both PrintGoodsTag overloads.
            /// </summary>
            public bool LineLimit { get; set; } = true;
        }

        /// <summary>
        /// Text is listed first, so it is the value any PrintInformation holds until a barcode or
        /// QR type is assigned.
        /// </summary>
        private enum PrintContentType
        {
            Text,
            BarCode,
            QRCode
        }
        /// <summary>
        /// Keys read from the plan's ExtraProperties in PrintGoodsTag to choose unitSet.
        /// </summary>
        static string __enableKGConvert = "EnableKGConvert";
        static string __UnitSet = "UnitSet";
        private static readonly ILog _log = LogManager.GetLogger(typeof(LabelPrintService));
        /// <summary>
        /// A single shared Graphics from a Form that is never shown, used only for text
        /// measurement. Callers set its PageUnit to Millimeter before measuring.
        /// </summary>
        private static readonly Graphics _graphics = new System.Windows.Forms.Form().CreateGraphics();
    }
}
