namespace belbebex.wpos.App.Components.PosTrade
{
    /// <summary> 美团团购 </summary>
    public class OrderGroupCoupon
    {
        /// <summary> 美团券码 </summary>
        public string couponCode { get; set; }
        /// <summary> 应用渠道id (2-美团) </summary>
        public string channel { get; set; }
        /// <summary> 团购券面值 </summary>
        public decimal? faceValue { get; set; }
        /// <summary> 团购券售价 </summary>
        public decimal? purchaseAmount { get; set; }
        /// <summary> 团购券购买个数 </summary>
        public decimal? number { get; set; }
    }
}
