namespace belbebex.wpos.App.Components.PosTrade
{
    /// <summary>
    /// 打开已点商品修改窗口的用途（窗口据此把光标放到：0 数量，1 单价，2 折扣率）
    /// </summary>
    public enum WindowsOpenPurposes
    {
        /// <summary>
        /// 改数
        /// </summary>
        ModifyQuantity = 0,
        /// <summary>
        /// 改价
        /// </summary>
        RecalcCost = 1,
        /// <summary>
        /// 改折扣
        /// </summary>
        Discount = 2,
    }
}
