namespace belbebex.wpos.App.Components
{
    /// <summary>
    /// 收银版本（PosOptPrm.SaleEdition，存数值）。白色主题只用于 SaleEdition 1 的界面，标准版取 1。
    /// </summary>
    public enum PayModeEdition
    {
        /// <summary>
        /// 标准版
        /// </summary>
        标准版 = 1,
    }
}
