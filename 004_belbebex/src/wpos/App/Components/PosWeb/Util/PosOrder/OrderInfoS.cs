/*
 * Holds one order's header as plain data, with its detail lines carried as a list of OrderDetailS.
 * The amount fields are decimal and the status and mode codes are ints, whose meanings are not
 * defined here.
 */
using System.Collections.Generic;

namespace belbebex.wpos.App.Components.PosWeb.Util.PosOrder
{
    public class OrderInfoS
    {
        /// <summary>
        /// This list has no initializer, so it stays null until something assigns it.
        /// </summary>
        public List<OrderDetailS> JsonMap { get; set; }
        public decimal amount { get; set; }
        public string vipAddressName { get; set; }
        public string cashier { get; set; }
        public string consignee { get; set; }
        public string mobilePhone { get; set; }
        public bool isUsePrivilege { get; set; }
        public bool isRefund { get; set; }
        public decimal receivedAmount { get; set; }
        public bool isFreeOfCharge { get; set; }
        public bool isDeleted { get; set; }
        public int tenantId { get; set; }
        public decimal totalAmount { get; set; }
        public int id { get; set; }
        public int vipAddressId { get; set; }
        public int branchId { get; set; }
        /// <summary>
        /// This id is a long, while every other id here is an int.
        /// </summary>
        public long vipId { get; set; }
        public string allocationDate { get; set; }
        public string posCode { get; set; }
        public string orderCode { get; set; }
        public int orderStatus { get; set; }
        public int payStatus { get; set; }
        public int orderMode { get; set; }
        public string remark { get; set; }
        /// <summary>
        /// These three amount names are all lower case, unlike the camel case used elsewhere, so
        /// anything that maps fields by name has to use them exactly as written.
        /// </summary>
        public decimal discountamount { get; set; }
        public decimal giveamount { get; set; }
        public decimal truncamount { get; set; }
    }
}
