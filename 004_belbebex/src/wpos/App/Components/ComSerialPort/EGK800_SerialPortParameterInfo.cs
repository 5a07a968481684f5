using System.IO.Ports;
using System.Net.Sockets;

namespace belbebex.wpos.App.Components.ComSerialPort
{
    #region 打印秤参数设置父类1
    /// <summary>
    /// 打印秤参数设置父类
    /// </summary>
    public struct ComParameters
    {
        /// <summary>
        /// 串口端口号
        /// </summary>
        public uint ComNum { get; set; }
        /// <summary>
        /// 波特率(9600,19200,115200)
        /// </summary>
        public int BaudRate { get; set; }
        /// <summary>
        ///  数据位(7,8)
        /// </summary>
        public int DataBits { get; set; }
        /// <summary>
        ///  校验位(Even 偶,None 无,Odd 奇)
        /// </summary>
        public Parity ParityBits { get; set; }
        /// <summary>
        ///  停止位(One,Two,OnePointFive 位7，位2)
        /// </summary>
        public StopBits StopBits { get; set; }
    }
    #endregion

    /// <summary>
    /// 网络通知类型的配置
    /// </summary>
    public struct NetParameters
    {
        /// <summary>
        /// IP地址
        /// </summary>
        public string NetIP { get; set; }
        /// <summary>
        /// 端口
        /// </summary>
        public int NetPort { get; set; }
    }
    /// <summary>
    /// 传入的配置
    /// </summary>
    public struct RequestParameters
    {
        /// <summary>
        /// 串口配置
        /// </summary>
        public ComParameters ComParameters { get; set; }
        /// <summary>
        /// 网络配置
        /// </summary>
        public NetParameters NetParameters { get; set; }
        /// <summary>
        /// 通知类型 1串口2网络
        /// </summary>
        public Enum_Connection_Mode Enum_Connection_Mode { get; set; }
        /// <summary>
        /// 数据长度段
        /// </summary>
        public int DataCountLength { get; set; }
        /// <summary>
        /// RequestParameters and its nested ComParameters and NetParameters are value types.
        /// Reading a nested member returns a copy, so setting a field through the property does not
        /// compile. Build a new ComParameters and assign it back instead. A default instance holds
        /// zero in every number and null in every string.
        /// </summary>
        public int IndexDataByte { get; set; }
        /// <summary>
        /// 数据长度
        /// </summary>
        public int DataLength { get; set; }
        /// <summary>
        /// 开始标识符
        /// </summary>
        public string StartSymbol { get; set; }
        /// <summary>
        /// 结束标识符
        /// </summary>
        public string EndSymbol { get; set; }
        /// <summary>
        /// 重复验证标识符
        /// </summary>
        public string StaticSymbol { get; set; }
        /// <summary>
        /// 超时时间
        /// </summary>
        public int ReadTimeLength { get; set; }
    }
}
