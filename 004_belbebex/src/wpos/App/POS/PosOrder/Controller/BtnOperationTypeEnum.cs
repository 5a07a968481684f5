namespace belbebex.wpos.App.POS.PosOrder.Controller
{
    /// <summary>
    /// 订单界面“拒单/退款/处理退款/打印”按钮当前的操作（存在按钮的 Tag 中）
    /// </summary>
    public enum BtnOperationTypeEnum
    {
        /// <summary>
        /// 拒单
        /// </summary>
        Refuse,
        /// <summary>
        /// 退款
        /// </summary>
        Refund,
        /// <summary>
        /// 处理退款申请
        /// </summary>
        Handle_Refund,
        /// <summary>
        /// 打印
        /// </summary>
        Print,
    }
}
