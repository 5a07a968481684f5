namespace belbebex.wpos.App.Components.PosTrade
{
    /// <summary>
    /// 销售单状态（PosSale.orderstatus：结账完成写 4）
    /// </summary>
    public enum PosOrderStatusEnum
    {
        /// <summary>
        /// 已结账关闭
        /// </summary>
        POS_ORDER_CLOSE = 4,
    }
}
