namespace belbebex.wpos.App.Components.PosTrade
{
    /// <summary>
    /// 会员交易记录类型（tradetype：2 退款、3 修改/充值；结账取 1）
    /// </summary>
    public enum VipTradeEnum
    {
        /// <summary>
        /// 结账消费
        /// </summary>
        TradeCheckout = 1,
    }
}
