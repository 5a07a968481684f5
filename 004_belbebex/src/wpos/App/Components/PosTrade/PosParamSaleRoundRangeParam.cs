namespace belbebex.wpos.App.Components.PosTrade
{
    /// <summary>
    /// 抹零范围（PosOptPrm.RoundRange，存数值，设置界面下拉框的序号）。
    /// 0 整单抹零，1 单行抹零，2 支付方式抹零；新系统规则按支付方式抹零（PosCalculate.PaymentRound），取 2。
    /// </summary>
    public enum PosParamSaleRoundRangeParam
    {
        /// <summary>
        /// 支付方式抹零
        /// </summary>
        新系统规则 = 2,
    }
}
