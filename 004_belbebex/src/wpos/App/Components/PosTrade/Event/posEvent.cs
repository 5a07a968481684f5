/*
 * Static hub that fans refund and return events out line by line to whatever handlers have
 * subscribed. Each raise method copies the event delegate into a local, returns quietly when no
 * handler is attached, and otherwise logs and calls every handler synchronously on the caller's
 * thread, so a handler's exception reaches the code that raised the event.
 */
using System;
using System.Collections.Generic;
using belbebex.pos.model.cashierdb.table;
using log4net;

namespace belbebex.wpos.App.Components.PosTrade.Event
{
    /// <summary>
    /// 收银单据事件：退单、退款时按明细逐行发出，订阅方（配料、库存等）在事件里做各自的处理
    /// </summary>
    public static class posEvent
    {
        private static readonly ILog _log = LogManager.GetLogger(typeof(posEvent));

        /// <summary>
        /// 退单明细事件：销售单、明细、两个标志位、支付方式
        /// </summary>
        public static event Action<PosSale, PosSaleDetail, bool, bool, List<PosSalePayment>> ReturnBillDetail;

        /// <summary>
        /// 退款明细事件：销售单、明细、支付方式
        /// </summary>
        public static event Action<PosSale, PosSaleDetail, List<PosSalePayment>> RefundDetail;

        /// <summary>
        /// 退单明细（减配料）
        /// </summary>
        public static void Bill_ReturnBill_Detail(PosSale posSale, PosSaleDetail posSaleDetail, bool flag1, bool flag2, List<PosSalePayment> posSalePayments)
        {
            // Copying to a local keeps the null check and the call on the same delegate even if a
            // handler unsubscribes in between.
            var handler = ReturnBillDetail;
            if (handler == null)
            {
                return;
            }
            // posSale and posSaleDetail are dereferenced for logging, so callers must pass
            // non-null values whenever a handler is attached.
            _log.DebugFormat("退单明细事件：单号 {0}，商品 {1}", posSale.salecode, posSaleDetail.goodsid);
            handler(posSale, posSaleDetail, flag1, flag2, posSalePayments);
        }

        /// <summary>
        /// 退款明细
        /// </summary>
        public static void Bill_Refund_Detail(PosSale posSale, PosSaleDetail posSaleDetail, List<PosSalePayment> posSalePayments)
        {
            // Same local-copy pattern as the return event, for the same reason.
            var handler = RefundDetail;
            if (handler == null)
            {
                return;
            }
            _log.DebugFormat("退款明细事件：单号 {0}，商品 {1}", posSale.salecode, posSaleDetail.goodsid);
            handler(posSale, posSaleDetail, posSalePayments);
        }
    }
}
