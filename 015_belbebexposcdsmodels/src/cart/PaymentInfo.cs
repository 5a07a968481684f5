namespace belbebex.pos.cds.models.cart
{
    /// <summary>
    /// 交易信息
    /// </summary>
    public class PaymentInfo
    {
        /// <summary>
        /// 总计
        /// </summary>
        private decimal _totalPrice;
        /// <summary>
        /// 总计
        /// </summary>
        public decimal TotalPrice
        {
            // Both totals default to 0 and no relation between them is enforced here, so
            // DiscountPrice is not subtracted from TotalPrice by this class.
            get { return _totalPrice; }
            set { _totalPrice = value; }
        }
        /// <summary>
        /// 优惠总计
        /// </summary>
        private decimal _discountPrice;
        /// <summary>
        /// 优惠总计
        /// </summary>
        public decimal DiscountPrice
        {
            get { return _discountPrice; }
            set { _discountPrice = value; }
        }
    }
}
