namespace belbebex.wpos.App.Components.PosTrade
{
    /// <summary>
    /// 促销适用范围（PosPromotion.forscopetype；为 2 时是固定商品）
    /// </summary>
    public enum PromotionForScopeType
    {
        /// <summary>
        /// 固定商品
        /// </summary>
        固定商品 = 2,
    }
}
