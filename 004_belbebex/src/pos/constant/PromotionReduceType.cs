namespace belbebex.pos.constant
{
    /// <summary>
    /// 数量促销、整单满减明细的优惠方式（reducetype：1 减固定金额，2 打折）
    /// </summary>
    public enum PromotionReduceType
    {
        /// <summary>
        /// 减固定金额
        /// </summary>
        FixedAmount = 1,
        /// <summary>
        /// 打折
        /// </summary>
        Discount = 2,
    }
}
