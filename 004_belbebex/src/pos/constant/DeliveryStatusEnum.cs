namespace belbebex.pos.constant
{
    /// <summary>
    /// 订单配送状态
    /// </summary>
    public enum DeliveryStatusEnum
    {
        /// <summary>
        /// 未配送
        /// </summary>
        Not_Delivered = 0,
        /// <summary>
        /// 配送中
        /// </summary>
        Delivering = 1,
        /// <summary>
        /// 已送达
        /// </summary>
        Delivered = 2,
        /// <summary>
        /// 骑手已接单
        /// </summary>
        Taken_Order_By_Delivery_Man = 3,
        /// <summary>
        /// 骑手已取货
        /// </summary>
        Taken_Commodities_By_Delivery_Man = 4,
        /// <summary>
        /// 已呼叫骑手
        /// </summary>
        Called_Delivery_Man = 5,
        /// <summary>
        /// 取消配送
        /// </summary>
        Delivery_Cancel = 6,
        /// <summary>
        /// 呼叫异常
        /// </summary>
        Call_Exception = 7,
    }
}
