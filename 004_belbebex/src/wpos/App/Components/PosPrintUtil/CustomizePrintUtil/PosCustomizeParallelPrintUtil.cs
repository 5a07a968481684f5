/*
 * Drives a receipt printer on a parallel port: the constructor opens a Win32 file handle on the
 * configured port name, and raw command bytes are then written to it with WriteFile. The base
 * print class does the layout and calls SendDate for each chunk of bytes. AfterPrintExe sends a
 * final command sequence and closes the handle, so one instance serves one print job. Cash-drawer
 * and bitmap output write to the same handle. The write methods here compare the handle with
 * INVALID_HANDLE_VALUE first and log failures rather than throw.
 */
using System;
using System.Collections.Generic;
using log4net;
using belbebex.wpos.App.Components.PosPrintUtil.CustomizePrintModel;
using belbebex.pos.model.cashierdb.table;
using System.Runtime.InteropServices;


namespace belbebex.wpos.App.Components.PosPrintUtil.CustomizePrintUtil
{
    // 并口打印
    public class PosCustomizeParallelPrintUtil : PosCustomizePrintUtil
    {
        private static readonly ILog _log = LogManager.GetLogger(typeof(PosCustomizeParallelPrintUtil));
        /// <summary>
        /// Win32 handle stored as an int for the whole job; Close resets it to 0 after CloseHandle.
        /// </summary>
        private int _iHandle;
        private const int INVALID_HANDLE_VALUE = -1;
        /// <summary>
        /// Set true only when Open obtains a handle; nothing in this class sets it back to false.
        /// </summary>
        public bool _IsConnect = false;

        #region 底层加载函数
        // 打开句柄
        [DllImport("kernel32.dll")]
        private static extern int CreateFile(string lpFileName, uint dwDesiredAccess, int dwShareMode,
        int lpSecurityAttributes, int dwCreationDisposition, int dwFlagsAndAttributes, int hTemplateFile);

        //  写文件
        [DllImport("kernel32.dll")]
        private static extern bool WriteFile(int hFile, byte[] lpBuffer, int nNumberOfBytesToWrite,
        ref int lpNumberOfBytesWritten, ref OVERLAPPED lpOverlapped);

        // 关闭句柄
        [DllImport("kernel32.dll")]
        private static extern bool CloseHandle(int hObject);

        [DllImport("kernel32")]
        private static extern int GetLastError();
        #endregion

        //创建通讯结构
        private struct OVERLAPPED
        {
            /// <summary>
            /// Five int fields sized to fill the OVERLAPPED argument; instances are created with
            /// default zeros just before each write.
            /// </summary>
            int Internal;
            int InternalHigh;
            int Offset;
            int OffSetHigh;
            int hEvent;
        }

        //重载构造函数
        public PosCustomizeParallelPrintUtil(List<CustomizeSettlementTemplate> list, List<PrintGoodsInfo> saleList, List<PrintGoodsInfo> refundList, bool isPrintSingleNote, PrinterParallel printerParallel)
        : base()
        {
            printList = list;
            this.saleList = saleList;
            this.refundList = refundList;
            printSingleNote = isPrintSingleNote;

            // The port details are wrapped and kept in the base pi field, which Open later casts
            // back to PosParallelPrinterInfo.
            var pi = new PosParallelPrinterInfo(printerParallel);
            this.pi = pi;

            commonUtil = new PosCustomizePrintCommonUtil();
            cmdUtil = new PrinterCmdUtils();
            // Opening is the last constructor step because Open reads the port name from pi; a
            // failed open logs, leaves _IsConnect false and does not throw.
            Open();
        }

        // 打开并口
        private void Open()
        {
            var pi = this.pi as PosParallelPrinterInfo;

            // Share mode 0 opens the port exclusively, so while this instance holds the handle a
            // second open of the same port fails.
            _iHandle = CreateFile(pi.Parallel_Port, 0x40000000, 0, 0, 3, 0, 0);
            if (_iHandle != INVALID_HANDLE_VALUE)
            {
                _log.DebugFormat("并口 {0} 打开成功，句柄 {1}", pi.Parallel_Port, _iHandle);
                _IsConnect = true;
            }
            else
            { 
                // Read immediately after the failed CreateFile so the logged code belongs to that
                // call.
                var lastError = GetLastError();
                _log.ErrorFormat("并口 {0} 打开失败，lastError={1}", pi.Parallel_Port, lastError);
            }
        }

        // 关闭并口
        private void Close()
        {
            try
            {
                if (_iHandle != INVALID_HANDLE_VALUE)
                {
                    // Sent through SendDate, so it has to go out before CloseHandle invalidates
                    // the handle.
                    byte[] buffer = { 0x1D, 0x56, 0, 0x05 };
                    SendDate(buffer);

                    CloseHandle(_iHandle);
                    _iHandle = 0;
                    _log.DebugFormat("关闭并口打印机句柄 {0}", _iHandle);
                }
            }
            catch (Exception ex)
            {
                _log.Error("Close 异常", ex);
            }
        }

        public override void AfterPrintExe()
        {
            try
            {
                // Close already catches its own exceptions; this catch only covers anything
                // escaping it.
                Close();
            }
            catch (Exception ex)
            {
                _log.Error("关闭并口", ex);
            }
        }

        public override void ExceptionPrintExe(Exception ex)
        {
            _log.Error("并口打印小票异常", ex);
        }

        public override void SendDate(byte[] bytes)
        {
            try
            {
                if (_iHandle != INVALID_HANDLE_VALUE)
                {
                    OVERLAPPED o = new OVERLAPPED();
                    int result = 0;

                    // The return value and the bytes-written count are ignored, so a short or
                    // failed write goes unreported.
                    WriteFile(_iHandle, bytes, bytes.Length, ref result, ref o);
                }
            }
            catch (Exception ex)
            {
                _log.Error("并口打印机发送数据错误", ex);
            }
        }

        public override bool CutPaper()
        {
            try
            {
                // 多走几行，方便撕纸
                var NewLineNum = 5;
                for (var i = 0; i < NewLineNum; i++)
                {
                    // Feeds five blank lines through the base NewRow rather than sending a cut
                    // command; returns false only if NewRow throws.
                    NewRow();
                }
                return true;
            }
            catch (Exception ex)
            {
                _log.Error("CutPaper", ex);
                return false;
            }
        }

        public override void OpenCashBox()
        {
            // Unlike SendDate, this logs and returns early when the port never opened.
            if (_iHandle == INVALID_HANDLE_VALUE)
            {
                _log.ErrorFormat("并口打印机句柄为 {0}，无法开钱箱", INVALID_HANDLE_VALUE);
                return;
            }
            try
            {
                char[] values = new char[5] {
                Convert.ToChar(27) ,
                'p' ,
                Convert.ToChar(0) ,
                Convert.ToChar(60) ,
                Convert.ToChar(255)
            };

                string str = new string(values);

                // The bytes are written directly rather than through SendDate, so the WriteFile
                // result can be logged.
                byte[] values_start = System.Text.Encoding.GetEncoding("GB2312").GetBytes(str);

                _log.Debug("并口开钱箱");

                OVERLAPPED o = new OVERLAPPED();
                int result = 0;
                var r = WriteFile(_iHandle, values_start, values_start.Length, ref result, ref o);
                _log.Debug(r ? "并口开钱箱成功" : "并口开钱箱失败");
            }
            catch (Exception ex)
            {
                _log.Error("并口 OpenCashBox 错误", ex);
            }
        }

        public override void PrintPic(System.Drawing.Bitmap bmp, bool zoom = false)
        {
            if (_iHandle == INVALID_HANDLE_VALUE)
            {
                _log.ErrorFormat("并口打印机句柄为 {0}，无法打印图像", INVALID_HANDLE_VALUE);
                return;
            }

            // Base rendering runs first, then the raw raster stream below is sent.
            base.PrintPic(bmp, zoom);

            byte[] values_start = System.Text.Encoding.GetEncoding("GB2312").GetBytes("\x1B@");
            SendDate(values_start);

            byte[] tempss = { 0x1B, 0x33, 0x00 };
            SendDate(tempss);

            // Three bytes carry one 24-pixel column slice: row k of the band sets bit (7 - k%8) of
            // byte k/8, so row 0 adds 128 to byte 0 and row 23 adds 1 to byte 2.
            byte[] buffer = new byte[3];
            buffer[0] = 0;
            buffer[1] = 0;
            buffer[2] = 0;
            byte[] buffer1 = new byte[5];

            buffer1[0] = 0x1B;
            buffer1[1] = 0x2A;
            buffer1[2] = 33;        //24孔double密度打印   
            // Width is split into low and high bytes; a 300-pixel width gives nL = 44 and nH = 1.
            buffer1[3] = (byte)(bmp.Width % 256);        //nL   
            buffer1[4] = (byte)(bmp.Width / 256);        //nH   
            // Height/24 + 1 bands are sent; a 48-pixel-high image gives 3 bands, and in the third
            // every row is at or past 48, so the bounds check leaves it blank.
            for (int i = 0; i < (bmp.Height / 24 + 1); i++)
            {
                SendDate(buffer1);
                for (int j = 0; j < bmp.Width; j++)
                {
                    for (int k = 0; k < 24; k++)
                    {
                        if (((i * 24) + k) < bmp.Height)     //调用GetPixel有警告，有时图片可能会无法正常打印出来。   
                        {
                            // A dot prints only when the red component is exactly 0; green and
                            // blue are not read.
                            if (bmp.GetPixel(j, (i * 24) + k).R == System.Convert.ToByte(0x00))    //这个函数是读取像素作二值分析的，开始给它的是R   
                            {
                                buffer[k / 8] += (byte)(128 >> (k % 8));
                            }
                        }
                    }
                    SendDate(buffer);
                    // Cleared after each column so bits do not carry into the next one.
                    buffer[0] = 0;
                    buffer[1] = 0;
                    buffer[2] = 0;
                }

                // Ends each band with a line feed before the next 24 rows.
                values_start = System.Text.Encoding.GetEncoding("GB2312").GetBytes("\n");
                SendDate(values_start);
            }
        }

    }
}
