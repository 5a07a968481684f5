namespace belbebex.wpos.App.Common.PosPublic
{
    /// <summary>
    /// 订单异动单类型（posOrderAlertPrint.alertType，本机写入和比较时一致即可）
    /// </summary>
    public enum PosOrderAlertType
    {
        /// <summary>
        /// 取消订单
        /// </summary>
        OrderCancel = 1,
        /// <summary>
        /// 备注变更
        /// </summary>
        ChangeMemo = 2,
        /// <summary>
        /// 预约时间变更
        /// </summary>
        ChangeBookingTime = 3,
        /// <summary>
        /// 备餐提醒
        /// </summary>
        PreparationAlert = 4,
        /// <summary>
        /// 低价订单提醒
        /// </summary>
        LowTotalAlert = 5,
    }
}
