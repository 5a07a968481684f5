namespace belbebex.wpos.App.Components.PosTableView.PosTableModel
{
    /// <summary>
    /// 扫码点餐订单的支付方式（TableOrderDetail.payWay，int 常量）。
    /// MQTT 接单推送（NewPosMainChooseController）也以它判断：不是它又未支付即先付后吃未支付。
    /// </summary>
    public static class PaymentTypeCode
    {
        /// <summary>
        /// 扫码点餐后付单的支付方式（微信小程序，5）；不是它又未支付的单是先付后吃的单
        /// </summary>
        public const int PaymentType_Ahead = 5;
    }
}
