namespace belbebex.pos.constant
{
    /// <summary>
    /// 线上订单渠道（PosOrderInfo.ordermode，存数值），同 OrderModeEnum 的编码。
    /// EleMe 同 OrderModeEnum.Eleme 7，HungerDelivery 取饿百 14（推断）；KuaiDi100、WEMPOSGIFTPACKAGE 的数值未见于代码，
    /// 取不与 OrderModeEnum 重复的数。
    /// </summary>
    public enum SaleOrderMode
    {
        /// <summary>
        /// 饿了么
        /// </summary>
        EleMe = 7,
        /// <summary>
        /// 饿百
        /// </summary>
        HungerDelivery = 14,
        /// <summary>
        /// 快递100
        /// </summary>
        KuaiDi100 = 24,
        /// <summary>
        /// 礼包订单
        /// </summary>
        WEMPOSGIFTPACKAGE = 25,
    }
}
