namespace belbebex.wpos.App.Components.PosTrade.Info
{
    /// <summary>
    /// 商品行状态（RetailProdInfo.Status，存数值）。0 正常，同 RetailProdInfo.Status 的注释。
    /// </summary>
    public enum PosRetailProdStatus
    {
        /// <summary>
        /// 正常
        /// </summary>
        正常 = 0,
    }
}
