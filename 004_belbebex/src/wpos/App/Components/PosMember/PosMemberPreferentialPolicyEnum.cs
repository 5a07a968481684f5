namespace belbebex.wpos.App.Components.PosMember
{
    /// <summary>
    /// 会员等级的优惠方式（会员等级 preferentialpolicy，存数值）。
    /// 数值取自同一字段的字面量：0 无优惠，2 会员价（GetRelayVipPrice），3 固定折扣（按 discountrate）；
    /// 消费积分、折扣方案的数值未见于代码，按等级列表里的顺序取 1、4。
    /// </summary>
    public enum PosMemberPreferentialPolicyEnum
    {
        /// <summary>
        /// 无优惠
        /// </summary>
        NoPrefer = 0,
        /// <summary>
        /// 消费积分
        /// </summary>
        Point = 1,
        /// <summary>
        /// 会员价
        /// </summary>
        UseVipPrice = 2,
        /// <summary>
        /// 固定折扣
        /// </summary>
        FixedDiscount = 3,
        /// <summary>
        /// 折扣方案
        /// </summary>
        DiscountPlan = 4,
    }
}
