namespace belbebex.wpos.App.Components.PosStock
{
    /// <summary>
    /// 库存单据状态（PosStockBill.status，存数值）。
    /// 0 已提交待审核（可审核、可作废）、5 已审核、9 本地暂存为代码里用到的数值；其余的数值未见于代码。
    /// </summary>
    public enum BillStatusEnum
    {
        /// <summary>
        /// 已提交（待审核）
        /// </summary>
        Submited = 0,
        /// <summary>
        /// 未审核
        /// </summary>
        Not_Submit = 1,
        /// <summary>
        /// 已付款
        /// </summary>
        Paid = 2,
        /// <summary>
        /// 已配送
        /// </summary>
        Delivered = 3,
        /// <summary>
        /// 部分配送
        /// </summary>
        PartialDistribution = 4,
        /// <summary>
        /// 已审核
        /// </summary>
        Reviewed = 5,
        /// <summary>
        /// B2B作废
        /// </summary>
        B2BCancellation = 6,
        /// <summary>
        /// 本地暂存
        /// </summary>
        Local_Temporary_Storage = 9,
    }
}
