namespace belbebex.pos.constant
{
    /// <summary>
    /// 促销适用的顾客类型（forcustomertype：1 会员，2 非会员）
    /// </summary>
    public enum PromotionCustomerType
    {
        /// <summary>
        /// 会员
        /// </summary>
        Vip = 1,
        /// <summary>
        /// 非会员
        /// </summary>
        NonVip = 2,
    }
}
