/*
 * Builds printer commands as text and sends them to a label printer over USB. TSPLCMD only formats
 * strings: each method returns one TSPL command ending in CRLF, so several can be concatenated and
 * sent at once. UsbPrinterBase wraps a lazily created UsbOperation and exposes its find, link,
 * path and close steps, catching and logging errors from the find calls. UsbPrintUtil is a single
 * shared instance whose send methods format a command, encode it as UTF-8 and pass the bytes
 * straight to SendData2USB. The send methods never call the find or link steps themselves; those
 * are left to the caller through the base class.
 */
using System;
using System.Collections.Generic;
using System.Text;
using belbebex.pos.utils;
using libUsbContorl;
using log4net;

namespace belbebex.wpos.App.Components.PosPrintUtil.PosLabelPrint
{
    public class TSPLCMD
    {
        /// <summary>
        /// Example: GetSizeCmd(40, 30) returns "SIZE 40 mm,30 mm" followed by CRLF; the values are
        /// written as given, with no range check.
        /// </summary>
        public static string GetSizeCmd(int width, int height)
        {
            return "SIZE " + width + " mm," + height + " mm\r\n";
        }
        /// <summary>
        /// 间隙宽 GAP
        /// </summary>
        /// <param name="m">m对应参数X1_GAP_EDGE_TO_BLIP</param>
        /// <param name="n">n对应参数X2_BLIP_TO_BLIP</param>
        /// <returns></returns>
        public static string GetGapCmd(int m, int n = 0)
        {
            // With the default n the second value is 0, e.g. GetGapCmd(2) gives "GAP 2 mm,0 mm".
            return "GAP " + m + " mm," + n + " mm\r\n";
        }
        /// <summary>
        /// 相当于ENTER ESC操作
        /// </summary>
        /// <returns></returns>
        public static string GetCLSCmd()
        {
            return "CLS\r\n";
        }

        /// <summary>
        /// The value is clamped to 0..15 before formatting: 20 yields "DENSITY 15", and -3 yields
        /// "DENSITY 0".
        /// </summary>
        public static string GetDensityCmd(int density)
        {
            if (density > 15)
            {
                density = 15;
            }
            if (density < 0)
            {
                density = 0;
            }
            return "DENSITY " + density + "\r\n";
        }
        public static string GetDirection(int paper = 1, int font = 0)
        {
            return "DIRECTION " + paper + "," + font + "\r\n";
        }
        public static string GetReferenceCmd(int x = 0, int y = 0)
        {
            return "REFERENCE " + x + "," + y + "\r\n";
        }
        public static string GetTextCmd(int x, int y, string font, string text, int rotation = 0, int x_scale = 1, int y_scale = 1)
        {
            // Font and text are wrapped in double quotes as given; GetTextCmd(10, 20, "3", "A")
            // gives TEXT 10,20,"3",0,1,1,"A" and a CRLF.
            return "TEXT " + x + "," + y + ",\"" + font + "\"," + rotation + "," + x_scale + "," + y_scale + ",\"" + text + "\"\r\n";
        }
        /// <summary>
        /// 条码
        /// </summary>
        /// <returns></returns>
        public static string GetBarCodeCmd(int x, int y, String codeType, int height, int humanReadable, int narrow, int wide, String content, int rotation = 0)
        {
            // The output order differs from the parameter order: rotation is written right after
            // humanReadable, before narrow and wide, and only content is quoted.
            return "BARCODE " + x + "," + y + "," + codeType + "," + height + "," + humanReadable + "," + rotation + "," + narrow + "," + wide + ",\"" + content + "\"\r\n";
        }

        public static String GetPrintCmd(int printCount = 1)
        {
            return "PRINT " + printCount + "\r\n";
        }
        /// <summary>
        /// 二维码
        /// </summary>
        /// <param name="x"> X坐标 </param>
        /// <param name="y"> Y坐标 </param>
        /// <param name="eccLevel"> L:7%, M:15%, Q:25%, H:30% </param>
        /// <param name="cellWidth"> 宽度，值越大越宽 </param>
        /// <param name="mode"> A:自动  M:手动 </param>
        /// <param name="content"> 数据 </param>
        /// <returns> 返回打印指令 </returns>
        internal static string GetQRCodeCmd(int x, int y, String eccLevel, int cellWidth, String mode, String content, int rotation)
        {
            // Rotation is written after mode and before the quoted content, even though it is the
            // last parameter.
            return "QRCODE " + x + "," + y + "," + eccLevel + "," + cellWidth + "," + mode + "," + rotation + ",\"" + content + "\"\r\n";
        }

        internal static string GetHomeCmd()
        {
            return "HOME\r\n";
        }

        internal static string GetBLineCmd(int m, int n)
        {
            // Same "value mm,value mm" layout as GetGapCmd, but without a default for n.
            return "BLINE " + m + " mm," + n + " mm\r\n";
        }
    }

    /// <summary>
    /// Holds one UsbOperation per instance and turns exceptions from the find calls into a false or
    /// null result plus a log entry.
    /// </summary>
    public class UsbPrinterBase
    {
        private static readonly ILog _log = LogManager.GetLogger(typeof(PosPrinter));

        private UsbOperation usbOperation;
        /// <summary>
        /// Created on first access; setting null makes the next read create a fresh UsbOperation,
        /// so the getter never returns null.
        /// </summary>
        public UsbOperation UsbOperation
        {
            get
            {
                if (usbOperation == null)
                {
                    usbOperation = new UsbOperation();
                }
                return usbOperation;
            }
            set { usbOperation = value; }
        }
        /// <summary>
        /// 是否寻找到U口打印机
        /// </summary>
        /// <returns></returns>
        public bool FindUsbPrinter()
        {
            try
            {
                // Any exception from the search is logged and reported as false, the same result
                // as finding no printer.
                return UsbOperation.FindUSBPrinter();
            }
            catch (Exception ex)
            {

                _log.Error("是否寻找到U口打印机出错", ex);
                return false;
            }

        }

        public List<string> CurrentDevicePath
        {
            get
            {
                // Returns the list object held by UsbOperation, not a copy, so its contents follow
                // later searches.
                return UsbOperation.mCurrentDevicePath;
            }
        }

        public void CloseUsbPort()
        {
            // Unlike the find methods, this call and LinkUsb pass any exception on to the caller.
            UsbOperation.CloseUSBPort();
        }

        public int UsbPortCount
        {
            get
            {
                return UsbOperation.USBPortCount;
            }
        }

        public bool LinkUsb(int i)
        {
            return UsbOperation.LinkUSB(i);
        }



        /// <summary>
        /// 寻找U口打印机
        /// </summary>
        /// <returns></returns>
        public List<string> GetUsbPrinterPath()
        {
            try
            {
                // A fresh search runs on every call; null means either no printer was found or the
                // search threw, and the two cases are only told apart in the log.
                if (UsbOperation.FindUSBPrinter())
                {
                    return UsbOperation.mCurrentDevicePath;
                }
                else return null;
            }
            catch (Exception ex)
            {
                _log.Error("寻找U口打印机出错", ex);
                return null;
            }
        }

    }
    /// <summary>
    /// The private constructor forces use of Instance, so every caller shares one UsbOperation
    /// through the base class.
    /// </summary>
    public class UsbPrintUtil : UsbPrinterBase
    {
        private UsbPrintUtil()
        {

        }

        private static UsbPrintUtil instance;

        public static UsbPrintUtil Instance
        {
            get
            {
                // Created on first read of Instance and kept for the life of the process.
                if (instance == null)
                {
                    instance = new UsbPrintUtil();
                }
                return instance;
            }
        }

        public void SendText2Usb(int x, int y, string font, string text, int rotation = 0, int x_scale = 1, int y_scale = 1)
        {
            // Code page 65001 is UTF-8, so non-ASCII text becomes several bytes, and the length
            // passed on is the byte count, not the character count.
            Byte[] cmds = DataConvert.GetBytes(TSPLCMD.GetTextCmd(x, y, font, text, rotation, x_scale, y_scale), 65001);
            UsbOperation.SendData2USB(cmds, cmds.Length);
        }

        /// <summary>
        /// 发送条码数据
        /// </summary>
        /// <param name="x"> X坐标 </param>
        /// <param name="y"> Y坐标 </param>
        /// <param name="codeType"> 条码类型 </param>
        /// <param name="height"> 条码高度 </param>
        /// <param name="humanReadable"> 是否打印显示条码字符 </param>
        /// <param name="narrow"> 宽比窄1:2 </param>
        /// <param name="wide"> 窄比宽 </param>
        /// <param name="content"> 内容 </param>
        /// <param name="rotation"> 顺时针旋转的角度（0,90,180,270） </param>
        public void SendBarCode2Usb(int x, int y, String codeType, int height, int humanReadable, int narrow, int wide, String content, int rotation = 0)
        {
            Byte[] cmds = DataConvert.GetBytes(TSPLCMD.GetBarCodeCmd(x, y, codeType, height, humanReadable, narrow, wide, content, rotation), 65001);
            UsbOperation.SendData2USB(cmds, cmds.Length);
        }

        /// <summary>
        /// 二维码
        /// </summary>
        /// <param name="x"> X坐标 </param>
        /// <param name="y"> Y坐标 </param>
        /// <param name="eccLevel"> L:7%, M:15%, Q:25%, H:30% </param>
        /// <param name="cellWidth"> 宽度，值越大越宽 </param>
        /// <param name="mode"> A：自动  M：手动 </param>
        /// <param name="content"> 数据 </param>
        /// <param name="rotation"> 顺时针旋转的角度（0,90,180,270） </param>
        public void SendQRCode(int x, int y, string eccLevel, int cellWidth, String mode, String content, int rotation = 0)
        {
            Byte[] cmds = DataConvert.GetBytes(TSPLCMD.GetQRCodeCmd(x, y, eccLevel, cellWidth, mode, content, rotation), 65001);
            UsbOperation.SendData2USB(cmds, cmds.Length);
        }

        public void SendCmd2Usb(string cmd)
        {
            // Sends any prepared command string, for example several TSPLCMD results joined
            // together, in one write.
            Byte[] cmds = DataConvert.GetBytes(cmd, 65001);
            UsbOperation.SendData2USB(cmds, cmds.Length);
        }
    }
}
