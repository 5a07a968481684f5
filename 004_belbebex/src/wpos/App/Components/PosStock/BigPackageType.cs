namespace belbebex.wpos.App.Components.PosStock
{
    /// <summary>
    /// 商品类型（goodstype，存数值）。代码里 goodstype 2 按大包装处理（GetGoodsEntityByBigPackageId）。
    /// </summary>
    public enum BigPackageType
    {
        /// <summary>
        /// 大包装
        /// </summary>
        bag = 2,
    }
}
