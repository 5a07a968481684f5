namespace belbebex.wpos.App.Components.PosPrintUtil
{
    /// <summary>
    /// 自定义打印方案的单据类型（bill_scheme.bill_type_id：1 结算单，2 预结算单，3 退单，4 清单，5 出品单，6 配送分单，7 交班对账表）。
    /// 充值退款单的数值未见于代码，取 8。
    /// </summary>
    public enum PosBillType
    {
        /// <summary>
        /// 结算单
        /// </summary>
        结算单 = 1,
        /// <summary>
        /// 预结算单
        /// </summary>
        预结算单 = 2,
        /// <summary>
        /// 退单
        /// </summary>
        退单 = 3,
        /// <summary>
        /// 清单
        /// </summary>
        清单 = 4,
        /// <summary>
        /// 出品单
        /// </summary>
        节目单 = 5,
        /// <summary>
        /// 配送分单
        /// </summary>
        分单 = 6,
        /// <summary>
        /// 充值退款单
        /// </summary>
        充值退款单 = 8,
    }
}
