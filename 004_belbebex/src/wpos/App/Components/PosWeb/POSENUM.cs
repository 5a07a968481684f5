namespace belbebex.wpos.App.Components.PosWeb
{
    /// <summary>
    /// 上传销售单时用到的常量（与 int 字段直接比较或赋值）
    /// </summary>
    public static class POSENUM
    {
        /// <summary>
        /// 18 位条码秤条码的金额取法（参数 SCALETOTAL）
        /// </summary>
        public static class SCALETOTALTYPE
        {
            /// <summary>
            /// 按照条码秤售价
            /// </summary>
            public const int NET = 0;
            /// <summary>
            /// 按照POS售价，手工改价商品按条码秤售价
            /// </summary>
            public const int TOTAL = 2;
        }

        /// <summary>
        /// 销售明细的优惠来源（与 PromotionInfo.PromotionType 比较）
        /// </summary>
        public static class SALEPROMOTIONTYPE
        {
            /// <summary>
            /// 买赠的赠品
            /// </summary>
            public const int GIVE_OR_FREE = 4;
        }

        /// <summary>
        /// 上传的优惠明细类型（PromotionList.type）；SECONDPROMOTION 与 PromotionInfo.PromotionType 比较（第二份优惠为 6）。
        /// 其余数值未见于代码，按顺序取。
        /// </summary>
        public static class PROMOTIONTYPE
        {
            /// <summary>
            /// 商品活动
            /// </summary>
            public const int GOODSPROMOTION = 1;
            /// <summary>
            /// 整单活动
            /// </summary>
            public const int ENTIRE = 2;
            /// <summary>
            /// 优惠券
            /// </summary>
            public const int COUPONS = 3;
            /// <summary>
            /// 抹零
            /// </summary>
            public const int WIPEZERO = 4;
            /// <summary>
            /// 第二份优惠（奇偶促销）
            /// </summary>
            public const int SECONDPROMOTION = 6;
        }

        /// <summary>
        /// 定价方式（与 PromotionInfo.PromotionType 比较）
        /// </summary>
        public static class MAKEPRICED
        {
            /// <summary>
            /// 一口价（单品特价）
            /// </summary>
            public const int FIXED_PRICE = 11;
        }

        /// <summary>
        /// 抹零方式（参数 RoundRange）
        /// </summary>
        public static class ROUNDRANGE
        {
            /// <summary>
            /// 抹零
            /// </summary>
            public const int ERASE = 1;
        }

        /// <summary>
        /// 销售方式（PosSale.salemode）
        /// </summary>
        public static class SALEMODE
        {
            /// <summary>
            /// 零售
            /// </summary>
            public const int SALE = 0;
        }

        /// <summary>
        /// 销售单状态（PosSale.orderstatus）。数值未见于代码，取结账完成的 4。
        /// </summary>
        public static class SALESTATUS
        {
            /// <summary>
            /// 已打印
            /// </summary>
            public const int PRINTED = 4;
        }
    }
}
