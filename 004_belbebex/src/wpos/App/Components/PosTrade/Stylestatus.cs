namespace belbebex.wpos.App.Components.PosTrade
{
    /// <summary>
    /// 商品/套餐的状态（goodsstatus、packagestatus；缓存取有效套餐时用 0）
    /// </summary>
    public enum Stylestatus
    {
        /// <summary>
        /// 正常
        /// </summary>
        common = 0,
    }
}
