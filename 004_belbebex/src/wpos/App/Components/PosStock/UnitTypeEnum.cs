namespace belbebex.wpos.App.Components.PosStock
{
    /// <summary>
    /// 单据明细的单位类型（unittype，存数值）。代码里 2 显示包装单位名；基本单位取 1。
    /// （调用处原先也写作 UnitType.PackingUnit、PosStockUnitEnum.General，已统一指向本枚举。）
    /// </summary>
    public enum UnitTypeEnum
    {
        /// <summary>
        /// 基本单位
        /// </summary>
        GoodsUnit = 1,
        /// <summary>
        /// 包装单位
        /// </summary>
        PackUnit = 2,
    }
}
