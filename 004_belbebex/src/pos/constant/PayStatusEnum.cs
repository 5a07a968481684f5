namespace belbebex.pos.constant
{
    /// <summary>
    /// 订单支付状态（paystatus，存数值：0 未支付，1 已支付，2 申请退款，3 已退款，4 拒绝退款）
    /// </summary>
    public enum PayStatusEnum
    {
        /// <summary>
        /// 未支付
        /// </summary>
        Not_Paid = 0,
        NotPaid = 0,
        /// <summary>
        /// 已支付
        /// </summary>
        Paid = 1,
        /// <summary>
        /// 申请退款
        /// </summary>
        Apply_Refund = 2,
        RefundRequest = 2,
        /// <summary>
        /// 已退款
        /// </summary>
        Refunded = 3,
        Refund = 3,
        /// <summary>
        /// 拒绝退款
        /// </summary>
        Refused_Refund = 4,
        RefuseRefund = 4,
    }
}
