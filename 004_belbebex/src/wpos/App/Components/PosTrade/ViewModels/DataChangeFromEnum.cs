namespace belbebex.wpos.App.Components.PosTrade.ViewModels
{
    /// <summary>
    /// 已点商品修改窗口中引起重算的输入项
    /// </summary>
    public enum DataChangeFromEnum
    {
        /// <summary>
        /// 数量
        /// </summary>
        Quantity,
        /// <summary>
        /// 单价
        /// </summary>
        SalePrice,
        /// <summary>
        /// 折扣率
        /// </summary>
        DiscRate,
        /// <summary>
        /// 小计
        /// </summary>
        Total,
        /// <summary>
        /// 单品折扣
        /// </summary>
        ChangeSingleDiscount,
    }
}
