namespace belbebex.wpos.App.Components.PosPrintUtil.PosPrintClassApi
{
    /// <summary>
    /// 打印字号档位（打印接口的 size 参数：1 小号，2 中号，3 大号）。
    /// </summary>
    public enum FontSize
    {
        /// <summary>
        /// 小号（size 1）
        /// </summary>
        Px1 = 1,
        /// <summary>
        /// 中号（size 2）
        /// </summary>
        Px2 = 2,
        /// <summary>
        /// 大号（size 3）
        /// </summary>
        Px3 = 3
    }
}
