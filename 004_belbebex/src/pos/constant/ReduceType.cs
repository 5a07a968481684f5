namespace belbebex.pos.constant
{
    /// <summary>
    /// 促销明细的优惠方式（数量促销 reducetype、单品特价 promotionType：2 为按折扣，1 为减金额）
    /// </summary>
    public enum ReduceType
    {
        /// <summary>
        /// 减金额
        /// </summary>
        Reduction = 1,
        /// <summary>
        /// 打折
        /// </summary>
        Discount = 2,
    }
}
