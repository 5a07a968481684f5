/*
 * Connects to a serial weighing scale, cuts its incoming text into frames at line breaks, decodes
 * each frame into weight, tare, price and status flags, and hands the result to callbacks.
 * CreateInstance keeps one shared instance per port key in a static dictionary, and each instance
 * starts a thread-pool loop in its constructor that polls every 5 ms. OpenCom must be called
 * before any data flows: it builds the SerialPort, whose DataReceived handler appends text to
 * StrCache and queues complete frames in conQueue. The loop dequeues frames, parses them through
 * AdditionalProtocol, invokes ReviceMsg and reports state through ConnectionEvent. CloseCom stops
 * the loop, closes the port and drops the instance from the dictionary.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace belbebex.wpos.App.Components.ComSerialPort
{
    /// <summary>
    /// 电子秤232串口通信协议 (meritronic ds-782)
    /// </summary>
    public sealed class DiGi_DS_782_Com232
    {
        /// <summary>
        /// 秤的串口驱动
        /// </summary>
        private SerialPort mSerialPort;

        private static readonly log4net.ILog _log = log4net.LogManager.GetLogger(typeof(DiGi_DS_782_Com232));

        /// <summary>
        /// Guards creation in CreateInstance so that two callers with the same port key cannot both
        /// build an instance; it is shared by all instances.
        /// </summary>
        private static object obj_obj = new object();
        /// <summary>
        /// Supplied once through CreateInstance; OpenCom reads only its ComParameters.
        /// </summary>
        private RequestParameters RequestParameters;

        /// <summary>
        /// Live instances keyed by "COM{n}" or "NET{ip}{port}"; CloseCom removes an entry only
        /// while it still points at the closing instance.
        /// </summary>
        private static ConcurrentDictionary<string, DiGi_DS_782_Com232> DicComNum = new ConcurrentDictionary<string, DiGi_DS_782_Com232>();

        /// <summary>
        /// Called on the worker thread, not the serial port's event thread, with the port and the
        /// newly parsed frame; frames stay queued while it is null.
        /// </summary>
        public Action<object, AdditionalProtocol> ReviceMsg;
        /// <summary>
        /// Raised on every 5 ms pass of the worker loop, not only on a change, so a subscriber gets
        /// Connection up to about 200 times a second while the port is open.
        /// </summary>
        public Action<object, ConnectionStatus> ConnectionEvent;
        /// <summary>
        /// 秤的重量协议
        /// </summary>
        public AdditionalProtocol WeightProtocol
        {
            get;
            // Written only by the worker loop, so it holds the last frame that parsed without
            // throwing, even while reporting is paused.
            private set;
        }

        /// <summary>
        /// Three-state switch read by the worker loop: true means report frames and reopen a closed
        /// port, null (set by SendMsg on a lone 0x06) means paused, and false is the state before
        /// OpenCom and after CloseCom.
        /// </summary>
        private bool? bStatus = false;
        /// <summary>
        /// Receive buffer shared by the DataReceived handler and the worker, which seeds it with
        /// "Start"; between reads it holds "Start" plus any frame that has not yet ended.
        /// </summary>
        private String StrCache = string.Empty;
        /// <summary>
        /// The dictionary key this instance was registered under, which CloseCom uses to remove it.
        /// </summary>
        private string StrGuid = string.Empty;
        /// <summary>
        /// Its token is passed to the worker loop as the work item state; cancelling it in CloseCom
        /// ends the loop, and it is never renewed, so a closed instance cannot start again.
        /// </summary>
        CancellationTokenSource cts = new CancellationTokenSource();
        /// <summary>
        /// Hands frames from the DataReceived handler to the worker loop; each entry is one
        /// complete frame that still carries its "Start" prefix and "&amp;@&amp;" suffix.
        /// </summary>
        ConcurrentQueue<String> conQueue = new ConcurrentQueue<String>();

        /// <summary>
        /// 构造函数 - 启动对象
        /// 
        /// 未初始化秤端口参数
        /// </summary>
        private DiGi_DS_782_Com232()
        {
            ThreadPool.QueueUserWorkItem((x) =>
            {
                // Seeding "Start" lets the first frame match the same "Start.*?&@&" pattern as
                // later frames, whose prefix comes from the line-break replacement.
                StrCache = string.Format("{0}", "Start");
                while (!((CancellationToken)x).IsCancellationRequested)
                {
                    try
                    {
                        string strInfo = string.Empty;

                        // A frame is taken only once a ReviceMsg handler and a port exist, so
                        // frames received earlier wait in the queue rather than being lost.
                        if (this.conQueue.Count() > 0 && this.conQueue.TryDequeue(out strInfo) && (!string.IsNullOrWhiteSpace(strInfo)) && this.ReviceMsg != null && this.mSerialPort != null)
                        {
                            // A malformed frame throws here, is logged by the catch below and
                            // dropped, and the previous WeightProtocol stays in place.
                            this.WeightProtocol = DiGi_DS_782_Com232.AdditionalProtocol.BeginDealWithProtocol(strInfo);

                            if (this.bStatus == true)
                            {
                                this.ReviceMsg(this.mSerialPort, WeightProtocol);
                            }
                        }

                        // Reconnect path: while reporting is on and the port has closed, Close is
                        // raised and Open is retried; if Open throws, the exception is logged and
                        // the attempt repeats on the next pass.
                        if (this.mSerialPort != null && !this.mSerialPort.IsOpen && bStatus == true)
                        {
                            if (this.ConnectionEvent != null)
                            {
                                this.ConnectionEvent(this.mSerialPort, ConnectionStatus.Close);
                            }

                            this.mSerialPort.Open();
                        }
                        else if (bStatus == null && (this.ConnectionEvent != null))
                        {
                            // No reconnect is tried while paused, because the branch above
                            // requires bStatus to be true.
                            this.ConnectionEvent(this.mSerialPort, ConnectionStatus.Pause);
                        }
                        else if (bStatus == true && this.mSerialPort != null && this.mSerialPort.IsOpen && this.ConnectionEvent != null)
                        {
                            this.ConnectionEvent(this.mSerialPort, ConnectionStatus.Connection);
                        }
                    }
                    catch (Exception ex)
                    {
                        _log.Error(@"DiGi_DS_782_Com232 发生异常", ex);
                    }
                    finally
                    {
                        // At most one frame is dequeued per pass, so the 5 ms sleep caps
                        // throughput at about 200 frames a second.
                        Thread.Sleep(5);
                    }
                }
            }, cts.Token);
        }

        /// <summary>
        /// 构造函数 - 启动对象
        /// 
        /// 初始化秤端口参数
        /// </summary>
        private DiGi_DS_782_Com232(RequestParameters mRequestParameters, string StrGuid)
            : this()
        {
            this.RequestParameters = mRequestParameters;
            this.StrGuid = StrGuid;
        }

        /// <summary>
        /// 构造类对象实体
        /// </summary>
        /// <param name="mRequestParameters">串口通信数据体</param>
        /// <returns>串口通信对象</returns>
        public static DiGi_DS_782_Com232 CreateInstance(RequestParameters mRequestParameters)
        {
            try
            {
                string StrName = string.Empty;

                switch (mRequestParameters.Enum_Connection_Mode)
                {
                    case Enum_Connection_Mode.COMMODE:
                        // For ComNum 3 the key is "COM3"; in NET mode the IP and port are joined
                        // with no separator.
                        StrName = string.Format("COM{0}", mRequestParameters.ComParameters.ComNum);
                        break;
                    case Enum_Connection_Mode.NETMODE:
                        StrName = string.Format("NET{0}{1}", mRequestParameters.NetParameters.NetIP, mRequestParameters.NetParameters.NetPort);
                        break;
                }

                // Unlocked key check; a repeat request for the same port returns the existing
                // object, and the parameters of that later request are ignored.
                IEnumerable<string> Temp = DicComNum.Keys.Where(p => p.Equals(StrName));

                if ((Temp != null) && Temp.Count() > 0)
                {
                    return DicComNum[StrName];
                }

                // The second check under the lock covers a caller that registered the same key
                // between the first check and this point.
                lock (obj_obj)
                {
                    IEnumerable<string> nTemp = DicComNum.Keys.Where(p => p.Equals(StrName));

                    if ((nTemp != null) && nTemp.Count() > 0)
                    {
                        return DicComNum[StrName];
                    }

                    // Constructing the object also starts its worker loop, but the port stays
                    // closed until OpenCom is called.
                    DiGi_DS_782_Com232 CreateNum = new DiGi_DS_782_Com232(mRequestParameters, StrName);

                    while (true)
                    {
                        // The key was just found absent under the lock, so the add normally
                        // succeeds at once; otherwise it is retried every 50 ms.
                        if (DicComNum.TryAdd(StrName, CreateNum))
                        {
                            break;
                        }
                        else
                        {
                            Thread.Sleep(50);
                        }
                    }

                    return CreateNum;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 线程函数 - 开始监听串口
        /// </summary>
        internal void OpenCom()
        {
            try
            {
                ComParameters Com = this.RequestParameters.ComParameters;

                string sMsg = string.Empty;

                // Calling again while the port is open does nothing and keeps the existing handler
                // and settings.
                if (this.mSerialPort != null && mSerialPort.IsOpen)
                {
                    return;
                }

                // Only the first failing check sets the message, so with ComNum 0 and BaudRate 0
                // the port-number message is reported.
                sMsg = String.IsNullOrEmpty(sMsg) && Com.ComNum <= 0 ? "串口号为空" : sMsg;
                sMsg = String.IsNullOrEmpty(sMsg) && Com.BaudRate <= 0 ? "波特率为空" : sMsg;

                if (!string.IsNullOrEmpty(sMsg))
                {
                    throw new Exception(@"DiGi_DS_782_Com232->OpenCom::Error::" + sMsg);
                }

                // Each call that gets past the open check, such as one made after the port has
                // closed, builds a fresh SerialPort.
                this.mSerialPort = new SerialPort();
                // ComNum 3 gives the port name "Com3".
                mSerialPort.PortName = string.Format(@"Com{0}", Com.ComNum);
                mSerialPort.BaudRate = Com.BaudRate;
                mSerialPort.DataBits = Com.DataBits <= 0 ? 8 : Com.DataBits;
                // StopBits.None has the value 0 and SerialPort rejects it, so an unset stop-bit
                // setting becomes One.
                mSerialPort.StopBits = (int)Com.StopBits == 0 ? StopBits.One : Com.StopBits;
                mSerialPort.Parity = Com.ParityBits;
                // The handler runs on a thread owned by the serial port, apart from the worker
                // loop, and reads every byte available at that moment.
                mSerialPort.DataReceived += new SerialDataReceivedEventHandler((x, y) =>
                {
                    try
                    {
                        SerialPort sp = x as SerialPort;
                        Byte[] Data = new Byte[sp.BytesToRead];
                        sp.Read(Data, 0, Data.Length);
                        StrCache = string.Format(@"{0}{1}", StrCache, Encoding.UTF8.GetString(Data));
                        // Line breaks become frame boundaries: "\r\n" and a lone "\n" become
                        // "&@&Start", which closes one frame and opens the next, while a lone "\r"
                        // becomes "&". For example, "Start" followed by the data "ABC\r\nDE"
                        // becomes "StartABC&@&StartDE".
                        StrCache = StrCache.Replace("\r\n", "&@&Start").Replace("\n", "&@&Start").Replace("\r", "&");
                        Regex RX = new Regex(@"Start.*?&@&");
                        // Each non-overlapping match is one complete frame, so in the example
                        // "StartABC&@&" is queued.
                        RX.Matches(StrCache).Cast<Match>().ToList().ForEach(p => this.conQueue.Enqueue(p.ToString()));
                        // Removing the matches leaves "StartDE" for later reads to complete; that
                        // remainder holds no line breaks, so the replacements on the next read
                        // leave it unchanged.
                        StrCache = RX.Replace(StrCache, "");
                    }
                    catch (Exception ex)
                    {
                        _log.Error(@"OpenCom", ex);
                    }
                });

                // Set before Open, so that if Open throws, the worker loop sees a closed port with
                // reporting on and keeps retrying.
                this.bStatus = true;

                if (!this.mSerialPort.IsOpen)
                {
                    this.mSerialPort.Open();
                }
            }
            catch (Exception ex)
            {
                throw new Exception("PointAndPointSerialPort->OpenCom", ex);
            }
        }

        /// <summary>
        /// Values the worker loop passes to ConnectionEvent.
        /// </summary>
        public enum ConnectionStatus
        {
            [Description("连接状态")]
            Connection = 0,
            [Description("关闭状态")]
            Close = 1,
            [Description("暂停状态")]
            Pause = 2
        }
        /// <summary>
        /// 线程函数 - 关闭监听串口
        /// </summary>
        public void CloseCom()
        {
            try
            {
                // Cancelling ends the worker loop at its next check; the 200 ms wait lets a pass
                // already running finish before the port closes.
                this.cts.Cancel();

                Thread.Sleep(200);

                if (this.mSerialPort != null)
                {
                    mSerialPort.Close();
                }

                if (!String.IsNullOrEmpty(StrGuid))
                {
                    IEnumerable<string> query = DicComNum.Keys.Where(p => p.Equals(StrGuid));

                    if ((query != null) && (query.Count() > 0))
                    {
                        DiGi_DS_782_Com232 TemCom = null;

                        while (true)
                        {
                            // The pair removal succeeds only if the key still maps to this
                            // instance; the loop also ends when the key is gone or another
                            // instance owns it, so a newer instance is never removed.
                            if (((ICollection<KeyValuePair<string, DiGi_DS_782_Com232>>)DicComNum).Remove(new KeyValuePair<string, DiGi_DS_782_Com232>(StrGuid, this))
                                || !DicComNum.TryGetValue(StrGuid, out TemCom) || !ReferenceEquals(TemCom, this))
                            {
                                break;
                            }
                            else
                            {
                                Thread.Sleep(50);
                            }
                        }
                    }

                    this.bStatus = false;
                }
            }
            catch (Exception ex)
            {
                throw new Exception("DiGi_DS_782_Com232->CloseCom", ex);
            }
        }

        /// <summary>
        /// 发送消息
        /// </summary>
        /// <param name="by">发送的字节组</param>
        public void SendMsg(byte[] by)
        {
            try
            {
                // A one-byte array is never written to the port: 0x06 pauses reporting, and any
                // other single byte is ignored.
                if (by.Length == 1)
                {
                    if (by[0] == (byte)0x06)
                    {
                        // While paused, the worker still parses frames into WeightProtocol but
                        // stops calling ReviceMsg and raises Pause on every pass.
                        this.bStatus = null;
                    }
                }
                else
                {
                    // Longer arrays are written only while the port is open; otherwise they are
                    // dropped without an error.
                    if ((this.mSerialPort != null) && this.mSerialPort.IsOpen)
                    {
                        this.mSerialPort.Write(by, 0, by.Length);
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception("DiGi_DS_782_Com232->SendMsg", ex);
            }
        }

        /// <summary>
        /// Decoded from bit 1 of the first status byte.
        /// </summary>
        public enum Weight_Mode
        {
            [Description(@"毛重")]
            RoughWeight = 0,
            [Description(@"净重")]
            NetWeight = 1
        }
        /// <summary>
        /// Decoded from bit 0 of the first status byte.
        /// </summary>
        public enum Protocol_Mode
        {
            [Description(@"无额外部分")]
            WithoutAdditional = 0,
            [Description(@"额外部分")]
            Additional = 1
        }
        /// <summary>
        /// Decoded from bits 4 and 3 of the first status byte; the two bits cover all four values.
        /// </summary>
        public enum DiGi_DS_782_Unit
        {
            [Description(@"$/Kg")]
            Kg = 0,
            [Description(@"$/100g")]
            g = 1,
            [Description(@"$/b")]
            b = 2,
            [Description(@"$/(1/41)b")]
            b_41 = 3
        }

        /// <summary>
        /// 协议终极
        /// </summary>
        public sealed class AdditionalProtocol
        {
            /// <summary>
            /// Serializes parsing across all instances and is separate from the outer class's lock.
            /// </summary>
            private static object obj_obj = new object();

            /// <summary>
            /// Unit
            /// </summary>
            public DiGi_DS_782_Unit BasePrice
            {
                get;
                private set;
            }

            public bool TotalPriceOverflow
            {
                get;
                private set;
            }

            public Weight_Mode WeightMode
            {
                get;
                private set;
            }

            public Protocol_Mode ProtocolMode
            {
                get;
                private set;
            }

            public bool UnderFlow
            {
                get;
                private set;
            }
            public bool OverFlow
            {
                get;
                private set;
            }
            public bool Negative
            {
                get;
                private set;
            }
            public bool Stable
            {
                get;
                private set;
            }
            public bool ZeroSign
            {
                get;
                private set;
            }
            public float Weight
            {
                get;
                private set;
            }
            public float TareWeight
            {
                get;
                private set;
            }
            public float UnitPrice
            {
                get;
                private set;
            }
            public float TotalPrice
            {
                get;
                private set;
            }

            private AdditionalProtocol()
            {

            }

            /// <summary>
            /// The frame text is turned back into UTF-8 bytes, so the offsets below are byte
            /// positions; for ASCII frames, byte and character positions match.
            /// </summary>
            private AdditionalProtocol(string StrProtocol)
                : this(Encoding.UTF8.GetBytes(StrProtocol))
            {

            }

            private AdditionalProtocol(byte[] Protocol)
            {
                try
                {
                    // Index 5 skips the five-byte "Start" prefix that the receive handler leaves
                    // on each frame, so Protocol[5] is the first byte after the line break.
                    int iStart = 5;

                    //(00000 0 0 00) -> (000 00 00)
                    byte Temp = Protocol[iStart];
                    // Shifting left 3 and masking to a byte drops bits 7 to 5, and shifting right
                    // 6 keeps bits 4 and 3 as a value from 0 to 3; Temp 0x18 gives 0xC0 and then
                    // 3, which is b_41.
                    this.BasePrice = (DiGi_DS_782_Unit)Enum.ToObject(typeof(DiGi_DS_782_Unit), (Temp << 3 & 255) >> 6 & 255);
                    // The same pattern with a left shift of 5 isolates bit 2; shifts of 6 and 7
                    // below isolate bits 1 and 0.
                    this.TotalPriceOverflow = Convert.ToBoolean((Temp << 5 & 255) >> 7 & 255);
                    this.WeightMode = (Weight_Mode)Enum.ToObject(typeof(Weight_Mode), (Temp << 6 & 255) >> 7 & 255);
                    this.ProtocolMode = (Protocol_Mode)Enum.ToObject(typeof(Protocol_Mode), (Temp << 7 & 255) >> 7 & 255);

                    //(0 0 0 0 0 00)   -> (00000 00 00)
                    byte TempSecound = Protocol[iStart + 1];
                    // In the second status byte, bit 4 is underflow, bit 3 overflow, bit 2
                    // negative, bit 1 stable and bit 0 zero; bits 7 to 5 are ignored.
                    this.UnderFlow = Convert.ToBoolean((TempSecound << 3 & 255) >> 7 & 255);
                    this.OverFlow = Convert.ToBoolean((TempSecound << 4 & 255) >> 7 & 255);
                    this.Negative = Convert.ToBoolean((TempSecound << 5 & 255) >> 7 & 255);
                    this.Stable = Convert.ToBoolean((TempSecound << 6 & 255) >> 7 & 255);
                    this.ZeroSign = Convert.ToBoolean((TempSecound << 7 & 255) >> 7 & 255);

                    //重量
                    byte[] WeightData = new byte[6];
                    // Bytes 7 and 8 are not read; the weight is the six bytes at positions 9 to
                    // 14.
                    Array.Copy(Protocol, iStart + 4, WeightData, 0, 6);
                    // Convert.ToSingle uses the invariant culture, so the decimal separator in the
                    // frame is read as a dot whatever the current culture is.
                    this.Weight = Convert.ToSingle(Encoding.UTF8.GetString(WeightData), CultureInfo.InvariantCulture);

                    //皮重
                    byte[] TareData = new byte[6];
                    // Each later field is six bytes after a two-byte gap: tare at 17 to 22, unit
                    // price at 25 to 30 and total price at 33 to 38. A frame shorter than 39
                    // bytes, prefix included, makes Array.Copy throw.
                    Array.Copy(Protocol, iStart + 4 + 6 + 2, TareData, 0, 6);
                    // Convert.ToSingle accepts leading and trailing spaces, so a padded field such
                    // as "  1.25" parses; other non-numeric text throws FormatException.
                    this.TareWeight = Convert.ToSingle(Encoding.UTF8.GetString(TareData), CultureInfo.InvariantCulture);

                    //单价
                    byte[] UnitPriceData = new byte[6];
                    Array.Copy(Protocol, iStart + 4 + 6 + 2 + 6 + 2, UnitPriceData, 0, 6);
                    this.UnitPrice = Convert.ToSingle(Encoding.UTF8.GetString(UnitPriceData), CultureInfo.InvariantCulture);

                    //总价
                    byte[] TotalPriceData = new byte[6];
                    Array.Copy(Protocol, iStart + 4 + 6 + 2 + 6 + 2 + 6 + 2, TotalPriceData, 0, 6);
                    this.TotalPrice = Convert.ToSingle(Encoding.UTF8.GetString(TotalPriceData), CultureInfo.InvariantCulture);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }

            /// <summary>
            /// 处理辅协议
            /// </summary>
            /// <param name="StrProtocol">辅协议字符串</param>
            /// <returns>辅协议对象</returns>
            public static AdditionalProtocol BeginDealWithProtocol(String StrProtocol)
            {
                try
                {
                    lock (obj_obj)
                    {
                        // Exceptions from the constructor reach the caller; the worker loop logs
                        // them and drops the frame.
                        return new AdditionalProtocol(StrProtocol);
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }

            /// <summary>
            /// 处理辅协议
            /// </summary>
            /// <param name="Protocol">辅协议字节组</param>
            /// <returns>辅协议对象</returns>
            public static AdditionalProtocol BeginDealWithProtocol(Byte[] Protocol)
            {
                try
                {
                    lock (obj_obj)
                    {
                        // The same offsets apply here, so a raw byte array must also have five
                        // bytes in front of the first status byte.
                        return new AdditionalProtocol(Protocol);
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }
    }
}
