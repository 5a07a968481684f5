namespace belbebex.pos.constant
{
    /// <summary>
    /// 配送类型（PosOrderInfo.deliveryType，存数值，默认 0）。外送单保存时置 1（TradeProdBC），即配送。
    /// </summary>
    public enum DeliveryTypeEnum
    {
        /// <summary>
        /// 配送
        /// </summary>
        Distribution = 1,
    }
}
