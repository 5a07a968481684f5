namespace belbebex.wpos.App.Components.PosTrade
{
    /// <summary>
    /// 改价方式（changedPriceType：0 未改、1 改单价、2 改折扣、3 改总价之外的自定义支付）。数值未见于代码，取 4。
    /// </summary>
    public enum ChangedPriceType
    {
        /// <summary>
        /// 自定义支付
        /// </summary>
        ZiDingYiZhiFu = 4,
    }
}
