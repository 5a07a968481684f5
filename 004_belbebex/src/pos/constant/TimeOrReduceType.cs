namespace belbebex.pos.constant
{
    /// <summary>
    /// 数量促销的限制方式（PosPromotion.timeorreduce）。限次的数值未见于代码，取 1。
    /// </summary>
    public enum TimeOrReduceType
    {
        /// <summary>
        /// 限次
        /// </summary>
        Limit = 1,
    }
}
