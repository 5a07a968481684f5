namespace belbebex.wpos.App.Components.PosPayOut.UCControls
{
    /// <summary>
    /// 选券控件的显示模式
    /// </summary>
    public enum ShowMode
    {
        /// <summary>
        /// 券列表
        /// </summary>
        List,
        /// <summary>
        /// 扫描或输入券码
        /// </summary>
        Input
    }
}
