namespace belbebex.wpos.App.Components.PosTrade
{
    /// <summary>
    /// 销售明细（promotiontype，int）的优惠方式，与 int 直接比较。
    /// 数值同 belbebex.pos.constant.PromotionType：4 买赠、6 折扣、9 整单、11 会员特价；
    /// 优惠卷直接减、一分钱换购商品的数值未见于代码，取不与促销类型重复的数。
    /// </summary>
    public static class PromotionEnum
    {
        /// <summary>
        /// 直接赠送（买赠的赠品）
        /// </summary>
        public const int 直接赠送 = 4;
        /// <summary>
        /// 直接打折
        /// </summary>
        public const int 直接打折 = 6;
        /// <summary>
        /// 整单打折
        /// </summary>
        public const int 整单打折 = 9;
        /// <summary>
        /// VIP会员价
        /// </summary>
        public const int VIP会员价 = 11;
        /// <summary>
        /// 优惠卷直接减
        /// </summary>
        public const int 优惠卷直接减 = 20;
        /// <summary>
        /// 一分钱换购商品
        /// </summary>
        public const int 一分钱换购商品 = 21;
    }
}
