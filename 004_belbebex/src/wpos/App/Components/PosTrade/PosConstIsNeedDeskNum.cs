namespace belbebex.wpos.App.Components.PosTrade
{
    /// <summary>
    /// 是否需要录入桌号（PosOptPrm.IsNeedDeskNum，存数值，默认 0）。代码里以 != 0 判断需要录入，故不显示为 0。
    /// </summary>
    public enum PosConstIsNeedDeskNum
    {
        /// <summary>
        /// 不显示
        /// </summary>
        不显示 = 0,
    }
}
