namespace belbebex.wpos.App.Components.PosTrade
{
    /// <summary>
    /// 通用的是/否标志（如商品 Isweigh 为 "1" 表示称重商品）
    /// </summary>
    public enum GeneralYesNoEnum
    {
        /// <summary>
        /// 是
        /// </summary>
        Yes = 1,
    }
}
