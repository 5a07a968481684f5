namespace belbebex.pos.constant
{
    /// <summary>
    /// 订单确认来源（PosOrderInfo.confirmOrderSource，存数值）。下载订单时置 0（显示为“其它”），收银机确认取 1。
    /// </summary>
    public enum ConfirmWayEnum
    {
        /// <summary>
        /// 收银机确认
        /// </summary>
        Pos = 1,
    }
}
