namespace belbebex.wpos.App.Components.PosTrade.ViewModels
{
    /// <summary>
    /// 已点商品改价方式（RetailProdInfo.changedPriceType：0 未改，1 改单价，2 改折扣，3 改总价）
    /// </summary>
    public enum PriceChangedFromEnum
    {
        /// <summary>
        /// 未改价
        /// </summary>
        None = 0,
        /// <summary>
        /// 未改价（同 None）
        /// </summary>
        NoChanged = 0,
        /// <summary>
        /// 改单价
        /// </summary>
        ChangePrice = 1,
        /// <summary>
        /// 改折扣
        /// </summary>
        ChangeDiscRate = 2,
        /// <summary>
        /// 改总价
        /// </summary>
        ChangeTotal = 3,
    }
}
