/*
 * Reads fixed-length frames from a serial device and hands each accepted frame to a subscriber.
 * SerialPortEngineFactory builds a PointAndPointSerialPort and calls OpenCom, which copies the
 * settings onto a SerialPort and starts a background polling loop. The caller then calls
 * Initialize, which hooks DataReceived and opens the port. The receive handler pushes bytes into a
 * queue shared with the loop, both locking on obj. The loop takes Protocol bytes at a time, checks
 * one marker character, and either raises ReviceMsg or discards the buffer; CloseConnection stops
 * the loop, closes the port and raises CloseConnetion.
 */
using log4net;
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace belbebex.wpos.App.Components.ComSerialPort
{
    #region 串口工厂
    /// <summary>
    /// 串口工厂
    /// </summary>
    public class SerialPortEngineFactory
    {
        /// <summary>
        /// 创建Point & Point
        /// </summary>
        /// <param name="mSerialPortParameterInfo"></param>
        /// <returns></returns>
        public static PointAndPointSerialPort CreatePointAndPointSerialPort(SerialPortParameterInfo mSerialPortParameterInfo)
        {
            // Any failure in construction or OpenCom is rethrown wrapped, with the original as
            // inner exception; the returned object is configured but its port is not open yet, so
            // Initialize must follow.
            try
            {
                PointAndPointSerialPort mPointAndPointSerialPort = new PointAndPointSerialPort();
                mPointAndPointSerialPort.CloseConnetion += new PointAndPointSerialPort.Delegate(delegate { mPointAndPointSerialPort = null; });
                mPointAndPointSerialPort.OpenCom(mSerialPortParameterInfo);

                return mPointAndPointSerialPort;
            }
            catch (Exception mException)
            {
                throw new Exception("SerialPortOthersLibrary->PointAndPointSerialPort", mException);
            }
        }

    }
    #endregion

    #region 串行端口参数和接口
    /// <summary>
    /// Values are copied onto the SerialPort in OpenCom; only a null ConName is rejected there, and
    /// the rest go through unchecked.
    /// </summary>
    public class SerialPortParameterInfo
    {
        //串口号
        public string ConName { get; set; }
        //波特率
        public int Baudrate { get; set; }
        //数据位
        public int DataBit { get; set; }
        //奇偶位
        public Parity ParityBit { get; set; }
        //停止位
        public StopBits StopBit { get; set; }
    }
    #endregion

    #region 点对点串口类
    public sealed class PointAndPointSerialPort
    {

        private static readonly ILog _log =
                            LogManager.GetLogger(typeof(PointAndPointSerialPort));
        #region 变量
        private SerialPort mSerialPort;
        /// <summary>
        /// Shared by the receive handler, the polling loop and CloseConnection; it guards both the
        /// queue contents and the replacement of the queue object.
        /// </summary>
        private object obj = new object();
        #endregion

        #region 扩展属性
        /// <summary>
        /// 协议数
        /// </summary>
        private Queue<byte> mQueueCacheByte;
        public delegate void Delegate(byte[] by);
        /// <summary>
        /// 信息回调接口
        /// </summary>
        public event Delegate ReviceMsg;
        internal event Delegate CloseConnetion;
        private bool bThreadStatus;
        private uint nProtocol;
        /// <summary>
        /// Frame length in bytes that the loop takes from the queue. Only 20, 18 and 8 have a check
        /// that can raise ReviceMsg; frames of any other length are dequeued and dropped.
        /// </summary>
        public uint Protocol
        {
            get { return nProtocol; }
            set { nProtocol = value; }
        }
        #endregion

        #region 串口初始化方法

        /// <summary>
        /// 打开串口方法
        /// </summary>
        /// <param name="mSerialPortParameterInfo"></param>
        internal void OpenCom(SerialPortParameterInfo mSerialPortParameterInfo)
        {
            try
            {
                string strErrorMsg = string.Empty;
                strErrorMsg = string.IsNullOrEmpty(strErrorMsg) && mSerialPortParameterInfo.ConName == null ? "串口号为空" : "";
                if (!string.IsNullOrEmpty(strErrorMsg))
                {
                    throw new Exception("PointAndPointSerialPort->OpenCom::Error::" + strErrorMsg);
                }

                //初始化点对点串口
                mSerialPort = new SerialPort();
                mSerialPort.PortName = mSerialPortParameterInfo.ConName;
                mSerialPort.BaudRate = mSerialPortParameterInfo.Baudrate;
                mSerialPort.DataBits = mSerialPortParameterInfo.DataBit;
                mSerialPort.StopBits = mSerialPortParameterInfo.StopBit;
                mSerialPort.Parity = mSerialPortParameterInfo.ParityBit;
                // The loop runs on a thread-pool thread through BeginInvoke, so OpenCom returns at
                // once. The queue is created inside the loop, and until then the receive handler
                // drops incoming bytes because it skips a null queue.
                new Action(() =>
                {
                    bThreadStatus = true;
                    //数据缓存
                    mQueueCacheByte = new Queue<byte>();//--定义在线程是否释放缓存数据
                    while (bThreadStatus)
                    {
                        try
                        {
                            //--释放缓存数据
                            if (mQueueCacheByte.Count() >= nProtocol)
                            {
                                // With Protocol left at 0 this frame is empty, and it matches no
                                // branch, so nothing is raised. Otherwise exactly Protocol bytes
                                // are removed, in arrival order.
                                byte[] by = new byte[nProtocol];

                                lock (obj)
                                {
                                    for (int i = 0; i < nProtocol; i++)
                                    {
                                        by[i] = mQueueCacheByte.Dequeue();
                                    }
                                }

                                if (ReviceMsg != null)
                                {
                                    // Decoded as ASCII only to test the marker by position; bytes
                                    // above 127 become '?'. The subscriber receives the raw bytes,
                                    // not this string.
                                    string data = Encoding.ASCII.GetString(by).ToString();
                                    // A 20-byte frame needs 'N' at index 2, an 18-byte frame needs
                                    // 'G' at index 15, and an 8-byte frame needs '.' at index 3;
                                    // any other character means the stream is out of step.
                                    if (nProtocol == 20)
                                    {
                                        if (data.Substring(2, 1).Equals("N"))
                                        {
                                            // The subscriber runs on a thread-pool thread, so
                                            // handlers must not touch UI controls directly.
                                            ReviceMsg.BeginInvoke(by, null, null);
                                        }
                                        else
                                        {
                                            // Out of step: the whole buffer is discarded,
                                            // including any bytes already queued after this frame,
                                            // so reading restarts on fresh data. The loop then
                                            // pauses 100 ms, or 300 and 500 ms for the other
                                            // lengths.
                                            lock (obj) { mQueueCacheByte = new Queue<byte>(); }
                                            Thread.Sleep(100);
                                        }
                                    }
                                    else if (nProtocol == 18)
                                    {
                                        if (data.Substring(15, 1).Equals("G"))
                                        {
                                            ReviceMsg.BeginInvoke(by, null, null);
                                        }
                                        else
                                        {
                                            lock (obj) { mQueueCacheByte = new Queue<byte>(); }
                                            Thread.Sleep(300);
                                        }
                                    }
                                    else if (nProtocol == 8)
                                    {
                                        if (data.Substring(3, 1).Equals("."))
                                        {
                                            ReviceMsg.BeginInvoke(by, null, null);
                                        }
                                        else
                                        {
                                            lock (obj) { mQueueCacheByte = new Queue<byte>(); }
                                            Thread.Sleep(500);
                                        }
                                    }
                                    
                                }
                            
                            }
                            
                        }
                        catch (Exception ex)
                        {
                            _log.Error("PointAndPointSerialPort 事件处理", ex);
                        }
                        finally
                        {
                            // Every pass waits 20 ms, whether or not a frame was taken, which
                            // paces the polling.
                            Thread.Sleep(20);
                        }
                    }
                }).BeginInvoke(null, null);
            }
            catch (Exception mException)
            {
                throw new Exception("PointAndPointSerialPort->OpenCom", mException);
            }
        }
        #endregion

        #region 初始化串口

        /// <summary>
        /// 初始化串口方法
        /// </summary>
        public bool Initialize()
        {
            bool blnResult = false;
            try
            {
                string strErrorMsg = string.Empty;
                // Requires OpenCom to have run first, because OpenCom creates mSerialPort.
                strErrorMsg = string.IsNullOrEmpty(strErrorMsg) && mSerialPort == null ? "请先初始化串口" : "";
                if (!string.IsNullOrEmpty(strErrorMsg))
                {
                    throw new Exception("PointAndPointSerialPort->Initialize::Error::" + strErrorMsg);
                }
                //接收数据事件
                mSerialPort.DataReceived += new SerialDataReceivedEventHandler((x, y) =>
                {
                    // Each DataReceived event reads every byte currently buffered and enqueues the
                    // bytes one at a time under the lock. Bytes are dropped while nobody
                    // subscribes to ReviceMsg.
                    try
                    {
                        SerialPort mCom = x as SerialPort;
                        int nlen = mCom.BytesToRead;
                        byte[] buf = new byte[nlen];
                        mCom.Read(buf, 0, nlen);
                        foreach (byte by in buf)
                        {
                            lock (obj)
                            {
                                if (mQueueCacheByte != null && ReviceMsg != null)
                                {
                                    mQueueCacheByte.Enqueue(by);//--存取缓存数据
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        _log.Error("PointAndPointSerialPort->Initialize 事件处理", ex);
                    }
                });
                // Returns true whether the port was just opened or was already open; an open
                // failure is rethrown wrapped.
                if (!mSerialPort.IsOpen)
                {
                    mSerialPort.Open();
                    blnResult = true;
                }
                else
                {
                    blnResult = true;
                }
            }
            catch (Exception mException)
            {
                throw new Exception("PointAndPointSerialPort->Initialize", mException);
            }
            return blnResult;
        }
        #endregion

        #region 关闭串口

        /// <summary>
        /// 关闭串口
        /// </summary>
        /// <returns></returns>
        public bool CloseConnection()
        {
            bool blnResult = false;
            try
            {
                blnResult = false;
                // True only when an open port is closed here; the loop is stopped and the queue is
                // cleared either way.
                if (mSerialPort != null && mSerialPort.IsOpen)
                {
                    mSerialPort.Close();
                    blnResult = true;
                }
                bThreadStatus = false;
                // Gives the loop, which sleeps 20 ms per pass, time to see the cleared flag before
                // the queue is emptied.
                Thread.Sleep(20);
                //释放数据
                mQueueCacheByte.Clear();
                lock (obj)
                {
                    if (this != null && CloseConnetion != null)
                    {
                        // Notifies CloseConnetion subscribers, passing null as the byte array.
                        CloseConnetion(null);
                    }
                }
            }
            catch (Exception mException)
            {
                throw new Exception("PointAndPointSerialPort->CloseConnection", mException);
            }
            return blnResult;
        }
        #endregion

        #region 串口发送接口

        /// <summary>
        /// 串口发送接口
        /// </summary>
        /// <param name="by"></param>
        public void SendMsg(byte[] by)
        {
            try
            {
                // If the port is missing or closed, nothing is written and no error is raised.
                if (mSerialPort != null && mSerialPort.IsOpen)
                {
                    mSerialPort.Write(by, 0, by.Length);
                }
            }
            catch (Exception mException)
            {
                throw new Exception("PointAndPointSerialPort->SendMsg", mException);
            }
        }
        #endregion
    }
    #endregion


}
