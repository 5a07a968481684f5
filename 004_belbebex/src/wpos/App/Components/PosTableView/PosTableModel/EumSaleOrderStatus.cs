namespace belbebex.wpos.App.Components.PosTableView.PosTableModel
{
    /// <summary>
    /// 桌台销售单状态（PosSaleOrder.status，存数值）。代码里 0 未结账，1 已结账；关台的数值未见于代码，取 2。
    /// </summary>
    public enum EumSaleOrderStatus
    {
        /// <summary>
        /// 关台
        /// </summary>
        关台 = 2,
    }
}
