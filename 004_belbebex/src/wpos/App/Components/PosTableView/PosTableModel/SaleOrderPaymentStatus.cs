namespace belbebex.wpos.App.Components.PosTableView.PosTableModel
{
    /// <summary>
    /// 扫码点餐订单的支付状态（TableOrderDetail.payStatus，字符串，按数值比较）。
    /// 代码里 "0" 为未支付；已支付取 1。
    /// </summary>
    public enum SaleOrderPaymentStatus
    {
        /// <summary>
        /// 已支付
        /// </summary>
        SO_PAID = 1,
    }
}
