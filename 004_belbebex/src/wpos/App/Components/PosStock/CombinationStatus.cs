namespace belbebex.wpos.App.Components.PosStock
{
    /// <summary>
    /// 要货范围商品的组合/原料标记（存数值）。combinationType 3 为组合商品（代码里按 3 读明细）；
    /// 原料商品的 goodsType 数值未见于代码（代码里 2 为服务项目），取 4。
    /// </summary>
    public enum CombinationStatus
    {
        /// <summary>
        /// 组合商品
        /// </summary>
        CombinationType = 3,
        /// <summary>
        /// 原料
        /// </summary>
        IngredientType = 4,
    }
}
