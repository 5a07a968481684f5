/*
 * Collects Windows printer helpers: status lookups and default-printer changes through WMI
 * Win32_Printer, print-queue listing through winspool, and RawPrinterHelper, which sends raw bytes
 * to a named printer as one spooler document. The status methods turn the numeric PrinterStatus
 * into display text or a usable/unusable answer. A name containing "USB打印机" skips WMI and is
 * treated as connected. SYSTEMTIME mirrors the Win32 structure of the same name and converts to
 * and from DateTime. The PrinterUtility and RawPrinterHelper methods are static and keep no state
 * between calls; any handle or buffer they open is released within the same call.
 */
using log4net;
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Linq;
using System.Management;
using System.Runtime.InteropServices;
using System.Text;

namespace belbebex.wpos.App.Components.PosPrintUtil
{
    /// <summary>
    /// The field order follows the Win32 SYSTEMTIME layout of eight 16-bit values.
    /// </summary>
    public struct SYSTEMTIME
    {
        public ushort wYear;

        public ushort wMonth;

        public ushort wDayOfWeek;

        public ushort wDay;

        public ushort wHour;

        public ushort wMinute;

        public ushort wSecond;

        public ushort wMilliseconds;

        /// <summary>
        /// Copies each DateTime part; DayOfWeek casts Sunday to 0 through Saturday to 6.
        /// </summary>
        public void FromDateTime(DateTime dateTime)
        {
            this.wYear = (ushort)dateTime.Year;
            this.wMonth = (ushort)dateTime.Month;
            this.wDayOfWeek = (ushort)dateTime.DayOfWeek;
            this.wDay = (ushort)dateTime.Day;
            this.wHour = (ushort)dateTime.Hour;
            this.wMinute = (ushort)dateTime.Minute;
            this.wSecond = (ushort)dateTime.Second;
            this.wMilliseconds = (ushort)dateTime.Millisecond;
        }

        /// <summary>
        /// Drops day of week and milliseconds, so a round trip loses sub-second precision. A zero
        /// month or day, as in a default instance, makes the DateTime constructor throw.
        /// </summary>
        public DateTime ToDateTime()
        {
            return new DateTime(this.wYear, this.wMonth, this.wDay, this.wHour, this.wMinute, this.wSecond);
        }
    }
    public class PrinterUtility
    {
        private static readonly ILog _log = LogManager.GetLogger(typeof(PrinterUtility));

        /// <summary>
        /// Native fallback used by ChangeDefaultPrinter when WMI finds no printer by that name.
        /// </summary>
        [DllImport("winspool.drv", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern long SetDefaultPrinter(string pszPrinter);
        [DllImport("winspool.drv", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern bool OpenPrinter(string printer, out IntPtr handle, ref StructPrinterDefaults pDefault);

        [DllImport("winspool.drv")]
        public static extern bool ClosePrinter(IntPtr handle);

        [DllImport("winspool.drv", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern bool GetPrinter(IntPtr handle, int level, IntPtr buffer, int size, out int sizeNeeded);

        /// <summary>
        /// Bound to the ANSI entry point. GetPrintJobs calls it twice: first to size the buffer,
        /// then to fill it.
        /// </summary>
        [DllImport("winspool.drv", EntryPoint = "EnumJobsA")]
        public static extern bool EnumJobs(
            IntPtr hPrinter,
            UInt32 FirstJob,
            UInt32 NoJobs,
            UInt32 Level,
            IntPtr pJob,
            UInt32 cdBuf,
            out UInt32 pcbNeeded,
            out UInt32 pcReturned
            );
        [DllImport("winspool.drv")]
        public static extern int SetJob(IntPtr hPrinter, int JobId, int Level, IntPtr pJob, JOB_CONTROL Command);//取消（暂停或恢复、重新开始）打印作业的API函数

        /// <summary>
        /// Overload without a defaults structure; GetPrintJobs uses it with IntPtr.Zero.
        /// </summary>
        [DllImport("winspool.drv", CharSet = CharSet.Auto)]
        public static extern bool OpenPrinter(string pPrinterName, out IntPtr phPrinter, IntPtr pDefault);

        /// <summary>
        /// 获取打印机状态
        /// </summary>
        /// <returns></returns>
        public static int PrinterStatusInt(string printerName)
        {
            // -1 marks any failure and falls into the default error case of GetPrinterStatus.
            int status = -1;

            try
            {
                // Backslashes and single quotes are escaped for the WMI object path, so a shared
                // printer named \\srv\p becomes \\\\srv\\p inside the quoted DeviceId. A null name
                // is treated as empty.
                string escapedName = (printerName ?? string.Empty).Replace("\\", "\\\\").Replace("'", "\\'");
                ManagementObject printer = new ManagementObject("win32_printer.DeviceId='" + escapedName + "'");
                printer.Get();
                // PrinterStatus is the Win32_Printer code, for example 3 for idle, which
                // GetPrinterStatus maps to text.
                status = Convert.ToInt32(printer.Properties["PrinterStatus"].Value);
            }
            catch (Exception ex)
            {
                _log.Error("PrinterStatusInt", ex);
                status = -1;
            }

            return status;
        }


        /// <summary>
        /// 获取指定打印机状态  
        /// </summary>
        /// <param name="printerName"></param>
        /// <returns></returns>
        public static string GetPrinterStatus(string printerName)
        {
            try
            {
                _log.Info("检测打印机状态，打印机名称为：" + printerName);
                int status;
                // Names containing "USB打印机" are not looked up in WMI and always map to the
                // connected text.
                if (printerName.Contains("USB打印机"))
                {
                    status = 3;
                }
                else
                {
                    status = PrinterStatusInt(printerName);
                }
                _log.Info("打印机状态：" + status);
                string result;

                // Codes 1 and 2 map to not connected, 3 to connected, 6 to paused, 8 with 7 to
                // offline, and -1 or any other value to the error text.
                switch (status)
                {
                    case 1:
                    case 2:
                        result = "未连接";
                        break;
                    case 3:
                        result = "已连接";
                        break;
                    // Status 4 (printing) and 5 (warming up) are both shown as printing.
                    case 4:
                    case 5:
                        result = "正在打印";
                        break;
                    case 6:
                        result = "暂停";
                        break;
                    // Status 7 is offline.
                    case 7:
                    case 8:
                        result = "离线";
                        break;
                    default:
                        result = "错误";
                        break;
                }
                return result;
            }
            catch (Exception e)
            {
                _log.Error("预包装打印机状态", e);

                // A null printerName throws at Contains and also ends here.
                return "未检测出状态";
            }
        }

        /// <summary>
        /// 电脑默认打印机
        /// </summary>
        /// <returns></returns>
        public static string DefaultPrinter()
        {
            // A new PrintDocument starts with the system default printer in its settings, so its
            // name is the current default.
            PrintDocument pd = new PrintDocument();
            return pd.PrinterSettings.PrinterName;
        }

        /// <summary>
        /// 修改系统默认打印机
        /// </summary>
        /// <param name="defaultPrinterName"></param>
        public static void ChangeDefaultPrinter(string defaultPrinterName)
        {
            // WMI is tried first; the native SetDefaultPrinter runs only when no Win32_Printer
            // name matched.
            if (InvokeSetDefaultPrinter(defaultPrinterName) == 0)
                SetDefaultPrinter(defaultPrinterName);

        }

        private static int InvokeSetDefaultPrinter(string PrinterName)
        {
            int result = 0;
            var Query = new ObjectQuery("SELECT * FROM Win32_Printer");
            var Searcher = new ManagementObjectSearcher(Query);
            foreach (ManagementObject mo in Searcher.Get())
            {
                // Names are compared ignoring case. Only the first match is made default, and the
                // method then returns 1.
                if (string.Compare(mo["Name"].ToString(), PrinterName, true) == 0)
                {
                    mo.InvokeMethod("SetDefaultPrinter", null);
                    result = 1;
                    break;
                }
            }
            return result;
        }

        public static List<string> GetLocalPrinters()
        {
            List<string> prtLocals = new List<string>();
            // The default printer always comes first. Installed printers follow in enumeration
            // order, with duplicates skipped, so the default is not listed twice.
            prtLocals.Add(DefaultPrinter());
            try
            {
                foreach (var item in PrinterSettings.InstalledPrinters)
                {
                    if (!prtLocals.Contains(item.ToString()))
                    {
                        prtLocals.Add(item.ToString());
                    }
                }
                return prtLocals;
            }
            catch (Exception e)
            {
                // A failure while enumerating still returns the names gathered so far, which
                // include at least the default.
                _log.Error("驱动打印机获取失败", e);
                return prtLocals;
            }
        }

        public static bool IsPrinterWorkOffline(string printerName)
        {
            ManagementScope managementScope = new ManagementScope(@"\root\cimv2");
            managementScope.Connect();
            ManagementObjectSearcher query = new ManagementObjectSearcher("SELECT * FROM Win32_Printer");
            var name = "";
            foreach (ManagementObject row in query.Get())
            {
                // Names are compared in lower case. The first match returns its WorkOffline flag,
                // and a name that matches no printer counts as offline.
                name = row["Name"].ToString().ToLower();
                if (printerName.ToLower() == name.ToLower())
                {
                    return row["WorkOffline"].ToString().ToLower().Equals("true");
                }
            }
            return true;
        }
        /// <summary>
        /// 判断打印机是否有效
        /// </summary>
        /// <param name="PrinterName"></param>
        /// <returns></returns>
        public static bool IsPrinterEnable(string PrinterName)
        {
            ManagementScope ms = new ManagementScope(@"\root\cimv2");
            ms.Connect();

            //获得本机上所有打印机的lable
            ManagementObjectSearcher query = new ManagementObjectSearcher("select * from Win32_Printer");
            // Scans each Win32_Printer and stops at the first case-insensitive name match.
            foreach (ManagementObject mo in query.Get())
            {
                if (mo["Name"].ToString().ToLower() == PrinterName.ToLower())
                {
                    // The printer counts as usable only when idle (3), printing (4) or warming up
                    // (5). An unknown name returns false.
                    string[] statusArr = { "3", "4", "5" };
                    return statusArr.Contains(mo["PrinterStatus"].ToString().ToLower());
                }
            }
            return false;
        }

        /// <summary>
        /// Lists the document names of jobs queued on a printer, using the EnumJobs size-then-fill
        /// pattern.
        /// </summary>
        public static string GetPrintJobs(string printName)
        {
            StringBuilder sbValue = new StringBuilder();
            IntPtr hPrinter;
            UInt32 FirstJob = 0;
            // Asks for up to 127 jobs, starting at position 0 in the queue.
            UInt32 NoJob = (UInt32)127;
            // The handle opened here is released by ClosePrinter after the records are read.
            OpenPrinter(printName, out hPrinter, IntPtr.Zero); UInt32 pcbNeeded = 0;
            UInt32 pcReturned = 0;
            // With a null buffer and size 0, the call only reports the bytes needed in pcbNeeded.
            // The second call fills the allocated buffer and sets pcReturned to the job count.
            EnumJobs(hPrinter, FirstJob, NoJob, 1, IntPtr.Zero, 0, out pcbNeeded, out pcReturned);
            IntPtr pAddr = Marshal.AllocHGlobal((int)pcbNeeded);
            EnumJobs(hPrinter, FirstJob, NoJob, 1, pAddr, pcbNeeded, out pcbNeeded, out pcReturned);
            JOB_INFO_1[] JobInfo1 = new JOB_INFO_1[(int)pcReturned];
            long offset = pAddr.ToInt64();
            Type type = typeof(JOB_INFO_1);
            // The buffer holds pcReturned JOB_INFO_1 records back to back, so record j is read at
            // the start address plus j times the record size.
            int increment = Marshal.SizeOf(type);
            for (int j = 0; j < pcReturned; j++)
            {
                JobInfo1[j] = (JOB_INFO_1)Marshal.PtrToStructure(new IntPtr(offset), typeof(JOB_INFO_1));
                // Document names are joined with a trailing comma, so two jobs give
                // "a.txt,b.txt,". An empty queue gives an empty string.
                sbValue.Append(JobInfo1[j].pDocument);
                sbValue.Append(",");
                offset += increment;
            }
            // The buffer is freed only after every record has been copied into managed structs.
            Marshal.FreeHGlobal(pAddr);
            ClosePrinter(hPrinter);
            return sbValue.ToString();
        }
    }
    /// <summary>
    /// 直接控制打印机举例程序
    /// </summary>
    public class RawPrinterHelper
    {
        // Structure and API declarions:
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public class DOCINFOA
        {
            //文档名
            [MarshalAs(UnmanagedType.LPStr)]
            public string pDocName;
            //输出文件名
            [MarshalAs(UnmanagedType.LPStr)]
            public string pOutputFile;
            //数据类型
            [MarshalAs(UnmanagedType.LPStr)]
            public string pDataType;
        }

        ///<summary>
        //打开一个打印机
        //打印机名为szPrint
        //hPrinter用于接受打印机处理函数的执行结果
        ///</summary>      
        [DllImport("winspool.Drv", EntryPoint = "OpenPrinterA",
            SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true,
            CallingConvention = CallingConvention.StdCall)]
        public static extern bool OpenPrinter([MarshalAs(UnmanagedType.LPStr)] string szPrinter, out IntPtr hPrinter, IntPtr pd);

        ///<summary>
        //关闭打印机
        //打印机处理函数
        ///</summary>   
        [DllImport("winspool.Drv", EntryPoint = "ClosePrinter",
            SetLastError = true, ExactSpelling = true,
            CallingConvention = CallingConvention.StdCall)]
        public static extern bool ClosePrinter(IntPtr hPrinter);

        ///<summary>
        /// 开始一个打印作业
        //打印机处理函数
        //文档属性
        ///</summary>   
        [DllImport("winspool.Drv", EntryPoint = "StartDocPrinterA",
            SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true,
            CallingConvention = CallingConvention.StdCall)]
        public static extern bool StartDocPrinter(IntPtr hPrinter, Int32 level, [In, MarshalAs(UnmanagedType.LPStruct)] DOCINFOA di);

        ///<summary>
        //关闭一个打印作业
        ///</summary>   
        [DllImport("winspool.Drv", EntryPoint = "EndDocPrinter",
            SetLastError = true, ExactSpelling = true,
            CallingConvention = CallingConvention.StdCall)]
        public static extern bool EndDocPrinter(IntPtr hPrinter);

        ///<summary>
        //打印开始
        //打印作业
        ///</summary>   
        [DllImport("winspool.Drv", EntryPoint = "StartPagePrinter",
            SetLastError = true, ExactSpelling = true,
            CallingConvention = CallingConvention.StdCall)]
        public static extern bool StartPagePrinter(IntPtr hPrinter);

        ///<summary>
        //打印作业结束
        //打印作业
        ///</summary>   
        [DllImport("winspool.Drv", EntryPoint = "EndPagePrinter",
            SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern bool EndPagePrinter(IntPtr hPrinter);

        ///<summary>
        //往打印机发送数据
        //打印作业
        //数据的缓冲区
        //数据的长度
        //实际写入的长度，正常情况下该值应该与dwCount相同
        ///</summary>   
        [DllImport("winspool.Drv", EntryPoint = "WritePrinter",
            SetLastError = true, ExactSpelling = true,
            CallingConvention = CallingConvention.StdCall)]
        public static extern bool WritePrinter(IntPtr hPrinter, IntPtr pBytes, Int32 dwCount, out Int32 dwWritten);

        ///<summary>
        //整个打印流程
        ///</summary>   
        public static bool SendBytesToPrinter(string szPrinterName, IntPtr pBytes, Int32 dwCount)
        {
            Int32 dwError = 0, dwWritten = 0;
            IntPtr hPrinter = new IntPtr(0);
            DOCINFOA di = new DOCINFOA();
            bool bSuccess = false;

            // RAW makes the spooler pass the bytes to the printer unchanged, which lets ESC/POS
            // commands through.
            di.pDataType = "RAW"; //数据格式

            //开启打印机
            if (OpenPrinter(szPrinterName, out hPrinter, IntPtr.Zero))
            {
                //打开打印机作业
                if (StartDocPrinter(hPrinter, 1, di))
                {
                    //开始打印
                    if (StartPagePrinter(hPrinter))
                    {
                        //往打印机写数据
                        bSuccess = WritePrinter(hPrinter, pBytes, dwCount, out dwWritten);
                        // Each End call runs only when its matching Start succeeded, so page,
                        // document and handle are closed in reverse order of opening.
                        EndPagePrinter(hPrinter);
                    }
                    //关闭打印作业
                    EndDocPrinter(hPrinter);
                }
                //关闭打印机
                ClosePrinter(hPrinter);
            }
            // 如果没有成功打印，找出失败的原因
            if (bSuccess == false)
            {
                // Read right after the failing calls, so the last Win32 error still belongs to
                // them.
                dwError = Marshal.GetLastWin32Error();
            }
            // True only when open, document start, page start and WritePrinter all succeeded. The
            // caller keeps ownership of pBytes.
            return bSuccess;
        }

        ///<summary>
        ///发送字符串到打印机进行打印，这种方法可以用于发送除了文本外的指令到打印机
        ///szPrinterName:打印机名
        ///szString:要打印的字符串
        ///</summary>   
        public static bool SendStringToPrinter(string szPrinterName, string szString)
        {
            IntPtr pBytes;
            // Encoding.Default is the system ANSI code page on .NET Framework, so the bytes depend
            // on the machine's locale.
            byte[] buf = Encoding.Default.GetBytes(szString);
            pBytes = Marshal.AllocCoTaskMem(buf.Length); //Allocate some unmanaged memory for those bytes
            Marshal.Copy(buf, 0, pBytes, buf.Length); //Copy the bytes from the managed memory to the unmanaged memory pBytes
            // The length passed is the byte count rather than the string length, since one
            // character can encode to more than one byte.
            bool bSuccess = SendBytesToPrinter(szPrinterName, pBytes, buf.Length);
            Marshal.FreeCoTaskMem(pBytes); // Not forgetting to free the unmanaged memory
            // Returns the result of SendBytesToPrinter.
            return bSuccess;
        }
    }
}
