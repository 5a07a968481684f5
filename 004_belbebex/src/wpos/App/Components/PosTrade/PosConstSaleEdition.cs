namespace belbebex.wpos.App.Components.PosTrade
{
    /// <summary>
    /// 收银版本（PosOptPrm.SaleEdition，存数值）。0 餐饮版（FrmNewMain 界面），1 商用版（FrmNewFreshMain 界面）。
    /// </summary>
    public enum PosConstSaleEdition
    {
        /// <summary>
        /// 餐饮版
        /// </summary>
        餐饮版 = 0,
        /// <summary>
        /// 商用版
        /// </summary>
        商用版 = 1,
    }
}
