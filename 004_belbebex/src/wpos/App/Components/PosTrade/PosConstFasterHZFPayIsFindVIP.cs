namespace belbebex.wpos.App.Components.PosTrade
{
    /// <summary>
    /// 快捷支付是否查找会员（PosOptPrm.FasterHZFPayIsFindVIP，存数值，默认 0）。
    /// 数值取自同一选项的字面量：0 否，1 查找会员，2 查找会员且金额变化时提示（PosPayOutNewBC 里 2 弹出提示）。
    /// </summary>
    public enum PosConstFasterHZFPayIsFindVIP
    {
        /// <summary>
        /// 不查找会员
        /// </summary>
        否 = 0,
        /// <summary>
        /// 查找会员，金额变化时提示
        /// </summary>
        有提示 = 2,
    }
}
