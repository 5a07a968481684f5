namespace belbebex.wpos.App.Components.PosTrade.Info
{
    /// <summary>
    /// 转菜时商品行的状态（RetailProdInfo.Status，int 常量，直接赋值和比较）。
    /// 数值未见于代码：DELETE 取 4（同点餐单明细里退菜行的状态 4），TEMPORARY 取 5（不与 0~4 重复）。
    /// </summary>
    public static class GoodItemStatus
    {
        /// <summary>
        /// 已删除（退菜）
        /// </summary>
        public const int DELETE = 4;
        /// <summary>
        /// 已转出的临时行
        /// </summary>
        public const int TEMPORARY = 5;
    }
}
