namespace belbebex.wpos.App.Components.PosPrintUtil
{
    /// <summary>
    /// 小票上的就餐方式，由销售单 salemode 的数值解析（0 未知，1 堂食，2 外带）。自提的数值按顺序取 3。
    /// </summary>
    public enum OrderSource
    {
        /// <summary>
        /// 未知
        /// </summary>
        None = 0,
        /// <summary>
        /// 堂食
        /// </summary>
        EatIn = 1,
        /// <summary>
        /// 外带
        /// </summary>
        Takeaway = 2,
        /// <summary>
        /// 自提
        /// </summary>
        SelfMention = 3,
    }
}
