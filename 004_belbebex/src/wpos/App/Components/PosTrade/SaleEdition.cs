namespace belbebex.wpos.App.Components.PosTrade
{
    /// <summary>
    /// 收银版本（参数 SaleEdition，默认 "0" 为零售版）
    /// </summary>
    public enum SaleEdition
    {
        /// <summary>
        /// 零售版
        /// </summary>
        零售版 = 0,
    }
}
