namespace belbebex.wpos.App.Components.PosWeb
{
    /// <summary>
    /// PosConvert 组装上传数据时用的取值（都是整数：PosOptPrm、PosSale、促销明细里存的就是这些数）。
    /// 数值取自代码里同一字段的用法：ScaleTotalType 下拉框第 0 项“按条码秤售价”（金额码）、第 2 项
    /// “按 POS 售价，手工改价商品按条码秤售价”；RoundRange 为 1 时按 nCutDegree 抹零；结账的销售单
    /// salemode 0（零售）、orderstatus 4；促销类型 4 买赠、6 第二件（奇偶）折扣、11 单品特价；
    /// 上传的促销明细 type 2 为会员优惠，其余按 PosConvert 中出现的先后取 1、3、4、5。
    /// </summary>
    public static class POSENUM
    {
        /// <summary>
        /// 18 位条码秤码的金额取法（PosOptPrm.ScaleTotalType）
        /// </summary>
        public static class SCALETOTALTYPE
        {
            /// <summary>按条码秤售价（金额码）</summary>
            public const int NET = 0;
            /// <summary>按 POS 售价，手工改价商品按条码秤售价</summary>
            public const int TOTAL = 2;
        }

        /// <summary>
        /// 商品促销类型（PromotionModel.PromotionType）中的赠送
        /// </summary>
        public static class SALEPROMOTIONTYPE
        {
            /// <summary>买赠：赠品</summary>
            public const int GIVE_OR_FREE = 4;
        }

        /// <summary>
        /// 商品促销类型（PromotionModel.PromotionType）中的特价
        /// </summary>
        public static class MAKEPRICED
        {
            /// <summary>单品特价</summary>
            public const int FIXED_PRICE = 11;
        }

        /// <summary>
        /// 上传的促销明细类型（PromotionList.type）；SECONDPROMOTION 同促销类型的第二件折扣
        /// </summary>
        public static class PROMOTIONTYPE
        {
            /// <summary>商品促销</summary>
            public const int GOODSPROMOTION = 1;
            /// <summary>优惠券</summary>
            public const int COUPONS = 3;
            /// <summary>整单优惠</summary>
            public const int ENTIRE = 4;
            /// <summary>抹零</summary>
            public const int WIPEZERO = 5;
            /// <summary>第二件（奇偶）折扣</summary>
            public const int SECONDPROMOTION = 6;
        }

        /// <summary>
        /// 销售方式（PosSale.salemode）
        /// </summary>
        public static class SALEMODE
        {
            /// <summary>零售</summary>
            public const int SALE = 0;
        }

        /// <summary>
        /// 销售单状态（PosSale.orderstatus）
        /// </summary>
        public static class SALESTATUS
        {
            /// <summary>已结账</summary>
            public const int PRINTED = 4;
        }

        /// <summary>
        /// 抹零方式（PosOptPrm.RoundRange）
        /// </summary>
        public static class ROUNDRANGE
        {
            /// <summary>按 nCutDegree 抹零</summary>
            public const int ERASE = 1;
        }
    }
}
