/*
 * Mutable data holder with no behaviour: category strings, an optional numeric id, weighing and
 * refund flags, name and sale-id text, and three decimal amounts.
 */
using System.Collections.Generic;

namespace belbebex.wpos.App.Components.PosPrintUtil.CustomizePrintUtil
{
    public class GoodsSalesInfo
    {
        public List<string> Category { get; set; }
        public long? GoodsId { get; set; }
        public bool ToWeight { get; set; }
        public bool IsRefund { get; set; }
        public string GoodsName { get; set; }
        public string SaleId { get; set; }
        public decimal SalesAmount { get; set; }
        public decimal ReceivedAmount { get; set; }
        public decimal TotalAmount { get; set; }
    }
}
