namespace belbebex.pos.constant
{
    /// <summary>
    /// 订单支付方式（PosOrderInfo/PosSale 的 payway：微餐厅扫码点餐为 5，微餐厅外卖点餐为 3）
    /// </summary>
    public enum PayWayEnum
    {
        /// <summary>
        /// 外卖平台支付
        /// </summary>
        MeituanPay = 3,
        /// <summary>
        /// 微信小程序支付
        /// </summary>
        WechatMiniProgram = 5,
    }
}
