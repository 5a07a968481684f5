namespace belbebex.wpos.App.Components.PosTrade
{
    /// <summary>
    /// 已点商品的促销类型（与 PromotionInfo.PromotionType 比较，数值同 belbebex.pos.constant.PromotionType）
    /// </summary>
    public enum PosPromotionState
    {
        /// <summary>
        /// 买赠
        /// </summary>
        GiveProduct = 4,
        /// <summary>
        /// 奇偶促销
        /// </summary>
        SingularEven = 6,
        /// <summary>
        /// 满减促销
        /// </summary>
        PackageDiscount = 7,
        /// <summary>
        /// 单品促销
        /// </summary>
        ConditionsProduct = 11,
        /// <summary>
        /// 数量促销
        /// </summary>
        NumDiscount = 16,
    }
}
