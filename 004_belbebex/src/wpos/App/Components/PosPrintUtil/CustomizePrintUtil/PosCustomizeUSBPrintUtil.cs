/*
 * Drives a receipt printer over a USB link. The constructor stores the template and goods lists
 * for the inherited printing logic, then scans the attached USB printer paths and links to the
 * first one whose path contains the configured device string. Every command, cash-drawer pulse and
 * raster band goes out through SendDate, which logs send failures instead of throwing them.
 * AfterPrintExe closes the port when printing ends.
 */
using log4net;
using libUsbContorl;
using belbebex.pos.model.cashierdb.table;
using belbebex.wpos.App.Components.PosPrintUtil.CustomizePrintModel;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;

namespace belbebex.wpos.App.Components.PosPrintUtil.CustomizePrintUtil
{
    public class PosCustomizeUSBPrintUtil : PosCustomizePrintUtil
    {
        /// <summary>
        /// Holds what LinkUSB returned for the matching path; it stays false when no path matches
        /// or the scan throws.
        /// </summary>
        public bool _IsConnect;
        private readonly UsbOperation NewUsb = new UsbOperation();
        private static readonly ILog _log = LogManager.GetLogger(typeof(PosCustomizeUSBPrintUtil));

        public PosCustomizeUSBPrintUtil(List<CustomizeSettlementTemplate> list, List<PrintGoodsInfo> saleList, List<PrintGoodsInfo> refundList, bool isPrintSingleNote,
            PrinterUsb printerUsb)
        {
            printList = list;
            this.saleList = saleList;
            this.refundList = refundList;
            this.printSingleNote = isPrintSingleNote;
            pi = new PosUSBPrinterInfo(printerUsb);
            commonUtil = new PosCustomizePrintCommonUtil();
            cmdUtil = new PrinterCmdUtils();
            try
            {
                NewUsb.FindUSBPrinter();
                // LinkUSB takes the position of the path in mCurrentDevicePath, so i counts the
                // skipped paths: with paths [A, B, C] and a match on C, LinkUSB(2) is called.
                var i = 0;
                foreach (var printerPath in NewUsb.mCurrentDevicePath)
                {
                    if (!printerPath.Contains(((PosUSBPrinterInfo)pi).Usb_Device))
                    {
                        i++;
                        continue;
                    }

                    var linkUsb = NewUsb.LinkUSB(i);
                    _IsConnect = linkUsb;
                    _log.Info((printerPath.ToString() + "USB打开") + linkUsb.ToString());
                    break;
                }
            }
            catch (Exception ex)
            {
                // A failed scan is only logged, so the object is still built, with _IsConnect left
                // false.
                _log.Debug(("获取USB打印机遇到异常"), ex);
            }
        }

        public override void AfterPrintExe()
        {
            try
            {
                NewUsb.CloseUSBPort();
            }
            catch (Exception ex)
            {
                _log.Error(("CloseUSBPort"), ex);
            }
        }

        public override void ExceptionPrintExe(Exception ex)
        {
            _log.Error(("usb打印小票异常"), ex);
        }
        public override void SendDate(byte[] bytes)
        {
            try
            {
                NewUsb.SendData2USB(bytes, bytes.Length);
            }
            catch (Exception ex)
            {
                _log.Error(("请检查usb打印机连接"), ex);
            }
        }
        public override void OpenCashBox()
        {
            try
            {
                // ESC/POS drawer-kick sequence ESC p m t1 t2, converted to bytes before it is
                // sent.
                char[] data = { Convert.ToChar(27), 'p', Convert.ToChar(0), Convert.ToChar(60), Convert.ToChar(255) };
                byte[] by_data = Encoding.GetEncoding("GB2312").GetBytes(data);
                this.SendDate(by_data);
            }
            catch (Exception ex)
            {
                _log.Error(("usb打印机请检查开钱箱"), ex);
            }
        }
        public override void PrintPic(Bitmap bmp, bool zoom = false)
        {
            base.PrintPic(bmp, zoom);
            // ESC @ resets the printer and ESC 3 0 then sets line spacing to zero dots before the
            // image bands.
            byte[] data = Encoding.GetEncoding("GB2312").GetBytes(((char)27).ToString() + "@");
            this.SendDate(data);
            byte[] by_cmdData = new byte[] { 0X1B, 0X33, 0 };
            this.SendDate(by_cmdData);
            by_cmdData[0] = 0;
            by_cmdData[1] = 0;
            by_cmdData[2] = 0;
            // ESC * with mode 33 selects 24-dot double-density columns, and nL and nH carry the
            // width: 384 pixels gives 128 and 1.
            byte[] m_by = new byte[] { 0x1b, 0x2a, 0x00, 0x00, 0x00 };
            m_by[2] = 0x21;
            m_by[3] = (byte)(bmp.Width % 256);
            m_by[4] = (byte)(bmp.Width / 256);

            // Bands of 24 rows are sent in turn, and Height / 24 + 1 bands cover the image: a
            // height of 50 gives three bands, with rows past 49 left blank.
            for (int j = 0; j < bmp.Height / 24 + 1; j++)
            {
                this.SendDate(m_by);

                for (int i = 0; i < bmp.Width; i++)
                {
                    for (int k = 0; k < 24; k++)
                    {
                        if (((j * 24) + k) < bmp.Height)
                        {
                            Color color = bmp.GetPixel(i, j * 24 + k);
                            // A pixel counts as dark when its red channel is zero. Row k adds bit
                            // 128 >> (k % 8) to byte k / 8, so k = 10 adds 32 to the second byte.
                            if (color.R == 0)
                            {
                                by_cmdData[k / 8] += (byte)(128 >> (k % 8));
                            }
                        }
                    }
                    this.SendDate(by_cmdData);
                    // Column bytes are built by addition, so they must be cleared before the next
                    // column or bits would carry over.
                    by_cmdData[0] = 0;
                    by_cmdData[1] = 0;
                    by_cmdData[2] = 0;
                }
                data = Encoding.GetEncoding("GB2312").GetBytes("\n");
                this.SendDate(data);
            }
        }
    }
}
