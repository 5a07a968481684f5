/*
 * Managed layouts of winspool printer types for platform invoke: StructPrinterDefaults mirrors the
 * defaults passed when opening a printer, JOB_CONTROL holds the SetJob command codes, and
 * JOB_INFO_1 receives one queued job's data.
 */
using System;
using System.Runtime.InteropServices;

namespace belbebex.wpos.App.Components.PosPrintUtil
{
    /// <summary>
    /// winspool 的 PRINTER_DEFAULTS：OpenPrinter 打开打印机时的默认数据类型、设备模式和访问权限
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct StructPrinterDefaults
    {
        /// <summary>
        /// Kept as a raw pointer, not a string, so a caller can pass IntPtr.Zero here.
        /// </summary>
        public IntPtr pDatatype;

        public IntPtr pDevMode;

        /// <summary>
        /// Access mask requested when the printer is opened.
        /// </summary>
        public int DesiredAccess;
    }

    /// <summary>
    /// winspool SetJob 的控制命令：暂停、恢复、取消、重新开始打印作业
    /// </summary>
    public enum JOB_CONTROL
    {
        JOB_CONTROL_PAUSE = 1,
        JOB_CONTROL_RESUME = 2,
        JOB_CONTROL_CANCEL = 3,
        JOB_CONTROL_RESTART = 4
    }

    /// <summary>
    /// winspool 的 JOB_INFO_1（EnumJobsA 第 1 级）：打印队列中一个作业的信息，按 Win32 的字段顺序排列
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct JOB_INFO_1
    {
        /// <summary>
        /// Sequential layout means field order and types must stay exactly as Win32 declares them;
        /// reordering or retyping any field shifts every later field when marshalled.
        /// </summary>
        public uint JobId;

        /// <summary>
        /// CharSet.Ansi makes each string field marshal as an ANSI character pointer.
        /// </summary>
        public string pPrinterName;

        public string pMachineName;

        public string pUserName;

        /// <summary>文档名</summary>
        public string pDocument;

        public string pDatatype;

        public string pStatus;

        public uint Status;

        public uint Priority;

        public uint Position;

        public uint TotalPages;

        public uint PagesPrinted;

        /// <summary>提交时间</summary>
        public SYSTEMTIME Submitted;
    }
}
