namespace belbebex.wpos.App.Components.ComSerialPort
{
    /// <summary>
    /// 电子秤的连接方式
    /// </summary>
    public enum Enum_Connection_Mode
    {
        /// <summary>
        /// 串口
        /// </summary>
        COMMODE,
        /// <summary>
        /// 网口
        /// </summary>
        NETMODE,
    }
}
