/*
 * Connects the point-of-sale program to a serial electronic scale, sends zero and tare commands,
 * and turns the frames the scale sends into a weight text and status flags. StartConnection (saved
 * settings) or TestConnection (given settings) calls Connect, which builds the per-type reading
 * parameters, starts the NewPointAndPointSerialPort listener and makes ReceiveMsg its only
 * callback. ReceiveMsg parses each frame by scale type and writes stability, zero, tare, weight
 * and connection state into CurrUserLogin.CurrReadAllOpt.PosOptPrm. It then pushes the display
 * text through the Weight setter to ReceiveWeightChanged subscribers. ToZero and PeelOff share one
 * static stopwatch that forces a three-second gap between commands. Connect starts that stopwatch.
 */
using log4net;
using Newtonsoft.Json.Linq;
using belbebex.pos.constant;
using belbebex.pos.ui.Forms;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Controller;
using belbebex.wpos.App.Components.PosTrade.Info;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace belbebex.wpos.App.Components.ComSerialPort
{
    /// <summary>
    /// A single shared instance holds the weight history, the display switch and the subscriber
    /// list, so every caller must go through Instance rather than construct its own helper.
    /// </summary>
    public class ComPortHelper
    {
        /// <summary>
        /// Used for connection tracing, per-frame parse failures and command errors; parse failures
        /// log the raw frame at Info before the error.
        /// </summary>
        private static readonly ILog _log = LogManager.GetLogger(typeof(ComPortHelper));
        /// <summary>
        /// Guards only the one-time creation of the singleton in Instance.
        /// </summary>
        private static readonly object _locker = new object();
        /// <summary>
        /// Shared by ToZero and PeelOff, so a zero followed within three seconds by a tare is
        /// refused as well. Until Connect starts it, ElapsedMilliseconds stays 0.
        /// </summary>
        private static readonly Stopwatch _zeroTimer = new Stopwatch();

        /// <summary>
        /// Created lazily on first read of Instance and never replaced afterwards.
        /// </summary>
        private static ComPortHelper _instance;

        private ComPortHelper()
        {
        }

        /// <summary>
        /// The null check runs twice: once without the lock for the common fast path, and again
        /// inside the lock so two threads racing past the first check still create only one helper.
        /// </summary>
        public static ComPortHelper Instance
        {
            get
            {
                if (null == _instance)
                {
                    lock (_locker)
                    {
                        if (null == _instance)
                        {
                            _instance = new ComPortHelper();
                        }
                    }
                }
                return _instance;
            }
        }

        /// <summary>
        /// 置零
        /// </summary>
        public void ToZero()
        {
            // Every path that sends a command ends by restarting _zeroTimer. An exception thrown
            // by the send skips that restart, so a failed attempt does not block a retry.
            try
            {
                // The command is refused only when the type is the no-scale entry and scale use is
                // also switched off; either condition alone lets the request go on.
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType == "无电子秤" && !CurrUserLogin.CurrReadAllOpt.PosOptPrm.Balance)
                {
                    WindowsControl.ShowTextWindows("请先选择电子秤！");
                    return;
                }
                // These types take zeroing only from the scale's own panel. They are refused
                // before the three-second check, so pressing here never touches the timer.
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType == "有声XK3100协议二" ||
                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType == "友声XK3100协议二" ||
                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType == "寺冈DS-782")
                {
                    WindowsControl.ShowTextWindows("不支持该指令，请在仪表上操作！");
                    return;
                }
                // A request within three seconds of the previous command is refused, and it also
                // restarts the timer, so repeated presses keep pushing the window forward. Before
                // Connect has started the stopwatch it reads 0, so the first press shows this
                // prompt and starts the timer, and the next press after three seconds goes
                // through.
                if (_zeroTimer.ElapsedMilliseconds <= 3000)
                {
                    WindowsControl.ShowTextWindows("不允许连续置零，请间隔三秒再置零！");
                    _zeroTimer.Restart();
                    return;
                }
                // Each branch sends the zero command in the form its scale type expects: text
                // through SendMsg, raw bytes through SendbyteMsg, or a vendor library call. A
                // configured type that matches no branch sends nothing, yet the timer is still
                // restarted.
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType == "中科英泰373" ||
                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType == "中科英泰S60" ||
                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType == "托利多FreshWay" ||
                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType == "托利多ACS-SY(VIVA)" ||
                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType == "海石HT528E")
                {
                    // The listener for these types reads frames bounded by start and end symbols
                    // (see Connect), and the zero request goes out as a plain text keyword.
                    NewPointAndPointSerialPort.SendMsg("ZERO");
                }
                else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType == "七华" ||
                         CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType == "七华连续式" ||
                         CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType == "七华应答式" ||
                         CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType == "LANTEN" ||
                         CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType == "智崎电子秤")
                {
                    // These types take a short text command ending in carriage return and line
                    // feed.
                    NewPointAndPointSerialPort.SendMsg("Z\r\n");
                }
                else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType == "顶尖OS2X" ||
                         CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType == "顶尖os2" ||
                         CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType == "顶尖-旧" ||
                         CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType == "无稳定位协议")
                {
                    NewPointAndPointSerialPort.SendMsg("Z\r\n");
                }
                else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType == "建宇秤")
                {
                    // Same letter as the previous group but sent with no line ending.
                    NewPointAndPointSerialPort.SendMsg("Z");
                }
                else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType == "友中衡连续式" ||
                         CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType == "宏斯迈连续式")
                {
                    // These two types take a fixed byte frame instead of text, so SendbyteMsg is
                    // used.
                    NewPointAndPointSerialPort.SendbyteMsg(new byte[] { 0x01, 0x25, 0xff, 0x0d });
                }
                else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType == "海信HT618E")
                {
                    NewPointAndPointSerialPort.SendMsg("Z");
                }
                else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType == "有安" ||
                         CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType == "容大电子秤")
                {
                    // These types get an empty text; whatever SendMsg does with an empty message
                    // is left to the serial port class.
                    NewPointAndPointSerialPort.SendMsg("");
                }
                else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType == "映拓电子秤")
                {
                    // Raw byte frame for this type; the tare frame in PeelOff differs from it only
                    // in the fourth byte.
                    NewPointAndPointSerialPort.SendbyteMsg(new byte[]{ 0x55, 0xAA, 0x02, 0x04, 0x00 });
                }
                else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType == "耐克斯SH-15")
                {
                    // This type is driven through the NKSbalance library instead of the serial
                    // listener. That library reads its port settings from the ini file Connect
                    // writes.
                    NKSbalance.Scale_SetZero();
                }
                else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType == "龙飞电子秤")
                {
                    //首先判断称体是否稳定
                    if(CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLibraIstable)
                    {
                        // Zeroing waits for the stable flag that ReceiveMsg last set from a frame;
                        // while unstable only a prompt is shown, yet the timer below still
                        // restarts.
                        NewPointAndPointSerialPort.SendMsg("");
                    }
                    else
                    {
                        WindowsControl.ShowTextWindows("请先秤体稳定后，再置零！");
                    }
                }
                else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType == "寺冈Rm5800")
                {
                    //首先判断称体是否稳定
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLibraIstable)
                    {
                        NewPointAndPointSerialPort.SendMsg("");
                    }
                    else
                    {
                        WindowsControl.ShowTextWindows("请先秤体稳定后，再置零！");
                    }
                }
                else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType == "佰伦斯BRS/BPS")
                {
                    // The library call fills two buffers of 1024 characters; their contents are
                    // not read here.
                    StringBuilder strBuf = new StringBuilder(1024);
                    StringBuilder strBufE = new StringBuilder(1024);
                    Bailunsi.zero_set_command(strBuf, strBufE);
                }
                else if(CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType == "ACS-15CW")
                {
                    var comList = "ZK";
                    byte[] bytedata = Encoding.ASCII.GetBytes(comList);
                    // The byte frame is written literally and goes straight to SendbyteMsg.
                    NewPointAndPointSerialPort.SendbyteMsg(new byte[]{ 0x3c,0x5a,0x4b,0x3e,0x09});
                }
                // Reached after any branch, including the unstable-prompt branches, so the
                // three-second gap counts from this request too.
                _zeroTimer.Restart();
            }
            catch (Exception e)
            {
                // An exception whose text carries the serial class's "open the port first" message
                // becomes a prompt to connect the scale first. Any other exception is only logged,
                // so the caller never sees a failure.
                if(e.ToString().Contains("请先打开串口"))
                {
                    WindowsControl.ShowTextWindows("请先连接成功秤体，再置零！");
                }
                else
                {
                    _log.Error("置零错误", e);
                }
               
            }
         
        }

        /// <summary>
        /// 去皮
        /// </summary>
        public void PeelOff()
        {
            // Same gatekeeping as ToZero (no scale, panel-only types, three-second gap on the
            // shared timer), then a per-type tare command. On success it also records a detail
            // entry for the current sale.
            try
            {
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType == "无电子秤" && !CurrUserLogin.CurrReadAllOpt.PosOptPrm.Balance)
                {
                    WindowsControl.ShowTextWindows("请先选择电子秤！");
                    return;
                }
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType == "有声XK3100协议二" ||
                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType == "友声XK3100协议二" ||
                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType == "寺冈DS-782")
                {
                    WindowsControl.ShowTextWindows("不支持该指令，请在仪表上操作！");
                    return;
                }
                // Uses the same stopwatch as ToZero, so a tare within three seconds of a zero, or
                // of another tare, is refused and the window restarts.
                if (_zeroTimer.ElapsedMilliseconds <= 3000)
                {
                    WindowsControl.ShowTextWindows("不允许连续置零和去皮，请间隔三秒再去皮！");
                    _zeroTimer.Restart();
                    return;
                }
                // For these types tare is sent only when ReceiveMsg has last reported the scale
                // stable; the send goes through sendTare rather than SendMsg.
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType == "中科英泰373" ||
                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType == "中科英泰S60" ||
                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType == "托利多FreshWay" ||
                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType == "托利多ACS-SY(VIVA)" ||
                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType == "海石HT528E")
                {

                    //首先判断称体是否稳定
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLibraIstable)
                    {
                        NewPointAndPointSerialPort.sendTare("");
                    }
                    else
                    {
                        WindowsControl.ShowTextWindows("请先秤体稳定后，再去皮！");
                    }
                }
                else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType == "七华应答式" || 
                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType == "七华连续式" || 
                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType == "七华" ||
                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType == "LANTEN" ||
                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType == "智崎电子秤")
                {
                    // Tare text with carriage return and line feed for this group, matching the
                    // zero command style used for the same types in ToZero.
                    NewPointAndPointSerialPort.sendTare("T\r\n");
                }
                else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType == "顶尖OS2X" ||
                         CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType == "顶尖os2" ||
                         CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType == "顶尖-旧" ||
                         CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType == "无稳定位协议")
                {
                    //发送指令为空即可
                    NewPointAndPointSerialPort.sendTare("");
                }
                else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType == "建宇秤")
                {
                    // Bare letter with no line ending, as in the zero command for this type.
                    NewPointAndPointSerialPort.sendTare("T");
                }
                else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType == "友中衡连续式" ||
                         CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType == "宏斯迈连续式")
                {
                    // Same frame layout as the zero frame for these types, with a different third
                    // byte.
                    NewPointAndPointSerialPort.SendbyteMsg(new byte[] { 0x01, 0x25, 0xef, 0x0d });
                }
                else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType == "海信HT618E")
                {

                    NewPointAndPointSerialPort.sendTare("");
                }

                else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType == "有安" ||
                         CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType == "容大电子秤")
                {
                        // Empty tare text, as in the group above.
                        NewPointAndPointSerialPort.sendTare("");
                }
                else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType == "映拓电子秤")
                {
                    NewPointAndPointSerialPort.SendbyteMsg(new byte[] { 0x55, 0xAA, 0x02, 0x03, 0x00 });
                }
                else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType == "耐克斯SH-15")
                {
                    // The library fills the tare value by reference; the returned value is not
                    // used afterwards.
                    double t = 0.0;
                    NKSbalance.Scale_SetTare(ref t);
                }
                else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType == "龙飞电子秤")
                {
                    //首先判断称体是否稳定
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLibraIstable)
                    {
                        // As with zeroing, tare waits for the stable flag from the most recent
                        // frame.
                        NewPointAndPointSerialPort.sendTare("");
                    }
                    else
                    {
                        WindowsControl.ShowTextWindows("请先秤体稳定后，再去皮！");
                    }
                }
                else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType == "寺冈Rm5800")
                {
                    //首先判断称体是否稳定
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLibraIstable)
                    {
                        NewPointAndPointSerialPort.sendTare("");
                    }
                    else
                    {
                        WindowsControl.ShowTextWindows("请先秤体稳定后，再去皮！");
                    }
                }
                else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType == "佰伦斯BRS/BPS")
                {
                    StringBuilder strBuf = new StringBuilder(1024);
                    StringBuilder strBufE = new StringBuilder(1024);
                    // Library tare call with two 1024-character buffers, mirroring
                    // zero_set_command in ToZero.
                    Bailunsi.shelling_command(strBuf, strBufE);
                }
                else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType == "ACS-15CW")
                {
                    var comList = "TK";
                    byte[] bytedata = Encoding.ASCII.GetBytes(comList);
                    NewPointAndPointSerialPort.SendbyteMsg(new byte[] {0x3c,0x54,0x4b,0x3e,0x09 });
                }
                // Runs after every branch that did not throw, including the unstable-prompt
                // branches and types with no tare branch. It passes an empty product list, the
                // code 6 and the current sale's LsNo, VipID and TableId to
                // PosCalculate.SaveDelete_Detail.
                PosCalculate.SaveDelete_Detail(new List<RetailProdInfo>(), 6, CurrUserLogin.CurrSaleTradeInfo.LsNo, CurrUserLogin.CurrSaleTradeInfo.VipID, CurrUserLogin.CurrSaleTradeInfo.TableId, false);
                // Restarted after the sale record so both commands share one three-second gap; an
                // exception in either step skips the restart.
                _zeroTimer.Restart();
            }
            catch (Exception e)
            {
                // Same handling as ToZero: a closed-port exception becomes a connect-first prompt
                // and anything else is logged and swallowed.
                if (e.ToString().Contains("请先打开串口"))
                {
                    WindowsControl.ShowTextWindows("请先连接成功秤体，再去皮！");
                }
                else
                {
                    _log.Error("去皮错误", e);
                }
            }
        }

        /// <summary>
        /// 测试连接
        /// </summary>
        /// <param name="balanceType"></param>
        /// <param name="baudRate"></param>
        /// <param name="port"></param>
        /// <param name="isBalance"></param>
        public void TestConnection(string balanceType, string baudRate, string port, bool isBalance)
        {
            // Lets a settings screen try values that are not saved yet; it follows the same path
            // as StartConnection.
            Connect(balanceType, baudRate, port, isBalance);
        }

        /// <summary>
        /// 初始化电子秤连接
        /// </summary>
        public void StartConnection()
        {
            // Reads type, baud, port and the on/off switch from the saved options; nothing is
            // checked before Connect parses them.
            Connect(CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType, CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceBaud,
                CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalancePort, CurrUserLogin.CurrReadAllOpt.PosOptPrm.Balance);
        }

        /// <summary>
        /// Raised with the display text: a weight formatted to three decimals, an overload or
        /// underload word, or the raw text that failed to parse.
        /// </summary>
        public event ReceiveWeight ReceiveWeightChanged;
        /// <summary>
        /// 连接电子秤
        /// </summary>
        /// <param name="balanceType"></param>
        /// <param name="baudRate"></param>
        /// <param name="port"></param>
        /// <param name="isBalance"></param>
        private void Connect(string balanceType, string baudRate, string port, bool isBalance)
        {
            // Nothing is opened unless a real scale type is chosen and scale use is on; a later
            // call starts a new listener with the new parameters.
            _log.Debug("开始连接电子秤:" + balanceType + baudRate + port);
            if (balanceType != "无电子秤" && isBalance)
            {
                // When isShowHandWeight is 2, Connect opens nothing, and ReceiveMsg, if it is
                // still subscribed from earlier, drops every frame for the same reason.
                if (CurrUserLogin.CurrReadAllOpt.isShowHandWeight != 2)//特殊条件自动退出打开电子秤  因为龙飞电子秤的微动开关在内部连接了地线，相当于PC串口的RI引脚被拉低，导致PC认为电子秤在持续发送数据，引发大量数据的接收导致应用程序卡死，需要注意的是龙飞只是微动开关的一端焊接了RI，另一端并未接线，导致每次接收数据还是会发生崩溃！
                {
                    // The common serial settings are 8 data bits, no parity and one stop bit. The
                    // start, end and static symbols are emptied and the read timeout zeroed, so
                    // each type below sets only what differs.
                    RequestParameters x = new RequestParameters();//定义一个请求对象
                    // "COM3" gives port number 3, and Mono's "/dev/ttyS0" gives 0: the digits at the
                    // end. A port without them or a baud text that is not a number throws here, and
                    // Connect has no catch, so the exception reaches the caller.
                    ComParameters y = new ComParameters()
                    {
                        ComNum = Convert.ToUInt32(Regex.Match(port, @"\d+$").Value),
                        BaudRate = Convert.ToInt32(baudRate),
                        DataBits = 8,
                        ParityBits = Parity.None,
                        StopBits = StopBits.One
                    };
                    // COMMODE tells the listener to use a serial port rather than another
                    // connection mode.
                    x.ComParameters = y;
                    x.Enum_Connection_Mode = Enum_Connection_Mode.COMMODE;
                    x.StartSymbol = "";
                    x.EndSymbol = "";
                    x.StaticSymbol = "";
                    x.ReadTimeLength = 0;

                    //初始化请求参数
                    #region 根据不同设备初始化不同的通讯参数
                    bool isUnSupportType = false;
                    // DataCountLength is the frame length the listener works with. Where a start
                    // symbol equals the type name or is a text label, it is passed to the listener
                    // in the same way as real delimiters. ReadTimeLength is the read timeout in
                    // milliseconds for types that set it.
                    switch (balanceType)
                    {                                             
                        // These types use a 12-character frame between "WGT" and "P" with a 180 ms
                        // read time; ReceiveMsg then reads one status digit and a 7-character
                        // weight from it.
                        case "托利多FreshWay":     // 启动位 数据长度12 启动位： WGT 结束位： P  时间180ms
                        case "中科英泰373":
                        case "中科英泰S60":
                        case "海石HT528E":        //与上述保持一致
                        case "龙飞电子秤":
                            x.DataCountLength = 12;
                            x.StartSymbol = "WGT";    //开始符
                            x.EndSymbol = "P";         //结束符
                            x.ReadTimeLength = 180;    //读取超时时间
                            break;
                        case "顶尖OS2X":
                        case "顶尖os2":
                        case "顶尖-旧":
                        case "无稳定位协议":
                            // A length of 0 leaves framing to the listener for these types;
                            // ReceiveMsg still expects at least 11 characters.
                            x.DataCountLength = 0;
                            break;
                        case "七华":      // 数据长度 21 
                        case "七华应答式":
                        case "七华连续式":
                            x.DataCountLength = 21;
                            break;
                        case "有声XK3100协议二":       //数据长 12 起始符 02  结束符 03 读取超时时间  50ms
                        case "友声XK3100协议二":       //与上述保持一致
                            x.DataCountLength = 12;   
                            x.StartSymbol = "02";    //开始符
                            x.EndSymbol = "03";       //结束符
                            x.ReadTimeLength = 50;    //读取超时时间
                            break;
                        case "大华 ACS模式1"://七华协议 字符长度22
                            x.DataCountLength = 22;
                            break;
                        case "大华 ACS模式2":
                            x.DataCountLength = 7;
                            break;
                        case "大华模式2-300KG":
                            x.DataCountLength = 7;
                            // The type name itself is given as the start symbol; the same pattern
                            // is used below for several other types.
                            x.StartSymbol = balanceType;
                            break;
                        case "大华ACS应答式":
                            x.DataCountLength = 11;
                            break;
                        case "迪宝ACS-G310":
                            x.DataCountLength = 8;
                            break;
                        case "佰伦斯BRS/BPS":
                            x.DataCountLength = 10;
                            break;
                        case "建宇秤":
                            x.DataCountLength = 20;
                            break;
                        case "麟羅秤":
                            x.DataCountLength = 18;
                            x.StartSymbol = balanceType;
                            break;
                        case "友中衡连续式":
                            x.DataCountLength = 18;
                            x.StartSymbol = "友中连续";
                            break;

                        case "有安":
                            x.DataCountLength = 18;
                            x.StartSymbol = "有安";
                            break;
                        case "海信HT618E":
                            x.DataCountLength = 9;
                            x.StartSymbol = balanceType;
                            break;
                        case "映拓电子秤":
                            x.DataCountLength = 10;
                            x.StartSymbol = "55";    //开始符
                            x.EndSymbol = "03";       //结束符
                            x.ReadTimeLength = 50;    //读取超时时间
                            break;
                        case "容大电子秤":
                            x.DataCountLength = 9;
                            x.StartSymbol = "容大";
                            break;
                        case "托利多ACS-SY(VIVA)":
                            x.DataCountLength = 26;
                            x.StartSymbol = "0102";    //开始符
                            x.EndSymbol = "kg";       //结束符
                            x.ReadTimeLength = 100;   //读取超时时间
                            break;
                        case "XK3190-A9":
                            x.DataCountLength = 12;
                            x.StartSymbol = "0x02";    //开始符
                            x.EndSymbol = "0x03";       //结束符
                            x.ReadTimeLength = 100;   //读取超时时间
                            break;
                        case "XK3190-A12/A12E":
                            x.DataCountLength = 13;
                            x.StartSymbol = "w";    //开始符
                            x.EndSymbol = "0A";       //结束符
                            x.ReadTimeLength = 50;   //读取超时时间
                            break;
                        case "LANTEN":
                            x.DataCountLength = 18;
                            x.StartSymbol = "";    //开始符
                            x.EndSymbol = "kg";       //结束符
                            x.ReadTimeLength = 100;   //读取超时时间
                            break;
                        case "寺冈DS-782":
                            x.DataCountLength = 10;
                            x.StartSymbol = "55";    //开始符
                            x.EndSymbol = "03";       //结束符
                            x.ReadTimeLength = 50;   //读取超时时间
                            break;
                        case "ACS-15CW":
                            x.DataCountLength = 16;
                            x.StartSymbol = "0102";    //开始符
                            x.EndSymbol = "kg";       //结束符
                            x.ReadTimeLength = 100;   //读取超时时间
                            break;
                        case "智崎电子秤":
                            x.DataCountLength = 15;
                            x.StartSymbol = "0102";    //开始符
                            x.EndSymbol = "kg";       //结束符
                            x.ReadTimeLength = 100;   //读取超时时间
                            break;
                        case "宏斯迈连续式":
                            x.DataCountLength = 18;
                            x.StartSymbol = "宏斯迈连续式";
                            break;
                        // This type is read through the NKSbalance library, so only its ini file
                        // is written and DataCountLength keeps whatever default RequestParameters
                        // has.
                        case "耐克斯SH-15":                            
                            // The ini file sits in the program's bin folder and is deleted first,
                            // so opening it in Append mode always starts an empty file holding
                            // only the two lines below.
                            string iniPath = SystemFilePath.DirBin + Convert.ToString(@"\./NKSbalance.ini");
                            if (File.Exists(iniPath))
                            {
                                File.Delete(iniPath);
                            }
                            using (FileStream iniFile = new FileStream(iniPath, FileMode.Append))
                            {
                                using (StreamWriter streamWriterconfiguration = new StreamWriter(iniFile, Encoding.Default))
                                {
                                    // Port number and baud come from the already parsed
                                    // ComParameters. For port "COM3" at 9600 the file reads
                                    // "COM=3" then "BAUD=9600".
                                    streamWriterconfiguration.WriteLine("COM=" + x.ComParameters.ComNum, Encoding.Default);
                                    streamWriterconfiguration.WriteLine("BAUD=" + x.ComParameters.BaudRate, Encoding.Default);
                                }
                            }
                            break;
                        case "寺冈Rm5800":
                            x.DataCountLength = 12;
                            x.StartSymbol = "WGT";    //开始符
                            x.EndSymbol = "P";         //结束符
                            x.ReadTimeLength = 180;    //读取超时时间
                            break;
                        // An unknown type is only logged: no listener starts and the timer is not
                        // started.
                        default:
                            isUnSupportType = true;
                            _log.Error("不支持的设备：" + balanceType);
                            break;
                    }
                    #endregion

                    // Reached for every supported type, including the library-driven one, so the
                    // serial listener is started for it as well.
                    if (!isUnSupportType)
                    {
                        NewPointAndPointSerialPort.StartListener(x, balanceType);
                        // Start on a stopwatch that is already running has no effect, so
                        // reconnecting does not reset the three-second gap.
                        _zeroTimer.Start();
                        // Because OnReviceMsg is assigned rather than added to, ReceiveMsg becomes
                        // its only handler and any other handler on that delegate is dropped. The
                        // removal before it changes nothing when the assignment follows.
                        NewPointAndPointSerialPort.OnReviceMsg -= ReceiveMsg;
                        NewPointAndPointSerialPort.OnReviceMsg = ReceiveMsg;
                    }
                }
            }
        }

        /// <summary>
        /// Holds the three most recent parsed weights, oldest first. It is kept across scale types
        /// and reconnects and never cleared.
        /// </summary>
        private readonly List<decimal> _receiveWeights = new List<decimal>();
        /// <summary>
        /// Marks an update of the weight history in progress; VerifyStability skips a frame while
        /// it reports Busy.
        /// </summary>
        private readonly SimpleMonitor _receiveMonitor = new SimpleMonitor();
        /// <summary>
        /// Static, while the history it protects belongs to the instance. This works because
        /// Instance is the only way to reach a helper.
        /// </summary>
        private static readonly object _receiveLocker = new object();
        /// <summary>
        /// 验证电子秤重量
        /// </summary>
        /// <param name="receiveWeight"></param>
        /// <returns></returns>
        private bool VerifyStability(string receiveWeight)
        {
            // Stability is judged only for types whose frames carry no stable flag. The scale
            // counts as stable once the last three weights are equal. For 1.250, 1.250, 1.250 the
            // result is true; one later 1.255 makes it false until three equal readings pile up
            // again.
            var result = false;
            // A text that is not a decimal number is not recorded and counts as unstable, so
            // overload texts such as "OL" never enter the history.
            if (!decimal.TryParse(receiveWeight, out decimal weightValue)) return false;//转换出错
            // Busy is checked once without the lock and again inside it; a frame that arrives
            // during an update is dropped and reported as unstable instead of waiting.
            if (false == _receiveMonitor.Busy)
            {
                lock (_receiveLocker)
                {
                    if (false == _receiveMonitor.Busy)
                    {
                        _receiveMonitor.Enter();
                        _receiveWeights.Add(weightValue);
                        // Trims to three entries after adding, so the list never holds more than
                        // three weights.
                        if (_receiveWeights.Count > 3)
                        {
                            _receiveWeights.RemoveAt(0);
                        }
                        // With fewer than three samples (the first two frames after start) the
                        // result stays false.
                        if (_receiveWeights.Count > 2)
                        {
                            // Compares each neighbouring pair and keeps the AND of the results;
                            // for [a, b, c] it yields a == b && b == c and stops at the first
                            // mismatch.
                            for (var i = 0; i < _receiveWeights.Count - 1; i++)
                            {
                                var r = _receiveWeights[i] == _receiveWeights[i + 1];
                                if (i == 0)
                                    result = r;
                                else
                                    result &= r;
                                if (result == false) break;
                            }
                        }
                        // Ends the Busy state that Enter began so the next frame can update the
                        // history.
                        _receiveMonitor.Dispose();
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 接受电子秤发送的重量数据
        /// </summary>
        /// <param name="balanceType"></param>
        /// <param name="obj"></param>
        private void ReceiveMsg(string balanceType, object obj)
        {
            // Frames are dropped while isShowHandWeight is 2 even if a listener is running, so the
            // stored weight and flags freeze at their last values.
            if (CurrUserLogin.CurrReadAllOpt.isShowHandWeight == 2) return;//特殊条件不需要进行电子秤数据监听  因为龙飞电子秤的微动开关在内部连接了地线，相当于PC串口的RI引脚被拉低，导致PC认为电子秤在持续发送数据，引发大量数据的接收导致应用程序卡死，需要注意的是龙飞只是微动开关的一端焊接了RI，另一端并未接线，导致每次接收数据还是会发生崩溃！

            var data = string.Empty;
            DiGi_DS_782_Com232.AdditionalProtocol digi = null;
            // This type delivers a parsed protocol object instead of text; any other type has its
            // object turned into a string, and null becomes empty.
            if (balanceType == "寺冈DS-782")
            {
                digi = obj as DiGi_DS_782_Com232.AdditionalProtocol;
            }
            else
            {
                data = obj != null ? obj.ToString() : "";
            }
            // An empty text frame is logged and ignored before any state changes, so the last
            // weight and flags stay as they were.
            if (balanceType != "寺冈DS-782" && string.IsNullOrEmpty(data))
            {
                _log.Info("收到电子秤的称重返回信息为空");
                return;
            }
            string info = string.Empty;
            if (!string.IsNullOrEmpty(balanceType))
            {
                var flag = true;
                lock (new object())
                {
                    try
                    {
                        // Each case sets info to the weight text and updates the stable, zero and
                        // tare flags in the shared options. Most cases catch their own parse
                        // errors, log the raw frame and return before the weight is stored. A case
                        // that sets flag to false marks the scale as disconnected below.
                        switch (balanceType)
                        {
                            // Frame is one status digit followed by a 7-character weight. For
                            // "5001.250" the weight text is "1.250". Digit 5 becomes binary "101",
                            // read left to right as tare, zero and stable, so tare on, zero off
                            // and stable on.
                            case "中科英泰373":   //3字节状态码 + 7字节重量（单位为克）
                            case "中科英泰S60":   //3字节状态码 + 7字节重量（单位为克）
                            case "托利多FreshWay":
                            case "海石HT528E":           //与上述保持一致
                                try
                                { 
                                    //解析重量
                                    info = (Convert.ToDecimal(data.Substring(1, 7)).ToString("0.000"));
                                    //解析称体状态
                                    var statusValue = Convert.ToString(Convert.ToInt32(data.Substring(0, 1)), 2).PadLeft(3, '0');
                                    // PadLeft keeps three bit positions even for small digits; 1
                                    // becomes "001", which means stable only.
                                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLibraIstable = statusValue.Substring(2, 1) == "1";   //判断称体是否稳定
                                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsZero = statusValue.Substring(1, 1) == "1";   //判断称体是否置零
                                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsPeeling = statusValue.Substring(0, 1) == "1";   //判断称体是否去皮
                                    break;
                                }
                                catch (Exception ex)
                                {
                                    _log.Info(data);
                                    _log.Error("中科英泰协议错误" + ex);
                                    return;
                                }
                            // Frame is slash separated: weight, stable, zero, tare. For
                            // "1.250/1/0/0" the weight is "1.250" and only stable is set. Fewer
                            // than four fields throws and is logged.
                            case "七华应答式":    //21个字符
                            case "七华连续式":    //21个字符
                            case "七华":      //21个字符
                                try
                                {
                                    //解析重量
                                    string[] data1 = data.Split('/');
                                    info = data1[0];
                                    //解析称体状态
                                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLibraIstable = data1[1] == "1";
                                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsZero = data1[2] == "1";
                                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsPeeling = data1[3] == "1";
                                    break;
                                }
                                catch (Exception ex)
                                {
                                    _log.Info(data);
                                    _log.Error("七华应答式", ex);
                                    return;
                                }

                            // The first five characters hold the weight in thousandths. "01250"
                            // becomes 1250, and multiplying by 0.001 gives 1.250. Because decimal
                            // multiplication keeps three places, a zero reading becomes "0.000",
                            // which the zero check below compares as text.
                            case "大华 ACS模式1": //22个字符
                                try
                                {
                                    //解析重量
                                    info = (Convert.ToDecimal(data.Substring(0, 5)).ToString().Replace(" ", ""));
                                    info = (Convert.ToDecimal(info) * ((decimal)0.001)).ToString();
                                    //解析称体状态
                                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLibraIstable = VerifyStability(info);
                                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsPeeling = false;
                                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsZero = info.Equals("0.000");
                                    break;
                                }
                                catch (Exception ex)
                                {
                                    _log.Info(data);
                                    _log.Error("大华 ACS模式1", ex);
                                    return;
                                }
                            case "大华 ACS模式2": //5个字符
                                try
                                {
                                    //解析重量
                                    info = (Convert.ToDecimal(data.Substring(2, 5)).ToString().Replace(" ", ""));
                                    info = (Convert.ToDecimal(info) * ((decimal)0.001)).ToString();
                                    //解析称体状态
                                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLibraIstable = VerifyStability(info);
                                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsPeeling = false;
                                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsZero = info.Equals("0.000");
                                    break;
                                }
                                catch (Exception ex)
                                {
                                    _log.Info(data);
                                    _log.Error("大华ACS应答式", ex);
                                    return;
                                }
                            // Logs every raw frame at Error level before parsing.
                            case "大华模式2-300KG": //5个字符
                                try
                                {
                                    _log.Error("第一次处理数据data：" + data);
                                    //解析重量
                                    info = (Convert.ToDecimal(data.Substring(2, 5)).ToString().Replace(" ", ""));
                                    // Five digits in hundredths: "01250" becomes 12.50. The zero
                                    // check below is numeric, because a zero here prints as "0.00"
                                    // and would never equal "0.000".
                                    info = (Convert.ToDecimal(info) * ((decimal)0.01)).ToString();
                                    //解析称体状态
                                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLibraIstable = VerifyStability(info);
                                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsPeeling = false;
                                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsZero = Convert.ToDecimal(info) == 0;
                                    break;
                                }
                                catch (Exception ex)
                                {
                                    _log.Info(data);
                                    _log.Error("大华ACS应答式", ex);
                                    return;
                                }
                            // The weight is taken as written from six characters starting at the
                            // third, with no scaling; "00.000" parses to 0.000 and prints as
                            // "0.000" for the zero check.
                            case "大华ACS应答式":     //10个字符
                                try
                                {
                                    info = (Convert.ToDecimal(data.Substring(2, 6)).ToString().Replace(" ", ""));
                                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLibraIstable = VerifyStability(info);
                                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsPeeling = false;
                                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsZero = info.Equals("0.000");
                                    break;
                                }
                                catch (Exception ex)
                                {
                                    _log.Info(data);
                                    _log.Error("大华ACS应答式", ex);
                                    return;
                                }
                            // The first seven characters are read as the weight; spaces in the
                            // printed result are removed.
                            case "迪宝ACS-G310":  //数据长： 8字节 ： ST,NT  0000.000  kg+空格 
                                try
                                {
                                    info = (Convert.ToDecimal(data.Substring(0, 7)).ToString().Replace(" ", ""));
                                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLibraIstable = VerifyStability(info);
                                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsPeeling = false;
                                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsZero = info.Equals("0.000");
                                    break;
                                }
                                catch (Exception ex)
                                {
                                    _log.Info(data);
                                    _log.Error("迪宝ACS", ex);
                                    return;
                                }
                            // For these two types the first character is the stable marker "S",
                            // the next seven the weight, and character 11 is the zero flag, so a
                            // frame needs at least 11 characters.
                            case "顶尖OS2X":
                            case "顶尖-旧":
                                try
                                {
                                    // An over-range frame is only logged and info stays empty. The
                                    // later parse then fails, and the empty text is what gets
                                    // pushed to the display.
                                    if (data.Contains("------"))
                                    {
                                        _log.Info("顶尖OS2X超量程: " + data);
                                    }
                                    else
                                    {
                                        info = (Convert.ToDecimal(data.Substring(1, 7)).ToString().Replace(" ", ""));
                                        CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLibraIstable = data.Substring(0, 1).Equals("S");
                                        CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsZero = data.Substring(10, 1).Equals("1");
                                        CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsPeeling = false;
                                    }
                                    break;
                                }
                                catch (Exception ex)
                                {
                                    _log.Info(data);
                                    _log.Error("顶尖OS2X", ex);
                                    return;
                                }
                            // Same layout as the group above, but here the scale counts as stable
                            // when the first character is "U".
                            case "顶尖os2":
                            case "无稳定位协议":       //除了状态符 均是数值位 不会出现单位
                                try
                                {
                                    info = (Convert.ToDecimal(data.Substring(1, 7)).ToString().Replace(" ", ""));
                                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLibraIstable = data.Substring(0, 1).Equals("U");
                                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsZero = data.Substring(10, 1).Equals("1");
                                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsPeeling = false;
                                    break;
                                }
                                catch (Exception ex)
                                {
                                    _log.Info(data);
                                    _log.Error("顶尖os2", ex);
                                    return;
                                }
                            // Weight is seven characters starting at the fourth, and a frame
                            // beginning with "ST" means stable.
                            case "建宇秤":
                                try
                                {
                                    info = Convert.ToDecimal(data.Substring(3, 7)).ToString();
                                    var value = Convert.ToString(data);
                                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLibraIstable =value.Substring(0, 2) =="ST";
                                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsZero = info.Equals("0.000");
                                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsPeeling = false;
                                    break;
                                }
                                catch (Exception ex)
                                {
                                    _log.Info(data);
                                    _log.Error("建宇秤", ex);
                                    return;
                                }
                            // Weight is eight characters starting at the seventh, with the first
                            // two characters "ST" meaning stable.
                            case "麟羅秤":
                                try
                                {
                                    info = (Convert.ToDecimal(data.Substring(6, 8)).ToString());
                                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLibraIstable = data.Substring(0, 2) == "ST";
                                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsZero = info.Equals("0.000");
                                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsPeeling = false;
                                    break;
                                }
                                catch (Exception ex)
                                {
                                    _log.Info(data);
                                    _log.Error("麟羅秤", ex);
                                    return;
                                }
                            case "友中衡连续式":
                                try
                                {
                                    // Spaces are turned into zeros first so a padded field like "
                                    // 1.250" parses. The "ST" and "NT" markers are read from this
                                    // changed text.
                                    data = data.Replace(" ", "0");
                                    info = (Convert.ToDecimal(data.Substring(6, 8)).ToString());
                                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLibraIstable = data.Substring(0, 2) == "ST"; 
                                    // Characters four and five read "NT" when a tare is active.
                                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsPeeling = data.Substring(3, 2) == "NT"; 
                                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsZero = info.Equals("0.000");
                                    break;
                                }
                                catch (Exception ex)
                                {
                                    _log.Info(data);
                                    _log.Error("友中衡连续式", ex);
                                    return;
                                }
                            // Both types share the layout of one status character and a
                            // 7-character weight; the negative handling below differs between
                            // them.
                            case "龙飞电子秤":
                            case "有安":
//需要兼容负值情况， "有安"天生带有负值兼容
                                try
                                {
                                    // A minus anywhere in the weight field is turned into 0 and
                                    // moved to the front: "-01.250" becomes "-001.250", which
                                    // parses to -1.250.
                                    if (data.Substring(1, 7).Contains("-"))
                                    {
                                        info = Convert.ToDecimal("-" + data.Substring(1, 7).Replace("-", "0")).ToString();
                                    } else
                                    {
                                        info = Convert.ToDecimal(data.Substring(1, 7)).ToString();
                                    };
                                    // For a non-negative weight, or always for the second type,
                                    // the status character is read as a decimal digit with three
                                    // bits, as in the first group.
                                    if (decimal.Parse(info) >= 0 || balanceType == "有安")
                                    {
                                        //解析称体状态
                                        var statusValue = Convert.ToString(Convert.ToInt32(data.Substring(0, 1)), 2).PadLeft(3, '0');
                                        CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLibraIstable = statusValue.Substring(2, 1) == "1";   //判断称体是否稳定
                                        CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsZero = statusValue.Substring(1, 1) == "1";   //判断称体是否置零
                                        CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsPeeling = statusValue.Substring(0, 1) == "1";   //判断称体是否去皮
                                    }
                                    else
                                    {

                                        // For a negative reading on the first type the status
                                        // character's ASCII code minus 48 is written as five bits.
                                        // Character "5" gives 5 and "00101", which sets stable
                                        // (last bit) and tare (third bit) and leaves zero off.
                                        var statusValue = Convert.ToString(Convert.ToInt32(Encoding.ASCII.GetBytes(data.Substring(0, 1)).FirstOrDefault()) - 48, 2).PadLeft(5, '0');
                                        _log.Debug("kk:" + statusValue);
                                        //判断称体状态
                                        //bit4：＄ ： 稳定
                                        //bit3： 1 ： 归零状态0 ： 非归零状态 
                                        //bit2： 1 ： 去皮状态0 ： 非去皮状态
                                        CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLibraIstable = statusValue.Substring(4, 1) == "1";   //判断称体是否稳定
                                        CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsZero = statusValue.Substring(3, 1) == "1";   //判断称体是否置零
                                        CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsPeeling = statusValue.Substring(2, 1) == "1";   //判断称体是否去皮
                                    }
                                    break;
                                }
                                catch (Exception ex)
                                {
                                    _log.Info(data);
                                    _log.Error("龙飞电子秤", ex);
                                    return;
                                }
                            // The first three characters are separate digits for stable, zero and
                            // tare, each on when equal to 1. The weight is seven characters from
                            // the fifth, and a minus sign is looked for from the fourth.
                            case "容大电子秤":
                                try
                                {
                                    if (data.Substring(3, 8).Contains("-"))
                                    {
                                        // Minus signs become zeros and one minus is put in front,
                                        // the same way as the group above.
                                        info = Convert.ToDecimal("-"+data.Substring(4, 7).Replace("-", "0")).ToString();
                                    }
                                    else
                                    {
                                        info = Convert.ToDecimal(data.Substring(4, 7)).ToString();
                                    }
                                    //判断称体状态
                                    //bit4：＄ ： 称体稳定 1
                                    //bit3： 1 ： 称体归零     1
                                    //bit2： 1 ： 是否去皮状态  1
                                    var statusValue = Convert.ToInt32(data.Substring(0, 1));
                                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLibraIstable = statusValue == 1;
                                    statusValue = Convert.ToInt32(data.Substring(1, 1));
                                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsZero = statusValue == 1;
                                    statusValue = Convert.ToInt32(data.Substring(2, 1));
                                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsPeeling = statusValue == 1;
                                    break;
                                }
                                catch (Exception ex)
                                {
                                    _log.Info(data);
                                    _log.Error("容大电子秤", ex);
                                    return;
                                }
                            // Frame is slash separated: integer weight in thousandths, then tare,
                            // zero and stable flags as "True" or "False". The flag order differs
                            // from the numeric-flag formats above.
                            case "托利多ACS-SY(VIVA)":
                                try
                                {
                                    var value = data.Split('/');
                                    // "1250/False/False/True" gives 1250 × 0.001 = 1.25 as a
                                    // double, so the text is "1.25" rather than "1.250", and it is
                                    // stable with no tare or zero.
                                    if (Convert.ToInt32(value[0]) > 0)
                                    {
                                        info = (Convert.ToInt32(value[0]) * 0.001).ToString();
                                    }
                                    else
                                    {
                                        // Zero and negative readings both land here: -1250 gives
                                        // "-1.25", and 0 gives "-0", which decimal.Parse later
                                        // reads as 0.
                                        info = "-" + (Math.Abs(Convert.ToInt32(value[0])) * 0.001).ToString();
                                    }
                                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLibraIstable = value[3].Equals("True");   //判断是否稳定
                                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsPeeling = value[1].Equals("True");        //判断是否去皮状态
                                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsZero = value[2].Equals("True");           //判断是否置零状态
                                }
                                catch (Exception ex)
                                {
                                    _log.Info(data);
                                    _log.Error("托利多ACS-SY(VIVA)", ex);
                                    return;
                                }
                                break;
                            // Comma separated: tare marker, stable marker, zero marker, unit,
                            // weight. Only frames whose unit field is "kg" are used; any other
                            // unit marks the scale disconnected below.
                            case "海信HT618E":
                                try
                                {
                                    var value = data.Split(',');
                                    if (value[3].Equals("kg"))
                                    {
                                        CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLibraIstable = value[1] == "S";   //判断是否稳定
                                        CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsZero = value[2] == "->0<-";  //判断是否置零状态
                                        CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsPeeling = value[0] == "T";      //判断是否去皮状态
                                        // An empty weight field leaves info empty, so the later
                                        // parse fails and the empty text is pushed to display.
                                        if (!string.IsNullOrEmpty(value[4]))
                                        {
                                            info = value[4];
                                        }
                                    }
                                    else
                                    {
                                        flag = false;
                                    }
                                    break;
                                }
                                catch (Exception ex)
                                {
                                    _log.Info(data);
                                    _log.Error("海信HT618E", ex);
                                    return;
                                }
                              
                            // Characters nine to eleven carry stable, zero and tare. Stable and
                            // zero are on when their character is "0", tare when it is "1". The
                            // weight is the first eight characters.
                            case "映拓电子秤":
                                try
                                {
                                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLibraIstable = data.Substring(8, 1) == "0";   //判断是否稳定
                                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsZero = data.Substring(9, 1) == "0";   //判断是否置零状态
                                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsPeeling = data.Substring(10, 1) == "1";   //判断是否去皮状态
                                    if (!string.IsNullOrEmpty(data))
                                    {
                                        info = decimal.Parse(data.Substring(0, 8)).ToString();
                                    }
                                    break;
                                }
                                catch (Exception ex)
                                {
                                    _log.Info(data);
                                    _log.Error("映拓电子秤", ex);
                                    return;
                                }

                            // The library frame starts with three 0/1 characters for stable, zero
                            // and tare, and the rest of the text is the weight.
                            case "耐克斯SH-15":
                                try
                                {
                                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLibraIstable = data.Substring(0, 1) == "1";   //判断是否稳定
                                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsZero = data.Substring(1, 1) == "1";   //判断是否置零状态
                                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsPeeling = data.Substring(2, 1) == "1";   //判断是否去皮状态
                                    if (!string.IsNullOrEmpty(data))
                                    {
                                        info = decimal.Parse(data.Substring(3, data.Length-3)).ToString();
                                    }
                                    break;
                                }
                                catch(Exception ex)
                                {
                                    _log.Info(data);
                                    _log.Error("耐克斯SH", ex);
                                    return;
                                }
                            // The whole frame is the weight text; stability comes from three equal
                            // readings and tare is always reported off.
                            case "有声XK3100协议二":
                            case "友声XK3100协议二":
                                try
                                {
                                    if (!string.IsNullOrEmpty(data))
                                    {
                                        info = data;
                                    }
                                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLibraIstable = VerifyStability(info);
                                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsPeeling = false;
                                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsZero = info.Equals("0.000");
                                    break;
                                }
                                catch(Exception ex)
                                {
                                    _log.Info(data);
                                    _log.Error("友声XK3100协议二", ex);
                                    return;
                                }
                            // With no protocol object the display falls back to 0 and every flag
                            // is cleared rather than failing.
                            case "寺冈DS-782":
                                try
                                {
                                    if (digi == null)
                                    {
                                        info = 0.ToString();
                                        CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLibraIstable = false;   //判断是否稳定
                                        CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsPeeling = false;        //判断是否去皮状态
                                        CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsZero = false;           //判断是否置零状态
                                    }
                                    else
                                    {
                                        info = digi.Weight.ToString("0.000");
                                        CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLibraIstable = digi.Stable;   //判断是否稳定
                                        // WeightMode is turned into an int and then a bool, so any
                                        // non-zero mode counts as tare active.
                                        CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsPeeling =  Convert.ToBoolean((int)digi.WeightMode);        //判断是否去皮状态
                                        CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsZero = digi.ZeroSign;           //判断是否置零状态
                                    }
                                    break;
                                }
                                catch (Exception ex)
                                {
                                    _log.Info(data);
                                    _log.Error("寺冈DS", ex);
                                    return;
                                }
                            // The frame is JSON. The net weight is an integer count scaled by
                            // decimalPlace, the stable and zero states come from the nested
                            // meterageResult object, and symbolsTare comes from the top level.
                            case "佰伦斯BRS/BPS":
                                try
                                {
                                    //小数点位置，2.##### 就是2， 0.########是0，以此类推
                                    JObject parameterJObject = JsonUtil.JsonToJObject(data);
                                    int decimalPlace = (int)parameterJObject["decimalPlace"];
                                    int symbolsSuttleWeight = (int)parameterJObject["symbolsSuttleWeight"];
                                    //获取计量结果信息
                                    JObject meterJObject = (JObject)parameterJObject["meterageResult"];
                                    int stableState = (int)meterJObject["stableState"];
                                    int weightMakeZeroState = (int)meterJObject["weightMakeZeroState"];
                                    int symbolsTare = (int)parameterJObject["symbolsTare"];
                                    // symbolsSuttleWeight 1250 gives "1.250" with 3 places and
                                    // "12.500" with 2. Any decimalPlace other than 1 to 3 leaves
                                    // info empty, so the later parse fails and the empty text is
                                    // pushed.
                                    if (decimalPlace == 3)
                                    {
                                        info = (symbolsSuttleWeight * 0.001).ToString("0.000"); //总净重*0.001
                                    }
                                    else if (decimalPlace == 2)
                                    {
                                        info = (symbolsSuttleWeight * 0.01).ToString("0.000"); //总净重*0.01
                                    }
                                    else if (decimalPlace == 1)
                                    {
                                        info = (symbolsSuttleWeight * 0.1).ToString("0.000"); //总净重*0.1
                                    }

                                    if (stableState == 1)
                                    {
                                        CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLibraIstable = true; //判断是否稳定
                                    }
                                    else
                                    {
                                        CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLibraIstable = false;
                                    }

                                    // Any non-zero tare value counts as tare active.
                                    if (symbolsTare != 0)
                                    {
                                        CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsPeeling = true; //判断是否去皮状态
                                    }
                                    else
                                    {
                                        CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsPeeling = false;
                                    }

                                    if (weightMakeZeroState == 1)
                                    {
                                        CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsZero = true; //判断是否置零状态
                                    }
                                    else
                                    {
                                        CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsZero = false; //判断是否置零状态
                                    }
                                    break;
                                }
                                catch (Exception ex)
                                {
                                    _log.Info(data);
                                    _log.Error("佰伦斯BRS", ex);
                                    return;
                                }
                            // Same parsing as the earlier continuous type: spaces become zeros,
                            // weight is eight characters from the seventh, "ST" means stable and
                            // "NT" means tare.
                            case "宏斯迈连续式":
                                try
                                {
                                    data = data.Replace(" ", "0");
                                    info = (Convert.ToDecimal(data.Substring(6, 8)).ToString());
                                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLibraIstable = data.Substring(0, 2) == "ST"; 
                                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsPeeling = data.Substring(3, 2) == "NT";
                                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsZero = info.Equals("0.000");
                                    break;
                                }
                                catch (Exception ex)
                                {
                                    _log.Info(data);
                                    _log.Error("宏斯迈连续式", ex);
                                    return;
                                }
                                
                            // Weight is seven characters from the third, and a "t" in the second
                            // character marks tare; stability comes from three equal readings.
                            case "XK3190-A12/A12E":
                                try
                                {
                                    //解析重量
                                    info = (Convert.ToDecimal(data.Substring(2, 7)).ToString());
                                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLibraIstable = VerifyStability(info);   //判断称体是否稳定
                                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsPeeling = data.Substring(1, 1) == "t";   //过滤后是t需要转换，默认为none
                                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsZero = info.Equals("0.000");
                                    break;
                                }
                                catch (Exception ex)
                                {
                                    _log.Info(data);
                                    _log.Error("XK3190-A12/A12E", ex);
                                    return;
                                }
                            // This and the next three cases have no inner try, so a bad frame goes
                            // to the outer catch, is logged and leaves the stored weight
                            // unchanged. Here the whole frame is the weight and the tare flag is
                            // not touched.
                            case "XK3190-A9":
                                //解析重量
                                info = (Convert.ToDecimal(data).ToString());
                                CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLibraIstable = VerifyStability(info);   //判断称体是否稳定
                                CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsZero = info.Equals("0.000");
                                break;
                            // Weight is the first eight characters, character 14 "N" means tare
                            // and character 16 "S" means stable, so frames need at least 16
                            // characters.
                            case "LANTEN":
                                info = Convert.ToDecimal(data.Substring(0, 8)).ToString();
                                CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLibraIstable = data.Substring(15, 1) == "S";
                                CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsPeeling = data.Substring(13, 1) == "N";
                                CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsZero = info.Equals("0.000");
                                break;
                            // Slash separated with weight, tare, zero and stable in that order;
                            // the weight text is kept exactly as sent, without reformatting.
                            case "寺冈Rm5800":
                            case "智崎电子秤":
                                var value1 = data.Split('/');
                                info = value1[0];
                                CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLibraIstable = value1[3].Equals("True");   //判断是否稳定
                                CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsPeeling = value1[1].Equals("True");        //判断是否去皮状态
                                CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsZero = value1[2].Equals("True");           //判断是否置零状态
                                break;

                            // Same field order as the two types above, with the weight taken
                            // unchanged from the first field.
                            case "ACS-15CW":                   
                                var value2 = data.Split('/');
                                info = value2[0];
                                CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLibraIstable = value2[3].Equals("True");   //判断是否稳定
                                CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsPeeling = value2[1].Equals("True");        //判断是否去皮状态
                                CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsZero = value2[2].Equals("True");           //判断是否置零状态
                                break;
                            // An unknown type marks the scale disconnected below.
                            default:
                                flag = false;
                                _log.Error("不支持的设备：" + balanceType);
                                break;
                        }

                        // flag is still true for every parsed type except an unknown type or a
                        // frame with a unit other than "kg".
                        if (flag)
                        {
                            try
                            {
                                // When the weight text does not parse, nothing below runs in this
                                // block: neither ReceiveWeight nor ScaleConnection is updated.
                                var sourceWeight = decimal.Parse(info);
                                // With automatic weighing on, a positive reading has
                                // BalanceLastWeight subtracted: 1.250 with 0.200 stored gives
                                // "1.050". Zero and negative readings pass through unchanged.
                                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceAutoWeight && sourceWeight > 0)
                                {
                                    sourceWeight -= CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceLastWeight;
                                    info = sourceWeight.ToString("0.000");
                                }
                                // The stored weight is the raw text from the case above unless the
                                // subtraction reformatted it, while subscribers get sourceWeight
                                // with three decimals.
                                CurrUserLogin.CurrReadAllOpt.PosOptPrm.ReceiveWeight = info;
                                CurrUserLogin.CurrReadAllOpt.PosOptPrm.ScaleConnection = true;
                                // When the display is paused only the event is skipped; the stored
                                // weight, flags and connection state are still updated.
                                if (IsWeightDisplay()) {
                                    Weight = sourceWeight.ToString("0.000");
                                }
                                return;
                            }
                            catch (Exception)
                            {
                                // The overload and underload words are chosen from the unparsed
                                // text. Any other text, including an empty one, is passed on as
                                // is. They reach subscribers only if an earlier good frame left
                                // ScaleConnection true.
                                if (info.Contains("OL") || info.Contains("OF"))
                                {
                                    Weight = "超载";
                                }
                                else if (info.Contains("UL") || info.Contains("UF"))
                                {
                                    Weight = "负载";
                                }
                                else
                                {
                                    Weight = info;
                                }
                                return;
                            }
                        }
                        // ScaleConnection is cleared first, and the Weight setter ignores values
                        // while it is false, so this "0.000" is not sent to subscribers.
                        CurrUserLogin.CurrReadAllOpt.PosOptPrm.ScaleConnection = false;
                        Weight = "0.000";
                    }
                    catch (Exception e)
                    {
                        // Catches errors from cases without their own try, such as an index past
                        // the end of the frame, and from the event handlers.
                        _log.Error("公斤转斤处理", e);
                    }
                }
            }
        }


        /// <summary>
        /// 0 means weight changes are pushed to subscribers and 1 means they are held; it is read
        /// and written only through Interlocked.
        /// </summary>
        private int _isWeightDisplay;
        /// <summary>
        /// Last pushed display text, kept so OnWeightChanged can send it again on request.
        /// </summary>
        private string _weight;


        /// <summary>
        /// Write-only: a value is stored and raised only while ScaleConnection is true; otherwise
        /// it is dropped and _weight keeps the older text.
        /// </summary>
        private string Weight
        {
            set
            {
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ScaleConnection) {
                    _weight = value;
                    ReceiveWeightChanged?.Invoke(value);
                }
            }
        }

        /// <summary>
        /// Resends the last stored text, for example to a subscriber added late. It does nothing
        /// while the scale is marked disconnected, and it sends null if nothing was ever pushed.
        /// </summary>
        public void OnWeightChanged() {
            if (  ReceiveWeightChanged != null && CurrUserLogin.CurrReadAllOpt.PosOptPrm.ScaleConnection ) {
                ReceiveWeightChanged(_weight);
            }
        }

        /// <summary>
        /// CompareExchange with 0 as both new and expected value writes only when the field is
        /// already 0, so it serves as an atomic read.
        /// </summary>
        private bool IsWeightDisplay() {
            long isWeightDisplay = Interlocked.CompareExchange(ref _isWeightDisplay, 0, 0);
            return isWeightDisplay == 0;
        }

        /// <summary>
        /// Holds event pushes only; frames are still parsed and stored, and OnWeightChanged can
        /// still send the last value.
        /// </summary>
        public void StopWeightDisplay() {
            Interlocked.Exchange( ref _isWeightDisplay, 1);

        }

        /// <summary>
        /// Pushes resume from the next good frame; readings stored while paused are not sent.
        /// </summary>
        public void RestartWeightDisplay() {
            Interlocked.Exchange(ref _isWeightDisplay, 0);
        }

        /// <summary>
        /// Handlers get a display text, not a number: a weight such as "1.250", an overload or
        /// underload word, or the unparsed frame text.
        /// </summary>
        public delegate void ReceiveWeight(string weight);
    }
}
