/*
 * Groups a cart's payment totals, bag count and item list. Payment is created up front, while
 * Items has no default.
 */
using System.Collections.Generic;

namespace belbebex.pos.cds.models.cart
{
    /// <summary>
    /// 购物车信息
    /// </summary>
    public class ShoppingCart
    {
        #region 字段区
        private decimal _packageCount;
        /// <summary>
        /// Items starts null until assigned, so readers must handle a cart with no item sequence.
        /// </summary>
        private IEnumerable<ShoppingCartItem> _items;
        #endregion

        #region 属性区
        /// <summary>
        /// 交易信息
        /// </summary>
        private PaymentInfo _payment = new PaymentInfo();

        /// <summary>
        /// 交易信息
        /// </summary>
        public PaymentInfo Payment
        {
            get { return _payment; }
            // The setter accepts null, which drops the PaymentInfo created when the cart was
            // constructed.
            set { _payment = value; }
        }

        /// <summary>
        /// 购物袋数量
        /// </summary>
        public decimal PackageCount
        {
            get { return _packageCount; }
            set { _packageCount = value; }
        }

        /// <summary>
        /// 购物车项目
        /// </summary>
        public IEnumerable<ShoppingCartItem> Items
        {
            get { return _items; }
            set { _items = value; }
        }
        #endregion

    }
}
