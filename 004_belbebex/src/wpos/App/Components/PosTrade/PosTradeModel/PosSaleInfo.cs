/*
 * Groups sale order headers and their detail lines as two separate lists; nothing here links a
 * detail to its order.
 */
using System.Collections.Generic;
using belbebex.pos.model.cashierdb.table;

namespace belbebex.wpos.App.Components.PosTrade.PosTradeModel
{
    /// <summary>
    /// 销售相关
    /// </summary>
    public class PosSaleInfo
    {
        public List<PosSaleOrder> PosSaleOrders { get; set; }
        public List<PosSaleOrderDetail> PosSaleOrderDetails { get; set; }
    }
}
