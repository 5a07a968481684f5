namespace belbebex.pos.constant
{
    /// <summary>
    /// 交易终端（Pos_Sale 等表的 Trans_Terminal，用 Convert.ToInt32 取数值存入）。
    /// 代码里的数值只有 1 收银机（ReadAllOpt.Trans_Terminal）和 7 手机（Trans_Terminal_phone）；
    /// 下列成员的数值未见于代码，取不重复的数（避开 1 和 7），与 DeviceOptEnum 的同义成员同值。
    /// </summary>
    public enum CTransTerminal
    {
        /// <summary>
        /// APP点餐
        /// </summary>
        APP = 2,
        /// <summary>
        /// 微餐厅扫码点餐
        /// </summary>
        微餐厅扫码点餐 = 3,
        /// <summary>
        /// 微餐厅外卖点餐
        /// </summary>
        微餐厅外卖点餐 = 4,
    }
}
