namespace belbebex.pos.settings.machine
{
    /// <summary>
    /// 票据打印机
    /// </summary>
    public class TicketPrinterInfo
    {
        /// <summary>
        /// 参数信息
        /// </summary>
        public ParamInfo Parameter { get; set; }

        /// <summary>
        /// 该打印机要停止打印的商城名称
        /// </summary>
        public string EndPrintShopList { get; set; }
    }
}
