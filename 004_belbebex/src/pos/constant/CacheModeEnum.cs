namespace belbebex.pos.constant
{
    /// <summary>
    /// 分类商品缓存模式
    /// </summary>
    public enum CacheModeEnum
    {
        /// <summary>
        /// 销售用的缓存
        /// </summary>
        Normal = 0,
        /// <summary>
        /// 库存单据用的缓存
        /// </summary>
        Stock = 1,
    }
}
