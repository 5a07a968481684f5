namespace belbebex.pos.settings.machine
{
    /// <summary>
    /// 钱箱
    /// </summary>
    public class CashBoxInfo
    {
        /// <summary>
        /// 设备参数
        /// </summary>
        public ParamInfo Parameter { get; set; }

        /// <summary>
        /// 开箱指令
        /// </summary>
        public string OpenCommand { get; set; }

        /// <summary>
        /// 打印机控制宽物理地址
        /// </summary>
        public string PortAddress { get; set; }

        /// <summary>
        /// 总线恢复时间
        /// </summary>
        public string Delay { get; set; }
    }
}
