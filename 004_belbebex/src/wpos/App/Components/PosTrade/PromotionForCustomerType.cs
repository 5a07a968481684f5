namespace belbebex.wpos.App.Components.PosTrade
{
    /// <summary>
    /// 促销适用的顾客（PosPromotion.forcustomertype：0 通用，1 会员，2 公众客户）
    /// </summary>
    public enum PromotionForCustomerType
    {
        /// <summary>
        /// 所有顾客
        /// </summary>
        通用 = 0,
        /// <summary>
        /// 会员
        /// </summary>
        会员 = 1,
        /// <summary>
        /// 非会员
        /// </summary>
        公众客户 = 2,
    }
}
