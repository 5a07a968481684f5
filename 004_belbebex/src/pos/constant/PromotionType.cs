namespace belbebex.pos.constant
{
    /// <summary>
    /// 促销类型（PosPromotion.promotiontype / PromotionModel.PromotionType / 销售明细 promotiontype，存数值）。
    /// 代码里用到的数值：4 买赠（PosDietPromotionBuyGive）、6 奇偶/折扣（PosDietPromotionDiscount）、
    /// 7 满减（PosDietPromotionSatisfyReduce）、9 整单满减（PosDietPromotionTotalReduce）、11 单品特价（PosDietPromotionSpecial）、
    /// 16 数量促销（PosDietPromotionQuantity）；同一数值的别名并存。Plu 同快餐界面里的字面量 11；
    /// PromotionTypeThreeToRecieveOne/Buy3Give1 同快餐界面“奇偶促销不允许改数”的 6；转菜提示“奇偶促销数量促销买赠促销”
    /// 依次对应 Buy3Give1 6、MemberBuy3Give1 16、SpecailBuy3Give1 4（后两者的对应顺序是推断）。促销算法里 Reduce（减价优惠）读 PosDietPromotionSpecial，取 11；Equal（再买优惠）读 PosDietPromotionDiscount，取 6。其余成员的数值未见于代码，取不重复的数。
    /// </summary>
    public enum PromotionType
    {
        /// <summary>
        /// 无促销
        /// </summary>
        default_ = 0,
        /// <summary>
        /// 满赠
        /// </summary>
        GIFT_BACK = 1,
        /// <summary>
        /// 限时折扣
        /// </summary>
        SPECIALHOURS_CXDA = 2,
        /// <summary>
        /// 组合促销
        /// </summary>
        GROUPING = 3,
        /// <summary>
        /// 买赠（明细在 PosDietPromotionBuyGive）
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
        /// 捆绑销售
        /// </summary>
        BUNDLE = 5,
        /// <summary>
        /// 捆绑销售（同 BUNDLE）
        /// </summary>
        捆绑销售 = 5,
        /// <summary>
        /// 奇偶促销/折扣促销（买第二份享折扣，明细在 PosDietPromotionDiscount）
        /// </summary>
        PARITY = 6,
        /// <summary>
        /// 奇偶促销（同 PARITY）
        /// </summary>
        奇偶促销 = 6,
        /// <summary>
        /// 折扣促销（同 PARITY）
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
        /// 满减（明细在 PosDietPromotionSatisfyReduce）
        /// </summary>
        CASH_BACK = 7,
        /// <summary>
        /// 满就减（同 CASH_BACK）
        /// </summary>
        满就减 = 7,
        /// <summary>
        /// 金额满减（同 CASH_BACK）
        /// </summary>
        金额满减 = 7,
        /// <summary>
        /// 满减（同 CASH_BACK）
        /// </summary>
        Full = 7,
        /// <summary>
        /// 范围促销
        /// </summary>
        RANGE_BHGM = 8,
        /// <summary>
        /// 整单满减（明细在 PosDietPromotionTotalReduce，全天有效，时段在明细里）
        /// </summary>
        WHOLE_ORDER = 9,
        /// <summary>
        /// 整单促销（同 WHOLE_ORDER）
        /// </summary>
        整单促销 = 9,
        /// <summary>
        /// 整单满金额减（同 WHOLE_ORDER）
        /// </summary>
        FullReduceAmount = 9,
        /// <summary>
        /// 组合免单
        /// </summary>
        CMB_FREE = 10,
        /// <summary>
        /// 单品特价/指定会员折（明细在 PosDietPromotionSpecial）
        /// </summary>
        SPECIFIED_PRODUCT = 11,
        /// <summary>
        /// 指定会员折扣（同 SPECIFIED_PRODUCT）
        /// </summary>
        下指定会员折 = 11,
        /// <summary>
        /// 减价优惠（单品特价，同 SPECIFIED_PRODUCT）
        /// </summary>
        Reduce = 11,
        /// <summary>
        /// 再买优惠（买第二份享折扣，同 PARITY）
        /// </summary>
        Equal = 6,
        /// <summary>
        /// PLU促销
        /// </summary>
        Plu = 11,
        /// <summary>
        /// 数量促销（数量满折，明细在 PosDietPromotionQuantity，全天有效，时段在明细里）
        /// </summary>
        Quantity = 16,
        /// <summary>
        /// 数量促销（同 Quantity）
        /// </summary>
        Amount = 16,
        /// <summary>
        /// 满数量减（同 Quantity）
        /// </summary>
        FullReduceQuantity = 16,
        /// <summary>
        /// 买三赠一
        /// </summary>
        Buy3Give1 = 6,
        /// <summary>
        /// 买三赠一（同 Buy3Give1）
        /// </summary>
        PromotionTypeThreeToRecieveOne = 6,
        /// <summary>
        /// 会员买三赠一
        /// </summary>
        MemberBuy3Give1 = 16,
        /// <summary>
        /// 特价买三赠一
        /// </summary>
        SpecailBuy3Give1 = 4,
    }
}
