/*
 * Opens the cash drawer attached to a locally installed printer. A fixed command is copied into
 * unmanaged memory and handed to RawPrinterHelper.SendBytesToPrinter by printer name. Failures and
 * exceptions are only logged, and the buffer is freed in every case.
 */
using System;
using System.Runtime.InteropServices;
using log4net;

namespace belbebex.wpos.App.Components.PosPrintUtil.PosPrintClassApi
{
    /// <summary>
    /// 本地(驱动)打印机开钱箱：把开钱箱指令原样(RAW)交给打印机驱动
    /// </summary>
    public static class OpenCashBox
    {
        private static readonly ILog _log = LogManager.GetLogger(typeof(OpenCashBox));

        /// <summary>
        /// ESC p 0 60 255：钱箱接口 0 脚，接通 120ms、断开 510ms
        /// </summary>
        private static readonly byte[] OpenBoxCommand = { 0x1B, 0x70, 0x00, 0x3C, 0xFF };

        /// <summary>
        /// 通过打印机驱动名打开接在该打印机上的钱箱
        /// </summary>
        /// <param name="printName">本地打印机名称</param>
        public static void OpenBox(string printName)
        {
            // SendBytesToPrinter takes a pointer, so the command is copied into CoTaskMem memory
            // first.
            IntPtr pBytes = Marshal.AllocCoTaskMem(OpenBoxCommand.Length);
            try
            {
                Marshal.Copy(OpenBoxCommand, 0, pBytes, OpenBoxCommand.Length);
                // A false return is only logged; OpenBox returns normally whether or not the
                // drawer opened.
                if (!RawPrinterHelper.SendBytesToPrinter(printName, pBytes, OpenBoxCommand.Length))
                {
                    _log.Error("本地打印机开钱箱失败，打印机：" + printName);
                }
            }
            catch (Exception ex)
            {
                _log.Error("本地打印机开钱箱出错，打印机：" + printName, ex);
            }
            finally
            {
                // Runs after both success and exceptions, so the unmanaged buffer is always
                // released.
                Marshal.FreeCoTaskMem(pBytes);
            }
        }
    }
}
