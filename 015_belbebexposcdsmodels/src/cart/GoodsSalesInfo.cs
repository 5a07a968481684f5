/*
 * Carries a goods line's unit price and weight as strings and its amount as a decimal; the
 * accessors only pass values through to their fields.
 */
namespace belbebex.pos.cds.models.cart
{
    /// <summary>
    /// 商品信息
    /// </summary>
    public class GoodsSalesInfo
    {
        /// <summary>
        /// Price and weight start as the string "0", so an unset instance reports zero rather than
        /// null or empty.
        /// </summary>
        private string _unitPrice = "0";
        private string _weight = "0";

        private decimal _amount;
        /// <summary>
        /// 商品单价
        /// </summary>
        public string UnitPrice
        {
            get { return _unitPrice; }
            set { _unitPrice = value; }
        }

        /// <summary>
        /// 商品重量
        /// </summary>
        public string Weight
        {
            get { return _weight; }
            set { _weight = value; }
        }

        /// <summary>
        /// 商品金额
        /// </summary>
        public decimal Amount
        {
            get { return _amount; }
            set { _amount = value; }
        }


    }
}
