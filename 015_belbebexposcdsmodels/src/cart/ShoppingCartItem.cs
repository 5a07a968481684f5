using System.Collections.Generic;

namespace belbebex.pos.cds.models.cart
{
    /// <summary>
    /// 购物项目
    /// </summary>
    public class ShoppingCartItem
    {
        
        /// <summary>
        /// 商品名称
        /// </summary>
        private string _name = string.Empty;
        /// <summary>
        /// 商品名称
        /// </summary>
        public string Name
        {
            // Name and unit price start empty; the remaining properties have no defaults, so Tags
            // and SubItems may be null.
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// 单价
        /// </summary>
        private string _unitPrice = string.Empty;

        /// <summary>
        /// 单价
        /// </summary>
        public string UnitPrice
        {
            // Unit price is display text, while Quantity and the totals are decimals; nothing here
            // checks that TotalPrice equals price times quantity or that DscTotalPrice is not
            // above TotalPrice.
            get { return _unitPrice; }
            set { _unitPrice = value; }
        }

        /// <summary>
        /// 备注
        /// </summary>
        public string Remarks { get; set; }
        /// <summary>
        /// 标签
        /// </summary>
        public IEnumerable<string> Tags { get; set; }
        /// <summary>
        /// 数量
        /// </summary>
        public decimal Quantity { get; set; }
        /// <summary>
        /// 合计
        /// </summary>
        public decimal TotalPrice { get; set; }
        /// <summary>
        /// 优惠后合计
        /// </summary>
        public decimal DscTotalPrice { get;set;}
        /// <summary>
        /// 子项目
        /// </summary>
        public IEnumerable<ShoppingCartItem> SubItems { get; set; }
    }
}
