/*
 * Builds the bill display for the current sale: payments become labelled panels and sale details
 * become rows in metroGrid2. Payment names come from the logged-in user's payment list, matched by
 * code. Negative payment amounts are labelled as a refund or as change, depending on whether the
 * current sale is a refund.
 */
using System.Collections.Generic;
using log4net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using belbebex.wpos.App.Components;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.model.orderdb;
using belbebex.pos.ui.Forms;
using belbebex.wpos.App.Components.PosCashier;
using belbebex.wpos.App.Components.PosConfig;
using belbebex.wpos.App.Components.PosWeb;
using System.Data;
using System.Linq;
using System.Media;
using System.Windows.Forms;
using belbebex.pos.model.cashierdb;
using DbLinq.Data.Linq;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTableView.PosTableModel;


namespace belbebex.wpos.App.POS.PosBill
{
    public partial class FrmCrossPOS : BaseCornerDialog
    {
        private static readonly log4net.ILog _log = LogManager.GetLogger(typeof(FrmCrossPOS));

        /// <summary>
        /// Predicate that matches a table control to the current sale by comparing its Id with the
        /// sale's tableid.
        /// </summary>
        bool Condition(PosTableControl t)
        {
            return (t.Id == this._currentPosSale.tableid);
        }

        void AddPaymentTypePanel(PosSalePayment payments)
        {
            //设置支付类型名称
            string paymentname = string.Empty;
            //获取支付类型名称
            string pospaymentname = CurrUserLogin.CurrReadAllOpt.PayInfoList.Where(p => p.paymentcode == payments.paymentcode).FirstOrDefault().paymentname;
            //设置支付类型名称
            payments.pospaymentname = pospaymentname;
            //判断找零
            if (payments.amount < 0)
            {               
                // A negative amount gets a suffix: refund when the current sale is a refund,
                // otherwise change or overpayment, so -5 on a normal sale is labelled as change.
                paymentname = (this._currentPosSale.isrefund ? (pospaymentname + "(退款)") : (pospaymentname + "(找零/长款)"));
            }
            else
            {               
                paymentname = pospaymentname;
            }
            // The amount is shown as currency with two decimals, using the current culture.
            CreatePaymentTypePanel(paymentname, (payments.amount.ToString("C2")));
        }

        /// <summary>
        /// 退款明细事件：账单显示的商品行加入商品列表（商品名称、数量、小计）
        /// </summary>
        void AddGoodsRow(PosSale posSale, PosSaleDetail posSaleDetail, List<PosSalePayment> posSalePayments)
        {
            // A missing received amount is shown as zero, so every detail row still gets a
            // subtotal cell.
            metroGrid2.Rows.Add(posSaleDetail.datailname, posSaleDetail.quantity, (posSaleDetail.receivedamount ?? 0).ToString("C2"));
        }
    }
}
