/*
 * Drives a receipt printer over a serial port by writing raw command bytes and text. The
 * constructor opens the port from configuration and resets the print mode with SetNormalFont.
 * Later writes go through the shared serialPort and fail once it is not open. WriteBig,
 * WriteBigLine and SetUnderLine send style commands and the text, then call SetNormalFont, so the
 * next call starts in normal mode. Text is encoded with Encoding.Default, and alignment counts
 * those bytes against a 32-column line. printImage streams a bitmap in 24-pixel bands.
 */
using log4net;
using belbebex.wpos.App.Components.PosConfig;
using System;
using System.Drawing;
using System.IO.Ports;
using System.Text;
using PosConfigUtil = belbebex.wpos.App.Components.PosConfig.PosConfigUtil;

namespace belbebex.wpos.App.Components.PosPrintUtil
{
    public class PosComPrint : IPosPrinter
    {
        private static readonly ILog _log = LogManager.GetLogger(typeof(PosComPrint));

        public enum HorPos
        {
            Left,
            Center,
            Right
        }

        private SerialPort serialPort;
        /// <summary>
        /// Line width in encoded bytes for the aligned WriteLine; PrintLine's rule is the same 32
        /// characters.
        /// </summary>
        private int ColWidth = 32;

        public PosComPrint(PosConfigUtil.ComPrints comport)
        {
            try
            {
                // Non-numeric BaudRate or DataBits makes Convert.ToInt32 throw here. The catch
                // logs it and leaves a constructed but unopened port, so every later write returns
                // false.
                this.serialPort = new SerialPort(comport.Port);
                this.serialPort.BaudRate = Convert.ToInt32(comport.BaudRate);
                this.serialPort.DataBits = Convert.ToInt32(comport.DataBits);

                // "0" and "1" both select one stop bit; any other string leaves the SerialPort
                // default unchanged.
                switch (comport.StopBits)
                {
                    case "0":
                        this.serialPort.StopBits = StopBits.One;
                        break;
                    case "1":
                        this.serialPort.StopBits = StopBits.One;
                        break;
                    case "1.5":
                        this.serialPort.StopBits = StopBits.OnePointFive;
                        break;
                    case "2":
                        this.serialPort.StopBits = StopBits.Two;
                        break;
                }

                // Only the upper-case strings NONE, ODD and EVEN are recognised; any other value
                // keeps the default parity.
                switch (comport.Parity)
                {
                    case "NONE":
                        this.serialPort.Parity = Parity.None;
                        break;
                    case "ODD":
                        this.serialPort.Parity = Parity.Odd;
                        break;
                    case "EVEN":
                        this.serialPort.Parity = Parity.Even;
                        break;
                }

                //串口如果处于关闭状态，重新打开设备
                if (this.serialPort == null || !this.serialPort.IsOpen)
                {
                    //打开该串口
                    this.serialPort.Open();
                }

                // Reached only after Open succeeds; sends the reset sequence so the first print
                // starts in normal mode.
                this.SetNormalFont();
            }
            catch (Exception ex)
            {
                _log.Error("初始化串口失败", ex);
            }
        }

        #region Serial port settings

        /// <summary>
        /// Closes and releases the port only when it is open. Returns false if closing throws, and
        /// true otherwise, including when there was nothing to close.
        /// </summary>
        public bool Dispose()
        {
            bool isResult = true;
            if (this.serialPort != null
                && this.serialPort.IsOpen)
            {
                try
                {
                    this.serialPort.Close();
                    this.serialPort.Dispose();
                }
                catch
                {
                    isResult = false;
                }
            }

            return isResult;
        }

        public bool IsOpen()
        {
            bool isOpen = false;
            if (this.serialPort != null
                && this.serialPort.IsOpen)
            {
                isOpen = true;
            }

            return isOpen;
        }

        /// <summary>
        /// Low-level send used by the command helpers. Returns false without writing when the port
        /// is closed, and logs any write exception before returning false.
        /// </summary>
        private bool Write(byte[] byteData)
        {
            try
            {
                if (this.IsOpen())
                {
                    this.serialPort.Write(byteData, 0, byteData.Length);
                    return true;
                }

                return false;
            }
            catch (Exception ex)
            {
                _log.Error("Write", ex);
                return false;
            }
        }

        public bool Write(string Data)
        {
            try
            {
                if (this.IsOpen())
                {
                    // Encoding.Default's code page depends on the runtime and system settings, so
                    // the bytes sent for the same text can differ between machines.
                    var byteData = Encoding.Default.GetBytes(Data);
                    this.Write(byteData);
                    return true;
                }

                return false;
            }
            catch (Exception ex)
            {
                _log.Error("Write", ex);
                return false;
            }
        }

        public bool WriteLine(string Data)
        {
            bool isOk = this.Write(Data);

            if (isOk)
            {
                // The line feed is sent only when the text write succeeded, and its result becomes
                // the return value.
                isOk = this.NewRow();
            }

            return isOk;
        }

        public bool WriteLine(string Data, HorPos horpos)
        {
            // Width is measured in encoded bytes because a double-byte character takes two
            // columns. Text wider than ColWidth, or Left alignment, is written unpadded.
            var byte_length = Encoding.Default.GetBytes(Data).Length;

            if (byte_length > ColWidth
                || horpos == HorPos.Left)
            {
                return this.WriteLine(Data);
            }

            switch (horpos)
            {
                case HorPos.Center:
                    // Pads in characters so that spaces plus encoded bytes centre in ColWidth. For
                    // "ABCD" (4 bytes, 4 chars) the length is 4 + 28/2 - 0 = 18, giving 14 spaces.
                    // For three characters encoded as 6 bytes it is 6 + 13 - 3 = 16, giving 13
                    // spaces. Integer division leaves an odd spare column on the right.
                    Data = Data.PadLeft(byte_length + (ColWidth - byte_length) / 2 - (byte_length - Data.Length), ' ');
                    break;

                case HorPos.Right:
                    // "ABCD" pads to 32 characters (28 spaces). Three 2-byte characters pad to 32
                    // - 3 = 29 characters, so 26 spaces plus 6 bytes fill exactly 32 columns.
                    Data = Data.PadLeft(ColWidth - (byte_length - Data.Length), ' ');
                    break;
            }

            return this.WriteLine(Data);
        }

        public bool PrintLine()
        {
            return this.WriteLine("================================");
        }

        public bool PrintDate()
        {
            return this.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
        }

        public bool NewRow()
        {
            byte[] tt = { 0x0A };
            return this.Write(tt);
        }

        /// <summary>
        /// Stops at the first failed feed and returns false. An iRow of zero or less sends nothing
        /// and also returns false.
        /// </summary>
        public bool NewRow(int iRow)
        {
            bool isOk = false;
            for (int i = 0; i < iRow; i++)
            {
                isOk = this.NewRow();
                if (!isOk)
                {
                    break;
                }
            }

            return isOk;
        }

        public bool CutPaper()
        {
            byte[] byteData = { 0x1D, 0X56, 0x00, 0x05 };
            return this.Write(byteData);
        }

        /// <summary>
        /// Writes straight to serialPort rather than through Write, so any exception lands in this
        /// method's catch. Returns false when the port is closed or a write throws. The sequence
        /// ends by restoring normal size, which the styled methods rely on to undo their settings.
        /// </summary>
        public bool SetNormalFont()
        {
            if (this.IsOpen() == false)
            {
                return false;
            }

            try
            {
                byte[] by;

                by = new byte[] { 0x1D, 0x50 };
                this.serialPort.Write(by, 0, by.Length); //相当于esc V 允许走纸

                by = new byte[] { 0x1B, 0x53 };
                this.serialPort.Write(by, 0, by.Length); //相当于esc V 允许走纸

                by = new byte[] { 0x1B, 0x20, 0x00 };
                this.serialPort.Write(by, 0, by.Length); //设置右边距

                by = new byte[] { 0x1C, 0x53, 0x00, 0x00 };
                this.serialPort.Write(by, 0, by.Length); //设置页之间的间距

                by = new byte[] { 0x1D, 0x42, 0x00 };
                this.serialPort.Write(by, 0, by.Length);    //黑白反显

                by = new byte[] { 0x1B, 0x45, 0x00 };
                this.serialPort.Write(by, 0, by.Length);    //取消粗体

                by = new byte[] { 0x1B, 0x7B, 0x00 };
                this.serialPort.Write(by, 0, by.Length);    //取消倒置打印

                by = new byte[] { 0x1B, 0x2D, 0x00 };
                this.serialPort.Write(by, 0, by.Length);    //取消顶线

                by = new byte[] { 0x1C, 0x2D, 0x00 };
                this.serialPort.Write(by, 0, by.Length);    //取消底线

                by = new byte[] { 0x1B, 0x56, 0x00 };
                this.serialPort.Write(by, 0, by.Length);    //取消旋转90度打印

                by = new byte[] { 0x1B, 0x45, 0x00 };
                this.serialPort.Write(by, 0, by.Length);    //取消斜体

                by = new byte[] { 0x1B, 0x24, 0x00, 0x00 };
                this.serialPort.Write(by, 0, by.Length);     //绝对打印位置

                by = new byte[] { 0x1B, 0x33, 0x20 };
                this.serialPort.Write(by, 0, by.Length);    //设置行间距

                by = new byte[] { 0x1B, 0x4D, 0x03 };
                this.serialPort.Write(by, 0, by.Length);    //设置字体为12×24

                by = new byte[] { 0x1D, 0x21, 0x00 };
                this.serialPort.Write(by, 0, by.Length); //恢复正常大小

                return true;
            }
            catch (Exception ex)
            {
                _log.Error("SetNormalFont", ex);
                return false;
            }
        }

        /// <summary>
        /// 设置打印大字
        /// </summary>
        /// <param name="Data"></param>
        /// <returns></returns>
        public bool WriteBig(string Data)
        {
            // Resets first so leftover styles do not combine with the big-text settings; if the
            // reset fails, nothing is printed.
            var b = false;

            b = this.SetNormalFont();

            if (b == false)
            {
                return b;
            }

            try
            {
                byte[] InitPrinter_bytes;

                InitPrinter_bytes = new byte[] { 0x1B, 0x33, 0x48 };  //设置行距
                this.serialPort.Write(InitPrinter_bytes, 0, InitPrinter_bytes.Length);

                InitPrinter_bytes = new byte[] { 0x1B, 0x4D, 0x03 };  //设置字体A(12*24);
                this.serialPort.Write(InitPrinter_bytes, 0, InitPrinter_bytes.Length);

                InitPrinter_bytes = new byte[] { 0x1D, 0x21, 0x10 };  //设置宽高都为2倍大小
                this.serialPort.Write(InitPrinter_bytes, 0, InitPrinter_bytes.Length);

                InitPrinter_bytes = new byte[] { 0x1B, 0x45, 0x01 };  //使用粗体
                this.serialPort.Write(InitPrinter_bytes, 0, InitPrinter_bytes.Length);

                // Sent without a line feed, so later output continues on the same line once the
                // final reset is done.
                Write(Data);

                b = true;
            }
            catch (Exception ex)
            {
                _log.Error("WriteBig", ex);
                b = false;
            }
            // Runs even after an exception, and its result is what the caller receives.
            b = this.SetNormalFont();

            return b;
        }

        /// <summary>
        /// Unlike WriteBig, this sends no reset first and uses double height only. A closed port
        /// makes the direct serialPort writes throw, which is caught and logged. Normal mode is
        /// then restored, a line feed follows only if that reset succeeded, and the feed's result
        /// is returned.
        /// </summary>
        public bool WriteBigLine(string Data)
        {
            bool b = false;

            try
            {
                byte[] InitPrinter_bytes;

                InitPrinter_bytes = new byte[] { 0x1B, 0x33, 0x48 };  //设置行距
                this.serialPort.Write(InitPrinter_bytes, 0, InitPrinter_bytes.Length);

                InitPrinter_bytes = new byte[] { 0x1B, 0x4D, 0x03 };  //设置字体A(12*24);
                this.serialPort.Write(InitPrinter_bytes, 0, InitPrinter_bytes.Length);

                InitPrinter_bytes = new byte[] { 0x1D, 0x21, 0x01 };  //启用2倍高度模式
                this.serialPort.Write(InitPrinter_bytes, 0, InitPrinter_bytes.Length);

                InitPrinter_bytes = new byte[] { 0x1B, 0x45, 0x01 };  //使用粗体
                this.serialPort.Write(InitPrinter_bytes, 0, InitPrinter_bytes.Length);

                Write(Data);
            }
            catch (Exception ex)
            {
                _log.Error("WriteBigLine", ex);
                b = false;
            }

            b = this.SetNormalFont();
            if (b)
            {
                b = this.NewRow();
            }

            return b;
        }

        /// <summary>
        /// Turns on the top and bottom line modes and prints a run of spaces so the lines show as a
        /// rule. Then resets to normal mode and returns that reset's result.
        /// </summary>
        public bool SetUnderLine()
        {
            try
            {
                byte[] by;

                by = new byte[] { 0x1B, 0x2D, 0x02 };
                this.serialPort.Write(by, 0, by.Length);   //设置顶线

                by = new byte[] { 0x1C, 0x2D, 0x02 };
                this.serialPort.Write(by, 0, by.Length);   //设置底线

                this.Write("                            ");
            }
            catch (Exception ex)
            {
                _log.Error("SetUnderLine", ex);
            }

            return this.SetNormalFont();
        }

        /// <summary>
        /// The write result is not returned; on a closed port nothing is sent.
        /// </summary>
        public void OpenCashBox()
        {
            byte[] byteData = { 0X1B, 0x70, 0X00, 0x45, 0X45 };
            this.Write(byteData);
        }

        public void wWrite(params byte[] data)
        {
            this.Write(data);
        }

        public void printImage(Bitmap bmp)
        {
            // Three bytes 0x1B, '3', 0: the same command form as the line-spacing setting in
            // SetNormalFont, here with value 0. The array is then cleared and reused as the
            // three-byte column buffer.
            string initialize = "\x001B" + "3" + "\x0000";
            byte[] byteinitize = new byte[initialize.Length];
            for (int i = 0; i < initialize.Length; i++)
                byteinitize[i] = (byte)initialize[i];
            wWrite(byteinitize);
            byteinitize[0] = 0;
            byteinitize[1] = 0;
            byteinitize[2] = 0;
            Color tempColor;
            byte[] imageXY = { 0x1b, 0x2a, 0x00, 0x00, 0x00 };
            // Band header with the width split into low and high bytes; a 384-pixel-wide image
            // gives 128 and 1.
            imageXY[2] = (byte)33;
            imageXY[3] = (byte)(bmp.Width % 256);
            imageXY[4] = (byte)(bmp.Width / 256);

            // Sends Height / 24 + 1 bands: a 50-pixel image gives 3 bands, the last holding rows
            // 48 and 49. When the height is a multiple of 24, the last band holds no pixels and
            // prints blank columns.
            for (int y = 0; y < bmp.Height / 24 + 1; y++)
            {
                wWrite(imageXY);
                for (int x = 0; x < bmp.Width; x++)
                {
                    for (int z = 0; z < 24; z++)
                    {
                        if ((y * 24 + z) < bmp.Height)
                        {
                            tempColor = bmp.GetPixel(x, y * 24 + z);
                            // A pixel whose red channel is 0 counts as a dot; the other channels
                            // are not read.
                            if (tempColor.R == 0)
                            {
                                // Row z of the band sets byte z / 8, bit 0x80 >> (z % 8), so the
                                // top row is the high bit of the first byte; z = 10 adds 0x20 to
                                // the second byte. Each bit is set at most once per column, so +=
                                // acts like OR.
                                byteinitize[z / 8] += (byte)(0x80 >> (z % 8));
                            }
                        }
                    }
                    wWrite(byteinitize);

                    byteinitize[0] = 0;
                    byteinitize[1] = 0;
                    byteinitize[2] = 0;
                }

                byte[] linefeed = { 0x0a };

                wWrite(linefeed);
            }
        }

        #endregion

        /// <summary>
        /// Always returns true, whatever WriteLine reports.
        /// </summary>
        public bool Print(string content)
        {
            this.WriteLine(content);

            return true;
        }

        /// <summary>
        /// Feeds five lines, then sends the cut command; the cut is sent even if a feed failed.
        /// </summary>
        public void CutPage()
        {
            this.NewRow(5);
            this.CutPaper();
        }

        public void NewLine(int count = 1)
        {
            this.NewRow(count);
        }
    }
}
