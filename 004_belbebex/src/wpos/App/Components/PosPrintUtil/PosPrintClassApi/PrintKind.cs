namespace belbebex.wpos.App.Components.PosPrintUtil.PosPrintClassApi
{
    /// <summary>
    /// 打印方式（由打印机种类得出：网络、USB、驱动、串口、并口；另有预览、内置打印、输出图片/字符串等）
    /// </summary>
    public enum PrintKind
    {
        /// <summary>
        /// 本地（驱动）打印
        /// </summary>
        Local,
        /// <summary>
        /// 网络打印
        /// </summary>
        Web,
        /// <summary>
        /// USB打印
        /// </summary>
        UPort,
        /// <summary>
        /// 串口打印
        /// </summary>
        Com,
        /// <summary>
        /// 并口打印
        /// </summary>
        ParallelPort,
        /// <summary>
        /// 打印预览
        /// </summary>
        Preview,
        /// <summary>
        /// 内置打印机
        /// </summary>
        BuiltInPrint,
        /// <summary>
        /// Windows 驱动打印
        /// </summary>
        WinDriver,
        /// <summary>
        /// Windows 驱动打印（按驱动格式输出）
        /// </summary>
        Winddrv,
        /// <summary>
        /// 本机原生打印
        /// </summary>
        Native,
        /// <summary>
        /// 输出为图片
        /// </summary>
        Png,
        /// <summary>
        /// 输出为字符串
        /// </summary>
        Str,
        /// <summary>
        /// 标签打印：与 UPort 同值。价签方案不绑定打印机时打印方式停在 UPort，标签由所选的驱动打印机打出
        /// </summary>
        LabelPrint = UPort,
    }
}
