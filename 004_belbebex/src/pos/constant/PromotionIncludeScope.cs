namespace belbebex.pos.constant
{
    /// <summary>
    /// 促销活动范围（PosPromotion.includeScope：0 全部，2 品类，3 品牌）
    /// 1 指定商品、4 供应商的数值按顺序取。
    /// </summary>
    public enum PromotionIncludeScope
    {
        /// <summary>
        /// 全部商品
        /// </summary>
        All = 0,
        /// <summary>
        /// 指定商品
        /// </summary>
        Goods = 1,
        /// <summary>
        /// 品类下所有商品
        /// </summary>
        Category = 2,
        /// <summary>
        /// 品牌下所有商品
        /// </summary>
        Brand = 3,
        /// <summary>
        /// 供应商的商品
        /// </summary>
        Supplier = 4,
    }
}
