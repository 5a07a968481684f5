/*
 * Prints to a parallel port by opening it as a file through kernel32 and writing raw bytes. The
 * constructor opens the port and keeps the handle in _iHandle. Each write first compares the
 * handle with INVALID_HANDLE_VALUE and returns false without sending if the open failed. Text is
 * encoded as GB2312, with an optional size command before it and a line feed after. Closing, from
 * Dispose or the finalizer, sends the cut bytes and then releases the handle; _disposed limits
 * this to one run.
 */
using log4net;
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;

namespace belbebex.wpos.App.Components.PosPrintUtil
{
    public class PosLPTPrint : IPosPrinter, IDisposable
    {
        private static readonly ILog _log = LogManager.GetLogger(typeof(IPosPrinter));
        /// <summary>
        /// CreateFile's failure value. The handle is kept as an int, so it is compared against -1.
        /// </summary>
        private const int INVALID_HANDLE_VALUE = -1;
        private readonly string _lptStr;
        private int _iHandle;

        [StructLayout(LayoutKind.Sequential)]
        private struct OVERLAPPED
        {
            private int Internal;
            private int InternalHigh;
            private int Offset;
            private int OffSetHigh;
            private int hEvent;
        }

        [DllImport("kernel32.dll")]
        private static extern int CreateFile(string lpFileName, uint dwDesiredAccess
                                             , int dwShareMode, int lpSecurityAttributes
                                             , int dwCreationDisposition, int dwFlagsAndAttributes
                                             , int hTemplateFile);

        [DllImport("kernel32.dll")]
        private static extern bool WriteFile(int hFile, byte[] lpBuffer, int nNumberOfBytesToWrite
                                              , ref int lpNumberOfBytesWritten, ref OVERLAPPED lpOverlapped);

        [DllImport("kernel32.dll")]
        private static extern bool CloseHandle(int hObject);

        [DllImport("kernel32")]
        private static extern int GetLastError();


        /// <summary>
        /// Runs Close when an undisposed instance is collected, so the cut bytes are still sent
        /// then.
        /// </summary>
        ~PosLPTPrint()
        {
            this.Dispose(false);
        }

        public PosLPTPrint(string lLptStr)
        {
            _lptStr = lLptStr;
            this.Open();
        }

        private bool _disposed;
        /// <summary>
        /// The disposing flag is not read: explicit disposal and finalization do the same work.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (this._disposed)
            {
                return;
            }

            this.Close();
            this._disposed = true;
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        public bool IsDisposed { get { return this._disposed; } }

        /// <summary>
        /// 端口号，如 "LPT1"
        /// </summary>
        public string PortName
        {
            get { return this._lptStr; }
        }

        /// <summary>
        /// 端口是否已打开
        /// </summary>
        public bool IsOpened
        {
            get { return this._iHandle != INVALID_HANDLE_VALUE; }
        }

        private void Close()
        {
            try
            {
                if (this._iHandle != INVALID_HANDLE_VALUE)
                {
                    // Sends the same bytes as PosComPrint.CutPaper before the handle is released.
                    byte[] byteData = { 0x1D, 0X56, 0x00, 0x05 };
                    this.WriteLpt(byteData);
                    CloseHandle(this._iHandle);
                    this._iHandle = 0;
                    _log.DebugFormat("关闭并口打印机句柄 {0}", this._iHandle);
                }
            }
            catch (Exception ex)
            {
                _log.Error("Close 异常", ex);
            }
        }

        /// <summary>
        /// 启动打印端口
        /// </summary>
        private void Open()
        {
            // 调用 CreateFile 打开端口
            this._iHandle = CreateFile(this._lptStr, 0x40000000, 0, 0, 3, 0, 0);

            // CreateFile was called with GENERIC_WRITE (0x40000000), no sharing (0) and
            // OPEN_EXISTING (3). The port must already exist, and another open of it fails while
            // this handle is held. On failure the handle stays -1 and every later write is
            // skipped.
            if (this._iHandle != INVALID_HANDLE_VALUE)
            {
                _log.DebugFormat("并口 {0} 打开成功，句柄 {1}", this._lptStr, this._iHandle);
            }
            else
            {
                int lastError = GetLastError();
                _log.ErrorFormat("并口 {0} 打开失败，lastError={1}", this._lptStr, lastError);
            }
        }

        /// <summary>
        /// Size 3 sends 17, size 2 sends 16 and size 1 sends 0 before the text. Any other value
        /// sends no size command, so the previous size stays in effect. Null or empty text returns
        /// before any bytes are sent, not even the line feed.
        /// </summary>
        public void Write(string str, int fontsize)
        {
            _log.DebugFormat("并口打印：{0}", fontsize.ToString() + "::" + str);

            if (string.IsNullOrEmpty(str))
            {
                return;
            }

            switch (fontsize)
            {
                case 3://品名放大三倍
                    byte[] temp3 = { 0x1d, 0x21, 17 };// 倍高倍宽
                    this.WriteLpt(temp3);
                    break;

                case 2://正文放大二倍
                    byte[] temp2 = { 0x1d, 0x21, 16 };// 倍宽
                    this.WriteLpt(temp2);
                    break;

                case 1://正文
                    byte[] temp1 = { 0x1d, 0x21, 0 };// 字体正常大小
                    this.WriteLpt(temp1);
                    break;
            }
            this.WriteLpt(str);
            this.NewRow();
        }

        private bool WriteLpt(string myString)
        {
            if (this._iHandle == INVALID_HANDLE_VALUE)
            {
                return false;
            }

            OVERLAPPED aOverLapped;
            aOverLapped = new OVERLAPPED();
            int zero = 0;
            // The written-byte count returned through zero is not checked, so success means only
            // that WriteFile returned true.
            byte[] myByte = Encoding.GetEncoding("GB2312").GetBytes(myString);
            return WriteFile(this._iHandle, myByte, myByte.Length, ref zero, ref aOverLapped);
        }

        private bool NewRow()
        {
            byte[] byteData = { 0x0A };//换行
            return this.WriteLpt(byteData);
        }

        /// <summary>
        /// 把myByte 输出到并口
        /// </summary>
        /// <param name="myByte"></param>
        private bool WriteLpt(byte[] myByte)
        {
            if (this._iHandle == INVALID_HANDLE_VALUE)
            {
                return false;
            }

            OVERLAPPED aOverLapped;
            aOverLapped = new OVERLAPPED();
            int zero = 0;
            // The OVERLAPPED passed is zeroed and the handle was opened with flags 0, so the write
            // completes before WriteFile returns.
            return WriteFile(this._iHandle, myByte, myByte.Length, ref zero, ref aOverLapped);
        }

        public void OpenCashBox()
        {
            if (this._iHandle == INVALID_HANDLE_VALUE)
            {
                _log.ErrorFormat("并口打印机句柄为 {0}，无法开钱箱", INVALID_HANDLE_VALUE);
                return;
            }

            try
            {
                // The command is built as characters and GB2312-encoded like text; the log records
                // whether WriteFile reported success.
                var openCaseBuf = new[] { Convert.ToChar(27), 'p', Convert.ToChar(0), Convert.ToChar(60), Convert.ToChar(255) };
                var data = Encoding.GetEncoding("GB2312").GetBytes(openCaseBuf);
                _log.Debug("并口开钱箱");
                OVERLAPPED aOverLapped;
                aOverLapped = new OVERLAPPED();
                var zero = 0;
                var res = WriteFile(this._iHandle, data, data.Length, ref zero, ref aOverLapped);
                _log.Debug(res ? "并口开钱箱成功" : "并口开钱箱失败");
            }
            catch (Exception ex)
            {
                _log.Error("并口 OpenCashBox 错误", ex);
            }
        }

        public void PrintPic(Bitmap bmp)
        {
            if (this._iHandle == INVALID_HANDLE_VALUE)
            {
                _log.ErrorFormat("并口打印机句柄为 {0}，无法打印图像", INVALID_HANDLE_VALUE);
                return;
            }

            // ESC @ resets the printer before the image. Line spacing is then set to 0, and that
            // three-byte array is reused as the column buffer.
            string initialize = "\x001B" + "@";

            byte[] byteinitize = Encoding.GetEncoding("GB2312").GetBytes(initialize);
            WriteLpt(byteinitize);

            byte[] lineSpace = { 0x1B, 0x33, 0x00 };//取消行间距 
            WriteLpt(lineSpace);

            lineSpace[0] = 0;
            lineSpace[1] = 0;
            lineSpace[2] = 0;

            byte[] imageXY = { 0x1b, 0x2a, 0x00, 0x00, 0x00 };
            imageXY[2] = (byte)33;
            imageXY[3] = (byte)(bmp.Width % 256);
            // Same band format as PosComPrint.printImage: the width as low and high bytes (576
            // gives 64 and 2), then Height / 24 + 1 bands. Each band has three bytes per column,
            // one bit per row with the top row in the high bit, and ends with a line feed.
            imageXY[4] = (byte)(bmp.Width / 256);

            for (int y = 0; y < bmp.Height / 24 + 1; y++)
            {
                WriteLpt(imageXY);
                for (int x = 0; x < bmp.Width; x++)
                {
                    for (int z = 0; z < 24; z++)
                    {
                        if ((y * 24 + z) < bmp.Height)
                        {
                            Color tempColor = bmp.GetPixel(x, y * 24 + z);
                            // Only a zero red channel marks a dot; rows past the bitmap height
                            // leave their bits clear.
                            if (tempColor.R == 0)
                            {
                                lineSpace[z / 8] += (byte)(0x80 >> (z % 8));
                            }
                        }
                    }
                    WriteLpt(lineSpace);

                    lineSpace[0] = 0;
                    lineSpace[1] = 0;
                    lineSpace[2] = 0;
                }

                string lineBegin = "\n";

                byte[] linefeed = System.Text.Encoding.GetEncoding("GB2312").GetBytes(lineBegin);
                WriteLpt(linefeed);
            }

        }

        /// <summary>
        /// Always returns true, whatever Write does.
        /// </summary>
        public bool Print(string content)
        {
            this.Write(content, 1);

            return true;
        }

        /// <summary>
        /// Only feeds five lines; the cut bytes are sent when the port is closed.
        /// </summary>
        public void CutPage()
        {
            for (int i = 0; i < 5; i++)
            {
                this.NewRow();
            };
        }

        public void NewLine(int count = 1)
        {
            for (int i = 0; i < count; i++)
            {
                this.NewRow();
            }
        }
    }
}
