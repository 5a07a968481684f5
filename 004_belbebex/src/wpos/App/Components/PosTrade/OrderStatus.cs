namespace belbebex.wpos.App.Components.PosTrade
{
    /// <summary>
    /// 单据中商品的落单状态（明细 status：0 新单，其它为已落单）。Preparing 的数值未见于代码。
    /// </summary>
    public enum OrderStatus
    {
        /// <summary>
        /// 新单，未落单
        /// </summary>
        NewOrderCode = 0,
        /// <summary>
        /// 已落单
        /// </summary>
        FinishOrderCode = 1,
        /// <summary>
        /// 制作中
        /// </summary>
        Preparing = 2,
    }
}
