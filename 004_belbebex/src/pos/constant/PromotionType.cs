namespace belbebex.pos.constant
{
    /// <summary>
    /// 促销类型（PosPromotion.promotiontype / PromotionModel.PromotionType / 销售明细 promotiontype，存数值）。
    /// 代码里用到的数值：4 买赠（PosDietPromotionBuyGive）、6 奇偶/第n道半价（PosDietPromotionDiscount）、
    /// 11 单品特价（PosDietPromotionSpecial）、16 数量促销（PosDietPromotionQuantity）；同一数值的别名并存。
    /// 其余成员的数值未见于代码，取不重复的数。
    /// </summary>
    public enum PromotionType
    {
        /// <summary>
        /// 无促销
        /// </summary>
        default_ = 0,
        /// <summary>
        /// 满减（返现）
        /// </summary>
        CASH_BACK = 1,
        /// <summary>
        /// 满就减（同 CASH_BACK）
        /// </summary>
        满就减 = 1,
        /// <summary>
        /// 金额满减（同 CASH_BACK，明细在 PosDietPromotionSatisfyReduce）
        /// </summary>
        金额满减 = 1,
        /// <summary>
        /// 满减（同 CASH_BACK）
        /// </summary>
        Full = 1,
        /// <summary>
        /// 满金额减（同 CASH_BACK）
        /// </summary>
        FullReduceAmount = 1,
        /// <summary>
        /// 整单满减
        /// </summary>
        WHOLE_ORDER = 2,
        /// <summary>
        /// 整单促销（同 WHOLE_ORDER）
        /// </summary>
        整单促销 = 2,
        /// <summary>
        /// 满赠
        /// </summary>
        GIFT_BACK = 3,
        /// <summary>
        /// 买赠
        /// </summary>
        BUY_GIFT = 4,
        /// <summary>
        /// 买赠（同 BUY_GIFT）
        /// </summary>
        BuyGift = 4,
        /// <summary>
        /// 买赠（同 BUY_GIFT）
        /// </summary>
        BuyGive = 4,
        /// <summary>
        /// 买赠（同 BUY_GIFT）
        /// </summary>
        BuyAndGive = 4,
        /// <summary>
        /// 捆绑
        /// </summary>
        BUNDLE = 5,
        /// <summary>
        /// 捆绑销售（同 BUNDLE）
        /// </summary>
        捆绑销售 = 5,
        /// <summary>
        /// 奇偶促销（买第二份享折扣）
        /// </summary>
        PARITY = 6,
        /// <summary>
        /// 奇偶促销（同 PARITY）
        /// </summary>
        奇偶促销 = 6,
        /// <summary>
        /// 折扣促销（同 PARITY，明细在 PosDietPromotionDiscount）
        /// </summary>
        折扣促销 = 6,
        /// <summary>
        /// 第n道半价（同 PARITY）
        /// </summary>
        Half__discount = 6,
        /// <summary>
        /// 折扣明细促销（同 PARITY）
        /// </summary>
        DietDiscount = 6,
        /// <summary>
        /// 限时折扣
        /// </summary>
        SPECIALHOURS_CXDA = 7,
        /// <summary>
        /// 范围促销
        /// </summary>
        RANGE_BHGM = 8,
        /// <summary>
        /// 组合促销
        /// </summary>
        GROUPING = 9,
        /// <summary>
        /// 组合免单
        /// </summary>
        CMB_FREE = 10,
        /// <summary>
        /// 单品特价（指定商品、指定折扣）
        /// </summary>
        SPECIFIED_PRODUCT = 11,
        /// <summary>
        /// 指定会员折扣（同 SPECIFIED_PRODUCT，明细在 PosDietPromotionSpecial）
        /// </summary>
        下指定会员折 = 11,
        /// <summary>
        /// 减价优惠
        /// </summary>
        Reduce = 12,
        /// <summary>
        /// 再买优惠
        /// </summary>
        Equal = 13,
        /// <summary>
        /// 满数量减
        /// </summary>
        FullReduceQuantity = 14,
        /// <summary>
        /// PLU促销
        /// </summary>
        Plu = 15,
        /// <summary>
        /// 数量促销（数量满折）
        /// </summary>
        Quantity = 16,
        /// <summary>
        /// 数量促销（同 Quantity）
        /// </summary>
        Amount = 16,
        /// <summary>
        /// 买三赠一
        /// </summary>
        Buy3Give1 = 17,
        /// <summary>
        /// 买三赠一（同 Buy3Give1）
        /// </summary>
        PromotionTypeThreeToRecieveOne = 17,
        /// <summary>
        /// 会员买三赠一
        /// </summary>
        MemberBuy3Give1 = 18,
        /// <summary>
        /// 特价买三赠一
        /// </summary>
        SpecailBuy3Give1 = 19,
    }
}
