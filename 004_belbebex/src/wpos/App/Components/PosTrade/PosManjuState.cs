namespace belbebex.wpos.App.Components.PosTrade
{
    /// <summary>
    /// 已点商品（RetailProdInfo.Status）的落单状态：0 未落单，1 已落单，2 已支付，3 等叫
    /// </summary>
    public enum PosManjuState
    {
        /// <summary>
        /// 未落单
        /// </summary>
        Manju = 0,
        /// <summary>
        /// 已落单
        /// </summary>
        Eatin = 1,
        /// <summary>
        /// 已支付
        /// </summary>
        Cashpay = 2,
        /// <summary>
        /// 等叫
        /// </summary>
        Notify = 3,
    }
}
