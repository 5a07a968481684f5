/*
 * Holds one order detail line as plain data with no behaviour: prices, quantity and amounts are
 * decimal, ids are int, and the package, refund and free flags are bools.
 */
namespace belbebex.wpos.App.Components.PosWeb.Util.PosOrder
{
    /// <summary>
    /// 订单明细实体
    /// </summary>
   public class OrderDetailS
    {
        public string goodsName { get; set; }
        public string tasteName { get; set; }
        public string sizeName { get; set; }
        public int size { get; set; }
        public bool isRefund { get; set; }
        /// <summary>
        /// Holds an int, the same type as the id on OrderInfoS.
        /// </summary>
        public int orderInfoId { get; set; }
        public int packageId { get; set; }
        public bool isPackage { get; set; }
        public decimal quantity { get; set; }
        public decimal receivedAmount { get; set; }
        public decimal salePrice { get; set; }
        public decimal salePriceActual { get; set; }
        public bool isFreeOfCharge { get; set; }
        public bool isDeleted { get; set; }
        public int id { get; set; }
        public int goodsId { get; set; }
        public decimal totalAmount { get; set; }
        public string createAt { get; set; }
        /// <summary>
        /// Kept as a string while id and goodsId are int.
        /// </summary>
        public string retailLocalId { get; set; }
    }
}
