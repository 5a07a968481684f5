namespace belbebex.wpos.App.Components.PosTrade
{
    /// <summary>
    /// 已点商品（RetailProdInfo.Status）的退单状态。正常为 0；退单、折单的数值未见于代码，取不与落单状态重复的数。
    /// </summary>
    public enum ChargebackEnum
    {
        /// <summary>
        /// 正常
        /// </summary>
        正常 = 0,
        /// <summary>
        /// 退单
        /// </summary>
        退单 = 4,
        /// <summary>
        /// 折单
        /// </summary>
        折单 = 5,
    }
}
