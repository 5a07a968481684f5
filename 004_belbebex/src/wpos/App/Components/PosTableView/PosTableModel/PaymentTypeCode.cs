namespace belbebex.wpos.App.Components.PosTableView.PosTableModel
{
    /// <summary>
    /// 扫码点餐订单的支付方式（TableOrderDetail.payWay，int 常量）。
    /// payWay 注释列出的数值为 1 余额、2 积分、16 第三方在线、17 饭票、18 积分余额、20 储值卡、22 收银串台；
    /// 先付的数值未见于代码，取不与它们重复的 3。
    /// </summary>
    public static class PaymentTypeCode
    {
        /// <summary>
        /// 先付
        /// </summary>
        public const int PaymentType_Ahead = 3;
    }
}
