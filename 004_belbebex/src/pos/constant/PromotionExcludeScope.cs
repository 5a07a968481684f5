namespace belbebex.pos.constant
{
    /// <summary>
    /// 促销排除范围（PosPromotion.excludeScope：0 不排除，2 品类，3 品牌）
    /// 1 指定商品、4 供应商的数值按顺序取。
    /// </summary>
    public enum PromotionExcludeScope
    {
        /// <summary>
        /// 不排除
        /// </summary>
        Not = 0,
        /// <summary>
        /// 排除指定商品
        /// </summary>
        NotGoods = 1,
        /// <summary>
        /// 排除品类下所有商品
        /// </summary>
        NotCategory = 2,
        /// <summary>
        /// 排除品牌下所有商品
        /// </summary>
        NotBrand = 3,
        /// <summary>
        /// 排除供应商的商品
        /// </summary>
        NotSupplier = 4,
    }
}
