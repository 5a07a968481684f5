namespace belbebex.pos.constant
{
    /// <summary>
    /// 特殊的一级分类Id
    /// </summary>
    public enum FirstCatIdEnum
    {
        /// <summary>
        /// 套餐（组合商品）分类，缓存中套餐分类的Id固定为 -9900
        /// </summary>
        Package = -9900,
    }
}
