/*
 * Opens a serial port for receipt printing as soon as an instance is built, using port settings
 * read from the printer info that the constructor stores in the inherited pi field. The
 * constructor assigns the lists and helpers used by the base printing flow, then calls Open, which
 * logs any failure instead of throwing. Output goes through the inherited SendDate, and the cash
 * drawer and bitmap printing build their byte sequences here. AfterPrintExe closes and disposes
 * the port after a print run. IsOpen is the only way for a caller to learn whether opening worked.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO.Ports;
using belbebex.wpos.App.Components.PosPrintUtil.CustomizePrintModel;
using log4net;
using belbebex.pos.model.cashierdb.table;

namespace belbebex.wpos.App.Components.PosPrintUtil.CustomizePrintUtil
{
    public class PosCustomizeComPrintUtil : PosCustomizePrintUtil
    {

        private static readonly ILog _log = LogManager.GetLogger(typeof(PosCustomizeComPrintUtil));

        /// <summary>
        /// Stays null only when constructing the SerialPort throws; if the later Open call fails,
        /// this holds a configured but closed port.
        /// </summary>
        private SerialPort serialPort;

        // Constructor
        public PosCustomizeComPrintUtil(List<CustomizeSettlementTemplate> list, List<PrintGoodsInfo> saleList, List<PrintGoodsInfo> refundList, bool isPrintSingleNote, PrinterSerial printerSerial)
        {
            printList = list;
            this.saleList = saleList;
            this.refundList = refundList;
            this.printSingleNote = isPrintSingleNote;
            // Open casts pi back to PosComPrinterInfo several times, so pi must hold that type
            // before Open runs.
            pi = new PosComPrinterInfo(printerSerial);
            commonUtil = new PosCustomizePrintCommonUtil();
            cmdUtil = new PrinterCmdUtils();
            // Opening happens inside the constructor, and errors are only logged, so a new
            // instance may have no usable port.
            Open();
        }

        public bool IsOpen()
        {
            bool open = false;
            if (serialPort != null && serialPort.IsOpen)
            {
                open = true;
            }
            return open;
        }

        private void Open()
        {
            try
            {
                serialPort = new SerialPort(((PosComPrinterInfo)pi).Port);
                //値設定 
                serialPort.BaudRate = ((PosComPrinterInfo)pi).BaudRate;
                serialPort.DataBits = ((PosComPrinterInfo)pi).DataBits;
                // Codes 0 and 1 both give one stop bit, 2 gives two, and any other value falls
                // through to one and a half.
                switch (((PosComPrinterInfo)pi).StopBits)
                {
                    case 0:
                        serialPort.StopBits = StopBits.One;
                        break;
                    case 1:
                        serialPort.StopBits = StopBits.One;
                        break;
                    case 2:
                        serialPort.StopBits = StopBits.Two;
                        break;
                    default:
                        serialPort.StopBits = StopBits.OnePointFive;
                        break;
                }
                // Code 1 selects odd parity and 2 even; every other value, including 0 and
                // negatives, gives no parity.
                switch (((PosComPrinterInfo)pi).Parity)
                {
                    case 1:
                        serialPort.Parity = Parity.Odd;
                        break;
                    case 2:
                        serialPort.Parity = Parity.Even;
                        break;
                    default:
                        serialPort.Parity = Parity.None;
                        break;
                }
                //設定完了
                if (serialPort == null || !serialPort.IsOpen)
                {
                    serialPort.Open();//SerialPortを開く
                }
            }
            catch (Exception e)
            {
                _log.Error("初始化串口失败", e);
            }
        }
        /// <summary>
        /// Returns true when nothing is open, so a port that never opened counts as closed and is
        /// not disposed; only an exception from Close or Dispose makes the result false.
        /// </summary>
        public bool Close()
        {
            bool closeResult = true;
            if (serialPort != null && serialPort.IsOpen)
            {
                try
                {
                    serialPort.Close();
                    serialPort.Dispose();
                }
                catch
                {
                    closeResult = false;
                }
            }
            return closeResult;
        }

        /// <summary>
        /// Runs after printing so the port is released for the next instance; errors are logged,
        /// not rethrown.
        /// </summary>
        public override void AfterPrintExe()
        {
            try
            {
                this.Close();
            }
            catch (Exception ex)
            {
                _log.Error("关闭串口", ex);
            }
        }

        public override void ExceptionPrintExe(Exception ex)
        {
            _log.Error("串口打印小票异常", ex);
        }

        public override void OpenCashBox()
        {
            try
            {
                // 开钱柜的控制符
                Byte[] open_cash_box_code = new byte[5] { 0x1B, 0x70, 0x00, 0x45, 0x45 };
                SendDate(open_cash_box_code);
            }
            catch (Exception e)
            {
                _log.Error("并口 OpenCashBox 错误", e);
            }
        }

        /// <summary>
        /// Prints the bitmap in bands 24 pixel rows high: each band sends the header in arr, then
        /// three bytes for every pixel column, then a line feed.
        /// </summary>
        public override void PrintPic(Bitmap bmp, bool zoom = false)
        {
            base.PrintPic(bmp, zoom);
            // 设置行距
            string line_space_set = "\u001B3\0";
            // The buffer takes the spacing string's length, three bytes, and is reused below as
            // one 24-dot column (24 / 8 = 3 bytes).
            Byte[] data = new Byte[line_space_set.Length];
            for (int i = 0; i < line_space_set.Length; i++)
            {
                data[i] = (byte)line_space_set[i];
            }

            SendDate(data);

            // Clears the spacing bytes still in the buffer so they are not added into the first
            // column.
            data[0] = 0x00;
            data[1] = 0x00;
            data[2] = 0x00;
            // x方向上最大点数Nb_mx
            Byte[] arr = new Byte[5] { 0x1B, 0x2A, 0x00, 0x00, 0x00 };
            // 33,表示24点的图
            arr[2] = 33;
            // 一个横行的点数
            arr[3] = (byte)(bmp.Width % 256);
            // Width is split into low and high bytes; for a 384 pixel wide image arr[3] is 128 and
            // arr[4] is 1.
            arr[4] = (byte)(bmp.Width / 256);

            for (int j = 0; j < (bmp.Height / 24) + 1; j++)
            {
                //发送指令
                SendDate(arr);
                for (int i = 0; i < bmp.Width; i++)
                {
                    // 对于图的一个横行的每个像素循环24次
                    for (int k = 0; k < 24; k++)
                    {
                        // Rows below the image's last row are skipped and stay zero, so the final
                        // band is padded with blank dots.
                        if (j * 24 + k < bmp.Height)
                        {
                            Color dotColor = bmp.GetPixel(i, j * 24 + k);


                            // 24个点的范围
                            if (dotColor.R == 0)
                            {
                                // A pixel becomes a dot only when its red component is 0; dot k
                                // goes into byte k / 8, highest bit first, so k = 10 adds 0x20 to
                                // data[1].
                                data[k / 8] += (byte)(0x80 >> (k % 8));
                            }
                        }
                    }
                    // 发送点阵数据
                    SendDate(data);
                    // Clearing is needed after every column because bits are added with +=, not
                    // assigned.
                    data[0] = 0x00;
                    data[1] = 0x00;
                    data[2] = 0x00;
                }
                // The line feed after each band moves the paper on before the next 24 rows are
                // sent.
                Byte[] nextline = new Byte[1] { 0x0a };
                SendDate(nextline);
            }
        }
    }
}
