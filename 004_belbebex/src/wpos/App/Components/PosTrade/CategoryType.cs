namespace belbebex.wpos.App.Components.PosTrade
{
    /// <summary>
    /// 分类类型（categorytype 为 0 是商品分类）
    /// </summary>
    public enum CategoryType
    {
        /// <summary>
        /// 商品分类
        /// </summary>
        Goods = 0,
    }
}
