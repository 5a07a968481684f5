namespace belbebex.pos.constant
{
    /// <summary>
    /// 满减的生效规则（PosPromotion.effectrule：1 满一次减一次，2 按满额的倍数减）
    /// </summary>
    public enum PromotionEffectRule
    {
        /// <summary>
        /// 满N减M，只减一次
        /// </summary>
        ManyMany = 1,
        /// <summary>
        /// 满N减M，按N的倍数累减
        /// </summary>
        NFold = 2,
    }
}
