namespace belbebex.wpos.App.Components.PosStock.Model
{
    /// <summary>
    /// 库存单据状态（Bill.status，int 常量）。审核同 BillStatusEnum.Reviewed 5（审核后界面把状态置 5）。
    /// </summary>
    public static class StockBillStatus
    {
        /// <summary>
        /// 已审核
        /// </summary>
        public const int 审核 = 5;
    }
}
