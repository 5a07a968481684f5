namespace belbebex.pos.constant
{
    /// <summary>
    /// 打印机连接类型：数值即 printer 表的 type_id（printer_type 表：1 网口、2 USB、3 驱动、4 串口、5 并口）
    /// </summary>
    public enum PrinterType
    {
        /// <summary>
        /// 内置打印机（无 printer 表记录）
        /// </summary>
        Inner = 0,
        /// <summary>
        /// 网口打印机
        /// </summary>
        Webport = 1,
        /// <summary>
        /// USB打印机
        /// </summary>
        Usb = 2,
        /// <summary>
        /// 驱动打印机
        /// </summary>
        Driver = 3,
        /// <summary>
        /// 串口打印机
        /// </summary>
        Comport = 4,
        /// <summary>
        /// 并口打印机
        /// </summary>
        Parallel = 5
    }
}
