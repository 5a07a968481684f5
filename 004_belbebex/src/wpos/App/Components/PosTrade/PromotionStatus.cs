namespace belbebex.wpos.App.Components.PosTrade
{
    /// <summary>
    /// 促销状态（PosPromotion.promotionstatus 为 0 时启用）
    /// </summary>
    public enum PromotionStatus
    {
        /// <summary>
        /// 启用
        /// </summary>
        启用 = 0,
    }
}
