namespace belbebex.pos.constant
{
    /// <summary>
    /// 商品列表的查找模式
    /// </summary>
    public enum GoodsSearchModeEnum
    {
        /// <summary>
        /// 普通销售
        /// </summary>
        Normal = 0,
        /// <summary>
        /// 预包装
        /// </summary>
        PrePack = 1,
    }
}
