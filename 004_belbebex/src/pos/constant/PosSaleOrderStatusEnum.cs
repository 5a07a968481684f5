namespace belbebex.pos.constant
{
    /// <summary>
    /// 桌台销售单状态（PosSaleOrder.status，存数值）。0 未结账（代码里按 status == 0 查未结的桌台单）。
    /// </summary>
    public enum PosSaleOrderStatusEnum
    {
        /// <summary>
        /// 未结账
        /// </summary>
        unpaid = 0,
    }
}
