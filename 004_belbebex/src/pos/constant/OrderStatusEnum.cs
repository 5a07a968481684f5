namespace belbebex.pos.constant
{
    /// <summary>
    /// 订单状态（orderstatus，存数值）。代码里比较过的数值：1 新订单待接单，2 已接单，10 申请退款，26 已作废（不处理）；
    /// PosTableBc.ChangeOrderStatusRetry 改状态后读回的数值：接单 2，派送中 3，完成 4、5 或 7，拒单 9，
    /// 订单页按这些数值走接单、配送、完成（Accepted、Pendeliver 与完成后的三个状态即这些数值）；
    /// 其余成员的数值未见于代码，取不重复的数（跳过 26）。
    /// </summary>
    public enum OrderStatusEnum
    {
        /// <summary>
        /// 已下单（新订单，待接单）
        /// </summary>
        Not_Received = 1,
        /// <summary>
        /// 已接单
        /// </summary>
        Received = 2,
        /// <summary>
        /// 正在派送
        /// </summary>
        Delivering = 3,
        /// <summary>
        /// 已派送
        /// </summary>
        Delivered = 4,
        /// <summary>
        /// 已上菜
        /// </summary>
        Served = 5,
        /// <summary>
        /// 已关闭
        /// </summary>
        Closed = 6,
        /// <summary>
        /// 已自提
        /// </summary>
        TakedBySelf = 7,
        /// <summary>
        /// 排队中
        /// </summary>
        Waiting = 8,
        /// <summary>
        /// 已拒绝
        /// </summary>
        Refused = 9,
        /// <summary>
        /// 申请退款
        /// </summary>
        Apply_Refund = 10,
        /// <summary>
        /// 申请退款（同 Apply_Refund）
        /// </summary>
        RefundRequest = 10,
        /// <summary>
        /// 用户撤单
        /// </summary>
        User_Cancel_Order = 11,
        /// <summary>
        /// 配送失败
        /// </summary>
        Deliver_Fail = 12,
        /// <summary>
        /// 配送取消
        /// </summary>
        Deliver_Cancel = 13,
        /// <summary>
        /// 请求配送
        /// </summary>
        Request_Deliver = 14,
        /// <summary>
        /// 骑手已接单
        /// </summary>
        Taken_Order_By_Dilivery_Man = 15,
        /// <summary>
        /// 已出餐
        /// </summary>
        Confirm_Meal = 16,
        /// <summary>
        /// 正在配送（商家自配送）
        /// </summary>
        Deliver_Myself = 17,
        /// <summary>
        /// 已受理（同 Received）
        /// </summary>
        Accepted = 2,
        /// <summary>
        /// 待配送（同 Delivering，配送后）
        /// </summary>
        Pendeliver = 3,
        /// <summary>
        /// 已打印标签
        /// </summary>
        Print_Lable = 20,
        /// <summary>
        /// 顾客已收货
        /// </summary>
        CusmorReviced = 21,
        /// <summary>
        /// 商家已确认订单
        /// </summary>
        MarketSureOrder = 22,
        /// <summary>
        /// 配送方已接单
        /// </summary>
        CareerAcceptOrder = 23,
        /// <summary>
        /// 已付款
        /// </summary>
        MakePayment = 24,
        /// <summary>
        /// 已完成（同 TakedBySelf，外卖、堂食以外的订单完成后）
        /// </summary>
        Completed = 7,
        /// <summary>
        /// 作业完成（同 Served，堂食订单完成后）
        /// </summary>
        WorkCompleted = 5,
        /// <summary>
        /// 待就餐
        /// </summary>
        WaitEat = 28,
        /// <summary>
        /// 预订单已确认（同 Delivered，外卖订单完成后）
        /// </summary>
        PreOrderApproved = 4,
        /// <summary>
        /// 待配送已取消
        /// </summary>
        Pendeliver_Cancel = 30,
        /// <summary>
        /// 拒绝退款
        /// </summary>
        RefuseRefund = 31,
        /// <summary>
        /// 配送中（履约单）
        /// </summary>
        DELIVERING = 32,
        /// <summary>
        /// 已拒单（履约单）
        /// </summary>
        ORDERSTATUS_REFUSED = 33,
    }
}
