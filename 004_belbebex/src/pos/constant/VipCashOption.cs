namespace belbebex.pos.constant
{
    /// <summary>
    /// 会员找零转储（PosOptPrm.VipCashType，存数值，设置界面下拉框的序号）。0 不转储，1 转零头，2 全部转储。
    /// </summary>
    public enum VipCashOption
    {
        /// <summary>
        /// 转零头（部分找现金、部分转储值）
        /// </summary>
        PartCashPartStored = 1,
        /// <summary>
        /// 全部转储
        /// </summary>
        AllStored = 2,
    }
}
