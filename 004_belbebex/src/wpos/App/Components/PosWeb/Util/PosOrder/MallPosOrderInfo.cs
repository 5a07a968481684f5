/*
 * Defines a mall order as plain data: header fields on MallPosOrderInfo and its line items in a
 * list of orderDetails. There are no methods, so nothing checks that the header totals agree with
 * the lines. Header amounts are decimal, while line amounts are strings.
 */
using System;
using System.Collections.Generic;

namespace belbebex.wpos.App.Components.PosWeb.Util.PosOrder
{
    public class MallPosOrderInfo
    {
        public string branchId { get; set; }
        public string vipPhone { get; set; }
        public string orderSource { get; set; }
        public decimal quantity { get; set; }
        public DateTime payAt { get; set; }
        public string payWay { get; set; }
        public string consignee { get; set; }
        public string orderId { get; set; }
        public decimal discountAmount { get; set; }
        public decimal receivedAmount { get; set; }
        public string extractCode { get; set; }
        public decimal totalAmount { get; set; }
        /// <summary>
        /// Backed by ListorderDetails, which starts as an empty list, so a new order reads as
        /// having zero lines instead of null; assigning null through the setter does make this
        /// return null.
        /// </summary>
        public List<orderDetails> orderDetails
        {
            get
            {
                return this.ListorderDetails;
            }
            set
            {
                this.ListorderDetails = value;
            }
        }
        public string vipName { get; set; }
        public string tenantId { get; set; }
        public string consigneePhone { get; set; }
        public string orderCode { get; set; }
        public string id { get; set; }
        public string originalOrderCode { get; set; }
        public int payStatus { get; set; }
        public DateTime updatedAt { get; set; }
        public string consigneeAddress { get; set; }
        public bool isPrinted { get; set; }
        public string logisticsType { get; set; }
        /// <summary>
        /// Unlike the other header amounts, this one is a string, so it has to be parsed before it
        /// can be used in arithmetic with them.
        /// </summary>
        public string refundedAmount { get; set; }
        public DateTime createdAt { get; set; }
        /// <summary>
        /// The delivery and pickup windows are raw strings with no format enforced here, unlike
        /// payAt, createdAt and updatedAt, which are DateTime.
        /// </summary>
        public string subscribeDeliveryStartTime { get; set; }
        public string subscribeDeliveryEndTime { get; set; }
        public string extractStartTime { get; set; }
        public string extractEndTime { get; set; }

        /// <summary>
        /// Because of this initializer, each new instance gets its own list, so adding lines to one
        /// order never touches another.
        /// </summary>
        private List<orderDetails> ListorderDetails = new List<orderDetails>();


    }
    /// <summary>
    /// One line item in which every price, quantity and amount is a string, so summing lines to
    /// compare with the decimal totals on the header takes a parse per field.
    /// </summary>
    public class orderDetails
    {
        public string goodsId { get; set; }
        public string goodsName { get; set; }
        public string goodsCode { get; set; }
        public string categoryId { get; set; }
        public string categoryName { get; set; }
        public string originalPrice { get; set; }
        public string actualPrice { get; set; }
        public string photo { get; set; }
        public string quantity { get; set; }
        public string totalAmount { get; set; }
        public string receivedAmount { get; set; }
        public string discountAmount { get; set; }
        public bool isSupportReturn { get; set; }
        public bool isFlashSale { get; set; }
    }
}
