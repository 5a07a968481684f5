namespace belbebex.pos.constant
{
    /// <summary>
    /// 订单确认时写入的交易终端（PosOrderInfo.TransTerminal，存数值）。
    /// 与 CTransTerminal 同一编码：堂食+小程序支付（PosOrderBc 里的“微餐厅扫码点餐”）、外卖+美团支付
    /// （“微餐厅外卖点餐”）、APP点餐三者与之同值；其余成员的数值未见于代码，取不重复的数（避开 1 收银机、7 手机）。
    /// </summary>
    public enum DeviceOptEnum
    {
        /// <summary>
        /// 网页/APP点餐（同 CTransTerminal.APP）
        /// </summary>
        Web = 2,
        /// <summary>
        /// 微信小程序（同 CTransTerminal.微餐厅扫码点餐）
        /// </summary>
        MinProgram = 3,
        /// <summary>
        /// 美团支付（同 CTransTerminal.微餐厅外卖点餐）
        /// </summary>
        MeituanPay = 4,
        /// <summary>
        /// 秒杀
        /// </summary>
        Flash = 5,
        /// <summary>
        /// 拼团
        /// </summary>
        Group = 6,
    }
}
