namespace belbebex.wpos.App.Components.PosTrade
{
    /// <summary>
    /// 已点商品的来源（与 PromotionInfo.PromotionType 比较；4 为买赠促销的赠品）。
    /// 促销券的数值未见于代码，取不与促销类型重复的数。
    /// </summary>
    public enum SaleKind
    {
        /// <summary>
        /// 促销赠送
        /// </summary>
        Promotion = 4,
        /// <summary>
        /// 促销券
        /// </summary>
        PromotionVoucher = 22,
    }
}
