namespace belbebex.wpos.App.Components.PosPayOut.UCControls
{
    /// <summary>
    /// 券类型（与券数据 cardType 的数值一致：3 为折扣券）
    /// </summary>
    public enum CardType
    {
        /// <summary>
        /// 折扣券
        /// </summary>
        Discount = 3
    }
}
