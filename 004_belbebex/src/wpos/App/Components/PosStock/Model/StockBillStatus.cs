namespace belbebex.wpos.App.Components.PosStock.Model
{
    /// <summary>
    /// 库存单据状态（Bill.status，int 常量）。审核：提交成功后直接审核时单据所处的待审核状态，同
    /// BillStatusEnum.Submited 0（ReviewBill 只审核状态 0 的单据）。
    /// </summary>
    public static class StockBillStatus
    {
        /// <summary>
        /// 待审核
        /// </summary>
        public const int 审核 = 0;
    }
}
