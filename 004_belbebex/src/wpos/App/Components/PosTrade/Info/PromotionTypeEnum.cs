namespace belbebex.wpos.App.Components.PosTrade.Info
{
    /// <summary>
    /// 已点商品的促销类型（与 RetailProdInfo.PromotionInfo.PromotionType 的数值比较，数值同 belbebex.pos.constant.PromotionType）。
    /// PROMOTIONTYPE_NS、PROMOTIONTYPE_MEMBER_SCORE 取结算时优惠计入 MljTotal 的两类（7、11）。
    /// </summary>
    public enum PromotionTypeEnum
    {
        /// <summary>
        /// 无促销
        /// </summary>
        UnLimit = 0,
        /// <summary>
        /// 买赠促销（同 PromotionType.BUY_GIFT）
        /// </summary>
        Matsu = 4,
        /// <summary>
        /// 奇偶促销（同 PromotionType.PARITY）
        /// </summary>
        OddEven = 6,
        /// <summary>
        /// 奇偶促销（同 OddEven）
        /// </summary>
        FightGroupChoose = 6,
        /// <summary>
        /// 满减促销（同 PromotionType.CASH_BACK）
        /// </summary>
        SubtractAmount = 7,
        /// <summary>
        /// 满减（同 SubtractAmount，优惠计入 MljTotal）
        /// </summary>
        PROMOTIONTYPE_NS = 7,
        /// <summary>
        /// 单品促销（同 PromotionType.SPECIFIED_PRODUCT）
        /// </summary>
        FullDiscount = 11,
        /// <summary>
        /// 会员特价（同 FullDiscount，优惠计入 MljTotal）
        /// </summary>
        PROMOTIONTYPE_MEMBER_SCORE = 11,
        /// <summary>
        /// 数量促销（同 PromotionType.Quantity）
        /// </summary>
        Qty = 16,
        /// <summary>
        /// 数量促销（同 Qty）
        /// </summary>
        XPaY = 16,
    }
}
