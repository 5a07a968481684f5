/*
 * Describes a table and the orders running on it. PosTableControl carries a table's identity,
 * area, status, open time and running total, plus a list of ProcessingOrder records. Each
 * ProcessingOrder holds an order's ids, status, amounts and payment state, with its times and
 * version kept as strings. The order list starts as an empty list rather than null, so callers can
 * add to it without creating it first. A static helper classifies a sale order from the cashier
 * database as a local dine-in order.
 */
using System;
using System.Collections.Generic;

namespace belbebex.wpos.App.Components.PosTableView.PosTableModel
{
    public class PosTableControl
    {
        public string LocalId { get; set; }
        public int Id { get; set; }
        public int AreaId { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
        public int Num { get; set; }
        public int TableAmount { get; set; }
        public int Type { get; set; }
        public int Status { get; set; }
        public int TableStatus { get; set; }
        public string Memo { get; set; }
        public string CreateBy { get; set; }
        public DateTime CreateAt { get; set; }
        public string LastUpdateBy { get; set; }
        public DateTime LastUpdateAt { get; set; }
        public bool IsDelete { get; set; }
        public decimal total { get; set; }
        public DateTime OpenTableAt { get; set; }
        public bool IsOrderTogether { get; set; }
        public bool IsToPay { get; set; }
        public List<ProcessingOrder> processingOrderList { get; set; } = new List<ProcessingOrder>();

        /// <summary>
        /// 本地堂食单：堂食且开在桌台上(桌台id大于0)
        /// </summary>
        public static bool PosSaleOrder_Is_LocalEat(belbebex.pos.model.cashierdb.table.PosSaleOrder order)
        {
            // Both conditions must hold. Example: Food mode with tableid 5 gives true, Food mode
            // with tableid 0 gives false, and any other sale mode gives false whatever the table
            // id.
            return order.salemode == belbebex.wpos.App.Components.PosTrade.PosSaleMode.Food && order.tableid > 0;
        }
    }
    public class ProcessingOrder
    {
        public int tenantId { get; set; }
        public int branchId { get; set; }
        public string orderId { get; set; }
        public string orderCode { get; set; }
        public int eatPeople { get; set; }
        public int tableId { get; set; }
        public string tableCode { get; set; }
        public int orderStatus { get; set; }
        public decimal amount { get; set; }
        public decimal? totalAmount { get; set; }
        public string createAt { get; set; }
        public string tableOpenAt { get; set; }
        public string version { get; set; }
        public long? vipId { get; set; }
        public int? payWay { get; set; }
        public int? payStatus { get; set; }
    }
}
