/*
 * Prints the customer receipt for a table order that was paid online. Order header and items are
 * gathered by GetOnlinePrintSaleInfo and converted into printable sale and detail records.
 * Amounts, table and member fields are then overwritten from the order detail. Deep copies go to
 * PrintDate.run1 on a new thread while the calling thread prints the bill through ReBillPrint.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using belbebex.wpos.App.Components.PosTableView.PosTableModel;
using belbebex.wpos.App.Components.PosPrintUtil;
using belbebex.wpos.App.POS.PosTableView;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.PosBill.View;
using belbebex.wpos.App.Components.PosWeb;

namespace belbebex.wpos.App.Components.PosTableView
{
    public partial class PosTableBc
    {
        /// <summary>
        /// 线上小票，收银端支付后打印pos端给客户的小票
        /// </summary>
        public void OnlineBillPrint(TableOrderDetail tableOrderDetail, PosTableControl table)
        {
            IsPrintandVipphon vipisprint = new IsPrintandVipphon();
            var order = new CurrTradeInfo();
            var retails = new List<RetailProdInfo>();
            GetOnlinePrintSaleInfo(tableOrderDetail, table, ref order, ref retails);
            // Sums flavor_price times Quantity over items not marked deleted; for example, items
            // with flavor price 2 and quantities 3 and 1 give 8.
            var spr = retails.FindAll(p => !p.IsDel).Sum(p => p.flavor_price * p.Quantity);
            var sale = PosConvert.ConvertToPrintSale(order, spr, true);
            sale.remark = order.remark;
            var saleGoodsSpecs = new List<PosSaleGoodsSpec>();
            var saleDetails = PosConvert.ConverToPrintSaleDetail(retails, out saleGoodsSpecs, false, null);
            if (!String.IsNullOrEmpty(sale.vipPhone))
            {
                vipisprint.IsPrint = true;
                vipisprint.VipPhon = sale.vipPhone;
            }
            var payments = _posReportBc.GetPosSalePayment(sale.id);
            // Total and received amounts both take the order's received amount, with null treated
            // as zero.
            sale.totalamount = tableOrderDetail.receivedAmount.GetValueOrDefault();
            sale.receivedamount = tableOrderDetail.receivedAmount.GetValueOrDefault();
            sale.discountamount = tableOrderDetail.discountAmount.GetValueOrDefault();
            sale.truncamount = decimal.Zero;
            sale.giveamount = decimal.Zero;
            sale.DetailsSaleQuantity = GetDetailsSaleQuantity(saleDetails, sale.isrefund);
            sale.tableid = table.Id;
            sale.tablecode = table.Name;
            sale.vipid = tableOrderDetail.vipId;
            sale.vipPhone = tableOrderDetail.vipPhone;
            sale.vipname = tableOrderDetail.vipName;
            order.TableId = table.Id;
            order.DeskNo = table.Name;
            PosPrintController printController = new PosPrintController();
            // The thread gets its own copies of order and retails, which already carry the table
            // id and name, but shares the payments list with ReBillPrint.
            Thread p1 = new Thread(new PrintDate()
            {
                CurrTradeInfo = JsonUtil.DeepCopy(order),
                retails = JsonUtil.DeepCopy(retails),
                DishStatus = 1,
                salePayments = payments
            }.run1);
            p1.Start();
            _log.Info("订单支付，接单POS打印结账单:商品:" + string.Join(",", saleDetails.Select(x => x.goodsid.ToString() + x.datailname)));
            // Runs concurrently with p1, which is never joined.
            printController.ReBillPrint(sale, saleDetails, payments, saleGoodsSpecs, false, vipisprint, "", false, true, false);
        }
    }
}
