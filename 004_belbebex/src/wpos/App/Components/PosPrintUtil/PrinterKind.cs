namespace belbebex.wpos.App.Components.PosPrintUtil
{
    /// <summary>
    /// 价签打印机的连接方式（PosPrintInfo.PrintType，存数值）。
    /// 代码里驱动打印机置 0，扫描到的 USB 打印机置 2。
    /// </summary>
    public enum PrinterKind
    {
        /// <summary>
        /// USB打印机
        /// </summary>
        USB = 2,
    }
}
