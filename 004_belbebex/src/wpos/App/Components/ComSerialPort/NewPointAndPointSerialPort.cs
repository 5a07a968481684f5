/*
 * Reads weights from many kinds of electronic scales and passes each reading to the static
 * OnReviceMsg delegate as a balance-type name plus a payload. StartListener builds a shared
 * instance. Its constructor opens the device for the given balance type. For most types it then
 * queues a thread-pool loop that either polls a native library or cuts frames out of bytes
 * buffered from a SerialPort; a few types register native callbacks instead. All loops stop when
 * the shared CancellationTokenSource is cancelled. That happens on every construction and in
 * StopSatrtListener, which also drops the subscribers and closes the device. SendMsg and sendTare
 * send zero and tare commands to the scale chosen in the current user's options.
 */
using log4net;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.SystemSetting.Weight;
using belbebex.wpos.App.Components.systemSetting.Weight;
using belbebex.wpos.App.Properties;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using belbebex.pos.constant;
using belbebex.pos.model;
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Linq.Expressions;



namespace belbebex.wpos.App.Components.ComSerialPort
{
    /// <summary>
    /// 电子秤类
    /// 需将AnyCPU->x86
    /// </summary>
    public sealed class NewPointAndPointSerialPort
    {
        /// <summary>
        /// Logger for open, read and close failures; the loops and callbacks log their errors and
        /// carry on rather than throw to the caller.
        /// </summary>
        private static readonly ILog _log = LogManager.GetLogger(typeof(NewPointAndPointSerialPort));

        /// <summary>
        /// 连接状态
        /// </summary>
        private static bool? mSerialPort = null;

        /// <summary>
        /// Shared by every instance. The default protocol path creates and opens it, the stop
        /// method closes it, and the zero and tare command methods write to it directly, so it
        /// outlives the instance that created it.
        /// </summary>
        private static SerialPort mmSerialPort = null;

        /// <summary>
        /// 获取重量的委托
        /// </summary>
        /// <param name="balanceType">称类型</param>
        /// <param name="by">返回重量及其他</param>
        public static Action<string,object> OnReviceMsg;

        /// <summary>
        /// The instance handed out by StartListener. It is replaced whenever the constructor runs
        /// again, and it is cleared only when the stop method is called with its second argument
        /// true.
        /// </summary>
        private static NewPointAndPointSerialPort mPointAndPointSerialPort = null;

        /// <summary>
        /// Guards the construction in StartListener so that two callers cannot both build an
        /// instance at the same moment.
        /// </summary>
        private static object obj_lock = new object();

        /// <summary>
        /// Bytes read by the DataReceived handler, waiting to be cut into frames by the default
        /// worker loop. It stays null until the port is open, and the loop treats null as its sign
        /// that the port still needs setting up. Many failure paths replace it with an empty queue,
        /// which throws away whatever was buffered.
        /// </summary>
        private Queue<byte> mQueueCacheByte;

        /// <summary>
        /// Taken by both the DataReceived handler and the frame reader around their changes to the
        /// queue, because the two run on different threads.
        /// </summary>
        private readonly object mQueueLock = new object();

        /// <summary>
        /// 定制顶尖和beng台回调委托
        /// </summary>
        DingJianPBX.SensorInfo sendorinfo;
        /// <summary>
        /// These two fields keep the delegates handed to the native callback registration
        /// reachable. Otherwise the runtime could collect a delegate while unmanaged code still
        /// calls it.
        /// </summary>
        DingJianPBX.IS1Info is1Info;

        /// <summary>
        /// 容大秤数据
        /// </summary>
        private int NetWeight = 0;
        /// <summary>
        /// These fields hold the last values reported through the native weight callback. They are
        /// stored, but the text that is sent on is built from the callback's own arguments.
        /// </summary>
        private int TareWeight = 0;
        private int IsStable = 0;
        private int AtZero = 0;
        private int AtTare = 0;
        private int WeiOver = 0;
        /// <summary>
        /// Signature of the native weight callback. GetWeightCallBackRongDa matches it and is
        /// wrapped in this delegate before its function pointer is handed to the native library.
        /// </summary>
        public delegate void GetWeightCallback(int NetWeight,
            int TareWeight,
            int IsStable,
            int AtZero,
            int AtTare,
            int isOver);

        /// <summary>
        /// Holds the delegate whose function pointer was registered most recently. Keeping it in a
        /// field keeps it reachable while the native side may still call through that pointer.
        /// </summary>
        private GetWeightCallback weicallback;

        /// <summary>
        /// Set to 1 only when the ini-driven native init succeeds and, for protocol type 23,
        /// continuous output also starts. The read loop for that scale polls only while this is 1.
        /// </summary>
        public int m_openFlag;

        /// <summary>
        /// Loaded from Setting.ini in the constructor when it is still null; its protocol and tare
        /// keys choose how the native protocol is configured.
        /// </summary>
        public IniFile SettingIni;

        /// <summary>
        /// Unit names, indexed by the UnitChar value that the sensor callback reports; the valid
        /// indices are 0 to 15.
        /// </summary>
        private string[] WeithUnit = new string[] { "公克", "公斤", "公吨", "分(香港)", "钱(香港)", "两(香港)", "斤(香港)", "担(香港)", "分(台湾)", "钱(台湾)", "两(台湾)", "斤(台湾)", "担(台湾)", "盎司", "磅", "千磅" };

        /// <summary>
        /// Balance type passed to the constructor. The worker loops and callbacks pass it to
        /// subscribers as the first argument.
        /// </summary>
        private string _balanceType;

        /// <summary>
        /// One source shared by all workers. Each worker receives the token value when it is
        /// queued. Cancelling this source therefore stops every loop started with it, and replacing
        /// the field leaves those loops stopped while new loops get the new token.
        /// </summary>
        private static CancellationTokenSource _ctsWeigh = new CancellationTokenSource();

        /// <summary>
        /// Wrapper created for the one type that uses its own serial class; the stop method closes
        /// it if it was created.
        /// </summary>
        private static DiGi_DS_782_Com232 DiGi_DS_782_Com232 = null;

        /// <summary>
        /// 生成单例
        /// </summary>
        /// <param name="mRequestParameters">连接参数</param>
        /// <param name="balanceType">称类型</param>
        /// <returns></returns>
        public static NewPointAndPointSerialPort StartListener(RequestParameters mRequestParameters, string balanceType)
        {
            // Hands out the shared instance and builds it only while mSerialPort is null. Once an
            // open attempt has stored true or false there, later calls return the existing
            // instance until StopSatrtListener sets mSerialPort back to null. Branches that never
            // assign mSerialPort leave it null, so each call for those types builds a new
            // instance, and that constructor cancels the workers of the previous one.
            try
            {
                if (mSerialPort == null)
                {
                    lock (obj_lock)
                    {
                        // Checked again under the lock, so a caller that waited on the lock does
                        // not build a second instance after another caller has already set
                        // mSerialPort.
                        if (mSerialPort == null || mSerialPort == false)
                        {
                            mPointAndPointSerialPort = new NewPointAndPointSerialPort(mRequestParameters, balanceType);
                        }
                    }
                }
                return mPointAndPointSerialPort;
            }
            catch (Exception ex)
            {
                // Any exception thrown while constructing is logged and becomes a null return, so
                // callers must handle null.
                _log.Error("StartListener", ex);
                return null;
            }
        }

        /// <summary>
        /// 打开电子秤并开始读取重量
        /// </summary>
        /// <param name="mRequestParameters">连接参数</param>
        /// <param name="balanceType">称类型</param>
        private NewPointAndPointSerialPort(RequestParameters mRequestParameters, string balanceType)
        {
            // Each construction cancels and replaces the shared token source, so workers from
            // earlier instances stop.
            _ctsWeigh.Cancel();
            _ctsWeigh = new CancellationTokenSource();

            _log.Debug("打开电子秤");
            _balanceType = balanceType;
            // Each case opens its device in its own way. A failed open is only logged, and most
            // cases still queue their polling loop, which then keeps logging read errors until it
            // is cancelled. Types without their own case fall to the default case, which parses
            // raw serial frames.
            switch (balanceType)
            {
                case "中科英泰373":
                    try
                    {
                        // The native open result is stored in mSerialPort. If the call throws,
                        // mSerialPort keeps whatever value it had before.
                        mSerialPort = Yingtai.OpenADCom(mRequestParameters.ComParameters.ComNum, Convert.ToUInt32(mRequestParameters.ComParameters.BaudRate));
                    }
                    catch (Exception ex) { string weiBalance = "串口打开失败！,请检查连接串口"; _log.Error(weiBalance,ex); }
                    // The token is passed as the work item's state and unboxed on each pass, so
                    // this loop only ever sees the source that existed when it was queued.
                    ThreadPool.QueueUserWorkItem((xx) =>
                    {
                        while (!((CancellationToken)xx).IsCancellationRequested)
                        {
                            try
                            {
                                // Uses a fresh 18-byte buffer on each pass. The reader fills it,
                                // and the whole buffer, trailing zero bytes included, becomes an
                                // 18-character ASCII string.
                                byte[] _buffer = new byte[18];
                                Yingtai.read_standard(_buffer);

                                string weiData = Encoding.ASCII.GetString(_buffer).ToString();

                                // Only frames whose ninth character is P are sent on, as the full
                                // string. Anything else, including a buffer the reader left
                                // zeroed, is logged as an error.
                                if (weiData.Substring(8, 1).Equals("P"))
                                {
                                    OnReviceMsg?.Invoke(_balanceType, weiData);
                                }
                                else
                                {
                                    _log.Error("NewPointAndPointSerialPort 中科英泰373 出错" + weiData);
                                }
                            }
                            catch (Exception ex)
                            {
                                _log.Error("NewPointAndPointSerialPort 中科英泰373 线程出错", ex);
                            }
                            finally
                            {
                                // The pause sits in finally, so a read that throws still waits 100
                                // ms before the next try instead of spinning.
                                Thread.Sleep(100);
                            }
                        }
                    }, _ctsWeigh.Token);
                    break;
                // Follows the same flow as the case above, with a different native library and a
                // 60 ms pause between reads.
                case "中科英泰S60":
                    try
                    {
                        mSerialPort = zhongkeyingtai.OpenADCom(mRequestParameters.ComParameters.ComNum, Convert.ToUInt32(mRequestParameters.ComParameters.BaudRate));
                    }
                    catch (Exception ex) { string weiBalance = "串口打开失败！,请检查连接串口"; _log.Error(weiBalance,ex); }
                    ThreadPool.QueueUserWorkItem((xx) =>
                    {
                        while (!((CancellationToken)xx).IsCancellationRequested)
                        {
                            try
                            {
                                byte[] _buffer = new byte[18];
                                zhongkeyingtai.read_standard(_buffer);

                                string weiData = Encoding.ASCII.GetString(_buffer).ToString();

                                if (weiData.Substring(8, 1).Equals("P"))
                                {
                                    OnReviceMsg?.Invoke(_balanceType, weiData);
                                }
                                else
                                {
                                    _log.Error("NewPointAndPointSerialPort 中科英泰S60 出错" + weiData);
                                }
                            }
                            catch (Exception ex)
                            {
                                _log.Error("NewPointAndPointSerialPort 中科英泰S60 线程出错", ex);
                            }
                            finally
                            {
                                Thread.Sleep(60);
                            }
                        }
                    }
                        , _ctsWeigh.Token);
                    break;
                case "容大电子秤":
                    try
                    {
                        // A native return of 1 counts as open; any other return stores false.
                        mSerialPort = RongDa.pcbox_OpenComm(Convert.ToInt32(mRequestParameters.ComParameters.ComNum), Convert.ToInt32(mRequestParameters.ComParameters.BaudRate)) == 1 ? true : false;
                    }
                    catch (Exception ex) { string weiBalance = "串口打开失败！,请检查连接串口"; _log.Error(weiBalance,ex); }
                    // On each pass, every 100 ms, the callback is wrapped in a new delegate and
                    // its pointer is registered again. The weight itself arrives through
                    // GetWeightCallBackRongDa, not through this loop.
                    ThreadPool.QueueUserWorkItem((xx) =>
                    {
                        while (!((CancellationToken)xx).IsCancellationRequested)
                        {
                            try {
                                weicallback = new GetWeightCallback(GetWeightCallBackRongDa);
                                // Marshal.GetFunctionPointerForDelegate gives a pointer that is
                                // valid only while the delegate is alive, so the delegate is
                                // stored in weicallback first.
                                RongDa.pcbox_GetWeightCallback(Marshal.GetFunctionPointerForDelegate(weicallback));
                            }
                            catch (Exception ex)
                            {
                                _log.Error("NewPointAndPointSerialPort 容大电子秤 线程出错", ex);

                            }
                            finally
                            {
                                Thread.Sleep(100);
                            }
                        }
                    }
                        , _ctsWeigh.Token);
                    break;
                case "龙飞电子秤":
                    // This type opens no port here; the loop polls the native reader directly.
                    ThreadPool.QueueUserWorkItem((xx) =>
                    {
                        while (!((CancellationToken)xx).IsCancellationRequested)
                        {
                            try
                            {
                                // Only return codes 240 and -2 fill weiData with the 32-byte
                                // buffer as ASCII. For any other code an empty string is still
                                // sent on, so subscribers must handle empty payloads.
                                byte[] _buffer = new byte[32];
                                int readResult = LONGFLY.read_standard_stdcall(_buffer);
                                string weiData = "";
                                if (readResult == 240 || readResult == -2)
                                {
                                    weiData = Encoding.ASCII.GetString(_buffer);
                                }
                                OnReviceMsg?.Invoke(_balanceType, weiData);
                                // The pause sits inside try, so after an exception the loop goes
                                // round again at once, without waiting.
                                Thread.Sleep(50);
                            }
                            catch (Exception ex)
                            {
                                _log.Error("NewPointAndPointSerialPort 龙飞电子秤 线程出错", ex);
                            }
                        }
                    }, _ctsWeigh.Token);
                    break;
                case "有安":
                    {
                        // One unmanaged block, one byte larger than the struct, is allocated for
                        // this worker and reused for every read.
                        int standardSize = Marshal.SizeOf(typeof(SDK.Standard));
                        IntPtr standardPtr = Marshal.AllocHGlobal(standardSize + 1);
                        ThreadPool.QueueUserWorkItem((xx) =>
                        {
                            while (!((CancellationToken)xx).IsCancellationRequested)
                            {
                                // An exception from the native read is logged, and the loop tries
                                // again after the usual pause.
                                SDK.Standard mode;
                                try
                                {
                                    SDK.read_standard(standardPtr);
                                    // PtrToStructure copies the unmanaged bytes into a new managed
                                    // struct, so later reads into the same block do not change
                                    // mode.
                                    mode = (SDK.Standard)Marshal.PtrToStructure(standardPtr, typeof(SDK.Standard));
                                }
                                catch (Exception ex)
                                {
                                    _log.Error("NewPointAndPointSerialPort 有安 线程出错", ex);
                                    Thread.Sleep(120);
                                    continue;
                                }

                                string data = "";
                                try
                                {
                                    // The payload is the status as an integer, then the net weight
                                    // with spaces turned into zeros and left-padded to 7, then the
                                    // separator, then the tare padded the same way. For example, a
                                    // weight that prints as ' 12.5' becomes '012.5' and then
                                    // '00012.5'.
                                    data = Convert.ToInt32(mode.status).ToString()
                                        + mode.net_weight.ToString().Replace(" ", "0").PadLeft(7, '0')
                                        + mode.FixSeparator.ToString()
                                        + mode.tare_weight.ToString().Replace(" ", "0").PadLeft(7, '0');
                                }
                                catch (Exception ex)
                                {
                                    _log.Error("NewPointAndPointSerialPort 有安 线程出错", ex);
                                }
                                // If building the text threw, data is still empty here, and the
                                // empty string is sent on anyway.
                                OnReviceMsg?.Invoke(_balanceType, data);
                                Thread.Sleep(120);
                            }
                        }, _ctsWeigh.Token);
                        break;
                    }
                case "寺冈Rm5800":
                    // No open call is made for this type; the loop sends a reading on only when
                    // the native read returns 240.
                    ThreadPool.QueueUserWorkItem((xx) =>
                    {
                        while (!((CancellationToken)xx).IsCancellationRequested)
                        {
                            try
                            {
                                byte[] _buffer = new byte[32];
                                if (SiGangRm5800.read_standard(_buffer) == 240)
                                {
                                    // In the first byte, bit 0 sets isTare, bit 1 sets isZero and
                                    // bit 2 sets isStable. A status byte of 5 with '  1.234' in
                                    // bytes 1 to 7 gives the payload '1.234/True/False/True'.
                                    byte statusByte = _buffer[0];
                                    bool isTare = (statusByte & 1) != 0;
                                    bool isZero = (statusByte & 2) != 0;
                                    bool isStable = (statusByte & 4) != 0;
                                    string data = Encoding.ASCII.GetString(_buffer, 1, 7).TrimEnd('\0').Trim() + "/" + isStable.ToString() + "/" + isZero.ToString() + "/" + isTare.ToString();
                                    OnReviceMsg?.Invoke(_balanceType, data);
                                }
                                Thread.Sleep(100);
                            }
                            catch (Exception ex)
                            {
                                _log.Error("NewPointAndPointSerialPort 龙飞电子秤 线程出错", ex);
                            }
                        }
                    }, _ctsWeigh.Token);
                    break;
                case "海信HT618E":
                    try
                    {
                        // The port is named as COM, the number, a colon and the baud rate, for
                        // example 'COM3:9600'. Any nonzero return is logged as opened, and the
                        // loop below is queued either way.
                        if (Hisense.OPO_Open("COM" + mRequestParameters.ComParameters.ComNum.ToString() + ":" + mRequestParameters.ComParameters.BaudRate.ToString()) != 0)
                        {
                            _log.Debug("打开串口");
                        }
                        else
                        {
                            string weiBalance = "串口打开失败！,请检查连接串口";
                            _log.Error(weiBalance);
                        }
                    }
                    catch (Exception ex)
                    {
                        _log.Error("串口打开失败！,请检查连接串口", ex);
                    }
                    ThreadPool.QueueUserWorkItem((xx) =>
                    {
                        while (!((CancellationToken)xx).IsCancellationRequested)
                        {
                            try
                            {
                                StringBuilder weightResult = new StringBuilder(100);
                                // A nonzero return sends on the text that the library wrote into
                                // the 100-character buffer.
                                if (Hisense.OPO_GetResult(weightResult) != 0)
                                {
                                    OnReviceMsg?.Invoke(_balanceType, weightResult.ToString());
                                }
                            }
                            catch (Exception ex)
                            {
                                _log.Error("NewPointAndPointSerialPort 海信HT618E 线程出错", ex);
                            }
                            finally
                            {
                                Thread.Sleep(100);
                            }
                        }
                    }, _ctsWeigh.Token);
                    break;
                case "托利多ACS-SY(VIVA)":
                    try
                    {
                        if (SettingIni == null)
                        {
                            SettingIni = new IniFile("Setting.ini");
                        }
                        if (SettingIni != null)
                        {
                            // If contrans is 1, protocol type 23 is selected. Otherwise, if mt8217
                            // is 1, type 3 is selected. If neither key is 1, the earlier
                            // s_protocolType is kept. A tare key of 1 stores flag 0, and any other
                            // value stores 1.
                            string contrans = SettingIni.GetValue("protocol", "contrans");
                            string mt8217 = SettingIni.GetValue("protocol", "mt8217");
                            string contransTare = SettingIni.GetValue("contrans_tare", "tare");
                            if (contrans == "1")
                            {
                                DllDeclare.MtProtocol_SetProtocolType(23);
                                DllDeclare.s_protocolType = 23;
                            }
                            else if (mt8217 == "1")
                            {
                                DllDeclare.MtProtocol_SetProtocolType(3);
                                DllDeclare.s_protocolType = 3;
                            }
                            if (contransTare == "1")
                            {
                                DllDeclare.s_wgtInfoWithTareFlag = 0;
                            }
                            else
                            {
                                DllDeclare.s_wgtInfoWithTareFlag = 1;
                            }
                        }
                        // Init returning 1 counts as success. For type 23, continuous output must
                        // then also start, and that result replaces initResult. For any other
                        // protocol type initResult stays 1, so m_openFlag becomes 1.
                        int initResult = DllDeclare.MtArivaComm_Init(Convert.ToInt32(mRequestParameters.ComParameters.ComNum), Convert.ToInt32(mRequestParameters.ComParameters.BaudRate), 7, 1, 2);
                        if (initResult == 1)
                        {
                            if (DllDeclare.s_protocolType == 23)
                            {
                                if (DllDeclare.s_wgtInfoWithTareFlag == 1)
                                {
                                    initResult = DllDeclare.MtProtocol_StartContinueOutputScaleWgtInfo();
                                }
                                else
                                {
                                    initResult = DllDeclare.MtProtocol_StartContinueOutputScaleWgtTareInfo();
                                }
                            }
                            // A zero here means init worked but output failed to start. The scale
                            // is then marked closed and cleaned up, so the loop below never reads.
                            if (initResult == 0)
                            {
                                m_openFlag = 0;
                                DllDeclare.MtArivaComm_Cleanup();
                            }
                            else
                            {
                                m_openFlag = 1;
                            }
                        }
                        else
                        {
                            m_openFlag = 0;
                        }
                    }
                    catch (Exception ex)
                    {
                        string weiBalance = "串口打开失败！,请检查连接串口";
                        _log.Error(weiBalance, ex);
                    }
                    ThreadPool.QueueUserWorkItem((xx) =>
                    {
                        while (!((CancellationToken)xx).IsCancellationRequested)
                        {
                            try
                            {
                                int readResult = 0;
                                int wgt = 0;
                                int wgtStable = 0;
                                int unitPrice = 0;
                                int totalPrice = 0;
                                int wgtStatus = -1;
                                // The loop reads only while m_openFlag is 1; otherwise it just
                                // sleeps on each pass.
                                if (m_openFlag == 1)
                                {
                                    if (DllDeclare.s_protocolType == 23)
                                    {
                                        // Type 23 reads through the price call, and the loop then
                                        // uses only the weight, stable and status values it
                                        // returns; other types use the weight-only call.
                                        readResult = DllDeclare.MtProtocol_GetWgtPriceInfoData(ref wgtStatus, ref wgt, ref wgtStable, ref unitPrice, ref totalPrice);
                                    }
                                    else
                                    {
                                        readResult = DllDeclare.MtProtocol_GetWgtInfoData(ref wgtStatus, ref wgt, ref wgtStable);
                                    }
                                    if (readResult == 1)
                                    {
                                        // isZero is derived from the weight value itself, not from
                                        // a device flag. A weight of 1250 with stable flag 1 and
                                        // status 0 gives '1250/True/False/True'.
                                        bool isStable = wgtStable != 0;
                                        bool isZero = wgt == 0;
                                        bool isNormal = wgtStatus == 0;
                                        string data = wgt.ToString() + "/" + isStable.ToString() + "/" + isZero.ToString() + "/" + isNormal.ToString();
                                        OnReviceMsg?.Invoke(_balanceType, data);
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                _log.Error("NewPointAndPointSerialPort 容大电子秤 线程出错", ex);
                            }
                            finally
                            {
                                Thread.Sleep(100);
                            }
                        }
                    }, _ctsWeigh.Token);
                    break;
                // Initialization is attempted once. A failure is logged at debug level, and the
                // loop is still queued.
                case "佰伦斯BRS/BPS":
                    {
                        StringBuilder sbResponseData = new StringBuilder(1024);
                        StringBuilder sbError = new StringBuilder(1024);
                        int termResult = Bailunsi.term_init(sbError);
                        if (termResult == 0)
                        {
                            _log.Debug("佰伦斯初始化成功");
                        }
                        else
                        {
                            _log.Debug("佰伦斯初始化失败");
                            _log.Debug("佰伦斯初始化错误内容：" + sbError.ToString());
                        }
                        termResult = -1;
                        // The try encloses the whole loop, so a single exception ends this worker
                        // for good instead of retrying.
                        ThreadPool.QueueUserWorkItem((xx) =>
                        {
                            try
                            {
                                while (!((CancellationToken)xx).IsCancellationRequested)
                                {
                                    termResult = Bailunsi.get_term_weight_ad_call_back_data(sbResponseData, sbError);
                                    if (termResult == 0)
                                    {
                                        if (OnReviceMsg != null && sbResponseData != null)
                                        {
                                            // The StringBuilder itself is sent as the payload, not
                                            // a string, and it is the same instance on every pass.
                                            // A subscriber that keeps it will see it overwritten
                                            // by later reads.
                                            OnReviceMsg.Invoke(_balanceType, sbResponseData);
                                        }
                                    }
                                    else
                                    {
                                        _log.Error("佰伦斯获取重量get_term_weight_ad_call_back_data错误内容：" + sbError?.ToString());
                                    }
                                    termResult = -1;
                                    Thread.Sleep(120);
                                }
                            }
                            catch (Exception ex)
                            {
                                _log.Error("NewPointAndPointSerialPort 佰伦斯BRS/BPS 发生错误", ex);
                            }
                        }, _ctsWeigh.Token);
                        break;
                    }
                case "顶尖os2":
                case "顶尖OS2X":
                case "无稳定位协议":
                    {
                        try
                        {

                            // No worker is queued for these types. Readings arrive on native
                            // callbacks, which DisplayIS1InfoDingJian filters and forwards. Both
                            // callbacks are registered before the port is opened.
                            sendorinfo = DisplaySensorInfo;
                            DingJianPBX.__SetCallBackFunc("SENSORINFO", sendorinfo);
                            is1Info = DisplayIS1InfoDingJian;
                            DingJianPBX.__SetCallBackFunc("IS1INFO", is1Info);
                            mSerialPort = DingJianPBX.__Open("COM" + mRequestParameters.ComParameters.ComNum, mRequestParameters.ComParameters.BaudRate);
                        }
                        catch (Exception ex)
                        {
                            _log.Error("NewPointAndPointSerialPort 顶尖os2/顶尖OS2X/无稳定位协议 线程出错", ex);

                        }
                        break;
                    }
                case "顶尖-旧":
                    {
                        try
                        {

                            // Same as the case above, against the second library.
                            sendorinfo = DisplaySensorInfo;
                            DingJianOld.__SetCallBackFunc("SENSORINFO", sendorinfo);
                            is1Info = DisplayIS1InfoDingJian;
                            DingJianOld.__SetCallBackFunc("IS1INFO", is1Info);
                            mSerialPort = DingJianOld.__Open("COM" + mRequestParameters.ComParameters.ComNum, mRequestParameters.ComParameters.BaudRate);
                        }
                        catch (Exception ex)
                        {
                            _log.Error("NewPointAndPointSerialPort 顶尖-旧 线程出错", ex);

                        }
                        break;
                    }
                case "七华应答式":
                case "七华连续式":
                case "七华":
                    try
                    {
                        // Stores true only when the native open returns 1.
                        mSerialPort = CallLib.OpenPort(Convert.ToInt32(mRequestParameters.ComParameters.ComNum), Convert.ToInt32(mRequestParameters.ComParameters.BaudRate)) == 1;
                    }
                    catch (Exception ex) { string weiBalance = "串口打开失败！,请检查连接串口"; _log.Error(weiBalance,ex); }

                    try
                    {
                        ThreadPool.QueueUserWorkItem((xx) =>
                        {
                            while (!((CancellationToken)xx).IsCancellationRequested)
                            {
                                try
                                {
                                    // The three status calls return ints, so the payload looks
                                    // like '1.234/1/0/0', with the numbers as returned rather than
                                    // True or False.
                                    string weight = Marshal.PtrToStringAnsi(CallLib.GetStringWeight());
                                    int isStable = CallLib.IsStable();            //秤的稳定状态（true：稳定，false：不稳定）
                                    int isZero = CallLib.IsZero();              //秤的零位状态（true：零位，false：非零位）
                                    int isTare = CallLib.IsTare();              //秤的去皮状态（true：皮重状态，false：非皮重状态）
                                    string data = weight + "/" + isStable + "/" + isZero + "/" + isTare;
                                    OnReviceMsg?.Invoke(_balanceType, data);
                                }
                                catch (Exception ex)
                                {
                                    _log.Error("NewPointAndPointSerialPort 七华 线程出错", ex);
                                }
                                finally
                                {
                                    Thread.Sleep(100);
                                }
                            }
                        }
                            , _ctsWeigh.Token);
                    }
                    catch (Exception ex)
                    {
                        _log.Error("NewPointAndPointSerialPort 七华线程出错", ex);
                    }
                    break;
                case "海石HT528E":
                    try
                    {
                        // Uses the same open-and-read pattern as the first case, except that the
                        // status byte is rewritten before the frame is sent.
                        mSerialPort = HT528E.OpenADCom(mRequestParameters.ComParameters.ComNum, Convert.ToUInt32(mRequestParameters.ComParameters.BaudRate));
                    }
                    catch (Exception ex)
                    {
                        string weiBalance = "串口打开失败！,请检查连接串口";
                        _log.Error(weiBalance, ex);
                    }
                    ThreadPool.QueueUserWorkItem((xx) =>
                    {
                        while (!((CancellationToken)xx).IsCancellationRequested)
                        {
                            try
                            {
                                byte[] _buffer = new byte[18];
                                HT528E.read_standard(_buffer);
                                byte statu = _buffer[0];
                                string weiData = Encoding.ASCII.GetString(_buffer).ToString();

                                // The first character is replaced by the decimal value of the
                                // status byte, so the payload can be longer than 18 characters.
                                // For example, a status byte of 12 yields '12' followed by
                                // characters 1 to 17. The P test still runs on the unaltered
                                // string, so its position does not move.
                                string data = statu.ToString() + weiData.Substring(1, weiData.Length - 1);

                                if (weiData.Substring(8, 1).Equals("P"))
                                {
                                    OnReviceMsg?.Invoke(_balanceType, data);
                                }
                            }
                            catch (Exception ex)
                            {
                                _log.Error("NewPointAndPointSerialPort 海石HT528E 线程出错", ex);
                            }
                            finally
                            {
                                Thread.Sleep(100);
                            }
                        }
                    }, _ctsWeigh.Token);
                    break;
                case "托利多FreshWay":
                    try
                    {
                        // Identical to the case above, using a different native library.
                        mSerialPort = METTLERTOLEDO.OpenADCom(mRequestParameters.ComParameters.ComNum, Convert.ToUInt32(mRequestParameters.ComParameters.BaudRate));
                    }
                    catch (Exception ex)
                    {
                        string weiBalance = "串口打开失败！,请检查连接串口";
                        _log.Error(weiBalance, ex);
                    }
                    ThreadPool.QueueUserWorkItem((xx) =>
                    {
                        while (!((CancellationToken)xx).IsCancellationRequested)
                        {
                            try
                            {
                                byte[] _buffer = new byte[18];
                                METTLERTOLEDO.read_standard(_buffer);
                                byte statu = _buffer[0];
                                string weiData = Encoding.ASCII.GetString(_buffer).ToString();

                                string data = statu.ToString() + weiData.Substring(1, weiData.Length - 1);

                                if (weiData.Substring(8, 1).Equals("P"))
                                {
                                    OnReviceMsg?.Invoke(_balanceType, data);
                                }
                            }
                            catch (Exception ex)
                            {
                                _log.Error("NewPointAndPointSerialPort 托利多FreshWay 线程出错", ex);
                            }
                            finally
                            {
                                Thread.Sleep(100);
                            }
                        }
                    }, _ctsWeigh.Token);
                    break;
                case "耐克斯SH-15":
                    try
                    {
                        // The library is given the path of its ini file as a char array before the
                        // scale port is opened.
                        NKSbalance.NKSbalanceInit((SystemFilePath.DirBin + @"\./NKSbalance.ini").ToCharArray());
                        mSerialPort = NKSbalance.ScalePort_open();
                    }
                    catch (Exception ex)
                    {
                        string weiBalance = "串口打开失败！,请检查连接串口";
                        _log.Error(weiBalance, ex);
                    }
                    ThreadPool.QueueUserWorkItem((xx) =>
                    {
                        while (!((CancellationToken)xx).IsCancellationRequested)
                        {
                            try
                            {
                                // An exception from the native call is logged by the catch, and
                                // the finally only sleeps.
                                int status = 0;
                                double weight = 0.0;
                                bool isZero = false;
                                bool isTare = false;
                                bool isStable = false;
                                bool isOver = false;
                                status = NKSbalance.Scale_GetWeight(ref weight, ref isZero, ref isTare, ref isStable, ref isOver);
                                if (status == 0)
                                {
                                    // The payload is three 1/0 flags, for stable, zero and tare,
                                    // followed by the weight. Stable, not zero, not tare and 1.25
                                    // give '1001.25'. The weight goes through double.ToString,
                                    // which uses the current culture.
                                    string data = (isStable ? "1" : "0") + (isZero ? "1" : "0") + (isTare ? "1" : "0") + weight.ToString();

                                    OnReviceMsg?.Invoke(_balanceType, data);
                                }
                                else
                                {
                                    _log.Debug("耐克斯SH-15取重失败错误代码:" + status);
                                }
                            }
                            catch (Exception ex)
                            {
                                _log.Error("NewPointAndPointSerialPort 耐克斯SH-15 线程出错", ex);
                            }
                            finally
                            {
                                Thread.Sleep(100);
                            }
                        }
                    }, _ctsWeigh.Token);
                    break;
                case "寺冈DS-782":
                    // A separate connection object is built from the chosen port and baud rate
                    // with 8 data bits and one stop bit. The parity and data bits in the incoming
                    // parameters are not used on this path.
                    RequestParameters rp = new RequestParameters();
                    rp.Enum_Connection_Mode = Enum_Connection_Mode.COMMODE;
                    ComParameters comParams = new ComParameters();
                    comParams.ComNum = mRequestParameters.ComParameters.ComNum;
                    comParams.BaudRate = mRequestParameters.ComParameters.BaudRate;
                    comParams.DataBits = 8;
                    comParams.StopBits = StopBits.One;
                    rp.ComParameters = comParams;
                    DiGi_DS_782_Com232 = DiGi_DS_782_Com232.CreateInstance(rp);
                    // The handler sends on each message's second argument. It checks the shared
                    // source as it stands when the event fires, not a token captured at setup.
                    DiGi_DS_782_Com232.ReviceMsg += (x, y) =>
                    {
                        if (OnReviceMsg != null && !_ctsWeigh.IsCancellationRequested)
                        {
                            OnReviceMsg.Invoke(_balanceType, y);
                        }
                    };
                    DiGi_DS_782_Com232.OpenCom();
                    break;
                case "大华模式2-300KG":
                case "大华模式1-15KG":
                case "有料UTSBC电子秤":
                case "建宇秤":
                case "耐克斯S13系列":
                case "耐克斯S9（昆明）":
                case "安科133电子秤":
                case "朗顿电子秤":
                case "友中连续":
                case "麟羅秤":
                case "宏斯迈连续式":
                case "帕拉丁":
                case "帕拉丁SBC":
                case "芙筠":
                case "南京巨石":
                case "CAS-AD-II":
                case "纽荣":
                case "南京沃成Z":
                case "南京沃成":
                case "青岛高科":
                case "神州宇时代":
                case "大华应答式":
                case "迪宝ACS-G310":
                case "智崎电子秤":
                case "乐世电子秤":
                case "唯天":
                case "普曼":
                case "蓝牙称":
                case "DS90-长链接":
                case "晶赛C-3030电子秤":
                default:
                    {
                        // For the 无电子秤 type nothing is opened and no worker is queued.
                        if (balanceType == "无电子秤")
                        {
                            break;
                        }
                        _log.Debug("协议处理电子秤");
                        // The default worker runs in two phases keyed on mQueueCacheByte. While
                        // the queue is null, each pass tries to open the serial port. Once the
                        // queue exists, each pass tries to cut one frame of DataCountLength bytes
                        // and check it against that length and the start or end symbol.
                        ThreadPool.QueueUserWorkItem((xx) =>
                        {
                            // Holds an error message once a non-COM connection mode has been seen;
                            // after that the worker exits.
                            string a = string.Empty;

                            while (!((CancellationToken)xx).IsCancellationRequested)
                            {
                                try
                                {
                                    if (mQueueCacheByte == null)
                                    {
                                        _log.Debug("认定没有开始连接秤体");
                                        if (!string.IsNullOrEmpty(a))
                                        {
                                            return;
                                        }
                                        // Only COM mode is handled. Any other mode records the
                                        // message in a and ends the worker.
                                        if (mRequestParameters.Enum_Connection_Mode == Enum_Connection_Mode.COMMODE)
                                        {
                                            // Port settings come from the request parameters, and
                                            // the port name is 'Com' plus the number.
                                            mmSerialPort = new SerialPort() { Parity = mRequestParameters.ComParameters.ParityBits };
                                            mmSerialPort.PortName = "Com" + mRequestParameters.ComParameters.ComNum;
                                            mmSerialPort.BaudRate = mRequestParameters.ComParameters.BaudRate;
                                            mmSerialPort.DataBits = mRequestParameters.ComParameters.DataBits;
                                            mmSerialPort.StopBits = mRequestParameters.ComParameters.StopBits;
                                            // DataReceived runs on a thread-pool thread that
                                            // SerialPort owns, so it enqueues while the worker
                                            // loop dequeues. Both take mQueueLock around the
                                            // queue.
                                            mmSerialPort.DataReceived += delegate (object x, System.IO.Ports.SerialDataReceivedEventArgs y)
                                            {
                                                try
                                                {
                                                    // BytesToRead is sampled once, so bytes that arrive
                                                    // after that wait for the next DataReceived event.
                                                    SerialPort port = x as SerialPort;
                                                    int length = port.BytesToRead;
                                                    byte[] buffer = new byte[length];
                                                    if (port.IsOpen)
                                                    {
                                                        port.Read(buffer, 0, length);
                                                    }
                                                    else
                                                    {
                                                        try
                                                        {
                                                            _log.Debug("读取串口数据串口未打开再出打开串口");
                                                            port.Open();
                                                        }
                                                        catch (Exception ex)
                                                        {
                                                            _log.Error("读取串口数据串口未打开再出打开串口失败", ex);
                                                        }
                                                    }
                                                    // Bytes are enqueued only while the queue exists.
                                                    // The null check covers the gap between the handler
                                                    // being attached and the queue being created after
                                                    // Open.
                                                    lock (mQueueLock)
                                                    foreach (byte item in buffer)
                                                    {
                                                        if (mQueueCacheByte != null)
                                                        {
                                                            mQueueCacheByte.Enqueue(item);
                                                        }
                                                    }
                                                }
                                                catch (Exception ex)
                                                {
                                                    // Any read failure discards the whole buffer by
                                                    // swapping in an empty queue.
                                                    _log.Error("读取协议错误", ex);
                                                    mQueueCacheByte = new Queue<byte>();
                                                }
                                            };
                                            // If Open throws, the outer catch logs it and the
                                            // queue stays null. The next pass then builds a new
                                            // SerialPort, attaches another handler and tries
                                            // again.
                                            if (!mmSerialPort.IsOpen)
                                            {
                                                mmSerialPort.Open();
                                                // The queue is created right after Open, which moves
                                                // the worker into the reading phase; bytes that
                                                // arrive before this line are dropped by the
                                                // handler's null check.
                                                mQueueCacheByte = new Queue<byte>();
                                                // Marks the connection as made, so StartListener
                                                // returns this instance until the stop method resets
                                                // the flag.
                                                mSerialPort = true;
                                                // Three types get a first command written right
                                                // after the open. WriteLine appends the port's
                                                // NewLine text after the given string.
                                                if(balanceType == "大华ACS应答式")
                                                    mmSerialPort.WriteLine("P\r\n");
                                                if (balanceType == "迪宝ACS-G310")
                                                    mmSerialPort.WriteLine("$\r\n");

                                                if (balanceType == "智崎电子秤")
                                                {
                                                    // These three command bytes are the same ones that
                                                    // the finally below sends on every pass for 15-byte
                                                    // frames.
                                                    byte[] serialPortData = new byte[3];
                                                    serialPortData[0] = 0x1B;
                                                    serialPortData[1] = 0x01;
                                                    serialPortData[2] = 0x01;
                                                    mmSerialPort.Write(serialPortData, 0, serialPortData.Length);

                                                }
                                                _log.Debug("打开串口后开启第一次发送");
                                            }

                                        }
                                        else
                                        {
                                            a = "请选择正确的连接方式";
                                            return;
                                        }

                                        // A short pause, then the next pass, which finds the queue
                                        // and starts reading. The finally below still runs on
                                        // continue and on return.
                                        System.Threading.Thread.Sleep(10);
                                        continue;
                                    }
                                    else
                                    {
                                        // Nothing happens until at least one full frame is
                                        // buffered; a partial frame waits for more bytes on later
                                        // passes.
                                        if (mQueueCacheByte != null && mQueueCacheByte.Count() > 0)
                                        {
                                            try
                                            {
                                                if (mQueueCacheByte.Count() >= mRequestParameters.DataCountLength)
                                                {
                                                    byte[] bytes = new byte[mRequestParameters.DataCountLength];
                                                    // The frame bytes are taken under the lock so the
                                                    // handler cannot enqueue in the middle of the
                                                    // removal.
                                                    lock (mQueueLock)
                                                    for (int i = 0; i < mRequestParameters.DataCountLength; i++)
                                                    {
                                                        bytes[i] = mQueueCacheByte.Dequeue();
                                                    }
                                                    // ASCII decoding turns each byte into exactly one
                                                    // character, so the character positions used below
                                                    // match the byte positions.
                                                    string data = Encoding.ASCII.GetString(bytes);
                                                    // Branches are tried in order, so the checks for
                                                    // lengths 7, 12 and 18 that need a particular
                                                    // StartSymbol must stay above the general checks for
                                                    // the same length. A frame that fails its check is
                                                    // dropped, and the whole queue is replaced, which
                                                    // also discards the bytes after it so framing starts
                                                    // over from fresh input.
                                                    if (mRequestParameters.DataCountLength == 22)
                                                    {
                                                        // 22-byte frames must carry \n\r at positions 20 and
                                                        // 21.
                                                        if (data.Substring(20, 2) == "\n\r")
                                                        {
                                                            OnReviceMsg?.Invoke(_balanceType, data);
                                                        }
                                                        else
                                                        {
                                                            // Bytes that arrive during this pause are discarded
                                                            // as well, because the queue is replaced right after
                                                            // it.
                                                            Thread.Sleep(200);
                                                            mQueueCacheByte = new Queue<byte>();
                                                        }
                                                    }
                                                    else if (mRequestParameters.DataCountLength == 7 && mRequestParameters.StartSymbol == "大华模式2-300KG")
                                                    {
                                                        // With more than 70 bytes waiting, ten frames'
                                                        // worth, the backlog is thrown away; the frame
                                                        // already taken is still checked below.
                                                        if (mQueueCacheByte.Count() > mRequestParameters.DataCountLength * 10)
                                                        {
                                                            mQueueCacheByte = new Queue<byte>();
                                                        }
                                                        // 7-byte frames must begin with \n\r.
                                                        if (data.Substring(0, 2) == "\n\r")
                                                        {
                                                            OnReviceMsg?.Invoke(_balanceType, data);
                                                        }
                                                        else
                                                        {
                                                            Thread.Sleep(100);
                                                            mQueueCacheByte = new Queue<byte>();
                                                        }
                                                    }
                                                    else if (mRequestParameters.DataCountLength == 7)
                                                    {
                                                        if (data.Substring(0, 2) == "\n\r")
                                                        {
                                                            OnReviceMsg?.Invoke(_balanceType, data);
                                                        }
                                                        else
                                                        {
                                                            Thread.Sleep(200);
                                                            mQueueCacheByte = new Queue<byte>();
                                                        }
                                                    }
                                                    else if (mRequestParameters.DataCountLength == 11)
                                                    {
                                                        // 11-byte frames must carry KG at positions 9 and
                                                        // 10. A failed frame empties the queue without the
                                                        // usual pause.
                                                        if (data.Substring(9, 2).Equals("KG"))
                                                        {
                                                            OnReviceMsg?.Invoke(_balanceType, data);
                                                        }
                                                        else
                                                        {
                                                            mQueueCacheByte = new Queue<byte>();
                                                        }
                                                    }
                                                    else if (mRequestParameters.DataCountLength == 8)
                                                    {
                                                        // 8-byte frames must end with a carriage return at
                                                        // position 7.
                                                        if (data.Substring(7, 1).Equals("\r"))
                                                        {
                                                            OnReviceMsg?.Invoke(_balanceType, data);
                                                        }
                                                        else
                                                        {
                                                            mQueueCacheByte = new Queue<byte>();
                                                        }
                                                    }
                                                    else if (mRequestParameters.DataCountLength == 20)
                                                    {
                                                        // 20-byte frames need N at position 2.
                                                        if (data.Substring(2, 1).Equals("N"))
                                                        {
                                                            OnReviceMsg?.Invoke(_balanceType, data);
                                                        }
                                                        else
                                                        {
                                                            Thread.Sleep(200);
                                                            mQueueCacheByte = new Queue<byte>();
                                                        }
                                                    }
                                                    else if (mRequestParameters.DataCountLength == 18 && mRequestParameters.StartSymbol == "友中连续")
                                                    {
                                                        // These three 18-byte variants differ only in where
                                                        // the unit letter sits and which letter it is: g at
                                                        // 15, k at 14, or G at 15 in either case.
                                                        if (data.Substring(15, 1).Equals("g"))
                                                        {
                                                            OnReviceMsg?.Invoke(_balanceType, data);
                                                        }
                                                        else
                                                        {
                                                            Thread.Sleep(200);
                                                            mQueueCacheByte = new Queue<byte>();
                                                        }
                                                    }
                                                    else if (mRequestParameters.DataCountLength == 18 && mRequestParameters.StartSymbol == "宏斯迈连续式")
                                                    {
                                                        string tempData = data.Substring(14, 1);
                                                        if (data.Substring(14, 1).Equals("k"))
                                                        {
                                                            OnReviceMsg?.Invoke(_balanceType, data);
                                                        }
                                                        else
                                                        {
                                                            Thread.Sleep(200);
                                                            mQueueCacheByte = new Queue<byte>();
                                                        }
                                                    }
                                                    else if (mRequestParameters.DataCountLength == 18 && mRequestParameters.StartSymbol == "麟羅秤")
                                                    {
                                                        if (data.Substring(15, 1).ToUpper().Equals("G"))
                                                        {
                                                            OnReviceMsg?.Invoke(_balanceType, data);
                                                        }
                                                        else
                                                        {
                                                            Thread.Sleep(200);
                                                            mQueueCacheByte = new Queue<byte>();
                                                        }
                                                    }
                                                    else if (mRequestParameters.DataCountLength == 12 && mRequestParameters.StartSymbol == "0x02")
                                                    {
                                                        // A frame is accepted when either the first byte is
                                                        // 0x02 or the last byte is 0x03. Bytes 2 to 7 are
                                                        // ASCII digits, byte 8 is the count of digits after
                                                        // the point, and byte 1 is the sign. For '001234'
                                                        // with '2' the value is 1234 × 0.01 = 12.34. A
                                                        // failed digit parse or an out-of-range count is
                                                        // only logged, and the value is still used, with 0
                                                        // for a failed parse.
                                                        if (bytes[0] == 0x02 || bytes[11] == 0x03)
                                                        {
                                                            byte[] weightbytes = new byte[6];
                                                            Array.Copy(bytes, 2, weightbytes, 0, 6);
                                                            int weisw;
                                                            if (!int.TryParse(System.Text.Encoding.ASCII.GetString(weightbytes), out weisw))
                                                            {
                                                                _log.Error("无效的称量数据");
                                                            }
                                                            // A non-digit in byte 8 makes Convert throw; the
                                                            // outer catch logs it and the frame is lost.
                                                            int decimalPlaces = Convert.ToInt32(((char)bytes[8]).ToString());
                                                            if (decimalPlaces < 0 || decimalPlaces > 4)
                                                            {
                                                                _log.Error("无效的小数点位数");
                                                            }
                                                            byte flag = bytes[1];
                                                            // Math.Pow returns a double, which is cast to
                                                            // decimal before the multiplication.
                                                            decimal weight = (decimal)weisw * (decimal)(Math.Pow(10, -decimalPlaces));

                                                            if (flag == 0x2D) 
                                                            {
                                                                weight = -weight;
                                                            }

                                                            // This branch sends a boxed decimal, not a string,
                                                            // so subscribers must check the payload type.
                                                            OnReviceMsg?.Invoke(_balanceType, weight);
                                                        }
                                                        else
                                                        {
                                                            Thread.Sleep(200);
                                                            mQueueCacheByte = new Queue<byte>();
                                                        }

                                                    }
                                                    else if (mRequestParameters.DataCountLength == 12)
                                                    {
                                                        // Here both the first byte 0x02 and the last byte
                                                        // 0x03 are required.
                                                        if (bytes[0].Equals(0x02) && bytes[11].Equals(0x03))
                                                        {
                                                            string strFlag = data.Substring(1, 1);
                                                            string weight = data.Substring(2, 6);
                                                            string strWIPD = data.Substring(8, 1);
                                                            decimal kgWigth = 0;
                                                            // Byte 8 sets how many of the six weight digits
                                                            // follow the point, so '001234' with '2' becomes
                                                            // '0012.34', that is 12.34. Any other value treats
                                                            // all six digits as a whole number, 1234.
                                                            // Convert.ToDecimal parses using the current
                                                            // culture.
                                                            if (strWIPD == "1")
                                                            {
                                                                kgWigth = Convert.ToDecimal(weight.Substring(0, 5) + "." + weight.Substring(5, 1));
                                                            }
                                                            else if (strWIPD == "2")
                                                            {
                                                                kgWigth = Convert.ToDecimal(weight.Substring(0, 4) + "." + weight.Substring(4, 2));
                                                            }
                                                            else if (strWIPD == "3")
                                                            {
                                                                kgWigth = Convert.ToDecimal(weight.Substring(0, 3) + "." + weight.Substring(3, 3));
                                                            }
                                                            else if (strWIPD == "4")
                                                            {
                                                                kgWigth = Convert.ToDecimal(weight.Substring(0, 2) + "." + weight.Substring(2, 4));
                                                            }
                                                            else
                                                            {
                                                                kgWigth = Convert.ToDecimal(weight);
                                                            }
                                                            // A minus flag is put in front of the decimal's
                                                            // text, giving '-12.34'; otherwise the value's text
                                                            // is sent as is.
                                                            if (strFlag == "-")
                                                            {
                                                                OnReviceMsg?.Invoke(_balanceType, (strFlag + (kgWigth)));
                                                            }
                                                            else
                                                            {
                                                                OnReviceMsg?.Invoke(_balanceType, kgWigth.ToString());
                                                            }
                                                        }
                                                        else
                                                        {
                                                            Thread.Sleep(200);
                                                            mQueueCacheByte = new Queue<byte>();
                                                        }
                                                    }
                                                    else if (mRequestParameters.DataCountLength == 10 && mRequestParameters.StartSymbol == "55")
                                                    {
                                                        // The 10 bytes become 20 hex digits, and the frame
                                                        // must start with 55AA. Hex digits 12 to 17 are
                                                        // bytes 6 to 8, read as one big-endian number in
                                                        // thousandths. Byte 5 gives the sign, and the lowest
                                                        // bit of byte 4 and whether byte 3 is zero supply
                                                        // the trailing flags.
                                                        string GetByte = byteToHexStr(bytes);
                                                        string whether = GetByte.Substring(0, 4);
                                                        if (whether.Equals("55AA"))
                                                        {
                                                            string weight = GetByte.Substring(12, 6);
                                                            string fushu = bytes[5].ToString("X2");
                                                            string weizhi = weight == "00000000" ? "0" : "1";
                                                            string lbs = string.Empty;
                                                            string blWei = Hex2Ten(weight);
                                                            if (weizhi == "1")
                                                            {
                                                                // If bytes 6 to 8 are 00 04 D2, weight is '0004D2',
                                                                // which Hex2Ten turns into 1234. Then 1234 × 0.001 =
                                                                // 1.234 is padded to '001.234'.
                                                                lbs = ((Convert.ToDecimal(Hex2Ten(weight)) * Convert.ToDecimal(0.001)).ToString()).PadLeft(7, '0');
                                                            }
                                                            else
                                                            {
                                                                lbs = "000.000";
                                                            }
                                                            // Convert.ToString(byte, 2), padded to 8 digits,
                                                            // leaves the lowest bit at index 7. A byte 4 of 0x05
                                                            // gives '00000101', so the result is '1'.
                                                            string wending = (Convert.ToString(bytes[4], 2).PadLeft(8, '0')).Substring(7, 1);
                                                            string weichang = (bytes[3].ToString("X2")) == "00" ? "0" : "1";

                                                            // With byte 5 zero, byte 4 odd, byte 3 zero and the
                                                            // weight traced above, the payload is '+001.234'
                                                            // followed by '1', '1' and '0'.
                                                            data = (fushu == "00" ? "+" : "-") + lbs + wending + weizhi + weichang;
                                                            OnReviceMsg?.Invoke(_balanceType, data);
                                                        }
                                                        else
                                                        {
                                                            Thread.Sleep(200);
                                                            mQueueCacheByte = new Queue<byte>();
                                                        }
                                                    }
                                                    else if (mRequestParameters.DataCountLength == 13 && mRequestParameters.StartSymbol == "w")
                                                    {
                                                        // 13-byte frames must start with w.
                                                        if (data.Substring(0, 1).Equals("w"))
                                                        {
                                                            OnReviceMsg?.Invoke(_balanceType, data);
                                                        }
                                                        else
                                                        {
                                                            Thread.Sleep(200);
                                                            mQueueCacheByte = new Queue<byte>();
                                                        }
                                                    }
                                                    else if (mRequestParameters.DataCountLength == 18 && mRequestParameters.EndSymbol == "kg")
                                                    {
                                                        // 18-byte frames whose EndSymbol is kg must carry it
                                                        // at positions 8 and 9. A failing frame is also
                                                        // logged in full.
                                                        if (data.Substring(8, 2).Equals(mRequestParameters.EndSymbol))
                                                        {
                                                            OnReviceMsg?.Invoke(_balanceType, data);
                                                        }
                                                        else
                                                        {
                                                            Thread.Sleep(200);
                                                            _log.Error(data);
                                                            mQueueCacheByte = new Queue<byte>();
                                                        }
                                                    }
                                                    else if (mRequestParameters.DataCountLength == 15) 
                                                    {
                                                        // Bytes 2 to 8 hold the weight text, and bytes 9 and
                                                        // 10 hold the unit, which is compared with
                                                        // EndSymbol. If parsing fails, parsedWeight is 0, and
                                                        // "0.000" is still sent on when the unit matches.
                                                        string weightText = System.Text.Encoding.ASCII.GetString(bytes, 2, 7).Trim();
                                                        if (!double.TryParse(weightText.Replace(" ", ""), out double parsedWeight))
                                                        {
                                                            _log.Error("重量解析失败1: " + weightText);
                                                        }
                                                        // For example, weight text '  1.25' with flag byte
                                                        // 0x30 gives '1.250/True/True/False'. The "0.000"
                                                        // format uses the current culture's decimal
                                                        // separator.
                                                        string s = parsedWeight.ToString("0.000");
                                                        string unitText = System.Text.Encoding.ASCII.GetString(bytes, 9, 2);

                                                        byte flags = bytes[11];
                                                        bool sBit = (flags & 0x20) != 0;
                                                        bool zBit = (flags & 0x10) != 0;
                                                        bool wBit = (flags & 0x08) != 0;

                                                        data = s + "/" + sBit.ToString() + "/" + zBit.ToString() + "/" + wBit.ToString();


                                                        if (unitText.Equals(mRequestParameters.EndSymbol))
                                                        {
                                                            OnReviceMsg?.Invoke(_balanceType, data);
                                                        }
                                                        else
                                                        {
                                                            // Only the first 14 bytes are logged for a frame
                                                            // whose unit does not match.
                                                            string frameText = System.Text.Encoding.ASCII.GetString(bytes, 0, 14).Trim();

                                                            _log.Debug("重量解析失败1: " + frameText);

                                                            Thread.Sleep(200);
                                                            mQueueCacheByte = new Queue<byte>();
                                                        }
                                                    }
                                                    else if (mRequestParameters.DataCountLength == 16)
                                                    {
                                                        // In 16-byte frames, byte 2 sets the last flag when
                                                        // it is S, byte 3 is put in front of the weight,
                                                        // bytes 4 to 9 hold the weight, bytes 10 and 11 hold
                                                        // the unit that is compared with EndSymbol, and byte
                                                        // 15 holds the flags. With byte 3 '-', weight '
                                                        // 1.25', byte 2 'S' and flags 0x10, the payload is
                                                        // '-1.250/False/True/True'.
                                                        string weightText = System.Text.Encoding.ASCII.GetString(bytes, 4, 6).Trim();
                                                        if (!double.TryParse(weightText.Replace(" ", ""), out double parsedWeight))
                                                        {
                                                            _log.Error("重量解析失败1: " + weightText);
                                                        }
                                                        string f15 = System.Text.Encoding.ASCII.GetString(bytes, 3, 1);
                                                        string other = System.Text.Encoding.ASCII.GetString(bytes, 2, 1);
                                                        string formattedWeight = parsedWeight.ToString("0.000");
                                                        string unitText = System.Text.Encoding.ASCII.GetString(bytes, 10, 2);

                                                        byte flags = bytes[15];
                                                        bool sBit = (flags & 0x20) == 0x20;
                                                        bool isZero = (flags & 0x10) == 0x10;
                                                        bool isOld = (other == "S");

                                                        data = f15 + formattedWeight + "/" + sBit.ToString() + "/" + isZero.ToString() + "/" + isOld.ToString();


                                                        if (unitText.Equals(mRequestParameters.EndSymbol))
                                                        {
                                                            OnReviceMsg?.Invoke(_balanceType, data);
                                                        }
                                                        else
                                                        {
                                                            string errStr = System.Text.Encoding.ASCII.GetString(bytes, 0, 14).Trim();

                                                            _log.Debug("重量解析失败2: " + errStr);

                                                            Thread.Sleep(200);
                                                            mQueueCacheByte = new Queue<byte>();
                                                        }
                                                    }

                                                }
                                            }
                                            finally
                                            {
                                                // Each pass that finds at least one byte waiting
                                                // pauses 10 ms here, whether or not a frame was cut.
                                                System.Threading.Thread.Sleep(10);
                                            }
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // Exceptions from either phase are logged here, and the loop
                                    // carries on with the next pass unless a return ended it.
                                    _log.Error("NewPointAndPointSerialPort 无电子秤 发生错误", ex);
                                }
                                finally
                                {
                                    // This finally runs after every pass, including passes that
                                    // end in continue or return. For 11-byte and 8-byte frames it
                                    // writes a request line to the open port after 50 ms, so those
                                    // scales are polled once per pass. Lengths other than 11, 8
                                    // and 15 just pause 50 ms.
                                    if (mRequestParameters.DataCountLength == 11 && mmSerialPort != null && mmSerialPort.IsOpen)
                                    {
                                        try
                                        {
                                            System.Threading.Thread.Sleep(50);
                                            mmSerialPort.WriteLine("P\r\n");
                                        }
                                        catch (Exception ex)
                                        {
                                            _log.Error("NewPointAndPointSerialPort 大华应答 发生错误", ex);
                                        }
                                    }
                                    else if (mRequestParameters.DataCountLength == 8 && mmSerialPort != null && mmSerialPort.IsOpen)
                                    {
                                        try
                                        {
                                            System.Threading.Thread.Sleep(50);
                                            mmSerialPort.WriteLine("$\r\n");
                                        }
                                        catch (Exception ex)
                                        {
                                            _log.Error("NewPointAndPointSerialPort DataCountLength == 8 发生错误", ex);
                                        }
                                    }
                                    else if (mRequestParameters.DataCountLength == 15 && mmSerialPort != null && mmSerialPort.IsOpen)
                                    {
                                        try
                                        {
                                            // For 15-byte frames each pass waits 200 ms, empties
                                            // the queue, writes a three-byte request and then
                                            // waits 100 ms. A reply has to be fully buffered by
                                            // the time the next pass checks the queue, or the
                                            // following finally discards it.
                                            System.Threading.Thread.Sleep(200);
                                            mQueueCacheByte = new Queue<byte>();

                                            byte[] ReionZero = new byte[] { 0x1B, 0x01, 0x01 };
                                            mmSerialPort.Write(ReionZero, 0, ReionZero.Length);

                                            System.Threading.Thread.Sleep(100);

                                        }
                                        catch (Exception ex)
                                        {
                                            _log.Error("NewPointAndPointSerialPort DataCountLength == 15 发生错误", ex);
                                        }
                                    }
                                    else
                                    {
                                        System.Threading.Thread.Sleep(50);
                                    }
                                }

                            }
                        }, _ctsWeigh.Token);

                        break;
                    }
            }
        }

        /// <summary>
        /// 顶尖上传的重量界面显示
        /// </summary>
        /// <param name="NetWeight">净重</param>
        /// <param name="Tare">皮重</param>
        /// <param name="Grossweight">总重</param>
        /// <param name="Mode">模式</param>
        /// <param name="DecimalDigit">小数点位数</param>
        /// <param name="UnitChar">称显示的单位</param>
        /// <param name="OldAd">原始的数值</param>
        /// <param name="FilterAd">过滤后的数值</param>
        /// <param name="ZeroAd">零点数值</param>
        /// <param name="WeightAd">重量</param>
        /// <param name="flag">0,1,2,3  正、0点(稳定且连续0.5秒在0.25d内称重为0) 、零位输入允许 稳态称量   </param>
        public void DisplaySensorInfo(double NetWeight,    //显示的净重
                                       double Tare,     //显示的皮重
                                       double Grossweight,    //显示的总重
                                       int Mode,     //工作模式
                                       int DecimalDigit,     //小数点位置
                                       int UnitChar,    //单位
                                       int OldAd,     //码重量 
                                       int FilterAd,     //码重量
                                       int ZeroAd,     //码重量
                                       int WeightAd,     //码中码 重量
                                       int flag)    //标志位 0,1,2,3 
        {
            // This only looks up the unit name in WeithUnit and sends nothing on. A UnitChar
            // outside 0 to 15 throws IndexOutOfRangeException.
            string UnitChr = WeithUnit[UnitChar];
        }

        /// <summary>
        /// 定制顶尖和beng台回调委托
        /// </summary>
        /// <param name="status">状态 ST 稳定  US不稳定 OL 超载</param>
        /// <param name="sign">符号 +正  -负</param>
        /// <param name="Weight">标示</param>
        /// <param name="flag">0,1,2,3  正、0点(稳定且连续0.5秒在0.25d内称重为0) 、零位输入允许 稳态称量   </param>
        public void DisplayIS1InfoDingJian(string status, string sign, string Weight, string fUnit, int flag)
        {
            // Joins the five arguments into one string, with flag as decimal text. For status
            // 'ST', sign '+', weight '1.234', unit 'kg' and flag 1 the result is 'ST+1.234kg1'.
            // Its characters 8 and 9 are 'kg', so it is sent on.
            string data = status;
            data += sign;
            data += Weight;
            data += fUnit;
            data += flag;

            // A string shorter than 10 characters makes Substring throw, and the catch logs the
            // exception together with the raw fields.
            try
            {
                //必须加这个判断不然8switch连接原有的顶尖秤也会反应
                if (data.Substring(8, 2).Equals("kg") && !data.Contains("------"))
                {
                    // Readings are dropped while the current shared source is cancelled.
                    if (OnReviceMsg != null && !_ctsWeigh.IsCancellationRequested)
                    {
                        OnReviceMsg.Invoke(_balanceType, data);
                    }
                }
                else
                {
                    _log.Warn("顶尖称协议错误：" + "status=" + status + " Weight=" + Weight + " sign=" + sign + " flag=" + flag.ToString() + " fUnit=" + fUnit);
                }
            }
            catch (Exception ex)
            {
                _log.Error("顶尖称通信异常：" + "status=" + status + " Weight=" + Weight + " sign:=" + sign + " flag:=" + flag.ToString() + " fUnit=" + fUnit, ex);
            }
        }

        /// <summary>
        /// 容大秤GetWeight回调函数
        /// </summary>
        /// <param name="NetWeight">净重</param>
        /// <param name="TareWeight">皮重</param>
        /// <param name="IsStable">稳定</param>
        /// <param name="AtZero">零点</param>
        /// <param name="AtTare">去皮状态</param>
        /// <param name="isOver">正负秤体过载</param>
        private void GetWeightCallBackRongDa(int NetWeight, int TareWeight, int IsStable, int AtZero, int AtTare, int isOver)
        {
            // The arguments are stored in the fields. Then the net weight, an integer in
            // thousandths, is formatted as a sign, an integer part padded to three digits, a point
            // and three decimals.
            this.NetWeight = NetWeight;
            this.TareWeight = TareWeight;
            this.IsStable = IsStable;
            this.AtZero = AtZero;
            this.AtTare = AtTare;
            this.WeiOver = isOver;
            string weiBalance = "";

            // For example, NetWeight -1234 gives zheng 1 and xiao 234, so xiao1 is 2, xiao2 is 3
            // and xiao3 is 4, and weiBalance is '-001.234'. With flags 1, 0 and 0 the payload is
            // '100-001.234'.
            int zheng = NetWeight / 1000;
            if (zheng < 0)
            {
                zheng = zheng * -1;
            }

            int xiao = NetWeight % 1000;
            if (xiao < 0)
            {
                xiao = xiao * -1;
            }
            int xiao1 = xiao / 100;
            int xiao2 = xiao % 100;
            xiao2 = xiao2 / 10;
            int xiao3 = xiao % 10;

            if (NetWeight < 0)
            {
                weiBalance = "-" + zheng.ToString().PadLeft(3, '0') + "." + xiao1.ToString() + xiao2.ToString() + xiao3.ToString();
            }
            else
            {
                weiBalance = "+" + zheng.ToString().PadLeft(3, '0') + "." + xiao1.ToString() + xiao2.ToString() + xiao3.ToString();
            }

            string data = IsStable.ToString() + AtZero.ToString() + AtTare.ToString() + weiBalance;

            // The payload is sent only at exactly 11 characters. That holds when each flag is a
            // single digit and the integer part has at most three digits. A net weight of
            // 1,000,000 or more, or a flag that is negative or 10 or more, is dropped without a
            // log entry.
            if (data.Length == 11)
            {
                // The type name here is a literal, not _balanceType.
                OnReviceMsg?.Invoke("容大电子秤", data);
            }
        }

        /// <summary>
        /// 结束监听
        /// </summary>
        /// <param name="balanceType">称类型</param>
        /// <param name="isFrmNewTwoPutin">是否同时清除单例</param>
        public static void StopSatrtListener(string balanceType,bool isFrmNewTwoPutin = false)
        {
            // Cancels every worker started with the current source, disposes the source and puts a
            // fresh one in place before closing the device. Polling loops see the request at their
            // next check.
            try
            {
                _log.Debug("关闭称重弹窗");
                _log.Debug("balanceType：" + balanceType);
                _ctsWeigh.Cancel();
                try
                {
                    // Disposing a source that is already disposed is caught and ignored. The field
                    // is then replaced, so later workers and callback checks use a new,
                    // uncancelled source.
                    _ctsWeigh.Dispose();
                }
                catch (ObjectDisposedException) { }

                _ctsWeigh = new CancellationTokenSource();
                // Setting the delegate to null drops every subscriber, so callers must subscribe
                // again after restarting.
                OnReviceMsg = null;

                // The case is chosen by the argument, not by _balanceType. Types without a case
                // here, the default serial path included, only get the shared SerialPort closed,
                // and only if it is open.
                switch (balanceType)
                {
                    case "中科英泰373":
                        Yingtai.CloseADCom();
                        break;
                    case "中科英泰S60":
                        zhongkeyingtai.CloseADCom();
                        break;
                    case "顶尖os2":
                    case "顶尖OS2X":
                    case "无稳定位协议":
                        DingJianPBX.__Close();
                        break;
                    case "顶尖-旧":
                        DingJianOld.__Close();
                        break;
                    case "七华应答式":
                    case "七华连续式":
                    case "七华":
                        CallLib.CloseScale();
                        break;
                    case "容大电子秤":
                        RongDa.pcbox_CloseComm();
                        break;
                    case "托利多FreshWay":
                        METTLERTOLEDO.CloseADCom();
                        break;
                    case "海石HT528E":
                        HT528E.CloseADCom();
                        break;
                    case "耐克斯SH-15":
                        NKSbalance.ScalePort_close();
                        break;
                    case "寺冈DS-782":
                        // The wrapper exists only if that type was started, so it may still be
                        // null here.
                        if(DiGi_DS_782_Com232 == null)
                        {
                            break;
                        }

                        DiGi_DS_782_Com232.CloseCom();
                        break;
                    case "佰伦斯BRS/BPS":
                        Bailunsi.close_term_init(new StringBuilder(1024));
                        break;
                    default:
                        if (mmSerialPort != null && mmSerialPort.IsOpen)
                        {
                            // The shared port is closed if it is open; the field keeps the closed
                            // object.
                            mmSerialPort.Close();
                        }
                        Thread.Sleep(10);
                        break;

                }
                // With mSerialPort back at null, the next StartListener call builds a new
                // instance.
                mSerialPort = null;
                if (isFrmNewTwoPutin) {
                    mPointAndPointSerialPort = null;
                }
            }
            catch (Exception ex)
            {
                // Any failure here, including one from a native close call, is logged and not
                // rethrown.
                _log.Error("PointAndPointSerialPort->OpenCom", ex);
            }
        }

        /// <summary>
        /// 命令
        /// </summary>
        /// <param name="by">按键名称</param>
        public static void SendMsg(string by)
        {
            try
            {
                #region SWITCH
                // Sends a zero command, and for several types a tare clear, to the scale set in
                // the current user's options. It acts only when the balance option is on and the
                // type is not 无电子秤. The type comes from those options, not from the running
                // instance, and types with no branch do nothing.
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType != "无电子秤" && CurrUserLogin.CurrReadAllOpt.PosOptPrm.Balance && CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType == "中科英泰373")
                {
                    // isProcessingClick is shared with sendTare. It is set before the command runs
                    // on a pool thread through BeginInvoke and cleared at the end of that command,
                    // so a click made while one is still running is logged and ignored.
                    if (isProcessingClick)
                    {
                        _log.Error("上次置零或者去皮未执行完");
                        return;
                    }
                    isProcessingClick = true;
                    try
                    {
                        new Action(() =>
                        {
                            // When IsPeeling is on, the tare is cleared before zeroing.
                            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsPeeling)//去皮/清除 皮重
                            {
                                Yingtai.clear_tare(new byte[18]);
                            }
                            Yingtai.send_zero();
                            isProcessingClick = false;
                        }).BeginInvoke(null, null);
                    }
                    catch (Exception ex)
                    {
                        _log.Error("置零执行错误：", ex);
                    }
                }
                else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType != "无电子秤" && CurrUserLogin.CurrReadAllOpt.PosOptPrm.Balance && CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType == "中科英泰S60")
                {
                    if (isProcessingClick)
                    {
                        _log.Error("上次置零或者去皮未执行完");
                        return;
                    }
                    isProcessingClick = true;
                    try
                    {
                        new Action(() =>
                        {
                            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsPeeling)//去皮/清除 皮重
                            {
                                zhongkeyingtai.clear_tare(new byte[18]);
                            }
                            zhongkeyingtai.send_zero();
                            isProcessingClick = false;
                        }
                       ).BeginInvoke(null, null);
                    }
                    catch (Exception ex)
                    {
                        _log.Error("置零执行错误：", ex);
                    }
                }
                else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType != "无电子秤" && CurrUserLogin.CurrReadAllOpt.PosOptPrm.Balance && CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType == "海石HT528E")
                {
                    // The key name goes to the tare-clear call as bytes in the default encoding,
                    // and zeroing follows.
                    byte[] _buffer = Encoding.Default.GetBytes(by);
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsPeeling)//去皮/清除 皮重
                    {
                        HT528E.clear_tare(_buffer);
                    }
                    HT528E.send_zero();
                }
                else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType != "无电子秤" && CurrUserLogin.CurrReadAllOpt.PosOptPrm.Balance && CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType == "托利多FreshWay")
                {
                    byte[] _buffer = Encoding.Default.GetBytes(by);
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsPeeling)//去皮/清除 皮重
                    {
                        METTLERTOLEDO.clear_tare(_buffer);
                    }
                    METTLERTOLEDO.send_zero();
                }
                else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType != "无电子秤" && CurrUserLogin.CurrReadAllOpt.PosOptPrm.Balance && CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType == "龙飞电子秤")
                {
                    // For this type, zeroing comes first and the tare clear second.
                    LONGFLY.send_zero();
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsPeeling)//去皮/清除 皮重
                    {
                        LONGFLY.clear_tare_stdcall(Encoding.Default.GetBytes(by));
                    }
                }
                else if(CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType != "无电子秤" && CurrUserLogin.CurrReadAllOpt.PosOptPrm.Balance && CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType == "建宇秤")
                {
                    // Writes the key name as a line to the shared port, only if the port exists
                    // and is open.
                    if(mmSerialPort != null && mmSerialPort.IsOpen)
                    {
                        mmSerialPort.WriteLine(by);
                    }
                }else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType != "无电子秤" && CurrUserLogin.CurrReadAllOpt.PosOptPrm.Balance && (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType == "七华应答式" ||
                   CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType == "七华连续式" || CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType == "七华"))
                {

                    // These three types are zeroed with a single call and never have their tare
                    // cleared here.
                    CallLib.Zero();

                }

                else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType != "无电子秤" && CurrUserLogin.CurrReadAllOpt.PosOptPrm.Balance &&
                    (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType == "顶尖OS2X" || CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType == "顶尖os2" || CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType == "无稳定位协议"))
                {
                    // Zeroes first, then clears.
                    DingJianPBX.__Zero("123");
                    DingJianPBX.__uCleart();
                }
                else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType != "无电子秤"
                    && CurrUserLogin.CurrReadAllOpt.PosOptPrm.Balance && CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType == "顶尖-旧")
                {
                    DingJianOld.__Zero("123");

                    DingJianOld.__uCleart();
                }
                else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType != "无电子秤" && CurrUserLogin.CurrReadAllOpt.PosOptPrm.Balance &&
                                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType == "海信HT618E")
                {
                    Hisense.OPO_Zero();



                }
                else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType != "无电子秤" && CurrUserLogin.CurrReadAllOpt.PosOptPrm.Balance &&
                                   CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType == "有安")
                {
                    SDK.clear_tare(Marshal.AllocHGlobal(8));
                    SDK.zero_uan();


                }
                else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType != "无电子秤" && CurrUserLogin.CurrReadAllOpt.PosOptPrm.Balance &&
                   CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType == "容大电子秤")
                {
                    RongDa.pcbox_zero();

                }
                else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType != "无电子秤" && CurrUserLogin.CurrReadAllOpt.PosOptPrm.Balance &&
                   CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType == "LANTEN")
                {
                    // Sends the key name's bytes in the default encoding straight to the shared
                    // port through SendbyteMsg. An exception it rethrows is logged by the catch
                    // below.
                    SendbyteMsg(Encoding.Default.GetBytes(by));
                }
                else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType != "无电子秤" && CurrUserLogin.CurrReadAllOpt.PosOptPrm.Balance &&
                   CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType == "智崎电子秤")
                {
                    byte[] serialPortData = new byte[1];
                    serialPortData[0] = 0x5A;
                    // Writes a single command byte to the shared port. If mmSerialPort is null the
                    // call throws, and the catch below logs it.
                    mmSerialPort.Write(serialPortData, 0, serialPortData.Length);
                }
                else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType != "无电子秤" && CurrUserLogin.CurrReadAllOpt.PosOptPrm.Balance &&
                   CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType == "托利多ACS-SY(VIVA)")
                {
                    DllDeclare.MtProtocol_DoScaleZero();
                }
                else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType != "无电子秤" && CurrUserLogin.CurrReadAllOpt.PosOptPrm.Balance &&
                   CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType == "寺冈Rm5800")
                {
                    SiGangRm5800.send_zero();
                }
                #endregion
            }
            catch(Exception ex)
            {
                _log.Error("SendMsg出错", ex);
            }

        }


        public static void SendbyteMsg(byte[] by)
        {
            try
            {
                // Writes only when the shared port exists and is open; otherwise the bytes are
                // dropped without notice. A write failure is rethrown wrapped in a new Exception.
                if (mmSerialPort != null && mmSerialPort.IsOpen)
                {
                    mmSerialPort.Write(by, 0, by.Length);
                }
            }
            catch (Exception e)
            {
                throw new Exception("PointAndPoi SendbyteMsg", e);
            }
        }

        /// <summary>
        /// Set while a zero or tare command runs on a pool thread; both SendMsg and sendTare read
        /// it before starting another one.
        /// </summary>
        private static bool isProcessingClick = false;
        public static void sendTare(string by = "")
        {
            try
            {
                #region SWITCH
                // Sends a tare command to the scale chosen in the current user's options, under
                // the same conditions as SendMsg. by carries the key name, empty by default, for
                // the types that pass it on.
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType != "无电子秤" && CurrUserLogin.CurrReadAllOpt.PosOptPrm.Balance && CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType == "中科英泰373")
                {
                    // This type is tared synchronously, without the isProcessingClick guard that
                    // the next type uses.
                    Yingtai.send_tare(new byte[18]);
                }
                else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType != "无电子秤" && CurrUserLogin.CurrReadAllOpt.PosOptPrm.Balance && CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType == "中科英泰S60")
                {
                    if (isProcessingClick)
                    {
                        _log.Error("上次置零或者去皮未执行完");
                        return;
                    }
                    isProcessingClick = true;
                    try
                    {
                        new Action(() =>
                        {
                            zhongkeyingtai.send_tare(new byte[18]);
                            // The flag is cleared only after the native tare call returns.
                            isProcessingClick = false;
                        }
                      ).BeginInvoke(null, null);
                    }
                    catch (Exception ex)
                    {
                        _log.Error("置零执行错误：", ex);
                    }
                }
                else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType != "无电子秤" && CurrUserLogin.CurrReadAllOpt.PosOptPrm.Balance && CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType == "托利多FreshWay")
                {
                    // The key name's bytes in the default encoding go to the native tare call;
                    // with the default empty argument that is an empty array.
                    METTLERTOLEDO.send_tare(Encoding.Default.GetBytes(by));
                }
                else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType != "无电子秤" && CurrUserLogin.CurrReadAllOpt.PosOptPrm.Balance && CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType == "海石HT528E")
                {
                    HT528E.send_tare(Encoding.Default.GetBytes(by));
                }
                else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType != "无电子秤" && CurrUserLogin.CurrReadAllOpt.PosOptPrm.Balance && CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType == "建宇秤")
                {
                    if (mmSerialPort != null && mmSerialPort.IsOpen)
                    {
                        mmSerialPort.WriteLine(by);
                    }
                }
                else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType != "无电子秤" && CurrUserLogin.CurrReadAllOpt.PosOptPrm.Balance &&
                    (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType == "顶尖OS2X" || CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType == "顶尖os2" || CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType == "无稳定位协议"))
                {
                    DingJianPBX.__udeTare();
                }
                else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType != "无电子秤" && CurrUserLogin.CurrReadAllOpt.PosOptPrm.Balance && CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType == "顶尖-旧")
                {
                    DingJianOld.__udeTare();
                }
                else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType != "无电子秤" && CurrUserLogin.CurrReadAllOpt.PosOptPrm.Balance &&
                    (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType == "七华应答式" || CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType == "七华连续式" || CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType == "七华"))
                {
              
                    CallLib.Tare();

                }

                else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType != "无电子秤" && CurrUserLogin.CurrReadAllOpt.PosOptPrm.Balance &&
                                   CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType == "有安")
                {
                    SDK.set_tare_bykey(Marshal.AllocHGlobal(8));

                }
                else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType != "无电子秤" && CurrUserLogin.CurrReadAllOpt.PosOptPrm.Balance &&
                                  CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType == "海信HT618E")
                {
                    Hisense.OPO_Tare();

                }
                else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType != "无电子秤" && CurrUserLogin.CurrReadAllOpt.PosOptPrm.Balance &&
                  CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType == "龙飞电子秤")
                {
                    byte[] _buffer = new byte[18];
                    LONGFLY.send_tare(Encoding.Default.GetBytes(by));

                }
                else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType != "无电子秤" && CurrUserLogin.CurrReadAllOpt.PosOptPrm.Balance &&
                 CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType == "容大电子秤")
                {
                    RongDa.pcbox_tare();

                }
                else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType != "无电子秤" && CurrUserLogin.CurrReadAllOpt.PosOptPrm.Balance &&
                 CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType == "LANTEN")
                {
                    SendbyteMsg(Encoding.Default.GetBytes(by));
                }
                else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType != "无电子秤" && CurrUserLogin.CurrReadAllOpt.PosOptPrm.Balance &&
                 CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType == "智崎电子秤")
                {
                    byte[] serialPortData = new byte[1];
                    serialPortData[0] = 0x54;
                    // Writes a single tare byte to the shared port, the same way SendMsg writes
                    // its zero byte.
                    mmSerialPort.Write(serialPortData, 0, serialPortData.Length);
                }
                else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType != "无电子秤" && CurrUserLogin.CurrReadAllOpt.PosOptPrm.Balance &&
                 CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType == "托利多ACS-SY(VIVA)")
                {
                    DllDeclare.MtProtocol_DoScalePushbuttonTare();
                }
                else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType != "无电子秤" && CurrUserLogin.CurrReadAllOpt.PosOptPrm.Balance &&
                   CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType == "寺冈Rm5800")
                {
                    
                    // A fresh StringBuilder with capacity 32 is passed to the native tare call.
                    SiGangRm5800.send_tare(new StringBuilder(32));
                }
                #endregion
            }
            catch (Exception e)
            {
                _log.Error("去皮错误：", e);
            }
        }

        private static string byteToHexStr(byte[] bytes)
        {
            // Builds two uppercase hex digits per byte, so {0x55, 0xAA} gives '55AA'; a null array
            // gives an empty string.
            string returnStr = "";
            if (bytes != null)
            {
                for (int i = 0; i < bytes.Length; i++)
                {
                    returnStr += bytes[i].ToString("X2");
                }
            }
            return returnStr;
        }


        /// <summary>
        /// 16进制转10进制
        /// </summary>
        /// <param name="hex">16进制字符串</param>
        /// <returns>返回十进制字符串</returns>
        private static string Hex2Ten(string hex)
        {
            // Adds each digit's value times 16 raised to its position counted from the right. For
            // example, '04D2' is 0×4096 + 4×256 + 13×16 + 2 = 1234. Characters that are not hex
            // digits count as 0. The six-digit inputs used in this file reach at most 16,777,215,
            // which fits in an int.
            int result = 0;
            int n = 0;
            int o = hex.Length - 1;
            for (; n < hex.Length; n++)
            {
                result += HexChar2Value(hex.Substring(n, 1)) * (int)(Math.Pow(16, o));
                o--;
            }
            return result.ToString();
        }
        /// <summary>
        /// 把16进制的字符转换为值
        /// </summary>
        /// <param name="hexChar">16进制字符</param>
        /// <returns>返回值</returns>
        private static int HexChar2Value(string hexChar)
        {
            // Accepts upper- and lower-case hex letters. Any other string, an empty one included,
            // maps to 0 rather than failing.
            switch (hexChar)
            {
                case "0":
                    return 0;
                case "1":
                    return 1;
                case "2":
                    return 2;
                case "3":
                    return 3;
                case "4":
                    return 4;
                case "5":
                    return 5;
                case "6":
                    return 6;
                case "7":
                    return 7;
                case "8":
                    return 8;
                case "9":
                    return 9;
                case "A":
                    return 10;
                case "B":
                    return 11;
                case "C":
                    return 12;
                case "D":
                    return 13;
                case "E":
                    return 14;
                case "F":
                    return 15;
                case "a":
                    return 10;
                case "b":
                    return 11;
                case "c":
                    return 12;
                case "d":
                    return 13;
                case "e":
                    return 14;
                case "f":
                    return 15;
                default:
                    return 0;
            }
        }
    }
}
