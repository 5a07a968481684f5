/*
 * Looks up a sale made on another POS by its bill number and prepares it for a refund.
 * BtnSearch_Click fetches the sale, keeps a full copy of its detail rows, drops package rows that
 * carry a goods id, and passes the rest to SetBindingSource. SetBindingSource converts the sale,
 * its payments and its details into local types and spreads the amounts from earlier refunds over
 * them. It then fills the summary labels and payment panels and replays the detail rows through
 * posEvent. If binding throws, _bindingFailed is set and the search calls InitializeControl(false)
 * instead of InitializeControl(true).
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.UserControls;
using belbebex.ui.metro.Controls;
using System.Collections.Generic;
using System.Data;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.ui.themes;
using belbebex.pos.ui.Controls;
using belbebex.wpos.App.Components.PosBill.View;
using belbebex.wpos.App.Components.PosCashier;
using belbebex.wpos.App.Components.PosReport;
using belbebex.wpos.App.Components.PosTableView.PosTableModel;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Event;
using log4net;
using Timer = System.Windows.Forms.Timer;
using System.ComponentModel;
using belbebex.wpos.App.Components.PosWeb;

namespace belbebex.wpos.App.POS.PosBill
{
    public partial class FrmCrossPOS : BaseCornerDialog
    {
        /// <summary>
        /// Sale converted from the last search; SetBindingSource replaces it on each call.
        /// </summary>
        private PosSale _currentPosSale = new PosSale();
        /// <summary>
        /// Payments of the last sale, with each row's AmountRefunded and remaining amounts set by
        /// SetBindingSource.
        /// </summary>
        private List<PosSalePayment> _currentPosSalePayments = new List<PosSalePayment>();
        /// <summary>
        /// Detail rows of the last sale, with earlier returns allocated and package children
        /// rescaled by SetBindingSource.
        /// </summary>
        private List<PosSaleDetail> _currentPosSaleDetail = new List<PosSaleDetail>();
        /// <summary>
        /// Copies of every detail row in the search response, taken before package rows are
        /// removed, so this list still holds the rows that the bound list lacks.
        /// </summary>
        private List<PosSaleDetail> _copyOriSaleDetails = new List<PosSaleDetail>();
        private string ctbTag = "";
        private readonly PosReportBC _posReportBc = new PosReportBC();
        private bool _inPartRefund;
        private decimal _NumberofRefunds;
        private decimal _TotalRefund;
        private decimal _Unallocatedrefundamount;
        /// <summary>
        /// Shortcut letter shown under the step button texts at load; _qicNextCode holds the
        /// matching key.
        /// </summary>
        private string _qicNext = "Q";
        public Keys _qicNextCode = Keys.Q;
        private List<UCQuantityAddSub> _mUCQuantityAddSub = new List<UCQuantityAddSub>();
        private List<RadiusTextBoxEx> _mRadiusTextBoxEx = new List<RadiusTextBoxEx>();
        private List<Refunds> _mRefunds = new List<Refunds>();
        private List<RadiusTextBoxEx> _paymentmethod = new List<RadiusTextBoxEx>();
        private List<PosSalePayment> mnewlistSalePayment = new List<PosSalePayment>();
        /// <summary>
        /// Promotion list from the last search response that had data.
        /// </summary>
        private List<Promotion> listPromotion = new List<Promotion>();
        /// <summary>
        /// Cleared at the start of SetBindingSource and set only by its outermost catch;
        /// BtnSearch_Click reads it right after binding.
        /// </summary>
        private bool _bindingFailed;

        private IContainer components;
        private Panel panel1;
        private Panel pnlBody1;
        private ControlBase controlBase1;
        private FlowLayoutPanel flowLayoutPanel1;
        private Panel pnlFLPFirstChild;
        private MetroLabel metroLabel2;
        private MetroLabel labNo;
        private Panel panel4;
        private MetroLabel metroLabel3;
        private MetroLabel labPayTime;
        private Panel panel3;
        private MetroLabel metroLabel4;
        private MetroLabel labSaleMode;
        private SplitLine_H splitLine_H1;
        private Panel panel5;
        private MetroLabel lblGoodBalance;
        private MetroLabel metroLabel10;
        private Panel panel6;
        private MetroLabel labDcs;
        private MetroLabel metroLabel12;
        private Panel panel7;
        private MetroLabel labGive;
        private MetroLabel metroLabel14;
        private Panel panel8;
        private MetroLabel labAutoDcs;
        private MetroLabel metroLabel16;
        private Panel panel9;
        private MetroLabel metroLabel1;
        private MetroLabel metroLabel18;
        private Panel panel10;
        private MetroLabel labReturn;
        private MetroLabel metroLabel20;
        private SplitLine_H splitLine_H2;
        private Panel panel11;
        private MetroLabel metroLabel22;
        private FlowLayoutPanel flpInfoPanel;
        private belbebex.pos.ui.Controls.MetroGrid metroGrid2;
        private DataGridViewTextBoxColumn 商品名称;
        private DataGridViewTextBoxColumn 数量;
        private DataGridViewTextBoxColumn 小计;
        private Button btnClose;
        public RadiusTextBoxEx txtLookUp;
        private ControlBase ctbDetail;
        private FlowLayoutPanel pnldetail;
        private Panel panel2;
        private LabelEx labtotalquantity;
        private LabelEx labtotalamount;
        private Panel panel12;
        public BtnEx btnNext;
        private MetroPanel metroPanel1;
        private TableLayoutPanel tableLayoutPanel1;
        private MetroLabel labtotal;
        private MetroLabel labquantity;
        private MetroLabel labprice;
        private MetroLabel lanname;
        private Panel panel13;
        private BtnEx btnReturnBill;
        private LabelEx labelEx2;
        private ControlBase ctbRefundplan;
        private FlowLayoutPanel pnlpayment;
        private MetroPanel metroPanel2;
        private LabelEx labUnallocatedrefundamount;
        private LabelEx labRefundamount;
        private MetroLabel metroLabel5;
        private Panel panel14;
        private LabelEx labPay;
        private Panel panel15;
        public BtnEx btnpaymentnext;
        private Panel panel16;
        private BtnEx btnReturnDetails;
        private LabelEx labelEx4;
        private ControlBase ctbpayment;
        private FlowLayoutPanel pnlRefundmethod;
        private MetroPanel metroPanel3;
        private LabelEx labAmount;
        private LabelEx labquantiy;
        private MetroLabel metroLabel6;
        private Panel panel17;
        public BtnEx btnConfirmrefund;
        private Panel panel18;
        private BtnEx btnReturntoRefund;
        private LabelEx labelEx6;
        public ImageButton btnExit;
        public ImageButton btnRefundPart;
        public ImageButton btnRefund;

        /// <summary>
        /// Sets the title text and enables WinForms cross-thread checks, so touching a control from
        /// a non-UI thread raises an exception.
        /// </summary>
        public FrmCrossPOS()
        {
            InitializeComponent();
            moveLbl.Text = "跨POS退单";
            CheckForIllegalCrossThreadCalls = true;
        }

        private void FrmCrossPOS_Load(object sender, EventArgs e)
        {
            // Starts in the not-found state; a successful search later calls
            // InitializeControl(true).
            InitializeControl(false);

            txtLookUp.IconClick += BtnSearch_Click;
            btnRefund.Click += ccBtnRefund_CCClick;
            txtLookUp.txt.KeyDown += txtLookUp_KeyDown;
            btnExit.Click += btnExit_Click;
            btnRefundPart.Click += btnRefundPart_Click;
            btnReturnBill.BtnClick += BtnReturnBill_BtnClick;
            btnNext.BtnClick += BtnNext_Click;
            btnReturnDetails.BtnClick += BtnReturnDetails_BtnClick;
            btnReturntoRefund.BtnClick += BtnReturntoRefund_BtnClick;
            btnConfirmrefund.BtnClick += BtnConfirmrefund_BtnClick;
            btnpaymentnext.BtnClick += Btnpaymentnext_BtnClick;
            posEvent.RefundDetail += AddGoodsRow;

            // The three step panels (details, refund plan, payment) take the grid's location and
            // size so they cover the same area. Each step button is centred in its panel; for
            // example, a panel 400 wide and a button 120 wide give Left = 140.
            ctbDetail.Location = metroGrid2.Location;
            ctbDetail.Size = metroGrid2.Size;
            btnNext.Left = (panel12.Width - btnNext.Width) / 2;

            ctbRefundplan.Location = metroGrid2.Location;
            ctbRefundplan.Size = metroGrid2.Size;
            btnpaymentnext.Left = (panel15.Width - btnpaymentnext.Width) / 2;

            ctbpayment.Location = metroGrid2.Location;
            ctbpayment.Size = metroGrid2.Size;
            btnConfirmrefund.Left = (panel17.Width - btnConfirmrefund.Width) / 2;

            // The shortcut hint is shown only when table mode is off and the shortcut display
            // option is on.
            if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable && CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsShowShortKeyValue)
            {
                btnNext.BtnText = string.Format("下一步\r\n{0}", _qicNext);
                btnpaymentnext.BtnText = string.Format("下一步\r\n{0}", _qicNext);
                btnConfirmrefund.BtnText = string.Format("确定退款\r\n{0}", _qicNext);
            }
        }

        /// <summary>
        /// Grid and panel colours come from the "WhiteTheme" theme; alternating rows reuse the
        /// header cell style.
        /// </summary>
        protected override void SetTheme()
        {
            base.SetTheme();
            var tl = new UCNormalTheme("WhiteTheme");

            metroGrid2.BackgroundColor = tl.BackcolorGrid;
            metroGrid2.RowHeadersDefaultCellStyle = null;
            metroGrid2.DefaultCellStyle = (DataGridViewCellStyle)tl.DefaultCellStyle;
            metroGrid2.ColumnHeadersDefaultCellStyle = tl.HeaderDefaultCellStyle;
            metroGrid2.AlternatingRowsDefaultCellStyle = tl.HeaderDefaultCellStyle;
            pnlBody1.BackColor = tl.BackcolorBody;
            panel1.BackColor = tl.BackColor;
        }

        /// <summary>
        /// 根据单号查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnSearch_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtLookUp.Text))
            {
                WindowsControl.ShowTextWindows(this, "请录入单号查询！");
                return;
            }

            string message = string.Empty;
            // Any error text comes back through message. It is checked only after the detail copy
            // is taken, so a response with both data and a message still refreshes
            // _copyOriSaleDetails.
            var posSale = getCrossPosSale(txtLookUp.Text.Trim(), false, out message);
            if (posSale != null && posSale.data != null)
            {
                listPromotion = posSale.data.promotionList;
            }

            _copyOriSaleDetails.Clear();
            if (posSale != null && posSale.data != null && posSale.data.saleDetail != null)
            {
                posSale.data.saleDetail.ForEach(sale => { _copyOriSaleDetails.Add(PosConvert.NewPosSaleDetail(sale)); });

                // Rows that are packages and have a non-zero goodsId are dropped from the list
                // that gets bound, while _copyOriSaleDetails keeps them.
                posSale.data.saleDetail.RemoveAll(x => (x.isPackage == true && x.goodsId != 0));
            }

            // A non-empty message stops the search before the grid and info panel are cleared, so
            // the previous result stays on screen.
            if (!string.IsNullOrEmpty(message))
            {
                WindowsControl.ShowTextWindows(this, message);
                return;
            }
            metroGrid2.Rows.Clear();
            ClearFlpInfoPanel();
            SetBindingSource(posSale.data.sale, posSale.data.saleDetail, posSale.data.salePayment, posSale.data.refundList);
            // Binding errors are caught inside SetBindingSource, so failure is read from the flag
            // rather than from an exception.
            if (_bindingFailed)
            {
                InitializeControl(false);
                WindowsControl.ShowTextWindows(this, "数据绑定发生错误");
                return;
            }
            InitializeControl(true);
        }


        /// <summary>
        /// Converts the sale, payments and details, and subtracts what earlier refunds already took
        /// back, in two parts. Payments are matched by payment code, and for JF/HYQB also by member
        /// id. Goods are matched by goods id. Labels and panels are then filled and the details are
        /// replayed through posEvent. Nothing is bound when posSales is null.
        /// </summary>
        private void SetBindingSource(CrossPosSaleTable posSales, List<CrossPosSaleDetailTable> saleDetail, List<CrossPaymentTableS> payment,List<CrossPosRefundList> refundList)
        {
            // Reset on each call, so a failure from an earlier search does not carry over.
            _bindingFailed = false;
            try
            {
                if (posSales != null)
                {
                    
                    // Pay lines and detail lines from every earlier refund are flattened into two
                    // lists; null or empty sublists are skipped.
                    var listRefundPayList = new List<CrossPosRefundPayList>();
                    var listRefundDetailList = new List<CrossPosRefundDetailList>();
                    if (refundList != null && refundList.Count > 0) {
                        foreach(var item in refundList)
                        {
                            if(item.payList != null && item.payList.Count > 0) {
                                listRefundPayList.AddRange(item.payList);
                            } 
                            if(item.detailList != null && item.detailList.Count > 0) {
                                listRefundDetailList.AddRange(item.detailList);
                            }
                        }
                    }
                    // Earlier refunds paid through payment codes other than JF and HYQB are
                    // totalled per code as absolute values, because refund rows may carry a
                    // negative payTotal. For example, two refunds on WX of -20 and -15 give a
                    // total of 35 for WX.
                    var grpRefundPay = (from o in listRefundPayList.FindAll(o => o.paymentCode != "JF" && o.paymentCode != "HYQB") group o by o.paymentCode into g 
                                        select new  { payway = g.Key,paytotal = g.Sum(o=>Math.Abs(o.payTotal)) }).ToList();//退单 实退支付方式记录非系统主支付方式
                    // JF and HYQB refunds are kept line by line rather than totalled, because
                    // each one is matched to a sale payment by member (payVipId) below.
                    var grpRefundPayList = listRefundPayList.FindAll(o => o.paymentCode == "JF" || o.paymentCode == "HYQB");
                    // Earlier returns are totalled per goods id. For example, two refunds
                    // returning 1 and 2 of goods "15" give quantity 3 and the sum of their
                    // receivedAmount. Unlike payments, no absolute value is taken here.
                    var grpDetailList = (from o in listRefundDetailList group o by o.goodsId into g 
                                         select new { productid = g.Key, quantity = g.Sum(o => o.quantity), receivedAmount =g.Sum(o=>o.receivedAmount)})
                                         .ToList();
                    // The table name is taken from the table list entry whose Id matches tableid.
                    // When none matches, the Name of a new PosTableControl is used.
                    _currentPosSale = PosConvert.NewPosSale(posSales);
                    _currentPosSale.tablecode = CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList
                        .FindAll(m => m.Id == _currentPosSale.tableid).FirstOrDefault() == null
                        ? new PosTableControl().Name
                        : CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList
                            .FindAll(m => m.Id == _currentPosSale.tableid).FirstOrDefault().Name;
                    // A guide id of -1 is stored as null.
                    _currentPosSale.guideId = _currentPosSale.guideId == -1 ? null : _currentPosSale.guideId;

                    var salePayments = new List<PosSalePayment>();

                    payment.ForEach(sale => { salePayments.Add(PosConvert.NewPosSalePayment(sale)); });

                    // Each code's refunded total is spread over that code's sale payments in
                    // order. Payments smaller than what remains are fully refunded, and the rest
                    // goes to the next one. For example, WX payments of 30 and 50 with 35 refunded
                    // give 30 and 5. If the refunds exceed all payments of that code, the excess
                    // is not assigned anywhere.
                    foreach (var itm in grpRefundPay)
                    {
                        var payft = salePayments.Where(m => m.paymentcode == itm.payway);
                        var remainingrefundpayment = itm.paytotal;
                        foreach (var payitm in payft)
                        {
                            if (payitm.amount < remainingrefundpayment)
                            {
                                payitm.AmountRefunded = payitm.amount;
                                remainingrefundpayment -= payitm.amount;
                            }
                            else
                            {
                                payitm.AmountRefunded = remainingrefundpayment;
                                remainingrefundpayment -= remainingrefundpayment;
                                break;
                            }
                        }
                    }
                    grpRefundPayList.ForEach(sale => { //退款非系统支付方式
                        // A JF or HYQB refund counts as the same payment only when its member id
                        // is not empty and equals the sale payment's payVipId.
                        // Otherwise a placeholder row is added with id -1 and zero amounts that
                        // carries only the refunded local amount.
                        if(salePayments.Find(m => m.paymentcode == sale.paymentCode && !string.IsNullOrEmpty(sale.payVipId) && m.payVipId == sale.payVipId) != null) {
                            salePayments.Find(m => m.paymentcode == sale.paymentCode && m.payVipId == sale.payVipId).AmountRefunded += Math.Abs(sale.payTotal);
                        }else {
                            //动态生成;
                            salePayments.Add(new PosSalePayment()
                            {
                                id = -1,
                                salecode = _currentPosSale.salecode,
                                paymentcode = sale.paymentCode,
                                payVipId = sale.payVipId,
                                amount = 0,
                                localamount = 0,
                                AmountRefunded = Math.Abs(sale.payTotal)
                            });
                        }
                    });

                    // Remaining amounts are computed only for rows with a positive amount or local
                    // amount, so the placeholder rows with zero amounts keep the default. Both
                    // remainders subtract the same AmountRefunded.
                    salePayments.FindAll(m => m.amount > 0).ForEach(m => m.AmountRemaining = m.amount - m.AmountRefunded);
                    salePayments.FindAll(m => m.localamount > 0).ForEach(m => m.AmountLocalRemaining = m.localamount - m.AmountRefunded);

                    _currentPosSalePayments = salePayments;
               
                    var saleDetails = new List<PosSaleDetail>();

                    saleDetail.ForEach(sale => { saleDetails.Add(PosConvert.NewPosSaleDetail(sale)); });


                    // Goods are matched by comparing goodsid as a string with the grouped goods
                    // id. The returned quantity and amount are then spread over matching rows in
                    // order. For example, rows of quantity 2 (received 20) and 3 (received 30)
                    // with 4 returned for 40 give the first row 2 and 20, and the second row the
                    // remaining 2 and 20.
                    foreach (var itm in grpDetailList)
                    {
                        var goods = saleDetails.Where(m => m.goodsid.ToString() == itm.productid);
                        var remainingQty = itm.quantity;
                        var remainingReceivedAmount = itm.receivedAmount;
                        foreach (var goodsitm in goods)
                        {
                            // A row smaller than the quantity still to place is fully returned.
                            // Its amount is capped by its own receivedamount, with null counted as
                            // 0.
                            if (goodsitm.quantity < remainingQty)
                            {
                                goodsitm.QuantityReturned = goodsitm.quantity;
                                remainingQty -= goodsitm.quantity;
                                if ((goodsitm.receivedamount ?? 0) < remainingReceivedAmount)
                                {
                                    goodsitm.AmountReturned = goodsitm.receivedamount ?? 0;
                                    remainingReceivedAmount -= goodsitm.receivedamount ?? 0;
                                }
                                else
                                {
                                    goodsitm.AmountReturned = remainingReceivedAmount;
                                    remainingReceivedAmount -= remainingReceivedAmount;
                                }
                            }
                            else
                            {
                                // The last row gets everything left of both quantity and amount,
                                // even if that amount exceeds its receivedamount.
                                goodsitm.QuantityReturned = remainingQty;
                                goodsitm.AmountReturned = remainingReceivedAmount;
                                remainingQty -= remainingQty;
                                remainingReceivedAmount -= remainingReceivedAmount;
                                break;
                            }
                        }
                    }

                    _currentPosSaleDetail = saleDetails;
                    labNo.Text = _currentPosSale.salecode;
                    // The sale mode label depends on the business type, where Business "1" picks
                    // the catering wording. Other modes leave the label unchanged.
                    switch (_currentPosSale.salemode)
                    {
                        case PosSaleMode.Food:
                            labSaleMode.Text = (CurrUserLogin.Business == "1" ? "堂食" : "店售");
                            break;
                        case PosSaleMode.Delivery://外卖
                            labSaleMode.Text = (CurrUserLogin.Business == "1" ? "外卖" : "外送");
                            break;
                        case PosSaleMode.TakeOut://自提
                            labSaleMode.Text = "自提";
                            break;
                    }
                    // Take-out is stored as Food after the label is set, so the label still shows
                    // the take-out text.
                    _currentPosSale.salemode = _currentPosSale.salemode == PosSaleMode.TakeOut
                        ? PosSaleMode.Food
                        : _currentPosSale.salemode;



                    // Goods total = total - truncation + discount + gift, with signs flipped for a
                    // refund sale. For example, total 100, truncation 0.5, discount 10 and gift 5
                    // give 114.5. For a refund sale it is -(total + truncation - discount + gift).
                    var goodbanlance = (_currentPosSale.totalamount - _currentPosSale.truncamount * (_currentPosSale.isrefund ? -1 : 1)
                                     + _currentPosSale.discountamount * (_currentPosSale.isrefund ? -1 : 1) + _currentPosSale.giveamount) *
                                   (_currentPosSale.isrefund ? -1 : 1);
                    lblGoodBalance.Text = goodbanlance.ToString("C2");
                    labPayTime.Text = _currentPosSale.checkoutat.ToString("yyyy-MM-dd  HH:mm:ss");

                    // Discount is displayed as stored, while gift, truncation, change and total
                    // below are negated for refund sales.
                    labDcs.Text = _currentPosSale.discountamount.ToString("C2");
                    labGive.Text = (_currentPosSale.giveamount * (_currentPosSale.isrefund ? -1 : 1)).ToString("C2");
                    labAutoDcs.Text = (_currentPosSale.truncamount * (_currentPosSale.isrefund ? -1 : 1)).ToString("C2");
                    labReturn.Text = (_currentPosSale.changeamount * (_currentPosSale.isrefund ? -1 : 1)).ToString("C2");
                    metroLabel1.Text = (_currentPosSale.totalamount * (_currentPosSale.isrefund ? -1 : 1)).ToString("C2");

                    // Top-level package rows (non-zero packageid, no parent) scale their
                    // children's quantity by the package quantity and zero the children's prices.
                    // For example, a child quantity of 2 in a package of 3 becomes 6. This runs
                    // after the return allocation above, so children's returned quantities were
                    // allocated on the unscaled values.
                    foreach (var pack in _currentPosSaleDetail.FindAll(m => m.packageid != null && m.packageid != 0 && m.parentpackagid == null))//所有套餐详情  套餐子项相应的收银会修改
                    {
                        _currentPosSaleDetail.FindAll(m => m.parentpackagid == pack.packageid).ForEach(m =>
                        {
                            //套餐子项     套餐//套餐子项数量可能为4/2.5/1.6/0
                            m.quantity = m.quantity * pack.quantity;
                            m.salepriceactual = 0;
                            m.totalamount = 0;
                            m.receivedamount = 0;
                        });
                    }
                    if (_currentPosSalePayments.Count > 0)
                    {
                        // Every payment starts unselected before its panel is added, and
                        // CreatePaymentTypePanel is called once with empty arguments after all of
                        // them.
                        _currentPosSalePayments.ForEach(m => m.IsSelected = 0); //退款用到

                        _currentPosSalePayments.ForEach(AddPaymentTypePanel);
                        CreatePaymentTypePanel("", "");
                    }
                    try
                    {
                        // The cashier data context is opened on a new connection when closed and
                        // disposed in the finally block. Errors inside are only logged, so they do
                        // not set _bindingFailed.
                        using (IDbConnection conn = ReadAllOpt.GetConnectionNew())
                        {
                            var mybasicMsg = new belbebex.pos.model.cashierdb.CashierDataContext(conn);
                            try
                            {
                                if (mybasicMsg.Connection.State == ConnectionState.Closed) mybasicMsg.Connection.Open();

                                try
                                {
                                    // The original copies, including the removed package rows, are
                                    // replayed with Bill_ReturnBill_Detail first. Then each bound
                                    // detail row goes through Bill_Refund_Detail, each with an
                                    // empty payment list.
                                    _copyOriSaleDetails.ForEach(m => posEvent.Bill_ReturnBill_Detail(_currentPosSale, m, false, false, new List<PosSalePayment>()));//减配料ok
                                    _currentPosSaleDetail.ForEach(m => posEvent.Bill_Refund_Detail(_currentPosSale, m, new List<PosSalePayment>()));//退款
                                }
                                catch (Exception exx)
                                {
                                    _log.Error("绑定商品信息出错", exx);
                                }
                            }
                            finally
                            {
                                if (mybasicMsg != null)
                                    mybasicMsg.Dispose();
                            }
                        }
                    }
                    catch (Exception exc)
                    {
                        _log.Error("绑定商品信息出错-中层", exc);
                    }
                }
            }
            catch (Exception exception)
            {
                // Only an exception reaching this outer level marks binding as failed.
                _log.Error("数据绑定发生错误", exception);
                _bindingFailed = true;
            }
        }
    }
}
