namespace belbebex.wpos.App.Components.PosTrade
{
    /// <summary>
    /// 销售单的销售方式（PosSale.salemode，int）：1 堂食/店售，2 外带/自提，3 外卖
    /// </summary>
    public static class PosSaleMode
    {
        /// <summary>
        /// 堂食/店售
        /// </summary>
        public const int Food = 1;
        /// <summary>
        /// 外带/自提
        /// </summary>
        public const int TakeOut = 2;
        /// <summary>
        /// 外卖/外送
        /// </summary>
        public const int Delivery = 3;
    }
}
