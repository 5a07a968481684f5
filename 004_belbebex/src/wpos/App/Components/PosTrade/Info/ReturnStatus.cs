namespace belbebex.wpos.App.Components.PosTrade.Info
{
    /// <summary>
    /// 快餐界面里已点商品行的状态（RetailProdInfo.Status，按 short 比较）。
    /// 数值同 ProdStatus：N 0 未结账，Y 1 结账中，Q 2 已结账（不再刷新；取 2 是推断，同 ProdStatus.SingerUpdateOrder）。
    /// </summary>
    public enum ReturnStatus : short
    {
        /// <summary>
        /// 未结账
        /// </summary>
        N = 0,
        /// <summary>
        /// 结账中
        /// </summary>
        Y = 1,
        /// <summary>
        /// 已结账
        /// </summary>
        Q = 2,
    }
}
