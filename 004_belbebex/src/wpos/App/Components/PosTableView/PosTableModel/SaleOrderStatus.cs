namespace belbebex.wpos.App.Components.PosTableView.PosTableModel
{
    /// <summary>
    /// 桌台挂单（PosSaleOrder.orderstatus）的支付状态（1 为等待顾客支付的挂单）
    /// </summary>
    public enum SaleOrderStatus
    {
        /// <summary>
        /// 未支付
        /// </summary>
        SO_NOT_PAID = 1,
        /// <summary>
        /// 已支付
        /// </summary>
        SO_PAID = 2,
    }
}
