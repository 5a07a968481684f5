/*
 * Static helpers that test receipt printers on each connection type and record whether they are
 * online. Each PrintTest method sends the same short slip through an IPosPrinter implementation
 * for one connection kind. Each ConnectTest method probes reachability and turns every failure
 * into false. SetPrinterState writes an online or offline state to the cashier database and then
 * mirrors it into the logged-in user's cached printer list and an optional card control.
 */
using belbebex.pos.driver;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.UserControls;
using belbebex.pos.model.cashierdb;
using belbebex.pos.model.cashierdb.table;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO.Ports;
using System.Linq;
using belbebex.wpos.App.Components.PosPrintUtil;
using DbLinq.Data.Linq;
using belbebex.wpos.App.Components.PosConfig.PosConfigUtil;
using belbebex.wpos.App.Components.PosTrade;
using System.Net.Sockets;
using System.Net;
using System.Runtime.InteropServices;
using libUsbContorl;
using log4net;

namespace belbebex.wpos.App.Components.PosPrintUtil
{
    /// <summary>
    /// 收银机打印机类
    /// </summary>
    public static class PosPrinterTest
    {
        private static readonly ILog _log = LogManager.GetLogger(typeof(PosPrinterTest));

        /// <summary>
        /// The Win32 handle is returned as an int; only ConnectTestParallel uses this import.
        /// </summary>
        [DllImport("kernel32.dll")]
        private static extern int CreateFile(
           string lpFileName,
           uint dwDesiredAccess,
           int dwShareMode,
           int lpSecurityAttributes,
           int dwCreationDisposition,
           int dwFlagsAndAttributes,
           int hTemplateFile
        );

        [DllImport("kernel32.dll")]
        private static extern bool CloseHandle(
           int hObject
        );

        /// <summary>
        /// 打印机连接测试
        /// </summary>
        /// <param name="printer">收银打印机</param>
        private static void PrintContent(IPosPrinter printer)
        {
            printer.Print("打印机打印测试成功。");
            printer.NewLine(2);
            printer.Print(string.Format("时间：{0}", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")));
            printer.CutPage();
        }

        /// <summary>
        /// 小票连接打印机打印测试（通用驱动）
        /// </summary>
        /// <param name="driverName">驱动名称</param>
        public static void PrintTestDirver(string driverName)
        {
            // X58 paper makes the page 200 hundredths wide; with IsTagPrint false, the zero width
            // and height passed below are not used.
            var print = new PosPrinter(PosPrintClassApi.PaperType.X58);
            PrintContent(print);
            print.Print(driverName, 0, 0, 0);
        }

        /// <summary>
        /// 小票连接打印机打印测试（USB专用驱动）
        /// </summary>
        /// <param name="usbDirverName">驱动名称</param>
        public static void PrintTestUSB(string usbDirverName)
        {

            var print = new PosUsbPrint(usbDirverName);
            PrintContent(print);
            print.Dispose();
        }

        /// <summary>
        /// 小票连接打印机打印测试（Com口专用驱动）
        /// </summary>
        /// <param name="port"></param>
        public static void PrintTestCom(string port, string rate, string bits, string stop)
        {
            // Parity is always NONE; port, rate, data bits and stop bits are passed through as
            // strings.
            var print = new PosComPrint(new ComPrints()
            {
                Port = port,
                BaudRate = rate,
                DataBits = bits,
                Parity = "NONE",
                StopBits = stop
            });
            PrintContent(print);
            print.Dispose();
        }

        /// <summary>
        /// 小票连接打印机打印测试（Parallel专用驱动）
        /// </summary>
        /// <param name="lptPort"></param>
        public static void PrintTestParallel(string lptPort)
        {
            var print = new PosLPTPrint(lptPort);
            PrintContent(print);
            print.Dispose();
        }
         
        /// <summary>
        /// 小票连接打印机打印测试（网口专用驱动）
        /// </summary>
        /// <param name="ip"></param>
        public static void PrintTestNet(string ip)
        {
            var print = new PosWebPrint(new WebPrintS()
            {
                host = ip
            });
            // The slip is written only when PrintConnect reports success.
            if (print.PrintConnect())
                PrintContent(print);
        }

        #region 连接测试

        public static bool ConnectTestDirver(string driverName)
        {
            // An exact, case-sensitive match against the names of locally installed printers.
            return PrinterUtility.GetLocalPrinters().Contains(driverName);
        }

        /// <summary>
        /// 抓取USB打印机
        /// </summary>
        public static bool ConnectTestUSB(string usbDirverName)
        {
            List<string> printers = new List<string> { };

            UsbOperation op = new UsbOperation();
            try
            {
                op.FindUSBPrinter();

                if (op.mCurrentDevicePath != null && op.mCurrentDevicePath.Count > 0)
                {
                    foreach (string dev in op.mCurrentDevicePath)
                    {
                        if (!string.IsNullOrEmpty(dev))
                        {
                            // The second '#'-separated segment of each device path is compared,
                            // e.g. "a#b#c" gives "b"; a path without '#' throws, the rest of the
                            // loop is skipped, and only names added before it count.
                            string[] strArrayInfo = dev.Split(new char[] { '#' });

                            printers.Add(strArrayInfo[1].ToString());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Error("连接测试——USB打印机出错", ex);
            }

            return printers.Contains(usbDirverName) ? true : false;
        }

        /// <summary>
        /// 抓取Com口打印机
        /// </summary>
        public static bool ConnectTestCom(string port, string rate)
        {
            using (var sp = new SerialPort())
            {
                try
                {
                    if (sp.IsOpen) sp.Close();
                    sp.PortName = port;
                    // A non-numeric rate throws FormatException, which the catch turns into false.
                    sp.BaudRate = Convert.ToInt32(rate);
                    if (!sp.IsOpen) sp.Open();
                    byte[] sendBytes = new byte[2];
                    sendBytes[0] = (byte)27;
                    sendBytes[1] = (byte)118;
                    // True means only that the port opened and the two bytes were written without
                    // an exception; no reply is read.
                    sp.Write(sendBytes, 0, sendBytes.Length);
                    return true;
                }
                catch
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// 并口打印机抓取
        /// </summary>
        public static bool ConnectTestParallel(string lptPort)
        {
            // Opens the port for writing, with no sharing, and only if it already exists; a
            // successful handle is closed at once.
            int hFile = CreateFile(lptPort, GENERIC_WRITE, 0, 0, OPEN_EXISTING, 0, 0);
            if (hFile == INVALID_HANDLE_VALUE) { return false; }
            try
            {
                CloseHandle(hFile);
                hFile = 0;
            }
            catch
            {
                return false;
            }
            return true;
        }

        const int GENERIC_WRITE = 0x40000000;  //写入方式打开打印机端口
        const int OPEN_EXISTING = 3;  //打开已存在的端口
        const int INVALID_HANDLE_VALUE = -1;//无效句柄值


        /// <summary>
        /// 网口打印机抓取
        /// </summary>
        /// <param name="ip"></param>
        public static bool ConnectTestNet(string ip)
        {
            try
            {
                // Fixed TCP port 9100 over IPv4; an unparsable address throws and returns false.
                var ipe = new IPEndPoint(IPAddress.Parse(ip), 9100);
                var sock = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                sock.SendTimeout = 3 * 1000;
                sock.ReceiveTimeout = 3 * 1000;
                sock.Connect(ipe);
                byte[] status = new byte[] { 0x10, 0x04, 0x01 };
                // True only if at least one reply byte arrives; a refused connection or a receive
                // past the 3-second timeout throws and returns false.
                sock.Send(status);
                var rs = "";
                var data = new byte[10];
                var outLen = sock.Receive(data, data.Length, SocketFlags.None);
                rs += System.Text.Encoding.ASCII.GetString(data, 0, outLen);
                sock.Close();
                return outLen > 0 ? true : false;
            }
            catch
            {
                return false;
            }
        }
        #endregion

        #region 设置指定设备状态

        /// <summary>
        /// 设置指定设备状态
        /// </summary>
        public static void SetPrinterState(int printerID, bool connect, PrinterInfoCard card)
        {
            Printer g = CurrUserLogin.CurrReadAllOpt.PrinterInfo.PosPrinters.Find(x => x.id == printerID);

            var mySql = connect ? (int)Code.PrintState.Online : (int)Code.PrintState.Offline;//想变成的状态

            if (g != null && g.connect_state == mySql)
            {
                return;
            }

            try
            {
                using (IDbConnection conn = ReadAllOpt.GetConnectionNew(Code.Terminal.DBConnect))
                {
                    using (CashierDataContext dbCashier = new CashierDataContext(conn))
                    {
                        if (dbCashier.Connection.State == ConnectionState.Closed)
                        {
                            dbCashier.Connection.Open();
                        }
                        //2.开启事务
                        using (var tran = dbCashier.Connection.BeginTransaction())
                        {
                            try
                            {
                                dbCashier.Transaction = tran;

                                #region 更改连接状态

                                // If no row matches, SubmitChanges has nothing to write, and the
                                // in-memory updates below still run.
                                var up = dbCashier.Printer.Where(oo => oo.id == printerID).FirstOrDefault();
                                if (up != null)
                                {
                                    //修改表
                                    up.connect_state = mySql;
                                }
                                dbCashier.SubmitChanges();

                                //修改对象
                                if (g != null)
                                {
                                    g.connect_state = mySql;
                                }

                                if (card != null)
                                {
                                    card.Connect = connect;
                                }

                                #endregion

                                //操作完成,提交事务
                                tran.Commit();
                            }
                            catch (Exception ex)
                            {
                                try
                                {
                                    tran.Rollback();
                                    _log.Info("事务已回滚");
                                }
                                catch (Exception ex2)
                                {
                                    _log.Error("事务回滚失败", ex2);
                                }
                                _log.Error("SetPrinterState", ex);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures opening the connection are logged; the caller receives no indication of
                // failure.
                _log.Error("SetPrinterState", ex);
            }
        }

        #endregion

    }
}
