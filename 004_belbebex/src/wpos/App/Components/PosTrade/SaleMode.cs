namespace belbebex.wpos.App.Components.PosTrade
{
    /// <summary>
    /// 销售明细的销售方式
    /// </summary>
    public enum SaleMode
    {
        /// <summary>
        /// 套餐
        /// </summary>
        Package = 1,
    }
}
